/*
 * Runs the SQLite reads and writes behind a service-ticket workflow. It reads a ticket's asset,
 * customer, appearance-check and part rows, serves lookup lists for reasons and statuses, and
 * produces report counts. It writes appearance checklists, images, status history and approvals.
 * Almost every statement is keyed by Global.strCurrentTicketNo, so callers must set that ticket
 * number first, and each method stores its SQL text in the shared sqldb_query field before running
 * it on sqldb. Cursor methods hand back an open ICursor that the caller must close, or null when
 * SQLite throws. Most write methods return an empty string on success and the exception message on
 * failure, and the approval and master updates run inside BEGIN IMMEDIATE transactions that are
 * rolled back on SQLiteException.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Database;
using Android.Widget;
using System.Data;
using Android.Graphics;
using Android.Provider;
using Android.Database.Sqlite;

namespace CyvoLio
{
	partial class database
	{
		/// <summary>
		/// Converts a bind value to text for RawQuery and ExecSQL: null becomes an empty string
		/// rather than SQL NULL, and any other value uses its ToString.
		/// </summary>
		private static string SqlArg(object value)
		{
			return value == null ? "" : value.ToString();
		}

		///<summary>
		///Get  AssetDetails
		///</summary>
		public ICursor fetchAssetDetailNew()
		{
			// The constant "1 _id" column gives each row the _id column that Android cursor
			// adapters require, with the same value 1 on every row. If RawQuery throws
			// SQLiteException, mcur stays null and null is returned, so callers must check before
			// reading and must close any cursor they receive.
			ICursor mcur =null;
			try
			{
				sqldb_query = @"Select 1 _id, B.AssetsId, B.ModelNo, B.ModelDescription, B.BarCode, B.MetalTagId from TicketMaster B " +
					" where B.TicketId = ? ";

				// Reads the asset fields of the current ticket from TicketMaster, with the ticket
				// number bound as a parameter rather than concatenated into the SQL.
				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		/// <summary>
		/// Same lookup against TicketMasterNew, which also carries the equipment group code and
		/// name, remarks and supplier serial number.
		/// </summary>
		public ICursor fetchAssetDetailTicketMasterNew()
		{
			ICursor mcur = null;
			try
			{
				sqldb_query = @"Select 1 _id, B.AssetsId, B.EquipmentGroupCode , B.Remarks, B.EquipmentGroupName, B.SUPPLIERSERIALNO, B.ModelNo, B.ModelDescription, B.BarCode, B.MetalTagId from TicketMasterNew B " +
					" where B.TicketId = ? ";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		//To get Work order Type//
		public string fetchWorkOrderType()
		{
			// Returns the first row's WorkOrderTypeId as text. It returns an empty string when the
			// ticket has no TicketMasterNew row, and the SQLiteException message when the query
			// fails, so a caller sees that message in place of a type id.
			string strFetchValue = "";
			ICursor mCur = null;
			try
			{
				sqldb_query = "select WorkOrderTypeId from TicketMasterNew where ticketid = ?";
				mCur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
				if (mCur != null)
				{
					if (mCur.Count > 0)
					{
						mCur.MoveToFirst();
						strFetchValue = mCur.GetString(mCur.GetColumnIndexOrThrow("WorkOrderTypeId"));
					}
					// Closed here because this method consumes the cursor itself instead of
					// returning it.
					mCur.Close();
				}
			}
			catch (SQLiteException SQLex)
			{
				strFetchValue = SQLex.Message;
			}
			return strFetchValue;
		}
		///<summary>
		///Get ApperanceMaster from database
		///</summary>
		public ICursor fetchApperanceMaster(String strresult)
		{
			ICursor mcur =null;
			try
			{
				string[] args;
				// An empty search lists every appearance check recorded for the current ticket;
				// any other value, including null, takes the filtered branch. With null, SqlArg
				// binds '' and the pattern becomes '%%', which matches every non-null name.
				if(strresult == "")
				{
					// The CASE shows stored Status 0 as 'No' and 1 as 'Yes', and any other value
					// as NULL. The inner join drops entry rows whose APPEARANCECODE has no
					// AppearanceMaster row.
					sqldb_query = @"Select 1 _id,A.TicketId, A.APPEARANCECODE, A.WEIGHT,B.APPEARANCENAME, "+
						"  case when Status = 0 then 'No' when Status = 1 then 'Yes' end as Status "+
								  " from TicketAppearanceEntry A inner join AppearanceMaster B on A.APPEARANCECODE = B.APPEARANCECODE where A.TicketId = ? ";
					args = new string[] { SqlArg(Global.strCurrentTicketNo) };
				}
				else
				{
					// The search text is bound and then wrapped with % on both sides in SQL, so
					// "crack" matches any name containing crack. SQLite LIKE ignores case for
					// ASCII letters, and any % or _ in the input act as wildcards.
					sqldb_query = @"Select 1 _id,A.TicketId, A.APPEARANCECODE, A.WEIGHT,B.APPEARANCENAME, "+
						"  case when Status = 0 then 'No' when Status = 1 then 'Yes' end as Status "+
								  " from TicketAppearanceEntry A inner join AppearanceMaster B on A.APPEARANCECODE = B.APPEARANCECODE where A.TicketId = ? and B.APPEARANCENAME like '%' || ? || '%' ";
					args = new string[] { SqlArg(Global.strCurrentTicketNo), SqlArg(strresult) };
				}
				
				mcur = sqldb.RawQuery(sqldb_query, args);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		public ICursor fetchApperanceMasterMobile(string EQUIPMENTGROUPCODE)
		{
			ICursor mcur = null;
			try
			{
				// Runs the same unfiltered query as the empty-search case of fetchApperanceMaster,
				// for Global.strCurrentTicketNo.
				sqldb_query = @"Select 1 _id,A.TicketId, A.APPEARANCECODE, A.WEIGHT,B.APPEARANCENAME, " +
					"  case when Status = 0 then 'No' when Status = 1 then 'Yes' end as Status " +
							  " from TicketAppearanceEntry A inner join AppearanceMaster B on A.APPEARANCECODE = B.APPEARANCECODE where A.TicketId = ? ";
				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });

			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		///<summary>
		///Get Customer Detail 
		///</summary>
		public ICursor fetchCustomerDetail()
		{
			ICursor mcur =null;
			try
			{
				// Renames TicketMaster columns to the names callers read: CustCity fills both AREA
				// and CITY, and CustomerType and CustomerTypeName are the constants '0' and ''.
				sqldb_query = @"Select 1 _id,A.CustCode as CUSTOMERCODE, A.CustName AS CUSTOMERNAME, A.CustAdd AS ADDRESS,"+
					" A.CustCity AS AREA, A.CustCity AS CITY, A.ContactNo AS PHONENO, '0' AS CustomerType,  '' AS CustomerTypeName "+
					" from TicketMaster A "+
					" where A.TicketId = ? ";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		///<summary>
		///Get Yes No Code and Name
		///</summary>
		public ICursor fetchYesNo()
		{
			ICursor mcur =null;
			try
			{
				// Builds the two-row No/Yes list from literals without reading a table, so
				// RawQuery gets null arguments. Code 0 is No and 1 is Yes, the same mapping the
				// appearance queries apply to Status.
				sqldb_query = @"Select 1 _id, 0 as Code, 'No' as Name union all " +
					" Select 1 _id, 1 as Code, 'Yes' as Name " +
								" ";

				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		///<summary>
		///Get None Fail Pass Code and Name
		///</summary>
		public ICursor fetchYesNoNew()
		{
			ICursor mcur = null;
			try
			{
				// Literal three-row list: Code 0 is None, 1 is Fail and 2 is Pass.
				sqldb_query = @"Select 1 _id, 0 as Code, 'None' as Name union all " +
					" Select 1 _id, 1 as Code, 'Fail' as Name  union all " +
					" Select 1 _id, 2 as Code, 'Pass' as Name " ;

				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		///<summary>
		///Get pending ticket count from database
		///</summary>
		public string fetchTicketCount()
		{
			string strFetchValue = "";
			ICursor mCur = null;
			try
			{
				// Adds the count of tickets with Status 1 or 2 in TicketMaster to the same count
				// in TicketMasterNew; for example, 3 such rows in one table and 2 in the other
				// give "5". The value is read with GetString, so the number comes back as text, or
				// the exception message comes back on failure.
				sqldb_query = "select 1 _id,((Select ifnull(count(TicketId),'0') As Ticket from TicketMaster A WHERE A.Status in (1,2)) + (Select ifnull(count(TicketId),'0') As Ticket from TicketMasterNew A WHERE A.Status in (1, 2)) ) as Ticket";
				mCur = sqldb.RawQuery(sqldb_query, null);
				if (mCur != null)
				{
					if (mCur.Count > 0)
					{
						mCur.MoveToFirst();
						strFetchValue = mCur.GetString(mCur.GetColumnIndexOrThrow("Ticket"));
					}
					mCur.Close();
				}
			}
			catch (SQLiteException SQLex)
			{
				strFetchValue = SQLex.Message;
			}
			return strFetchValue;
		}
		
		public ICursor FetchPartName(String strresult)
		{
			ICursor mcur = null;
			try
			{
				string[] args = null;
				// An empty search returns the whole AccessoryMaster list with no bind arguments. A
				// non-empty or null value filters ACCESSORYNAME by substring, with the pattern
				// built in SQL around the bound value.
				if (strresult == "")
				{
					sqldb_query = @"Select 1 _id, ACCESSORYCODE, ACCESSORYNAME from AccessoryMaster";
				}
				else
				{
					sqldb_query = @"Select 1 _id, ACCESSORYCODE, ACCESSORYNAME from AccessoryMaster" +
						" where ACCESSORYNAME like ('%' || ? || '%') ";
					args = new string[] { SqlArg(strresult) };
				}

				mcur = sqldb.RawQuery(sqldb_query, args);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		
		public ICursor fetchPartEntry()
		{
			ICursor mcur = null;
			try
			{
				// Lists the parts recorded against the current ticket with their names; the inner
				// join omits entries whose AccessoryCode is missing from AccessoryMaster.
				sqldb_query = @"Select 1 _id, A.TicketId, A.AccessoryCode, A.Quantity,B.ACCESSORYNAME from TicketAccessoryEntry A " +
					" inner Join AccessoryMaster B on A.AccessoryCode = B.ACCESSORYCODE " +
					"where A.TicketId = ? ";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		public ICursor fetchApperanceDetail()
		{
			ICursor mcur = null;
			try
			{
				// Summarises the appearance checks marked Status 1 as the count of distinct codes
				// and the total weight. Two checked codes of weight 2 and 3 give Appernace 2 and
				// Weight 5. With no checked rows the aggregate still returns one row, with
				// Appernace 0 and Weight NULL.
				sqldb_query = @"Select 1 _id,count(distinct APPEARANCECODE) as Appernace, Sum(WEIGHT) as Weight from " +
					" TicketAppearanceEntry A where TicketId = ? and Status = 1";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}


		///<summary>
		///Get Primary Reason from Database 
		///</summary>
		public ICursor FetchPrimaryReasonCode(string strsearch)
		{
			ICursor mcur =null;
			try
			{
				string[] args = null;
				// Same empty-versus-substring search as FetchPartName, applied to
				// PRIMARYREASONNAME.
				if(strsearch == "")
				{
					sqldb_query = @"Select 1 _id, PRIMARYREASONCODE, PRIMARYREASONNAME from PrimaryReasonMaster";

				}
				else
				{
					sqldb_query = @"Select 1 _id, PRIMARYREASONCODE, PRIMARYREASONNAME from PrimaryReasonMaster where"+
						" PRIMARYREASONNAME like ('%' || ? || '%')";
					args = new string[] { SqlArg(strsearch) };
				}



				mcur = sqldb.RawQuery(sqldb_query, args);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		public ICursor FetchSubStatusMaster(string strStatusCode)
		{
			ICursor mcur = null;
			try
			{
				string[] args = null;
				// Empty input lists all sub-statuses; otherwise only those whose StatusCode equals
				// the given code are listed. Because _id is the constant 1, DISTINCT collapses
				// rows that repeat the same SubStatusCode and SubStatusName.
				if (strStatusCode == "")
				{
					sqldb_query = @"Select distinct 1 _id, SubStatusCode, SubStatusName from SubStatusMaster ";

				}
				else
				{
					sqldb_query = @"Select distinct 1 _id, SubStatusCode, SubStatusName from SubStatusMaster where"+
						" StatusCode = ? ";
					args = new string[] { SqlArg(strStatusCode) };
				}



				mcur = sqldb.RawQuery(sqldb_query, args);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		public ICursor FetchWorkStatusMaster()
		{
			ICursor mcur = null;
			try
			{
				// Returns the full WorkStatusMaster list with no filter.
				sqldb_query = @"Select 1 _id, StatusCode, StatusName from WorkStatusMaster ";
				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		public ICursor FetchSecondaryReasonCode(string strSearch)
		{
			ICursor mcur =null;
			try
			{
				string[] args = null;
				// Substring search over REASONMASTERNAME, in the same form as the primary reason
				// search.
				if(strSearch == "")
				{
					sqldb_query = @"Select 1 _id, REASONMASTERCODE, REASONMASTERNAME from SecondaryReasonMaster";

				}
				else
				{
					sqldb_query = @"Select 1 _id, REASONMASTERCODE, REASONMASTERNAME from SecondaryReasonMaster" +
						" where REASONMASTERNAME like ('%' || ? || '%')";
					args = new string[] { SqlArg(strSearch) };
				}

				mcur = sqldb.RawQuery(sqldb_query, args);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		///<summary>
		///Complain Summary Data
		///</summary>
		public ICursor fetchSaveTicket()
		{
			ICursor mcur = null;
			try
			{
				// Returns every TechnicianEntryNew column for the current ticket plus the primary
				// and secondary reason names. The left joins keep the entry when a reason code is
				// empty or unknown, leaving that name NULL.
				sqldb_query = @"Select 1 _id,A.*,B.PRIMARYREASONNAME,C.REASONMASTERNAME from TechnicianEntryNew A "+
					" Left Join PrimaryReasonMaster B on A.PrimaryReasonCode  = B.PRIMARYREASONCODE "+
					" Left Join SecondaryReasonMaster C on A.SecondaryReasonCode  = C.REASONMASTERCODE where"+
					" TicketId = ?";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		public ICursor fetchSaveTicketMobile()
		{
			ICursor mcur = null;
			try
			{
				// Returns all TicketMasterNew columns for the current ticket after the constant
				// _id.
				sqldb_query = @"Select 1 _id, * from TicketMasterNew " +
					" where TicketId = ?";

				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		public ICursor fetchCursorImage()
		{
			ICursor mcur = null;
			try
			{
				// Matches CompetitorDetail.RetailerCode against the current ticket number.
				sqldb_query = @"Select 1 _id,* from CompetitorDetail A where RetailerCode = ?";
				mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		public ICursor fetchAreawiseticketcount()
		{
			ICursor mcur =null;
			try
			{
				// Counts distinct pending tickets (Status 1 or 2) in TicketMaster per CustCity,
				// one row per city, with no date limit.
				sqldb_query = @" Select 1 _id,A.CustCity as AREA, count(distinct A.TicketId) as TICKETCount from TicketMaster A "+
					" WHERE Status in (1,2) GROUP BY A.CustCity ";
				
				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}
		///<summary>
		///Get Area wise Ticket
		///</summary>
		public ICursor fetchAreawiseticketReport(string strTicketFromDate, string strTicketToDate)
		{
			ICursor mcur =null;
			try
			{
				// Convert.ToDateTime parses with the current culture. A string it cannot parse
				// throws FormatException, which the SQLiteException handler does not catch, so
				// that exception reaches the caller. Both dates become eight digits in year,
				// month, day order, so text comparison orders them like dates.
				string strFromDate = Convert.ToDateTime(strTicketFromDate).ToString("yyyyMMdd");
				string strToDate = Convert.ToDateTime(strTicketToDate).ToString("yyyyMMdd");

				// The formatted dates are pasted into the SQL as quoted literals. BETWEEN is
				// inclusive, so tickets dated on either end date count, provided ticketdate holds
				// the same yyyyMMdd form.
				sqldb_query = @"  Select 1 _id,A.CustCity as AREA, count(distinct A.TicketId) as TICKETCount from TicketMaster A "+
					" WHERE  ticketdate between '"+strFromDate+@"'  and '"+strToDate+@"' "+
					" and A.Status in (1,2)  GROUP BY A.CustCity ";

				

				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		//To get ticket counts by status//
		public ICursor fetchReportDetail(string strTicketFromDate, string strTicketToDate)
		{
			ICursor mcur = null;
			try
			{
				string strFromDate = Convert.ToDateTime(strTicketFromDate).ToString("yyyyMMdd");
				string strToDate = Convert.ToDateTime(strTicketToDate).ToString("yyyyMMdd");

				// Always returns four rows, one per label, because each count subquery yields a
				// row even when nothing matches. Pending and Complete use TicketMaster Status 1–2
				// and 3 filtered on ticketdate. Failed and To be Sent use TechnicianEntryNew rows
				// filtered on Approveddatetext, which the two technician update methods write as
				// yyyyMMdd.
				sqldb_query = @" Select 1 _id,'Pending' As Type, count(distinct A.TicketId) as TicketValue from TicketMaster A "+
					" where Status in (1,2) and  ticketdate between  '"+strFromDate+@"' and '"+strToDate+@"' " +
					" Union All " +
					" Select 1 _id,'Complete' As Type, count(distinct A.TicketId) as TicketValue from TicketMaster A " +
					" where Status in (3) and  ticketdate between '"+strFromDate+@"' and '"+strToDate+@"' " +
					" Union All " +
					" Select 1 _id,'Failed' As Type, count(distinct A.TicketId) as TicketValue from TechnicianEntryNew A " +
					" where StatusCode =3 and Approved = 1 and  Approveddatetext between '"+strFromDate+@"' and '"+strToDate+@"' " +
					" Union All " +
					" Select 1 _id,'To be Sent' As Type, count(distinct A.TicketId) as TicketValue from TechnicianEntryNew A " +
					" where Approved =1 and Post = 0 and  Approveddatetext between '"+strFromDate+@"' and '"+strToDate+@"' " +
					" ";



				mcur = sqldb.RawQuery(sqldb_query, null);
			}
			catch (SQLiteException SQLex)
			{
				string SQLmessage = SQLex.Message;
			}
			return mcur;
		}

		//----------------------Insert----------------------
		///<summary>
		///Insert Ticket Appearance Entry
		///</summary>
		public string InsertTicketApperanceEntry()
		{
			string sqldb_message = "";
			ICursor mcur = null;
			ICursor mcur1 = null;
			int counter = 0;
			try
			{
				// First checks whether the current ticket already has appearance rows. counter
				// becomes 2 if it does and 1 if not, and only 1 leads to seeding, so repeated
				// calls do not duplicate the checklist.
				sqldb_query = @"Select 1 _id,TicketId from TicketAppearanceEntry A where TicketId = ?";
				mcur1 = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
				if (mcur1 != null)
				{
					if (mcur1.Count > 0)
					{
						counter = 2;
					}
					else
					{
						counter = 1;
					}
				}
				else
				{
					counter = 1;
				}
				mcur1.Close();

				if (counter == 1)
				{
					// Picks the AppearanceMaster rows whose EQIPMENTGROUPCODE matches an equipment
					// group recorded for this ticket in TicketMaster.
					sqldb_query = @"Select 1 _id,APPEARANCECODE, APPEARANCENAME, WEIGHT from AppearanceMaster A "+
						" Where A.EQIPMENTGROUPCODE in  (SELECT DISTINCT EQUIPMENTGROUPCODE FROM TicketMaster where Ticketid = ?)";
					mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
					if (mcur != null)
					{
						if (mcur.Count > 0)
						{

							mcur.MoveToFirst();
							// Inserts run one at a time outside a transaction. If one fails, the
							// rows already inserted stay, and the next call finds them and skips
							// seeding.
							do
							{
								// Each master row becomes one entry for the current ticket and
								// technician, carrying its code and default weight. Status, Save,
								// Approve and Post all start at 0, and Status 0 shows as 'No' in
								// fetchApperanceMaster.
								sqldb_query = "insert into TicketAppearanceEntry (TicketId, APPEARANCECODE, WEIGHT, TechnicianCode, "
								+ " Status, Save,Approve, Post) values "
								+ "(?,?,?,?,0,0,0,0)";
								sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(mcur.GetString(mcur.GetColumnIndexOrThrow("APPEARANCECODE"))), SqlArg(mcur.GetString(mcur.GetColumnIndexOrThrow("WEIGHT"))), SqlArg(Global.struserCode) });


							}
							while (mcur.MoveToNext());
						}
						mcur.Close();
					}
				}
			}
			catch (SQLiteException SQLex)
			{
				sqldb_message = SQLex.Message;
			}

			// Returns an empty string on success, including when nothing was seeded, or the
			// SQLiteException message.
			return sqldb_message;
		}

		//To insert Ticket Appearance Entry for mobile//
		public string InsertTicketApperanceEntryMobile(string EQUIPMENTGROUPCODE)
		{
			string sqldb_message = "";
			ICursor mcur = null;
			ICursor mcur1 = null;
			int counter = 0;
			try
			{
				// Same existence check and seeding as InsertTicketApperanceEntry, except that the
				// master rows are chosen by the EQUIPMENTGROUPCODE argument instead of the
				// ticket's TicketMaster group.
				sqldb_query = @"Select 1 _id,TicketId from TicketAppearanceEntry A where TicketId = ?";
				mcur1 = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
				if (mcur1 != null)
				{
					if (mcur1.Count > 0)
					{
						counter = 2;
					}
					else
					{
						counter = 1;
					}
				}
				else
				{
					counter = 1;
				}
				mcur1.Close();

				if (counter == 1)
				{
					sqldb_query = @"Select 1 _id,APPEARANCECODE, APPEARANCENAME, WEIGHT from AppearanceMaster A " +
						" Where A.EQIPMENTGROUPCODE = ?";
					mcur = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(EQUIPMENTGROUPCODE) });
					if (mcur != null)
					{
						if (mcur.Count > 0)
						{

							mcur.MoveToFirst();
							do
							{
								sqldb_query = "insert into TicketAppearanceEntry (TicketId, APPEARANCECODE, WEIGHT, TechnicianCode, "
								+ " Status, Save,Approve, Post) values "
								+ "(?,?,?,?,0,0,0,0)";
								sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(mcur.GetString(mcur.GetColumnIndexOrThrow("APPEARANCECODE"))), SqlArg(mcur.GetString(mcur.GetColumnIndexOrThrow("WEIGHT"))), SqlArg(Global.struserCode) });


							}
							while (mcur.MoveToNext());
						}
						mcur.Close();
					}
				}
			}
			catch (SQLiteException SQLex)
			{
				sqldb_message = SQLex.Message;
			}

			return sqldb_message;
		}
		//To save image captured inside ticket complain summary//
		public string InsertTicketImageDetail(string strFileName, Bitmap pic)
		{
			// ConnectDB is called before writing. This method writes the class-level sqldb_message
			// field rather than a local one.
			ConnectDB();
			sqldb_message = "";
			try
			{
				// The image id is the ticket number followed by "01", so ticket "T7" stores
				// ImageId "T701", and every image saved for a ticket gets that same id. The bitmap
				// bytes from getImageBytes are stored as Base64 text, and the Default flag inserts
				// line breaks into the encoded string.
				string strCount = "01";
				sqldb_query = @"Insert into TicketImage(TicketId, ImageId, Image,Post,Approve) " +
					" Values (?,?,?, 0,0);";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(Global.strCurrentTicketNo) + strCount, Android.Util.Base64.EncodeToString(getImageBytes(pic), Android.Util.Base64Flags.Default) });
			}
			catch (SQLiteException SQLex)
			{
				sqldb_message = SQLex.Message;
			}
			return sqldb_message;
		}
		public string UpdateTechnicianApprove(string strLat, string strLong)
		{
			string sqldb_message = "";
			bool inTransaction = false;
			try
			{
				
				// BEGIN IMMEDIATE takes the write lock at once, so the statements below commit
				// together or not at all. inTransaction is set only after BEGIN succeeds, so the
				// handler rolls back only when a transaction is open.
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				inTransaction = true;

				// Copies the reason, outcome, status, OTP, barcode and metal values from Global
				// onto the technician entry and marks it approved with Status 3 and Post 0.
				// Approveddatetext uses the local date as yyyyMMdd, the form fetchReportDetail
				// filters on, while ApprovedDatetime is written in UTC.
				sqldb_query = "update TechnicianEntryNew set PrimaryReasonCode = ?, " +
					" SecondaryReasonCode=?, " +
					" CaseSolved=?, "+
					" StatusCode=?, "+
					" SubStatusCode=?, "+
					" OTP = ?, "+
					" barcode = ?,Post=0, "+
					
					" metal = ?, "+
					"Approved=1,Status = 3, "+
					" Approveddatetext='" + System.DateTime.Now.ToString("yyyyMMdd") + "', " +
					" ApprovedDatetime='" + System.DateTime.UtcNow.ToString("dd-MMM-yyyy HH:mm:ss") + "'"+
					" where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strPrimaryReasonCode), SqlArg(Global.strSecondaryReasonCode), SqlArg(Global.strCaseSolved), SqlArg(Global.strWorkStatusCode), SqlArg(Global.strSubStatusCode), SqlArg(Global.strOTP), SqlArg(Global.barcode), SqlArg(Global.metal), SqlArg(Global.strCurrentTicketNo) });

				// Adds a history row with TicketStatus 3, stamped with local time and the caller's
				// coordinates.
				sqldb_query = @"insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode, "
				+ " Lat, Long, Post, Count) values (?,3,'" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "',?"
				+ ",?,?,0,0)";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(Global.struserCode), SqlArg(strLat), SqlArg(strLong) });

				sqldb_query = "update TicketAccessoryEntry set Approve = 1 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });


				// Unchecked (Status 0) appearance rows are deleted here, so the Approve update at
				// the end touches only checked rows.
				sqldb_query = "delete from TicketAppearanceEntry " + " where TicketId = ? and Status = 0";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				// Both ticket tables get Status 3, which removes the ticket from the counts that
				// filter on Status 1 and 2.
				sqldb_query = " Update TicketMaster set Status = 3 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				sqldb_query = " Update TicketMasterNew set Status = 3 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				sqldb_query = "update TicketAppearanceEntry set Approve = 1 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException SQLex)
			{
				if (inTransaction)
				{
					sqldb_query = "RollBack";
					sqldb.ExecSQL(sqldb_query);
				}
				sqldb_message = SQLex.Message;
			}
			// Returns "" after commit, or the exception message after rollback.
			return sqldb_message;
		}

		//To update ticket master
		public string UpdateTicketMaster(string ticketID,string OutletMismatch, string ServiceLocName, string ServiceLocAdd, string ServiceLocCity, string ServiceLocContact)
		{
			string sqldb_message = "";
			bool inTransaction = false;
			try
			{
				
				// Writes the same outlet-mismatch and service-location values to TicketMaster and
				// TicketMasterNew in one transaction, resetting Post to 0 in both. The rows are
				// keyed by the ticketID argument rather than Global.strCurrentTicketNo.
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				inTransaction = true;

				sqldb_query = @"update TicketMaster set OutletMismatch = ?, " +
					" ServiceLocName=?, " +
					" ServiceLocAdd=?, " +
					" ServiceLocCity=?, " +
					" ServiceLocContact=?, " +
					" Post='"+0+"' "+
					" where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(OutletMismatch), SqlArg(ServiceLocName), SqlArg(ServiceLocAdd), SqlArg(ServiceLocCity), SqlArg(ServiceLocContact), SqlArg(ticketID) });
				sqldb_query = @"update TicketMasterNew set OutletMismatch = ?, " +
					" ServiceLocName=?, " +
					" ServiceLocAdd=?, " +
					" ServiceLocCity=?, " +
					" ServiceLocContact=?, " +
					" Post='" + 0 + "' " +
					" where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(OutletMismatch), SqlArg(ServiceLocName), SqlArg(ServiceLocAdd), SqlArg(ServiceLocCity), SqlArg(ServiceLocContact), SqlArg(ticketID) });
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException SQLex)
			{
				if (inTransaction)
				{
					sqldb_query = "RollBack";
					sqldb.ExecSQL(sqldb_query);
				}
				sqldb_message = SQLex.Message;
			}
			return sqldb_message;
		}



		public string UpdateTechnicianFailed()
		{
			string sqldb_message = "";
			bool inTransaction = false;
			try
			{
				
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				inTransaction = true;


				// Unlike UpdateTechnicianApprove, this writes no barcode or metal, also sets Saved
				// and SavedDate, and stamps every time in local time. It leaves TicketStatus and
				// both ticket master Status columns unchanged.
				sqldb_query = "update TechnicianEntryNew set PrimaryReasonCode = ?, " +
					" SecondaryReasonCode=?, " +
					" CaseSolved=?, " +
					" StatusCode=?, " +
					" SubStatusCode=?, " +

					" OTP = ?, " +
					" Post=0, " +
					" Saved = 1, " +
					" SavedDate = '"+System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss")+"', "+
					" Approved=1,Status = 3, " +
					" Approveddatetext='" + System.DateTime.Now.ToString("yyyyMMdd") + "', " +
					" ApprovedDatetime='" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
					" where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strPrimaryReasonCode), SqlArg(Global.strSecondaryReasonCode), SqlArg(Global.strCaseSolved), SqlArg(Global.strWorkStatusCode), SqlArg(Global.strSubStatusCode), SqlArg(Global.strOTP), SqlArg(Global.strCurrentTicketNo) });

			
				sqldb_query = "update TicketAccessoryEntry set Approve = 1 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });


				// As in the approve path, unchecked appearance rows are removed before the
				// remaining ones are marked Approve 1.
				sqldb_query = "delete from TicketAppearanceEntry " + " where TicketId = ? and Status = 0";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				sqldb_query = "update TicketAppearanceEntry set Approve = 1 " + " where TicketId = ?";
				sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException SQLex)
			{
				if (inTransaction)
				{
					sqldb_query = "RollBack";
					sqldb.ExecSQL(sqldb_query);
				}
				sqldb_message = SQLex.Message;
			}
			return sqldb_message;
		}

		//To update ticket status for mobile// 
		public string InsertTicketStatusTicketMasterNew(string strStatus, string strLat, string strLong)
		{
			string sqldb_message = "";
			ICursor mcur1 = null;
			int counter = 0;
			try
			{
				// counter summarises the ticket's state. It is 1 when no TicketStatus row exists,
				// or when one exists but TicketMasterNew has no row or a Status other than 2 or 3;
				// it is 2 for Status 2 and 3 for Status 3. If the second query returns a null
				// cursor, counter stays 0 and the else branch below is taken.
				sqldb_query = @"Select 1 _id,TicketId from TicketStatus A where TicketId = ?";
				mcur1 = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
				if (mcur1 != null)
				{
					if (mcur1.Count > 0)
					{
						sqldb_query = @"Select 1 _id,Status from TicketMasterNew A where TicketId = ?";
						ICursor mcur2 = sqldb.RawQuery(sqldb_query, new string[] { SqlArg(Global.strCurrentTicketNo) });
						if (mcur2 != null)
						{
							if (mcur2.Count > 0)
							{
								mcur2.MoveToFirst();
								int iStatus = mcur2.GetInt(mcur2.GetColumnIndexOrThrow("Status"));
								if (iStatus == 2)
								{
									counter = 2;
								}
								else if (iStatus == 3)
								{
									counter = 3;
								}
								else
								{
									counter = 1;
								}
							}
							else
							{
								counter = 1;
							}
							mcur2.Close();
						}
					}
					else
					{
						counter = 1;
					}
				}
				else
				{
					counter = 1;
				}
				mcur1.Close();

				// With counter 1, code "1" inserts a status 2 row with the current time, "3"
				// inserts status 0 with an empty time, "5" inserts status 5, and "6" updates
				// existing rows to 3. Counter 1 also covers an existing history with another
				// master status, so a ticket can gain several TicketStatus rows, and later updates
				// change all of them.
				if (counter == 1)
				{
					if (strStatus == "1")
					{
						sqldb_query = @"insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode, "
						+ " Lat, Long, Post, Count) values (?,2,'" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "'"
						+",?,?,?,0,0)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(Global.struserCode), SqlArg(strLat), SqlArg(strLong) });
					}

					if (strStatus == "3")
					{
						sqldb_query = @"insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode, "
						+ " Lat, Long, Post, Count) values (?,0,'',?"
						+ ",?,?,0,0)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(Global.struserCode), SqlArg(strLat), SqlArg(strLong) });
					}
					if (strStatus == "6")
					{
						sqldb_query = @" Update TicketStatus set TicketStatus = 3,Post=0 where TicketId = ?";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });
					}

					if (strStatus == "5")
					{
						sqldb_query = @"insert into TicketStatus (TicketId, TicketStatus, TicketStatusDatetime, TechnicianCode, "
						+ " Lat, Long, Post, Count) values (?,5,'" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "'"
						+ ",?,?,?,0,0)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo), SqlArg(Global.struserCode), SqlArg(strLat), SqlArg(strLong) });
					}
				}
				else
				{
					// For any other counter, codes "3" and "6" only refresh the coordinates on the
					// existing rows, and "6" also sets status 3; codes "1" and "5" insert nothing
					// here.
					if (strStatus == "3")
					{
						sqldb_query = @" Update TicketStatus set  Lat = ?, Long = ?,Post=0 where TicketId = ?";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(strLat), SqlArg(strLong), SqlArg(Global.strCurrentTicketNo) });
					}
					if (strStatus == "6")
					{
						sqldb_query = @" Update TicketStatus set TicketStatus = 3,Post=0,Lat = ?, Long = ? where TicketId = ?";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(strLat), SqlArg(strLong), SqlArg(Global.strCurrentTicketNo) });
					}

				}


				// These updates run whatever counter was. Code "1" stamps all of the ticket's
				// TicketStatus rows as 2 with the current time and sets TicketMasterNew Status to
				// 2; "5" sets the master Status to 5; "6" repeats the status 3 update.
				if (strStatus == "1")
				{
					sqldb_query = @" Update TicketStatus set  TicketStatus = 2,Post=0, TicketStatusDatetime = '" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "' "
					+ " where TicketId = ?";
					sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });

					sqldb_query = " Update TicketMasterNew set Status = 2 " + " where TicketId = ?";
					sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });
				}
				if (strStatus == "5")
				{

					sqldb_query = " Update TicketMasterNew set Status = 5 " + " where TicketId = ?";
					sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });
				}
				if (strStatus == "6")
				{
					sqldb_query = @" Update TicketStatus set TicketStatus = 3,Post=0 where TicketId = ? ";
					sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { SqlArg(Global.strCurrentTicketNo) });
				}
				// On success the return value is counter as text. For example, a first call with
				// "1" finds no history, so counter 1 inserts a status 2 row, the master is set to
				// 2, and "1" is returned. A later call with "3" sees Status 2, so counter 2 only
				// updates Lat and Long, and "2" is returned.
				sqldb_message = counter.ToString();
			}
			catch (SQLiteException SQLex)
			{
				sqldb_message = SQLex.Message;
			}
			return sqldb_message;
		}
	}
}
