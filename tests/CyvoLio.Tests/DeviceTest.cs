// Test base: each test gets a fresh device data folder and server database, the app's Global state as at
// start, and the device's command line (as the start uses it) to drive the screens.
using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyvoLio.Tests
{
	public abstract class DeviceTest : IDisposable
	{
		// The app's Global fields as they stand when the app is loaded, put back before each test.
		static readonly System.Reflection.FieldInfo[] globals = typeof(database.Global).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
		static readonly object[] atStart = globals.Select(f => f.GetValue(null)).ToArray();

		protected readonly string Dir = Path.Combine(Path.GetTempPath(), "cyvolio-test-" + Guid.NewGuid().ToString("N"));

		protected DeviceTest()
		{
			Directory.CreateDirectory(Dir);
			Environment.SetEnvironmentVariable("CYVOLIO_SERVER_DB", Path.Combine(Dir, "server.db"));
			NewPhone();
			new RetailOrder.Service1().GetStatusMaster();
		}

		// A phone with no app data: the device folder wiped, the app's Global fields as at its start.
		protected void NewPhone()
		{
			string folder = Path.Combine(Dir, "device");
			Device.Boot(folder);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Device.Boot(folder);
			for (int i = 0; i < globals.Length; i++)
				globals[i].SetValue(null, atStart[i] is Array array ? array.Clone() : atStart[i]);
		}

		public void Dispose()
		{
			Device.Boot(Path.Combine(Dir, "device"));
			Directory.Delete(Dir, true);
		}

		protected string LocalDb => Path.Combine(Dir, "device", "Documents", "DORREZO.db");

		protected void Server(string sql) => Sql(Path.Combine(Dir, "server.db"), sql);

		protected object ServerValue(string sql) => Sql(Path.Combine(Dir, "server.db"), sql);

		protected object LocalValue(string sql) => Sql(LocalDb, sql);

		static object Sql(string file, string sql)
		{
			using (var connection = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
			{
				connection.Open();
				var command = connection.CreateCommand();
				command.CommandText = sql;
				return command.ExecuteScalar();
			}
		}

		protected string Launch()
		{
			Device.Launch(typeof(database).Assembly);
			return Commands.Run("screen");
		}

		protected string Run(params string[] lines) => string.Join("\n", lines.Select(Commands.Run));

		protected string Screen() => Commands.Run("screen");

		// Logs the demo technician in (online) and closes the master sync's dialog: dealerMain shows.
		protected string LogIn(string user = "TECH01", string password = "1234")
		{
			Launch();
			return Run("type editTextUsername " + user, "type editTextPassword " + password, "click buttonLogin");
		}
	}
}
