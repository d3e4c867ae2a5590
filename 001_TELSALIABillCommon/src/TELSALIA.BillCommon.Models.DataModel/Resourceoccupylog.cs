/*
 * Records one sample of CPU and memory figures along with software and system run times, a send
 * time, review notes and the shared upload, branch and PBX fields. Every property is a direct read
 * or write of its field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Resourceoccupylog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Resourceoccupylog
    {

        #region Model
        private int _resourceoccupylogid;
        /// <summary>
        /// The CPU figures are decimals while the memory figures are ints, so memory values hold
        /// whole numbers only; for example, a rate of 37.5 fits CPUOccupancyRates but must be
        /// rounded by the caller to go in MemoryOccupancyRates.
        /// </summary>
        private decimal _cpuamount;
        private decimal _cpuoccupancyrates;
        private int _memoryamount;
        private int _memoryoccupancyrates;
        /// <summary>
        /// SoftRunTime and SystemRunTime are strings, so their format is whatever the writer
        /// supplies, and they are not compared or summed here.
        /// </summary>
        private string _softruntime;
        private string _systemruntime;
        /// <summary>
        /// SendTime is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime _sendtime;
        private string _examineuser;
        private string _examinecontent;
        /// <summary>
        /// uploadState starts at 0, which the UploadState comment defines as not yet uploaded, so a
        /// new entry counts as pending until it is set to 1.
        /// </summary>
        private int uploadState;
        private string subfieldID;
        private string subfieldName;
        /// <summary>
        /// PBXBrand and PBXModel are free strings with no fixed list, stored exactly as given.
        /// </summary>
        private string pbxBrand;
        private string pbxModel;
        public int ResourceOccupyLogID
        {
            set { _resourceoccupylogid = value; }
            get { return _resourceoccupylogid; }
        }
        public decimal CPUAmount
        {
            set { _cpuamount = value; }
            get { return _cpuamount; }
        }
        public decimal CPUOccupancyRates
        {
            set { _cpuoccupancyrates = value; }
            get { return _cpuoccupancyrates; }
        }
        public int MemoryAmount
        {
            set { _memoryamount = value; }
            get { return _memoryamount; }
        }
        public int MemoryOccupancyRates
        {
            set { _memoryoccupancyrates = value; }
            get { return _memoryoccupancyrates; }
        }
        public string SoftRunTime
        {
            set { _softruntime = value; }
            get { return _softruntime; }
        }
        public string SystemRunTime
        {
            set { _systemruntime = value; }
            get { return _systemruntime; }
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
