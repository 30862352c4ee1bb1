-- Replaces the RetailOrder web service's database: the server tables that Service1.cs reads and writes,
-- the mobile table definitions the app downloads (SyncTable), and a small demo data set.
-- Service1 creates the server database from this script when the file named by CYVOLIO_SERVER_DB
-- (default server.db in the working folder) is missing.

-- Users (GetAllConfigInfoCode, GetAllUpdateConfigInfo). userId matches case-insensitively, the password exactly.
CREATE TABLE ConfigInfo (RecId integer primary key, userId text not null unique collate nocase, UserPassword text not null default '',
    UserType integer not null default 0, userCode text not null default '', UserName text not null default '', MobileNo text not null default '',
    state text not null default '', LoginType integer not null default 0, DataAreaId text not null default '', ProjectType integer not null default 0,
    Blocked integer not null default 0);

-- The current app version per company (GetVersion, GetAllVersionInfoNew).
CREATE TABLE VersionMaster (DataAreaId text primary key, VersionNumber text not null, IsConfirm integer not null default 0, UrlAddress text not null default '');

-- The mobile tables (GetAllSyncMobTable): TableString must start with exactly "CREATE TABLE " (the app swaps those 12 characters
-- for "CREATE TABLE IF NOT EXISTS"); a changed TableVersion makes the phone drop and recreate the table.
CREATE TABLE SyncTable (TableId integer primary key, TableName text not null, TableVersion integer not null, TableString text not null);

-- Masters (incremental by CREATEDTRANSACTIONID / MODIFIEDTRANSACTIONID, per company).
CREATE TABLE PrimaryReasonMaster (PRIMARYREASONCODE text not null, PRIMARYREASONNAME text not null default '', DataAreaId text not null,
    CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0, primary key (DataAreaId, PRIMARYREASONCODE));
CREATE TABLE SecondaryReasonMaster (REASONMASTERCODE text not null, REASONMASTERNAME text not null default '', DataAreaId text not null,
    CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0, primary key (DataAreaId, REASONMASTERCODE));
CREATE TABLE AccessoryMaster (ACCESSORYCODE text not null, ACCESSORYNAME text not null default '', DataAreaId text not null,
    CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0, primary key (DataAreaId, ACCESSORYCODE));
CREATE TABLE AppearanceMaster (APPEARANCECODE text not null, APPEARANCENAME text not null default '', EQIPMENTGROUPCODE text not null default '',
    WEIGHT integer not null default 0, DataAreaId text not null,
    CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0, primary key (DataAreaId, APPEARANCECODE));
CREATE TABLE CustMaster (CUSTOMERCODE text not null, CUSTOMERNAME text not null default '', ADDRESS text not null default '', AREA text not null default '',
    CITY text not null default '', PHONENO text not null default '', CustomerType text not null default '', CustomerTypeName text not null default '',
    DataAreaId text not null, CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0,
    primary key (DataAreaId, CUSTOMERCODE));
CREATE TABLE AssetsMaster (ASSETID text not null, BARCODE text not null default '', MODELNO text not null default '', WARRANTYEXPIREDATE text not null default '',
    METALTAGNO text not null default '', MODELDESCRIPTION text not null default '', SUPPLIERSERIALNO text not null default '',
    EQUIPMENTGROUP text not null default '', EQUIPMENTGROUPNAME text not null default '', EQUIPMENTTYPE text not null default '',
    EQUIPMENTTYPENAME text not null default '', PURCHASEDATE text not null default '', ASSETSTATUS text not null default '',
    ASSETSTATUSNAME text not null default '', GRAPHICS text not null default '', GRAPHICSNAME text not null default '', DataAreaId text not null,
    CREATEDTRANSACTIONID integer not null default 0, MODIFIEDTRANSACTIONID integer not null default 0, primary key (DataAreaId, ASSETID));

-- Masters sent whole.
CREATE TABLE WorkStatusMaster (StatusId integer primary key, Description text not null default '');
CREATE TABLE SubStatusMaster (substatuscode text not null, substatusname text not null default '', statuscode text not null,
    primary key (statuscode, substatuscode));
CREATE TABLE ModelMaster (MODELCODE text not null, DATAAREAID text not null, MODELNAME text not null default '', EQUIPMENTGROUPCODE text not null default '',
    EQUIPMENTTYPECODE text not null default '', EQUIPMENTNAME text not null default '', primary key (DATAAREAID, MODELCODE));
CREATE TABLE UNITMASTER (UNITCODE text not null, UNITNAME text not null default '', TECHNICIANCODE text not null, DATAAREAID text not null,
    primary key (DATAAREAID, UNITCODE, TECHNICIANCODE));
