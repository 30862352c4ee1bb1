using System.IO;
using StandIn;
using Xunit;

namespace CyvoLio.Tests
{
	// Jobs 1 and 2 through the device: the launcher's checks (MainActivity), then the login (userlogon).
	public class StartTest : DeviceTest
	{
		const string Welcome = "textViewAppNameVersion TextView \"Welcome to CyvoLio Live Mobile Application (Version 1.0)\"";

		[Fact]
		public void StartChecksTimeGpsDatabaseAndVersionThenOpensTheLogin()
		{
			// Automatic time off: the launcher stops before the database; OK closes the app (to the phone's settings).
			Device.AutoTime = false;
			string screen = Launch();
			Assert.Contains("dialog AlertDialog \"Message\": Please Enable AutoMaticDateTime Setting then Relogin ! [OK]", screen);
			Assert.False(File.Exists(LocalDb));
			Assert.Equal("no activity", Run("press OK"));

			// GPS off: its alert, still no database.
			screen = Run("set autotime on", "set gps off", "launch");
			Assert.Contains("dialog AlertDialog \"Alert\": GPS is disabled in your device. Please enable! [OK]", screen);
			Assert.False(File.Exists(LocalDb));
			Assert.Equal("no activity", Run("press OK"));

			// Both on, online: the database is made, and a server version other than the app's asks for the update.
			Server("UPDATE VersionMaster SET VersionNumber = '2.0'");
			screen = Run("set gps on", "launch");
			Assert.Contains("activity MainActivity", screen);
			Assert.Contains("dialog AlertDialog \"Alert\": Please Update to the latest version", screen);
			Assert.True(File.Exists(LocalDb));
			Assert.Equal(1L, LocalValue("SELECT count(*) FROM ConfigInfo"));
			Assert.Equal("no activity", Run("press OK"));

			// Offline: no version check, the login opens.
			screen = Run("set network off", "launch");
			Assert.Contains("activity userlogon", screen);
			Assert.Contains(Welcome, screen);
			Assert.Equal("no activity", Run("click buttonExit"));

			// Online with the server's version equal to the app's: the login opens.
			Server("UPDATE VersionMaster SET VersionNumber = '1.0'");
			screen = Run("set network on", "launch");
			Assert.Contains("activity userlogon", screen);
			Assert.DoesNotContain("dialog", screen);
			Assert.Equal("1.0", database.Global.strversionname);
		}

		[Fact]
		public void LogInOnlineThenOfflineAsTheStoredUserWithRefusals()
		{
			// The demo technician online: the app name and version, then dealerMain with the technician's name.
			string screen = Launch();
			Assert.Contains(Welcome, screen);
			Assert.Contains("editTextUsername EditText \"\"", screen);
			screen = Run("type editTextUsername TECH01", "type editTextPassword 1234", "click buttonLogin");
			Assert.Contains("activity dealerMain", screen);
			Assert.Contains("txtWindowtitle TextView \"Ravi Kumar\"", screen);
			Assert.Equal("TECH01", LocalValue("SELECT userId FROM ConfigInfo"));
			Assert.EndsWith("no activity", Run("press OK", "back", "press OK"));

			// A wrong password: the server's refusal in 'Info', the login stays.
			screen = Run("launch", "type editTextUsername TECH01", "type editTextPassword 9999", "click buttonLogin");
			Assert.Contains("dialog AlertDialog \"Info\": UserId and Password not authenticated. [OK]", screen);
			Run("press OK");
			Assert.StartsWith("activity userlogon", Screen());

			// Offline, a multi-user login (LoginType 0) still asks the server: the failed call in 'Info'.
			screen = Run("set network off", "type editTextPassword 1234", "click buttonLogin");
			Assert.Contains("dialog AlertDialog \"Info\": Unable to connect to the remote server [OK]", screen);
			Assert.EndsWith("no activity", Run("press OK", "click buttonExit"));

			// A single-user technician (LoginType 1) logs in online once, on a fresh phone ...
			Server("INSERT INTO ConfigInfo (RecId, userId, UserPassword, UserType, userCode, UserName, state, LoginType, DataAreaId, ProjectType, Blocked)"
				+ " VALUES (2, 'SOLO', '77', 1, 'T002', 'Meena Rao', 'Karnataka', 1, '1000', 1, 0)");
			NewPhone();
			Launch();
			screen = Run("type editTextUsername SOLO", "type editTextPassword 77", "click buttonLogin");
			Assert.Contains("txtWindowtitle TextView \"Meena Rao\"", screen);
			Run("press OK", "back", "press OK");

			// ... then offline against the stored user: a wrong password is refused, the right one opens dealerMain.
			screen = Run("set network off", "launch", "type editTextUsername solo", "type editTextPassword 78", "click buttonLogin");
			Assert.Contains("toast: Wrong username or password", screen);
			Assert.StartsWith("activity userlogon", Screen());
			screen = Run("type editTextPassword 77", "click buttonLogin");
			Assert.Contains("activity dealerMain", screen);
			Assert.Contains("txtWindowtitle TextView \"Meena Rao\"", screen);
			Assert.Equal("SOLO", LocalValue("SELECT userid FROM UserInfo"));
			Run("back", "press OK");
			Assert.Contains("editTextUsername EditText \"SOLO\"", Run("launch"));

			// Blocked on the server: the master sync after an online login stores it, and the next login refuses.
			Server("UPDATE ConfigInfo SET Blocked = 1 WHERE userId = 'SOLO'");
			NewPhone();
			Launch();
			Run("type editTextUsername SOLO", "type editTextPassword 77", "click buttonLogin", "press OK", "back", "press OK");
			screen = Run("launch", "type editTextPassword 77", "click buttonLogin");
			Assert.Contains("toast: Your userid is Blocked", screen);
			Assert.StartsWith("activity userlogon", Screen());
			Assert.Contains("toast: Your userid is Blocked", Run("set network off", "click buttonLogin"));
		}

	}
}
