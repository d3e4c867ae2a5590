/*
 * Holds one backup record as plain data: where and when a backup was written, what it covered, who
 * ran it and how it ended. Every property is a bare pass-through to its private field, with no
 * validation or derived values, so whatever the caller or data layer assigns is returned
 * unchanged.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Backupnote：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Backupnote
    {
        #region Model
        private int _backupnoteid;
        private DateTime _backupdate;
        private string _backuppath;
        private string _filename;
        /// <summary>
        /// BackupType and BackupResult are plain ints whose codes are not defined in this class; a
        /// new instance holds 0 for both until they are set.
        /// </summary>
        private int _backuptype;
        private string _backupcontent;
        private int _backupresult;
        private string _backupuser;
        public int BackupNoteID
        {
            set { _backupnoteid = value; }
            get { return _backupnoteid; }
        }
        public DateTime BackupDate
        {
            set { _backupdate = value; }
            get { return _backupdate; }
        }
        public string BackupPath
        {
            set { _backuppath = value; }
            get { return _backuppath; }
        }
        public string FileName
        {
            set { _filename = value; }
            get { return _filename; }
        }
        public int BackupType
        {
            set { _backuptype = value; }
            get { return _backuptype; }
        }
        public string BackupContent
        {
            set { _backupcontent = value; }
            get { return _backupcontent; }
        }
        public int BackupResult
        {
            set { _backupresult = value; }
            get { return _backupresult; }
        }
        public string BackupUser
        {
            set { _backupuser = value; }
            get { return _backupuser; }
        }
        #endregion Model

    }
}
