/*
 * Holds process-wide static state shared across screens, plus SQLite helpers for the Image table,
 * which keeps signature images per ticket. The helpers build their filters from the current ticket
 * number and image value in Global, so callers must set those first. Each helper runs on the
 * shared sqldb connection and stores its SQL text in sqldb_query. The update returns any failure
 * as a message string, while the query methods return a cursor, or null if the query throws.
 */
using System;
using Java.Math;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Content.PM;
using System.Security.Cryptography;
using Java.Security;
using Java.Lang;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Java.Security.Spec;
using Java.Interop;

namespace CyvoLio
{
    partial class database
    {
        /// <summary>
        /// All members are static, so every screen reads and writes the same values and an instance
        /// carries no data. Values last only for the process and return to these defaults when it
        /// restarts.
        /// </summary>
        public struct Global	
        {
            // Customer details 
            public static string metal = "";
            public static string barcode = "";

            //Mobile Login
            public static string strMobileNo = "";
            public static string strRecId = "";
            public static string strUserId = "";
            public static string strUserPassword = "";
            public static string strDealerCode = "";
            public static string strDealerName = "";
            public static string struserCode = "";
            public static string struserName = "";
            public static string strstate = "";
            public static string strArea = "";

            public static bool userAuthenticated = false;
            public static bool userInfoTableExists = false;
            /// <summary>
            /// Starts at 1 Jan 1900 until a logon assigns it.
            /// </summary>
            public static DateTime lastLogonDateTime = Convert.ToDateTime("01 Jan 1900");
            public static bool syncErrorExists = true;
            /// <summary>
            /// Placeholder banner; startup replaces it with the full Live or UAT text, including
            /// the installed version.
            /// </summary>
            public static string appNameVersion = "Welcome to CyvoLio Live Mobile Application\n" + "(Version ";
            /// <summary>
            /// Overwritten at startup with the installed package's version name.
            /// </summary>
            public static string appNameVersionValue = "1.0.0";
            
            //sql db details
            public static string strSQLDBName = "";

            //Beat Details
            public static string strBeatCode = "";
            public static string strBeatName = "";

            public static string InsertLogMsg = "";
            public static string strLastSyncdate = "";

            public static string strForgetPassword = "";

            public static string strCurrentCustomerCode = "";
            public static string strCurrentCustomerName = "";
            public static string strCurrentApproveStatus = "";
            public static string strCurrentPriceGroup = "";
            public static string strCurrentOrderHeader = "";
            public static string strCurrentCustomerGroup = "";
            public static string strSiteCode = "";
            public static string strCurrentTicketNo = "";
            public static string strCurrentSchemeDiscountType = "";
            public static int intUserBlocked = 0;
            public static int intLoginType = 0;
            public static int intProjectType = 0;
            public static int intuserType = 0;
            public static int intdateType = 0;
            public static int intSyncType = 0;
            public static int intSchemeCalculated = 0;
            public static int intFreeItemGroup = 0;
            public static int OTP = 0;
            public static string strSchemeCode = "";
            public static string strOrderFlag = "";

            public static string strCurrentAttStatus = "";
            public static string strAttendanceAvailableMsg = "";

            public static string strPrimaryReasonCode = "";
            public static string strSecondaryReasonCode = "";
            public static string strCaseSolved = "";
            public static string strOTP = "";
            public static float flval = 700;

            public static string strCurrentPartCode = "";
            public static string strCurrentPartName = "";

            public static string strCurrentImageValue = "";
            public static string strSubStatusCode = "";
            public static string strWorkStatusCode = "";

            public static byte[] bytePic = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            /// <summary>
            /// Server version name. Empty means none is known yet; in that case startup adopts the
            /// installed version and goes to login.
            /// </summary>
            public static string strversionname = "";
            public static string DATAAREAID = "";
            public static string AREA = "Select";
            public static string TYPE = "Select";
            public static int INTAREA = 0x30;
            public static int INTTYPE = 0x30;
            public static int SIGNCOUNT = 0;
            public static int COUNT = 0;
            public static string ServiceLocName = "";
            public static string ServiceLocAdd = "";
            public static string ServiceLocContact = "";
            public static string ServiceLocCity = "";

