/*
 * Keeps the remote storage settings: connection kind, server address and path, port, login, and
 * how and when files are synced. Each property is a bare field wrapper. Connection kind and sync
 * mode are free strings, so the class does not limit them to the documented choices.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 云存储
    /// </summary>
    public class RemotelyStorage
    {
        private int remotelyStorageID;

        /// <summary>
        /// 自增长主键
        /// </summary>
        public int RemotelyStorageID
        {
            get { return remotelyStorageID; }
            set { remotelyStorageID = value; }
        }
        private string connectionType;

        /// <summary>
        /// 连接类型(服务器/第3方云存储)
        /// </summary>
        public string ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }
        private string serverAddress;

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerAddress
        {
            get { return serverAddress; }
            set { serverAddress = value; }
        }
        private string storagePath;

        /// <summary>
        /// 存储路径
        /// </summary>
        public string StoragePath
        {
            get { return storagePath; }
            set { storagePath = value; }
        }
        /// <summary>
        /// Unset, the port reads 0, and no default port is filled in.
        /// </summary>
        private int port;

        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        private string userName;

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string passWord;

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }
        private string synMode;

        /// <summary>
        /// 文件同步方式(自动/手动)
        /// </summary>
        public string SynMode
        {
            get { return synMode; }
            set { synMode = value; }
        }
        /// <summary>
        /// An int with no unit stated in this class and no lower bound enforced, so 0 or negative
        /// values are stored as given.
        /// </summary>
        private int uploadCycle;

        /// <summary>
        /// 上传周期
        /// </summary>
        public int UploadCycle
        {
            get { return uploadCycle; }
            set { uploadCycle = value; }
        }
        /// <summary>
        /// A non-nullable DateTime, so an unset entry reads DateTime.MinValue and cannot be told
        /// apart from a real value of that date.
        /// </summary>
        private DateTime uploadTime;

        /// <summary>
        /// 上传时间点
        /// </summary>
        public DateTime UploadTime
        {
            get { return uploadTime; }
            set { uploadTime = value; }
        }

    }
}
