using System;
using System.IO;
using System.Text.RegularExpressions;
using SkiaSharp;
using Xunit;

namespace CyvoLio.Tests
{
	// Job 3 through the device: dealerMain's master sync (download icon and the automatic one), upload sync, reports and exit.
	public class SyncTest : DeviceTest
	{
		/// <summary>
		/// The exact line the screen dump shows after a master sync, title, message and button
		/// included; Contains fails on any change to that text.
		/// </summary>
		const string Synced = "dialog AlertDialog \"Sync Successfully Done\": Successfully synchronised. [OK]";
		const string NoInternet = "dialog AlertDialog \"Info\": Please check Internet Connection. [OK]";

		[Fact]
		public void DownloadFillsTheLocalTablesAndTheListShowsTheTickets()
		{
			// First login on a new phone: the automatic master sync makes the tables and brings the tickets and masters.
			Server("UPDATE PrimaryReasonMaster SET CREATEDTRANSACTIONID = 16777219, MODIFIEDTRANSACTIONID = 16777219 WHERE PRIMARYREASONCODE = 'PR04'");
			// The first login on a new phone runs the automatic master sync, so this screen
			// already holds its result dialog.
			string screen = LogIn();
			Assert.Contains("activity dealerMain", screen);
			Assert.Contains(Synced, screen);
			Assert.Equal(3L, LocalValue("SELECT count(*) FROM TicketMaster WHERE Status IN (1, 2)"));
			// The counts come out in the order of the subqueries: assets, primary reasons,
			// secondary reasons, accessories, appearances, sub statuses, work statuses, models,
			// units.
			Assert.Equal("3 4 3 4 5 5 3 3 3", LocalValue("SELECT (SELECT count(*) FROM AssetsMaster) || ' ' || (SELECT count(*) FROM PrimaryReasonMaster)"
				+ " || ' ' || (SELECT count(*) FROM SecondaryReasonMaster) || ' ' || (SELECT count(*) FROM AccessoryMaster) || ' ' || (SELECT count(*) FROM AppearanceMaster)"
				+ " || ' ' || (SELECT count(*) FROM SubStatusMaster) || ' ' || (SELECT count(*) FROM WorkStatusMaster) || ' ' || (SELECT count(*) FROM MODELMASTER)"
				+ " || ' ' || (SELECT count(*) FROM UNITMASTER)"));
			// Compared as text in the current culture's month names; a run that crosses midnight
			// sees a different date.
			Assert.Equal(DateTime.Now.ToString("dd-MMM-yyyy"), LocalValue("SELECT LastSyncDate FROM ConfigInfo"));
			// One SyncLog row per successful sync on the server; later checks count on from this
			// one.
			Assert.Equal(1L, ServerValue("SELECT count(*) FROM SyncLog WHERE UserCode = 'T001'"));

			// Offline, the download icon only says so.
			Server("INSERT INTO TicketMaster (TicketId, DataAreaId, TechnicianCode, Status, WorkOrderTypeId, TicketCreatedDateTime, Description, OutletMismatch, CustCode, AssetsId)"
				+ " VALUES ('INCase-100004', '1000', 'T001', 1, 'FIELD PM', datetime('now'), 'Tower check', 'NO', 'C002', 'AS1002')");
			// One above PR04's id. The five reasons expected after the next sync mean the sync
			// must tell the two ids apart and bring PR05.
			Server("INSERT INTO PrimaryReasonMaster VALUES ('PR05', 'Door seal', '1000', 16777220, 16777220)");
			// The first OK dismisses the login's sync dialog; only then is the network switched
			// off.
			Assert.Contains(NoInternet, Run("press OK", "set network off", "click imgSyncM"));
			// Still the three tickets of the first sync: the failed download changed nothing
			// locally.
			Assert.Equal(3L, LocalValue("SELECT count(*) FROM TicketMaster"));

			// Online, it brings the ticket assigned and the reason (ids past 16 million) added since, a second time the units stay single, and the list shows the four.
			Assert.Contains(Synced, Run("press OK", "set network on", "click imgSyncM"));
			// Not filtered by user: the first login's sync and this one; the offline attempt logs
			// nothing.
			Assert.Equal(2L, ServerValue("SELECT count(*) FROM SyncLog"));
			// Units downloaded a second time are not added again as duplicates.
			Assert.Equal(3L, LocalValue("SELECT count(*) FROM UNITMASTER"));
			Assert.Equal(5L, LocalValue("SELECT count(*) FROM PrimaryReasonMaster"));
			screen = Run("press OK", "click lnlLayMaster");
			// Four rows are the three earlier tickets plus INCase-100004 brought by this sync.
			Assert.Contains("ListView 4 rows", screen);
			// The pipes are escaped because an unescaped | means alternation in the regex.
			Assert.Matches(": INCase-100004 \\| MT1002 \\| Hotel Annapoorna \\|", screen);

			// Reports open the report screen; back asks before closing the app.
			Home();
			Assert.StartsWith("activity ReportMaster", Run("click imgReport"));
			Home();
			Assert.Contains("dialog AlertDialog \"Close\": Want to close Application ? [Cancel] [OK]", Run("back"));
			Run("press Cancel");
			Assert.StartsWith("activity dealerMain", Screen());
			// The last line of the dump; after OK the app is closed and nothing is on screen.
			Assert.Equal("no activity", Run("back", "press OK").Split('\n')[^1]);
		}

