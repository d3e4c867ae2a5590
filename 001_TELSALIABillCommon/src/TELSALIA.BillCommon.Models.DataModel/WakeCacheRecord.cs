/*
 * Holds two wake-up shapes. WakeCacheRecord counts cached attempts per extension, with the last
 * cache time and a state. WakeRecord logs one wake-up with its extension, employee, time, result
 * and a related recording path. Nothing links the two types except an extension number that may
 * hold the same text in both.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class WakeCacheRecord
    {
        private int _wakeID;
        /// <summary>
        /// 自增长主键
        /// </summary>
        public int WakeID
        {
            get { return _wakeID; }
            set { _wakeID = value; }
        }
        private string _extensionNum;
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            get { return _extensionNum; }
            set { _extensionNum = value; }
        }
        /// <summary>
        /// An int counter that the class never increments or resets; callers change it, and a new
        /// record starts at 0.
        /// </summary>
        private int _wakeNum;
        /// <summary>
        /// 缓存次数
        /// </summary>
        public int WakeNum
        {
            get { return _wakeNum; }
            set { _wakeNum = value; }
        }
        /// <summary>
        /// Non-nullable, so a record that was never cached reads DateTime.MinValue.
        /// </summary>
        private DateTime _wakeDate;
        /// <summary>
        /// 上次缓存时间
        /// </summary>
        public DateTime WakeDate
        {
            get { return _wakeDate; }
            set { _wakeDate = value; }
        }
        /// <summary>
        /// No state codes are defined here, and 0 on a new instance is just the int default.
        /// </summary>
        private int _wakeState;
        /// <summary>
        /// 叫醒状态
        /// </summary>
        public int WakeState
        {
            get { return _wakeState; }
            set { _wakeState = value; }
        }
        private string _reservedFile;
        /// <summary>
        /// 保留字段
        /// </summary>
        public string ReservedFile
        {
            get { return _reservedFile; }
            set { _reservedFile = value; }
        }
    }

    /// <summary>
    /// Separate from WakeCacheRecord, with its own id and ExtensionNum fields. A row here and a
    /// cache row for the same extension are tied only by equal text.
    /// </summary>
    public class WakeRecord
    {
        private int _wakeRecordID;
        /// <summary>
        /// 自增长主键
        /// </summary>
        public int WakeRecordID
        {
            get { return _wakeRecordID; }
            set { _wakeRecordID = value; }
        }
        private string _extensionNum;
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            get { return _extensionNum; }
            set { _extensionNum = value; }
        }
        private string _employeeName;
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }
        private DateTime _wakeDate;
        /// <summary>
        /// 叫醒时间
        /// </summary>
        public DateTime WakeDate
        {
            get { return _wakeDate; }
            set { _wakeDate = value; }
        }
        /// <summary>
        /// The result is free text, unlike WakeState above, which is an int.
        /// </summary>
        private string _wakeResult;
        /// <summary>
        /// 叫醒结果
        /// </summary>
        public string WakeResult
        {
            get { return _wakeResult; }
            set { _wakeResult = value; }
        }
        private string _reservedFile;
        /// <summary>
        /// 保留字段
        /// </summary>
        public string ReservedFile
        {
            get { return _reservedFile; }
            set { _reservedFile = value; }
        }
        /// <summary>
        /// A plain string with no format check, and null until set.
        /// </summary>
        private string _relevanceParameter;
        /// <summary>
        /// 来电去电录音路径
        /// </summary>
        public string RelevanceParameter
        {
            get { return _relevanceParameter; }
            set { _relevanceParameter = value; }
        }
    }
}
