// Jobs 6 and 7: the technical entry (TechnicalDetailEntry) of a ticket, its parts and appearance dialogs,
// its save for a synced and for a phone-made ticket, and its photos (ImagePhoto), driven through the device.
using System;
using System.IO;
using System.Linq;
using Android.Widget;
using Microsoft.Data.Sqlite;
using SkiaSharp;
using StandIn;
using Xunit;

namespace CyvoLio.Tests
{
	public class TechnicalEntryTest : DeviceTest
	{
		const string Ticket = "INCase-100001";

		/// <summary>
		/// Reads the current text of the view with this id on the screen; the cast throws if that
		/// view is not a TextView.
		/// </summary>
		static string Text(string id) => ((TextView)StandIn.Screen.Find(id)).Text;

		/// <summary>
		/// Message of the most recently shown dialog; Last() throws if no dialog has been shown
		/// yet.
		/// </summary>
		static string Top => Device.Dialogs.Last().Message;

		/// <summary>
		/// LocalValue returns the raw SQLite value, such as a long for count(*); converting it to
		/// text lets every assert compare strings, so 1L compares as "1".
		/// </summary>
		string Local(string sql) => Convert.ToString(LocalValue(sql));

		// Logs in, opens the ticket from the list and starts its technical entry.
		void OpenEntry(bool gps = true)
		{
			LogIn();
			// Gps is set only after LogIn, so the chosen value takes effect from the ticket list
			// onward.
			Device.Gps = gps;
			// Typing the ticket id into editsearchcase narrows lstTicket so that row 0 is that
			// ticket.
			Run("press OK", "click lnlLayMaster", "type editsearchcase " + Ticket, "item lstTicket 0", "click btntechinicianStart");
			Assert.Equal("TechnicalDetailEntry", Device.Current.GetType().Name);
		}

		void Save()
		{
			// The two Top checks fail the test if the save asks something else or ends in an error
			// instead of "Entry Save".
			Run("click TECHNICALDETAIL_iconbutton_Save");
			Assert.Equal("Are you sure to save entry !", Top);
			Run("press OK");
			Assert.Equal("Entry Save", Top);
			Run("press OK");
		}

		void Refused(string field, string value, string message)
		{
			// The typed value must be refused outright: the toast names the range and the box ends
			// empty instead of holding the typed text.
			Run("type TECHNICALDETAIL_edittext_" + field + " " + value);
			Assert.Equal(message, Device.Toasts.Last());
			Assert.Equal("", Text("TECHNICALDETAIL_edittext_" + field));
		}

