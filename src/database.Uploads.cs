/*
 * Pushes rows still marked Post=0 in local SQLite tables to the RetailOrder.Service1 web service,
 * and makes two local-only updates: approving the current technician entry and changing the stored
 * password. Each sync method follows the same path: it opens an immediate transaction on the
 * shared sqldb connection, walks a cursor over the pending rows, builds one service object per
 * row, calls the service, and adds the returned Error text to the string it returns. Most sync
 * methods then write the service's Posted value back into the row's Post column. Any exception
 * rolls the transaction back, sets Global.syncErrorExists and adds to Global.InsertLogMsg. All
 * methods reuse the shared sqldb_query field, so they must not run at the same time on one
 * database object.
 */
using Android.Content;
using Android;

using Android.App;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;



namespace CyvoLio
{
    partial class database
    {
        /// <summary>
        /// Uploads pending TicketStatus rows one by one and returns the service error text of all
        /// of them joined together, or an empty string if every call succeeded. Each row's Post
        /// flag is set to the Posted value the service returns, but only when that row's Error is
        /// empty.
        /// </summary>
        public String syncInsertTicketStatusEntry()
        {
            ICursor dbEnum;
            String validate;
            // Holds the service's Posted value as text so it can be put straight into the UPDATE
            // statement; it starts at "0" and is overwritten for each row.
            String intPosted = "0";

            validate = "";
            try
            {

                // An immediate transaction takes the write lock at once, so the Post updates in
                // the loop cannot clash with another writer. The reads and updates then commit or
                // roll back together.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                // Post=0 marks rows not yet accepted by the server. Rows keep that value until a
                // successful upload writes back the service's Posted result.
                sqldb_query = "SELECT * from TicketStatus where Post=0;";

                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    // With zero pending rows no service object is created, and the cursor is only
                    // closed before the commit.
                    if (dbEnum.Count > 0)
                    {

                        // One service proxy is created per pass and reused for every row in the
                        // loop.
                        RetailOrder.Service1 objService = new RetailOrder.Service1();
                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.TicketStatusLog objStLog = new CyvoLio.RetailOrder.TicketStatusLog();

                            objStLog.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            // Convert.ToInt32 on a null string gives 0. Text that is not an
                            // integer, such as "2.0", throws FormatException, which ends the whole
                            // pass in the general catch with a rollback.
                            objStLog.TicketStatus = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketStatus")));
                            // The ...Specified flags tell the XmlSerializer-based proxy to send
                            // the value-type fields. Without them, TicketStatus, lat and Long
                            // would be left out of the request.
                            objStLog.TicketStatusSpecified = true;
                            objStLog.TicketStatusDatetime = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketStatusDatetime"));
                            objStLog.TechnicianCode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TechnicianCode"));
                            // Latitude and longitude are stored as text and parsed with
                            // Convert.ToDecimal, which uses the current culture's decimal
                            // separator. A null column becomes 0.
                            objStLog.lat = Convert.ToDecimal(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Lat")));
                            objStLog.latSpecified = true;
                            objStLog.Long = Convert.ToDecimal(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Long")));
                            objStLog.LongSpecified = true;
                            // DataAreaId and UserId come from the logged-in session in Global, not
                            // from the row.
                            objStLog.DataAreaId = Global.DATAAREAID;
                            objStLog.UserId = Global.strUserId;
                            // This is a synchronous network call made inside the open database
                            // transaction, so the write lock is held until every row has been
                            // sent.
                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified = objService.CreateTicketStatus(objStLog);

                            // Posted is converted to text and pasted into the UPDATE. For example,
                            // a Posted of 1 produces "Update TicketStatus Set Post = 1 Where
                            // TicketId = ? ;".
                            intPosted = objRetInfoPostedModified.Posted.ToString();
                            // The error strings are joined with no separator, so the caller can
                            // only tell that the result is non-empty, not which row failed.
                            validate = validate + objRetInfoPostedModified.Error.ToString();
                            // A row whose call reports an error keeps Post=0 and is selected again
                            // on the next sync.
                            if (objRetInfoPostedModified.Error.ToString() == "")
                            {
                                // The update matches on TicketId alone, so every TicketStatus row
                                // with that TicketId gets the same Post value.
                                sqldb_query = "Update TicketStatus Set Post = " + intPosted + " Where TicketId = ? ;";
                                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId")) });
                            }

                        } while (dbEnum.MoveToNext());

                    }
                    // The cursor is closed only on the normal path; the catch blocks do not close
                    // it.
                    dbEnum.Close();
                }
                // The commit makes every Post update from this pass permanent in one step.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                // The rollback also undoes Post updates for rows the server already accepted
                // earlier in this pass, so those rows stay at Post=0 and are sent again on the
                // next sync.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                // syncErrorExists and InsertLogMsg are shared Global state that the caller can
                // read after all sync methods have run.
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertTicketStatusEntry: " + s.Message + "\n";       
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertTicketStatusEntry: " + s.Message + "\n";                       
            }
            // Returns the joined service errors, plus the exception message and a newline if the
            // pass failed.
            return validate;
        }

