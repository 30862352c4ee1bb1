using Xunit;

namespace CyvoLio.Tests
{
	public class DatabaseTest : DeviceTest
	{
		[Fact]
		public void CheckDatabaseCreatesTheLocalDatabaseAndConfigInfoReadsBack()
		{
			var db = new database();
			Assert.True(db.checkDatabase());
			Assert.True(System.IO.File.Exists(LocalDb));
			LocalValue("UPDATE ConfigInfo SET userId = 'U1', UserName = 'Asha', LoginType = 1, Blocked = 1");
			db.checkConfigInfo();
			Assert.Equal("U1", database.Global.strUserId);
			Assert.Equal("Asha", database.Global.struserName);
			Assert.Equal(1, database.Global.intLoginType);
			Assert.Equal(1, database.Global.intUserBlocked);
			db.UpdateConfigInfo();
			Assert.Equal("U1 Asha", database.Global.strUserId + " " + database.Global.struserName);
		}
	}
}
