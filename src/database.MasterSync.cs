/*
 * Copies master data from the remote RetailOrder.Service1 into local SQLite tables, with one
 * public method per table. Each method opens a BEGIN IMMEDIATE transaction on the shared sqldb
 * connection, fetches an array of records and writes them, then commits. On any exception it rolls
 * back, stores the message in sqldb_message, appends it to Global.InsertLogMsg and returns it, so
 * an empty return means success. syncAssetsMaster keeps per-table high-water transaction ids in
 * SyncTable. syncModelMaster and syncUnitMaster only insert, and deleteModelMaster and
 * deleteUnitMaster empty those same tables.
 */
using System;

namespace CyvoLio
{
	using Android.App;
	using Android.Content;
	using Android.Database.Sqlite;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Java.Lang;
	using Newtonsoft.Json;
	using Android.Graphics;
	using Android.Provider;
	using Android.Media;
	using Android.Support.V4.Content;
	using Android.Support.V4.App;
	using Android.Preferences;
	using Android.Views.InputMethods;
	using System.Data;
	using Android.Graphics.Drawables;
	using Java.Util;
	using Java.IO;
	using Java.Text;
	using Java.Lang.Reflect;
	using Java.Net;
	using SignaturePad;

	internal partial class database
	{
		/// <summary>
		/// Mark-and-sweep sync. Every local ticket is flagged inUpdate = 1, and each ticket the
		/// server returns is then inserted with inUpdate = 0 or updated to inUpdate = 2. Rows still
		/// at 1 are then deleted, so tickets the server no longer sends disappear locally. Returns
		/// an empty string on success, otherwise the exception message.
		/// </summary>
		public string syncTicketMaster()
		{
			// The cursor is reused for each ticket lookup and closed at the end of every loop
			// pass.
			Android.Database.ICursor cursor = null;
			// Reset here so a successful call returns an empty string even when an earlier call on
			// this instance left a message.
			sqldb_message = "";
			int iFlag = 0;
			try
			{
				// IMMEDIATE takes the write lock up front, so the flag, the upserts and both
				// deletes are committed or rolled back as one unit.
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				// Fetches the full ticket list for the current user code, data area and user id.
				// No incremental ids are sent. If the call returns null, reading Length throws and
				// the catch rolls back.
				RetailOrder.TicketMaster[] resSyncTicketMaster = objService.GetAllTickets(Global.struserCode, Global.DATAAREAID, Global.strUserId);
				int recCount = resSyncTicketMaster.Length;
				// With an empty list nothing is flagged here, so the sweep below removes only rows
				// that already carry inUpdate = 1.
				if (recCount > 0)
				{
					ConnectDB();
					// Marks every local ticket as a deletion candidate. Each ticket the server
					// still returns has the flag overwritten in the loop, and only the unmatched
					// ones remain at 1 for the sweep.
					sqldb_query = "Update TicketMaster set inUpdate = 1 ";
					sqldb.ExecSQL(sqldb_query);
					for (int i = 0; i < recCount; i++)
					{
						sqldb_query = "Select * from TicketMaster where TicketId=?";
						cursor = sqldb.RawQuery(sqldb_query, new string[] { resSyncTicketMaster[i].TicketId + "" });
						// iFlag 1 means insert and 2 means update. A null cursor is treated the
						// same as no matching row.
						if (cursor != null)
						{
							if (cursor.Count > 0)
							{
								iFlag = 2;
							}
							else
							{
								iFlag = 1;
							}
						}
						else
						{
							iFlag = 1;
						}
						if (iFlag == 1)
						{
							// New tickets whose status string is "3" are never inserted. For
							// example, a server ticket with status 3 and no local row leaves the
							// table unchanged.
							if (resSyncTicketMaster[i].Status.ToString() != "3")
							{
								// Twenty-eight placeholders take the array values in order, and
								// the last two columns get the literals inUpdate = 0 and Post = 1.
								// TicketCreatedDateTime is parsed twice: once as a full yyyy-MM-dd
								// HH:mm:ss timestamp and once as a compact yyyyMMdd value for
								// ticketdate. Calling ToString on any null field throws, which
								// rolls back the whole sync.
								sqldb_query = "Insert into TicketMaster(TicketId, AssetsId, MetalTagId, OutletName, Description,  WorkOrderTypeId, Status, CustCode, TicketCreatedDateTime, Remarks, UpdatedContactNo,  OutletMismatch,ServiceLocName, ServiceLocAdd,ServiceLocCity,CustName, CustAdd, CustCity, ContactNo,EquipmentGroupCode, EquipmentGroupName ,BarCode,ModelNo,ChangeInMetalTag,ChangeInBarCode,ModelDescription,ticketdate,ServiceLocContact,inUpdate,Post) values ( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,0, 1)";
								sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
									resSyncTicketMaster[i].TicketId.ToString(),
									resSyncTicketMaster[i].AssetsId.ToString(),
									resSyncTicketMaster[i].MetalTagId.ToString(),
									resSyncTicketMaster[i].OutletName.ToString(),
									resSyncTicketMaster[i].Description.ToString(),
									resSyncTicketMaster[i].WorkOrderTypeId.ToString(),
									resSyncTicketMaster[i].Status.ToString(),
									resSyncTicketMaster[i].CustCode.ToString(),
									Convert.ToDateTime(resSyncTicketMaster[i].TicketCreatedDateTime.ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
									resSyncTicketMaster[i].Remarks.ToString(),
									resSyncTicketMaster[i].UpdatedContactNo.ToString(),
									resSyncTicketMaster[i].OutletMismatch.ToString(),
									resSyncTicketMaster[i].ServiceLocName.ToString(),
									resSyncTicketMaster[i].ServiceLocAdd.ToString(),
									resSyncTicketMaster[i].ServiceLocCity.ToString(),
									resSyncTicketMaster[i].CUSTNAME.ToString(),
									resSyncTicketMaster[i].CUSTADD.ToString(),
									resSyncTicketMaster[i].CUSTCITY.ToString(),
									resSyncTicketMaster[i].CUSTCONTACTNO.ToString(),
									resSyncTicketMaster[i].EQUIPMENTGROUP.ToString(),
									resSyncTicketMaster[i].EQUIPMENTGROUPNAME.ToString(),
									resSyncTicketMaster[i].BARCODE.ToString(),
									resSyncTicketMaster[i].MODELNO.ToString(),
									resSyncTicketMaster[i].CHANGEINMATELTAG.ToString(),
									resSyncTicketMaster[i].CHANGEINBARCODE.ToString(),
									resSyncTicketMaster[i].MODELDESCRIPTION.ToString(),
									Convert.ToDateTime(resSyncTicketMaster[i].TicketCreatedDateTime.ToString()).ToString("yyyyMMdd"),
									resSyncTicketMaster[i].ServiceLocContact.ToString() });
							}
						}
						if (iFlag == 2)
						{
							// Setting inUpdate = 2 keeps the row out of the sweep. The CASE keeps
							// a local status of 3 instead of taking the server's value, and
							// ticketdate and Post are not rewritten. TicketId is bound last to
							// match the WHERE placeholder.
							sqldb_query = "Update TicketMaster set inUpdate = 2,  AssetsId = ?,  MetalTagId  = ?,  OutletName  = ?,  Description = ?,  WorkOrderTypeId = ?,  Status = case when Status = 3 then Status else ? end,  CustCode = ?,  TicketCreatedDateTime = ?,  Remarks = ?,  UpdatedContactNo = ?,  OutletMismatch = ?,  ServiceLocName = ?,  ServiceLocAdd = ?,  ServiceLocCity = ?,  CustName = ?,  CustAdd = ?,  CustCity = ?,  ContactNo = ?, EquipmentGroupCode = ?,EquipmentGroupName = ?,BarCode = ?,ModelNo = ?,ChangeInMetalTag = ?,ChangeInBarCode = ?,ModelDescription = ?, ServiceLocContact   = ?  where TicketId = ?";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								resSyncTicketMaster[i].AssetsId.ToString(),
								resSyncTicketMaster[i].MetalTagId.ToString(),
								resSyncTicketMaster[i].OutletName.ToString(),
								resSyncTicketMaster[i].Description.ToString(),
								resSyncTicketMaster[i].WorkOrderTypeId.ToString(),
								resSyncTicketMaster[i].Status.ToString(),
								resSyncTicketMaster[i].CustCode.ToString(),
								Convert.ToDateTime(resSyncTicketMaster[i].TicketCreatedDateTime.ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
								resSyncTicketMaster[i].Remarks.ToString(),
								resSyncTicketMaster[i].UpdatedContactNo.ToString(),
								resSyncTicketMaster[i].OutletMismatch.ToString(),
								resSyncTicketMaster[i].ServiceLocName.ToString(),
								resSyncTicketMaster[i].ServiceLocAdd.ToString(),
								resSyncTicketMaster[i].ServiceLocCity.ToString(),
								resSyncTicketMaster[i].CUSTNAME.ToString(),
								resSyncTicketMaster[i].CUSTADD.ToString(),
								resSyncTicketMaster[i].CUSTCITY.ToString(),
								resSyncTicketMaster[i].CUSTCONTACTNO.ToString(),
								resSyncTicketMaster[i].EQUIPMENTGROUP.ToString(),
								resSyncTicketMaster[i].EQUIPMENTGROUPNAME.ToString(),
								resSyncTicketMaster[i].BARCODE.ToString(),
								resSyncTicketMaster[i].MODELNO.ToString(),
								resSyncTicketMaster[i].CHANGEINMATELTAG.ToString(),
								resSyncTicketMaster[i].CHANGEINBARCODE.ToString(),
								resSyncTicketMaster[i].MODELDESCRIPTION.ToString(),
								resSyncTicketMaster[i].ServiceLocContact.ToString(),
								resSyncTicketMaster[i].TicketId + "" });
							// After the update, a server status of "3" or "4" removes the local
							// row entirely. The comparison is on the status's string form.
							if (resSyncTicketMaster[i].Status.ToString() == "3" || resSyncTicketMaster[i].Status.ToString() == "4")
							{
								sqldb_query = "delete from TicketMaster where TicketId = ?";
								sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] { resSyncTicketMaster[i].TicketId + "" });
							}
						}
						cursor.Close();
					}
				}


				// Sweep step. Removes every ticket still flagged 1, meaning local rows for which
				// the server returned no matching TicketId in this run.
				sqldb_query = "delete from TicketMaster where inUpdate = 1";
				sqldb.ExecSQL(sqldb_query);
				// Clears TicketMasterNew rows with Post = 1 inside the same transaction, so this
				// delete is undone if the commit is never reached.
				sqldb_query = "delete from TicketMasterNew where Post = 1";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				// Rolling back undoes the flagging, upserts and deletes, leaving TicketMaster as
				// it was before the call. The message is both returned and appended to the running
				// log with the method name. SQLiteException is caught first, but both handlers do
				// the same thing.
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncTicketMaster " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncTicketMaster " + sqldb_message;
			}
			return sqldb_message;
		}


		/// <summary>
		/// Incremental sync. Reads the last created and modified transaction ids from the SyncTable
		/// row named AssetsMaster and passes them to the server. It then upserts each returned
		/// asset by ASSETID, raises both ids to the highest values seen and writes them back. Local
		/// assets are never deleted here.
		/// </summary>
		public string syncAssetsMaster()
		{
			Android.Database.ICursor cursor = null;
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				// Both ids stay 0 when SyncTable has no AssetsMaster row, so the server is asked
				// with 0 and 0.
				long CreatedRecId, ModifiedRecId;
				int iFlag = 0;
				CreatedRecId = 0;
				ModifiedRecId = 0;
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'AssetsMaster'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
					CreatedRecId = csrSyncRec.GetLong(csrSyncRec.GetColumnIndexOrThrow("SyncCreatedRecID"));
					ModifiedRecId = csrSyncRec.GetLong(csrSyncRec.GetColumnIndexOrThrow("SyncModifyRecID"));
				}
				csrSyncRec.Close();
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				// The stored ids are sent as decimal strings alongside the user code, data area
				// and user id.
				RetailOrder.AssetsMaster[] resAssetsMaster = objService.GetAssetsMaster(Global.struserCode, CreatedRecId.ToString(), ModifiedRecId.ToString(), Global.DATAAREAID, Global.strUserId);
				int recCount = resAssetsMaster.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						sqldb_query = "Select * from AssetsMaster where ASSETID=?";
						cursor = sqldb.RawQuery(sqldb_query, new string[] { resAssetsMaster[i].ASSETID + "" });
						if (cursor != null)
						{
							if (cursor.Count > 0)
							{
								iFlag = 2;
							}
							else
							{
								iFlag = 1;
							}
						}
						else
						{
							iFlag = 1;
						}
						if (iFlag == 1)
						{
							// DATAAREAID is taken from Global rather than from the record, so
							// every stored asset carries the current data area.
							sqldb_query = "Insert into AssetsMaster(ASSETID, BARCODE,MODELNO, WARRANTYEXPIREDATE, METALTAGNO,  MODELDESCRIPTION, SUPPLIERSERIALNO, EQUIPMENTGROUP, EQUIPMENTGROUPNAME,EquipmentType, EquipmentTypeName, PURCHASEDATE,  ASSETSTATUS, ASSETSTATUSNAME, GRAPHICS, GRAPHICSNAME, DATAAREAID) values ( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								resAssetsMaster[i].ASSETID.ToString(),
								resAssetsMaster[i].BARCODE.ToString(),
								resAssetsMaster[i].MODELNO.ToString(),
								resAssetsMaster[i].WARRANTYEXPIREDATE.ToString(),
								resAssetsMaster[i].METALTAGNO.ToString(),
								resAssetsMaster[i].MODELDESCRIPTION.ToString(),
								resAssetsMaster[i].SUPPLIERSERIALNO.ToString(),
								resAssetsMaster[i].EQUIPMENTGROUP.ToString(),
								resAssetsMaster[i].EQUIPMENTGROUPNAME.ToString(),
								resAssetsMaster[i].EQUIPMENTTYPE.ToString(),
								resAssetsMaster[i].EQUIPMENTTYPENAME.ToString(),
								resAssetsMaster[i].PURCHASEDATE.ToString(),
								resAssetsMaster[i].ASSETSTATUS.ToString(),
								resAssetsMaster[i].ASSETSTATUSNAME.ToString(),
								resAssetsMaster[i].GRAPHICS.ToString(),
								resAssetsMaster[i].GRAPHICSNAME.ToString(),
								Global.DATAAREAID });
						}
						if (iFlag == 2)
						{
							// DATAAREAID comes before GRAPHICSNAME in this SET list, unlike the
							// insert. The array follows the same order, with ASSETID last for the
							// WHERE clause.
							sqldb_query = "Update AssetsMaster set BARCODE = ?,  MODELNO = ?,  WARRANTYEXPIREDATE = ?, METALTAGNO = ?, MODELDESCRIPTION = ?, SUPPLIERSERIALNO = ?, EQUIPMENTGROUP = ?, EQUIPMENTGROUPNAME = ?, EquipmentType = ?, EquipmentTypeName = ?, PURCHASEDATE = ?,  ASSETSTATUS = ?, ASSETSTATUSNAME = ?, GRAPHICS = ?, DATAAREAID = ?, GRAPHICSNAME = ? Where ASSETID = ?";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								resAssetsMaster[i].BARCODE.ToString(),
								resAssetsMaster[i].MODELNO.ToString(),
								resAssetsMaster[i].WARRANTYEXPIREDATE.ToString(),
								resAssetsMaster[i].METALTAGNO.ToString(),
								resAssetsMaster[i].MODELDESCRIPTION.ToString(),
								resAssetsMaster[i].SUPPLIERSERIALNO.ToString(),
								resAssetsMaster[i].EQUIPMENTGROUP.ToString(),
								resAssetsMaster[i].EQUIPMENTGROUPNAME.ToString(),
								resAssetsMaster[i].EQUIPMENTTYPE.ToString(),
								resAssetsMaster[i].EQUIPMENTTYPENAME.ToString(),
								resAssetsMaster[i].PURCHASEDATE.ToString(),
								resAssetsMaster[i].ASSETSTATUS.ToString(),
								resAssetsMaster[i].ASSETSTATUSNAME.ToString(),
								resAssetsMaster[i].GRAPHICS.ToString(),
								Global.DATAAREAID,
								resAssetsMaster[i].GRAPHICSNAME.ToString(),
								resAssetsMaster[i].ASSETID.ToString() });
						}
						// The marks only move upward. For example, a stored CreatedRecId of 100
						// with records carrying 95, 140 and 120 ends at 140. A non-numeric id
						// makes Convert.ToInt64 throw, which rolls back the assets and leaves
						// SyncTable unchanged.
						if (Convert.ToInt64(resAssetsMaster[i].CREATEDTRANSACTIONID.ToString()) > CreatedRecId)
						{
							CreatedRecId = Convert.ToInt64(resAssetsMaster[i].CREATEDTRANSACTIONID.ToString());
						}
						if (Convert.ToInt64(resAssetsMaster[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedRecId)
						{
							ModifiedRecId = Convert.ToInt64(resAssetsMaster[i].MODIFIEDTRANSACTIONID.ToString());
						}
						cursor.Close();
					}
				}
				// The ids are concatenated into the SQL, and as longs they format as digits with
				// an optional minus sign. If SyncTable has no AssetsMaster row, this UPDATE
				// changes nothing and the next call again starts from 0.
				sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedRecId.ToString() + ",  SyncModifyRecID = " + ModifiedRecId.ToString() + " where TableName = 'AssetsMaster'";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncAssetsMaster " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncAssetsMaster " + sqldb_message;
			}
			return sqldb_message;
		}

		/// <summary>
		/// Empties MODELMASTER in its own transaction and returns an empty string or the error
		/// message. The log tag is the same one syncModelMaster uses.
		/// </summary>
		public string deleteModelMaster()
		{
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "delete from MODELMASTER ";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " MODELMASTER " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " MODELMASTER " + sqldb_message;
			}
			return sqldb_message;
		}

		/// <summary>
		/// Empties UNITMASTER in its own transaction and returns an empty string or the error
		/// message. The log tag is the same one syncUnitMaster uses.
		/// </summary>
		public string deleteUnitMaster()
		{
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "delete from UNITMASTER ";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " UNITMASTER " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " UNITMASTER " + sqldb_message;
			}
			return sqldb_message;
		}


		/// <summary>
		/// Full download of models for the current data area, inserted without checking for
		/// existing rows. A second call without deleteModelMaster adds the rows again, unless the
		/// table rejects duplicates, in which case the insert throws and everything rolls back.
		/// </summary>
		public string syncModelMaster()
		{
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				// The SyncTable row is opened and the cursor moved, but no column value from it is
				// used.
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'MODELMASTER'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
				}
				csrSyncRec.Close();
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				// Only the data area is sent, with no user filter or transaction ids.
				RetailOrder.ModelMaster[] resModelMaster = objService.GetModelMaster(Global.DATAAREAID);
				int recCount = resModelMaster.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						sqldb_query = "Insert into MODELMASTER(MODELCODE , DATAAREAID , MODELNAME, EQUIPMENTGROUPCODE ,  EQUIPMENTTYPECODE,EQUIPMENTNAME) values ( ?,?,?,?,?,?)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
							resModelMaster[i].MODELCODE.ToString(),
							resModelMaster[i].DATAAREAID.ToString(),
							resModelMaster[i].MODELNAME.ToString(),
							resModelMaster[i].EQUIPMENTGROUPCODE.ToString(),
							resModelMaster[i].EQUIPMENTTYPECODE.ToString(),
							resModelMaster[i].EQUIPMENTNAME.ToString() });
					}
				}
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " MODELMASTER " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " MODELMASTER " + sqldb_message;
			}
			return sqldb_message;
		}


		/// <summary>
		/// Same insert-only pattern as syncModelMaster, for UNITMASTER. Each row stores the
		/// server's TECHNICIANCODE and DATAAREAID as returned.
		/// </summary>
		public string syncUnitMaster()
		{
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				// The SyncTable row is read but none of its values affect the request.
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'UNITMASTER'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
				}
				csrSyncRec.Close();
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				RetailOrder.UNITMASTER[] resUnitMaster = objService.GetUnitMaster(Global.DATAAREAID);
				int recCount = resUnitMaster.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						sqldb_query = "Insert into UNITMASTER(UNITCODE , UNITNAME , TECHNICIANCODE, DATAAREAID) values ( ?,?,?,?)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
							resUnitMaster[i].UNITCODE.ToString(),
							resUnitMaster[i].UNITNAME.ToString(),
							resUnitMaster[i].TECHNICIANCODE.ToString(),
							resUnitMaster[i].DATAAREAID.ToString() });
					}
				}
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " UNITMASTER " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " UNITMASTER " + sqldb_message;
			}
			return sqldb_message;
		}


		/// <summary>
		/// Replaces SlabMaster with the server's slabs for the given toDate and workType for the
		/// current user code. The delete comes before the fetch but inside the transaction, so a
		/// failed fetch rolls back and the previous slabs remain.
		/// </summary>
		public string syncSlabAgeingMaster(string toDate, string workType)
		{
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'SlabMaster'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
				}
				csrSyncRec.Close();
				// Clearing first makes each call a full replacement, so slabs missing from the new
				// response do not linger.
				sqldb_query = "delete from SlabMaster";
				sqldb.ExecSQL(sqldb_query);

				RetailOrder.Service1 objService = new RetailOrder.Service1();
				RetailOrder.SlabMaster[] resSlabMaster = objService.GetSlabMaster(toDate, workType, Global.struserCode);
				int recCount = resSlabMaster.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						// Each slab is stored with its start and end day bounds and the server's
						// PendingCalls count, all as strings.
						sqldb_query = "Insert into SlabMaster(SLAB , STARTDAY , ENDDAY, PendingCalls) values ( ?,?,?,?)";
						sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
							resSlabMaster[i].SLAB.ToString(),
							resSlabMaster[i].STARTDAY.ToString(),
							resSlabMaster[i].ENDDAY.ToString(),
							resSlabMaster[i].PendingCalls.ToString() });
					}
				}
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " SlabMaster " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " SlabMaster " + sqldb_message;
			}
			return sqldb_message;
		}


		/// <summary>
		/// Clears AppearanceMaster and then requests from ids 0 and 0. The SyncTable lookup resets
		/// both ids to 0 even when the row exists, so every call is a full reload. The high-water
		/// ids computed in the loop are written to SyncTable, but this method never reads them
		/// back.
		/// </summary>
		public string syncAppearanceMaster()
		{
			Android.Database.ICursor cursor = null;
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				long CreatedRecId, ModifiedRecId;
				CreatedRecId = 0;
				ModifiedRecId = 0;
				// Because the table is emptied here, the existence check below only finds rows
				// inserted earlier in this same loop. The update branch therefore runs only when
				// the server repeats an APPEARANCECODE, and the later record's values win.
				sqldb_query = "delete FROM AppearanceMaster";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'AppearanceMaster'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
					CreatedRecId = 0;
					ModifiedRecId = 0;
				}
				csrSyncRec.Close();
				int iFlag = 0;
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				// Both ids are always "0" at this point, whatever SyncTable holds.
				RetailOrder.AppearanceMaster[] resAppearanceMaster = objService.GetAppearanceMaster(Global.struserCode, CreatedRecId.ToString(), ModifiedRecId.ToString(), Global.DATAAREAID, Global.strUserId);
				int recCount = resAppearanceMaster.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						sqldb_query = "Select * from AppearanceMaster where APPEARANCECODE=?";
						cursor = sqldb.RawQuery(sqldb_query, new string[] { resAppearanceMaster[i].APPEARANCECODE + "" });
						if (cursor != null)
						{
							if (cursor.Count > 0)
							{
								iFlag = 2;
							}
							else
							{
								iFlag = 1;
							}
						}
						else
						{
							iFlag = 1;
						}
						if (iFlag == 1)
						{
							sqldb_query = "Insert into AppearanceMaster(APPEARANCECODE, APPEARANCENAME, EQIPMENTGROUPCODE,WEIGHT) values ( ?,?,?,?)";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								resAppearanceMaster[i].APPEARANCECODE.ToString(),
								resAppearanceMaster[i].APPEARANCENAME.ToString(),
								resAppearanceMaster[i].EQIPMENTGROUPCODE.ToString(),
								resAppearanceMaster[i].WEIGHT.ToString() });
						}
						if (iFlag == 2)
						{
							sqldb_query = "Update AppearanceMaster set APPEARANCENAME = ?,  EQIPMENTGROUPCODE = ?,  WEIGHT = ? Where APPEARANCECODE = ?";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								resAppearanceMaster[i].APPEARANCENAME.ToString(),
								resAppearanceMaster[i].EQIPMENTGROUPCODE.ToString(),
								resAppearanceMaster[i].WEIGHT.ToString(),
								resAppearanceMaster[i].APPEARANCECODE.ToString() });
						}
						// Tracks the largest created and modified transaction ids in the response.
						// With no records they stay 0, and 0 is written back.
						if (Convert.ToInt64(resAppearanceMaster[i].CREATEDTRANSACTIONID.ToString()) > CreatedRecId)
						{
							CreatedRecId = Convert.ToInt64(resAppearanceMaster[i].CREATEDTRANSACTIONID.ToString());
						}
						if (Convert.ToInt64(resAppearanceMaster[i].MODIFIEDTRANSACTIONID.ToString()) > ModifiedRecId)
						{
							ModifiedRecId = Convert.ToInt64(resAppearanceMaster[i].MODIFIEDTRANSACTIONID.ToString());
						}
						cursor.Close();
					}
				}
				// Stores the computed marks for this table. The CreatedRecId = 0 assignment above
				// means they do not narrow the next request.
				sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedRecId.ToString() + ",  SyncModifyRecID = " + ModifiedRecId.ToString() + " where TableName = 'AppearanceMaster'";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncAppearanceMaster " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncAppearanceMaster " + sqldb_message;
			}
			return sqldb_message;
		}

		/// <summary>
		/// Clears SubStatusMaster and reloads every sub-status from GetAllstatus, which takes no
		/// user or data-area arguments. Rows are upserted by the pair of sub-status code and status
		/// code, and the SyncTable row is rewritten at the end.
		/// </summary>
		public string syncSubStatusMaster()
		{
			Android.Database.ICursor cursor = null;
			sqldb_message = "";
			try
			{
				sqldb_query = "BEGIN IMMEDIATE TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
				// The delete runs inside the transaction, so a failed fetch or insert restores the
				// previous sub-statuses.
				sqldb_query = "delete FROM SubStatusMaster";
				sqldb.ExecSQL(sqldb_query);
				long CreatedRecId, ModifiedRecId;
				CreatedRecId = 0;
				ModifiedRecId = 0;
				sqldb_query = " SELECT * FROM SyncTable where TableName = 'SubStatusMaster'";
				Android.Database.ICursor csrSyncRec = sqldb.RawQuery(sqldb_query, null);
				if ((csrSyncRec != null) && (csrSyncRec.Count > 0))
				{
					csrSyncRec.MoveToFirst();
					// These assignments leave the ids at 0, and nothing later in the method
					// changes them.
					CreatedRecId = 0;
					ModifiedRecId = 0;
				}
				csrSyncRec.Close();
				int iFlag = 0;
				RetailOrder.Service1 objService = new RetailOrder.Service1();
				RetailOrder.substatusmaster[] substatus = objService.GetAllstatus();
				int recCount = substatus.Length;
				if (recCount > 0)
				{
					ConnectDB();
					for (int i = 0; i < recCount; i++)
					{
						// The key is the code pair. For example, (A, 1) and (A, 2) become two
						// rows, while a repeated (A, 1) in the same response updates the name of
						// the row inserted earlier.
						sqldb_query = "Select * from SubStatusMaster where SubStatusCode=? and StatusCode = ?";
						cursor = sqldb.RawQuery(sqldb_query, new string[] { substatus[i].substatuscode + "", substatus[i].statuscode + "" });
						if (cursor != null)
						{
							if (cursor.Count > 0)
							{
								iFlag = 2;
							}
							else
							{
								iFlag = 1;
							}
						}
						else
						{
							iFlag = 1;
						}
						if (iFlag == 1)
						{
							sqldb_query = "Insert into SubStatusMaster(SubStatusCode, SubStatusName, StatusCode) values ( ?,?,?)";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								substatus[i].substatuscode.ToString(),
								substatus[i].substatusname.ToString(),
								substatus[i].statuscode.ToString() });
						}
						if (iFlag == 2)
						{
							// The bind order is name, then StatusCode, then SubStatusCode,
							// matching the SET and WHERE placeholders.
							sqldb_query = "Update SubStatusMaster set SubStatusName = ?  Where StatusCode = ?  and SubStatusCode = ?";
							sqldb.ExecSQL(sqldb_query, new Java.Lang.Object[] {
								substatus[i].substatusname.ToString(),
								substatus[i].statuscode.ToString(),
								substatus[i].substatuscode.ToString() });
						}

						cursor.Close();
					}
				}
				// Always writes 0 and 0 for this table, because neither id changes in this method.
				sqldb_query = "Update SyncTable set SyncCreatedRecID = " + CreatedRecId.ToString() + ",  SyncModifyRecID = " + ModifiedRecId.ToString() + " where TableName = 'SubStatusMaster'";
				sqldb.ExecSQL(sqldb_query);
				sqldb_query = "COMMIT TRANSACTION";
				sqldb.ExecSQL(sqldb_query);
			}
			catch (SQLiteException e)
			{
				// As in the other methods, the rollback restores the table, and the message is
				// returned and appended to Global.InsertLogMsg.
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncSubStatusMaster " + sqldb_message;
			}
			catch (System.Exception e)
			{
				sqldb_query = "RollBack";
				sqldb.ExecSQL(sqldb_query);
				sqldb_message = e.Message;
				Global.InsertLogMsg = Global.InsertLogMsg + " syncSubStatusMaster " + sqldb_message;
			}
			return sqldb_message;
		}
	}
}
