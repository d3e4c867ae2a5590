/*
 * Holds five recording-storage settings: a disk path, two int thresholds, a status int and a
 * default path. Each public property, whose name ends in 1, wraps the private field with the same
 * name minus the suffix, without any check.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{ 
    /// <summary>
    /// LocalStorage 
    /// 录音本地存储
    /// </summary>
    public class LocalStorage
    {

        /// <summary>
        /// The fields carry the plain names, while the public properties add a trailing 1, so
        /// outside code must read and write StorageHardDisk1, DateDelete1 and so on.
        /// </summary>
        private string StorageHardDisk;
        private int DateDelete;
        private int HardDiskDelete;
        private int StorageStatus;
        private string DefaultPath;
        #region 基本方法
        public LocalStorage()
        {

        }

        /// <summary>
        /// 录音存储硬盘路径
        /// </summary>
        public string StorageHardDisk1
        {

            get { return StorageHardDisk; }
            set { StorageHardDisk = value; }
        }
        /// <summary>
        /// 日期深处
        /// </summary>
        public int DateDelete1
        {

            get { return DateDelete; }
            set { DateDelete = value; }
        }
        
        /// <summary>
        /// 硬盘深处 
        /// </summary>
        public int HardDiskDelete1
        {

            get { return HardDiskDelete; } 
            set { HardDiskDelete = value; }
        }
        
        /// <summary>
        /// 录音存储状态
        /// </summary>
        public int StorageStatus1
        {

            get { return StorageStatus; }
            set { StorageStatus = value; }
        }
        /// <summary>
        /// 默认上传目录
        /// </summary>
        public string DefaultPath1
        {

            get { return DefaultPath; }
            set { DefaultPath = value; }
        }
        #endregion
    }
}
