/*
 * Keeps the app's local SQLite store and syncs it with the RetailOrder web service. checkDatabase
 * opens or creates the file, and every later call goes through the static sqldb handle. ConnectDB
 * reopens that handle if it is closed. Configuration rows are copied both ways between the single
 * ConfigInfo row and the Global fields. Sync methods pull table definitions and master data down,
 * and push unposted ticket entries up. Most methods return their outcome as text, and the last
 * statement and message are kept in the shared static fields.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using Android.Content;
using Android.Database.Sqlite;
using Android.Text;
using Android.Provider;
using Android.Net;

namespace CyvoLio
{
    partial class database
    {
        /// <summary>
        /// One connection shared by every instance and method; it stays null until checkDatabase or
        /// ConnectDB has opened it.
        /// </summary>
        public static SQLiteDatabase sqldb;
        /// <summary>
        /// Holds the last SQL text assigned, which is overwritten by each step, including "BEGIN
        /// IMMEDIATE TRANSACTION", "COMMIT TRANSACTION" and "RollBack".
        /// </summary>
        public static string sqldb_query;
        /// <summary>
        /// Status or error text from the last operation that set it; several sync methods also
        /// build their return value in it.
        /// </summary>
        public static string sqldb_message;
        public static bool sqldb_available;

        /// <summary>
        /// Builds the database file path inside the MyDocuments special folder; checkDatabase and
        /// ConnectDB both open the file found here.
        /// </summary>
        public string strdbPath()
        {
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "DORREZO.db");
        }

        /// <summary>
        /// Because the backing fields are static, constructing any instance clears the message and
        /// availability flag seen by all instances.
        /// </summary>
        public database()
        {
            sqldb_message = "";
            sqldb_available = false;
        }

        public bool DatabaseAvailable
        {
            get { return sqldb_available; }
            set { sqldb_available = value; }
        }

        public string Message
        {
            get { return sqldb_message; }
            set { sqldb_message = value; }
        }

        /// <summary>
        /// Opens the existing file read-write, or creates it with its seed schema when the file is
        /// missing. Returns false only on an SQLiteException and puts that exception's text in the
        /// message.
        /// </summary>
        public bool checkDatabase()
        {
            try
            {
                sqldb_message = "";
                string dbFullPathName = strdbPath();
                // The schema and seed row are created only when the file does not exist yet; an
                // existing file is opened as it is, with no schema check.
                if (!File.Exists(dbFullPathName))
                {
                    // A new file returns from inside this branch with the message "Database:
                    // created"; the "opened" message below is reached only on the else path.
                    sqldb = SQLiteDatabase.OpenOrCreateDatabase(dbFullPathName, null);
                    sqldb_message = "Database: created";
                    sqldb_available = true;

                    // ConfigInfo is meant to hold a single settings row; the later updates target
                    // _id = 1, so that row has to exist.
                    sqldb_query = "CREATE TABLE IF NOT EXISTS [ConfigInfo] (_id integer primary key, MobileNo ntext, RecId ntext, userId text, UserPassword text,UserType integer,userCode text, UserName text, state text, Area	text,Blocked integer,Modified integer,LoginType integer,ProjectType integer, LastSyncDate text , DATAAREAID text );";
                    sqldb.ExecSQL(sqldb_query);

                    // Emptying the table before the insert means the fixed _id 1 insert cannot hit
                    // a primary-key conflict.
                    sqldb_query = "delete from [ConfigInfo];";
                    sqldb.ExecSQL(sqldb_query);

                    // Seeds the one row with empty strings and zero flags, so the first read in
                    // checkConfigInfo finds a row.
                    sqldb_query = "INSERT INTO [ConfigInfo] VALUES (1, '', '', '', '', 0, '', '', '', '', 0,0,0,0,'','');";
                    sqldb.ExecSQL(sqldb_query);

                    // SyncTable records the version and sync counters for each server-defined
                    // table; syncTablesStructures reads and writes it.
                    sqldb_query = "CREATE TABLE IF NOT EXISTS [SyncTable] (TableId integer primary key, TableName text, TableVersion real, SyncCreatedRecID ntext, SyncModifyRecID ntext);";
                    sqldb.ExecSQL(sqldb_query);
                    return true;
                }
                else
                    sqldb = SQLiteDatabase.OpenDatabase(dbFullPathName, null, DatabaseOpenFlags.OpenReadwrite);
                sqldb_message = "Database: opened";
                sqldb_available = true;
                return true;
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reopens the shared handle if it has been closed. If checkDatabase never ran, sqldb is
        /// null and reading IsOpen throws; the general catch turns that into false plus the
        /// exception text.
        /// </summary>
        public bool ConnectDB()
        {
            try
            {
                // An already-open handle is reused without touching the message, so callers that
                // check for an empty message after this call still see "".
                if (!sqldb.IsOpen)
                {
                    sqldb_available = false;
                    sqldb = SQLiteDatabase.OpenDatabase(strdbPath(), null, DatabaseOpenFlags.OpenReadwrite);
                    sqldb_message = "Database: opened";
                }
                sqldb_available = true;
                return true;
            }
            catch (Exception e)
            {
                sqldb_message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the userid from the first UserInfo row, or "" when the table is flagged as
        /// absent, is empty, or the read throws an SQLite error.
        /// </summary>
        public string getLastLogUsername()
        {
            string strLastLog = "";
            ConnectDB();
            sqldb_message = "";
            try
            {
                // The flag is set by checkConfigInfo and syncTablesStructures; if neither has run,
                // it keeps whatever value Global gives it.
                if (Global.userInfoTableExists == true)
                {
                    sqldb_query = "Select * from UserInfo";
                    Android.Database.ICursor cur = sqldb.RawQuery(sqldb_query, null);
                    if (cur != null)
                        if (cur.Count > 0)
                        {
                            cur.MoveToFirst();
                            // GetColumnIndexOrThrow matches the column name in any case, so
                            // "userid" finds the column whatever its casing in the table.
                            strLastLog = cur.GetString(cur.GetColumnIndexOrThrow("userid"));
                            cur.Close();
                        }
                    sqldb.ExecSQL(sqldb_query);
                }
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;

            }
            return strLastLog;
        }

        /// <summary>
        /// Stamps the current user id and the current local time on UserInfo, and returns "" on
        /// success or the SQLite error text.
        /// </summary>
        public string updateLogUserLogon()
        {
            ConnectDB();
            sqldb_message = "";
            try
            {
                if (Global.userInfoTableExists == true)
                {
                    Global.lastLogonDateTime = System.DateTime.Now;
                    // The statement has no WHERE clause, so it changes every row; checkConfigInfo
                    // seeds row _id 1 so that at least one row is there to change.
                    sqldb_query = "update UserInfo set userid = ?, lastLogon = ? ";
                    sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { Global.strUserId, Global.lastLogonDateTime.ToString("dd-MMM-yyyy HH:mm:ss") });
                }
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;
            }
            return sqldb_message;
        }
        /// <summary>
        /// Loads the ConfigInfo row into the Global user fields, then decides whether UserInfo
        /// exists and holds a row. Every Global field is reset first, so a failed connection leaves
        /// blanks and zeros rather than values from the previous user.
        /// </summary>
        public void checkConfigInfo()
        {
            Android.Database.ICursor sqlcur = null;
            Android.Database.ICursor cur = null;
            // userAuthenticated is only ever cleared here; nothing in this method sets it to true.
            Global.strMobileNo = "";
            Global.strRecId = "";
            Global.strUserId = "";
            Global.strUserPassword = "";
            Global.struserCode = "";
            Global.struserName = "";
            Global.DATAAREAID = "";
            Global.strstate = "";
            Global.strArea = "";
            Global.intuserType = 0;
            Global.userAuthenticated = false;
            Global.intUserBlocked = 0;
            Global.strLastSyncdate = "";
            Global.intLoginType = 0;
            Global.intProjectType = 0;
            Global.strLastSyncdate = "";
            // If the connection fails, the method ends with the Globals still blank, and
            // ConnectDB's error stays in the message.
            if (ConnectDB() == true)
            {
                try
                {
                    sqldb_query = "SELECT [_id], MobileNo,DATAAREAID ,RecId, userId, UserPassword, UserType, userCode, UserName, state, Area,Blocked,  LoginType,ProjectType,LastSyncDate from [ConfigInfo];";
                    sqlcur = sqldb.RawQuery(sqldb_query, null);
                    if (sqlcur == null)
                        sqldb_message = "Record not found";
                    else
                    {
                        // Only the first row is read, which matches the single-row layout that
                        // checkDatabase sets up.
                        sqlcur.MoveToFirst();
                        Global.strMobileNo = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("MobileNo"));
                        Global.strRecId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("RecId"));
                        Global.strUserId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("userId"));
                        Global.strUserPassword = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("UserPassword"));
                        Global.intuserType = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("UserType"));
                        Global.struserCode = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("userCode"));
                        Global.struserName = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("UserName"));
                        Global.strstate = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("state"));
                        Global.strArea = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("Area"));
                        Global.intUserBlocked = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("Blocked"));
                        Global.intLoginType = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("LoginType"));
                        Global.intProjectType = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("ProjectType"));
                        Global.strLastSyncdate = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("LastSyncDate"));
                        Global.DATAAREAID = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("DATAAREAID"));
                        sqlcur.Close();
                    }

                    // sqlite_master lists the schema objects, so this returns one row exactly when
                    // a table named UserInfo exists.
                    sqldb_query = "SELECT name FROM sqlite_master WHERE type='table' AND name='UserInfo';";
                    cur = sqldb.RawQuery(sqldb_query, null);
                    if (cur == null)
                        Global.userInfoTableExists = false;
                    else
                    {
                        // The flag becomes true only when UserInfo both exists and has at least
                        // one row, either found or inserted here.
                        if (cur.Count > 0)
                        {
                            Global.userInfoTableExists = false;
                            sqldb_query = "SELECT * FROM UserInfo;";
                            cur = sqldb.RawQuery(sqldb_query, null);
                            if (cur != null)
                            {
                                if (cur.Count > 0)
                                {
                                    Global.userInfoTableExists = true;
                                }
                                else
                                {
                                    // Seeds row _id 1 with an empty userid, so the update in
                                    // updateLogUserLogon has a row to change and
                                    // getLastLogUsername has a row to read.
                                    sqldb_query = "Insert into UserInfo (_id, userid) values(1,'');";
                                    sqldb.ExecSQL(sqldb_query);
                                    Global.userInfoTableExists = true;
                                }
                            }
                        }
                        else
                            Global.userInfoTableExists = false;
                        cur.Close();
                    }
                }
                catch (Android.Database.Sqlite.SQLiteException e)
                {
                    sqldb_message = e.Message;
                }
            }
        }

        /// <summary>
        /// Reloads the Global user fields from ConfigInfo, using fewer columns than
        /// checkConfigInfo; ProjectType and LastSyncDate are not read back.
        /// </summary>
        public void UpdateConfigInfo()
        {
            Android.Database.ICursor sqlcur = null;
            Global.strMobileNo = "";
            Global.strRecId = "";
            Global.strUserId = "";
            Global.strUserPassword = "";
            Global.intuserType = 0;
            Global.struserCode = "";
            Global.struserName = "";
            Global.strstate = "";
            Global.strArea = "";
            Global.userAuthenticated = false;
            Global.intUserBlocked = 0;
            // strLastSyncdate is cleared here and nothing below sets it again, so it is "" after
            // this call. LoginType, ProjectType and DATAAREAID are not reset here, so they keep
            // their old values if the connection fails.
            Global.strLastSyncdate = "";
            if (ConnectDB() == true)
            {
                try
                {
                    sqldb_query = "SELECT [_id], MobileNo, DATAAREAID,RecId, userId, UserPassword, userType, userCode, userName, state, Area,Blocked,LoginType from [ConfigInfo];";
                    sqlcur = sqldb.RawQuery(sqldb_query, null);
                    if (sqlcur != null)
                    {
                        sqlcur.MoveToFirst();
                        Global.strMobileNo = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("MobileNo"));
                        Global.strRecId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("RecId"));
                        Global.strUserId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("userId"));
                        Global.strUserPassword = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("UserPassword"));
                        Global.intuserType = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("userType"));
                        Global.struserCode = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("userCode"));
                        Global.struserName = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("userName"));
                        Global.strstate = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("state"));
                        Global.strArea = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("Area"));
                        Global.intUserBlocked = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("Blocked"));
                        Global.intLoginType = sqlcur.GetInt(sqlcur.GetColumnIndexOrThrow("LoginType"));
                        Global.DATAAREAID = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("DATAAREAID"));
                        sqlcur.Close();
                    }
                }
                catch (Android.Database.Sqlite.SQLiteException e)
                {
                    sqldb_message = e.Message;
                }
            }
        }

        /// <summary>
        /// Asks the service for version info and returns three strings: version name, IsConfirm and
        /// URL. The name and URL come back filled only when the server's version differs from
        /// appVersion; otherwise, and after any exception, both are "".
        /// </summary>
        public string[] checkVersion(string appVersion, System.DateTime datetimesec)
        {
            string[] strVer = new string[3];
            try
            {
                strVer[0] = "";
                strVer[1] = "";
                strVer[2] = "";
                CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                CyvoLio.RetailOrder.VersionInfo[] Info;
                Info = adapter.GetAllVersionInfoNew(appVersion, Global.strUserId, Global.strstate);
                // Only the first element is looked at, because both branches return. An empty
                // array falls through to the blank result at the end.
                foreach (CyvoLio.RetailOrder.VersionInfo m in Info)
                {
                    strVer[0] = System.Convert.ToString(m.VersionName);
                    strVer[1] = System.Convert.ToString(m.IsConfirm);
                    strVer[2] = System.Convert.ToString(m.UrlAddress);
                    // For example, with appVersion "2.1" and a server entry of "2.2", the result
                    // is ["2.2", IsConfirm, url]. A server entry of "2.1" gives ["", IsConfirm,
                    // ""].
                    if (strVer[0] != appVersion)
                        return strVer;
                    else
                    {
                        strVer[0] = "";
                        strVer[2] = "";
                        return strVer;
                    }
                }
            }
            catch (System.Exception e)
            {
                string strErr = e.Message;
                strVer[0] = "";
                strVer[2] = "";
                return strVer;
            }
            strVer[0] = "";
            strVer[2] = "";
            return strVer;
        }
        /// <summary>
        /// Writes today's date as dd-MMM-yyyy into the ConfigInfo row whose UserId matches the
        /// current user, and mirrors it into Global only when the statement did not throw.
        /// </summary>
        public string updateLastSyncDate()
        {
            ConnectDB();
            sqldb_message = "";
            try
            {
                sqldb_query = "update ConfigInfo set LastSyncDate = ? where UserId=?";
                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { System.DateTime.Now.ToString("dd-MMM-yyyy"), Global.strUserId });
                Global.strLastSyncdate = System.DateTime.Now.ToString("dd-MMM-yyyy");
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;
            }
            return sqldb_message;
        }
        /// <summary>
        /// Logs in against the service and, when the service returns at least one ConfigInfo
        /// record, writes the first record into row 1 and into the Global fields. The returned text
        /// reports success, a failed login or an error.
        /// </summary>
        public string syncConfigInfo(string _user, string _pwd)
        {

            sqldb_message = "";
            try
            {
                // The transaction begins on sqldb before any ConnectDB call, so the handle has to
                // be open already when this method is entered.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                // This text is set ahead of time and is left in place when the service returns no
                // records, so an empty result reads as a failed login.
                sqldb_message = "UserId and Password not authenticated.";
                CyvoLio.RetailOrder.ConfigInfo[] Info;
                //GET DATA FROM WS
                Info = adapter.GetAllConfigInfoCode(_user, _pwd);
                if (Info.Length > 0)
                {
                    // userId is written here as well, unlike in syncUpdateConfigInfo; Blocked and
                    // LastSyncDate are left unchanged.
                    sqldb_query = "Update ConfigInfo Set MobileNo = ?, RecId = ?, userId = ?, UserPassword = ?, UserType = ?, userCode = ?, UserName = ?, state = ?, LoginType = ?, DATAAREAID = ?, ProjectType = ? Where _Id = 1;";
                    Java.Lang.Object[] bindArgs = new Java.Lang.Object[] { Info[0].MobileNo.ToString(), Info[0].RecId.ToString(), Info[0].userId.ToString(), Info[0].UserPassword.ToString(), Info[0].UserType.ToString(), Info[0].userCode.ToString(), Info[0].UserName.ToString(), Info[0].state.ToString(),
                        Info[0].LoginType.ToString(), Info[0].DataAreaId.ToString(), Info[0].ProjectType.ToString() };
                    // Called inside the open transaction; it reopens only a closed handle, so the
                    // transaction stays on the same connection.
                    ConnectDB();
                    sqldb.ExecSQL(sqldb_query, bindArgs);
                    Global.strMobileNo = Info[0].MobileNo.ToString();
                    Global.strRecId = Info[0].RecId.ToString();
                    Global.strUserId = Info[0].userId.ToString();
                    Global.strUserPassword = Info[0].UserPassword.ToString();
                    // UserType is parsed as a 16-bit integer while LoginType and ProjectType are
                    // parsed as 32-bit; text that does not parse throws, and the update above is
                    // rolled back.
                    Global.intuserType = System.Convert.ToInt16(Info[0].UserType.ToString());
                    Global.struserCode = Info[0].userCode.ToString();
                    Global.struserName = Info[0].UserName.ToString();
                    Global.strstate = Info[0].state.ToString();
                    Global.intLoginType = System.Convert.ToInt32(Info[0].LoginType.ToString());
                    Global.intProjectType = System.Convert.ToInt32(Info[0].ProjectType.ToString());
                    Global.DATAAREAID = System.Convert.ToString(Info[0].DataAreaId);
                    sqldb_message = "Login Successfull.";
                }
                // The commit also runs when no record came back; in that case it ends a
                // transaction with no changes.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (Android.Database.Sqlite.SQLiteException ex)
            {
                // Any failure after BEGIN rolls back the ConfigInfo update, and the exception text
                // replaces the message.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = ex.Message;
            }
            catch (System.Exception ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = ex.Message;
            }
            return sqldb_message;
        }

        /// <summary>
        /// Refreshes the stored settings row from the service without changing userId, and with
        /// Blocked included. The Global fields are not refreshed, and success returns "".
        /// </summary>
        public string syncUpdateConfigInfo(string _user, string _pwd)
        {
            sqldb_message = "";
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                sqldb_message = "";
                CyvoLio.RetailOrder.ConfigInfo[] Info;
                //GET DATA FROM WS
                Info = adapter.GetAllUpdateConfigInfo(_user, _pwd);
                if (Info.Length > 0)
                {
                    // Because userId is not in the SET list, a refresh cannot switch the stored
                    // user. Blocked is written here but never in syncConfigInfo.
                    sqldb_query = "Update ConfigInfo Set MobileNo = ?, RecId = ?, UserPassword = ?, UserType = ?, userCode = ?, UserName = ?, state = ?, Blocked = ?, LoginType = ?, DATAAREAID = ?, ProjectType = ? Where _Id = 1;";
                    Java.Lang.Object[] bindArgs = new Java.Lang.Object[] { Info[0].MobileNo.ToString(), Info[0].RecId.ToString(), Info[0].UserPassword.ToString(), Info[0].UserType.ToString(), Info[0].userCode.ToString(), Info[0].UserName.ToString(), Info[0].state.ToString(),
                        Info[0].Blocked.ToString(), Info[0].LoginType.ToString(), Info[0].DataAreaId.ToString(), Info[0].ProjectType.ToString() };
                    ConnectDB();
                    sqldb.ExecSQL(sqldb_query, bindArgs);
                }
                // When the service returns nothing, this commit ends an empty transaction, and the
                // result is still "".
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (Android.Database.Sqlite.SQLiteException ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = ex.Message;
            }
            catch (System.Exception ex)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                sqldb_message = "Update Config" + ex.Message;
            }
            return sqldb_message;
        }

        /// <summary>
        /// Brings the local schema in line with the server's table list, using the SyncTable rows
        /// to decide per table whether to keep, create or rebuild. It then adds one column, and
        /// seeds UserInfo logon data when needed. The return starts with "Table Synched.", or is
        /// the exception text with the sync error flag set.
        /// </summary>
        public string syncTablesStructures()
        {
            int I_SQLTYPE;

            Android.Database.ICursor cur = null;
            try
            {
                sqldb_message = "Table Synched.";
                CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                CyvoLio.RetailOrder.SyncTable[] Table;

                Table = adapter.GetAllSyncMobTable(Global.appNameVersionValue);

                foreach (CyvoLio.RetailOrder.SyncTable m in Table)
                {
                    // Mode 0 keeps the table and only creates it if missing. Mode 1 means the
                    // table is not yet in SyncTable. Mode 2 means the stored version differs from
                    // the server's.
                    I_SQLTYPE = 0;
                    // TableId is concatenated into the SQL as text, not bound.
                    sqldb_query = "SELECT * FROM [SyncTable] WHERE TableId = " + m.TableId.ToString();
                    cur = sqldb.RawQuery(sqldb_query, null);
                    if (cur == null)
                        I_SQLTYPE = 1;
                    else
                    {
                        if (cur.Count > 0)
                        {
                            //UPDATE TABLE IF VERSION CHANGE 
                            cur.MoveToFirst();
                            // The two versions are compared as strings. For example, a stored "3"
                            // against a server value that prints as "4" gives mode 2, which
                            // rebuilds the table and resets its sync counters.
                            if (m.TableVersion.ToString() != cur.GetString(cur.GetColumnIndexOrThrow("TableVersion")))
                            {
                                I_SQLTYPE = 2;
                            }
                        }
                        else
                        {
                            I_SQLTYPE = 1;
                        }
                        cur.Close();
                    }

                    // There is no drop in this branch, so an unchanged table keeps its rows.
                    if (I_SQLTYPE == 0)
                    {
                        // Skips the first 12 characters of the server's DDL and puts "CREATE TABLE
                        // IF NOT EXISTS" in their place. When the DDL starts with "CREATE TABLE",
                        // which is 12 characters, the rest of the statement follows on directly.
                        sqldb_query = "CREATE TABLE IF NOT EXISTS" + m.TableString.ToString().Substring(12);
                        sqldb.ExecSQL(sqldb_query);
                    }

                    // Modes 1 and 2 drop the table and recreate it from the server's DDL, so any
                    // local rows in it are lost.
                    if (I_SQLTYPE > 0)
                    {
                        sqldb_query = "DROP TABLE IF EXISTS " + m.TableName.ToString();
                        sqldb.ExecSQL(sqldb_query);

                        sqldb_query = m.TableString.ToString();
                        sqldb.ExecSQL(sqldb_query);

                        Java.Lang.Object[] bindArgs = new Java.Lang.Object[0];
                        if (I_SQLTYPE == 1)
                        {
                            // A new table is registered with both sync counters set to '0'. Only
                            // TableName is bound, while the id and version are concatenated into
                            // the SQL.
                            sqldb_query = "Insert into SyncTable (TableId, TableName, TableVersion, SyncCreatedRecId, SyncModifyRecId) values (" + m.TableId.ToString() + ", ?, " + m.TableVersion.ToString() + ", '0', '0') ";
                            bindArgs = new Java.Lang.Object[] { m.TableName.ToString() };
                        }
                        else
                        {
                            // A rebuilt table gets its counters reset to '0' along with the new
                            // version, to match the empty table just created.
                            sqldb_query = "Update SyncTable set TableVersion = " + m.TableVersion.ToString() + ", SyncCreatedRecId = '0' , SyncModifyRecId = '0' where TableId = " + m.TableId.ToString();
                        }
                        sqldb.ExecSQL(sqldb_query, bindArgs);
                    }
                }
                //13082014  update table here 
                try
                {
                    // Any error while checking for or adding the Post column is swallowed, so it
                    // cannot stop the rest of the structure sync.
                    if (!isFieldExist("TicketMaster", "Post"))
                    {
                        sqldb_query = "ALTER TABLE TicketMaster add Post text";
                        sqldb.ExecSQL(sqldb_query);
                    }
                }
                catch { }

                //UPDATE USERINFO AND LOGON - USED TO STORE USER NAME FOR AUTO COMPLETE PURPOSE
                if (Global.userInfoTableExists == false)
                {
                    // Sets the flag before calling updateLogUserLogon, because that method writes
                    // only when the flag is true. Its return value ("" on success) is appended to
                    // the message.
                    Global.userInfoTableExists = true; sqldb_message = "Table Synched." + updateLogUserLogon();
                }
            }
            catch (System.Exception e)
            {
                sqldb_message = e.Message;
                Global.syncErrorExists = true;
            }
            return sqldb_message;
        }

        public bool isFieldExist(string tableName, string fieldName)
        {
            bool isExist = false;

            sqldb_query = "PRAGMA table_info(" + tableName + ")";
            Android.Database.ICursor res = sqldb.RawQuery(sqldb_query, null);
            res.MoveToFirst();

            do
            {
                // Column 1 of table_info rows is the column name; the match is case-sensitive
                // here, so "post" would not match "Post".
                if (res.GetString(1) == fieldName)
                {
                    isExist = true;
                }
            } while ((res.MoveToNext()));
            res.Close();

            return isExist;
        }
        /// <summary>
        /// Uploads local entries in a fixed order, then refreshes the config row, and joins every
        /// step's text into one message. The strSyncLogStatus argument is not read.
        /// </summary>
        public string syncTablesDataUpload(string strSyncLogStatus)
        {
            string strErr = "";
            try
            {
                sqldb_message = "";
                ConnectDB();

                // strErr ends up holding the number of the first step whose text made the message
                // non-empty. For example, if the accessory upload returns "" and the appearance
                // upload returns an error, the prefix is "02.". If all seven upload steps return
                // "", it is "08.". If ConnectDB left text in the message, no number is set at all.
                if (sqldb_message == "") { strErr = "01."; }
                sqldb_message = sqldb_message + syncInsertAccessoryEntry();
                if (sqldb_message == "") { strErr = "02."; }
                sqldb_message = sqldb_message + syncInsertApperanceEntry();
                if (sqldb_message == "") { strErr = "03."; }
                sqldb_message = sqldb_message + syncInsertTechnicianEntry();
                if (sqldb_message == "") { strErr = "04."; }
                sqldb_message = sqldb_message + syncInsertTicketStatusEntry();
                if (sqldb_message == "") { strErr = "05."; }
                sqldb_message = sqldb_message + syncUpdateTicketMasterMobile();
                if (sqldb_message == "") { strErr = "06."; }
                sqldb_message = sqldb_message + syncUpdateTicketMasterNewMobile();
                if (sqldb_message == "") { strErr = "07."; }
                sqldb_message = sqldb_message + syncInsertTicketMaster();
                if (sqldb_message == "") { strErr = "08."; }
                sqldb_message = sqldb_message + syncUpdateConfigInfo(Global.strUserId, Global.strUserPassword);
                sqldb_message = strErr + sqldb_message + "Order Details Sync completed.";
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;
            }
            catch (System.Exception e)
            {
                sqldb_message = e.Message;
            }


            return sqldb_message;
        }

        /// <summary>
        /// Downloads the master data in a fixed order and concatenates each step's returned text,
        /// ending with a completion note. An exception in any step replaces the whole message with
        /// its text.
        /// </summary>
        public string syncTablesData(string strSyncLogStatus)
        {
            try
            {
                sqldb_message = "";
                ConnectDB();
                ////DOWNLOAD DATA
                sqldb_message = sqldb_message + syncPrimaryReasonMaster();
                sqldb_message = sqldb_message + syncTicketMaster();
                sqldb_message = sqldb_message + syncSubStatusMaster();
                sqldb_message = sqldb_message + syncWorkStatusMaster();
                sqldb_message = sqldb_message + syncAssetsMaster();
                sqldb_message = sqldb_message + syncAccessoryMaster();
                sqldb_message = sqldb_message + syncAppearanceMaster();
                sqldb_message = sqldb_message + syncSecondaryReasonMaster();
                sqldb_message = sqldb_message + syncUpdateConfigInfo(Global.strUserId, Global.strUserPassword);
                // deleteModelMaster runs just before syncModelMaster, so model data is cleared
                // before it is downloaded again.
                sqldb_message = sqldb_message + deleteModelMaster();
                sqldb_message = sqldb_message + syncModelMaster(); //12082014
                sqldb_message = sqldb_message + syncUnitMaster(); //14082014
                sqldb_message = sqldb_message + "Master Information Sync completed.";
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_message = e.Message;
            }
            catch (System.Exception e)
            {
                sqldb_message = e.Message;
            }

            return sqldb_message;
        }
        /// <summary>
        /// Uploads appearance entries one ticket at a time. It sends every Status 1 row of a ticket
        /// in a single service call, then marks the ticket posted when the last row read is
        /// approved. The return value is the service error texts plus any exception text.
        /// Everything runs inside one SQLite transaction that a failure rolls back.
        /// </summary>
        public string syncInsertApperanceEntry()
        {
            Android.Database.ICursor sqlcur = null;
            Android.Database.ICursor cur = null;
            string strErr;
            string posted = "0";
            string approved = "0";
            strErr = "";
            try
            {
                // Because it is an immediate transaction, the write lock is taken at the start,
                // and each later Post update belongs to the one commit or rollback.
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                string _TicketId = "";
                //check for unposted then get the records and post
                sqldb_query = "SELECT distinct 1 _id,  TicketId  from TicketAppearanceEntry where Post=0 and Status = 1;";
                // The distinct list yields one row per ticket that still has unposted Status 1
                // entries. The constant "1 _id" gives the cursor an _id column.
                cur = sqldb.RawQuery(sqldb_query, null);
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        cur.MoveToFirst();
                        do
                        {
                            System.Collections.Generic.List<CyvoLio.RetailOrder.TicketAppearanceEntryLog> lstInfo = new System.Collections.Generic.List<CyvoLio.RetailOrder.TicketAppearanceEntryLog>();

                            // This query does not filter on Post, so rows of the ticket that were
                            // already posted are sent again together with the unposted ones.
                            sqldb_query = "SELECT * from TicketAppearanceEntry where TicketId=? and Status = 1;";
                            sqlcur = sqldb.RawQuery(sqldb_query, new string[] { cur.GetString(cur.GetColumnIndexOrThrow("TicketId")) ?? "" });
                            if (sqlcur != null)
                            {
                                if (sqlcur.Count > 0)
                                {
                                    CyvoLio.RetailOrder.TicketAppearanceEntryLog[] Info;
                                    CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                                    sqlcur.MoveToFirst();
                                    CyvoLio.RetailOrder.RetInfoPostedModified retInfoErr;
                                    do
                                    {
                                        CyvoLio.RetailOrder.TicketAppearanceEntryLog ticketAppearanceEntryLogValue = new CyvoLio.RetailOrder.TicketAppearanceEntryLog();
                                        ticketAppearanceEntryLogValue.TicketId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("TicketId"));
                                        ticketAppearanceEntryLogValue.APPEARANCECODE = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("APPEARANCECODE"));
                                        ticketAppearanceEntryLogValue.TechnicianCode = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("TechnicianCode"));
                                        ticketAppearanceEntryLogValue.WEIGHT = Convert.ToDecimal(sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("WEIGHT")));
                                        ticketAppearanceEntryLogValue.WEIGHTSpecified = true;
                                        ticketAppearanceEntryLogValue.DataAreaId = Global.DATAAREAID;
                                        ticketAppearanceEntryLogValue.UserId = Global.strUserId;
                                        // approved and _TicketId are overwritten on every row, so
                                        // after the loop they hold the last row's values. For
                                        // example, Approve values 1 then 0 leave approved = "0",
                                        // and the ticket is not marked.
                                        approved = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("Approve"));
                                        _TicketId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("TicketId"));
                                        lstInfo.Add(ticketAppearanceEntryLogValue);
                                    } while (sqlcur.MoveToNext());
                                    // The whole ticket goes out in one batch call, and its Posted
                                    // value applies to all of that ticket's rows.
                                    Info = lstInfo.ToArray();
                                    retInfoErr = adapter.CreateTicketAppearanceEntry(Info);
                                    posted = retInfoErr.Posted.ToString();
                                    strErr = strErr + retInfoErr.Error.ToString();

                                    // Only approved tickets have Post updated; unapproved ones
                                    // stay at Post 0 and are picked up again on the next upload.
                                    if (approved == "1")
                                    {
                                        sqldb_query = "Update TicketAppearanceEntry Set Post = " + posted + " Where TicketId = ? ";
                                        sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { _TicketId });
                                    }
                                }
                                sqlcur.Close();
                            }
                        }
                        while (cur.MoveToNext());
                    }
                }
                // The commit also covers the case where there was nothing to post, ending an empty
                // transaction.
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                // A rollback reverts only the local Post updates; the error is also added to the
                // return text, InsertLogMsg and the sync error flag.
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                strErr = strErr + e.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertApperanceEntry: " + e.Message + "\n";
            }
            catch (System.Exception e)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                strErr = strErr + e.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertApperanceEntry: " + e.Message + "\n";
            }
            return strErr;
        }

        /// <summary>
        /// Sends each unposted accessory row to the service in its own call, and marks a row posted
        /// only when that row is approved. The return value is the service error texts plus any
        /// exception text, all inside one transaction.
        /// </summary>
        public string syncInsertAccessoryEntry()
        {
            Android.Database.ICursor sqlcur = null;
            string strErr;
            string posted = "0";
            strErr = "";
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

                //check for unposted then get the records and post
                sqldb_query = "SELECT * from TicketAccessoryEntry where Post=0;";
                // Unlike the appearance upload, Status is not filtered here, so every row with
                // Post 0 is sent.
                sqlcur = sqldb.RawQuery(sqldb_query, null);
                if (sqlcur != null)
                {
                    if (sqlcur.Count > 0)
                    {
                        CyvoLio.RetailOrder.Service1 adapter = new CyvoLio.RetailOrder.Service1();
                        sqlcur.MoveToFirst();
                        do
                        {
                            CyvoLio.RetailOrder.TicketAccessoryEntryLog accInfo = new CyvoLio.RetailOrder.TicketAccessoryEntryLog();
                            accInfo.TicketId = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("TicketId"));
                            accInfo.AccessoryCode = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("AccessoryCode"));
                            accInfo.Quantity = Convert.ToDecimal(sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("Quantity")));
                            accInfo.QuantitySpecified = true;
                            // Read per row, so each row's own Approve value decides whether that
                            // row is marked.
                            string approved = sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("Approve"));
                            accInfo.DataAreaId = Global.DATAAREAID;
                            accInfo.UserId = Global.strUserId;
                            // One service call per row; the Posted and Error values returned apply
                            // to this row only.
                            CyvoLio.RetailOrder.RetInfoPostedModified retInfoErr = adapter.CreateTicketAccessoryEntry(accInfo);
                            posted = retInfoErr.Posted.ToString();
                            strErr = strErr + retInfoErr.Error.ToString();

                            // The update targets TicketId plus AccessoryCode, so every local row
                            // sharing that pair receives the same Post value.
                            if (approved == "1")
                            {
                                sqldb_query = "Update TicketAccessoryEntry Set Post = " + posted + " Where TicketId = ?  and AccessoryCode = ?;";
                                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("TicketId")), sqlcur.GetString(sqlcur.GetColumnIndexOrThrow("AccessoryCode")) });
                            }
                        }
                        while (sqlcur.MoveToNext());
                    }
                    sqlcur.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }
            catch (Android.Database.Sqlite.SQLiteException e)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                strErr = strErr + e.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + e.Message + "\n";
            }
            catch (System.Exception e)
            {
                sqldb_query = "RollBack";
                sqldb.ExecSQL(sqldb_query);
                strErr = strErr + e.Message + "\n";
                Global.syncErrorExists = true;
                Global.InsertLogMsg = Global.InsertLogMsg + "syncInsertAccessoryEntry: " + e.Message + "\n";
            }
            return strErr;
        }
    }
}
