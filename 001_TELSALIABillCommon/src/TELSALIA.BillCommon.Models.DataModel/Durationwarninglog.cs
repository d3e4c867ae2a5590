/*
 * Records one call that raised a duration warning. It joins details copied from the call
 * (extension, employee, department, times, number, area, traffic type and charge) with the fields
 * of its notification (receiver, email, send time, review notes and sent flag), and ends with an
 * upload state plus branch and PBX identity. Every property is a plain field pass-through with no
 * validation. The same five trailing members appear in the other warning and log classes here,
 * declared separately rather than inherited, so a change to one must be repeated in each.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Durationwarninglog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Durationwarninglog
    {

        #region Model
        private int _durationwarninglogid;
        private string _receiver;
        private string _extensionnum;
        private string _employeename;
        private string _departmentname;
        /// <summary>
        /// CallDate, StartTime, EndTime and CallDuration are all DateTime values set independently;
        /// nothing here derives EndTime from StartTime and a duration, and an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _calldate;
        private DateTime _starttime;
        private DateTime _endtime;
        private DateTime _callduration;
        private int _calldirection;
        private string _callnumber;
        private string _area;
        private string _areaname;
        private int _telephonetraffictype;
        /// <summary>
        /// Charge is a decimal, so amounts keep exact fractional values without binary rounding.
        /// </summary>
        private decimal _charge;
        /// <summary>
        /// SendTime is non-nullable here, unlike Integrationwarninglog.SendTime, so an unsent
        /// warning cannot hold null and shows DateTime.MinValue unless the caller assigns something
        /// else.
        /// </summary>
        private DateTime _sendtime;
        private string _examineuser;
        private string _examinecontent;
        private string _receiveemail;
        /// <summary>
        /// IsSend is an int rather than a bool; its codes are not defined in this class, and a new
        /// instance starts at 0.
        /// </summary>
        private int _issend;
        /// <summary>
        /// CallRecordID is a plain int with no link to the call record object itself; the copied
        /// call details are stored beside it, so they keep whatever values were written into this
        /// object.
        /// </summary>
        private int _callrecordid;
        /// <summary>
        /// CallHour and OverStepHour are DateTime values whose relation to the call times is not
        /// computed here.
        /// </summary>
        private DateTime _callhour;
        private DateTime _overstephour;
        /// <summary>
        /// A new instance has uploadState 0, which the UploadState comment defines as not yet
        /// uploaded, so records start pending until set to 1.
        /// </summary>
        private int uploadState;
        private string subfieldID;
        private string subfieldName;
        /// <summary>
        /// PBX brand and model are free strings; nothing here restricts them to known values.
        /// </summary>
        private string pbxBrand;
        private string pbxModel;
        public int DurationWarningLogID
        {
            set { _durationwarninglogid = value; }
            get { return _durationwarninglogid; }
        }
        public string Receiver
        {
            set { _receiver = value; }
            get { return _receiver; }
        }
        public string ExtensionNum
        {
            set { _extensionnum = value; }
            get { return _extensionnum; }
        }
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        public string DepartmentName
        {
            set { _departmentname = value; }
            get { return _departmentname; }
        }
        public DateTime CallDate
        {
            set { _calldate = value; }
            get { return _calldate; }
        }
        public DateTime StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        public DateTime EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        public DateTime CallDuration
        {
            set { _callduration = value; }
            get { return _callduration; }
        }
        public int CallDirection
        {
            set { _calldirection = value; }
            get { return _calldirection; }
        }
        public string CallNumber
        {
            set { _callnumber = value; }
            get { return _callnumber; }
        }
        public string Area
        {
            set { _area = value; }
            get { return _area; }
        }
        public string AreaName
        {
            set { _areaname = value; }
            get { return _areaname; }
        }
        public int TelephoneTrafficType
        {
            set { _telephonetraffictype = value; }
            get { return _telephonetraffictype; }
        }
        public decimal Charge
        {
            set { _charge = value; }
            get { return _charge; }
        }
        public DateTime SendTime
        {
            set { _sendtime = value; }
            get { return _sendtime; }
        }
        public string ExamineUser
        {
            set { _examineuser = value; }
            get { return _examineuser; }
        }
        public string ExamineContent
        {
            set { _examinecontent = value; }
            get { return _examinecontent; }
        }
        public string ReceiveEmail
        {
            set { _receiveemail = value; }
            get { return _receiveemail; }
        }
        public int IsSend
        {
            set { _issend = value; }
            get { return _issend; }
        }
        public int CallRecordID
        {
            set { _callrecordid = value; }
            get { return _callrecordid; }
        }
        public DateTime CallHour
        {
            set { _callhour = value; }
            get { return _callhour; }
        }
        public DateTime OverStepHour
        {
            set { _overstephour = value; }
            get { return _overstephour; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            get { return uploadState; }
            set { uploadState = value; }
        }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public string SubfieldID
        {
            get { return subfieldID; }
            set { subfieldID = value; }
        }
        /// <summary>
        /// 分公司名称
        /// </summary>
        public string SubfieldName
        {
            get { return subfieldName; }
            set { subfieldName = value; }
        }
        /// <summary>
        /// PBX品牌
        /// </summary>
        public string PBXBrand
        {
            get { return pbxBrand; }
            set { pbxBrand = value; }
        }
        /// <summary>
        /// PBX型号
        /// </summary>
        public string PBXModel
        {
            get { return pbxModel; }
            set { pbxModel = value; }
        }
        #endregion Model

    }
}
