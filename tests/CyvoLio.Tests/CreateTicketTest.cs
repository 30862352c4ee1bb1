// Job 8: create a ticket on MasterTab's second page (CreateTicketTab.PageFragment), its customer popup, the
// technical entry's save of the new ticket, and the upload sync that sends it, driven through the device.
using System;
using System.Linq;
using Android.Widget;
using StandIn;
using Xunit;
using Global = CyvoLio.database.Global;

namespace CyvoLio.Tests
{
	public class CreateTicketTest : DeviceTest
	{
		static string Text(string id) => ((TextView)StandIn.Screen.Find(id)).Text;

		static bool Enabled(string id) => StandIn.Screen.Find(id).Enabled;

		static string Toast => Device.Toasts.Last();

		string Local(string sql) => Convert.ToString(LocalValue(sql));

		string OnServer(string sql) => Convert.ToString(ServerValue(sql));

		// Logs in and turns to the create-ticket page.
		void OpenForm()
		{
			LogIn();
			Run("press OK", "click lnlLayMaster", "page 1");
			Assert.Equal("MasterTab", Device.Current.GetType().Name);
		}

		// The model from the autocomplete, and the fields Save checks.
		void FillForm()
		{
			Run("type AutoCompleteModelCode VC", "item AutoCompleteModelCode 1", "type editTextBarCode A12345678",
				"type edittextChangeInBarCode V12345678", "type editTextMetalTagNumber MT2001", "type EditTextChangeInMetalTag MT2002",
				"type EditTextSupplierSerialNumber SN-77", "type EditTextRemark New cooler", "select spinnerWorkOrderType 1");
		}

		void FillCustomer(string contact)
		{
			Run("type editTextName Ganesh Stores", "type edittextCity Mandya", "type editTextAddress 3 Market Road",
				"type edittextServiceLocation Bazaar", "type editTextContact " + contact);
		}

		[Fact]
		public void ATicketMadeOnThePhoneIsSavedThroughTheTechnicalEntryAndUploaded()
		{
			OpenForm();
			string caseNo = Text("edittextCaseNo");
			Assert.Matches("^INCase-M[0-9]{12}$", caseNo);
			Assert.False(Enabled("edittextCaseNo"));
			Assert.Equal("U01 Bengaluru Service Unit", Text("EditTextUnitCode") + " " + Text("EditTextUnitName"));

			// Refused first: no model picked.
			Run("click btnSave");
			Assert.Equal("Please fill model description.", Toast);
			Assert.Empty(Device.Dialogs);

			// The model fills and locks its description, group and equipment name.
			Assert.Contains("suggestions: 0: VC300 | 1: VC500", Run("type AutoCompleteModelCode VC"));
			Run("item AutoCompleteModelCode 1");
			Assert.Equal("Visi Cooler 500 L|VC|Visi Cooler", Text("editTextModelDescription") + "|" + Text("edittextEquipmentGroupCode") + "|" + Text("editTextEquipmentName"));
			Assert.False(Enabled("editTextModelDescription") || Enabled("edittextEquipmentGroupCode") || Enabled("editTextEquipmentName"));
			FillForm();
			Run("click editTextWarrantyExpiryDate", "date 2027-05-31");
			Assert.Equal("2027-05-31", Text("editTextWarrantyExpiryDate"));

			// The customer popup shows the case number; its Save opens the technical entry of the new ticket.
			Run("click btnSave");
			Assert.Equal(caseNo, Text("edittextCustCaseNo"));
			FillCustomer("9845099999");
			Run("click btnSave");
			Assert.Equal("TechnicalDetailEntry", Device.Current.GetType().Name);
			Assert.Equal(caseNo + " / Ravi Kumar", Text("shAssetDetail"));
			Assert.True(Global.isMobile);
			Assert.Equal(caseNo, Global.strCurrentTicketNo);
			Assert.Equal("VC", Global.EQUIPMENTGROUPCODE_MOBILE);

			Run("type TECHNICALDETAIL_edittext_remark Installed", "click TECHNICALDETAIL_iconbutton_Save", "press OK");
			Assert.Equal("Entry Save", Device.Dialogs.Last().Message);
			Run("press OK");
			string where = " WHERE TicketId = '" + caseNo + "'";
			Assert.Equal("1000|VC500|Visi Cooler 500 L|VC|A12345678|V12345678|MT2001|MT2002|SN-77|Ganesh Stores|Mandya|3 Market Road|9845099999|New cooler|FIELD PM|0",
				Local("SELECT DATAAREAID||'|'||ModelNo||'|'||ModelDescription||'|'||EquipmentGroupCode||'|'||BarCode||'|'||ChangeInBarCode||'|'||MetalTagId||'|'"
					+ "||ChangeInMetalTag||'|'||SUPPLIERSERIALNO||'|'||ServiceLocName||'|'||ServiceLocCity||'|'||ServiceLocAdd||'|'||ServiceLocContact||'|'"
					+ "||Remarks||'|'||WorkOrderTypeId||'|'||Post FROM TicketMasterNew" + where));
			Assert.Equal("2|T001", Local("SELECT TicketStatus||'|'||TechnicianCode FROM TicketStatus" + where));
			Assert.Equal("Installed|A12345678|MT2001", Local("SELECT remark||'|'||barcode||'|'||metal FROM TechnicianEntryNew" + where));

			// The upload sync sends the ticket, its customer, status and entry.
			Run("back", "back", "back");
			Assert.Equal("dealerMain", Device.Current.GetType().Name);
			Server("ALTER TABLE TicketMaster RENAME TO TicketMasterOff");
			Assert.Contains("no such table: TicketMaster", Run("click imgSync"));
			Server("ALTER TABLE TicketMasterOff RENAME TO TicketMaster");
			Run("press OK", "click imgSync");
			Assert.Contains("Order Details Sync completed.", Device.Dialogs.Last().Message);
			Run("press OK");
			Assert.Equal("T001|1|FIELD PM|VC500|A12345678|V12345678|MT2001|Ganesh Stores|Mandya|3 Market Road|9845099999|Ganesh Stores|9845099999",
				OnServer("SELECT TechnicianCode||'|'||Status||'|'||WorkOrderTypeId||'|'||ModelNo||'|'||BarCode||'|'||ChangeInBarCode||'|'||MetalTagId||'|'"
					+ "||ServiceLocName||'|'||ServiceLocCity||'|'||ServiceLocAdd||'|'||ServiceLocContact||'|'||CustName||'|'||ContactNo FROM TicketMaster" + where));
			Assert.Equal("2", OnServer("SELECT TicketStatus FROM TicketStatus" + where));
			Assert.Equal("Installed", OnServer("SELECT REMARKS FROM TechnicianEntry" + where));

			// The next ticket gets a number of its own.
			Run("click lnlLayMaster", "page 1");
			Assert.NotEqual(caseNo, Text("edittextCaseNo"));
		}