        /// <summary>
        /// Uploads pending TechnicianEntryNew rows in the same transaction-and-loop pattern as the
        /// status sync. Post is written back only for rows whose service call returns an empty
        /// Error. It also fills a missing CreatedDate from the ticket's creation time before
        /// sending.
        /// </summary>
        public String syncInsertTechnicianEntry()
        {
            ICursor dbEnum;
            String validate;
            String intPosted = "0";

            validate = "";
            try
            {

                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                sqldb_query = "SELECT * from TechnicianEntryNew where Post=0;";

                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    if (dbEnum.Count > 0)
                    {

                        RetailOrder.Service1 objService = new RetailOrder.Service1();

                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.TechnicianEntryLog objTechnicianEntry = new CyvoLio.RetailOrder.TechnicianEntryLog();
                            objTechnicianEntry.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            // Every numeric inspection field is parsed from text with
                            // Convert.ToInt32, so a null column becomes 0 and a non-integer value
                            // aborts and rolls back the whole pass.
                            objTechnicianEntry.RatioInspect = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("RatioInspect")));
                            objTechnicianEntry.RatioInspectSpecified = true;
                            objTechnicianEntry.RatioTested = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("RatioTested")));
                            objTechnicianEntry.RatioTestedSpecified = true;

                            objTechnicianEntry.Syrup_Press_Inspect = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Syrup_Press_Inspect")));
                            objTechnicianEntry.Syrup_Press_InspectSpecified = true;

                            objTechnicianEntry.Syrup_Press_Tested = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Syrup_Press_Tested")));
                            objTechnicianEntry.Syrup_Press_TestedSpecified = true;

                            objTechnicianEntry.Syrup_Age_Inspect = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Syrup_Age_Inspect")));
                            objTechnicianEntry.Syrup_Age_InspectSpecified = true;

                            objTechnicianEntry.Syrup_Age_Tested = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Syrup_Age_Tested")));
                            objTechnicianEntry.Syrup_Age_TestedSpecified = true;

                            objTechnicianEntry.Ratio_Temprature = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Ratio_Temprature")));
                            objTechnicianEntry.Ratio_TempratureSpecified = true;

                            objTechnicianEntry.Ratio_Pressure = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Ratio_Pressure")));
                            objTechnicianEntry.Ratio_PressureSpecified = true;

                            // The gas volume is parsed as a decimal in the current culture and
                            // then narrowed to float. For example, "2.5" becomes 2.5m and then
                            // 2.5f, while a null column gives 0.
                            float Ratio_Gas_Volume = (float)(Convert.ToDecimal(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Ratio_Gas_Volume"))));
                            objTechnicianEntry.Ratio_Gas_Volume = Ratio_Gas_Volume;
                            objTechnicianEntry.Ratio_Gas_VolumeSpecified = true;

                            objTechnicianEntry.Purity_In_Spec = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Purity_In_Spec")));
                            objTechnicianEntry.Purity_In_SpecSpecified = true;

                            objTechnicianEntry.Purity_Tested = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Purity_Tested")));
                            objTechnicianEntry.Purity_TestedSpecified = true;

                            objTechnicianEntry.Water = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Water")));
                            objTechnicianEntry.WaterSpecified = true;

                            objTechnicianEntry.Degrees = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Degrees")));
                            objTechnicianEntry.DegreesSpecified = true;

                            objTechnicianEntry.Sensory = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Sensory")));
                            objTechnicianEntry.SensorySpecified = true;

                            objTechnicianEntry.metal = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("metal"));
                            objTechnicianEntry.barcode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("barcode"));