		[Fact]
		public void SyncedEntryRefusesAnOutOfRangeReadingThenSavesAndLoadsAgain()
		{
			OpenEntry();
			Assert.Equal(Ticket + " / Ravi Kumar", Text("shAssetDetail"));
			// Each value is just past its allowed range: ratio 0–10, temperature 2–60, pressure
			// 0–100, gas volume 0–10, where 10.5 shows decimals are range-checked too.
			Refused("InspectRatio", "11", "please input between 0 To 10.");
			Refused("Temprature", "61", "please input between 2 To 60.");
			Refused("pressure", "101", "please input between 0 To 100.");
			Refused("GasVolume", "10.5", "please input between 0 To 10.");
			Run("type TECHNICALDETAIL_edittext_Temprature 15", "type TECHNICALDETAIL_edittext_GasVolume .5");
			// In-range values, including a bare ".5", are kept as typed.
			Assert.Equal("15|.5", Text("TECHNICALDETAIL_edittext_Temprature") + "|" + Text("TECHNICALDETAIL_edittext_GasVolume"));
			Run("type TECHNICALDETAIL_edittext_InspectRatio 5", "type TECHNICALDETAIL_edittext_Temprature 25",
				"type TECHNICALDETAIL_edittext_pressure 50", "type TECHNICALDETAIL_edittext_GasVolume 3.5",
				"select TECHNICALDETAIL_spiner_Water 2", "select TECHNICALDETAIL_spiner_Degree 1", "select TECHNICALDETAIL_spiner_Sensory 2",
				"type TECHNICALDETAIL_edittext_NewCom NC7", "type TECHNICALDETAIL_edittext_remark fan cleaned");
			Save();
			string row = "SELECT RatioInspect||','||RatioTested||','||Ratio_Temprature||','||Ratio_Pressure||','||Ratio_Gas_Volume||','||Water||Degrees||Sensory||Chlorine"
				+ "||','||New_Compressor||','||remark||','||TechnicianCode FROM TechnicianEntryNew WHERE TicketId = '" + Ticket + "'";
			// Traced: InspectRatio 5; TestedRatio, never typed, is stored as -1; Water 2, Degree
			// 1, Sensory 2 and Chlorine 0 concatenate to "2120"; T001 is the logged-in
			// technician's code.
			Assert.Equal("5,-1,25,50,3.5,2120,NC7,fan cleaned,T001", Local(row));
			// Saving moves the synced ticket to Status 2 and writes a TicketStatus row with the
			// device's latitude.
			Assert.Equal("2,12.9716", Local("SELECT M.Status||','||S.Lat FROM TicketMaster M JOIN TicketStatus S USING (TicketId) WHERE TicketId = '" + Ticket + "'"));

			// Reopened from the ticket: the saved entry shows again, photo buttons too; saved again unchanged it keeps its values.
			Run("back", "click btntechinicianStart");
			Assert.Equal("5", Text("TECHNICALDETAIL_edittext_InspectRatio"));
			// The stored -1 is shown back as an empty box, not as a reading.
			Assert.Equal("", Text("TECHNICALDETAIL_edittext_TestedRatio"));
			Assert.Equal("fan cleaned", Text("TECHNICALDETAIL_edittext_remark"));
			// Degree was selected at position 1, which reads back as "Fail".
			Assert.Equal("Fail", ((Spinner)StandIn.Screen.Find("TECHNICALDETAIL_spiner_Degree")).SelectedItem.ToString());
			Assert.True(StandIn.Screen.Find("btnImage").Enabled);
			// Saved while the ticket table is missing, the database is left free: the table can be put back.
			LocalValue("ALTER TABLE TicketMasterNew RENAME TO TicketMasterNewOff");
			Save();
			LocalValue("ALTER TABLE TicketMasterNewOff RENAME TO TicketMasterNew");
			// The row still holds the earlier values after the save that ran while TicketMasterNew
			// was renamed.
			Assert.Equal("5,-1,25,50,3.5,2120,NC7,fan cleaned,T001", Local(row));

			// While another connection holds the database, Save says so.
			using (var other = new SqliteConnection("Data Source=" + LocalDb + ";Pooling=False"))
			{
				// Pooling=False makes disposal close the file, so nothing holds the database after
				// this block; the open transaction blocks the app's write meanwhile.
				other.Open();
				using (other.BeginTransaction())
					Run("click TECHNICALDETAIL_iconbutton_Save", "press OK");
			}
			// The lock error is shown as a dialog, read here after the other connection is gone.
			Assert.StartsWith("database is locked", Top);
		}

		[Fact]
		public void WithoutLocationTheSyncedEntrySavesAfterFourAttempts()
		{
			OpenEntry(false);
			Assert.Equal("Can't determine the current address.", Device.Toasts.Last());
			Run("click TECHNICALDETAIL_iconbutton_Save");
			// The lookup that failed when the entry opened counts as attempt 1, so this refused
			// Save reports '1'.
			Assert.Equal("location not capture please try minimum 4 times your current attempt time is '1'", Device.Toasts.Last());
			// Three btnGPS clicks reach the four attempts, after which Save goes through and
			// stores latitude 0.
			Run("click btnGPS", "click btnGPS", "click btnGPS");
			Save();
			Assert.Equal("0", Local("SELECT Lat FROM TicketStatus WHERE TicketId = '" + Ticket + "'"));
			Assert.Equal("1", Local("SELECT count(*) FROM TechnicianEntryNew"));
		}