		[Fact]
		public void TheFormAndThePopupRefuseWhatTheirChecksRefuse()
		{
			OpenForm();
			// Barcodes: A or V, then digits; a change-in-barcode too long for a number loses its last key only.
			Run("type editTextBarCode B1");
			Assert.Equal("first charecter has to start with A or V", Toast);
			Assert.Equal("", Text("editTextBarCode"));
			Run("type editTextBarCode A12x");
			Assert.Equal("Please enter numeric character after first letter.", Toast);
			Assert.Equal("", Text("editTextBarCode"));
			string digits = "123456789012345678901234567890";
			Run("type editTextBarCode A12345678", "type edittextChangeInBarCode V" + digits);
			Assert.Equal("Please Input numeric character.", Toast);
			Assert.Equal("V" + digits.Substring(0, 29), Text("edittextChangeInBarCode"));

			// Clearing the model code clears what it filled.
			FillForm();
			Run("type AutoCompleteModelCode ");
			Assert.Equal("", Text("editTextModelDescription") + Text("edittextEquipmentGroupCode") + Text("editTextEquipmentName"));

			// Save's checks, one at a time.
			Run("type AutoCompleteModelCode VC", "item AutoCompleteModelCode 0", "type editTextBarCode A1234", "click btnSave");
			Assert.Equal("Please enter valid barcode", Toast);
			Run("type editTextBarCode ", "type edittextChangeInBarCode V1", "click btnSave");
			Assert.Equal("Please enter valid change in barcode", Toast);
			Run("type edittextChangeInBarCode ", "type editTextMetalTagNumber ", "click btnSave");
			Assert.Equal("Please fill metal tag number.", Toast);
			Run("type editTextMetalTagNumber MT1", "type EditTextRemark ", "click btnSave");
			Assert.Equal("Please fill Remark.", Toast);
			Assert.Empty(Device.Dialogs);

			// Back from the home screen, one Save opens one popup.
			Run("type EditTextRemark R", "home", "click btnSave");
			Assert.Single(Device.Dialogs);
			Run("click btnSave");
			Assert.Equal("Please fill Name.", Toast);
			FillCustomer("98450");
			int toasts = Device.Toasts.Count;
			Run("click btnSave");
			Assert.Equal("Please fill valid contact number.", Toast);
			Assert.Equal(toasts + 1, Device.Toasts.Count);
			Assert.Equal("MasterTab", Device.Current.GetType().Name);
			Assert.False(Global.isMobile);
			Assert.Equal(0L, LocalValue("SELECT count(*) FROM TicketMasterNew"));

			// A ticket table without a column the save writes refuses the ticket and leaves the database free: with the column back, it saves.
			LocalValue("ALTER TABLE TicketMasterNew DROP COLUMN OutletMismatch");
			Assert.Contains("has no column named OutletMismatch", Run("type editTextContact 9845099999", "click btnSave", "click TECHNICALDETAIL_iconbutton_Save", "press OK"));
			Assert.Equal(0L, LocalValue("SELECT count(*) FROM TechnicianEntryNew"));
			LocalValue("ALTER TABLE TicketMasterNew ADD COLUMN OutletMismatch text");
			Run("press OK", "click TECHNICALDETAIL_iconbutton_Save", "press OK");
			Assert.Equal(1L, LocalValue("SELECT count(*) FROM TechnicianEntryNew"));
		}
	}
}
