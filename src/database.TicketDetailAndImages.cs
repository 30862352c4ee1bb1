/*
 * Runs local SQLite searches and lookups for tickets, assets and images, and moves image rows from
 * local storage to remote stores. The search methods build one of four parameterised queries,
 * chosen by whether the area and type filters hold the sentinel text "Select", and return an open
 * cursor. Image rows are keyed by the current ticket number joined with the current image value.
 * They start with Post = 0, and the sync methods set Post = 1 once a remote insert reports
 * success. Every method writes the shared sqldb_query field, and most use the shared sqldb
 * connection, which must already be open.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Database.Sqlite;
using Android.Text.Method;
using System.Net.NetworkInformation;

using System.Security.Cryptography;
using Java.Security.Spec;
using Java.Security;
using Java.Lang;
using System.IO;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using Javax.Crypto;
using Android.Util;
using Android.Graphics;
using System.IO.Compression;

using Android.Provider;

namespace CyvoLio
{
    partial class database
    {
        /// <summary>
        /// Turns null into an empty string so every bound argument is text. With the '%' || ?1 ||
        /// '%' patterns below, an empty search term becomes '%%', which matches every non-null
        /// value, so a null or empty search term does not narrow the result.
        /// </summary>
        private static string Arg(string value)
        {
            return value ?? "";
        }

        /// <summary>
        /// Searches open tickets (Status 1 or 2) that have a matching AssetsMaster row. The text is
        /// matched as a substring of ticket id, metal tag, outlet name, created time or barcode.
        /// The literal "Select" in strArea or strType means that filter is off, and the other value
        /// adds an exact match on CustCity or WorkOrderTypeId. Tickets whose AssetsId has no
        /// AssetsMaster row are dropped by the inner join. On a SQLite error the method returns
        /// null instead of a cursor.
        /// </summary>
        public ICursor fetchTicketMastersearch(string strText, string strArea, string strType)
        {
            ICursor sqldb_cursor = null;
            try
            {
                string[] args;
                // The four branches cover every combination of the two filters. Exactly one of
                // them runs, and it sets both the query and the matching argument array.
                if (strArea == "Select" && strType == "Select")
                {
                    // The constant 1 is returned as _id for every row, which gives cursor adapters
                    // the _id column they need. Because the number is the same on every row, _id
                    // does not identify a ticket.
                    sqldb_query = "Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode from TicketMaster A inner join AssetsMaster B on  A.AssetsId = B.ASSETID where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  A.OutletName like ('%' || ?1 || '%') or A.TicketCreatedDateTime like ('%' || ?1 || '%') or B.BarCode like ('%' || ?1 || '%')) and Status in (1,2)";
                    args = new[] { Arg(strText) };
                }
                else if (strArea != "Select" && strType == "Select")
                {
                    // The area filter compares against CustCity only. The AREA output column can
                    // still show ServiceLocCity when AssetsId is empty.
                    sqldb_query = "Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode  from TicketMaster A inner join AssetsMaster B on  A.AssetsId = B.ASSETID  where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  A.OutletName like ('%' || ?1 || '%') or A.TicketCreatedDateTime like ('%' || ?1 || '%')  or B.BarCode like ('%' || ?1 || '%'))and A.CustCity = ?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strArea) };
                }
                else if (strArea == "Select" && strType != "Select")
                {
                    sqldb_query = "Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode  from TicketMaster A  inner join AssetsMaster B on  A.AssetsId = B.ASSETID where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  A.OutletName like ('%' || ?1 || '%') or A.TicketCreatedDateTime like ('%' || ?1 || '%') or B.BarCode like ('%' || ?1 || '%')) and A.WorkOrderTypeId=?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType) };
                }
                else
                {
                    // Numbered parameters let ?1 be reused in each LIKE. In this branch strType
                    // binds to ?2 and strArea to ?3, so the argument array order must stay text,
                    // type, area.
                    sqldb_query = "Select 1 _id,A.TicketId,A.MetalTagId,A.OutletName,A.TicketCreatedDateTime, case when AssetsId='' then ServiceLocCity else CustCity end as AREA , B.BarCode  from TicketMaster A inner join AssetsMaster B on  A.AssetsId = B.ASSETID where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  A.OutletName like ('%' || ?1 || '%') or A.TicketCreatedDateTime like ('%' || ?1 || '%') or B.BarCode like ('%' || ?1 || '%')) and A.WorkOrderTypeId=?2 and A.CustCity = ?3 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType), Arg(strArea) };
                }

                // The cursor is returned open, and the caller is responsible for closing it.
                sqldb_cursor = sqldb.RawQuery(sqldb_query, args);
            }
            catch (SQLiteException ex)
            {
                // The error text is read into a local and dropped, so the caller only sees a null
                // cursor.
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Same filter scheme as fetchTicketMastersearch, but it reads TicketMaster and
        /// TicketMasterNew directly, with no asset join, and appends the two result sets with UNION
        /// ALL. The created time is shifted by DATETIME(...,'+330 minutes'), so a stored 10:00:00
        /// is shown as 15:30:00. The result columns take their names from the first SELECT, so the
        /// barcode column is BARCODE throughout.
        /// </summary>
        public ICursor fetchTicketMastersearchNew(string strText, string strArea, string strType)
        {
            ICursor sqldb_cursor = null;
            try
            {
                string[] args;
                if (strArea == "Select" && strType == "Select")
                {
                    // OutletNameAlias and AREA are result aliases, which SQLite accepts in WHERE.
                    // In the TicketMasterNew half, a row with a non-empty AssetsId gets '' for
                    // both aliases, so it can only match on the other columns. Only this no-filter
                    // branch also matches the search text against AREA.
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE from TicketMaster A " +
                    " where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like ('%' || ?1 || '%') or AREA like '%' || ?1 || '%' or A.BarCode like ('%' || ?1 || '%')) and Status in (1,2) union all " +
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A " +
                    "where(A.TicketId like('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or  OutletNameAlias like('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like('%' || ?1 || '%') or AREA like '%' || ?1 || '%' or A.BarCode like('%' || ?1 || '%')) and Status in (1,2)";
                    args = new[] { Arg(strText) };
                }
                else if (strArea != "Select" && strType == "Select")
                {
                    // The area filter uses CustCity in the TicketMaster half and ServiceLocCity in
                    // the TicketMasterNew half, with the same ?2 bound to both.
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                    "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime like ('%' || ?1 || '%')  or A.BarCode like ('%' || ?1 || '%')) and A.CustCity = ?2 and Status in (1,2) " +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A " +
                    "where(A.TicketId like('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime like('%' || ?1 || '%')  or A.BarCode like('%' || ?1 || '%')) and A.ServiceLocCity = ?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strArea) };
                }
                else if (strArea == "Select" && strType != "Select")
                {
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                    "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like ('%' || ?1 || '%') or A.BarCode like ('%' || ?1 || '%'))" +
                    "and A.WorkOrderTypeId=?2 and Status in (1,2) " +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A " +
                    "where(A.TicketId like('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like('%' || ?1 || '%') or  A.BarCode like('%' || ?1 || '%')) and A.WorkOrderTypeId = ?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType) };
                }
                else
                {
                    // In both halves ?2 is the work order type and ?3 is the area, matching the
                    // text, type, area order of the array below.
                    sqldb_query =
                   "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                   "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                   " or TicketCreatedDateTime  like ('%' || ?1 || '%') or A.BarCode like ('%' || ?1 || '%')) " +
                   "and A.WorkOrderTypeId=?2 and A.CustCity = ?3 and Status in (1,2) " +
                   "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A " +
                   "where  (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%')" +
                   " or TicketCreatedDateTime  like('%' || ?1 || '%')or A.BarCode like('%' || ?1 || '%'))" +
                   "and A.WorkOrderTypeId = ?2 and A.ServiceLocCity = ?3 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType), Arg(strArea) };
                }

                sqldb_cursor = sqldb.RawQuery(sqldb_query, args);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// The SQL text matches fetchTicketMastersearchNew branch for branch apart from spacing. It
        /// uses the same filters, the same UNION ALL of both ticket tables and the same argument
        /// order.
        /// </summary>
        public ICursor fetchTicketMastersearchNewPrevious(string strText, string strArea, string strType)
        {
            ICursor sqldb_cursor = null;
            try
            {
                string[] args;
                if (strArea == "Select" && strType == "Select")
                {
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE from TicketMaster A " +
                    " where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like ('%' || ?1 || '%') or AREA like '%' || ?1 || '%' or A.BarCode like ('%' || ?1 || '%')) and Status in (1,2)" +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A " +
                    "where(A.TicketId like('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or  OutletNameAlias like('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like('%' || ?1 || '%') or AREA like '%' || ?1 || '%' or A.BarCode like('%' || ?1 || '%')) and Status in (1,2) ";
                    args = new[] { Arg(strText) };
                }
                else if (strArea != "Select" && strType == "Select")
                {
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                    "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime like ('%' || ?1 || '%')  or A.BarCode like ('%' || ?1 || '%'))" +
                    "and A.CustCity = ?2 and Status in (1,2)" +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias," +
                    "DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = ''" +
                    " then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A where(A.TicketId like('%' || ?1 || '%')" +
                    " or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%') or TicketCreatedDateTime like('%' || ?1 || '%')" +
                    " or A.BarCode like('%' || ?1 || '%'))and A.ServiceLocCity = ?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strArea) };
                }
                else if (strArea == "Select" && strType != "Select")
                {
                    sqldb_query =
                    "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                    "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                    " or TicketCreatedDateTime  like ('%' || ?1 || '%') or A.BarCode like ('%' || ?1 || '%'))" +
                    "and A.WorkOrderTypeId=?2 and Status in (1,2)" +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A where(A.TicketId like('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%') or TicketCreatedDateTime  like('%' || ?1 || '%') or  A.BarCode like('%' || ?1 || '%')) and A.WorkOrderTypeId = ?2 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType) };
                }
                else
                {
                    sqldb_query =
                   "Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId='' then A.ServiceLocName else A.OutLetName end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime , case when AssetsId='' then ServiceLocCity else CustCity end as AREA , A.BarCode as BARCODE  from TicketMaster A " +
                   "where (A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like ('%' || ?1 || '%') or  OutletNameAlias like ('%' || ?1 || '%')" +
                   " or TicketCreatedDateTime  like ('%' || ?1 || '%') or A.BarCode like ('%' || ?1 || '%'))" +
                   "and A.WorkOrderTypeId=?2 and A.CustCity = ?3 and Status in (1,2)" +
                    "union all Select 1 _id,A.TicketId,A.MetalTagId,case when AssetsId = '' then A.ServiceLocName else '' end as OutletNameAlias,DATETIME(A.TicketCreatedDateTime, '+330 minutes') as TicketCreatedDateTime, case when AssetsId = '' then ServiceLocCity else '' end as AREA , A.BarCode As BarCode from TicketMasterNew A where " +
                   "(A.TicketId like ('%' || ?1 || '%') or A.MetalTagId like('%' || ?1 || '%') or OutletNameAlias like('%' || ?1 || '%') or TicketCreatedDateTime  like('%' || ?1 || '%')" +
                   "or A.BarCode like('%' || ?1 || '%'))and A.WorkOrderTypeId = ?2 and A.ServiceLocCity = ?3 and Status in (1,2)";
                    args = new[] { Arg(strText), Arg(strType), Arg(strArea) };
                }

                sqldb_cursor = sqldb.RawQuery(sqldb_query, args);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Adds one unsent (Post = 0) CompetitorDetail row for the current ticket. Returns an empty
        /// string on success, "8 " plus the message for a SQLite error, or "9 " plus the message
        /// for any other exception.
        /// </summary>
        public string InsertCompetitorDetail(string strCompetitorDetail)
        {
            // Unlike the image methods, this one opens the connection itself before writing.
            ConnectDB();
            sqldb_message = "";
            try
            {
                // Six values are bound positionally. Post is fixed at 0 so that the row counts as
                // not yet sent.
                sqldb_query = "Insert into CompetitorDetail(CompetitorId, CompetatiorCode, CompetitorDetail, " +
                            " RetailerCode, PSRCode,SubmittedDate,Post) Values " +
                            "(?, ?, ?, ?, " +
                            " ?, ?, 0);";
                // CompetitorId is the user id followed by the time as ddMMyyhhmmss, where hh is
                // the 12-hour hour field. CompetatiorCode uses the same ticket-plus-image-value
                // key as Image.TicketId. C# concatenation treats null parts as empty, so neither
                // key can be null.
                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
                            database.Global.strUserId + System.DateTime.Now.ToString("ddMMyyhhmmss"),
                            database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue, Arg(strCompetitorDetail), Arg(database.Global.strCurrentTicketNo),
                            Arg(database.Global.struserCode), DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") });
            }
            catch (SQLiteException sqlex)
            {
                // The leading digit tells the caller which kind of failure happened, 8 for SQLite
                // and 9 for anything else.
                sqldb_message += "8 "; sqldb_message += sqlex.Message;
            }
            catch (System.Exception ex)
            {
                sqldb_message += "9 "; sqldb_message += ex.Message;
            }
            return sqldb_message;
        }


        /// <summary>
        /// Ensures there is one Image row for the current ticket-plus-image-value key and resets it
        /// to an unsent state. If no row exists it inserts one with an empty ImageId and Post = 0,
        /// del = 0. Otherwise it clears ImageId and sets Post and del back to 0. It returns error
        /// text in the same "8 "/"9 " form as InsertCompetitorDetail.
        /// </summary>
        public string InsertImage()
        {
            sqldb_message = "";
            ICursor sqldb_cursor = null;
            int flag = 0;
            try
            {
                sqldb_query = "Select * from Image where TicketId = ?";
                // The existence check uses only the composite key. The update further down also
                // requires Ticket to equal the current ticket number.
                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue });
                if (sqldb_cursor != null)
                {
                    // flag 1 means at least one matching row exists and flag 2 means none. A null
                    // cursor is treated the same as an empty one.
                    if (sqldb_cursor.Count > 0)
                    {
                        flag = 1;
                    }
                    else
                    {
                        flag = 2;
                    }
                    sqldb_cursor.Close();
                }
                else
                {
                    flag = 2;
                }
                if (flag == 2)
                {
                    // ImageId starts empty. The sync methods send whatever this column later
                    // holds.
                    sqldb_query = "Insert into Image(TicketId,Ticket, ImageId,Post,del) Values " + "(?, ?, '', 0,0);";
                    sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue, Arg(database.Global.strCurrentTicketNo) });
                }
                if (flag == 1)
                {
                    // The existing row is reset so the image is sent again on the next sync.
                    sqldb_query = " Update Image set  ImageId='',Post=0,del=0  where TicketId = ? and  Ticket = ? ";
                    sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue, Arg(database.Global.strCurrentTicketNo) });
                }
            }
            catch (SQLiteException sqlex)
            {
                sqldb_message += "8 "; sqldb_message += sqlex.Message;
            }
            catch (System.Exception ex)
            {
                sqldb_message += "9 "; sqldb_message += ex.Message;
            }

            return sqldb_message;
        }


        /// <summary>
        /// Encodes the bitmap as JPEG at quality 0 into memory and returns the bytes. ToArray
        /// copies the buffer before the using block disposes the stream.
        /// </summary>
        public byte[] getImageBytes(Bitmap pic)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                pic.Compress(Bitmap.CompressFormat.Jpeg, 0, ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Sends every local Image row with Post = 0 to the remote ImageNew table, one SQL Server
        /// connection per row. A row whose remote insert throws stays at Post = 0 and is retried on
        /// a later call. A row that succeeds is marked Post = 1 locally. The returned string
        /// collects a trace for each row, so it is non-empty whenever any pending row existed, even
        /// if every upload succeeded.
        /// </summary>
        public string syncInsertImageEntry()
        {
            ICursor sqldb_cursor;
            string error;
            string flag = "0";
            error = "";


            try
            {
                // The local reads and Post updates share one immediate transaction. The remote
                // inserts are not part of it, so a rollback here leaves rows at Post = 0 even when
                // they have already been written remotely.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                sqldb_query = "SELECT * from Image where Post=0;";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, null);
                if (sqldb_cursor != null)
                {
                    if (sqldb_cursor.Count > 0)
                    {
                        // Count > 0 guarantees that MoveToFirst lands on a row, so the do-while
                        // body can read columns before the first MoveToNext.
                        sqldb_cursor.MoveToFirst();
                        do
                        {
                            // flag is reset for each row so that one row's success cannot mark the
                            // next row as posted.
                            flag = "0";
                            error += "1";

                            using (var cn = new SqlConnection("Data Source=203.0.113.10; Initial Catalog=CyvoLio;  UID=sa ; Pwd=YOUR_PASSWORD; "))
                            {

                                try
                                {
                                    // The ImageId column is read as a blob and bound below as
                                    // binary, with the composite key as TicketId.
                                    var image = sqldb_cursor.GetBlob(sqldb_cursor.GetColumnIndexOrThrow("ImageId"));
                                    error += image.ToString();
                                    cn.Open();
                                    var sql = "Insert Into [ImageNew] (TicketId,[ImageId]) " +
                                    "Values(@TicketId,@BinData)";
                                    error += sql;
                                    SqlCommand cm = new SqlCommand(sql, cn);
                                    cm.Parameters.AddWithValue("@TicketId", Arg(sqldb_cursor.GetString(sqldb_cursor.GetColumnIndexOrThrow("TicketId"))));
                                    cm.Parameters.AddWithValue("@BinData", image).DbType = DbType.Binary;
                                    cm.ExecuteNonQuery();
                                    cn.Close();
                                    flag = "1";
                                }
                                catch (System.Exception ex)
                                {
                                    // A remote failure is recorded in the trace and the loop moves
                                    // on, leaving this row unmarked.
                                    error += ex.Message.ToString();
                                }
                            }
                            // Only rows whose remote insert completed reach this update. The
                            // update is keyed by TicketId alone, so every local row with that key
                            // is marked.
                            if (flag == "1")
                            {
                                sqldb_query = "Update Image Set Post = 1 " +
                                "Where TicketId = ? ";
                                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { Arg(sqldb_cursor.GetString(sqldb_cursor.GetColumnIndexOrThrow("TicketId"))) });
                            }
                        } while (sqldb_cursor.MoveToNext());
                    }
                    sqldb_cursor.Close();
                }
                // Commits all the Post = 1 updates made in the loop at once.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }

            catch (SQLiteException sqlex)
            {
                // Any exception that escapes the loop undoes the local updates and sets
                // Global.syncErrorExists. Any exception thrown by the rollback itself is not
                // caught here and goes to the caller.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + sqlex.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + sqlex.Message + "\n";
            }
            catch (System.Exception ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + ex.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + ex.Message + "\n";

            }
            return error;
        }


        /// <summary>
        /// Sends one image to the remote service and marks the local row as posted only when the
        /// response has Posted == 1. The returned text starts with the service's Error value. Local
        /// or service exceptions add their message, roll back the local transaction and set
        /// Global.syncErrorExists.
        /// </summary>
        public string InsertDBImageEntry(byte[] byteData, string strId, string Ticket)
        {
            string error;

            error = "";

            try
            {

                // The transaction stays open across the service call, so the local Post update
                // commits only after the call returns.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                RetailOrder.Service1 objService = new RetailOrder.Service1();
                RetailOrder.TicketImage objTicketImage = new RetailOrder.TicketImage();
                // strId is the composite key used as Image.TicketId, and Ticket is the plain
                // ticket number. The data area and user come from Global.
                objTicketImage.TicketId = strId;
                objTicketImage.Image = byteData;
                objTicketImage.DataAreaId = Global.DATAAREAID;
                objTicketImage.UserId = Global.strUserId;
                objTicketImage.Ticket = Ticket;

                var retInfo = objService.InsertCompetitorDetail_V_4_3_3(objTicketImage);
                // If Error is null, ToString throws, and the general catch below rolls back.
                error = retInfo.Error.ToString();

                // Any Posted value other than 1 leaves the row at Post = 0 for a later retry.
                if (retInfo.Posted == 1)
                {
                    sqldb_query = "Update Image Set Post = 1 where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { Arg(strId) });
                }

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException sqlex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + sqlex.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + sqlex.Message + "\n";
            }
            catch (System.Exception ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + ex.Message + "\n";
                Global.syncErrorExists = true;

                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + ex.Message + "\n";
            }

            return error;
        }


        /// <summary>
        /// Marks every Image row with the given key as posted inside its own transaction. Returns
        /// an empty string on success, or the failure text, with SQLite errors prefixed "Up Img
        /// Entry ".
        /// </summary>
        public string UpdateImageEntry(string strId)
        {
            string error;

            error = "";
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                sqldb_query = "Update Image Set Post = 1 where TicketId = ?";
                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { Arg(strId) });
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (SQLiteException sqlex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + "Up Img Entry "+sqlex.Message + "\n";
            }
            catch (System.Exception ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                error = error + ex.Message + "\n";
            }

            return error;
        }


        /// <summary>
        /// Lists the image keys (the TicketId column) stored for the current ticket number, matched
        /// through the Ticket column. Returns null on a SQLite error.
        /// </summary>
        public ICursor fetchTicketImages()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, TicketId from Image  where Ticket= ? ";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }


        /// <summary>
        /// Returns every CompetitorDetail row already posted (Post = 1), regardless of ticket.
        /// </summary>
        public ICursor fetchCompetitorImgDelete()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, CompetitorId, CompetatiorCode, CompetitorDetail,  RetailerCode from CompetitorDetail  where Post = 1 ";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }


        /// <summary>
        /// Returns every Image row still unsent (Post = 0), with both its composite key and its
        /// ticket number.
        /// </summary>
        public ICursor fetchImageDelete()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, TicketId, Ticket from Image  where Post = 0  ";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Like fetchImageDelete, but it also returns ImageId and keeps only keys that end in the
        /// literal suffix given in the LIKE pattern.
        /// </summary>
        public ICursor fetchImageDeleteSign()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, TicketId,Ticket,ImageId from Image  where Post = 0 and TicketId  LIKE '%06' ";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }
        /// <summary>
        /// Returns keys of Image rows that are both posted and flagged with del = 1. InsertImage
        /// always writes del = 0, so a row reaches this list only after del is changed to 1.
        /// </summary>
        public ICursor fetchDeleteImage()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, TicketId from Image  where Post = 1 and del =1 ";
                sqldb_cursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Reads one ticket from TicketMasterNew by the current ticket number, with the created
        /// time shifted by 330 minutes. Returns null on a SQLite error.
        /// </summary>
        public ICursor fetchTicketDetailNew()
        {
            ICursor sqldb_cursor = null;
            try
            {
                // Status is rewritten as a label for codes 1, 2, 3 and 5. Any other code gives
                // NULL, because the CASE has no ELSE.
                sqldb_query = "Select 1 _id,TicketId, AssetsId, MetalTagId," +
                              "OutletMismatch, WorkOrderTypeId, DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, Remarks, " +
                              "ServiceLocName,ServiceLocAdd, ServiceLocContact,ServiceLocCity, " +
                              "case when Status = 1 then 'Assigned' when Status = 2 then 'In Process' " +
                              " when Status = 3 then 'Complete/SendToDo' " +
                              " when Status = 5 then 'Ticket Cancel' end as Status " +
                              "from TicketMasterNew A where TicketId = ? ";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Reads one ticket from TicketMaster with its status label and sub-status fields. The LEFT
        /// JOIN keeps the ticket when no SubStatusMaster row matches, leaving SubStatusName and
        /// SubStatusCode NULL. If several sub-status rows share the code, the ticket comes back
        /// once per match.
        /// </summary>
        public ICursor fetchTicketDetail()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id,TicketId, AssetsId, MetalTagId, OutletName, Description, WorkOrderTypeId, " +
                              " case when Status = 1 then 'Assigned' when Status = 2 then 'In Process' " +
                              "  when Status = 3 then 'Complete/SendToDo' " +
                              "  when Status = 5 then 'Ticket Cancel' end as Status, B.SubStatusName,B.SubStatusCode, " +
                              " CustCode, DATETIME(A.TicketCreatedDateTime,'+330 minutes') as TicketCreatedDateTime, Remarks, UpdatedContactNo," +
                              "OutletMismatch, ServiceLocName, " +
                              " ServiceLocAdd, ServiceLocContact,ServiceLocCity " +
                              "from TicketMaster A left Join SubStatusMaster B on A.Status = B.StatusCode " +
                              " where TicketId = ? ";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Returns the AssetsId of the current ticket. The cursor is empty if the ticket is not in
        /// TicketMaster.
        /// </summary>
        public ICursor fetchAssetID()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, AssetsId from TicketMaster " +
                " where TicketId = ? ";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Returns the AssetsMaster record linked to the current ticket. The inner join gives no
        /// row when AssetsId is empty or not found in AssetsMaster.
        /// </summary>
        public ICursor fetchAssetDetail()
        {
            ICursor sqldb_cursor = null;
            try
            {
                sqldb_query = "Select 1 _id, B.ASSETID, B.BARCODE, B.MODELNO, B.WARRANTYEXPIREDATE, B.METALTAGNO" +
                              "  ,B.MODELDESCRIPTION  ,B.SUPPLIERSERIALNO, B.EQUIPMENTGROUP, B.EQUIPMENTGROUPNAME, " +
                              "  B.EquipmentType, B.EquipmentTypeName,B.PURCHASEDATE, B.ASSETSTATUS, " +
                              "  B.ASSETSTATUSNAME, B.GRAPHICS, B.GRAPHICSNAME, B.TechinicianCode" +
                              "  from TicketMaster A" +
                              "  inner join AssetsMaster B on" +
                              "  A.AssetsId = B.ASSETID where A.TicketId = ? ";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }


        /// <summary>
        /// Finds the equipment type name for the current TicketMasterNew ticket. It goes from the
        /// ticket's group and model to MODELMASTER, then to AssetsMaster by equipment type and data
        /// area.
        /// </summary>
        public ICursor fetchAssetDetailNewTicket()
        {
            ICursor sqldb_cursor = null;
            try
            {
                // The last join matches by type, not by a single asset, so every AssetsMaster row
                // of that type and data area produces a row. The name can therefore repeat.
                sqldb_query = "select 1 _id, c.EquipmentTypeName, a.DATAAREAID from " +
                        "TicketMasterNew a inner join MODELMASTER b on a.EquipmentGroupCode = b.EQUIPMENTGROUPCODE " +
                        "and a.DATAAREAID = b.DATAAREAID and b.MODELCODE = a.MODELNO " +
                        "and a.TicketId = ? " +
                        "inner join AssetsMaster c on b.EQUIPMENTTYPECODE = c.EquipmentType and a.DATAAREAID = c.DATAAREAID";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

        /// <summary>
        /// Reads the technician entries for the current ticket. It returns the raw status code, its
        /// text label and a shortened creation date.
        /// </summary>
        public ICursor fetchTechnicianEntryStatus()
        {
            ICursor sqldb_cursor = null;
            try
            {
                // The query returns both the raw status and the CASE alias Status. SQLite's substr
                // with start 0 returns the first 11 characters. For text in the dd-MMM-yyyy
                // HH:mm:ss form written to SubmittedDate above, that would leave only the
                // dd-MMM-yyyy part.
                sqldb_query = "Select 1 _id,TicketId, status ," +
                              "case when Status = 1 then 'Assigned' when Status = 2 then 'In Process' " +
                              " when Status = 3 then 'Complete/SendToDo' when Status = 5 then 'Ticket Cancel' end as Status,substr(A.CreatedDate,0,12) as TicketCreatedDateTime " +
                              " from TechnicianEntryNew A left Join SubStatusMaster B on A.Status = B.StatusCode where TicketId =?";

                sqldb_cursor = sqldb.RawQuery(sqldb_query, new[] { Arg(database.Global.strCurrentTicketNo) });
            }
            catch (SQLiteException ex)
            {
                var localException = ex.Message;
            }

            return sqldb_cursor;
        }

    }
}