		[Fact]
		public void PartsAreAddedRefusedOnRepeatAndDeletedOnTap()
		{
			OpenEntry();
			// The search narrows the part list to the one name containing "thermo"; picking row 0
			// puts Thermostat in the part spinner.
			Run("click TECHNICALDETAIL_button_PartUsed", "click PARTENTRY_spiner_PartName", "type PARTLIST_edittext_SearchPartName thermo");
			Assert.Equal(1, ((ListView)StandIn.Screen.Find("PARTLIST_listview_PartName")).Adapter.Count);
			Run("item PARTLIST_listview_PartName 0");
			Assert.Equal("Thermostat", Text("PARTENTRY_spiner_PartName"));
			Run("type PARTENTRY_edittext_Quantity 2", "press OK");
			// Row 1 of the full list is Thermostat again (ACC002 by the query below), so this add
			// is refused and its quantity stays 2.
			Run("click TECHNICALDETAIL_button_PartUsed", "click PARTENTRY_spiner_PartName", "item PARTLIST_listview_PartName 1",
				"type PARTENTRY_edittext_Quantity 5", "press OK");
			Assert.Equal("Part already add in a list.", Device.Toasts.Last());
			Run("click TECHNICALDETAIL_button_PartUsed", "click PARTENTRY_spiner_PartName", "item PARTLIST_listview_PartName 0",
				"type PARTENTRY_edittext_Quantity 1", "press OK");
			// Traced: Thermostat ACC002 with quantity 2, then Compressor ACC001 with quantity 1.
			Assert.Equal("ACC001:1,ACC002:2", Local("SELECT group_concat(AccessoryCode||':'||Quantity) FROM (SELECT * FROM TicketAccessoryEntry ORDER BY AccessoryCode)"));
			// Part rows are listed in the order added, each as index, ticket, code, quantity and
			// name.
			Assert.Contains("1: " + Ticket + " | ACC001 | 1 | Compressor", Screen());

			// Tapping a part row asks before deleting: CANCEL keeps both rows, while OK removes
			// Thermostat from the table and from the list.
			Run("item TECHNICALDETAIL_listview_PartDetail 0");
			Assert.Equal("Are you want to delete Part Name - Thermostat", Top);
			Run("press CANCEL");
			Assert.Equal("2", Local("SELECT count(*) FROM TicketAccessoryEntry"));
			Run("item TECHNICALDETAIL_listview_PartDetail 0", "press OK");
			Assert.Equal("ACC001", Local("SELECT group_concat(AccessoryCode) FROM TicketAccessoryEntry"));
			Assert.Equal(1, ((ListView)StandIn.Screen.Find("TECHNICALDETAIL_listview_PartDetail")).Adapter.Count);
		}

		[Fact]
		public void AnAppearanceMarkedCountsWithItsWeight()
		{
			OpenEntry();
			Run("click TECHNICALDETAIL_button_Appearance", "type APPERANCELIST_edittext_SearchApperance glass");
			Assert.Equal(1, ((ListView)StandIn.Screen.Find("APPERANCELIST_listview_ApperanceName")).Adapter.Count);
			// Clearing the search restores the full list. Row 2 is marked, and row 0 is tapped
			// twice, which toggles it on and then off again.
			Run("type APPERANCELIST_edittext_SearchApperance ", "item APPERANCELIST_listview_ApperanceName 2",
				"item APPERANCELIST_listview_ApperanceName 0", "item APPERANCELIST_listview_ApperanceName 0");
			Assert.Contains("0: " + Ticket + " | AP01 | Body dented | No", Screen());
			Run("press OK");
			Assert.Equal("1 Selected", Text("TECHNICALDETAIL_button_Appearance"));
			// The weight box shows 5 for the single appearance left marked, AP03.
			Assert.Equal("5", Text("TECHNICALDETAIL_iconEditText_Weightage"));
			// Unmarked appearances stay in the table with Status 0; only AP03 has Status 1.
			Assert.Equal("AP01:0,AP02:0,AP03:1", Local("SELECT group_concat(APPEARANCECODE||':'||Status) FROM (SELECT * FROM TicketAppearanceEntry ORDER BY APPEARANCECODE)"));
			Save();
			Assert.Equal("1 Selected,5", Local("SELECT ApperanceText||','||Weight FROM TechnicianEntryNew"));
		}

		/// <summary>
		/// Writes a solid-colour JPEG of the given size at quality 90 to one fixed path under Dir,
		/// replacing any earlier picture, and returns that path for the "photo" command.
		/// </summary>
		string Picture(int width, int height)
		{
			string file = Path.Combine(Dir, "picture.jpg");
			using (var bitmap = new SKBitmap(width, height))
			{
				bitmap.Erase(SKColors.OrangeRed);
				using (var data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Jpeg, 90))
				using (var stream = File.Create(file))
				{
					data.SaveTo(stream);
				}
			}
			return file;
		}

		[Fact]
		public void APhotoIsStoredAsBase64JpegAndTheEntryComesBack()
		{
			OpenEntry();
			Run("type TECHNICALDETAIL_edittext_InspectRatio 4");
			Save();
			// btnImage4 is the fifth photo slot (its label reads "Photo 5").
			Run("click btnImage4");
			Assert.Equal("ImagePhoto", Device.Current.GetType().Name);
			Run("click btnClickImage1", "photo " + Picture(64, 48));
			Assert.Equal("Image Saved", Device.Toasts.Last());
			// The image row's TicketId is the ticket id with "05" appended for that slot, while
			// Ticket holds the plain id.
			string image = Local("SELECT ImageId FROM Image WHERE TicketId = '" + Ticket + "05' AND Ticket = '" + Ticket + "'");
			// ImageId holds the photo as Base64 text; decoding it and reading the header with
			// SKCodec proves it is a JPEG still 64×48, so it was not resized.
			byte[] jpeg = Convert.FromBase64String(image);
			using (var codec = SKCodec.Create(new MemoryStream(jpeg)))
			{
				Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
				Assert.Equal(64, codec.Info.Width);
				Assert.Equal(48, codec.Info.Height);
			}
			Run("back");
			Assert.Equal("TechnicalDetailEntry", Device.Current.GetType().Name);
			// Back on the entry, the used slot's button turns green and the reading saved before
			// the photo is loaded again.
			Assert.Contains("btnImage4 Button \"Photo 5\" background #FF00FF00", Screen());
			Assert.Equal("4", Text("TECHNICALDETAIL_edittext_InspectRatio"));
		}