                            objTechnicianEntry.Chlorine = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Chlorine")));
                            objTechnicianEntry.ChlorineSpecified = true;

                            objTechnicianEntry.Alkininity = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Alkininity")));
                            objTechnicianEntry.AlkininitySpecified = true;

                            objTechnicianEntry.OTP = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("OTP"));
                            objTechnicianEntry.PrimaryReasonCode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("PrimaryReasonCode"));
                            objTechnicianEntry.SecondaryReasonCode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SecondaryReasonCode"));
                            objTechnicianEntry.CaseSolved = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CaseSolved"));
                            objTechnicianEntry.Status = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Status"));

                            // The source column names differ from the proxy field names here:
                            // SubStatusCode feeds substatuscode, and StatusCode feeds
                            // Workstatuscode.
                            objTechnicianEntry.substatuscode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SubStatusCode"));
                            objTechnicianEntry.Workstatuscode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("StatusCode"));

                            objTechnicianEntry.SavedDate = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SavedDate"));
                            objTechnicianEntry.Saved = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Saved")));
                            objTechnicianEntry.SavedSpecified = true;

                            objTechnicianEntry.Approved = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Approved")));
                            objTechnicianEntry.ApprovedSpecified = true;
                            objTechnicianEntry.ApprovedDatetime = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ApprovedDatetime"));

                            objTechnicianEntry.TechnicianCode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TechnicianCode"));

                            // More renamed mappings: ApperanceText feeds Apperance, Weight feeds
                            // WEIGHT, and remark feeds REMARKS.
                            objTechnicianEntry.Apperance = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ApperanceText"));
                            objTechnicianEntry.WEIGHT = Convert.ToInt32(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Weight")));
                            objTechnicianEntry.WEIGHTSpecified = true;
                            // DataAreaId and UserId again come from the session in Global rather
                            // than from the row.
                            objTechnicianEntry.REMARKS = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("remark"));
                            objTechnicianEntry.DataAreaId = Global.DATAAREAID;
                            objTechnicianEntry.UserId = Global.strUserId;
                            objTechnicianEntry.Old_Compressor = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Old_Compressor"));
                            objTechnicianEntry.New_Compressor = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("New_Compressor"));

                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified;


                            // An empty or null CreatedDate triggers a lookup of the ticket's own
                            // creation time through fetchTicketCreatedDateTime.
                            if (dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CreatedDate")) == null || dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CreatedDate")) == "")
                            {
                                //Retrieving TicketCreatedDateTime from ticketmaster in case if created date is empty in technicianentry table.
                                ICursor objTicketCreatedDateCur = fetchTicketCreatedDateTime(objTechnicianEntry.TicketId);
                                // If the lookup returns no cursor, the row's empty value is copied
                                // instead, and the fallback below replaces it.
                                if (objTicketCreatedDateCur != null)
                                {
                                    objTicketCreatedDateCur.MoveToFirst();
                                    // If the cursor has no rows, CreatedDate stays unset on the
                                    // object and the fallback below supplies the placeholder.
                                    if (objTicketCreatedDateCur.Count > 0)
                                    {
                                        // Convert.ToDateTime parses the stored text using the
                                        // current culture. The value is then re-formatted with a
                                        // three-letter month, so a time of 14:05:09 is kept as
                                        // "14:05:09" after the day, month and year.
                                        DateTime dt = Convert.ToDateTime(objTicketCreatedDateCur.GetString(objTicketCreatedDateCur.GetColumnIndexOrThrow("TicketCreatedDateTime")));
                                        objTechnicianEntry.CreatedDate = dt.ToString("dd-MMM-yyyy HH:mm:ss");
                                    }
                                    objTicketCreatedDateCur.Close();
                                }
                                else
                                {
                                    objTechnicianEntry.CreatedDate = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CreatedDate"));
                                }
                            }
                            else
                            {
                                objTechnicianEntry.CreatedDate = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CreatedDate"));
                            }
                            // This is the final guard, so CreatedDate is never sent null or empty.
                            // Any of the paths above that leave it blank end up with the fixed
                            // placeholder value.
                            if (objTechnicianEntry.CreatedDate == null || objTechnicianEntry.CreatedDate == "")
                            {
                                objTechnicianEntry.CreatedDate = "01-01-1900 00:00:00";
                            }
                            // The call is made inside the open transaction, as in the status sync.
                            objRetInfoPostedModified = objService.CreateTechnicianEntryNew(objTechnicianEntry);
                            intPosted = objRetInfoPostedModified.Posted.ToString();
                            validate = validate + objRetInfoPostedModified.Error.ToString();
                            // Only a row with an empty Error gets its Post value updated. A failed
                            // row stays pending for the next sync.
                            if (objRetInfoPostedModified.Error.ToString() == "")
                            {
                                // The update matches on TicketId, so every TechnicianEntryNew row
                                // for that ticket is marked with the same Posted value.
                                sqldb_query = "Update TechnicianEntryNew Set Post = " + intPosted + " Where TicketId = ? ";
                                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId")) });
                            }
                        } while (dbEnum.MoveToNext());
                    }
                    dbEnum.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                // The rollback undoes all Post updates made in this pass, including those for rows
                // the server already accepted.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertTechnicionEntry: " + s.Message + "\n";
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertTechnicionEntry: " + s.Message + "\n";
            }
            return validate;
        }  

        /// <summary>
        /// Uploads pending TicketMasterMobile rows through INS_TicketMasterEntry. Unlike the status
        /// and technician syncs, it writes the service's Posted value back to every row, whether or
        /// not Error is empty.
        /// </summary>
        public String syncInsertTicketMasterMobile()
        {
            ICursor dbEnum;
            String validate = "";
            
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                // DISTINCT drops fully identical duplicate rows, so a repeated row is sent once.
                // Its single Post update then covers every copy, because the update matches on
                // TicketId.
                sqldb_query = "SELECT distinct * from TicketMasterMobile where Post=0;";
                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    if (dbEnum.Count > 0)
                    {

                        RetailOrder.Service1 objService = new RetailOrder.Service1();
                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.TicketMasterEntry objTmEntry = new CyvoLio.RetailOrder.TicketMasterEntry();

                            objTmEntry.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            // DATAAREAID is read from the row itself here, while
                            // syncInsertTicketMaster reads it from configuration.
                            objTmEntry.DATAAREAID = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("DATAAREAID"));
                            objTmEntry.AssetsId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("AssetsId"));
                            objTmEntry.MODELNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("MODELNO"));
                            objTmEntry.MODELDESCRIPTION = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("MODELDESCRIPTION"));
                            objTmEntry.EQUIPMENTSGROUP = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("EQUIPMENTSGROUP"));
                            objTmEntry.EQUIPMENTSGROUPNAME = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("EQUIPMENTSGROUPNAME"));
                            objTmEntry.STATUS = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("STATUS"));
                            // The service's TicketCreatedDateTime is filled from the WarrantyDate
                            // column, unchanged as text.
                            objTmEntry.TicketCreatedDateTime = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("WarrantyDate"));
                            objTmEntry.BARCODE = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("BARCODE"));
                            objTmEntry.ChangeInBarcode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ChangeInBarcode"));
                            objTmEntry.MetalTagId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("MetalTagId"));
                            objTmEntry.ChangeInMetaltag = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ChangeInMetaltag"));
                            objTmEntry.SUPPLIERSERIALNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SUPPLIERSERIALNO"));
                            objTmEntry.CUSTADD = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CUSTADD"));
                            objTmEntry.CUSTCITY = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CUSTCITY"));
                            objTmEntry.CUSTNAME = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CUSTNAME"));
                            objTmEntry.ServiceLocAdd = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocAdd"));
                            objTmEntry.CUSTCONTACTNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("CUSTCONTACTNO"));
                            objTmEntry.UNITCODE = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("UNITCODE"));
                            objTmEntry.Remarks = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Remark"));
                            objTmEntry.WORKORDERTYPE = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("workordertype"));
                            // UserCode comes from the session, not from the row.
                            objTmEntry.UserCode = Global.struserCode;

                            // The ticket fields are passed through as stored; no null values are
                            // replaced before this call.
                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified = objService.INS_TicketMasterEntry(objTmEntry);
                            validate = validate + objRetInfoPostedModified.Error.ToString();
                            // Post is set from Posted even when Error is non-empty, so a failed
                            // row can leave the pending set if the service returns a non-zero
                            // Posted with its error.
                            sqldb_query = "Update TicketMasterMobile Set Post=" + objRetInfoPostedModified.Posted.ToString() + " where TicketId =?; ";
                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { objTmEntry.TicketId });
                            

                        } while (dbEnum.MoveToNext());
                    }
                    dbEnum.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                // Every failure is logged under the "TicketMasterMobile" label, and the rollback
                // undoes the Post updates already made in this pass.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            return validate;
        }
        //Newly added for syncing newly created tickets in new table
        public String syncInsertTicketMaster()
        {
            // Uploads pending TicketMasterNew rows through the same INS_TicketMasterEntry call as
            // syncInsertTicketMasterMobile. It reshapes this table's columns into that service
            // object, substitutes fixed values for fields the table lacks, and writes Posted back
            // to every row.
            ICursor dbEnum;
            String validate = "";
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                sqldb_query = "SELECT distinct * from TicketMasterNew where Post=0;";
                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    if (dbEnum.Count > 0)
                    {
                        RetailOrder.Service1 objService = new RetailOrder.Service1();
                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.TicketMasterEntry objTmEntry = new CyvoLio.RetailOrder.TicketMasterEntry();

                            objTmEntry.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            // The configuration cursor is opened and closed once for each ticket
                            // row. On a fresh cursor, MoveToNext lands on the first row; if the
                            // table is empty, the GetString call throws and the whole pass rolls
                            // back.
                            ICursor configCursor = getDataAreaID();
                            configCursor.MoveToNext();
                            string strDataAreaId = configCursor.GetString(configCursor.GetColumnIndexOrThrow("DATAAREAID"));
                            configCursor.Close();
                            objTmEntry.DATAAREAID = strDataAreaId;
                            objTmEntry.AssetsId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("AssetsId"));
                            objTmEntry.MODELNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ModelNo"));
                            objTmEntry.MODELDESCRIPTION = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ModelDescription")); 
                            objTmEntry.EQUIPMENTSGROUP = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("EquipmentGroupCode")); 
                            // EQUIPMENTSGROUPNAME and UNITCODE have no matching column in this
                            // table and are always sent as "-".
                            objTmEntry.EQUIPMENTSGROUPNAME = "-"; 
                            objTmEntry.STATUS = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Status"));
                            // Convert.ToDateTime on a null string gives DateTime.MinValue rather
                            // than throwing. The result is re-formatted as year-month-day with a
                            // 24-hour time, a different format from the one used for technician
                            // entries.
                            DateTime dt =  Convert.ToDateTime(dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketCreatedDateTime")));
                            objTmEntry.TicketCreatedDateTime = dt.ToString("yyyy-MM-dd HH:mm:ss"); 
                            objTmEntry.BARCODE = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("BarCode"));
                            objTmEntry.ChangeInBarcode = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ChangeInBarCode"));
                            objTmEntry.MetalTagId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("MetalTagId"));
                            objTmEntry.ChangeInMetaltag = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ChangeInMetalTag"));
                            //Sometimes, the supplier serial no passed as null which couldn't be passed to the webservice as "".In order to handled that case, while sending to webservice, put "-".
                            if (dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SUPPLIERSERIALNO")) == null)
                            {
                                // A null serial number becomes "-". An empty string is not null,
                                // so it is passed through unchanged.
                                objTmEntry.SUPPLIERSERIALNO = "-";
                            }
                            else
                            {
                                objTmEntry.SUPPLIERSERIALNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("SUPPLIERSERIALNO"));
                            }
                            // The customer fields of the service object are filled from the
                            // ServiceLoc columns of this table.
                            objTmEntry.CUSTADD = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocAdd"));
                            objTmEntry.CUSTCITY = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocCity"));
                            objTmEntry.CUSTNAME = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocName"));
                            objTmEntry.CUSTCONTACTNO = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocContact"));
                            objTmEntry.UNITCODE = "-"; 
                          
                            objTmEntry.Remarks = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("Remarks"));
                            objTmEntry.WORKORDERTYPE = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("WorkOrderTypeId"));
                            objTmEntry.UserCode = Global.struserCode;

                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified = objService.INS_TicketMasterEntry(objTmEntry);
                            validate = validate + objRetInfoPostedModified.Error.ToString();
                            // As in the mobile variant, Post takes the service's Posted value
                            // whatever Error says.
                            sqldb_query = "Update TicketMasterNew Set Post=" + objRetInfoPostedModified.Posted.ToString() + " where TicketId =?; ";
                            sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { objTmEntry.TicketId });

                        } while (dbEnum.MoveToNext());
                    }
                    dbEnum.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            return validate;
        }
        /// <summary>
        /// Sends the service-location details of every pending TicketMaster row through
        /// INS_CustDetails and returns the joined error text. This method only reads the rows and
        /// changes no Post value, so the same rows are selected again on every call.
        /// </summary>
        public String syncUpdateTicketMasterMobile()
        {
            ICursor dbEnum;
            String validate = "";
          
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                // This selects the same Post=0 rows that other code may later mark as posted. This
                // method itself leaves Post untouched.
                sqldb_query = "SELECT distinct * from TicketMaster where Post=0";
                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    if (dbEnum.Count > 0)
                    {
                        RetailOrder.Service1 objService = new RetailOrder.Service1();
                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.CustTicketMasterEntry objCustTmEntry = new CyvoLio.RetailOrder.CustTicketMasterEntry();
                            objCustTmEntry.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            objCustTmEntry.ServiceLocName = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocName"));
                            objCustTmEntry.ServiceLocAdd = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocAdd"));
                            objCustTmEntry.ServiceLocContact = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocContact"));
                            objCustTmEntry.SERVICELOCCITY = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocCity"));
                            objCustTmEntry.OutletMismatch = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("OutletMismatch"));
                            

                            // Each row's service-location name, address, contact, city and
                            // OutletMismatch value are sent as stored, and only the Error text of
                            // the response is used.
                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified = objService.INS_CustDetails(objCustTmEntry);
                            validate = validate + objRetInfoPostedModified.Error.ToString();
                         
                        } while (dbEnum.MoveToNext());


                    }
                    dbEnum.Close();
                }
                // The commit closes a transaction in which this method made no writes.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            return validate;
        }

        //Newly added for syncing newly created tickets in new Ticket master table because we are not inserting that data in Ticket master.
        public String syncUpdateTicketMasterNewMobile()
        {
            // Does the same customer-details upload for pending TicketMasterNew rows. Like
            // syncUpdateTicketMasterMobile, it reads rows without changing Post.
            ICursor dbEnum;
            String validate = "";
          
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                // Rows stay at Post=0 after this call, because only syncInsertTicketMaster writes
                // Post for TicketMasterNew.
                sqldb_query = "SELECT distinct * from TicketMasterNew where Post=0";
                dbEnum = sqldb.RawQuery(sqldb_query, null);
                if (dbEnum != null)
                {
                    if (dbEnum.Count > 0)
                    {
                        RetailOrder.Service1 objService = new RetailOrder.Service1();
                        dbEnum.MoveToFirst();
                        do
                        {
                            RetailOrder.CustTicketMasterEntry objCustTmEntry = new CyvoLio.RetailOrder.CustTicketMasterEntry();
                            objCustTmEntry.TicketId = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("TicketId"));
                            objCustTmEntry.ServiceLocName = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocName"));
                            objCustTmEntry.ServiceLocAdd = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocAdd"));
                            objCustTmEntry.ServiceLocContact = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocContact"));
                            objCustTmEntry.SERVICELOCCITY = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("ServiceLocCity"));
                            objCustTmEntry.OutletMismatch = dbEnum.GetString(dbEnum.GetColumnIndexOrThrow("OutletMismatch"));

                            // The Posted value returned here is ignored; only Error is added to
                            // the result.
                            RetailOrder.RetInfoPostedModified objRetInfoPostedModified = objService.INS_CustDetails(objCustTmEntry);

                            validate = validate + objRetInfoPostedModified.Error.ToString();
                         
                        } while (dbEnum.MoveToNext());


                    }
                    dbEnum.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            catch (Exception s)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                validate = validate + s.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "TicketMasterMobile: " + s.Message + "\n";
            }
            return validate;
        }

        /// <summary>
        /// Marks the current ticket's technician entry as approved and stores the metal tag and
        /// barcode held in Global. Failures are only logged and nothing is returned, so callers
        /// cannot tell whether the update happened.
        /// </summary>
        public void insertTechnicianEntry()
        {
            Java.Lang.Object[] bindArgs = null;
            try
            {
                // Setting Approved=1 here does not change Post, so a row still at Post=0 keeps its
                // place in the pending set of syncInsertTechnicianEntry.
                sqldb_query = "update TechnicianEntryNew set Approved=1,metal=?,barcode=? where TicketId = ?";
                // The ?? "" guards keep null Global values out of the bind array, storing empty
                // strings instead. If strCurrentTicketNo is null, the update matches only a row
                // whose TicketId is an empty string.
                bindArgs = new Java.Lang.Object[] { Global.metal ?? "", Global.barcode ?? "", Global.strCurrentTicketNo ?? "" };
                sqldb.ExecSQL(sqldb_query, bindArgs);
            }
            catch (SQLiteException s)
            {
                // The error is kept in sqldb_message and appended to InsertLogMsg without a
                // newline. No transaction is involved, so there is nothing to roll back.
                sqldb_message = s.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " insertTechnicianEntry " + sqldb_message + "";
            }
            catch (Exception s)
            {
                sqldb_message = s.Message;
                Global.InsertLogMsg = Global.InsertLogMsg + " insertTechnicianEntry " + sqldb_message + "";
            }
       
        }        
        
        
        /// <summary>
        /// Clears sqldb_message and returns it, so the caller always receives an empty string.
        /// </summary>
        public String insertForgetPassword()
        {
            sqldb_message = "";

            return sqldb_message;
        }

        /// <summary>
        /// Stores a new password for the logged-in user in ConfigInfo and flags the row with
        /// Modified=1. It returns an empty string on success or the SQLite error message on
        /// failure.
        /// </summary>
        public String updateuserpassword(String strPassword)
        {
            sqldb_message = "";
            try
            {

                // ConnectDB runs before the update so the statement has a connection to use.
                ConnectDB();
                String query = "update ConfigInfo Set UserPassword = ?,Modified=1 where UserId=?";
                // The password is bound as a parameter and stored exactly as given. A null
                // password or user id is bound as an empty string.
                sqldb.ExecSQL(query, new Java.Lang.Object[] { strPassword ?? "", Global.strUserId ?? "" });
                
                // The session copy of the password is changed only after ExecSQL returns, so a
                // failed update leaves Global.strUserPassword unchanged.
                Global.strUserPassword = strPassword;
            }
            catch (SQLiteException s)
            {
                // Only SQLiteException is caught here; any other exception, including one from
                // ConnectDB, reaches the caller.
                sqldb_message = s.Message;
                return sqldb_message;
            }
            // Reaching this line means the update ran, and sqldb_message is still the empty string
            // set at the start.
            return sqldb_message;
        }
    }
}
