// Jobs 4 and 5: the ticket list (MasterTab's DashboardTab page, and Dashboard), the ticket's pages (Tab:
// TicketDetail and AssetDetail), Start and Approve, driven through the device as a technician would.
using System;
using System.Linq;
using Android.Widget;
using Microsoft.Data.Sqlite;
using StandIn;
using Xunit;
using Global = CyvoLio.database.Global;

namespace CyvoLio.Tests
{
	public class TicketTest : DeviceTest
	{
		// Logs in (master sync) and opens the ticket list, MasterTab's first page.
		void OpenList()
		{
			LogIn();
			Run("press OK", "click lnlLayMaster");
			Assert.Equal("MasterTab", Device.Current.GetType().Name);
		}

		/// <summary>
		/// Casts the found view to TextView, so an id that names a view of another kind throws
		/// InvalidCastException and fails the test.
		/// </summary>
		static string Text(string id) => ((TextView)StandIn.Screen.Find(id)).Text;

		static bool Enabled(string id) => StandIn.Screen.Find(id).Enabled;

		// The ticket ids of a list's rows, as the screen shows them.
		string[] Rows(string id)
		{
			// Reads the text dump of the screen. It finds the first line that, once trimmed,
			// starts with the id followed by " ListView". It then takes the next lines that are
			// indented four spaces and contain ": ", keeping the text after the first ": " up to
			// the first " | ". For example, a line "    0: INCase-100001 | Sai Ram Bakery" gives
			// "INCase-100001".
			string[] lines = Screen().Split('\n');
			int at = Array.FindIndex(lines, l => l.Trim().StartsWith(id + " ListView"));
			return lines.Skip(at + 1).TakeWhile(l => l.StartsWith("    ") && l.Contains(": "))
				.Select(l => l.Substring(l.IndexOf(": ") + 2).Split(" | ")[0]).ToArray();
		}

		string Pick(string spinner, string item)
		{
			var view = (Spinner)StandIn.Screen.Find(spinner);
			// Looks up the first position whose item text equals the wanted item; First throws if
			// no item matches, failing the test before anything is selected.
			int n = Enumerable.Range(0, view.Count).First(i => view.GetItemAtPosition(i).ToString() == item);
			// Returns the output of the select command, so callers can check toasts or dialogs
			// that the selection raised.
			return Run("select " + spinner + " " + n);
		}

		static string[] Items(string spinner)
		{
			var view = (Spinner)StandIn.Screen.Find(spinner);
			// Item texts in position order, so callers must sort them themselves if order does not
			// matter.
			return Enumerable.Range(0, view.Count).Select(i => view.GetItemAtPosition(i).ToString()).ToArray();
		}

		void OpenTicket(string ticket)
		{
			// Typing the full ticket id must narrow the list to exactly that row, which makes row
			// 0 the wanted ticket.
			Run("type editsearchcase " + ticket);
			Assert.Equal(new[] { ticket }, Rows("lstTicket"));
			Run("item lstTicket 0");
			Assert.Equal("Tab", Device.Current.GetType().Name);
			Assert.Equal(ticket, Global.strCurrentTicketNo);
		}