		[Fact]
		public void APhoneMadeTicketIsSavedFromTheModelAndSavesAgainAfterAPhoto()
		{
			LogIn();
			Device.Gps = false;
			// Page 1 makes a new ticket from a model picked by code "PM" and a metal tag. The
			// customer fields are filled after the first btnSave, and the second btnSave opens the
			// new ticket's entry.
			Run("press OK", "click lnlLayMaster", "page 1", "type AutoCompleteModelCode PM", "item AutoCompleteModelCode 0",
				"type editTextMetalTagNumber MT9", "type EditTextRemark new", "click btnSave", "type editTextName Cafe X",
				"type edittextCity Mysuru", "type editTextAddress 1 Road", "type editTextContact 9876543210", "click btnSave");
			// The ticket number is generated on the phone, so it is read from the app's global
			// state.
			string ticket = CyvoLio.database.Global.strCurrentTicketNo;
			Assert.Equal(ticket + " / Ravi Kumar", Text("shAssetDetail"));
			Run("click btnGPS", "click btnGPS", "click TECHNICALDETAIL_iconbutton_Save");
			// Here the two btnGPS clicks are what the refused Save reports, '2'; two more clicks
			// make four.
			Assert.Equal("location not capture please try minimum 4 times your current attempt time is '2'", Device.Toasts.Last());
			Run("click btnGPS", "click btnGPS", "type TECHNICALDETAIL_edittext_Tested 7");
			// The ticket's table refusing, the save shows the refusal and saves no entry; it saves once the table is back.
			LocalValue("ALTER TABLE TicketMasterNew RENAME TO TicketMasterKept");
			// This OK confirms the save, which now fails on the missing table.
			Run("click TECHNICALDETAIL_iconbutton_Save", "press OK");
			Assert.Contains("no such table: TicketMasterNew", Top);
			Assert.Equal("0", Local("SELECT count(*) FROM TechnicianEntryNew"));
			LocalValue("ALTER TABLE TicketMasterKept RENAME TO TicketMasterNew");
			// Closes the error dialog, after the table is back, so the normal Save can run.
			Run("press OK");
			Save();
			// The phone-made ticket is written to TicketMasterNew with the typed customer name and
			// the model's equipment group PM, and its status row holds 2.
			Assert.Equal("Cafe X,PM", Local("SELECT ServiceLocName||','||EquipmentGroupCode FROM TicketMasterNew WHERE TicketId = '" + ticket + "'"));
			Assert.Equal("2", Local("SELECT TicketStatus FROM TicketStatus WHERE TicketId = '" + ticket + "'"));
			Assert.Equal("7", Local("SELECT Purity_Tested FROM TechnicianEntryNew WHERE TicketId = '" + ticket + "'"));

			// Back from a photo the ticket exists: no new location attempts are asked for.
			Run("click btnImage", "click btnClickImage1", "photo " + Picture(32, 32), "back", "type TECHNICALDETAIL_edittext_Tested 8");
			// Changing Tested from 7 to 8 and saving again shows the existing entry is updated
			// after the photo.
			Save();
			Assert.Equal("8", Local("SELECT Purity_Tested FROM TechnicianEntryNew WHERE TicketId = '" + ticket + "'"));

			// A synced ticket opened afterwards lists its own equipment's appearances.
			Run("back", "back", "back", "click lnlLayMaster", "type editsearchcase " + Ticket, "item lstTicket 0", "click btntechinicianStart",
				"click TECHNICALDETAIL_button_Appearance");
			// Filtering on Ticket keeps the phone-made ticket's appearance rows out of this check.
			Assert.Equal("AP01,AP02,AP03", Local("SELECT group_concat(APPEARANCECODE) FROM (SELECT * FROM TicketAppearanceEntry WHERE TicketId = '" + Ticket + "' ORDER BY APPEARANCECODE)"));
		}
	}
}
