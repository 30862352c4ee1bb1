/*
 * Logs in, replays one fixed walk of taps, page swipes, list picks and back presses across the
 * app's screens, and gathers every step's output into one string. That string is then checked for
 * crashes, for views the code failed to find, and for one view expected on each screen reached.
 */
using System.IO;
using Xunit;

namespace CyvoLio.Tests
{
	// Every activity and pager page opens the way the app reaches it, with the views its code looks up.
	public class ScreensTest : DeviceTest
	{
		[Fact]
		public void EveryScreenAndPageOpensWithItsViews()
		{
			string all = LogIn();
			Assert.Contains("activity dealerMain", all);
			string[] walk =
			{
				"press OK", "click lnlLayMaster", "page 1", "page 0", "item lstTicket 0", "page 1", "page 0",
				"click btntechinicianStart", "click TECHNICALDETAIL_iconbutton_Save", "press OK", "press OK", "click btnImage",
				"back", "back", "back", "back", "click imgReport", "back",
			};
			// Outputs are joined with newlines so the later Contains checks can match any screen
			// passed along the walk, not only the last one.
			foreach (string command in walk)
				all += "\n" + Run(command);
			Assert.DoesNotContain("app crashed", all);
			Assert.DoesNotContain("no view", all);
			foreach (string seen in new[]
			{
				"activity MasterTab", "lstTicket ListView 3 rows", "AutoCompleteModelCode AutoCompleteTextView",
				"activity Tab", "btntechinicianApprove Button", "editAssetId EditText \"AS100",
				"activity TechnicalDetailEntry", "TECHNICALDETAIL_spiner_Water Spinner [*None, Fail, Pass]",
				"activity ImagePhoto", "btnClickImage1 Button",
				"activity Dashboard", "lstSurvey ListView 3 rows",
				"activity ReportMaster", "ageingandwise_slab4 TextView",
			})
				Assert.Contains(seen, all);
		}
	}
}
