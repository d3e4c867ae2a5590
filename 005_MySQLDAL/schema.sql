-- TELSALIA billing: database schema for MariaDB 10.11 (utf8mb4, InnoDB).
-- Loaded into a fresh database by setup-db.sh and by the test fixture.
-- Table and column names follow the SQL text of the MySQL DAL (005_MySQLDAL) and the
-- columns the BLL managers read. Table names are case-sensitive on Linux.
-- Every column but the keys is NULL-able: the DAL inserts DBNull for empty values.

-- ---------------------------------------------------------------- people and rights

CREATE TABLE d_admin (
  AdminID int NOT NULL AUTO_INCREMENT,
  UserName varchar(50) NULL,
  TrueName varchar(50) NULL,
  PassWord varchar(50) NULL,
  Email varchar(200) NULL,
  FunctionAuthority varchar(200) NULL,
  TelephoneTrafficAuthority varchar(200) NULL,
  PRIMARY KEY (AdminID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_AuthorityEmployee (
  AdminID int NULL,
  EmployeeID int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_AdminAttendant (
  AdminID int NOT NULL,
  PhoneNum varchar(50) NULL,
  PhoneIP varchar(50) NULL,
  PhoneUserName varchar(50) NULL,
  PhonePassword varchar(50) NULL,
  CallMode varchar(10) NULL,
  CallOut varchar(10) NULL,
  CallAnswer varchar(10) NULL,
  CallTransfer varchar(10) NULL,
  CallRetrieve varchar(10) NULL,
  CallHangup varchar(10) NULL,
  CallConference varchar(10) NULL,
  CallHold varchar(10) NULL,
  CallRestore varchar(10) NULL,
  CallIntrusion varchar(10) NULL,
  CallDemolitions varchar(10) NULL,
  ReservedFile text NULL,
  PRIMARY KEY (AdminID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AdministratorSetService: model AdministratorSet (sys_Administrator)
CREATE TABLE sys_Administrator (
  AdministratorID int NOT NULL AUTO_INCREMENT,
  UserName varchar(50) NULL,
  AdministratorName varchar(50) NULL,
  ContactInformation varchar(100) NULL,
  PassWord varchar(50) NULL,
  QueryRight varchar(500) NULL,
  Remark varchar(200) NULL,
  PRIMARY KEY (AdministratorID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AdministratorRightService: model AdministratorRight (sys_AdministratorRight)
CREATE TABLE sys_AdministratorRight (
  AdministratorRightID int NOT NULL AUTO_INCREMENT,
  UserName varchar(50) NULL,
  SubfieldID int NULL,
  PRIMARY KEY (AdministratorRightID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_department (
  DepartmentID int NOT NULL AUTO_INCREMENT,
  DepartmentName varchar(50) NULL,
  Email varchar(200) NULL,
  MonthChargeLimit decimal(18,4) NULL,
  OperationWarning int NULL,
  PercentWarning int NULL,
  LimitPercent decimal(18,4) NULL,
  MonthBalance decimal(18,4) NULL,
  MonthChargeUse decimal(18,4) NULL,
  ParentDepartmentID int NULL,
  DepartmentGUID varchar(50) NULL,
  PRIMARY KEY (DepartmentID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- EmployeeService: EmployeeManager2.DataTableToList and the Employee model
CREATE TABLE d_Employee (
  EmployeeID int NOT NULL AUTO_INCREMENT,
  DepartmentID int NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeNumber varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  Sex int NULL,
  Email varchar(200) NULL,
  CarryPassword varchar(50) NULL,
  MonthChargeLimit decimal(18,4) NULL,
  MonthLimitPercent decimal(18,4) NULL,
  SingleChargeLimit decimal(18,4) NULL,
  MonthBalance decimal(18,4) NULL,
  SingleCallOutHour datetime NULL,
  SingleCallInHour datetime NULL,
  MonthPercentWarning int NULL,
  MonthLimitWarning int NULL,
  SingleLimitWarning int NULL,
  CallOutHourWarning int NULL,
  CallInHourWarning int NULL,
  MonthChargeUse decimal(18,4) NULL,
  ISHandleCDR int NULL,
  ISDowngrade int NULL,
  ExtensionGrade varchar(50) NULL,
  ExtensionAisle varchar(50) NULL,
  RoomState varchar(50) NULL,
  CheckInDate datetime NULL,
  Charge decimal(18,4) NULL,
  CheckOutDate datetime NULL,
  WakeDate datetime NULL,
  ReservedFile varchar(50) NULL,
  PaymentMode int NULL,
  MonthlyRent decimal(18,4) NULL,
  LOCALHour int NULL,
  INTERNALHour int NULL,
  INTERNATIONALHour int NULL,
  BalanceWarning decimal(18,4) NULL,
  VoicemailPassWord varchar(50) NULL,
  EmployeePassWord varchar(50) NULL,
  LanguageType varchar(50) NULL,
  ExtensionType varchar(50) NULL,
  TeamNumber varchar(50) NULL,
  CallNumber varchar(50) NULL,
  IsRecording varchar(50) NULL,
  QueryType int NULL,
  RecordingType int NULL,
  IsExecute int NULL,
  IsExecuteZ int NULL,
  PinYin varchar(50) NULL,
  QueueWeight varchar(50) NULL,
  PRIMARY KEY (EmployeeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- settings

CREATE TABLE s_AppConfig (
  ItemKey varchar(50) NOT NULL,
  ItemValue text NULL,
  PRIMARY KEY (ItemKey)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE s_SensitiveWords (
  ID int NOT NULL AUTO_INCREMENT,
  Words varchar(50) NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SoftsetService: model Softset, one row (GetModel and Exists take no key)
CREATE TABLE d_SoftSet (
  LoginName varchar(50) NULL,
  LoginPath longblob NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SubfieldSetService: SubfieldSetManager.DataTableToList and the SubfieldSet model
CREATE TABLE d_SubfieldSet (
  SubfieldID int NOT NULL AUTO_INCREMENT,
  SubfieldName varchar(50) NULL,
  IPAddress varchar(50) NULL,
  Port int NULL,
  UserName varchar(50) NULL,
  PassWord varchar(50) NULL,
  DatabaseName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  MACAddress varchar(50) NULL,
  PRIMARY KEY (SubfieldID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_printsetting (
  HeaderContent text NULL,
  HeaderFontfamily varchar(50) NULL,
  HeaderFontsize int NULL,
  HeaderFontstyle int NULL,
  FooterContent text NULL,
  FooterFontfamily varchar(50) NULL,
  FooterFontsize int NULL,
  FooterFontstyle int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_LocalStorage (
  StorageHardDisk varchar(50) NULL,
  DateDelete int NULL,
  HardDiskDelete int NULL,
  StorageStatus int NULL,
  DefaultPath text NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_RemotelyStorage (
  RemotelyStorageID int NOT NULL AUTO_INCREMENT,
  ConnectionType varchar(50) NULL,
  ServerAddress varchar(50) NULL,
  StoragePath varchar(50) NULL,
  Port int NULL,
  UserName varchar(50) NULL,
  PassWord varchar(50) NULL,
  SynMode varchar(50) NULL,
  UploadCycle int NULL,
  UploadTime time NULL,
  PRIMARY KEY (RemotelyStorageID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_backupset (
  BackupPath text NULL,
  ExecuteInterval int NULL,
  ExecuteTime datetime NULL,
  DeleteInterval int NULL,
  IsStart int NULL,
  UpdateDateTime datetime NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_backupnote (
  BackupNoteID int NOT NULL AUTO_INCREMENT,
  BackupDate datetime NULL,
  BackupPath text NULL,
  FileName varchar(50) NULL,
  BackupType int NULL,
  BackupContent varchar(100) NULL,
  BackupResult int NULL,
  BackupUser varchar(50) NULL,
  PRIMARY KEY (BackupNoteID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billtype (
  LocalCalls int NULL,
  InternalLong int NULL,
  HMTLong int NULL,
  InternationalLong int NULL,
  IPLong int NULL,
  LocalVoice int NULL,
  LocalInternet int NULL,
  Other int NULL,
  BillType int NULL,
  LocalCallIn int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billinfo (
  BillType int NOT NULL,
  IsStart int NULL,
  IsAdminReceive int NULL,
  IsOtherReceive int NULL,
  Subject varchar(100) NULL,
  Content longtext NULL,
  IsSendAffix int NULL,
  PRIMARY KEY (BillType)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billreceiver (
  BillReceiverID int NOT NULL AUTO_INCREMENT,
  AdminID int NULL,
  OtherEmail varchar(200) NULL,
  BillType int NULL,
  PRIMARY KEY (BillReceiverID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billsendset (
  ServerAddress varchar(50) NULL,
  Port int NULL,
  UserName varchar(50) NULL,
  PassWord varchar(50) NULL,
  IsProxy int NULL,
  ProxyType int NULL,
  ProxyServerAddress varchar(50) NULL,
  ProxyPort int NULL,
  ProxyName varchar(50) NULL,
  ProxyPassWord varchar(50) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billset (
  IsMonthSend int NULL,
  WeekSendTime datetime NULL,
  DayBalanceCyc datetime NULL,
  DaySendTime datetime NULL,
  IsWeekSend int NULL,
  IsDaySend int NULL,
  MonthBalanceCyc int NULL,
  MonthBalanceDay int NULL,
  MonthBalanceTime datetime NULL,
  MonthSendTime datetime NULL,
  WeekBalanceCyc varchar(50) NULL,
  WeekBalanceTime datetime NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_billfilter (
  BillFilterID int NOT NULL AUTO_INCREMENT,
  CallDirection varchar(50) NULL,
  ExtensionNum varchar(50) NULL,
  CallNumber varchar(50) NULL,
  TrunkNum varchar(50) NULL,
  ReservedFile varchar(50) NULL,
  PRIMARY KEY (BillFilterID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_BlacklistInfo (
  BlacklistInfoID int NOT NULL AUTO_INCREMENT,
  CallNumber varchar(50) NULL,
  Remark text NULL,
  ReservedFile varchar(50) NULL,
  PRIMARY KEY (BlacklistInfoID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- NumberfilterService: table name from NumberfilterManager.GetPrevOrNextPrimaryKey
CREATE TABLE d_NumberFilter (
  NumberFilterID int NOT NULL AUTO_INCREMENT,
  HeadNum varchar(50) NULL,
  NumLength int NULL,
  DelLength int NULL,
  PRIMARY KEY (NumberFilterID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_warninginfo (
  WarningType int NOT NULL,
  IsStart int NULL,
  BalanceDay int NULL,
  WarningDuration int NULL,
  IsAdminReceive int NULL,
  IsDeptReceive int NULL,
  IsEmployeeReceive int NULL,
  IsOtherReceive int NULL,
  Subject varchar(100) NULL,
  Content mediumtext NULL,
  TakeEffectDay varchar(200) NULL,
  TakeEffectStartTime datetime NULL,
  TakeEffectEndTime datetime NULL,
  PRIMARY KEY (WarningType)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_warningreceiver (
  WarningReceiverID int NOT NULL AUTO_INCREMENT,
  AdminID int NULL,
  WarningType int NULL,
  OtherEmail varchar(200) NULL,
  PRIMARY KEY (WarningReceiverID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_warningsendset (
  ServerAddress varchar(50) NULL,
  Port int NULL,
  UserName varchar(50) NULL,
  PassWord varchar(50) NULL,
  IsProxy int NULL,
  ProxyType int NULL,
  ProxyServerAddress varchar(50) NULL,
  ProxyPort int NULL,
  ProxyName varchar(50) NULL,
  ProxyPassWord varchar(50) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_WeiXinIntegration (
  CompanyID int NULL,
  CompanyName varchar(200) NULL,
  IsStart int NULL,
  IsCallOut int NULL,
  IsCallIn int NULL,
  IsMissCall int NULL,
  IsWarning int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_outputintegration (
  OutputIntegrationID int NOT NULL AUTO_INCREMENT,
  State int NULL,
  COMPort varchar(10) NULL,
  COMBaudRate varchar(10) NULL,
  COMParity varchar(10) NULL,
  COMDataBits varchar(10) NULL,
  COMStopBits varchar(10) NULL,
  CallDirectionMark int NULL,
  CallTypeMark int NULL,
  CallDirectionPar text NULL,
  CallTypePar text NULL,
  OutputPath varchar(50) NULL,
  SendCoding varchar(10) NULL,
  IsStartFileOutput int NULL,
  IsStartUDP int NULL,
  IsStartCOM int NULL,
  FileName varchar(50) NULL,
  OutputFormat varchar(50) NULL,
  RecordRemoteIP varchar(50) NULL,
  Port int NULL,
  OutputField varchar(50) NULL,
  OutputString varchar(500) NULL,
  Compart varchar(10) NULL,
  OutputMode varchar(10) NULL,
  SerialPortProtocol varchar(50) NULL,
  InOutParameter text NULL,
  ExtensionGradeParameter text NULL,
  WineTubeWakeParameter text NULL,
  MiddleWareParameter text NULL,
  IsCheckInOut int NULL,
  IsWare int NULL,
  IsOutput int NULL,
  OutputType varchar(10) NULL,
  IsFTMNB int NULL,
  MiddleRoomStateParameter text NULL,
  MiddleMNBParameter text NULL,
  ExchangeHousesParameter text NULL,
  PRIMARY KEY (OutputIntegrationID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_recordintegration (
  BrandName varchar(50) NULL,
  DataBaseType int NULL,
  DataBaseAddress varchar(50) NULL,
  Port int NULL,
  UserName varchar(50) NULL,
  PassWord varchar(50) NULL,
  DataBaseName varchar(50) NULL,
  TableNameField varchar(50) NULL,
  CallDateField varchar(50) NULL,
  StartTimeField varchar(50) NULL,
  EndTimeField varchar(50) NULL,
  CallTimeField varchar(50) NULL,
  ExtensionNumField varchar(50) NULL,
  TrunkNumField varchar(50) NULL,
  CallDirectionField varchar(50) NULL,
  TelephoneNumberField varchar(50) NULL,
  CallNumberField varchar(50) NULL,
  CalledNumberField varchar(50) NULL,
  SavePathField varchar(50) NULL,
  FileNameField varchar(50) NULL,
  QuerySentence longtext NULL,
  URLPath varchar(200) NULL,
  TimeBoundValue varchar(50) NULL,
  IsStart int NULL,
  RelationShipType int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- PBX

CREATE TABLE d_usingpbx (
  UsingPbxID int NOT NULL AUTO_INCREMENT,
  Brand varchar(50) NULL,
  Mode varchar(50) NULL,
  CommunName varchar(50) NULL,
  CommunDll text NULL,
  CommunParam text NULL,
  PbxDll text NULL,
  PbxParam text NULL,
  PbxState int NULL,
  PBXNAME varchar(50) NULL,
  PRIMARY KEY (UsingPbxID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_defaultpbx (
  DefaultPbxID int NOT NULL AUTO_INCREMENT,
  Brand varchar(50) NULL,
  Mode varchar(50) NULL,
  PbxParamID int NULL,
  IsCommon int NULL,
  PRIMARY KEY (DefaultPbxID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_defaultcommun (
  DefaultCommunID int NOT NULL AUTO_INCREMENT,
  DefaultPbxID int NULL,
  CommunName varchar(50) NULL,
  CommunDll longtext NULL,
  CommunParam longtext NULL,
  PRIMARY KEY (DefaultCommunID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_specialpbxparam (
  SpecialPbxParamID int NOT NULL AUTO_INCREMENT,
  Brand varchar(50) NULL,
  Mode varchar(50) NULL,
  PbxParam text NULL,
  PRIMARY KEY (SpecialPbxParamID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SpecialcommunparamService: SpecialcommunparamManager.DataTableToList
CREATE TABLE d_SpecialCommunParam (
  SpecialCommunParamID int NOT NULL AUTO_INCREMENT,
  CommunName varchar(50) NULL,
  CommunDll varchar(100) NULL,
  CommunParam varchar(500) NULL,
  Brand varchar(50) NULL,
  Mode varchar(50) NULL,
  PRIMARY KEY (SpecialCommunParamID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- the DAL sends these as VarChar 50. 53 x varchar(50) in utf8mb4 (200 bytes each, kept in the row)
-- exceed the InnoDB row size limit, varchar(64) (256 bytes) may be stored off-page
CREATE TABLE d_commonpbxparam (
  CommonPbxParamID int NOT NULL AUTO_INCREMENT,
  TargetLocation varchar(64) NULL,
  PasswordLocation varchar(64) NULL,
  RepairTag varchar(64) NULL,
  CalloutnumLocation varchar(64) NULL,
  CalloutnumTag varchar(64) NULL,
  CallinBill varchar(64) NULL,
  CallinTagLocation varchar(64) NULL,
  CallinTag varchar(64) NULL,
  CalloutBill varchar(64) NULL,
  CalloutTagLocation varchar(64) NULL,
  UselessRows varchar(500) NULL,
  CalloutTag varchar(64) NULL,
  InlineBill varchar(64) NULL,
  InlineTagLocation varchar(64) NULL,
  InlineTag varchar(64) NULL,
  OutFlashTagLocation varchar(64) NULL,
  OutFlashTag varchar(64) NULL,
  InFlashTagLocation varchar(64) NULL,
  InFlashTag varchar(64) NULL,
  OutConferenceTagLocation varchar(64) NULL,
  OutConferenceTag varchar(64) NULL,
  CallinLocation varchar(64) NULL,
  InConferenceTagLocation varchar(64) NULL,
  InConferenceTag varchar(64) NULL,
  OutNotreceiveTagLocation varchar(64) NULL,
  OutNotreceiveTag varchar(64) NULL,
  InNotreceiveTagLocation varchar(64) NULL,
  InNotreceiveTag varchar(64) NULL,
  BillIDLocation varchar(64) NULL,
  FeedbackStr varchar(64) NULL,
  YearLocation varchar(64) NULL,
  MonthLacation varchar(64) NULL,
  CalloutLocation varchar(64) NULL,
  DayLocation varchar(64) NULL,
  StartHourLocation varchar(64) NULL,
  StartMinuteLocation varchar(64) NULL,
  StartSecondLocation varchar(64) NULL,
  StartAmpmLocation varchar(64) NULL,
  EndHourLocation varchar(64) NULL,
  EndMinuteLocation varchar(64) NULL,
  EndSecondLocation varchar(64) NULL,
  EndAmpmLocation varchar(64) NULL,
  CallHourLocation varchar(64) NULL,
  OutExtLocation varchar(64) NULL,
  CallMinuteLocation varchar(64) NULL,
  CallSecondLocation varchar(64) NULL,
  SecondFactor varchar(64) NULL,
  AmTag varchar(64) NULL,
  PmTag varchar(64) NULL,
  InExtLocation varchar(64) NULL,
  OutTrunkLocation varchar(64) NULL,
  InTrunkLocation varchar(64) NULL,
  InLineLocation varchar(64) NULL,
  PRIMARY KEY (CommonPbxParamID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_trunk (
  TrunkID int NOT NULL AUTO_INCREMENT,
  OperatorID int NULL,
  UsingPbxID int NULL,
  TrunkPort varchar(50) NULL,
  TrunkNum varchar(50) NULL,
  CallOutNum varchar(50) NULL,
  FixedCallRate varchar(50) NULL,
  PRIMARY KEY (TrunkID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- areas, operators, charging

-- TelephoneAreaID must stay the first column (CallrecordManager reads ItemArray[0] of select *)
CREATE TABLE d_telephonearea (
  TelephoneAreaID int NOT NULL AUTO_INCREMENT,
  AreaCode varchar(50) NULL,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  PRIMARY KEY (TelephoneAreaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_mobilarea (
  MobilAreaID int NOT NULL AUTO_INCREMENT,
  HeadCode varchar(50) NULL,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  ISP varchar(50) NULL,
  PRIMARY KEY (MobilAreaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_operator (
  OperatorID int NOT NULL AUTO_INCREMENT,
  OperatorName varchar(50) NULL,
  AreaCode varchar(50) NULL,
  IsDefault int NULL,
  CallOutStartDuration int NULL,
  CallOutStartRate decimal(18,4) NULL,
  CallOutAfterDuration int NULL,
  CallOutAfterRate decimal(18,4) NULL,
  CallInStartDuration int NULL,
  CallInStartRate decimal(18,4) NULL,
  CallInAfterDuration int NULL,
  CallInAfterRate decimal(18,4) NULL,
  IsFixPhoneCallIn int NULL,
  MobileCallOutStartDuration int NULL,
  MobileCallOutStartRate decimal(18,4) NULL,
  MobileCallOutAfterDuration int NULL,
  MobileCallOutAfterRate decimal(18,4) NULL,
  MobileCallInStartDuration int NULL,
  MobileCallInStartRate decimal(18,4) NULL,
  MobileCallInAfterDuration int NULL,
  MobileCallInAfterRate decimal(18,4) NULL,
  IsMobileCallIn int NULL,
  PRIMARY KEY (OperatorID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_operatorfavorable (
  OperatorFavorableID int NOT NULL AUTO_INCREMENT,
  FavorableType int NULL,
  OperatorID int NULL,
  StartDate datetime NULL,
  EndDate datetime NULL,
  CallOutStartRate decimal(18,4) NULL,
  CallOutAfterRate decimal(18,4) NULL,
  CallInStartRate decimal(18,4) NULL,
  CallInAfterRate decimal(18,4) NULL,
  IsCallIn int NULL,
  PRIMARY KEY (OperatorFavorableID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_chargescheme (
  ChargeSchemeID int NOT NULL AUTO_INCREMENT,
  AfterRate decimal(18,4) NULL,
  TelephoneTrafficType int NULL,
  IsAddLocalCharge int NULL,
  Remark varchar(200) NULL,
  OperatorID int NULL,
  CallDirection int NULL,
  HeadCode varchar(50) NULL,
  TargetNum varchar(50) NULL,
  StartDuration int NULL,
  StartInterval int NULL,
  StartRate decimal(18,4) NULL,
  AfterInterval int NULL,
  PRIMARY KEY (ChargeSchemeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- exactly these two columns in this order: ChargecontainareaService.Add(string) inserts without a column list
CREATE TABLE d_chargecontainarea (
  ChargeSchemeID int NULL,
  TelephoneAreaID int NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_chargefavorable (
  ChargeFavorableID int NOT NULL AUTO_INCREMENT,
  ChargeSchemeID int NULL,
  StartDate datetime NULL,
  EndDate datetime NULL,
  StartRate decimal(18,4) NULL,
  AfterRate decimal(18,4) NULL,
  FavorableType int NULL,
  PRIMARY KEY (ChargeFavorableID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- call records and statistics

CREATE TABLE d_CallRecord (
  CallRecordID int NOT NULL AUTO_INCREMENT,
  CallDuration varchar(20) NULL,
  TrunkNum varchar(50) NULL,
  CallDirection int NULL,
  CallNumber varchar(50) NULL,
  CallType int NULL,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  TelephoneTrafficType int NULL,
  Charge decimal(18,4) NULL,
  ExamineUser varchar(50) NULL,
  DepartmentID int NULL,
  ExamineContent text NULL,
  EmployeeID int NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  DepartmentName varchar(50) NULL,
  CallDate datetime NULL,
  StartTime varchar(20) NULL,
  EndTime varchar(20) NULL,
  RecordID varchar(50) NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  CarryPassword varchar(50) NULL,
  ContactName varchar(50) NULL,
  ContactDepartment varchar(50) NULL,
  ContactJobTitle varchar(50) NULL,
  PRIMARY KEY (CallRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_recordlog (
  RecordLogID int NOT NULL AUTO_INCREMENT,
  CallRecordID int NULL,
  SavePath varchar(200) NULL,
  FileName varchar(50) NULL,
  RecordText text NULL,
  PRIMARY KEY (RecordLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_importrecord (
  ImportRecordID int NOT NULL AUTO_INCREMENT,
  CarryPassword varchar(50) NULL,
  ImportState int NULL,
  ErrorInfo varchar(50) NULL,
  ExtensionNum varchar(50) NULL,
  CallDate datetime NULL,
  StartTime varchar(20) NULL,
  EndTime varchar(20) NULL,
  CallDuration varchar(20) NULL,
  TrunkNum varchar(50) NULL,
  CallDirection int NULL,
  CallNumber varchar(50) NULL,
  PRIMARY KEY (ImportRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_RecordCDR (
  ID int NOT NULL AUTO_INCREMENT,
  OutInID varchar(100) NULL,
  StartTime datetime NULL,
  EndTime datetime NULL,
  CallDirection varchar(20) NULL,
  ExtensionNum varchar(100) NULL,
  CallNumber varchar(100) NULL,
  CallDuration int NULL,
  TrunkNumber varchar(200) NULL,
  RecordingPath text NULL,
  ReservedFile text NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_OperatorCallRecord (
  ID int NOT NULL AUTO_INCREMENT,
  ExtensionNum varchar(50) NULL,
  JobNum varchar(50) NULL,
  TrueName varchar(50) NULL,
  CallType varchar(50) NULL,
  CallDate datetime NULL,
  StartTime varchar(20) NULL,
  EndTime varchar(20) NULL,
  CallDuration varchar(20) NULL,
  CallNumber varchar(50) NULL,
  Operating varchar(500) NULL,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  CallMethod varchar(20) NULL,
  CallID varchar(100) NULL,
  ReservedFile varchar(50) NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_OperatorTraffic (
  ID int NOT NULL AUTO_INCREMENT,
  CallOutCount int NULL,
  CallAllCount int NULL,
  ReservedFile varchar(50) NULL,
  ExtensionNum varchar(50) NULL,
  JobNum varchar(50) NULL,
  TrueName varchar(50) NULL,
  CallInCout int NULL,
  AnswerCount int NULL,
  MissedCount int NULL,
  ConsultationCount int NULL,
  BlindTransferCount int NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_calldayrecord (
  CallDayRecordID int NOT NULL AUTO_INCREMENT,
  InternationalCount int NULL,
  IPCount int NULL,
  LocalVoiceCount int NULL,
  LocalInternetCount int NULL,
  OtherCount int NULL,
  InsideCount int NULL,
  TotalCount int NULL,
  LocalDuration int NULL,
  InternalDuration int NULL,
  HMTDuration int NULL,
  DepartmentID int NULL,
  InternationalDuration int NULL,
  IPDuration int NULL,
  LocalVoiceDuration int NULL,
  LocalInternetDuration int NULL,
  OtherDuration int NULL,
  InsideDuration int NULL,
  TotalDuration int NULL,
  LocalCharge decimal(18,4) NULL,
  InternalCharge decimal(18,4) NULL,
  HMTCharge decimal(18,4) NULL,
  EmployeeID int NULL,
  InternationalCharge decimal(18,4) NULL,
  IPCharge decimal(18,4) NULL,
  LocalVoiceCharge decimal(18,4) NULL,
  LocalInternetCharge decimal(18,4) NULL,
  OtherCharge decimal(18,4) NULL,
  InsideCharge decimal(18,4) NULL,
  TotalCharge decimal(18,4) NULL,
  RecordDate datetime NULL,
  RecordYear int NULL,
  RecordMonth int NULL,
  ExtensionNum varchar(50) NULL,
  One int NULL,
  Two int NULL,
  Three int NULL,
  Four int NULL,
  Five int NULL,
  Six int NULL,
  Seven int NULL,
  Eight int NULL,
  Nine int NULL,
  Ten int NULL,
  EmployeeName varchar(50) NULL,
  Eleven int NULL,
  Twelve int NULL,
  Thirteen int NULL,
  Fourteen int NULL,
  Fifteen int NULL,
  Sixteen int NULL,
  Seventeen int NULL,
  Eighteen int NULL,
  Nineteen int NULL,
  Twenty int NULL,
  DepartmentName varchar(50) NULL,
  TwentyOne int NULL,
  TwentyTwo int NULL,
  TwentyThree int NULL,
  TwentyFour int NULL,
  LocalCount int NULL,
  InternalCount int NULL,
  HMTCount int NULL,
  Duration400800 int NULL,
  Charge400800 decimal(18,4) NULL,
  Count400800 int NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  CarryPassword varchar(50) NULL,
  CallDirection varchar(50) NULL,
  PRIMARY KEY (CallDayRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_callnumdayrecord (
  CallNumDayRecordID int NOT NULL AUTO_INCREMENT,
  CallNumber varchar(50) NULL,
  CallCount int NULL,
  CallDuration int NULL,
  CallCharge decimal(18,4) NULL,
  CallDirection int NULL,
  RecordDate datetime NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (CallNumDayRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_areadayrecord (
  AreaDayRecordID int NOT NULL AUTO_INCREMENT,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  CallCount int NULL,
  CallDuration int NULL,
  CallCharge decimal(18,4) NULL,
  RecordDate datetime NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  CallDurationFormat varchar(50) NULL,
  CallDirection varchar(50) NULL,
  PRIMARY KEY (AreaDayRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_CallInOutRecord (
  CallRecordID varchar(50) NULL,
  EmployeeID int NULL,
  DepartmentID int NULL,
  EmployeeName varchar(50) NULL,
  DepartmentName varchar(50) NULL,
  CallInMissedCount int NULL,
  CallInPickedUpCount int NULL,
  CallInPickedUpDuration int NULL,
  CallOutCount int NULL,
  CallOutDuration int NULL,
  CallOutCharge decimal(18,4) NULL,
  RecordDate datetime NULL,
  ReservedFile varchar(50) NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_balancelog (
  BalanceLogID int NOT NULL AUTO_INCREMENT,
  LogDate datetime NULL,
  EmployeeID int NULL,
  DepartmentID int NULL,
  CallRecordID int NULL,
  EmployeeNumber varchar(50) NULL,
  DepartmentName varchar(50) NULL,
  BeforeBalance decimal(18,4) NULL,
  Charge decimal(18,4) NULL,
  AfterBalance decimal(18,4) NULL,
  PRIMARY KEY (BalanceLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_RechargeLog (
  RechargeLogID int NOT NULL AUTO_INCREMENT,
  EmployeeID int NULL,
  DepartmentID int NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeNumber varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  RechargeDate datetime NULL,
  RechargeCharge decimal(18,4) NULL,
  CallCharge decimal(18,4) NULL,
  BalanceCharge decimal(18,4) NULL,
  RechargeUser varchar(50) NULL,
  ReservedFile varchar(50) NULL,
  PRIMARY KEY (RechargeLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- warnings and logs

CREATE TABLE d_chargewarninglog (
  ChargeWarningLogID int NOT NULL AUTO_INCREMENT,
  ExcessCharge decimal(18,4) NULL,
  SendTime datetime NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent text NULL,
  Receiver varchar(200) NULL,
  LimitObject int NULL,
  LimitType int NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  DepartmentName varchar(50) NULL,
  PhoneLimit decimal(18,4) NULL,
  RealityCharge decimal(18,4) NULL,
  ReceiveEmail varchar(400) NULL,
  IsSend int NULL,
  CallRecordID int NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (ChargeWarningLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_durationwarninglog (
  DurationWarningLogID int NOT NULL AUTO_INCREMENT,
  CallDirection int NULL,
  CallNumber varchar(50) NULL,
  Area varchar(50) NULL,
  AreaName varchar(50) NULL,
  TelephoneTrafficType int NULL,
  Charge decimal(18,4) NULL,
  SendTime datetime NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent text NULL,
  Receiver varchar(200) NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  DepartmentName varchar(50) NULL,
  CallDate datetime NULL,
  StartTime datetime NULL,
  EndTime datetime NULL,
  CallDuration datetime NULL,
  ReceiveEmail varchar(400) NULL,
  IsSend int NULL,
  CallRecordID int NULL,
  CallHour datetime NULL,
  OverStepHour datetime NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (DurationWarningLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_receivewarninglog (
  ReceiveWarningLogID int NOT NULL AUTO_INCREMENT,
  Receiver varchar(200) NULL,
  WarningDuration datetime NULL,
  SendTime datetime NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent text NULL,
  ReceiveEmail varchar(400) NULL,
  IsSend int NULL,
  StopTime datetime NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (ReceiveWarningLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_integrationwarninglog (
  IntegrationWarningLogID int NOT NULL AUTO_INCREMENT,
  Receiver varchar(200) NULL,
  StopTime datetime NULL,
  LastDuration datetime NULL,
  OutputType int NULL,
  RecordRemoteIP varchar(50) NULL,
  Port varchar(50) NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent longtext NULL,
  ReceiveEmail varchar(400) NULL,
  IsSend int NULL,
  SendTime datetime NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (IntegrationWarningLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_resourceoccupylog (
  ResourceOccupyLogID int NOT NULL AUTO_INCREMENT,
  CPUAmount decimal(18,4) NULL,
  CPUOccupancyRates decimal(18,4) NULL,
  MemoryAmount int NULL,
  MemoryOccupancyRates int NULL,
  SoftRunTime varchar(255) NULL,
  SystemRunTime varchar(255) NULL,
  SendTime datetime NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent text NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (ResourceOccupyLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_GoodbyeSMSWarningLog (
  GoodbyeSMSWarningLogID int NOT NULL AUTO_INCREMENT,
  Receiver varchar(500) NULL,
  ReceiveEmail longtext NULL,
  SendTime datetime NULL,
  ReceiveObjects varchar(500) NULL,
  SendSubject varchar(50) NULL,
  SendContent varchar(500) NULL,
  ExamineUser varchar(50) NULL,
  ExamineContent varchar(500) NULL,
  IsSend int NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (GoodbyeSMSWarningLogID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_HangUpSmsSendRecord (
  MsgID int NOT NULL AUTO_INCREMENT,
  ExamineContent varchar(400) NULL,
  ExamineUser varchar(50) NULL,
  SendDate varchar(50) NULL,
  SendTime varchar(50) NULL,
  ReceiveNumber varchar(50) NULL,
  MsgContent varchar(400) NULL,
  MsgWordsCount int NULL,
  MsgCount int NULL,
  SendResult int NULL,
  CallDirection varchar(50) NULL,
  PRIMARY KEY (MsgID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE m_smstemplate (
  temeplateId int NOT NULL AUTO_INCREMENT,
  temeplateName varchar(255) NULL,
  DepartmentName varchar(500) NULL,
  DepartmentId varchar(500) NULL,
  EmployeeId varchar(500) NULL,
  EmployeeName varchar(500) NULL,
  CallInMsg int NULL,
  CallOutMsg int NULL,
  MsgSendType int NULL,
  SignName varchar(150) NULL,
  MsgContent varchar(500) NULL,
  MsgWordsNumber int NULL,
  MsgWordsCount int NULL,
  PRIMARY KEY (temeplateId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_operaterecordlog (
  OperateRecordID int NOT NULL AUTO_INCREMENT,
  OperateDate varchar(50) NULL,
  OperateTime varchar(50) NULL,
  OperateType varchar(50) NULL,
  UserName varchar(20) NULL,
  RealName varchar(20) NULL,
  Content varchar(200) NULL,
  UploadState int NULL,
  SubfieldID varchar(50) NULL,
  SubfieldName varchar(50) NULL,
  PBXBrand varchar(50) NULL,
  PBXModel varchar(50) NULL,
  PRIMARY KEY (OperateRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- hotel, contacts

CREATE TABLE d_Voicemail (
  VoicemailID int NOT NULL AUTO_INCREMENT,
  VoiceDate datetime NULL,
  VoiceDuration datetime NULL,
  CallNumber varchar(50) NULL,
  ExtensionNum varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  CheckInDate datetime NULL,
  RoomState varchar(50) NULL,
  ReservedFile varchar(500) NULL,
  ListenStatus varchar(50) NULL,
  PRIMARY KEY (VoicemailID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_WakeRecord (
  WakeRecordID int NOT NULL AUTO_INCREMENT,
  ExtensionNum varchar(50) NULL,
  EmployeeName varchar(50) NULL,
  WakeDate datetime NULL,
  WakeResult varchar(50) NULL,
  ReservedFile varchar(50) NULL,
  RelevanceParameter varchar(50) NULL,
  PRIMARY KEY (WakeRecordID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_WakeCacheRecord (
  WakeID int NOT NULL AUTO_INCREMENT,
  ExtensionNum varchar(50) NULL,
  WakeNum int NULL,
  WakeDate datetime NULL,
  WakeState int NULL,
  ReservedFile varchar(50) NULL,
  PRIMARY KEY (WakeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_ContactsDirectory (
  ContactsDirectoryID int NOT NULL AUTO_INCREMENT,
  ContactsDirectoryName varchar(50) NULL,
  ParentContactsDirectoryID int NULL,
  PRIMARY KEY (ContactsDirectoryID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE d_ContactsList (
  ID int NOT NULL AUTO_INCREMENT,
  UserName varchar(50) NULL,
  ContactName varchar(50) NULL,
  CompanyName varchar(100) NULL,
  DepartmentName varchar(100) NULL,
  JobTitle varchar(100) NULL,
  OfficePhone varchar(50) NULL,
  MobilePhone varchar(50) NULL,
  Mail varchar(100) NULL,
  ReservedFile varchar(50) NULL,
  ContactPinYin varchar(50) NULL,
  DepartmentPinYin varchar(50) NULL,
  JobTitlePinYin varchar(50) NULL,
  HomePhoneOne varchar(50) NULL,
  HomePhoneTwo varchar(50) NULL,
  MobilePhoneTwo varchar(50) NULL,
  MobilePhoneThree varchar(50) NULL,
  MobilePhoneFour varchar(50) NULL,
  PortraitureOne varchar(50) NULL,
  PortraitureTwo varchar(50) NULL,
  MobileEmail varchar(50) NULL,
  WorkEmail varchar(50) NULL,
  Address varchar(50) NULL,
  Remarks varchar(50) NULL,
  ContactsDirectoryID int NULL,
  OfficesName varchar(50) NULL,
  OrderByTop int NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- left-over test table of CallrecordService.Add(string)
CREATE TABLE d_test (
  id int NOT NULL AUTO_INCREMENT,
  name varchar(20) NULL,
  sex varchar(50) NULL,
  address int NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- OrkAudio

-- written by the OrkAudio recorder, read by CallrecordService.GetDataTable_OrkTape,
-- localEntryPoint set to ls by Update_OrkTape once imported.
-- direction: 0 in, 1 out, 3 unknown
-- localEntryPoint defaults to empty: the import selects localEntryPoint!=ls, which skips NULL
CREATE TABLE orktape (
  id int NOT NULL AUTO_INCREMENT,
  direction int NULL,
  duration int NULL,
  expiryTimestamp datetime NULL,
  filename varchar(255) NULL,
  localEntryPoint varchar(255) NULL DEFAULT '',
  localParty varchar(255) NULL,
  portName varchar(255) NULL,
  remoteParty varchar(255) NULL,
  `timestamp` datetime NULL,
  port_id int NULL,
  service_id int NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