		[Fact]
		public void ListSearchesAndFiltersByTypeAndAreaAndDashboardShowsTheOpenTickets()
		{
			// Three open tickets of two work-order types in two areas.
			Server("UPDATE TicketMaster SET WorkOrderTypeId = 'FIELD PM' WHERE TicketId = 'INCase-100003';"
				+ "UPDATE CustMaster SET CITY = 'Bengaluru' WHERE CUSTOMERCODE = 'C003'");
			OpenList();
			// The pending count follows the rows shown, here all three open tickets.
			Assert.Equal("3", Text("editPendingCall"));
			// Rows are sorted before comparing because only membership is checked, not the list's
			// order.
			Assert.Equal(new[] { "INCase-100001", "INCase-100002", "INCase-100003" }, Rows("lstTicket").OrderBy(t => t));
			// The sort key maps "Select" to "", which keeps it first and the types alphabetical
			// after it.
			Assert.Equal(new[] { "Select", "FIELD PM", "FIELD REPAIR" }, Items("spType").OrderBy(t => t == "Select" ? "" : t));

			// The search matches the owner's name, picking out the Annapoorna ticket only.
			Run("type editsearchcase Annapoorna");
			Assert.Equal(new[] { "INCase-100002" }, Rows("lstTicket"));
			Run("type editsearchcase 8901234500035");
			Assert.Equal(new[] { "INCase-100003" }, Rows("lstTicket"));
			// An empty search brings back all three rows.
			Run("type editsearchcase ");
			Assert.Equal(3, Rows("lstTicket").Length);

			Pick("spType", "FIELD PM");
			// INCase-100003 was made FIELD PM by the server update above, so it joins
			// INCase-100002.
			Assert.Equal(new[] { "INCase-100002", "INCase-100003" }, Rows("lstTicket").OrderBy(t => t));
			// The pending count drops to 2 to match the filtered rows.
			Assert.Equal("2", Text("editPendingCall"));
			Assert.Equal("FIELD PM", Global.TYPE);

			// The area picker, with its own search, opens once after a resume; the area is kept in Global.AREA.
			Run("home", "click btnArea", "type edittextSearchName Beng");
			Assert.Equal(new[] { "Bengaluru" }, Rows("listSearchName"));
			Run("item listSearchName 0");
			// Picking an area closes the picker, leaving no dialog open.
			Assert.Empty(Device.Dialogs);
			Assert.Equal("Bengaluru", Text("btnArea"));
			Assert.Equal("Bengaluru", Global.AREA);
			// The area and type filters combine, so only the FIELD PM ticket in Bengaluru is left.
			Assert.Equal(new[] { "INCase-100003" }, Rows("lstTicket"));
			Pick("spType", "Select");
			// With the type reset to "Select" only the area filter applies, and it also matches
			// INCase-100001.
			Assert.Equal(new[] { "INCase-100001", "INCase-100003" }, Rows("lstTicket").OrderBy(t => t));
			Run("type editsearchcase Mart");
			// The search text narrows the rows further within the kept area.
			Assert.Equal(new[] { "INCase-100003" }, Rows("lstTicket"));

			// Dashboard, where the ticket's back leads, lists the open tickets with the kept area.
			LocalValue("INSERT INTO TechnicianEntryNew (TicketId, OTP, PrimaryReasonCode, SecondaryReasonCode, barcode, metal, Approved)"
				+ " VALUES ('INCase-100003', '4711', 'PR01', 'SR01', 'A1', 'M1', 0)");
			Run("item lstTicket 0");
			// Opening a ticket loads the OTP from the local entry row inserted above.
			Assert.Equal("4711", Global.strOTP);
			Run("back");
			Assert.Equal("Dashboard", Device.Current.GetType().Name);
			// Dashboard applies the area kept in Global.AREA, so it shows the two Bengaluru
			// tickets.
			Assert.Equal(new[] { "INCase-100001", "INCase-100003" }, Rows("lstSurvey").OrderBy(t => t));
			Pick("spType", "FIELD REPAIR");
			Assert.Equal(new[] { "INCase-100001" }, Rows("lstSurvey"));
			Run("type input_search MT1001");
			// The metal tag search still matches the one FIELD REPAIR row.
			Assert.Equal(new[] { "INCase-100001" }, Rows("lstSurvey"));
			Run("type input_search ");
			// Clearing the search keeps the type and area filters, so the row count stays at one.
			Assert.Equal(new[] { "INCase-100001" }, Rows("lstSurvey"));
			// Its row opens that ticket, without the previous ticket's reasons, barcode or OTP.
			Run("item lstSurvey 0");
			Assert.Equal("Tab", Device.Current.GetType().Name);
			Assert.Equal("INCase-100001", Global.strCurrentTicketNo);
			Assert.Equal("Sai Ram Bakery", Text("editTextOwner"));
			Assert.True(Enabled("btnPrimaryReason"));
			Assert.Equal("Primary Reason", Text("btnPrimaryReason"));
			Assert.Equal(3, Items("spinnerWorkStatus").Length);
			// Each of the four globals must be empty or null for the joined string to be "", since
			// C# concatenation treats null as empty.
			Assert.Equal("", Global.strPrimaryReasonCode + Global.barcode + Global.metal + Global.strOTP);
		}

		[Fact]
		public void TicketPagesShowHeaderAndAssetAndRefuseABadBarcode()
		{
			OpenList();
			OpenTicket("INCase-100002");
			Assert.Equal("FIELD PM", Text("editWorkOrderType"));
			Assert.Equal("In Process", Text("editTextStatus"));
			Assert.Equal("Hotel Annapoorna", Text("editTextOwner"));
			Assert.NotEqual("", Text("editTextCallinDateTime"));

			// A barcode must start with A or V. A rejected value is cleared from the field and
			// never reaches Global.barcode.
			string answer = Run("type edittextbarcode X12");
			Assert.Contains("toast: first charecter has to start with A or V", answer);
			Assert.Equal("", Text("edittextbarcode"));
			Assert.Equal("", Global.barcode);
			// After the first letter only digits are accepted, so the trailing "b" is refused.
			answer = Run("type edittextbarcode A12b");
			Assert.Contains("toast: Please enter numeric character after first letter.", answer);
			Assert.Equal("", Text("edittextbarcode"));
			answer = Run("type edittextbarcode V123", "type edittextmetal MT77");
			Assert.DoesNotContain("toast:", answer);
			Assert.Equal("V123", Global.barcode);
			Assert.Equal("MT77", Global.metal);

			// Work status filters sub status; reasons come from their searchable lists.
			Pick("spinnerWorkStatus", "Pending");
			Assert.Equal(new[] { "Awaiting spare part", "Outlet closed" }, Items("spinnerSubStatus"));
			// Choosing Pending sets its work status code and also fills the sub status code from
			// the filtered list, without a separate pick.
			Assert.Equal("2", Global.strWorkStatusCode);
			Assert.Equal("3", Global.strSubStatusCode);
			Run("click btnPrimaryReason", "type edittextSearchName leak");
			// The reason list is filtered by the typed text.
			Assert.Equal(new[] { "Gas leakage" }, Rows("lstPartName"));
			Run("item lstPartName 0");
			Assert.Equal("Gas leakage", Text("btnPrimaryReason"));
			Assert.Equal("PR02", Global.strPrimaryReasonCode);
			// With no search text, item 2 is the third reason in the full list.
			Run("click btnSecondaryReason", "item lstPartName 2");
			Assert.Equal("Wear and tear", Text("btnSecondaryReason"));
			Assert.Equal("SR03", Global.strSecondaryReasonCode);

			// Page 1 is the asset page, which reads the ticket's asset row.
			Run("page 1");
			Assert.Equal("AS1002", Text("editAssetId"));
			Assert.Equal("8901234500028", Text("editTextAssetBarcode"));
			Assert.Equal("PM2V", Text("editTextAssetModelCode"));
			Assert.Equal("MT1002", Text("editTextMetalTag"));
			// The asset id is shown read-only.
			Assert.False(Enabled("editAssetId"));
		}

