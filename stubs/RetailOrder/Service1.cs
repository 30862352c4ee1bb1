// Replaces the RetailOrder web service (the app's SOAP proxy Service1 and the server behind it).
// Every call answers from the server database, a SQLite file named by the environment variable
// CYVOLIO_SERVER_DB (default server.db in the working folder), created from the embedded server.sql
// when missing. Without network on the device every call throws WebException, as a web call does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace CyvoLio.RetailOrder
{
    public class Service1
    {
        private static readonly object createLock = new object();

        // Incremental masters: the company's rows created or modified after the ids the phone sends.
        private const string Changed = " WHERE (CREATEDTRANSACTIONID > CAST($1 AS INTEGER) OR MODIFIEDTRANSACTIONID > CAST($2 AS INTEGER)) AND DataAreaId = $3";

        private const string UserRow = "SELECT RecId, userId, UserPassword, UserType, userCode, UserName, MobileNo, state, LoginType, DataAreaId, ProjectType, Blocked"
            + " FROM ConfigInfo WHERE userId = $1 AND UserPassword = $2";

        public ConfigInfo[] GetAllConfigInfoCode(string user, string pwd)
        {
            return Query<ConfigInfo>(UserRow, user, pwd);
        }

        public ConfigInfo[] GetAllUpdateConfigInfo(string user, string pwd)
        {
            return Query<ConfigInfo>(UserRow, user, pwd);
        }

        public SyncTable[] GetAllSyncMobTable(string appVersion)
        {
            return Query<SyncTable>("SELECT TableId, TableName, TableVersion, TableString FROM SyncTable ORDER BY TableId");
        }

        public VersionMaster_Xam[] GetVersion(string dataAreaId, string userId)
        {
            return Query<VersionMaster_Xam>("SELECT VersionNumber FROM VersionMaster WHERE DataAreaId = $1 OR $1 = '' ORDER BY DataAreaId LIMIT 1", dataAreaId);
        }

        public VersionInfo[] GetAllVersionInfoNew(string appVersion, string userId, string state)
        {
            return Query<VersionInfo>("SELECT VersionNumber AS VersionName, IsConfirm, UrlAddress FROM VersionMaster"
                + " WHERE DataAreaId IN (SELECT DataAreaId FROM ConfigInfo WHERE userId = $1)", userId);
        }

        public PrimaryReasonMaster[] GetPrimaryReasonMaster(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<PrimaryReasonMaster>("SELECT * FROM PrimaryReasonMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public SecondaryReasonMaster[] GetSecondaryReasonMaster(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<SecondaryReasonMaster>("SELECT * FROM SecondaryReasonMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public AccessoryMaster[] GetAccessoryMaster(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<AccessoryMaster>("SELECT * FROM AccessoryMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public AppearanceMaster[] GetAppearanceMaster(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<AppearanceMaster>("SELECT * FROM AppearanceMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public AssetsMaster[] GetAssetsMaster(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<AssetsMaster>("SELECT * FROM AssetsMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public CustMaster[] GetAllCustomer(string userCode, string createdId, string modifiedId, string dataAreaId, string userId)
        {
            return Query<CustMaster>("SELECT * FROM CustMaster" + Changed, createdId, modifiedId, dataAreaId);
        }

        public Statusmaster[] GetStatusMaster()
        {
            return Query<Statusmaster>("SELECT StatusId, Description FROM WorkStatusMaster ORDER BY StatusId");
        }

        public substatusmaster[] GetAllstatus()
        {
            return Query<substatusmaster>("SELECT substatuscode, substatusname, statuscode FROM SubStatusMaster ORDER BY statuscode, substatuscode");
        }

        public ModelMaster[] GetModelMaster(string dataAreaId)
        {
            return Query<ModelMaster>("SELECT * FROM ModelMaster WHERE DATAAREAID = $1 ORDER BY MODELCODE", dataAreaId);
        }

        public UNITMASTER[] GetUnitMaster(string dataAreaId)
        {
            return Query<UNITMASTER>("SELECT * FROM UNITMASTER WHERE DATAAREAID = $1 ORDER BY UNITCODE", dataAreaId);
        }

        // The technician's open tickets (Status 1 Assigned, 2 In Process) in the company, with their customer and asset.
        public TicketMaster[] GetAllTickets(string userCode, string dataAreaId, string userId)
        {
            return Query<TicketMaster>("SELECT t.TicketId, t.DataAreaId, t.AssetsId, t.Status, t.WorkOrderTypeId, t.TicketCreatedDateTime, t.Description, t.Remarks,"
                + " t.UpdatedContactNo, t.OutletMismatch, t.ServiceLocName, t.ServiceLocAdd, t.ServiceLocCity, t.ServiceLocContact, t.CustCode,"
                + " t.ChangeInBarCode AS CHANGEINBARCODE, t.ChangeInMetalTag AS CHANGEINMATELTAG,"
                + " coalesce(c.CUSTOMERNAME, t.CustName) AS OutletName, coalesce(c.CUSTOMERNAME, t.CustName) AS CUSTNAME,"
                + " coalesce(c.ADDRESS, t.CustAdd) AS CUSTADD, coalesce(c.CITY, t.CustCity) AS CUSTCITY, coalesce(c.PHONENO, t.ContactNo) AS CUSTCONTACTNO,"
                + " coalesce(a.METALTAGNO, t.MetalTagId) AS MetalTagId, coalesce(a.BARCODE, t.BarCode) AS BARCODE, coalesce(a.MODELNO, t.ModelNo) AS MODELNO,"
                + " coalesce(a.MODELDESCRIPTION, t.ModelDescription) AS MODELDESCRIPTION, coalesce(a.EQUIPMENTGROUP, t.EquipmentGroupCode) AS EQUIPMENTGROUP,"
                + " coalesce(a.EQUIPMENTGROUPNAME, t.EquipmentGroupName) AS EQUIPMENTGROUPNAME"
                + " FROM TicketMaster t"
                + " LEFT JOIN CustMaster c ON c.CUSTOMERCODE = t.CustCode AND c.DataAreaId = t.DataAreaId"
                + " LEFT JOIN AssetsMaster a ON a.ASSETID = t.AssetsId AND a.DataAreaId = t.DataAreaId"
                + " WHERE t.TechnicianCode = $1 AND t.DataAreaId = $2 AND t.Status IN (1, 2) ORDER BY t.TicketCreatedDateTime", userCode, dataAreaId);
        }

        // Per age slab, the technician's open tickets of the work type ("All": any) whose age in days at toDate falls in the slab.
        public SlabMaster[] GetSlabMaster(string toDate, string workType, string userCode)
        {
            return Query<SlabMaster>("SELECT s.SLAB, s.STARTDAY, s.ENDDAY, (SELECT count(*) FROM TicketMaster t"
                + " WHERE t.TechnicianCode = $3 AND t.Status IN (1, 2) AND ($2 = 'All' OR t.WorkOrderTypeId = $2)"
                + " AND CAST(julianday(date($1)) - julianday(date(t.TicketCreatedDateTime)) AS INTEGER) BETWEEN s.STARTDAY AND coalesce(s.ENDDAY, 1000000)) AS PendingCalls"
                + " FROM SlabMaster s ORDER BY s.SLAB", toDate, workType, userCode);
        }

        public RetInfoPostedModified CreateTicketAccessoryEntry(TicketAccessoryEntryLog entry)
        {
            return Post("TicketAccessoryEntry", entry, "TicketId", "AccessoryCode");
        }

        // The ticket's appearance set becomes the array's rows.
        public RetInfoPostedModified CreateTicketAppearanceEntry(TicketAppearanceEntryLog[] entries)
        {
            using (SqliteConnection con = Open())
            {
                Execute(con, "BEGIN");
                foreach (string ticketId in entries.Select(e => e.TicketId).Distinct())
                {
                    Execute(con, "DELETE FROM TicketAppearanceEntry WHERE TicketId = $1", ticketId);
                }
                foreach (TicketAppearanceEntryLog entry in entries)
                {
                    Save(con, "TicketAppearanceEntry", entry, "TicketId", "APPEARANCECODE");
                }
                Execute(con, "COMMIT");
            }
            return Posted();
        }

        // An approved job sheet completes the ticket.
        public RetInfoPostedModified CreateTechnicianEntryNew(TechnicianEntryLog entry)
        {
            using (SqliteConnection con = Open())
            {
                Save(con, "TechnicianEntry", entry, "TicketId");
                if (entry.Approved == 1)
                {
                    Execute(con, "UPDATE TicketMaster SET Status = 3 WHERE TicketId = $1", entry.TicketId);
                }
            }
            return Posted();
        }

        // The latest status of the ticket; 0 only reports a position.
        public RetInfoPostedModified CreateTicketStatus(TicketStatusLog status)
        {
            using (SqliteConnection con = Open())
            {
                Save(con, "TicketStatus", status, "TicketId");
                if (status.TicketStatus > 0)
                {
                    Execute(con, "UPDATE TicketMaster SET Status = $2 WHERE TicketId = $1", status.TicketId, status.TicketStatus);
                }
            }
            return Posted();
        }

        // Service location and outlet mismatch of a ticket; for a ticket made on the phone this comes before the ticket itself.
        public RetInfoPostedModified INS_CustDetails(CustTicketMasterEntry details)
        {
            return Post("TicketMaster", details, "TicketId");
        }

        // A ticket made on the phone, assigned to the technician who made it.
        public RetInfoPostedModified INS_TicketMasterEntry(TicketMasterEntry e)
        {
            return Post("TicketMaster", new
            {
                e.TicketId, DataAreaId = e.DATAAREAID, TechnicianCode = e.UserCode, Status = e.STATUS, WorkOrderTypeId = e.WORKORDERTYPE,
                e.TicketCreatedDateTime, e.Remarks, CustName = e.CUSTNAME, CustAdd = e.CUSTADD, CustCity = e.CUSTCITY, ContactNo = e.CUSTCONTACTNO,
                e.AssetsId, ModelNo = e.MODELNO, ModelDescription = e.MODELDESCRIPTION, EquipmentGroupCode = e.EQUIPMENTSGROUP,
                EquipmentGroupName = e.EQUIPMENTSGROUPNAME, BarCode = e.BARCODE, e.MetalTagId, SupplierSerialNo = e.SUPPLIERSERIALNO,
                UnitCode = e.UNITCODE, ChangeInBarCode = e.ChangeInBarcode, ChangeInMetalTag = e.ChangeInMetaltag
            }, "TicketId");
        }

        public RetInfoPostedModified InsertCompetitorDetail_V_4_3_3(TicketImage image)
        {
            return Post("TicketImage", image, "TicketId");
        }

        public InsertSyncLog CreateSyncLog(InsertSyncLog log)
        {
            using (SqliteConnection con = Open())
            {
                Save(con, "SyncLog", log);
                return Read<InsertSyncLog>(con, "SELECT * FROM SyncLog WHERE LogId = last_insert_rowid()")[0];
            }
        }

        // Saves one row (see Save) and answers as the service does.
        private static RetInfoPostedModified Post(string table, object row, params string[] keys)
        {
            using (SqliteConnection con = Open())
            {
                Save(con, table, row, keys);
            }
            return Posted();
        }

        private static RetInfoPostedModified Posted()
        {
            return new RetInfoPostedModified { Posted = 1, PostedSpecified = true, Error = "", Status = "" };
        }

        private static SqliteConnection Open()
        {
            if (!StandIn.Device.Network)
            {
                throw new WebException("Unable to connect to the remote server", WebExceptionStatus.ConnectFailure);
            }
            string file = Environment.GetEnvironmentVariable("CYVOLIO_SERVER_DB");
            if (string.IsNullOrEmpty(file))
            {
                file = "server.db";
            }
            SqliteConnection con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            lock (createLock)
            {
                bool create = !File.Exists(file);
                con.Open();
                if (create)
                {
                    using (StreamReader script = new StreamReader(typeof(Service1).Assembly.GetManifestResourceStream("server.sql")))
                    {
                        Execute(con, "BEGIN;\n" + script.ReadToEnd() + "\nCOMMIT;");
                    }
                }
            }
            return con;
        }

        private static SqliteCommand Command(SqliteConnection con, string sql, object[] args)
        {
            SqliteCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("$" + (i + 1), args[i] ?? "");
            }
            return cmd;
        }

        private static void Execute(SqliteConnection con, string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(con, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static T[] Query<T>(string sql, params object[] args) where T : new()
        {
            using (SqliteConnection con = Open())
            {
                return Read<T>(con, sql, args);
            }
        }

        // Maps each row to a T: a column sets the property of its name (any case), converted to the property's type;
        // a string property no column filled is "" (callers call ToString on every member).
        private static T[] Read<T>(SqliteConnection con, string sql, params object[] args) where T : new()
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            List<T> rows = new List<T>();
            using (SqliteCommand cmd = Command(con, sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo p = props.FirstOrDefault(x => string.Equals(x.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                        if (p == null || reader.IsDBNull(i))
                        {
                            continue;
                        }
                        object value = reader.GetValue(i);
                        p.SetValue(row, p.PropertyType == typeof(string) ? Convert.ToString(value, CultureInfo.InvariantCulture)
                            : p.PropertyType == typeof(byte[]) ? value : Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
                        PropertyInfo specified = props.FirstOrDefault(x => x.Name == p.Name + "Specified");
                        if (specified != null)
                        {
                            specified.SetValue(row, true);
                        }
                    }
                    foreach (PropertyInfo p in props.Where(x => x.PropertyType == typeof(string) && x.GetValue(row) == null))
                    {
                        p.SetValue(row, "");
                    }
                    rows.Add(row);
                }
            }
            return rows.ToArray();
        }

        // Inserts the object's properties that hold a value (not the ...Specified flags) as the row's columns,
        // or updates those columns of the row with the same keys.
        private static void Save(SqliteConnection con, string table, object row, params string[] keys)
        {
            PropertyInfo[] props = row.GetType().GetProperties()
                .Where(p => p.GetValue(row) != null && !(p.PropertyType == typeof(bool) && p.Name.EndsWith("Specified"))).ToArray();
            string[] update = props.Where(p => !keys.Contains(p.Name)).Select(p => "[" + p.Name + "] = excluded.[" + p.Name + "]").ToArray();
            string sql = "INSERT INTO [" + table + "] (" + string.Join(", ", props.Select(p => "[" + p.Name + "]")) + ") VALUES ("
                + string.Join(", ", props.Select((p, i) => "$" + (i + 1))) + ")";
            if (keys.Length > 0)
            {
                sql += " ON CONFLICT (" + string.Join(", ", keys) + ") DO " + (update.Length > 0 ? "UPDATE SET " + string.Join(", ", update) : "NOTHING");
            }
            Execute(con, sql, props.Select(p => p.GetValue(row)).ToArray());
        }
    }
}
