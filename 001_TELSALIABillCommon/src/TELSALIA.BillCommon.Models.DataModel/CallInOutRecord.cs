/*
 * Holds one row of per-employee incoming and outgoing call statistics for a date. It covers missed
 * and answered incoming counts, answered incoming duration, and outgoing count, duration and
 * charge, plus Subfield and PBX labels. All members are plain pass-through properties with no
 * arithmetic, so any totals or averages are computed elsewhere from the stored values.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// CallInOutRecord：实体类(来去电话务统计)
    /// </summary>
    public class CallInOutRecord
    {

        #region Model
        /// <summary>
        /// CallRecordID is a string here but an int in Balancelog, so joining the two kinds of
        /// record needs a conversion on one side.
        /// </summary>
        private string _callRecordID;
        private int _employeeID;
        private int _departmentID;
        private string _employeeName;
        private string _departmentName;
        /// <summary>
        /// Missed and answered incoming calls are separate counts, and the incoming total is their
        /// sum: 2 missed and 8 answered give 10. No property here stores or computes that total.
        /// </summary>
        private int _callInMissedCount;
        private int _callInPickedUpCount;
        /// <summary>
        /// Duration is kept only for answered incoming calls, in whole seconds as an int. The
        /// average per answered call is CallInPickedUpDuration / CallInPickedUpCount, and with
        /// integer division a count of 0 throws DivideByZeroException, so callers need to check the
        /// count first.
        /// </summary>
        private int _callInPickedUpDuration;
        private int _callOutCount;
        private int _callOutDuration;
        /// <summary>
        /// decimal keeps amounts such as 0.10 exact, avoiding the rounding drift of float or double
        /// when many rows are summed.
        /// </summary>
        private decimal _callOutCharge;
        /// <summary>
        /// RecordDate is DateTime.MinValue until set.
        /// </summary>
        private DateTime _recordDate;
        private string _reservedFile;
        /// <summary>
        /// UploadState is an int that defaults to 0, which its summary defines as not uploaded, so
        /// each new instance starts in that state. Values other than 0 and 1 are not rejected.
        /// </summary>
        private int _uploadState;
        /// <summary>
        /// SubfieldID is a string, unlike the int EmployeeID and DepartmentID, so it is compared as
        /// text.
        /// </summary>
        private string _subfieldID;
        private string _subfieldName;
        private string _pBXBrand;
        private string _pBXModel;
        /// <summary>
        /// 话单ID
        /// </summary>
        public string CallRecordID
        {
            set { _callRecordID = value; }
            get { return _callRecordID; }
        }
        public int EmployeeID
        {
            set { _employeeID = value; }
            get { return _employeeID; }
        }
        public int DepartmentID
        {
            set { _departmentID = value; }
            get { return _departmentID; }
        }
        public string EmployeeName
        {
            set { _employeeName = value; }
            get { return _employeeName; }
        }
        public string DepartmentName
        {
            set { _departmentName = value; }
            get { return _departmentName; }
        }
        /// <summary>
        /// 来电未接次数
        /// </summary>
        public int CallInMissedCount
        {
            set { _callInMissedCount = value; }
            get { return _callInMissedCount; }
        }
        /// <summary>
        /// 来电已接次数
        /// </summary>
        public int CallInPickedUpCount
        {
            set { _callInPickedUpCount = value; }
            get { return _callInPickedUpCount; }
        }
        /// <summary>
        /// 来电已接时长(秒)
        /// </summary>
        public int CallInPickedUpDuration
        {
            set { _callInPickedUpDuration = value; }
            get { return _callInPickedUpDuration; }
        }
        /// <summary>
        /// 去电次数
        /// </summary>
        public int CallOutCount
        {
            set { _callOutCount = value; }
            get { return _callOutCount; }
        }
        /// <summary>
        /// 去电时长(秒)
        /// </summary>
        public int CallOutDuration
        {
            set { _callOutDuration = value; }
            get { return _callOutDuration; }
        }
        /// <summary>
        /// 去电话费
        /// </summary>
        public decimal CallOutCharge
        {
            set { _callOutCharge = value; }
            get { return _callOutCharge; }
        }
        /// <summary>
        /// 统计日期
        /// </summary>
        public DateTime RecordDate
        {
            set { _recordDate = value; }
            get { return _recordDate; }
        }
        /// <summary>
        /// 预留字段
        /// </summary>
        public string ReservedFile
        {
            set { _reservedFile = value; }
            get { return _reservedFile; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            set { _uploadState = value; }
            get { return _uploadState; }
        }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public string SubfieldID
        {
            set { _subfieldID = value; }
            get { return _subfieldID; }
        }
        /// <summary>
        /// 分公司名称
        /// </summary>
        public string SubfieldName
        {
            set { _subfieldName = value; }
            get { return _subfieldName; }
        }
        /// <summary>
        /// PBX品牌
        /// </summary>
        public string PBXBrand
        {
            set { _pBXBrand = value; }
            get { return _pBXBrand; }
        }
        /// <summary>
        /// PBX型号
        /// </summary>
        public string PBXModel
        {
            set { _pBXModel = value; }
            get { return _pBXModel; }
        }
        #endregion Model

    }
}