-- Age slabs of the ageing report (GetSlabMaster); ENDDAY null = no upper bound.
CREATE TABLE SlabMaster (SLAB integer primary key, STARTDAY integer not null, ENDDAY integer);

-- Tickets. A ticket is assigned to a technician (TechnicianCode = the user's userCode) in a company; Status 1 Assigned,
-- 2 In Process (both open: GetAllTickets sends them), 3 Completed, 5 Cancelled. The customer and asset columns come from
-- CustMaster / AssetsMaster when CustCode / AssetsId name one, else from the ticket's own columns (tickets made on the phone).
CREATE TABLE TicketMaster (TicketId text primary key, DataAreaId text not null default '', TechnicianCode text not null default '',
    Status integer not null default 1, WorkOrderTypeId text not null default '', TicketCreatedDateTime text not null default '',
    Description text not null default '', Remarks text not null default '', UpdatedContactNo text not null default '', OutletMismatch text not null default '',
    ServiceLocName text not null default '', ServiceLocAdd text not null default '', ServiceLocCity text not null default '', ServiceLocContact text not null default '',
    CustCode text not null default '', CustName text not null default '', CustAdd text not null default '', CustCity text not null default '',
    ContactNo text not null default '', AssetsId text not null default '', ModelNo text not null default '', ModelDescription text not null default '',
    EquipmentGroupCode text not null default '', EquipmentGroupName text not null default '', BarCode text not null default '',
    MetalTagId text not null default '', SupplierSerialNo text not null default '', UnitCode text not null default '',
    ChangeInBarCode text not null default '', ChangeInMetalTag text not null default '');

-- Uploads, one row per key.
CREATE TABLE TicketStatus (TicketId text primary key, TicketStatus integer not null default 0, TicketStatusDatetime text not null default '',
    TechnicianCode text not null default '', lat real not null default 0, Long real not null default 0, DataAreaId text not null default '',
    UserId text not null default '');
CREATE TABLE TechnicianEntry (TicketId text primary key, RatioInspect integer, RatioTested integer, Syrup_Press_Inspect integer,
    Syrup_Press_Tested integer, Syrup_Age_Inspect integer, Syrup_Age_Tested integer, Ratio_Temprature integer, Ratio_Pressure integer,
    Ratio_Gas_Volume real, Purity_In_Spec integer, Purity_Tested integer, Water integer, Degrees integer, Sensory integer, Chlorine integer,
    Alkininity integer, Apperance text, barcode text, metal text, substatuscode text, Workstatuscode text, WEIGHT real, REMARKS text, OTP text,
    PrimaryReasonCode text, SecondaryReasonCode text, CaseSolved text, Status text, SavedDate text, Saved integer, Approved integer,
    ApprovedDatetime text, TechnicianCode text, New_Compressor text, Old_Compressor text, CreatedDate text, DataAreaId text, UserId text);
CREATE TABLE TicketAccessoryEntry (TicketId text not null, AccessoryCode text not null, Quantity real not null default 0,
    DataAreaId text not null default '', UserId text not null default '', primary key (TicketId, AccessoryCode));
CREATE TABLE TicketAppearanceEntry (TicketId text not null, APPEARANCECODE text not null, TechnicianCode text not null default '',
    WEIGHT real not null default 0, DataAreaId text not null default '', UserId text not null default '', primary key (TicketId, APPEARANCECODE));
-- Photos (TicketId = ticket number + "01".."05") and the signature ("06"); Image = the JPEG bytes.
CREATE TABLE TicketImage (TicketId text primary key, Ticket text not null default '', Image blob, DataAreaId text not null default '',
    UserId text not null default '');
CREATE TABLE SyncLog (LogId integer primary key, MobileNo text not null default '', UserCode text not null default '',
    SyncVersion text not null default '', Manufacturer text not null default '', Model text not null default '', Version text not null default '',
    LogMsg text not null default '', LoggedAt text not null default (datetime('now')), Posted integer not null default 1);

-- The mobile tables, as the app's queries use them (names and columns are read case-sensitively by SELECT * cursors).
INSERT INTO SyncTable (TableId, TableName, TableVersion, TableString) VALUES
(1, 'UserInfo', 1, 'CREATE TABLE [UserInfo] (_id integer primary key, userid text, lastLogon text)'),
(2, 'TicketMaster', 1, 'CREATE TABLE [TicketMaster] (TicketId text primary key, AssetsId text, MetalTagId text, OutletName text, Description text, WorkOrderTypeId text, Status integer, CustCode text, TicketCreatedDateTime text, Remarks text, UpdatedContactNo text, OutletMismatch text, ServiceLocName text, ServiceLocAdd text, ServiceLocCity text, CustName text, CustAdd text, CustCity text, ContactNo text, EquipmentGroupCode text, EquipmentGroupName text, BarCode text, ModelNo text, ChangeInMetalTag text, ChangeInBarCode text, ModelDescription text, ticketdate text, ServiceLocContact text, inUpdate integer, Post integer)'),
(3, 'TicketMasterNew', 1, 'CREATE TABLE [TicketMasterNew] (TicketId text primary key, DATAAREAID text, AssetsId text, ModelNo text, ModelDescription text, EquipmentGroupCode text, EquipmentGroupName text, Status integer, BarCode text, ChangeInBarCode text, MetalTagId text, ChangeInMetalTag text, SUPPLIERSERIALNO text, ServiceLocName text, ServiceLocCity text, ServiceLocAdd text, ServiceLocContact text, Remarks text, WorkOrderTypeId text, TicketCreatedDateTime text, OutletMismatch text, Post integer)'),
(4, 'TicketMasterMobile', 1, 'CREATE TABLE [TicketMasterMobile] (TicketId text primary key, DATAAREAID text, AssetsId text, MODELNO text, MODELDESCRIPTION text, EQUIPMENTSGROUP text, EQUIPMENTSGROUPNAME text, STATUS text, WarrantyDate text, BARCODE text, ChangeInBarcode text, MetalTagId text, ChangeInMetaltag text, SUPPLIERSERIALNO text, CUSTADD text, CUSTCITY text, CUSTNAME text, ServiceLocAdd text, CUSTCONTACTNO text, UNITCODE text, Remark text, workordertype text, Post integer)'),
(5, 'TicketStatus', 1, 'CREATE TABLE [TicketStatus] (TicketId text, TicketStatus integer, TicketStatusDatetime text, TechnicianCode text, Lat text, Long text, Post integer, Count integer)'),
(6, 'TechnicianEntryNew', 1, 'CREATE TABLE [TechnicianEntryNew] (TicketId text primary key, RatioInspect text, RatioTested text, Syrup_Press_Inspect text, Syrup_Press_Tested text, Syrup_Age_Inspect text, Syrup_Age_Tested text, Ratio_Temprature text, Ratio_Pressure text, Ratio_Gas_Volume text, Purity_In_Spec text, Purity_Tested text, Water text, Degrees text, Sensory text, Chlorine text, Alkininity text, ApperanceText text, barcode text, metal text, SubStatusCode text, StatusCode text, Weight text, remark text, OTP text, PrimaryReasonCode text, SecondaryReasonCode text, CaseSolved text, Status integer, SavedDate text, Saved integer, Approved integer, ApprovedDatetime text, Approveddatetext text, TechnicianCode text, Post integer, New_Compressor text, Old_Compressor text, CreatedDate text)'),
(7, 'TicketAccessoryEntry', 1, 'CREATE TABLE [TicketAccessoryEntry] (TicketId text, AccessoryCode text, Quantity text, Save integer, Approve integer, Post integer)'),
(8, 'TicketAppearanceEntry', 1, 'CREATE TABLE [TicketAppearanceEntry] (TicketId text, APPEARANCECODE text, WEIGHT numeric, TechnicianCode text, Status integer, Save integer, Approve integer, Post integer)'),
(9, 'AppearanceMaster', 1, 'CREATE TABLE [AppearanceMaster] (APPEARANCECODE text primary key, APPEARANCENAME text, EQIPMENTGROUPCODE text, WEIGHT numeric)'),
(10, 'AccessoryMaster', 1, 'CREATE TABLE [AccessoryMaster] (ACCESSORYCODE text primary key, ACCESSORYNAME text)'),
(11, 'PrimaryReasonMaster', 1, 'CREATE TABLE [PrimaryReasonMaster] (PRIMARYREASONCODE text primary key, PRIMARYREASONNAME text)'),
(12, 'SecondaryReasonMaster', 1, 'CREATE TABLE [SecondaryReasonMaster] (REASONMASTERCODE text primary key, REASONMASTERNAME text)'),
(13, 'SubStatusMaster', 1, 'CREATE TABLE [SubStatusMaster] (SubStatusCode text, SubStatusName text, StatusCode text)'),
(14, 'WorkStatusMaster', 1, 'CREATE TABLE [WorkStatusMaster] (StatusCode text primary key, StatusName text)'),
(15, 'CustMaster', 1, 'CREATE TABLE [CustMaster] (CUSTOMERCODE text primary key, CUSTOMERNAME text, ADDRESS text, AREA text, CITY text, PHONENO text, CustomerType text, CustomerTypeName text)'),
(16, 'AssetsMaster', 1, 'CREATE TABLE [AssetsMaster] (ASSETID text primary key, BARCODE text, MODELNO text, WARRANTYEXPIREDATE text, METALTAGNO text, MODELDESCRIPTION text, SUPPLIERSERIALNO text, EQUIPMENTGROUP text, EQUIPMENTGROUPNAME text, EquipmentType text, EquipmentTypeName text, PURCHASEDATE text, ASSETSTATUS text, ASSETSTATUSNAME text, GRAPHICS text, GRAPHICSNAME text, TechinicianCode text, DATAAREAID text)'),
(17, 'MODELMASTER', 1, 'CREATE TABLE [MODELMASTER] (MODELCODE text, DATAAREAID text, MODELNAME text, EQUIPMENTGROUPCODE text, EQUIPMENTTYPECODE text, EQUIPMENTNAME text)'),
(18, 'UNITMASTER', 1, 'CREATE TABLE [UNITMASTER] (UNITCODE text, UNITNAME text, TECHNICIANCODE text, DATAAREAID text, unique (UNITCODE, TECHNICIANCODE, DATAAREAID) on conflict ignore)'),
(19, 'SlabMaster', 1, 'CREATE TABLE [SlabMaster] (SLAB text, STARTDAY text, ENDDAY text, PendingCalls text)'),
(20, 'Image', 1, 'CREATE TABLE [Image] (TicketId text primary key, Ticket text, ImageId text, Post integer, del integer)'),
(21, 'TicketImage', 1, 'CREATE TABLE [TicketImage] (TicketId text, ImageId text, Image blob, Post integer, Approve integer)'),
(22, 'CompetitorDetail', 1, 'CREATE TABLE [CompetitorDetail] (CompetitorId text primary key, CompetatiorCode text, CompetitorDetail text, RetailerCode text, PSRCode text, SubmittedDate text, Post integer)'),
(23, 'CustomerDetailMobile', 1, 'CREATE TABLE [CustomerDetailMobile] (DATAAREAID text, CUSTNAME text, CUSTCITY text, CUSTADD text, ServiceLocContact text, ServiceLocAdd text, Post integer)');

-- Demo data: company 1000, technician T001 who logs in as TECH01 / 1234.
INSERT INTO ConfigInfo (RecId, userId, UserPassword, UserType, userCode, UserName, MobileNo, state, LoginType, DataAreaId, ProjectType, Blocked) VALUES
(1, 'TECH01', '1234', 1, 'T001', 'Ravi Kumar', '9845012345', 'Karnataka', 0, '1000', 1, 0);

INSERT INTO VersionMaster (DataAreaId, VersionNumber, IsConfirm, UrlAddress) VALUES
('1000', '1.0', 1, 'https://play.google.com/store/apps/details?id=com.cyvolio.app');

INSERT INTO PrimaryReasonMaster (PRIMARYREASONCODE, PRIMARYREASONNAME, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('PR01', 'Compressor failure', '1000', 1, 1),
('PR02', 'Gas leakage', '1000', 2, 2),
('PR03', 'Electrical fault', '1000', 3, 3),
('PR04', 'Routine maintenance', '1000', 4, 4);

INSERT INTO SecondaryReasonMaster (REASONMASTERCODE, REASONMASTERNAME, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('SR01', 'Power fluctuation', '1000', 1, 1),
('SR02', 'Improper handling', '1000', 2, 2),
('SR03', 'Wear and tear', '1000', 3, 3);

INSERT INTO AccessoryMaster (ACCESSORYCODE, ACCESSORYNAME, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('ACC001', 'Compressor', '1000', 1, 1),
('ACC002', 'Thermostat', '1000', 2, 2),
('ACC003', 'Condenser fan motor', '1000', 3, 3),
('ACC004', 'CO2 regulator', '1000', 4, 4);

INSERT INTO AppearanceMaster (APPEARANCECODE, APPEARANCENAME, EQIPMENTGROUPCODE, WEIGHT, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('AP01', 'Body dented', 'VC', 2, '1000', 1, 1),
('AP02', 'Door gasket torn', 'VC', 3, '1000', 2, 2),
('AP03', 'Glass cracked', 'VC', 5, '1000', 3, 3),
('AP04', 'Tower leaking', 'PM', 4, '1000', 4, 4),
('AP05', 'Nozzle damaged', 'PM', 2, '1000', 5, 5);

INSERT INTO CustMaster (CUSTOMERCODE, CUSTOMERNAME, ADDRESS, AREA, CITY, PHONENO, CustomerType, CustomerTypeName, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('C001', 'Sai Ram Bakery', '12 MG Road', 'Indiranagar', 'Bengaluru', '9880011111', 'RET', 'Retail', '1000', 1, 1),
('C002', 'Hotel Annapoorna', '45 Sayyaji Rao Road', 'Devaraja', 'Mysuru', '9880022222', 'HRC', 'Hotel and restaurant', '1000', 2, 2),
('C003', 'City Mart', '7 Station Road', 'Gokul', 'Hubballi', '9880033333', 'RET', 'Retail', '1000', 3, 3);

INSERT INTO AssetsMaster (ASSETID, BARCODE, MODELNO, WARRANTYEXPIREDATE, METALTAGNO, MODELDESCRIPTION, SUPPLIERSERIALNO, EQUIPMENTGROUP, EQUIPMENTGROUPNAME,
    EQUIPMENTTYPE, EQUIPMENTTYPENAME, PURCHASEDATE, ASSETSTATUS, ASSETSTATUSNAME, GRAPHICS, GRAPHICSNAME, DataAreaId, CREATEDTRANSACTIONID, MODIFIEDTRANSACTIONID) VALUES
('AS1001', '8901234500011', 'VC300', '2026-03-31', 'MT1001', 'Visi Cooler 300 L', 'SN-VC-70011', 'VC', 'Visi Cooler', 'VCT', 'Visi Cooler', '2023-04-01', '1', 'In use', 'G01', 'Red branding', '1000', 1, 1),
('AS1002', '8901234500028', 'PM2V', '2025-12-31', 'MT1002', 'Post-mix 2 valve', 'SN-PM-70022', 'PM', 'Post-mix Machine', 'PMT', 'Post-mix Machine', '2022-12-15', '1', 'In use', 'G02', 'Blue branding', '1000', 2, 2),
('AS1003', '8901234500035', 'VC500', '2027-06-30', 'MT1003', 'Visi Cooler 500 L', 'SN-VC-70033', 'VC', 'Visi Cooler', 'VCT', 'Visi Cooler', '2024-07-01', '1', 'In use', 'G01', 'Red branding', '1000', 3, 3);

INSERT INTO WorkStatusMaster (StatusId, Description) VALUES
(1, 'Completed'),
(2, 'Pending'),
(3, 'Failed');

INSERT INTO SubStatusMaster (substatuscode, substatusname, statuscode) VALUES
('1', 'Repaired on site', '1'),
('2', 'Part replaced', '1'),
('3', 'Awaiting spare part', '2'),
('4', 'Outlet closed', '2'),
('5', 'Beyond repair', '3');

INSERT INTO ModelMaster (MODELCODE, DATAAREAID, MODELNAME, EQUIPMENTGROUPCODE, EQUIPMENTTYPECODE, EQUIPMENTNAME) VALUES
('VC300', '1000', 'Visi Cooler 300 L', 'VC', 'VCT', 'Visi Cooler'),
('VC500', '1000', 'Visi Cooler 500 L', 'VC', 'VCT', 'Visi Cooler'),
('PM2V', '1000', 'Post-mix 2 valve', 'PM', 'PMT', 'Post-mix Machine');

INSERT INTO UNITMASTER (UNITCODE, UNITNAME, TECHNICIANCODE, DATAAREAID) VALUES
('U01', 'Bengaluru Service Unit', 'T001', '1000'),
('U02', 'Mysuru Service Unit', 'T001', '1000'),
('U03', 'Hubballi Service Unit', 'T002', '1000');

INSERT INTO SlabMaster (SLAB, STARTDAY, ENDDAY) VALUES
(1, 0, 2),
(2, 3, 7),
(3, 8, 15),
(4, 16, NULL);

-- Open tickets of T001, created (UTC) one, four and nine days before the server database was made.
INSERT INTO TicketMaster (TicketId, DataAreaId, TechnicianCode, Status, WorkOrderTypeId, TicketCreatedDateTime, Description, OutletMismatch, CustCode, AssetsId) VALUES
('INCase-100001', '1000', 'T001', 1, 'FIELD REPAIR', datetime('now', '-1 day'), 'Cooler not cooling', 'NO', 'C001', 'AS1001'),
('INCase-100002', '1000', 'T001', 2, 'FIELD PM', datetime('now', '-4 days'), 'Quarterly preventive maintenance', 'NO', 'C002', 'AS1002'),
('INCase-100003', '1000', 'T001', 1, 'FIELD SANITISATION', datetime('now', '-9 days'), 'Sanitise cooler before season', 'NO', 'C003', 'AS1003');