            public static string misMatch = "";
            public static bool isOutLetMisMatch = false;
            public static bool isMobile = false;
            public static string EQUIPMENTGROUPCODE_MOBILE = "";

            public static string latGlobal = "";
            public static string lngGlobal = "";
            public static string CreatedDate = "";
            public static string TicketCreatedDateTime = "";
            public static bool sendTODO = true;
            public static string strPrimaryReasonName = "";
            public static string strSecondaryReasonName = "";
            /// <summary>
            /// Empty arrays rather than null, so Length is 0 before any values are loaded.
            /// </summary>
            public static string[] spinnerSubStatusValue = new string[] { };
            public static string[] spinnerWorkStatusValue = new string[] { };
            /// <summary>
            /// Selects the Live or UAT welcome text at startup.
            /// </summary>
            public static bool isLive = true;
            
        }

        /// <summary>
        /// Sets the image and ticket of the row whose TicketId equals the current ticket number
        /// joined to the current image value, limited to rows already under the current ticket.
        /// Example: ticket T1 with image value S targets TicketId T1S. Returns an empty string on
        /// success; otherwise it returns the error text, prefixed 8 for SQLite errors or 9 for
        /// others.
        /// </summary>
        public string UpdateSignaturePadImage(string temp_inBase64, string ticket)
        {
            // Cleared first so a message left by an earlier call is not returned as a failure.
            sqldb_message = "";

            try
            {
                sqldb_query = " Update Image set "
                + " ImageId=?"
                + ",Ticket = ?"
                + " where TicketId = ?"
                + " and  Ticket = ? ";
                // Null arguments are sent as empty strings. In the TicketId concatenation, C#
                // already treats null as empty, so two null parts give an empty TicketId.
                sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[]
                {
                    temp_inBase64 ?? "",
                    ticket ?? "",
                    database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue,
                    database.Global.strCurrentTicketNo ?? ""
                });
            }
            catch (SQLiteException f)
            {
                sqldb_message += "8 ";
                sqldb_message += f.Message;
            }
            catch (System.Exception r)
            {
                sqldb_message += "9 ";
                sqldb_message += r.Message;
            }

            return sqldb_message;
        }

        /// <summary>
        /// Targets posted rows whose TicketId ends in 06. On SQLiteException the message is dropped
        /// and null is returned, so callers must check for null before using the cursor.
        /// </summary>
        public ICursor DeleteSignatureImage()
        {
            ICursor itmCursor = null;

            try
            {
                sqldb_query = "delete from Image "
                + " where Post = 1 "
                + " and TicketId  LIKE '%06' ";

                itmCursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException Ssql)
            {
                string strMsg = Ssql.Message;
            }

            return itmCursor;
        }

        /// <summary>
        /// Returns unposted, not-deleted images for the current ticket. The constant 1 aliased as
        /// _id supplies the _id column that Android cursor adapters require, so every row gets the
        /// same id. A null current ticket is sent as an empty string and matches only rows with an
        /// empty Ticket. Returns null if the query throws.
        /// </summary>
        public ICursor fetchImageSign()
        {
            ICursor itmCursor = null;

            try
            {
                sqldb_query = "Select  1 _id, TicketId,Ticket,ImageId "
                    + " from Image "
                    + " where Post = 0 and del=0 and "
                    + " Ticket = ?";

                itmCursor = sqldb.RawQuery(sqldb_query, new string[] { database.Global.strCurrentTicketNo ?? "" });
            }
            catch (SQLiteException Ssql)
            {
                string strMsg = Ssql.Message;
            }

            return itmCursor;

        }

        /// <summary>
        /// Returns all unposted images across tickets, without the del and ticket filters that
        /// fetchImageSign applies. It uses the same _id column and also returns null if the query
        /// throws.
        /// </summary>
        public ICursor fetchImageDeleteNew()

        {
            ICursor itmCursor = null;

            try
            {
                sqldb_query = "Select  1 _id, TicketId,Ticket,ImageId "
                    + " from Image "
                    + " where Post = 0 ";

                itmCursor = sqldb.RawQuery(sqldb_query, null);
            }
            catch (SQLiteException Ssql)
            {
                string strMsg = Ssql.Message;
            }

            return itmCursor;

        }

    }
}