		[Fact]
		public void DownloadKeepsAnApprovalNotYetUploadedAndBringsServerChanges()
		{
			LogIn();
			Run("press OK");
			SaveAndApprove("INCase-100001", false);

			// On the server, INCase-100003 is completed elsewhere and the asset of INCase-100002 is replaced by a cooler.
			Server("UPDATE TicketMaster SET Status = 3 WHERE TicketId = 'INCase-100003'");
			Server("UPDATE AssetsMaster SET MODELNO = 'VC500', MODELDESCRIPTION = 'Visi Cooler 500 L', EQUIPMENTGROUP = 'VC', EQUIPMENTGROUPNAME = 'Visi Cooler',"
				+ " EQUIPMENTTYPE = 'VCT', EQUIPMENTTYPENAME = 'Visi Cooler', MODIFIEDTRANSACTIONID = 9 WHERE ASSETID = 'AS1002'");
			Assert.Contains(Synced, Run("click imgSyncM"));

			// The approved ticket stays out of the open list until it is uploaded; the completed one is gone.
			Assert.Equal(3L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));
			// A ticket completed on the server (status 3) is removed from the phone.
			Assert.Equal(0L, LocalValue("SELECT count(*) FROM TicketMaster WHERE TicketId = 'INCase-100003'"));
			string screen = Run("press OK", "click lnlLayMaster");
			Assert.Contains("editPendingCall EditText \"1\"", screen);
			// The newline keeps this from passing on a longer count text such as "1 rows".
			Assert.Contains("lstTicket ListView 1 row\n", screen);
			Assert.Contains("0: INCase-100002 |", screen);

			// The changed asset arrives whole: the asset card shows the new model and equipment type.
			Assert.Equal("VC500 Visi Cooler VCT Visi Cooler", LocalValue("SELECT MODELNO || ' ' || EQUIPMENTGROUPNAME || ' ' || EquipmentType || ' ' || EquipmentTypeName FROM AssetsMaster WHERE ASSETID = 'AS1002'"));
			// Page 1 is the ticket's asset page.
			Assert.Contains("editTextEquipmentDescription EditText \"Visi Cooler\"", Run("item lstTicket 0", "page 1"));
		}

		[Fact]
		public void ABlockedUserCanNeitherSyncNorOpenTickets()
		{
			// Blocked on the server: the master sync after the first login stores it on the phone.
			Server("UPDATE ConfigInfo SET Blocked = 1 WHERE userId = 'TECH01'");
			// The first login's master sync copies the server's Blocked flag into the local
			// ConfigInfo.
			LogIn();
			// OK closes the sync dialog, then back and OK close the app, so "launch" starts again
			// from the login screen.
			Run("press OK", "back", "press OK");
			Assert.Equal(1L, LocalValue("SELECT Blocked FROM ConfigInfo"));

			// At the next login dealerMain runs no sync, and neither the download icon nor the tickets icon works.
			string screen = Run("launch", "type editTextUsername TECH01", "type editTextPassword 1234", "click buttonLogin");
			Assert.Contains("activity dealerMain", screen);
			// No dialog at all means dealerMain ran no sync.
			Assert.DoesNotContain("dialog", screen);
			Assert.Contains("toast: Your userid is Blocked", Run("click imgSyncM"));
			screen = Run("click lnlLayMaster");
			Assert.Contains("toast: Your userid is Blocked", screen);
			Assert.StartsWith("activity dealerMain", Screen());
			// Only the first login's sync reached the server.
			Assert.Equal(1L, ServerValue("SELECT count(*) FROM SyncLog"));
		}

