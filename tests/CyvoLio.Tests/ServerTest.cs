/*
 * Drives the data layer's login and master sync directly, without the device screens. The
 * constructor seeds a server ConfigInfo row for user U9 in company '2000', which both facts log in
 * with. The sync fact adds a customer, an asset, two tickets and a reason under that company, then
 * pulls the tables and checks what reached the local database.
 */
using Xunit;

namespace CyvoLio.Tests
{
	// The data layer against the RetailOrder replacement: login and the master sync, as dealerMain calls them.
	public class ServerTest : DeviceTest
	{
		public ServerTest()
		{
			// The DataAreaId '2000' and userCode 'T9' here are the keys the sync fact's server
			// rows are written against.
			Server("INSERT INTO ConfigInfo (RecId, userId, UserPassword, userCode, UserName, DataAreaId, LoginType) VALUES (9, 'U9', 'pw', 'T9', 'Meena', '2000', 1)");
		}

		[Fact]
		public void SyncConfigInfoLogsInOnlyWithTheServersPassword()
		{
			var db = new database();
			db.checkDatabase();
			// The wrong password goes first, so the test sees that a refused login leaves
			// Global.strUserId empty before the right one fills it.
			Assert.Equal("UserId and Password not authenticated.", db.syncConfigInfo("U9", "wrong"));
			Assert.Equal("", database.Global.strUserId);
			Assert.Equal("Login Successfull.", db.syncConfigInfo("U9", "pw"));
			Assert.Equal("Meena", database.Global.struserName);
			Assert.Equal("T9", LocalValue("SELECT userCode FROM ConfigInfo"));
		}

		[Fact]
		public void MasterSyncBringsTheTechniciansTicketsAndTheCompanysMasters()
		{
			Server("INSERT INTO CustMaster (CUSTOMERCODE, CUSTOMERNAME, CITY, DataAreaId, CREATEDTRANSACTIONID) VALUES ('C9', 'Lake Cafe', 'Udupi', '2000', 5)");
			Server("INSERT INTO AssetsMaster (ASSETID, BARCODE, METALTAGNO, DataAreaId, CREATEDTRANSACTIONID) VALUES ('AS9', 'A12345678', 'MT9', '2000', 5)");
			Server("INSERT INTO TicketMaster (TicketId, DataAreaId, TechnicianCode, Status, WorkOrderTypeId, TicketCreatedDateTime, CustCode, AssetsId) VALUES"
				+ " ('INCase-9', '2000', 'T9', 1, 'FIELD REPAIR', datetime('now'), 'C9', 'AS9'), ('INCase-8', '2000', 'T8', 1, 'FIELD REPAIR', datetime('now'), 'C9', 'AS9')");
			Server("INSERT INTO PrimaryReasonMaster (PRIMARYREASONCODE, PRIMARYREASONNAME, DataAreaId, CREATEDTRANSACTIONID) VALUES ('PR9', 'Door seal', '2000', 5)");
			var db = new database();
			db.checkDatabase();
			db.syncConfigInfo("U9", "pw");
			db.syncTablesStructures();
			Assert.EndsWith("Master Information Sync completed.", db.syncTablesData("1"));
			// Only INCase-9 arrives: INCase-8 has the same company but technician T8, so the sync
			// brings the logged-in technician's tickets only.
			Assert.Equal(1L, LocalValue("SELECT count(*) FROM TicketMaster"));
			Assert.Equal("INCase-9", LocalValue("SELECT TicketId FROM TicketMaster"));
			Assert.Equal("Door seal", LocalValue("SELECT group_concat(PRIMARYREASONNAME) FROM PrimaryReasonMaster"));
			Assert.Equal("MT9", LocalValue("SELECT METALTAGNO FROM AssetsMaster WHERE ASSETID = 'AS9'"));
		}
	}
}
