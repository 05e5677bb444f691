-- DormeVo car-park database: the tables and procedures that DormeVo.MySQLDAL reads and writes.
-- MariaDB/MySQL, utf8mb4; run with lower_case_table_names=1 (the code writes Tc_UserCrdtm_In, gd_parking).

-- pb_*: system

CREATE TABLE pb_dictype (
  ID INT NOT NULL AUTO_INCREMENT,
  ItemName VARCHAR(50), ItemValue VARCHAR(50), ItemTypeName VARCHAR(50),
  CreateDate DATETIME, UpdateDate DATETIME, IsDelete BIT(1), DeleteDate DATETIME,
  PRIMARY KEY (ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_operator (
  OperatorID INT NOT NULL AUTO_INCREMENT,
  LoginAccounts VARCHAR(50), LoginPassword VARCHAR(50), OperatorName VARCHAR(50),
  UserPowerValues VARCHAR(500), RoleID INT, RoleName VARCHAR(100),
  CreatePeople INT, CreateDate DATETIME, UpdatePeople INT, UpdateDate DATETIME,
  IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME, IsQueryWeb BIT(1),
  ReliefHours VARCHAR(50), MerchantType INT, source_id VARCHAR(500), data_source INT, IsSendSAAS BIT(1),
  TelPhone VARCHAR(500), SAASCreate_Person VARCHAR(500), SAASUpdate_Person VARCHAR(500), ParentId INT,
  PRIMARY KEY (OperatorID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_rolegroup (
  RoleID INT NOT NULL AUTO_INCREMENT,
  RoleName VARCHAR(100), RolePowerValue VARCHAR(500),
  CreatePeople INT, CreateDate DATETIME, UpdatePeople INT, UpdateDate DATETIME,
  IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME,
  source_id VARCHAR(500), data_source INT, IsSendSAAS BIT(1), SAASCode INT,
  PRIMARY KEY (RoleID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_pagemenu (
  PageID INT NOT NULL AUTO_INCREMENT,
  ControlText VARCHAR(200), ControlName VARCHAR(200), ControlImageName VARCHAR(100),
  PowerValue INT, MenuFID INT, MenuForm VARCHAR(200), FormText VARCHAR(100), FormImageName VARCHAR(100),
  Flag INT, OrderBy INT, source_id VARCHAR(500), data_source INT, IsSendSAAS BIT(1),
  PRIMARY KEY (PageID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_ofenfunction (
  ID INT NOT NULL AUTO_INCREMENT,
  OrderBy INT, PowerValue INT, OperatorID INT,
  PRIMARY KEY (ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_sysparam (
  RecordId INT NOT NULL,
  ParamName VARCHAR(100), IntParam INT, CharParam VARCHAR(1), VarCharParam VARCHAR(100),
  FloatParam DECIMAL(18,4), DatetimeParam DATETIME,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_systemerrorlogs (
  LogID INT NOT NULL AUTO_INCREMENT,
  ModuleID INT, ActionDate DATETIME, ActionIP VARCHAR(20), ErrorContent VARCHAR(5000), IsUpload BIT(1),
  PRIMARY KEY (LogID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pb_station (
  StationNo VARCHAR(10) NOT NULL,
  PRIMARY KEY (StationNo)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pi_interaddress (
  RecordID INT NOT NULL AUTO_INCREMENT,
  Address VARCHAR(255),
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE pi_client (
  RecordID INT NOT NULL AUTO_INCREMENT,
  ClientName VARCHAR(255), MethodName VARCHAR(100), AssemblyName VARCHAR(100),
  ClassName VARCHAR(100), AddressID INT NULL, URL VARCHAR(255), TimeOut INT,
  Enable BIT(1), json TEXT,
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

-- tc_*: charging

CREATE TABLE tc_charge_jm (
  JMTypeId INT NOT NULL AUTO_INCREMENT,
  JMTypeName VARCHAR(50), JMCode INT, JMKind INT, JMMoney DECIMAL(10,2), JMTime DECIMAL(10,2),
  JMDiscount DECIMAL(10,2), Remark VARCHAR(100), JMOrder INT,
  CreatePeople INT, CreateDate DATETIME, UpdatePeople INT, UpdateDate DATETIME,
  IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME,
  source_id VARCHAR(500), data_source INT, IsSendSAAS BIT(1),
  discount_key INT, discount_value INT, card_id VARCHAR(64), mch_id VARCHAR(100), mch_name VARCHAR(255),
  PRIMARY KEY (JMTypeId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_chargerule (
  ChargeRuleID INT NOT NULL,
  ChargeRuleName VARCHAR(100), UserType INT, ChargeNo INT, ChildRuleID INT,
  AllFilesName VARCHAR(2000), PageName VARCHAR(100), ChargeRuleDescribe VARCHAR(2000),
  CreatePeople INT, CreateDate DATETIME, UpdatePeople INT, UpdateDate DATETIME,
  IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME, IsFixed BIT(1), ParkingType INT,
  UserChargeType INT, IsUpload BIT(1), IsSendSAAS BIT(1), AreaRules VARCHAR(255),
  PRIMARY KEY (ChargeRuleID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_timingchargerule (
  Recordid INT NOT NULL AUTO_INCREMENT,
  TimeingRule VARCHAR(5000), RuleType VARCHAR(100), TimingStartTime DATETIME, CreateTime DATETIME,
  rec1 VARCHAR(2000), rec2 INT, rec3 VARCHAR(100),
  PRIMARY KEY (Recordid)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_longchargerulechildtype (
  RecordId INT NOT NULL AUTO_INCREMENT,
  LongChargeRuleId INT, ChildRuleType INT,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_chargerecordinfohistory (
  RecordId INT NOT NULL AUTO_INCREMENT,
  ChannelID INT, ChargeRuleID INT, ChargeUserID VARCHAR(100), AmountType INT,
  EmplyNo VARCHAR(20), EmplyName VARCHAR(20), CarCode VARCHAR(50), CarStyleid INT,
  CarLabel VARCHAR(20), CarColor VARCHAR(20), InTime DATETIME, OutTime DATETIME, StopTime VARCHAR(20),
  RealChargeAmount DECIMAL(10,2), ChargeDate DATETIME, ReductionAmount DECIMAL(10,2),
  ReductionType INT, ChargeType INT, InRecordID INT, OutRecordID INT, ReductionsName VARCHAR(200),
  BarCodeNo VARCHAR(20), ParkingLotID INT, ChargeMoney DECIMAL(10,2), ChargeAmount DECIMAL(10,2),
  NotChargeAmount DECIMAL(10,2), IsCharge BIT(1), ReliefHour INT, LastOutTime DATETIME,
  ChargeSource VARCHAR(10), DeviceId INT, PayRecordId INT, IsUpload BIT(1), Serial VARCHAR(20),
  CarType INT, DeformityImage VARCHAR(1000), IsImageUpload BIT(1), IsReFund BIT(1), GUID VARCHAR(100),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_chargerecordinfo LIKE tc_chargerecordinfohistory;

CREATE TABLE tc_chargerecordinfobackup (
  RecordId INT NOT NULL AUTO_INCREMENT,
  OperatorId INT, OperatorAccount VARCHAR(50), DelTime DATETIME,
  ChannelID INT, ChargeRuleID INT, ChargeUserID VARCHAR(100), AmountType INT,
  EmplyNo VARCHAR(20), EmplyName VARCHAR(20), CarCode VARCHAR(50), CarStyleid INT,
  CarLabel VARCHAR(20), CarColor VARCHAR(20), InTime DATETIME, OutTime DATETIME, StopTime VARCHAR(20),
  RealChargeAmount DECIMAL(10,2), ChargeDate DATETIME, ReductionAmount DECIMAL(10,2),
  ReductionType INT, ChargeType INT, InRecordID INT, OutRecordID INT, ReductionsName VARCHAR(200),
  BarCodeNo VARCHAR(20), ParkingLotID INT, ChargeMoney DECIMAL(10,2), ChargeAmount DECIMAL(10,2),
  NotChargeAmount DECIMAL(10,2), IsCharge BIT(1), IsSendSAAS BIT(1), IsUpload BIT(1),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

-- tc_*: users, devices, logs

CREATE TABLE tc_deluserinfo (
  RecordID INT NOT NULL AUTO_INCREMENT,
  UserNo VARCHAR(20), UserName VARCHAR(20), ParkingLot INT, CarCode VARCHAR(50),
  CarCode1 VARCHAR(50), CarCode2 VARCHAR(50), CarCode3 VARCHAR(50), CarCode4 VARCHAR(50),
  ChargeRuleID INT, UserPropertiy INT, Bgndt DATETIME, Enddt DATETIME,
  CarLabel VARCHAR(20), CarColor VARCHAR(20), CarStyleid INT, UserTel VARCHAR(20),
  UserAddress VARCHAR(100), UserMemo VARCHAR(500), CreatePeople INT, CreateDate DATETIME,
  UpdatePeople INT, UpdateDate DATETIME, IsWhiteList INT, Balance DECIMAL(10,2),
  data_source INT, source_id VARCHAR(100), IsSendSAAS BIT(1), IsUpload BIT(1),
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_usercarcodewhiteinfo (
  RecordID INT NOT NULL AUTO_INCREMENT,
  CarCode VARCHAR(20), StartTime DATETIME, EndTime DATETIME, UseCount INT,
  Remarks1 VARCHAR(50), Remarks2 VARCHAR(50), EventTime DATETIME, Type INT, IsUpload INT,
  CreateDate DATETIME, CreatePeople INT, UpdatePeople INT, UpdateDate DATETIME, Flag INT,
  IsSendSAAS BIT(1), source_id VARCHAR(100),
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_ledinfo (
  RecordId INT NOT NULL AUTO_INCREMENT,
  LedType INT, LedNo INT, LedName VARCHAR(100), LedIp VARCHAR(20), Port INT, Mac VARCHAR(20),
  SerialNumber VARCHAR(20), SubnetMask VARCHAR(20), DefaultGateway VARCHAR(20),
  FirstDNS VARCHAR(20), SecondDNS VARCHAR(20), Version VARCHAR(50),
  ChannelID INT, ParkingChannelID INT, ParkingLotID INT, ExtendJsonObject TEXT,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_notuploadshinoutrecords (
  RecordID INT NOT NULL AUTO_INCREMENT,
  Command VARCHAR(40), SerialData VARCHAR(2000), Flag INT, AddDate DATETIME,
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_opengaterecord (
  RecordId INT NOT NULL AUTO_INCREMENT,
  ChannelID INT, GateType INT, ImagePath VARCHAR(200), OperatorId INT, OperatorDate DATETIME,
  source_id VARCHAR(500), data_source INT, IsSendSAAS BIT(1),
  TriggerCarcode VARCHAR(50), TriggerEvent DATETIME, Reasons VARCHAR(100), IsUpload BIT(1),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_parkingchannel (
  RecordID INT NOT NULL AUTO_INCREMENT,
  ParkingLotID INT, ChannelName VARCHAR(100), ChannelType INT, MStationNo VARCHAR(10),
  IsRepeatInOut BIT(1), IsChannelControl BIT(1), ChargeRuleID INT,
  CreatePeople INT, CreateDate DATETIME, UpdatePeople INT, UpdateDate DATETIME,
  IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME,
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_channel (
  ChannelID INT NOT NULL,
  ChannelName VARCHAR(100), IsDelete BIT(1), DeletePeople INT, DeleteDate DATETIME,
  PRIMARY KEY (ChannelID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_recognitioncamera (
  CameraID INT NOT NULL,
  PRIMARY KEY (CameraID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_systemalarm (
  RecordId INT NOT NULL AUTO_INCREMENT,
  ChannleID INT, AlarmType INT, AlarmDesc VARCHAR(500), AlarmDate DATETIME, StationNo VARCHAR(10),
  source_id VARCHAR(500) NULL, data_source INT NULL, IsSendSAAS BIT(1) NULL, IsUpload BIT(1),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

-- pass records

CREATE TABLE tc_usercrdtm_in (
  RecordID INT NOT NULL AUTO_INCREMENT,
  UserName VARCHAR(20), CarCode VARCHAR(50), ChargeRuleID INT, CarLabel VARCHAR(20), CarColor VARCHAR(20),
  CarStyleid INT, Crdtm DATETIME, ChannelID INT, ImagePath VARCHAR(200), RecognizeCarCode VARCHAR(50),
  Note VARCHAR(500), ParkingLotID INT, CarCode2 VARCHAR(50), IsWithhold BIT(1), Serial VARCHAR(20),
  IsUpload BIT(1), CarType INT, GUID VARCHAR(64), InterfaceEx VARCHAR(500), Vehicle_Type INT,
  Vehicle_Color VARCHAR(20), Plate_Color VARCHAR(20), FeaturesCode VARCHAR(500), CarBrand VARCHAR(50),
  CompareFC DECIMAL(10,2),
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_usercrdtmhistory (
  RecordID INT NOT NULL AUTO_INCREMENT,
  UserName VARCHAR(20), CarCode VARCHAR(50), ChargeRuleID INT, CarLabel VARCHAR(20), CarColor VARCHAR(20),
  CarStyleid INT, InOrOut INT, Crdtm DATETIME, ChannelID INT, ImagePath VARCHAR(200), InRecordID INT,
  OldCarCode VARCHAR(50), ParkingLotID INT, CarCode2 VARCHAR(50), CarType INT, GUID VARCHAR(64),
  Vehicle_Type INT, Vehicle_Color VARCHAR(20), Plate_Color VARCHAR(20), CarBrand VARCHAR(50),
  Reliability VARCHAR(100), IsUpload BIT(1), Serial VARCHAR(20), IsUploadImage BIT(1),
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_usercrdtm LIKE tc_usercrdtmhistory;

CREATE TABLE tc_usercrdtm_inout (
  RecordID INT NOT NULL AUTO_INCREMENT,
  CarCode VARCHAR(50), InTime DATETIME,
  PRIMARY KEY (RecordID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tc_clearcarinforecords (
  RecordId INT NOT NULL AUTO_INCREMENT,
  OperatorDate DATETIME,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

-- guidance and recognition (tc_ParkingRecordMySql, tc_AreaNodeMySql)

CREATE TABLE gd_Area (
  AreaId INT NOT NULL,
  AreaName VARCHAR(100),
  PRIMARY KEY (AreaId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_AreaNode (
  NodeId INT NOT NULL,
  AreaId INT NOT NULL, PositionX DECIMAL(10,2) NOT NULL, PositionY DECIMAL(10,2) NOT NULL, Type INT NOT NULL,
  PRIMARY KEY (NodeId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_NodeLine (
  RecordId INT NOT NULL,
  NodeId1 INT NOT NULL, NodeId2 INT NOT NULL, AreaId INT NOT NULL,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE dv_Camera_AreaVideoRange (
  RecordId INT NOT NULL,
  NodeId INT,
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_AreaVideoRecord (
  RecordId INT NOT NULL AUTO_INCREMENT,
  InTime DATETIME NULL, LicensePlateNumber VARCHAR(50) NOT NULL, ImgName VARCHAR(255) NULL,
  CameraRangeId INT NOT NULL,
  PRIMARY KEY (RecordId),
  KEY IX_AreaVideoRecord_Plate (LicensePlateNumber, RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_LicenseRecognize (
  RecordId INT NOT NULL AUTO_INCREMENT,
  ParkingID INT NOT NULL, RealParkingId INT, InTime DATETIME, LicensePlateNumber VARCHAR(50),
  DVRId INT, DVRChannel INT, ImgName VARCHAR(255), ParkingGroupCameraId INT,
  PRIMARY KEY (RecordId),
  KEY IX_LicenseRecognize_Parking (RealParkingId, RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_Parking (
  RecordId INT NOT NULL,
  ParkingNo VARCHAR(50),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE dv_Parking_Group_Camera (
  RecordId INT NOT NULL,
  ParkingNo VARCHAR(50),
  PRIMARY KEY (RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_TerminalStopSignRecord (
  RecordId INT NOT NULL AUTO_INCREMENT,
  NodeID INT NOT NULL, StopSignID INT NOT NULL, StopSignNumber VARCHAR(50), InTime DATETIME NOT NULL,
  PRIMARY KEY (RecordId),
  KEY IX_TerminalStopSignRecord_Sign (StopSignNumber, RecordId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE gd_char_number (
  Number VARCHAR(20) NOT NULL,
  Alphabet VARCHAR(20) NOT NULL,
  PRIMARY KEY (Number, Alphabet)
) DEFAULT CHARSET=utf8mb4;

-- procedures

DELIMITER //

-- One page (pageIndex from 1) of: select fldName from tbName strWhere order by sortName; orderType 1 descending, 0 ascending.
-- TotalCount: the number of rows that strWhere matches.
CREATE PROCEDURE pro_GetRecordAsPage(IN tbName VARCHAR(2000), IN fldName VARCHAR(1000), IN strWhere VARCHAR(2000),
  IN pageIndex INT, IN pageSize INT, IN orderType INT, IN sortName VARCHAR(100), OUT TotalCount INT)
BEGIN
  SET @strSql = CONCAT('SELECT COUNT(*) INTO @recordCount FROM ', tbName, ' ', strWhere);
  PREPARE stmt FROM @strSql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
  SET TotalCount = @recordCount;
  SET @strSql = CONCAT('SELECT ', fldName, ' FROM ', tbName, ' ', strWhere, ' ORDER BY ', sortName,
    IF(orderType = 0, ' ASC', ' DESC'), ' LIMIT ', (pageIndex - 1) * pageSize, ',', pageSize);
  PREPARE stmt FROM @strSql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- Monthly charge statement for strSqlWhere 'yyyy-MM': a row per day and a 合计 (total) row.
CREATE PROCEDURE pro_GetMonthChargeStatement(IN strSqlWhere VARCHAR(50))
BEGIN
  SELECT IFNULL(t.ChargeDay, '合计') AS ChargeDay, COUNT(*) AS ChargeCount,
    SUM(t.ChargeAmount) AS ChargeAmount, SUM(t.RealChargeAmount) AS RealChargeAmount,
    SUM(t.ReductionAmount) AS ReductionAmount, SUM(t.NotChargeAmount) AS NotChargeAmount
  FROM (SELECT DATE_FORMAT(ChargeDate, '%Y-%m-%d') AS ChargeDay, ChargeAmount, RealChargeAmount, ReductionAmount, NotChargeAmount
        FROM tc_chargerecordinfo WHERE DATE_FORMAT(ChargeDate, '%Y-%m') = strSqlWhere) t
  GROUP BY t.ChargeDay WITH ROLLUP;
END //

-- Yearly charge statement for strSqlWhere 'yyyy': a row per month and a 合计 (total) row.
CREATE PROCEDURE pro_GetYearChargeStatement(IN strSqlWhere VARCHAR(50))
BEGIN
  SELECT IFNULL(t.ChargeMonth, '合计') AS ChargeMonth, COUNT(*) AS ChargeCount,
    SUM(t.ChargeAmount) AS ChargeAmount, SUM(t.RealChargeAmount) AS RealChargeAmount,
    SUM(t.ReductionAmount) AS ReductionAmount, SUM(t.NotChargeAmount) AS NotChargeAmount
  FROM (SELECT DATE_FORMAT(ChargeDate, '%Y-%m') AS ChargeMonth, ChargeAmount, RealChargeAmount, ReductionAmount, NotChargeAmount
        FROM tc_chargerecordinfo WHERE DATE_FORMAT(ChargeDate, '%Y') = strSqlWhere) t
  GROUP BY t.ChargeMonth WITH ROLLUP;
END //

DELIMITER ;