		[Fact]
		public void ApproveCompletesTheSavedEntryKeepingItsOtpAndLocksTheTicket()
		{
			OpenList();
			OpenTicket("INCase-100001");

			// No technical entry yet: Approve refuses and the ticket stays open.
			Assert.Contains("toast: Please save technical entry first.", Run("click btntechinicianApprove"));
			// Status 1 is the open state and is unchanged by the refused Approve.
			Assert.Equal(1L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));

			// Reasons and sub status picked; Start, back without saving, and Start again keeps the picked codes.
			Run("click btnPrimaryReason", "item lstPartName 0", "click btnSecondaryReason", "item lstPartName 0",
				"select spinnerSubStatus 1", "click btntechinicianStart", "back", "click btntechinicianStart");
			Assert.Equal("TechnicalDetailEntry", Device.Current.GetType().Name);
			// Start moved the ticket to status 2.
			Assert.Equal(2L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));
			Assert.Contains("Entry Save", Run("click TECHNICALDETAIL_iconbutton_Save", "press OK"));
			// Dismisses the second dialog that follows the save.
			Run("press OK");
			// The ticket's OTP, on the saved entry.
			LocalValue("UPDATE TechnicianEntryNew SET OTP = '4711' WHERE TicketId = 'INCase-100001'");
			Run("back");
			Assert.Equal("Tab", Device.Current.GetType().Name);
			// Back on the ticket page, the OTP field shows the value written into the saved entry.
			Assert.Equal("4711", Text("editTextOTP"));
			Pick("spinnerCaseSolved", "Yes");

			// While another connection holds the database, Approve says so and the ticket stays open.
			using (var other = new SqliteConnection("Data Source=" + LocalDb + ";Pooling=False"))
			{
				other.Open();
				// A separate, unpooled connection holding an open transaction is what makes the
				// app's Approve write fail with "database is locked".
				using (other.BeginTransaction())
					Assert.Contains("database is locked", Run("click btntechinicianApprove", "press OK"));
			}
			Run("press OK");
			// The failed Approve leaves the ticket at status 2.
			Assert.Equal(2L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));
			Assert.Contains("Ticket Approved", Run("click btntechinicianApprove", "press OK"));
			// Approved is 1, status is 3 and the OTP 4711 is kept. CaseSolved 1 matches "Yes", and
			// SubStatusCode 2 comes from the sub status position picked before Start.
			Assert.Equal("1|3|4711|1|2", LocalValue("SELECT Approved || '|' || Status || '|' || OTP || '|' || CaseSolved || '|' || SubStatusCode"
				+ " FROM TechnicianEntryNew WHERE TicketId = 'INCase-100001'"));
			Assert.Equal(3L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));
			Run("press OK");
			Assert.Equal("Tab", Device.Current.GetType().Name);
			// After approval the page reloads with the saved answer and every editable control
			// disabled.
			Assert.Equal("Yes", ((Spinner)StandIn.Screen.Find("spinnerCaseSolved")).SelectedItem.ToString());
			Assert.False(Enabled("btnPrimaryReason"));
			Assert.False(Enabled("btnSecondaryReason"));
			Assert.False(Enabled("spinnerCaseSolved"));
			Assert.False(Enabled("editTextOTP"));
			Assert.False(Enabled("btntechinicianApprove"));

			// Start on an approved ticket only opens the entry: the ticket stays complete.
			Run("click btntechinicianStart");
			Assert.Equal("TechnicalDetailEntry", Device.Current.GetType().Name);
			// Start on a completed ticket only opens the entry and does not move its status back
			// to 2.
			Assert.Equal(3L, LocalValue("SELECT Status FROM TicketMaster WHERE TicketId = 'INCase-100001'"));
		}
	}
}
