/*
 * Keeps local SQLite copies of several master tables in step with a remote service, and reads
 * ticket lists for display. Each sync method opens an immediate transaction and reads the table's
 * stored created and modified transaction IDs from SyncTable. It then fetches rows from Service1,
 * inserts or updates each row by its code, writes the IDs back and commits; on failure it rolls
 * back and returns the error text. The fetch methods run read-only queries against TicketMaster,
 * TicketMasterNew, AssetsMaster, ModelMaster and UNITMASTER and return the open cursor to the
 * caller, or null when SQLite throws. All methods share the sqldb connection and overwrite the
 * sqldb_query field, and the sync methods also reset sqldb_message.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Provider;
using Android.Runtime;
using Android.OS;
using Java.Security;
using Java.Lang;
using Newtonsoft.Json;
using Java.IO;
using Java.Net;
using CyvoLio.RetailOrder;

namespace CyvoLio
{
    partial class database
    {
        /// <summary>
        /// Pulls every status from the service and upserts it into WorkStatusMaster, keyed on
        /// StatusCode, inside one transaction. Returns an empty string on success, or the exception
        /// message after rolling back. Unlike the other sync methods, it sends no watermarks to the
        /// service and never raises them from the rows, so the SyncTable values it writes back are
        /// the ones it just read.
        /// </summary>
        public string syncWorkStatusMaster()
        {
            ICursor c = null;
            // Cleared first so that a successful call returns an empty string even if an earlier
            // call left an error message in this shared field.
            sqldb_message = "";
            long CreatedTransID, ModifiedTransID;
            int iInsertData = 0;
            try
            {
                // IMMEDIATE takes the write lock at the start, so the watermark read and every
                // later write see one consistent database. If another connection holds the lock,
                // ExecSQL throws and control goes to the catch blocks.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                // Zero is the starting watermark used when SyncTable has no row for this table.
                CreatedTransID = 0;
                ModifiedTransID = 0;

                sqldb_query = " SELECT * FROM SyncTable where TableName = 'WorkStatusMaster'";

                ICursor cursor_sync;
                cursor_sync = sqldb.RawQuery(sqldb_query, null);
                // Only the first SyncTable row is read; with no row both watermarks stay 0.
                if ((cursor_sync != null) && (cursor_sync.Count > 0))
                {
                    cursor_sync.MoveToFirst();
                    // GetColumnIndexOrThrow throws if SyncTable lacks the column, which ends the
                    // sync through the catch blocks with a rollback.
                    CreatedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncCreatedRecID"));
                    ModifiedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncModifyRecID"));
                    cursor_sync.Close();
                }
                Service1 service = new Service1();
                // A null array would throw on Length below; that lands in the generic catch and
                // rolls back the whole sync.
                Statusmaster[] resWorkStatusMaster = service.GetStatusMaster();
                int _count = resWorkStatusMaster.Length;
                // An empty result skips the loop but still rewrites SyncTable and commits.
                if (_count > 0)
                {
                    ConnectDB();
                    for (int i = 0; i < _count; i++)
                    {
                        // The existence check by code decides between insert and update: a row
                        // count above zero means the code is already stored.
                        sqldb_query = "Select * from WorkStatusMaster where StatusCode=? ";
                        c = sqldb.RawQuery(sqldb_query, new string[] { resWorkStatusMaster[i].StatusId.ToString() });
                        if (c != null)
                        {
                            if (c.Count > 0)
                            {
                                // iInsertData is 1 for insert and 2 for update. It is assigned on
                                // every path, so a value from the previous row never carries over.
                                iInsertData = 2; //Update
                            }
                            else
                            {
                                iInsertData = 1; //insert
                            }
                        }
                        else
                        {
                            iInsertData = 1; //insert
                        }

                        if (iInsertData == 1)
                        {
                            sqldb_query = "Insert into WorkStatusMaster" +
                                                "(StatusCode, StatusName) values ( ?, ?)";

                            // ToString on a null service field throws, which aborts and rolls back
                            // the whole batch, not just this row.
                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resWorkStatusMaster[i].StatusId.ToString(),
                                                resWorkStatusMaster[i].Description.ToString() });
                        }
                        if (iInsertData == 2)
                        {
                            sqldb_query = "Update WorkStatusMaster set StatusName = ?  Where StatusCode = ? ";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resWorkStatusMaster[i].Description.ToString(),
                                                resWorkStatusMaster[i].StatusId.ToString() });
                        }

                        c.Close();
                    }
                }
                // The IDs are longs, so concatenating them into the SQL yields plain numbers. If
                // SyncTable has no WorkStatusMaster row, this update changes nothing.
                sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedTransID.ToString() +
                                        ",  SyncModifyRecID = " + ModifiedTransID.ToString() +
                                        " where TableName = 'WorkStatusMaster'";

                sqldb.ExecSQL(sqldb_query);

                // The commit makes the upserts and the SyncTable write visible together; a failure
                // before this point leaves neither in place.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException SqlEx)
            {
                // Rollback undoes every insert and update made since BEGIN, so a failed sync
                // leaves the previous local copy of the table as it was.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = SqlEx.Message;
                // The error is appended to the shared Global.InsertLogMsg text, which grows with
                // each failure.
                Global.InsertLogMsg = Global.InsertLogMsg + " syncSubStatusMaster " + sqldb_message;
            }
            catch (System.Exception Ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = Ex.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncSubStatusMaster " + sqldb_message;
            }

            // Empty on success; otherwise the text of the exception that was caught.
            return sqldb_message;
        }

        /// <summary>
        /// Incremental sync of PrimaryReasonMaster. The stored watermarks go to the service
        /// together with the user code, data area and user ID, and the returned rows are upserted
        /// by PRIMARYREASONCODE. The highest created and modified transaction IDs seen become the
        /// new watermarks. Everything runs in one transaction, so the watermarks advance only when
        /// every row has been written.
        /// </summary>
        public string syncPrimaryReasonMaster()
        {
            ICursor c = null;
            sqldb_message = "";
            long CreatedTransID, ModifiedTransID;
            int iInsertData = 0;
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                CreatedTransID = 0;
                ModifiedTransID = 0;

                sqldb_query = " SELECT * FROM SyncTable where TableName = 'PrimaryReasonMaster'";

                ICursor cursor_sync;
                cursor_sync = sqldb.RawQuery(sqldb_query, null);
                if ((cursor_sync != null) && (cursor_sync.Count > 0))
                {
                    cursor_sync.MoveToFirst();
                    CreatedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncCreatedRecID"));
                    ModifiedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncModifyRecID"));
                    cursor_sync.Close();
                }

                Service1 service = new Service1();
                // Watermarks are sent as decimal strings. On a first sync, or when the SyncTable
                // row is missing, both are sent as "0".
                PrimaryReasonMaster[] resPrimaryReasonMaster = service.GetPrimaryReasonMaster(Global.struserCode, CreatedTransID.ToString()
                                                                ,ModifiedTransID.ToString(),Global.DATAAREAID,Global.strUserId);
                int _count = resPrimaryReasonMaster.Length;
                if (_count > 0)
                {
                    ConnectDB();
                    for (int i = 0; i < _count; i++)
                    {
                        // The upsert is done as a select followed by a write. Because this
                        // transaction holds the write lock, no other connection can insert the
                        // same code in between.
                        sqldb_query = "Select * from PrimaryReasonMaster where PRIMARYREASONCODE=?";
                        c = sqldb.RawQuery(sqldb_query, new string[] { resPrimaryReasonMaster[i].PRIMARYREASONCODE.ToString() });
                        if (c != null)
                        {
                            if (c.Count > 0)
                            {
                                iInsertData = 2; //Update
                            }
                            else
                            {
                                iInsertData = 1; //insert
                            }
                        }
                        else
                        {
                            iInsertData = 1; //insert
                        }

                        if (iInsertData == 1)
                        {
                            sqldb_query = "Insert into PrimaryReasonMaster" +
                                                "(PRIMARYREASONCODE, PRIMARYREASONNAME) values ( ?, ?)";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resPrimaryReasonMaster[i].PRIMARYREASONCODE.ToString(),
                                                resPrimaryReasonMaster[i].PRIMARYREASONNAME.ToString() });
                        }
                        if (iInsertData == 2)
                        {
                            sqldb_query = "Update PrimaryReasonMaster set PRIMARYREASONNAME = ? Where PRIMARYREASONCODE = ?";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resPrimaryReasonMaster[i].PRIMARYREASONNAME.ToString(),
                                                resPrimaryReasonMaster[i].PRIMARYREASONCODE.ToString() });
                        }
                        // Running maximum. With a stored CreatedTransID of 100 and rows carrying
                        // 105 then 103, the first row raises it to 105 and the second leaves it,
                        // so 105 is saved. A non-numeric ID makes Convert.ToInt64 throw a
                        // FormatException, and the whole batch is rolled back.
                        if (System.Convert.ToInt64(resPrimaryReasonMaster[i].CREATEDTRANSACTIONID.ToString()) > CreatedTransID)
                            CreatedTransID = System.Convert.ToInt64(resPrimaryReasonMaster[i].CREATEDTRANSACTIONID.ToString());

                        // The modified watermark is tracked separately, so a row can raise one
                        // watermark without the other, for example a created ID of 50 with a
                        // modified ID of 210.
                        if (System.Convert.ToInt64(resPrimaryReasonMaster[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedTransID)
                            ModifiedTransID = System.Convert.ToInt64(resPrimaryReasonMaster[i].MODIFIEDTRANSACTIONID.ToString());

                   
                        c.Close();
                    }
                }
                // Writing the maxima back lets the next call send newer watermarks. Without this
                // step, the next call would send the old values again.
                sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedTransID.ToString() +
                                        ",  SyncModifyRecID = " + ModifiedTransID.ToString() +
                                        " where TableName = 'PrimaryReasonMaster'";

                sqldb.ExecSQL(sqldb_query);

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException SqlEx)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = SqlEx.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncPrimaryReasonMaster " + sqldb_message;
            }
            catch (System.Exception Ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = Ex.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncPrimaryReasonMaster " + sqldb_message;
            }

            return sqldb_message;
        }

        /// <summary>
        /// Follows the same incremental pattern as the primary reasons, for SecondaryReasonMaster
        /// keyed on REASONMASTERCODE, with REASONMASTERNAME as the only value stored.
        /// </summary>
        public string syncSecondaryReasonMaster()
        {
            ICursor c = null;
            sqldb_message = "";
            long CreatedTransID, ModifiedTransID;
            int iInsertData = 0;
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                CreatedTransID = 0;
                ModifiedTransID = 0;

                sqldb_query = " SELECT * FROM SyncTable where TableName = 'SecondaryReasonMaster'";

                ICursor cursor_sync;
                cursor_sync = sqldb.RawQuery(sqldb_query, null);
                if ((cursor_sync != null) && (cursor_sync.Count > 0))
                {
                    cursor_sync.MoveToFirst();
                    CreatedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncCreatedRecID"));
                    ModifiedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncModifyRecID"));
                    cursor_sync.Close();
                }

                Service1 service = new Service1();
                SecondaryReasonMaster[] resSecondaryReasonMaster = service.GetSecondaryReasonMaster(Global.struserCode, CreatedTransID.ToString()
                                                                , ModifiedTransID.ToString(),Global.DATAAREAID,Global.strUserId);
                int _count = resSecondaryReasonMaster.Length;
                if (_count > 0)
                {
                    ConnectDB();
                    // Rows are handled in the order the service returns them. If a code appears
                    // twice, the later row's name wins, because the first occurrence inserts and
                    // the second updates.
                    for (int i = 0; i < _count; i++)
                    {
                        // Only the code and name columns are written; any other columns of
                        // SecondaryReasonMaster keep their existing values on update.
                        sqldb_query = "Select * from SecondaryReasonMaster where REASONMASTERCODE=?";
                        c = sqldb.RawQuery(sqldb_query, new string[] { resSecondaryReasonMaster[i].REASONMASTERCODE.ToString() });
                        if (c != null)
                        {
                            if (c.Count > 0)
                            {
                                iInsertData = 2; //Update
                            }
                            else
                            {
                                iInsertData = 1; //insert
                            }
                        }
                        else
                        {
                            iInsertData = 1; //insert
                        }

                        if (iInsertData == 1)
                        {
                            sqldb_query = "Insert into SecondaryReasonMaster" +
                                                "(REASONMASTERCODE, REASONMASTERNAME) values ( ?, ?)";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resSecondaryReasonMaster[i].REASONMASTERCODE.ToString(),
                                                resSecondaryReasonMaster[i].REASONMASTERNAME.ToString() });
                        }
                        if (iInsertData == 2)
                        {
                            sqldb_query = "Update SecondaryReasonMaster set REASONMASTERNAME = ? Where REASONMASTERCODE = ?";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resSecondaryReasonMaster[i].REASONMASTERNAME.ToString(),
                                                resSecondaryReasonMaster[i].REASONMASTERCODE.ToString() });
                        }
                        // The maxima are taken across the whole batch, not just the last row, so
                        // the order of rows from the service does not affect the saved watermarks.
                        if (System.Convert.ToInt64(resSecondaryReasonMaster[i].CREATEDTRANSACTIONID.ToString()) > CreatedTransID)
                            CreatedTransID = System.Convert.ToInt64(resSecondaryReasonMaster[i].CREATEDTRANSACTIONID.ToString());

                        if (System.Convert.ToInt64(resSecondaryReasonMaster[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedTransID)
                            ModifiedTransID = System.Convert.ToInt64(resSecondaryReasonMaster[i].MODIFIEDTRANSACTIONID.ToString());


                        c.Close();
                    }
                }
                // The watermarks and row changes commit together, so the watermark cannot be saved
                // without the rows it covers.
                sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedTransID.ToString() +
                                        ",  SyncModifyRecID = " + ModifiedTransID.ToString() +
                                        " where TableName = 'SecondaryReasonMaster'";

                sqldb.ExecSQL(sqldb_query);

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException SqlEx)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = SqlEx.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncSecondaryReasonMaster " + sqldb_message;
            }
            catch (System.Exception Ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = Ex.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncSecondaryReasonMaster " + sqldb_message;
            }

            return sqldb_message;
        }

        /// <summary>
        /// Incremental sync of AccessoryMaster keyed on ACCESSORYCODE, following the same watermark
        /// and upsert steps. Returns empty text, or the error message after a rollback.
        /// </summary>
        public string syncAccessoryMaster()
        {
            ICursor c = null;
            sqldb_message = "";
            long CreatedTransID, ModifiedTransID;
            int iInsertData = 0;
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                CreatedTransID = 0;
                ModifiedTransID = 0;

                sqldb_query = " SELECT * FROM SyncTable where TableName = 'AccessoryMaster'";

                ICursor cursor_sync;
                cursor_sync = sqldb.RawQuery(sqldb_query, null);
                if ((cursor_sync != null) && (cursor_sync.Count > 0))
                {
                    cursor_sync.MoveToFirst();
                    CreatedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncCreatedRecID"));
                    ModifiedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncModifyRecID"));
                    cursor_sync.Close();
                }

                Service1 service = new Service1();
                // Service1 is created per call, and the array it returns decides everything
                // written below.
                AccessoryMaster[] resAccessoryMaster = service.GetAccessoryMaster(Global.struserCode, CreatedTransID.ToString()
                                                                , ModifiedTransID.ToString(),Global.DATAAREAID,Global.strUserId);
                int _count = resAccessoryMaster.Length;
                if (_count > 0)
                {
                    ConnectDB();
                    // Each accessory costs one select and one write, so a batch of n rows runs 2n
                    // statements inside the single transaction.
                    for (int i = 0; i < _count; i++)
                    {
                        sqldb_query = "Select * from AccessoryMaster where ACCESSORYCODE=?";
                        // The code is bound as a parameter, so codes containing quotes are matched
                        // literally.
                        c = sqldb.RawQuery(sqldb_query, new string[] { resAccessoryMaster[i].ACCESSORYCODE.ToString() });
                        if (c != null)
                        {
                            if (c.Count > 0)
                            {
                                iInsertData = 2; //Update
                            }
                            else
                            {
                                iInsertData = 1; //insert
                            }
                        }
                        else
                        {
                            iInsertData = 1; //insert
                        }

                        if (iInsertData == 1)
                        {
                            sqldb_query = "Insert into AccessoryMaster" +
                                                "(ACCESSORYCODE, ACCESSORYNAME) values ( ?, ?)";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resAccessoryMaster[i].ACCESSORYCODE.ToString(),
                                                resAccessoryMaster[i].ACCESSORYNAME.ToString() });
                        }
                        if (iInsertData == 2)
                        {
                            sqldb_query = "Update AccessoryMaster set ACCESSORYNAME = ? Where ACCESSORYCODE = ?";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resAccessoryMaster[i].ACCESSORYNAME.ToString(),
                                                resAccessoryMaster[i].ACCESSORYCODE.ToString() });
                        }
                        if (System.Convert.ToInt64(resAccessoryMaster[i].CREATEDTRANSACTIONID.ToString()) > CreatedTransID)
                            CreatedTransID = System.Convert.ToInt64(resAccessoryMaster[i].CREATEDTRANSACTIONID.ToString());

                        // Example: a stored ModifiedTransID of 40 and a batch with modified IDs 12
                        // and 41 leaves 41 to be saved below.
                        if (System.Convert.ToInt64(resAccessoryMaster[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedTransID)
                            ModifiedTransID = System.Convert.ToInt64(resAccessoryMaster[i].MODIFIEDTRANSACTIONID.ToString());


                        c.Close();
                    }
                }
                sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedTransID.ToString() +
                                        ",  SyncModifyRecID = " + ModifiedTransID.ToString() +
                                        " where TableName = 'AccessoryMaster'";

                sqldb.ExecSQL(sqldb_query);

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException SqlEx)
            {
                // Both catch blocks roll back and log in the same way; C# requires the narrower
                // SQLiteException clause to come before System.Exception.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = SqlEx.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncAccessoryMaster " + sqldb_message;
            }
            catch (System.Exception Ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = Ex.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncAccessoryMaster " + sqldb_message;
            }

            return sqldb_message;
        }

        /// <summary>
        /// Incremental sync of customers into CustMaster keyed on CUSTOMERCODE. Name, address,
        /// area, city, phone and customer type fields are copied on both insert and update.
        /// </summary>
        public string syncCustMaster()
        {
            ICursor c = null;
            sqldb_message = "";
            long CreatedTransID, ModifiedTransID;
            int iInsertData = 0;
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                CreatedTransID = 0;
                ModifiedTransID = 0;

                sqldb_query = " SELECT * FROM SyncTable where TableName = 'CustMaster'";

                ICursor cursor_sync;
                cursor_sync = sqldb.RawQuery(sqldb_query, null);
                if ((cursor_sync != null) && (cursor_sync.Count > 0))
                {
                    cursor_sync.MoveToFirst();
                    CreatedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncCreatedRecID"));
                    ModifiedTransID = cursor_sync.GetLong(cursor_sync.GetColumnIndexOrThrow("SyncModifyRecID"));
                    cursor_sync.Close();
                }

                Service1 service = new Service1();
                // The watermarks go out with the same user code, data area and user ID arguments
                // as the reason and accessory syncs.
                CustMaster[] custElements = service.GetAllCustomer(Global.struserCode, CreatedTransID.ToString()
                                                                ,ModifiedTransID.ToString(),Global.DATAAREAID,Global.strUserId);
                int _count = custElements.Length;
                if (_count > 0)
                {
                    ConnectDB();
                    for (int i = 0; i < _count; i++)
                    {
                        sqldb_query = "Select * from CustMaster where CUSTOMERCODE=?";
                        c = sqldb.RawQuery(sqldb_query, new string[] { custElements[i].CUSTOMERCODE.ToString() });
                        if (c != null)
                        {
                            if (c.Count > 0)
                            {
                                iInsertData = 2; //Update
                            }
                            else
                            {
                                iInsertData = 1; //insert
                            }
                        }
                        else
                        {
                            iInsertData = 1; //insert
                        }

                        if (iInsertData == 1)
                        {
                            // The eight placeholders match the eight values in the array below, in
                            // column order.
                            sqldb_query = "Insert into CustMaster" +
                                                "(CUSTOMERCODE, CUSTOMERNAME, ADDRESS, AREA, CITY, PHONENO,  CustomerType, CustomerTypeName) values ( ?, ?, ?, ?, ?, ?, ?, ?)";

                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { custElements[i].CUSTOMERCODE.ToString(),
                                                custElements[i].CUSTOMERNAME.ToString(), custElements[i].ADDRESS.ToString(), custElements[i].AREA.ToString(),
                                                custElements[i].CITY.ToString(),
                                                custElements[i].PHONENO.ToString(), custElements[i].CustomerType.ToString(),
                                                custElements[i].CustomerTypeName.ToString() });
                        }
                        if (iInsertData == 2)
                        {
                            // The update binds seven SET values and then the code for the WHERE
                            // clause, so the code is the last array element. Reordering either
                            // list would write values into the wrong columns.
                            sqldb_query = "Update CustMaster set CUSTOMERNAME = ?,  ADDRESS = ?,  AREA = ?, CITY = ?, PHONENO = ?, CustomerType = ?, CustomerTypeName = ?" +
                                                " Where CUSTOMERCODE = ?";

                            // A null among these fields throws on ToString and rolls back the
                            // entire customer batch.
                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { custElements[i].CUSTOMERNAME.ToString(),
                                                custElements[i].ADDRESS.ToString(), custElements[i].AREA.ToString(),
                                                custElements[i].CITY.ToString(),
                                                custElements[i].PHONENO.ToString(),
                                                custElements[i].CustomerType.ToString(), custElements[i].CustomerTypeName.ToString(),
                                                custElements[i].CUSTOMERCODE.ToString() });
                        }
                        if (System.Convert.ToInt64(custElements[i].CREATEDTRANSACTIONID.ToString()) > CreatedTransID)
                            CreatedTransID = System.Convert.ToInt64(custElements[i].CREATEDTRANSACTIONID.ToString());

                        if (System.Convert.ToInt64(custElements[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedTransID)
                            ModifiedTransID = System.Convert.ToInt64(custElements[i].MODIFIEDTRANSACTIONID.ToString());

                   
                        c.Close();
                    }
                }
                sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedTransID.ToString() +
                                        ",  SyncModifyRecID = " + ModifiedTransID.ToString() +
                                        " where TableName = 'CustMaster'";

                // Example: if the batch raised created IDs to 900 and modified IDs to 950, this
                // writes SyncCreatedRecID = 900 and SyncModifyRecID = 950 for CustMaster.
                sqldb.ExecSQL(sqldb_query);

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException SqlEx)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = SqlEx.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncCustMaster " + sqldb_message;
            }
            catch (System.Exception Ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = Ex.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " syncCustMaster " + sqldb_message;
            }

            return sqldb_message;
        }

        /// <summary>
        /// Builds a cursor for an area picker: a constant 'Select' placeholder row plus each
        /// distinct non-empty CustCity from TicketMaster. Every row carries _id 1, because Android
        /// cursor adapters need an _id column. DISTINCT applies only to the second SELECT, and
        /// UNION ALL keeps the placeholder even if a city is literally named Select. Returns null
        /// if SQLite throws; the caller must close the cursor.
        /// </summary>
        public ICursor fetchArea()
        {
            ICursor c = null;
            try
            {
                sqldb_query = " Select 1 _id, 'Select' as AREA union all Select distinct 1 _id, CustCity as AREA from TicketMaster where CustCity<>'' ";

                c = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException)
            {
            }

            return c;
        }

        /// <summary>
        /// Despite the name, returns every column of the TicketMaster row whose TicketId matches,
        /// or an empty cursor when none does. A null id is bound as an empty string.
        /// </summary>
        public ICursor fetchTicketCreatedDateTime(string id)
        {
            ICursor c = null;
            try
            {
                sqldb_query = "Select * from TicketMaster where TicketId=?";
                c = sqldb.RawQuery(sqldb_query, new string[] { id ?? "" });
            }
            catch (SQLiteException)
            {
            }

            return c;
        }

        /// <summary>
        /// Returns the distinct model codes from ModelMaster; this query has no _id column.
        /// </summary>
        public ICursor fetchModel()
        {
            ICursor c = null;
            try
            {
                sqldb_query = "Select distinct MODELCODE from ModelMaster";
                c = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException)
            {
            }

            return c;
        }
        /// <summary>
        /// Returns all ModelMaster rows for one MODELCODE. Null becomes an empty string, so the
        /// bind argument is never null.
        /// </summary>
        public ICursor fetchModelData(string value)
        {
            ICursor c = null;
            try
            {
                sqldb_query = "Select * from ModelMaster  where MODELCODE = ?";
                c = sqldb.RawQuery(sqldb_query, new string[] { value ?? "" });
            }
            catch (SQLiteException)
            {
            }

            return c;
        }
        /// <summary>
        /// Returns UNITMASTER rows for one technician code, with the same null-to-empty binding and
        /// null result on error.
        /// </summary>
        public ICursor fetchUnitMaster(string value)
        {
            ICursor c = null;
            try
            {
                sqldb_query = "Select * from UNITMASTER  where TECHNICIANCODE  = ?";
                c = sqldb.RawQuery(sqldb_query, new string[] { value ?? "" });
            }
            catch (SQLiteException)
            {
            }

            return c;
        }

        /// <summary>
        /// Area search. strsearch is wrapped in % so it matches anywhere in CustCity; for example,
        /// "ban" becomes "%ban%". A null strsearch concatenates as empty, giving "%%", which
        /// matches every non-empty city. A % or _ typed by the user acts as a LIKE wildcard, and
        /// SQLite's LIKE ignores ASCII case by default. Unlike fetchArea, no placeholder row is
        /// added.
        /// </summary>
        public ICursor fetchAreasearch(string strsearch)
        {
            ICursor c = null;
            try
            {
                sqldb_query = " Select distinct 1 _id,CustCity as AREA from TicketMaster where CustCity<>'' and CustCity like ?";
                c = sqldb.RawQuery(sqldb_query, new string[] { "%" + strsearch + "%" });
            }
            catch (SQLiteException)
            {
            }

            return c;
        }


        /// <summary>
        /// Lists work order types for a picker, with the same 'Select' placeholder row and constant
        /// _id as fetchArea.
        /// </summary>
        public ICursor fetchType()
        {
            ICursor c = null;
            try
            {
                sqldb_query = "Select 1 _id, 'Select' as WorkOrderTypeId union all  Select distinct 1 _id,WorkOrderTypeId from TicketMaster where WorkOrderTypeId<>'' ";
                c = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException)
            {
            }

            return c;
        }

        //Barcode added 

        public ICursor fetchTicketMaster()
        {
            // Returns open tickets (Status 1 or 2) joined to AssetsMaster. The inner join drops
            // tickets whose AssetsId has no matching ASSETID. AREA takes ServiceLocCity when
            // AssetsId is empty and CustCity otherwise, and BarCode comes from the ticket row.
            ICursor c = null;

            try
            {
                sqldb_query = "Select 1 _id,A.TicketId, A.MetalTagId, A.OutletName, A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA  , A.BarCode As BarCode from TicketMaster A inner join AssetsMaster B on A.AssetsId = B.ASSETID Where Status in (1, 2)";

                c = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException)
            {
            }
            return c;
        }



        /// <summary>
        /// Returns open tickets from both TicketMaster and TicketMasterNew with no join, so tickets
        /// without a matching asset are kept. For TicketMasterNew rows, the outlet name and area
        /// are empty unless AssetsId is empty.
        /// </summary>
        public ICursor fetchTicketMasterNew()
        {
            ICursor c = null;

            try
            {
                // TicketCreatedDateTime is shifted by 330 minutes (5 h 30 min) through SQLite's
                // DATETIME: a 10:00:00 value becomes 15:30:00, and one at 20:00:00 rolls to
                // 01:30:00 the next day. Both halves of the UNION ALL return the same seven
                // columns in the same order, as SQLite requires, so a column added to one half
                // must be added to the other.
                sqldb_query = "Select 1 _id,A.TicketId, A.MetalTagId, case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias, DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA  , A.BarCode As BarCode from TicketMaster A "
                 + " Where Status in (1, 2)"
                 + "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A "
                 + "Where Status in (1, 2)";

                c = sqldb.RawQuery(sqldb_query, null);

            }
            catch (SQLiteException)
            {
            }
            return c;
        }

        /// <summary>
        /// Filters open tickets by area and work order type, where the picker text 'Select' means
        /// no filter on that field. The four branches cover every combination, and args holds
        /// exactly one value per ? in the chosen query. Area matches CustCity only, and BarCode
        /// here comes from AssetsMaster rather than from the ticket.
        /// </summary>
        public ICursor fetchTicketMasterArea(string strArea, string strType)
        {
            ICursor c = null;
            string[] args = null;
            try
            {
                // When both are 'Select' there are no placeholders, so args stays null, which
                // RawQuery accepts.
                if (strArea == "Select" && strType == "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode As BarCode from TicketMaster A inner join AssetsMaster B on A.AssetsId = B.ASSETID Where Status in (1, 2)";
                }
                else if (strArea == "Select" && strType != "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode As BarCode  from TicketMaster A inner join AssetsMaster B on A.AssetsId = B.ASSETID Where A.Status in (1,2)  and A.WorkOrderTypeId = ?";
                    // A null strType never equals 'Select', so it reaches a filtering branch and
                    // is bound as empty, matching only tickets with an empty WorkOrderTypeId.
                    args = new string[] { strType ?? "" };
                }
                else if (strType == "Select" && strArea != "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA  , B.BarCode As BarCode  from TicketMaster A inner join AssetsMaster B on A.AssetsId = B.ASSETID  where A.CustCity=? and A.Status in (1,2) ";
                    args = new string[] { strArea ?? "" };
                }
                else
                {
                    // The placeholders run CustCity first and then WorkOrderTypeId, the same order
                    // as args below.
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode As BarCode  from TicketMaster A inner join AssetsMaster B on A.AssetsId = B.ASSETID  where A.CustCity=? and A.Status in (1,2)  and A.WorkOrderTypeId = ? ";
                    args = new string[] { strArea ?? "", strType ?? "" };
                }
                // On SQLiteException c stays null, so callers must check for null before using the
                // cursor.
                c = sqldb.RawQuery(sqldb_query, args);
            }
            catch (SQLiteException)
            {
            }



            return c;
        }

        /// <summary>
        /// Applies the same area and type filtering as fetchTicketMasterArea, over TicketMaster and
        /// TicketMasterNew combined with UNION ALL and without the asset join. The area filter
        /// applies to CustCity in TicketMaster and to ServiceLocCity in TicketMasterNew.
        /// </summary>
        public ICursor fetchTicketMasterAreaNew(string strArea, string strType)
        {
            ICursor c = null;
            string[] args = null;

            try
            {
                if (strArea == "Select" && strType == "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode As BarCode from TicketMaster A "
                  + "Where Status in (1, 2)"
                  + "union all Select 1 _id, A.TicketId, A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias, DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A "
                  + "Where Status in (1, 2)";
                }
                else if (strArea == "Select" && strType != "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode As BarCode  from TicketMaster A Where A.Status in (1,2)  and A.WorkOrderTypeId = ?"

                  + "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A Where A.WorkOrderTypeId = ? and  Status in (1, 2)";
                    // Each half of the UNION ALL has its own ?, so the type value is passed twice;
                    // SQLite binds placeholders left to right.
                    args = new string[] { strType ?? "", strType ?? "" };
                }
                else if (strType == "Select" && strArea != "Select")
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA  , A.BarCode As BarCode  from TicketMaster A where A.CustCity=? and A.Status in (1,2)  union all " +
                                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A where A.ServiceLocCity = ? and  Status in (1, 2)";
                    // Example: strArea 'North' with strType 'Select' lands here with args
                    // {'North','North'}. The first binds CustCity in TicketMaster, the second
                    // ServiceLocCity in TicketMasterNew.
                    args = new string[] { strArea ?? "", strArea ?? "" };
                }
                else
                {
                    sqldb_query = " Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode As BarCode  from TicketMaster A where A.CustCity=? and A.Status in (1,2)  and A.WorkOrderTypeId = ? " +
                                        "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A where A.ServiceLocCity = ? and A.WorkOrderTypeId = ?" +
                                        " and Status in (1, 2)";
                    // The four placeholders run area and type for TicketMaster, then area and type
                    // for TicketMasterNew. The second half lists ServiceLocCity before
                    // WorkOrderTypeId, matching this array.
                    args = new string[] { strArea ?? "", strType ?? "", strArea ?? "", strType ?? "" };
                }
                c = sqldb.RawQuery(sqldb_query, args);
            }
            catch (SQLiteException)
            {
            }


            // The caller owns the returned cursor and must close it; null means the query failed.
            return c;
        }
    }


}
