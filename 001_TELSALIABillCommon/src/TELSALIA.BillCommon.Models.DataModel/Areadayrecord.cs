/*
 * Holds one day's call totals for one area code as a plain mutable record. Each property reads and
 * writes only its own private field, with no validation, conversion or cross-checking. Callers
 * must therefore keep related values, such as the two duration forms and the branch ID and name,
 * consistent themselves.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Areadayrecord：实体类(地域话务日统计)
    /// </summary>
    public class Areadayrecord
    {

        #region Model
        /// <summary>
        /// Until set, the int fields are 0, the decimal is 0, the strings are null and the date is
        /// DateTime.MinValue.
        /// </summary>
        private int _areaDayRecordID;
        private string _area;
        private string _areaName;
        private int _callCount;
        private int _callDuration;
        /// <summary>
        /// The charge is held as a decimal, so sums of money stay exact instead of drifting as
        /// binary floating-point values would.
        /// </summary>
        private decimal _callCharge;
        private DateTime _recordDate;
        /// <summary>
        /// This text is never derived from the duration in seconds. A caller must write both.
        /// </summary>
        private string _callDurationFormat;
        private string _callDirection;
        private int _uploadState;
        private string _subfieldID;
        private string _subfieldName;
        private string _pBXBrand;
        private string _pBXModel;
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        public int AreaDayRecordID
        {
            set { _areaDayRecordID = value; }
            get { return _areaDayRecordID; }
        }
        /// <summary>
        /// 区号
        /// </summary>
        public string Area
        {
            set { _area = value; }
            get { return _area; }
        }
        /// <summary>
        /// 地域名称
        /// </summary>
        public string AreaName
        {
            set { _areaName = value; }
            get { return _areaName; }
        }
        /// <summary>
        /// 通话次数
        /// </summary>
        public int CallCount
        {
            set { _callCount = value; }
            get { return _callCount; }
        }
        /// <summary>
        /// 通话时长(秒)
        /// </summary>
        public int CallDuration
        {
            set { _callDuration = value; }
            get { return _callDuration; }
        }
        /// <summary>
        /// 话费
        /// </summary>
        public decimal CallCharge
        {
            set { _callCharge = value; }
            get { return _callCharge; }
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
        /// 通话时长(时:分:秒)
        /// </summary>
        public string CallDurationFormat
        {
            // Setting CallDuration to 3725 leaves this value unchanged. The caller has to store
            // the hours:minutes:seconds text, here 1 hour, 2 minutes and 5 seconds, itself.
            set { _callDurationFormat = value; }
            get { return _callDurationFormat; }
        }
        /// <summary>
        /// 呼叫方向
        /// </summary>
        public string CallDirection
        {
            set { _callDirection = value; }
            get { return _callDirection; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            // Any int is stored as given, so values other than 0 or 1 pass through unchecked.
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
            // Not looked up from SubfieldID. Both must be set together.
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
