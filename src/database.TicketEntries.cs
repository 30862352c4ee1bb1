/*
 * Keeps the device's local SQLite copy of service tickets up to date, mostly for the ticket held
 * in Global.strCurrentTicketNo. It records status changes with coordinates, saves technician
 * measurements, manages accessory and appearance entries, and clears tickets that are approved and
 * posted. Every statement goes through the shared sqldb_query field and the sqldb connection, with
 * values passed as bound parameters built by SqlArgs for RawQuery and by SqlBindArgs for ExecSQL.
 * Most write methods return an empty string on success and the exception message on failure, while
 * the fetch methods hand back an open cursor, or null if the query threw. Two methods call a
 * remote service instead: one uploads a sync log entry and one reads the current version name into
 * Global.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;

namespace CyvoLio
{
	internal partial class database
	{

        /// <summary>
        /// Turns each value into text for RawQuery selection arguments. Convert.ToString(object)
        /// returns an empty string for null, so a null ticket number or field is bound as "" and
        /// not as SQL NULL.
        /// </summary>
        private static string[] SqlArgs(params object[] values)
        {
            string[] args = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Numbers are formatted with the current culture here, so an int STATUS of 2
                // becomes "2".
                args[i] = Convert.ToString(values[i]);
            }
            return args;
        }

        /// <summary>
        /// ExecSQL takes Java objects, so the text from SqlArgs is wrapped in Java strings. Every
        /// value, including ints such as STATUS or Post, is therefore bound as text, and any
        /// numeric conversion is left to the column's SQLite type affinity.
        /// </summary>
        private static Java.Lang.Object[] SqlBindArgs(params object[] values)
        {
            string[] text = SqlArgs(values);
            Java.Lang.Object[] args = new Java.Lang.Object[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                args[i] = new Java.Lang.String(text[i]);
            }
            return args;
        }

        /// <summary>
        /// Records a status action for the current ticket in TicketStatus and, for some actions,
        /// mirrors it into TicketMaster. It returns the computed chkvalue as a string, or the
        /// SQLite error message. chkvalue is 1 when no TicketStatus row exists, when TicketMaster
        /// has no row, or when the master status is anything other than 2 or 3; it is 2 or 3 when
        /// the master already holds that status. Only codes "1", "3", "5" and "6" cause writes.
        /// </summary>
        public string InsertTicketStatus(string strStatus, string strLat, string strLong)
        {
            string str = "";
            ICursor cur = null;
            int chkvalue = 0;
            try
            {
                // The constant _id column gives the cursor the column name that Android cursor
                // adapters expect; only the row count is used here.
                sqldb_query = "Select 1 _id,TicketId from TicketStatus A where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {

                        // A TicketStatus row already exists, so the master status decides the
                        // branch. If cur1 comes back null, chkvalue stays 0 and the code later
                        // takes the else (existing-row) path.
                        sqldb_query = "Select 1 _id,Status from TicketMaster A where TicketId = ?";
                        ICursor cur1 = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                        if (cur1 != null)
                        {
                            if (cur1.Count > 0)
                            {
                                cur1.MoveToFirst();
                                int status = cur1.GetInt(cur1.GetColumnIndexOrThrow("Status"));
                                // Example: master Status 3 with action "6" gives chkvalue 3. The
                                // existing-row branch then sets TicketStatus 3 with fresh
                                // coordinates, and the method returns "3".
                                if (status == 2)
                                {
                                    chkvalue = 2;
                                }
                                else if (status == 3)
                                {
                                    chkvalue = 3;
                                }
                                else
                                {
                                    chkvalue = 1;
                                }
                            }
                            else
                            {
                                chkvalue = 1;
                            }
                            cur1.Close();
                        }

                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }
                cur.Close();
                // The insert branch also runs when a TicketStatus row exists but the master status
                // is not 2 or 3, so the insert statements here can run for a ticket that already
                // has a status row.
                if (chkvalue == 1)
                {
                    if (strStatus == "1")
                    {
                        // Action "1" stores TicketStatus 2 with the local time. Post=0 and Count=0
                        // mark the row as not yet uploaded and not yet counted.
                        sqldb_query = "insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode,  Lat, Long, Post, Count) values (?,2,?,?,?,?,0,0)";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"), Global.struserCode, strLat, strLong));

                    }
                    if (strStatus == "3")
                    {
                        // Action "3" stores TicketStatus 0 with an empty timestamp, so only the
                        // coordinates and technician are captured at this point.
                        sqldb_query = "insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode,  Lat, Long, Post, Count) values (?,0,'',?,?,?,0,0)";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, Global.struserCode, strLat, strLong));
                    }
                    // Action "6" updates and does not insert. With no row present, this update
                    // matches nothing and the statement after the branch also changes nothing.
                    if (strStatus == "6")
                    {
                        sqldb_query = " Update TicketStatus set TicketStatus = 3,Post=0 where TicketId = ?";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                    }
                    if (strStatus == "5")
                    {
                        sqldb_query = "insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode,  Lat, Long, Post, Count) values (?,5,?,?,?,?,0,0)";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"), Global.struserCode, strLat, strLong));
                    }
                }
                else
                {
                    // chkvalue is 0, 2 or 3 here. Actions "1" and "5" write nothing in this branch
                    // and rely only on the shared statements below.
                    if (strStatus == "3")
                    {

                        // Resetting Post to 0 flags the changed row for upload again.
                        sqldb_query = "Update TicketStatus set  Lat = ?, Long = ?,Post=0 where TicketId = ?";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(strLat, strLong, Global.strCurrentTicketNo));
                    }
                    if (strStatus == "6")
                    {
                        sqldb_query = " Update TicketStatus set TicketStatus = 3,Post=0,Lat = ?, Long = ? where TicketId = ?";
                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(strLat, strLong, Global.strCurrentTicketNo));
                    }
                }
                // These follow-up statements run whichever branch was taken. For action "1" the
                // status row moves to 2 with a new timestamp, and the master Status is set to 2 so
                // a later call sees chkvalue 2.
                if (strStatus == "1")
                {
                    sqldb_query = "Update TicketStatus set  TicketStatus = 2,Post=0, TicketStatusDatetime = ? where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"), Global.strCurrentTicketNo));
                    sqldb_query = " Update TicketMaster set Status = 2  where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                }
                // Action "5" only changes the master status after the branch. The TicketStatus row
                // written with 5 in the insert branch is not touched again.
                if (strStatus == "5")
                {
                    sqldb_query = " Update TicketMaster set Status = 5  where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                }
                if (strStatus == "6")
                {
                    sqldb_query = " Update TicketStatus set TicketStatus = 3,Post=0 where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                }



                // chkvalue is returned as text, for example "1" after a first-time insert or "2"
                // when the master already had status 2.
                str = chkvalue.ToString();
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Puts the current ticket into TicketStatus 2 with the given coordinates and the current
        /// local time. It inserts when no row exists and returns "1", or updates the existing row
        /// and returns "0". Any SQLite error message is returned instead.
        /// </summary>
        public string InsertTicketStatusMobile(string strStatus, string strLat, string strLong)
        {
            string str = "";

            ICursor cur = null;
            int chkvalue = 0;
            try
            {
                sqldb_query = "Select 1 _id,TicketId from TicketStatus A where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        chkvalue = 0;
                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }
                cur.Close();
                if (chkvalue == 1)
                {
                    sqldb_query = "insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode,  Lat, Long, Post, Count) values (?,2,?,?,?,?,0,0)";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"), Global.struserCode, strLat, strLong));
                }
                else
                {
                    // The existing row gets status 2, new coordinates and a new timestamp, and
                    // Post=0 so it is uploaded again.
                    sqldb_query = "Update TicketStatus set  TicketStatus = 2,Post=0,Lat = ?, Long = ?, TicketStatusDatetime = ? where TicketId = ?";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(strLat, strLong, System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"), Global.strCurrentTicketNo));

                }

                str = chkvalue.ToString();
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Increments the Count column of the current ticket's TicketStatus row. If no row exists,
        /// nothing changes and the result is still the empty string.
        /// </summary>
        public string updateTicketStatusCount()
        {
            string str = "";

            try
            {
                sqldb_query = "Update TicketStatus set Count = Count+1 where TicketId = ?";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }


        /// <summary>
        /// Returns every TicketStatus column for the current ticket, including Lat and Long. The
        /// caller owns the cursor and must close it; null comes back if the query threw.
        /// </summary>
        public ICursor fetchLatLongDetail()
        {
            ICursor cur = null;
            try
            {
                sqldb_query = "Select 1 _id,* from TicketStatus A where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
            }
            catch (SQLiteException ex)
            {
                string str = ex.Message;
            }
            return cur;
        }


        /// <summary>
        /// Returns the saved technician entry rows for the current ticket, prefixed with the
        /// constant _id column. The caller must close the cursor; null means the query threw.
        /// </summary>
        public ICursor fetchTechnicianEntryNew()
        {
            ICursor cur = null;
            try
            {
                sqldb_query = "Select 1 _id,* from TechnicianEntryNew where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
            }
            catch (SQLiteException ex)
            {
                string str = ex.Message;
            }
            return cur;
        }


        /// <summary>
        /// Adds an accessory with its quantity to the current ticket, unflagged for save, approval
        /// and post. Returns "" after an insert, a fixed message when the same ticket and accessory
        /// code pair already exists, or the SQLite error.
        /// </summary>
        public string insertAccessoryPart(string strAccessoryCode, string strqty)
        {
            string str = "";

            ICursor cur = null;
            int chkvalue = 0;
            try
            {
                sqldb_query = "Select 1 _id,TicketId from TicketAccessoryEntry A where TicketId = ?  and AccessoryCode = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo, strAccessoryCode));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        chkvalue = 2;
                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }
                cur.Close();
                if (chkvalue == 1)
                {
                    // Quantity is bound as text from strqty. The three zeros start the entry
                    // unsaved, unapproved and not posted.
                    sqldb_query = "insert into TicketAccessoryEntry (TicketId, AccessoryCode, Quantity, Save, Approve,Post) values (?,?,?,0,0,0)";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, strAccessoryCode, strqty));
                }
                if (chkvalue == 2)
                {
                    str = "Part already add in a list.";
                }


            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Removes local data for every ticket whose technician entry is both approved and posted,
        /// inside one immediate transaction. BEGIN IMMEDIATE takes the write lock before the read,
        /// so either all of the listed deletes are committed or, after a SQLiteException, all are
        /// rolled back.
        /// </summary>
        public string deletePostedTicket()
        {
            string str = "";
            ICursor cur = null;
            bool inTransaction = false;
            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                // The flag makes sure the catch block issues a rollback only once the transaction
                // has actually begun.
                inTransaction = true;
                sqldb_query = "SELECT 1 _id, * FROM TechnicianEntryNew Where Approved = 1 and Post=1 ";

                cur = sqldb.RawQuery(sqldb_query, null);
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        cur.MoveToFirst();
                        do
                        {
                            // Image rows are marked with del=1 and not deleted, and only those
                            // already posted. The accessory and appearance entries below are
                            // likewise removed only when both approved and posted, so unposted
                            // child rows survive.
                            sqldb_query = "Update Image Set del=1 where Post = 1 and Ticket = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));
                            sqldb_query = "delete from TicketMaster where TicketId = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));
                            sqldb_query = "delete from TicketAccessoryEntry where Approve = 1 and Post = 1 and TicketId = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));
                            sqldb_query = "delete from TicketAppearanceEntry where Approve = 1 and Post = 1 and TicketId = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));
                            sqldb_query = "delete from TicketStatus where Post = 1 and TicketId = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));
                            // The technician entry that qualified the ticket is deleted last,
                            // after every dependent table for that ticket id has been handled.
                            sqldb_query = "delete from TechnicianEntryNew where TicketId = ?";
                            sqldb.ExecSQL(sqldb_query, SqlBindArgs(cur.GetString(cur.GetColumnIndexOrThrow("TicketId"))));



                        } while (cur.MoveToNext());

                    }
                    cur.Close();

                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }

            catch (SQLiteException ex)
            {
                if (inTransaction)
                {
                    sqldb_query = "RollBack";
                    sqldb.ExecSQL(sqldb_query);
                }
                // The failure text is the prefix joined directly to the exception message, with no
                // separator; success returns "".
                str = "Delete Post Ticket" + ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Deletes the accessory entry for the current ticket and code, whatever its save, approve
        /// or post flags. A missing entry is a no-op that still returns "".
        /// </summary>
        public string deleteAccessoryPart(string strAccessoryCode)
        {
            string str = "";

            try
            {
                sqldb_query = "delete from TicketAccessoryEntry where TicketId = ?  and AccessoryCode = ?";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, strAccessoryCode));

            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Sets the Status of one appearance entry on the current ticket: "No" maps to 1 and every
        /// other value, including null, maps to 0.
        /// </summary>
        public string UpdateApperanceStatus(string strApperanceCode, string strStatus)
        {
            string str = "";
            int intstatus = 0;
            try
            {
                if (strStatus == "No")
                {
                    intstatus = 1;
                }
                else
                {
                    intstatus = 0;
                }
                // Only the computed integer 0 or 1 is concatenated into the SQL text; the ticket
                // id and appearance code remain bound parameters.
                sqldb_query = "Update TicketAppearanceEntry set Status=" + intstatus + " where  TicketId = ? and APPEARANCECODE = ?";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, strApperanceCode));
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Copies Global.barcode and Global.metal into the ChangeInBarCode and ChangeInMetalTag
        /// columns of the current ticket's TicketMasterNew row. It writes only when that row exists
        /// and runs inside an immediate transaction. Unlike most methods here, it catches every
        /// exception type, rolls back if the transaction had begun, and returns the message with a
        /// prefix.
        /// </summary>
        public string updateTicketMaster()
        {
            string str = "";
            ICursor cur = null;
            bool inTransaction = false;

            try
            {
                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                inTransaction = true;
                sqldb_query = "Select * from TicketMasterNew where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));

                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        ConnectDB();
                        sqldb_query = "Update TicketMasterNew set  ChangeInBarCode =  ? ,  ChangeInMetalTag  = ? where TicketId = ? ";

                        sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.barcode, Global.metal, Global.strCurrentTicketNo));

                    }
                    cur.Close();
                }
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

            }
            catch (Exception exp)
            {
                if (inTransaction)
                {
                    sqldb_query = "RollBack";
                    sqldb.ExecSQL(sqldb_query);
                }
                str = "UpdateticektMaster:" + exp.Message;
            }

            return str;
        }

        /// <summary>
        /// Saves the technician's test results for the current ticket into TechnicianEntryNew,
        /// inserting on first save and updating afterwards. It then sets the master status to 2 and
        /// stores the coordinates on the TicketStatus row. It differs from InsertTechnicianEntry by
        /// writing no CreatedDate and by leaving Global.barcode unchanged.
        /// </summary>
        public string InsertTechnicianEntryNonMobile(string RatioInspect, string RatioTested, string Syrup_Press_Inspect, string Syrup_Press_Tested,
            string Syrup_Age_Inspect, string Syrup_Age_Tested, string Ratio_Temprature, string Ratio_Pressure, string Ratio_Gas_Volume, string Purity_In_Spec,
            string Purity_Tested, string Water, string Degrees, string Sensory, string Chlorine, string Alkininity, string ApperanceText,
            string Weight, string remark, string strLat, string strLong, string strNewCompressor, string strOldCompressor)
        {

            string str = "";

            ICursor cur = null;
            int chkvalue = 0;
            try
            {
                // Each of the eleven ratio, syrup and purity fields replaces an empty string with
                // "-1". Water, Degrees, Sensory, Chlorine, Alkininity and the later text fields
                // are stored as given. A null argument is not caught by these checks, but SqlArgs
                // still turns it into "".
                if (RatioInspect == "")
                {

                    RatioInspect = "-1";
                }
                if (RatioTested == "")
                {

                    RatioTested = "-1";
                }

                if (Syrup_Press_Inspect == "")
                {

                    Syrup_Press_Inspect = "-1";
                }
                if (Syrup_Press_Tested == "")
                {

                    Syrup_Press_Tested = "-1";
                }
                if (Syrup_Age_Inspect == "")
                {

                    Syrup_Age_Inspect = "-1";
                }
                if (Syrup_Age_Tested == "")
                {

                    Syrup_Age_Tested = "-1";
                }
                if (Ratio_Temprature == "")
                {

                    Ratio_Temprature = "-1";
                }
                if (Ratio_Pressure == "")
                {

                    Ratio_Pressure = "-1";
                }
                if (Ratio_Gas_Volume == "")
                {

                    Ratio_Gas_Volume = "-1";
                }
                if (Purity_In_Spec == "")
                {

                    Purity_In_Spec = "-1";
                }
                if (Purity_Tested == "")
                {

                    Purity_Tested = "-1";
                }
               
                
                sqldb_query = "Select 1 _id,TicketId from TechnicianEntryNew A where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        chkvalue = 2;
                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }
                cur.Close();
                if (chkvalue == 1)
                {
                    // Placeholder order must match the argument list below. Fixed literals fill
                    // OTP and ApprovedDatetime with '', CaseSolved with '', Status with 2, Saved
                    // with 1, Approved with 0 and Post with 0. Global.strWorkStatusCode is bound
                    // to StatusCode, and the UTC time goes to SavedDate.
                    sqldb_query = "insert into TechnicianEntryNew(TicketId, RatioInspect, RatioTested, Syrup_Press_Inspect, " +
                        " Syrup_Press_Tested, Syrup_Age_Inspect, Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure, " +
                        " Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water, Degrees, Sensory, Chlorine, Alkininity, " +
                        " ApperanceText, barcode, metal,SubStatusCode,StatusCode,Weight,remark, " +
                        " OTP, PrimaryReasonCode, SecondaryReasonCode, CaseSolved, Status, SavedDate, Saved, Approved, " +
                        " ApprovedDatetime,TechnicianCode, Post , " +
                        " New_Compressor , Old_Compressor) values (?,?,?,?," +
                        " ?,?,?,?,?," +
                        " ?,?,?,?,?,?,?,?," +
                        " ?,?,?,?,?,?,?,'', " +
                        "?, ?,'',2, " +
                        "?,1,0,'', " +
                        "?,0,?,?)";

                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, RatioInspect, RatioTested, Syrup_Press_Inspect,
                        Syrup_Press_Tested, Syrup_Age_Inspect, Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure,
                        Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water, Degrees, Sensory, Chlorine, Alkininity,
                        ApperanceText, Global.barcode, Global.metal, Global.strSubStatusCode, Global.strWorkStatusCode, Weight, remark,
                        Global.strPrimaryReasonCode, Global.strSecondaryReasonCode,
                        System.DateTime.UtcNow.ToString("dd-MMM-yyyy HH:mm:ss"),
                        Global.struserCode, strNewCompressor, strOldCompressor));

                }
                if (chkvalue == 2)
                {
                    // The update leaves Status, Saved, Approved and SavedDate alone and resets
                    // Post to 0 so the edited entry is uploaded again. Old_Compressor comes before
                    // New_Compressor here, and the argument list follows the same order.
                    sqldb_query = "Update TechnicianEntryNew set  RatioInspect =  ?, RatioTested  = ?," +
                        " Syrup_Press_Inspect = ?, Syrup_Press_Tested = ?, Syrup_Age_Inspect = ?," +
                        " Syrup_Age_Tested = ?, Ratio_Temprature = ?, Ratio_Pressure = ?," +
                        " Ratio_Gas_Volume = ?, Purity_In_Spec = ?, Purity_Tested = ?, Water = ?," +
                        " Degrees = ?, Sensory = ?, Chlorine = ?, Old_Compressor = ?, New_Compressor = ?," +
                        " Alkininity = ?,Post=0, barcode =?, " +
                        " metal = ?, SubStatusCode =?, " +
                        " StatusCode =?, " +
                        " PrimaryReasonCode =?, " +
                        " SecondaryReasonCode =?, " +
                        " remark = ?, TechnicianCode =?, " +
                        " ApperanceText = ?, Weight = ?" +
                        " where TicketId = ? ";

                  sqldb.ExecSQL(sqldb_query, SqlBindArgs(RatioInspect, RatioTested,
                        Syrup_Press_Inspect, Syrup_Press_Tested, Syrup_Age_Inspect,
                        Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure,
                        Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water,
                        Degrees, Sensory, Chlorine, strOldCompressor, strNewCompressor,
                        Alkininity, Global.barcode,
                        Global.metal, Global.strSubStatusCode,
                        Global.strWorkStatusCode,
                        Global.strPrimaryReasonCode,
                        Global.strSecondaryReasonCode,
                        remark, Global.struserCode,
                        ApperanceText, Weight,
                        Global.strCurrentTicketNo));
                }


                // Runs after both insert and update. The TicketStatus coordinate update does not
                // reset Post, and it changes nothing if the ticket has no status row yet.
                sqldb_query = "Update TicketMaster Set Status = 2 where TicketId = ?";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                sqldb_query = "Update TicketStatus set  Lat = ?, Long = ? where  TicketId = ?";

                sqldb.ExecSQL(sqldb_query, SqlBindArgs(strLat, strLong, Global.strCurrentTicketNo));
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            return str;

        }

        /// <summary>
        /// Does the same as InsertTechnicianEntryNonMobile, but a first insert also stores
        /// Global.CreatedDate in CreatedDate. Afterwards Global.barcode is cleared whether or not
        /// the save succeeded.
        /// </summary>
        public string InsertTechnicianEntry(string RatioInspect, string RatioTested, string Syrup_Press_Inspect, string Syrup_Press_Tested,
            string Syrup_Age_Inspect, string Syrup_Age_Tested, string Ratio_Temprature, string Ratio_Pressure, string Ratio_Gas_Volume, string Purity_In_Spec,
            string Purity_Tested, string Water, string Degrees, string Sensory, string Chlorine, string Alkininity, string ApperanceText,
            string Weight, string remark, string strLat, string strLong, string strNewCompressor, string strOldCompressor)
        {

            string str = "";

            ICursor cur = null;
            int chkvalue = 0;
            try
            {
                // Empty strings in the eleven numeric test fields become "-1"; every other field
                // is stored as received.
                if (RatioInspect == "")
                {

                    RatioInspect = "-1";
                }
                if (RatioTested == "")
                {

                    RatioTested = "-1";
                }

                if (Syrup_Press_Inspect == "")
                {

                    Syrup_Press_Inspect = "-1";
                }
                if (Syrup_Press_Tested == "")
                {

                    Syrup_Press_Tested = "-1";
                }
                if (Syrup_Age_Inspect == "")
                {

                    Syrup_Age_Inspect = "-1";
                }
                if (Syrup_Age_Tested == "")
                {

                    Syrup_Age_Tested = "-1";
                }
                if (Ratio_Temprature == "")
                {

                    Ratio_Temprature = "-1";
                }
                if (Ratio_Pressure == "")
                {

                    Ratio_Pressure = "-1";
                }
                if (Ratio_Gas_Volume == "")
                {

                    Ratio_Gas_Volume = "-1";
                }
                if (Purity_In_Spec == "")
                {

                    Purity_In_Spec = "-1";
                }
                if (Purity_Tested == "")
                {

                    Purity_Tested = "-1";
                }

                sqldb_query = "Select 1 _id,TicketId from TechnicianEntryNew A where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        chkvalue = 2;
                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }
                cur.Close();
                if (chkvalue == 1)
                {
                    // This matches the non-mobile insert with one extra trailing column,
                    // CreatedDate, so the last placeholder binds Global.CreatedDate.
                    sqldb_query = "insert into TechnicianEntryNew(TicketId, RatioInspect, RatioTested, Syrup_Press_Inspect, " +
                        " Syrup_Press_Tested, Syrup_Age_Inspect, Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure, " +
                        " Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water, Degrees, Sensory, Chlorine, Alkininity, " +
                        " ApperanceText, barcode, metal,SubStatusCode,StatusCode,Weight,remark, " +
                        " OTP, PrimaryReasonCode, SecondaryReasonCode, CaseSolved, Status, SavedDate, Saved, Approved, " +
                        " ApprovedDatetime,TechnicianCode, Post, " +
                        " New_Compressor , Old_Compressor, CreatedDate) values (?,?,?,?," +
                        " ?,?,?,?,?," +
                        " ?,?,?,?,?,?,?,?," +
                        " ?,?,?,?,?,?,?,'', " +
                        "?, ?,'',2, " +
                        "?,1,0,'', " +
                        "?,0,?,?,?)";

                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo, RatioInspect, RatioTested, Syrup_Press_Inspect,
                        Syrup_Press_Tested, Syrup_Age_Inspect, Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure,
                        Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water, Degrees, Sensory, Chlorine, Alkininity,
                        ApperanceText, Global.barcode, Global.metal, Global.strSubStatusCode, Global.strWorkStatusCode, Weight, remark,
                        Global.strPrimaryReasonCode, Global.strSecondaryReasonCode,
                        System.DateTime.UtcNow.ToString("dd-MMM-yyyy HH:mm:ss"),
                        Global.struserCode, strNewCompressor, strOldCompressor, Global.CreatedDate));

                }
                if (chkvalue == 2)
                {
                    // On an existing entry, CreatedDate is left as first written; everything else
                    // matches the non-mobile update, including Post reset to 0.
                    sqldb_query = "Update TechnicianEntryNew set  RatioInspect =  ?, RatioTested  = ?," +
                        " Syrup_Press_Inspect = ?, Syrup_Press_Tested = ?, Syrup_Age_Inspect = ?," +
                        " Syrup_Age_Tested = ?, Ratio_Temprature = ?, Ratio_Pressure = ?," +
                        " Ratio_Gas_Volume = ?, Purity_In_Spec = ?, Purity_Tested = ?, Water = ?," +
                        " Degrees = ?, Sensory = ?, Chlorine = ?, Old_Compressor = ?, New_Compressor = ?," +
                        " Alkininity = ?,Post=0, barcode =?, " +
                        " metal = ?, SubStatusCode =?, " +
                        " StatusCode =?, " +
                        " PrimaryReasonCode =?, " +
                        " SecondaryReasonCode =?, " +
                        " remark = ?, TechnicianCode =?, " +
                        " ApperanceText = ?, Weight = ?" +
                        " where TicketId = ? ";

                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(RatioInspect, RatioTested,
                        Syrup_Press_Inspect, Syrup_Press_Tested, Syrup_Age_Inspect,
                        Syrup_Age_Tested, Ratio_Temprature, Ratio_Pressure,
                        Ratio_Gas_Volume, Purity_In_Spec, Purity_Tested, Water,
                        Degrees, Sensory, Chlorine, strOldCompressor, strNewCompressor,
                        Alkininity, Global.barcode,
                        Global.metal, Global.strSubStatusCode,
                        Global.strWorkStatusCode,
                        Global.strPrimaryReasonCode,
                        Global.strSecondaryReasonCode,
                        remark, Global.struserCode,
                        ApperanceText, Weight,
                        Global.strCurrentTicketNo));
                }


                sqldb_query = "Update TicketMaster Set Status = 2 where TicketId = ?";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.strCurrentTicketNo));
                sqldb_query = "Update TicketStatus set  Lat = ?, Long = ? where  TicketId = ?";

                sqldb.ExecSQL(sqldb_query, SqlBindArgs(strLat, strLong, Global.strCurrentTicketNo));
            }

            catch (SQLiteException ex)
            {
                str = ex.Message;
            }
            // Clearing the shared barcode here, outside the try, means the next entry starts
            // without a carried-over barcode even when this save failed.
            Global.barcode = "";
            return str;

        }


        /// <summary>
        /// Sends a single sync-log record to the remote RetailOrder service. The record holds the
        /// user, app version and the device's manufacturer, model and OS release. Returns "" on
        /// success or a prefixed exception message, also stored in sqldb_message.
        /// </summary>
        public string insertSyncLog()
        {
            sqldb_message = "";
            string strMsg;

            try
            {
                sqldb_message = "";


                // Any pending Global.InsertLogMsg is taken and cleared before the service call, so
                // a failed call does not put it back; with nothing pending, "Done" is sent.
                if (Global.InsertLogMsg.Length > 0)
                {
                    strMsg = Global.InsertLogMsg;
                    Global.InsertLogMsg = "";
                }
                else
                {
                    strMsg = "Done";
                }


                RetailOrder.Service1 ws = new RetailOrder.Service1();
                RetailOrder.InsertSyncLog ins = new RetailOrder.InsertSyncLog();
                ins.MobileNo = Global.strMobileNo;
                ins.UserCode =Global.struserCode;
                ins.SyncVersion = Global.appNameVersionValue;
                ins.Manufacturer = Android.OS.Build.Manufacturer;
                ins.Model = Android.OS.Build.Model;
                ins.Version = Android.OS.Build.VERSION.Release;
                ins.LogMsg = strMsg;             

                RetailOrder.InsertSyncLog res = ws.CreateSyncLog(ins);

           
            }
            catch (Exception ex)
            {
                sqldb_message = "Insert Sync" + ex.Message;

            }

            return sqldb_message;

        }

        /// <summary>
        /// Asks the remote service for version records for this data area and user, and copies the
        /// first record's VersionNumber into Global.strversionname. With an empty result, or on any
        /// exception (including a null array), the previous value stays and nothing is reported.
        /// </summary>
        public void getVersionName()
        {
            sqldb_message = "";

            try
            {
                RetailOrder.Service1 ws = new RetailOrder.Service1();

                RetailOrder.VersionMaster_Xam[] vmVersionMaster = ws.GetVersion(Global.DATAAREAID,Global.strUserId);

                if (vmVersionMaster.Length > 0)
                {
                    Global.strversionname = vmVersionMaster[0].VersionNumber;
                }
            }
            catch (Exception)
            {

                
            }

           
        }

        /// <summary>
        /// Inserts a TicketMasterNew row from the given fields inside an immediate transaction,
        /// unless a row already exists. In that case nothing is written, the transaction still
        /// commits, and "" is returned. A SQLiteException rolls back once the transaction has begun
        /// and returns the message.
        /// </summary>
        public string InsertTicketMasterMobile(string ticketID, string DataareaID, string assetID, string MODELNO, string MODELDESCRIPTION, string EQUIPMENTSGROUP,
          string EQUIPMENTSGROUPNAME, int STATUS, string BARCODE, string ChangeInBarcode,
         string MetalTagId, string ChangeInMetaltag,
         string SUPPLIERSERIALNO,
         string UNITCODE,
         string CUSTNAME,
         string CUSTCITY,
         string CUSTADD,
         string CUSTCONTACTNO,
         string Remark, string workOrderType,
            int Post)
        {
            string str = "";
            ICursor cur = null;
            int chkvalue = 0;
            bool inTransaction = false;
            ConnectDB();
            try
            {
                // The existence check keys on Global.strCurrentTicketNo, not on the ticketID
                // argument, and runs before the transaction begins.
                sqldb_query = "Select * from TicketMasterNew where TicketId = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(Global.strCurrentTicketNo));
                if (cur != null)
                {
                    if (cur.Count > 0)
                    {
                        chkvalue = 2;
                    }
                    else
                    {
                        chkvalue = 1;
                    }

                }
                else
                {
                    chkvalue = 1;
                }

                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                inTransaction = true;

                if (chkvalue == 1)
                {
                    // Customer arguments go into the ServiceLoc columns (CUSTNAME into
                    // ServiceLocName, CUSTCITY into ServiceLocCity, and so on). OutletMismatch is
                    // always 'YES', and the created time comes from Global.TicketCreatedDateTime.
                    sqldb_query = "insert into TicketMasterNew(TicketId , DATAAREAID , " +
                    "AssetsId , ModelNo, ModelDescription, EquipmentGroupCode,   " +
                    "EquipmentGroupName, Status, BarCode, ChangeInBarCode,  " +
                    "MetalTagId, ChangeInMetalTag, "+
                    "SUPPLIERSERIALNO, ServiceLocName, ServiceLocCity, ServiceLocAdd, " +
                    "ServiceLocContact, Remarks, WorkOrderTypeId, TicketCreatedDateTime, OutletMismatch, Post) values " +
                    "(?,?,?,?,?,?," +
                    "?,?,?,?," +
                    "?,?," +
                    "?,?,?,?," +
                    "?,?,?, ?, 'YES',?)";
                    sqldb.ExecSQL(sqldb_query, SqlBindArgs(ticketID, DataareaID, assetID, MODELNO, MODELDESCRIPTION, EQUIPMENTSGROUP,
                    EQUIPMENTSGROUPNAME, STATUS, BARCODE, ChangeInBarcode,
                    MetalTagId, ChangeInMetaltag,
                    SUPPLIERSERIALNO, CUSTNAME, CUSTCITY, CUSTADD,
                    CUSTCONTACTNO, Remark, workOrderType, Global.TicketCreatedDateTime, Post));
                }
                cur.Close();
                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
            }

            catch (SQLiteException ex)
            {
                if (inTransaction)
                {
                    sqldb_query = "RollBack";
                    sqldb.ExecSQL(sqldb_query);
                }
                str = ex.Message;
            }
            return str;

        }


        /// <summary>
        /// Returns the SlabMaster rows whose SLAB equals the given value, or null if the query
        /// threw. The caller must close the cursor.
        /// </summary>
        public ICursor fetchSlabMaster(string slab)
        {

            ICursor cur = null;
            try
            {
                sqldb_query = "Select * from SlabMaster  where SLAB  = ?";

                cur = sqldb.RawQuery(sqldb_query, SqlArgs(slab));
            }
            catch (SQLiteException ex)
            {
                string str = ex.Message;
            }
            return cur;
        }

        /// <summary>
        /// Returns every ConfigInfo row unfiltered, or null if the query threw. The caller reads
        /// the needed column and must close the cursor.
        /// </summary>
        public ICursor getDataAreaID()
        {
            ICursor cur = null;
            try
            {
                sqldb_query = "Select * from ConfigInfo";
                cur = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException ex)
            {
                string str = ex.Message;
            }
            return cur;
        }

        /// <summary>
        /// Inserts a customer detail row stamped with Global.DATAAREAID, inside an immediate
        /// transaction. There is no duplicate check, so each call adds a row. A SQLiteException
        /// rolls back if the transaction had begun and returns the message.
        /// </summary>
        public string InsertCustomerDetailMobile(
         string CUSTADD,
         string CUSTCITY,
         string CUSTNAME,
         string ServiceLocAdd,
         string ServiceLocContact,
         string ticketID, int Post)
        {

            string str = "";
            bool inTransaction = false;
            ConnectDB();
            try
            {

                sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
                sqldb.ExecSQL(sqldb_query);
                inTransaction = true;

                // Post is bound as text like every other value; the argument order follows the
                // column list, not the parameter order of the method.
                sqldb_query = "insert into CustomerDetailMobile(DATAAREAID , CUSTNAME, CUSTCITY , CUSTADD, ServiceLocContact, ServiceLocAdd, Post) values (?,?,?,?,?,?,?)";
                sqldb.ExecSQL(sqldb_query, SqlBindArgs(Global.DATAAREAID, CUSTNAME, CUSTCITY, CUSTADD, ServiceLocContact, ServiceLocAdd, Post));

                sqldb_query = "COMMIT TRANSACTION";
                sqldb.ExecSQL(sqldb_query);

            }

            catch (SQLiteException ex)
            {
                if (inTransaction)
                {
                    sqldb_query = "RollBack";
                    sqldb.ExecSQL(sqldb_query);
                }
                str = ex.Message;
            }
            return str;

        }




    }
}
