/*
 * Stores one call record as a flat set of values that other code fills and reads: identity
 * numbers, extension and names, date and time strings, dialled numbers, charge amounts, review
 * text, upload and branch fields, and an attached Employee object. Each property reads and writes
 * exactly one private field with no check, conversion or event. Values therefore come back exactly
 * as assigned, and unset members keep their defaults: 0, false, null, or DateTime.MinValue for
 * CallDate. No member depends on another, so properties can be set in any order.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// The Serializable attribute lets runtime serialization copy every private field, including
	/// the Employee reference. Renaming a field changes the serialized form and can stop previously
	/// saved data from being read back.
	/// </summary>
	[System.Serializable]
	public class CallRecord
	{
		

        #region 成员变量

		/// <summary>
		/// Integer IDs start at 0, so a record read before assignment shows 0 rather than a missing
		/// value.
		/// </summary>
		private int _callrecordid;
		private int _departmentid;
		private int _employeeid;
		private string _extensionnum;
		private string _employeename;
		private string _departmentname;
		/// <summary>
		/// CallDate is a DateTime while StartTime and EndTime are strings; nothing here parses them
		/// or checks that the three agree.
		/// </summary>
		private DateTime _calldate;
		private string _starttime;
		private string _endtime;
		/// <summary>
		/// Duration kept as text; the int _duration further down is a separate value, and nothing
		/// keeps the two in step.
		/// </summary>
		private string _callduration;
		private string _trunknum;
		private string _calldirection;
		private string _callnumber;
		private string _calltype;
		private string _area;
		private string _areaname;
		private string _telephonetraffictype;
		/// <summary>
		/// _charge and _charge_1 are independent decimals that start at 0; no member derives one
		/// from the other.
		/// </summary>
		private decimal _charge;
		private string _examineuser;
		private string _examinecontent;
		private string _callstrtype;
		private int _telephoneareaid;
		/// <summary>
		/// _count and _duration are plain ints with no range check, so negative values are stored
		/// as given.
		/// </summary>
		private int _count;
		private int _duration;
		private decimal _charge_1;
        private bool _isoverstep;
        private string targetNum;

        private string recordID;
        private int uploadState;
        private string subfieldID;
        private string subfieldName;
        private string pbxBrand;
        private string pbxModel;
        /// <summary>
        /// A new record reads false here; the explicit initializer gives the same value as the bool
        /// default, so removing it changes nothing.
        /// </summary>
        private bool isDowngrade = false;

        /// <summary>
        /// 订单降级标记(True-正为降级话单；False-为全量话单)
        /// </summary>
        public bool ISDowngrade
        {
            get { return isDowngrade; }
            set { isDowngrade = value; }
        }

        /// <summary>
        /// Stored as a string, so the mode codes listed in its summary are not enforced; any text,
        /// including null, is accepted.
        /// </summary>
        private string orderDowngrade;
        /// <summary>
        /// 订单降级方式（1-仅保留占位数据 2-仅保留插入异常 3-保留全量数据）
        /// </summary>
        public string OrderDowngrade
        {
            get { return orderDowngrade; }
            set { orderDowngrade = value; }
        }

        private string strTelephoneTrafficType;
        /// <summary>
        /// 话务类型名称
        /// </summary>
        public string StrTelephoneTrafficType
        {
            get { return strTelephoneTrafficType; }
            set { strTelephoneTrafficType = value; }
        }
        private string password;

        /// <summary>
        /// Returns the string exactly as last assigned, null until set; the property applies no
        /// transformation of its own.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        private string _grade;
        /// <summary>
        /// 部门层级
        /// </summary>
        public string Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        /// <summary>
        /// 重复计算
        /// </summary>
        private bool repeatCalculate;

        /// <summary>
        /// False on a new instance and changes only when a caller sets it; no other member reads
        /// it.
        /// </summary>
        public bool RepeatCalculate
        {
            get { return repeatCalculate; }
            set { repeatCalculate = value; }
        }

        /// <summary>
        /// 职员信息   支持职员批量改部门模块
        /// </summary>
        private Employee _employee;
        /// <summary>
        /// Stores the reference given, not a copy, so changes made through this property alter the
        /// same Employee object that other holders see. It is null until assigned and is serialized
        /// along with the record.
        /// </summary>
        public Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }
		#endregion

		#region 公共属性

        public int CallRecordID
        {
            get { return _callrecordid; }
            set { _callrecordid = value; }
        }
        
        public int DepartmentID
        {
            get { return _departmentid; }
            set { _departmentid = value; }
        }
        
        public int EmployeeID
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        
        public string ExtensionNum
        {
            get { return _extensionnum; }
            set { _extensionnum = value; }
        }
        
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        
        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }
        
        public DateTime CallDate
        {
            get { return _calldate; }
            set { _calldate = value; }
        }
        
        public string StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        
        public string EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
        public string CallDuration
        {
            get { return _callduration; }
            set { _callduration = value; }
        }
        
        public string TrunkNum
        {
            get { return _trunknum; }
            set { _trunknum = value; }
        }
        
        public string CallDirection
        {
            get { return _calldirection; }
            set { _calldirection = value; }
        }
        
        public string CallNumber
        {
            get { return _callnumber; }
            set { _callnumber = value; }
        }
        
        public string CallType
        {
            get { return _calltype; }
            set { _calltype = value; }
        }
        
        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }
        
        public string AreaName
        {
            get { return _areaname; }
            set { _areaname = value; }
        }
        
        public string TelephoneTrafficType
        {
            get { return _telephonetraffictype; }
            set { _telephonetraffictype = value; }
        }
        
        /// <summary>
        /// No rounding is applied; the decimal keeps whatever scale the assigned value has.
        /// </summary>
        public decimal Charge
        {
            get { return _charge; }
            set { _charge = value; }
        }
        
        public string ExamineUser
        {
            get { return _examineuser; }
            set { _examineuser = value; }
        }
        
        public string ExamineContent
        {
            get { return _examinecontent; }
            set { _examinecontent = value; }
        }
        
        public string CallStrType
        {
            get { return _callstrtype; }
            set { _callstrtype = value; }
        }
        
        public int TelephoneAreaID
        {
            get { return _telephoneareaid; }
            set { _telephoneareaid = value; }
        }
        
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        
        public decimal Charge_1
        {
            get { return _charge_1; }
            set { _charge_1 = value; }
        }
        
        /// <summary>
        /// A plain flag with no link to Charge or to any limit inside this class; it becomes true
        /// only when a caller sets it.
        /// </summary>
        public bool IsOverStep
		{
			get {return _isoverstep;}
            set { _isoverstep = value; }
		}
        /// <summary>
        /// 目标号码
        /// </summary>
        public string TargetNum
        {
            get { return targetNum; }
            set { targetNum = value; }
        }
        /// <summary>
        /// md5编码
        /// </summary>
        public string RecordID
        {
            // Accepts any string; nothing here computes the code named in its summary or checks
            // its length.
            get { return recordID; }
            set { recordID = value; }
        }
        /// <summary>
        /// 上传状态
        /// </summary>
        public int UploadState
        {
            // Any int is stored; reads 0 on a new instance.
            get { return uploadState; }
            set { uploadState = value; }
        }
        /// <summary>
        /// 支公司号
        /// </summary>
        public string SubfieldID
        {
            get { return subfieldID; }
            set { subfieldID = value; }
        }
        /// <summary>
        /// 支公司名
        /// </summary>
        public string SubfieldName
        {
            get { return subfieldName; }
            set { subfieldName = value; }
        }
        /// <summary>
        /// 交换机类型
        /// </summary>
        public string PBXBrand
        {
            get { return pbxBrand; }
            set { pbxBrand = value; }
        }
        /// <summary>
        /// 交换机型号
        /// </summary>
        public string PBXModel
        {
            get { return pbxModel ; }
            set { pbxModel = value; }
        }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        private string contactName;

        /// <summary>
        /// The three contact fields are separate from EmployeeName and DepartmentName above;
        /// setting one group does not update the other.
        /// </summary>
        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }
        /// <summary>
        /// 联系人部门
        /// </summary>
        private string contactDepartment;

        public string ContactDepartment
        {
            get { return contactDepartment; }
            set { contactDepartment = value; }
        }
        /// <summary>
        /// 联系人职务
        /// </summary>
        private string contactJobTitle;

        public string ContactJobTitle
        {
            get { return contactJobTitle; }
            set { contactJobTitle = value; }
        }
		
		#endregion
		
	}

}//End Namespace
