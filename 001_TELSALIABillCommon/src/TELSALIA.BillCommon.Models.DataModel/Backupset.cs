/*
 * Carries backup schedule settings as plain properties with no logic: the target path, run
 * interval and time, a retention interval, an on/off flag and the time of the last change.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Backupset：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Backupset
    {

        #region Model
        private string _backuppath;
        /// <summary>
        /// The interval fields are ints with no stated unit, and nothing here rejects zero or
        /// negative values.
        /// </summary>
        private int _executeinterval;
        private DateTime _executetime;
        private int _deleteinterval;
        /// <summary>
        /// IsStart is an int flag, not a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        private int _isstart;
        private DateTime _updateDateTime;
        public string BackupPath
        {
            set { _backuppath = value; }
            get { return _backuppath; }
        }
        public int ExecuteInterval
        {
            set { _executeinterval = value; }
            get { return _executeinterval; }
        }
        public DateTime ExecuteTime
        {
            set { _executetime = value; }
            get { return _executetime; }
        }
        public int DeleteInterval
        {
            set { _deleteinterval = value; }
            get { return _deleteinterval; }
        }
        public int IsStart
        {
            set { _isstart = value; }
            get { return _isstart; }
        }
        public DateTime UpdateDateTime
        {
            set { _updateDateTime = value; }
            get { return _updateDateTime; }
        }
        #endregion Model

    }
}
