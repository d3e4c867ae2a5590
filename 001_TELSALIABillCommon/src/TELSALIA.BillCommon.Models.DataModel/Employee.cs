/*
 * Holds one employee record as a flat set of fields. Each field has a get/set property that stores
 * and returns the value unchanged, with no validation, conversion or events. No member reads one
 * field to derive another, so any rule linking values such as MonthChargeLimit, MonthChargeUse and
 * MonthBalance must be kept by the code that fills or reads the object. Int, decimal and DateTime
 * fields start at their language defaults, while string and nullable fields start as null.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
    #region
    /// <summary>
    ///实体类Employee。
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// The empty constructor assigns nothing. A new instance reads 0 from every int and decimal
        /// property, DateTime.MinValue from SingleCallOutHour and SingleCallInHour, and null from
        /// every string and nullable property until a caller sets them.
        /// </summary>
        public Employee()
        { }
        #region Model
        /// <summary>
        /// Integer keys and flags default to 0, so an instance built without setting EmployeeID
        /// reads 0, and this class alone cannot tell that apart from a stored 0.
        /// </summary>
        private int _employeeid;
        private int _departmentid;
        private string _extensionnum;
        private string _employeenumber;
        private string _employeename;
        private int _sex;
        private string _email;
        private string _carrypassword;
        /// <summary>
        /// The decimal amounts are independent of each other. For example, setting MonthChargeLimit
        /// to 100 and MonthChargeUse to 30 leaves MonthBalance at whatever was last assigned.
        /// </summary>
        private decimal _monthchargelimit;
        private decimal _monthlimitpercent;
        private decimal _singlechargelimit;
        private decimal _monthbalance;
        /// <summary>
        /// These are non-nullable DateTime fields, so an unset value reads DateTime.MinValue rather
        /// than null. Callers that need to detect an unset value must compare against
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _singlecallouthour;
        private DateTime _singlecallinhour;
        /// <summary>
        /// The warning fields are plain ints with no range check, so any integer, including a
        /// negative one, is stored and returned as given.
        /// </summary>
        private int _monthpercentwarning;
        private int _monthlimitwarning;
        private int _singlelimitwarning;
        private int _callouthourwarning;
        private int _callinhourwarning;
        private decimal _monthchargeuse;
        /// <summary>
        /// Fields from here down use a different naming style from those above. Each is still
        /// reached only through the property of the matching name; for example, ISHandleCDR reads
        /// and writes isHandleCDR.
        /// </summary>
        private int isHandleCDR;
        private int isDowngrade;
        private string extensionGrade;
        private string extensionAisle;
        private string roomState;
        /// <summary>
        /// These are nullable, so an unset check-in, charge, check-out or wake value reads null.
        /// Charge.HasValue tells an unset charge apart from one explicitly set to 0.
        /// </summary>
        private DateTime? checkInDate;
        private decimal? charge;
        private DateTime? checkOutDate;
        private DateTime? wakeDate;
        private string reservedFile;
        private int paymentMode;
        private decimal monthlyRent;
        private int lOCALHour;
        private int iNTERNALHour;
        private int iNTERNATIONALHour;
        private decimal balanceWarning;
        private string voicemailPassWord;
        private string employeePassWord;
        private string languageType;



        /// <summary>
        /// The later fields mix string and nullable int types. IsRecording is a string while
        /// IsExecute and IsExecuteZ are int?, so any comparison against them must use the matching
        /// type.
        /// </summary>
        private string _extensiontype;
        private string _teamNumber;
        private string _callNumber;
        private string _isRecording;
        /// <summary>
        /// Nullable ints read null until assigned, so code that needs a number must handle the null
        /// case. For example, GetValueOrDefault() returns 0 for an unset QueryType.
        /// </summary>
        private int? _queryType;
        private int? _recordingType;
        private int? _isExecute;
        private int? _isExecuteZ;
        private string _pinYin;
        /// <summary>
        /// QueueWeight is held as a string, so any numeric use needs parsing by the caller, and an
        /// unset value is null rather than 0.
        /// </summary>
        private string _queueWeight;
        public int EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        public int DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        public string ExtensionNum
        {
            set { _extensionnum = value; }
            get { return _extensionnum; }
        }
        public string EmployeeNumber
        {
            set { _employeenumber = value; }
            get { return _employeenumber; }
        }
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        public int Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        public string CarryPassword
        {
            set { _carrypassword = value; }
            get { return _carrypassword; }
        }
        public decimal MonthChargeLimit
        {
            set { _monthchargelimit = value; }
            get { return _monthchargelimit; }
        }
        public decimal MonthLimitPercent
        {
            set { _monthlimitpercent = value; }
            get { return _monthlimitpercent; }
        }
        public decimal SingleChargeLimit
        {
            set { _singlechargelimit = value; }
            get { return _singlechargelimit; }
        }
        public decimal MonthBalance
        {
            set { _monthbalance = value; }
            get { return _monthbalance; }
        }
        /// <summary>
        /// The getter returns the whole stored DateTime, including its date part; nothing here
        /// reduces it to a time of day.
        /// </summary>
        public DateTime SingleCallOutHour
        {
            set { _singlecallouthour = value; }
            get { return _singlecallouthour; }
        }
        public DateTime SingleCallInHour
        {
            set { _singlecallinhour = value; }
            get { return _singlecallinhour; }
        }
        public int MonthPercentWarning
        {
            set { _monthpercentwarning = value; }
            get { return _monthpercentwarning; }
        }
        public int MonthLimitWarning
        {
            set { _monthlimitwarning = value; }
            get { return _monthlimitwarning; }
        }
        public int SingleLimitWarning
        {
            set { _singlelimitwarning = value; }
            get { return _singlelimitwarning; }
        }
        public int CallOutHourWarning
        {
            set { _callouthourwarning = value; }
            get { return _callouthourwarning; }
        }
        public int CallInHourWarning
        {
            set { _callinhourwarning = value; }
            get { return _callinhourwarning; }
        }
        public decimal MonthChargeUse
        {
            set { _monthchargeuse = value; }
            get { return _monthchargeuse; }
        }
        public int ISHandleCDR
        {
            set { isHandleCDR = value; }
            get { return isHandleCDR; }
        }
        public int ISDowngrade
        {
            set { isDowngrade = value; }
            get { return isDowngrade; }
        }
        public string ExtensionGrade
        {
            set { extensionGrade = value; }
            get { return extensionGrade; }
        }
        public string ExtensionAisle
        {
            set { extensionAisle = value; }
            get { return extensionAisle; }
        }
        public string RoomState
        {
            set { roomState = value; }
            get { return roomState; }
        }
        public DateTime? CheckInDate
        {
            set { checkInDate = value; }
            get { return checkInDate; }
        }
        public decimal? Charge
        {
            set { charge = value; }
            get { return charge; }
        }
        public DateTime? CheckOutDate
        {
            set { checkOutDate = value; }
            get { return checkOutDate; }
        }
        public DateTime? WakeDate
        {
            set { wakeDate = value; }
            get { return wakeDate; }
        }
        public string ReservedFile
        {
            set { reservedFile = value; }
            get { return reservedFile; }
        }
        public int PaymentMode
        {
            set { paymentMode = value; }
            get { return paymentMode; }
        }
        public decimal MonthlyRent
        {
            set { monthlyRent = value; }
            get { return monthlyRent; }
        }
        public int LOCALHour
        {
            set { lOCALHour = value; }
            get { return lOCALHour; }
        }
        public int INTERNALHour
        {
            set { iNTERNALHour = value; }
            get { return iNTERNALHour; }
        }
        public int INTERNATIONALHour
        {
            set { iNTERNATIONALHour = value; }
            get { return iNTERNATIONALHour; }
        }
        public decimal BalanceWarning
        {
            set { balanceWarning = value; }
            get { return balanceWarning; }
        }
        public string VoicemailPassWord
        {
            set { voicemailPassWord = value; }
            get { return voicemailPassWord; }
        }
        public string EmployeePassWord
        {
            set { employeePassWord = value; }
            get { return employeePassWord; }
        }
        public string LanguageType
        {
            set { languageType = value; }
            get { return languageType; }
        }
        public string ExtensionType
        {
            set { _extensiontype = value; }
            get { return _extensiontype; }
        }
        public string TeamNumber
        {
            set { _teamNumber = value; }
            get { return _teamNumber; }
        }
        public string CallNumber
        {
            set { _callNumber = value; }
            get { return _callNumber; }
        }
        /// <summary>
        /// The expression-bodied accessors from here on behave like the block-bodied ones above:
        /// each is a direct read or write of its backing field.
        /// </summary>
        public string IsRecording
        {
            get => _isRecording;
            set => _isRecording = value;
        }
        public int? QueryType
        {
            get => _queryType;
            set => _queryType = value;
        }
        public int? RecordingType
        {
            get => _recordingType;
            set => _recordingType = value;
        }
        public int? IsExecute
        {
            get => _isExecute;
            set => _isExecute = value;
        }
        public int? IsExecuteZ
        {
            get => _isExecuteZ;
            set => _isExecuteZ = value;
        }
        public string PinYin
        {
            get => _pinYin;
            set => _pinYin = value;
        }
        public string QueueWeight
        {
            get => _queueWeight;
            set => _queueWeight = value;
        }
        #endregion Model

    }
    #endregion

}
