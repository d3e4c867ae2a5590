/*
 * Carries one call record in a single serializable shape. Dates, times, numbers and trunk values
 * are kept as raw strings and never parsed here, so format rules belong to whoever fills or reads
 * them. Count, Duration, Charge and IsImportRecord are typed values with explicit defaults. Every
 * property is a direct get/set of its own field, so null is allowed wherever a string is stored.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    [Serializable]
    public class StandardBill
    {
        #region {字段}
        /// <summary>
        /// Defaults to 0 until a caller assigns an ID.
        /// </summary>
        private int pbxId;
        private string brand ;
        private string model ;
        private string extensionNum ;
        /// <summary>
        /// The date and the three time fields below are plain strings, so "2024-1-5" and
        /// "2024-01-05" are different values here.
        /// </summary>
        private string callDate ;
        private string startTime ;
        private string endTime ;
        private string callTime ;
        private string trunkNum ;
        private string callDirection ;
        private string initType;
        private string callNum ;
        private string targetNum ;
        private string password;
        /// <summary>
        /// Stays false unless a caller sets it.
        /// </summary>
        private bool repeatCalculate;
        private string _MITELID;
        private string recordID;
        private string strTelephoneTrafficType;
        private string pbxname;
        #endregion
        #region {属性}
        public int PbxId
        {
            get { return pbxId; }
            set { pbxId = value; }
        }
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        public string ExtensionNum
        {
            get { return extensionNum; }
            set { extensionNum = value; }
        }
        public string CallDate
        {
            get { return callDate; }
            set { callDate = value; }
        }
        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
        public string CallTime
        {
            get { return callTime; }
            set { callTime = value; }
        }
        public string TrunkNum
        {
            get { return trunkNum; }
            set { trunkNum = value; }
        }
        public string CallDirection
        {
            get { return callDirection; }
            set { callDirection = value; }
        }
        public string InitType
        {
            get { return initType; }
            set { initType = value; }
        }
        public string CallNum
        {
            get { return callNum; }
            set { callNum = value; }
        }
        public string TargetNum
        {
            get { return targetNum; }
            set { targetNum = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        public bool RepeatCalculate
        {
            get { return repeatCalculate; }
            set { repeatCalculate = value; }
        }
        public string MITELID
        {
            get { return _MITELID; }
            set { _MITELID = value; }
        }
        /// <summary>
        /// Starts at 0; nothing in this class changes it apart from the setter.
        /// </summary>
        private int _count =0;
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Held as an int, separate from the CallTime string, and nothing here keeps the two in
        /// step.
        /// </summary>
        private int _duration = 0;
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        /// <summary>
        /// Uses decimal, so charges keep exact base-10 fractions such as 0.10 with no binary
        /// rounding.
        /// </summary>
        private decimal _charge = 0;
        public decimal Charge
        {
            get { return _charge; }
            set { _charge = value; }
        }
        /// <summary>
        /// Starts at 1 rather than 0, so a new bill reports 1 until a caller sets a different
        /// value.
        /// </summary>
        private int _isImportRecord = 1;
        public int IsImportRecord
        {
            get { return _isImportRecord; }
            set { _isImportRecord = value; }
        }
        public string RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }
        //临时存储电话类型，在执行SP之前转换成编码
        public string StrTelephoneTrafficType
        {
            get{ return strTelephoneTrafficType; }
            set{strTelephoneTrafficType = value;}
        }
        /// <summary>
        /// 告警标记节点标记
        /// </summary>
        public string PBXNAME
        {
            get { return pbxname; }
            set { pbxname = value; }
        }
        /// <summary>
        /// SavePath, FileName and OMSavePath are plain strings; nothing here joins or checks them
        /// as file-system paths.
        /// </summary>
        private string _savepath;
        public string SavePath
        {
            get{return _savepath;}
            set{_savepath = value;}
        }
        private string _filename;
        public string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }
        private string _OMSavePath;
        public string OMSavePath
        {
            get { return _OMSavePath; }
            set { _OMSavePath = value; }
        }
        #endregion
    }
}