		[Fact]
		public void UploadSendsTheApprovedEntryAndPhotoThenClearsThemLocally()
		{
			LogIn();
			Run("press OK");
			SaveAndApprove("INCase-100001", true);

			// Offline, the upload icon only says so and the work stays on the phone.
			Assert.Contains(NoInternet, Run("set network off", "click imgSync"));
			// Post 0 marks the entry as not yet sent.
			Assert.Equal(0L, LocalValue("SELECT Post FROM TechnicianEntryNew WHERE TicketId = 'INCase-100001'"));

			// Online: the entry, its status and the photo go to the server, and the posted ticket is cleared on the phone.
			string screen = Run("press OK", "set network on", "click imgSync");
			Assert.Contains("Order Details Sync completed.", screen);
			Assert.Contains("Unsynched Images=0", screen);
			Assert.Equal("1 3", ServerValue("SELECT Approved || ' ' || (SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001') FROM TechnicianEntry WHERE TicketId = 'INCase-100001'"));
			Assert.Equal(3L, ServerValue("SELECT TicketStatus FROM TicketStatus WHERE TicketId = 'INCase-100001'"));
			Assert.Equal("ACC002 2.0 AP02", ServerValue("SELECT AccessoryCode || ' ' || Quantity || ' ' || (SELECT group_concat(APPEARANCECODE) FROM TicketAppearanceEntry) FROM TicketAccessoryEntry"));
			// The photo's TicketId is the ticket id plus its two-digit photo number; the Ticket
			// column keeps the plain id.
			Assert.Equal("INCase-100001", ServerValue("SELECT Ticket FROM TicketImage WHERE TicketId = 'INCase-10000101' AND length(Image) > 0"));
			// The sum is zero only if every local row of the posted ticket is gone.
			Assert.Equal(0L, LocalValue("SELECT (SELECT count(*) FROM TechnicianEntryNew) + (SELECT count(*) FROM TicketStatus) + (SELECT count(*) FROM TicketAccessoryEntry)"
				+ " + (SELECT count(*) FROM TicketAppearanceEntry) + (SELECT count(*) FROM TicketMaster WHERE TicketId = 'INCase-100001')"));
			// The Image row stays, flagged both posted and deleted, while its jpg file is removed.
			Assert.Equal("1 1", LocalValue("SELECT Post || ' ' || del FROM Image WHERE TicketId = 'INCase-10000101'"));
			Assert.False(File.Exists(Path.Combine(Dir, "device", "Pictures", "DORREZOPics", "claim_INCase-10000101.jpg")));
			Assert.Equal(2L, ServerValue("SELECT count(*) FROM SyncLog"));
		}

		[Fact]
		public void APhotoTheServerRefusesStaysUnsyncedAndCountedUntilTheNextUpload()
		{
			LogIn();
			Run("press OK");
			SaveAndApprove("INCase-100002", true);
			// With the server's image table renamed, only the photo upload fails; the entry still
			// goes up.
			Server("ALTER TABLE TicketImage RENAME TO TicketImageOff");

			string screen = Run("click imgSync");
			Assert.Contains("dialog AlertDialog \"Sync Alert\"", screen);
			Assert.Contains("no such table: TicketImage", screen);
			Assert.Contains("Unsynched Images=1", screen);
			Assert.Equal(1L, ServerValue("SELECT Approved FROM TechnicianEntry WHERE TicketId = 'INCase-100002'"));
			// Post stays 0, so the next upload sends the photo again.
			Assert.Equal(0L, LocalValue("SELECT Post FROM Image WHERE TicketId = 'INCase-10000201'"));

			Server("ALTER TABLE TicketImageOff RENAME TO TicketImage");
			Assert.Contains("Unsynched Images=0", Run("press OK", "click imgSync"));
			Assert.Equal(1L, ServerValue("SELECT count(*) FROM TicketImage WHERE TicketId = 'INCase-10000201'"));
		}

		// From dealerMain: open the ticket, Start, add a part and an appearance, save the entry (with a photo), back, Approve, then home.
		void SaveAndApprove(string ticket, bool photo)
		{
			string list = Run("click lnlLayMaster");
			// Group 1 is the row index of the ticket in the list; the trailing space keeps a
			// longer id with the same prefix from matching.
			Run("item lstTicket " + Regex.Match(list, "(\\d+): " + ticket + " ").Groups[1].Value, "click btntechinicianStart",
				"click TECHNICALDETAIL_button_PartUsed", "click PARTENTRY_spiner_PartName", "item PARTLIST_listview_PartName 1", "type PARTENTRY_edittext_Quantity 2",
				"press OK", "click TECHNICALDETAIL_button_Appearance", "item APPERANCELIST_listview_ApperanceName 1", "press OK",
				"type TECHNICALDETAIL_edittext_remark Gas refilled", "click TECHNICALDETAIL_iconbutton_Save", "press OK", "press OK");
			if (photo)
			{
				string picture = Path.Combine(Dir, "picture.jpg");
				// A small solid JPEG, written to the file the "photo" command hands to the camera.
				using (SKBitmap bitmap = new SKBitmap(64, 48))
				using (FileStream file = File.Create(picture))
				{
					bitmap.Erase(SKColors.SteelBlue);
					bitmap.Encode(file, SKEncodedImageFormat.Jpeg, 90);
				}
				Assert.Contains("toast: Image Saved", Run("click btnImage", "click btnClickImage1", "photo " + picture));
				// Back from ImagePhoto to the entry; the next back leaves the entry for the
				// ticket.
				Run("back");
			}
			Run("back");
			Assert.Contains("Ticket Approved", Run("click btntechinicianApprove", "press OK"));
			Run("press OK");
			Home();
		}

		void Home()
		{
			string screen = Screen();
			// At most four backs. A deeper stack of screens fails the assert below.
			for (int i = 0; i < 4 && !screen.StartsWith("activity dealerMain"); i++)
			{
				screen = Run("back");
			}
			Assert.StartsWith("activity dealerMain", screen);
		}
	}
}
