/*
 * Links one communication method, named by text and backed by a library name and its parameter
 * string, to a bill parameter set by both an id and an object reference. The [Serializable] mark
 * lets it be stored in one binary graph with its Defaultpbx and that object's Commonpbxparam.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 调用接口表
    /// </summary>
    [Serializable]
    public class Defaultcommun
    {
        /// <summary>
        /// The empty constructor leaves defaultPbx null, whereas Defaultpbx creates its
        /// Commonpbxparam up front.
        /// </summary>
        public Defaultcommun()
        {
 
        }

        private int _defaultcommunid;
        /// <summary>
        /// 自增主键
        /// </summary>
        public int DefaultCommunID
        {
            get { return _defaultcommunid; }
            set { _defaultcommunid = value; }
        }
        private int _defaultpbxid;
        /// <summary>
        /// 对应的话单参数ID
        /// </summary>
        public int DefaultPbxID
        {
            get { return _defaultpbxid; }
            set { _defaultpbxid = value; }
        }
        private string _communname;
        /// <summary>
        /// 通讯方式名
        /// </summary>
        public string CommunName
        {
            get { return _communname; }
            set { _communname = value; }
        }
        private string _commundll;
        /// <summary>
        /// 调用的动态链接库
        /// </summary>
        public string CommunDll
        {
            get { return _commundll; }
            set { _commundll = value; }
        }
        private string _communparam;
        /// <summary>
        /// 调用的动态链接库所需的参数
        /// </summary>
        public string CommunParam
        {
            get { return _communparam; }
            set { _communparam = value; }
        }
        /// <summary>
        /// Setting this object does not update DefaultPbxID, and changing that id does not swap the
        /// object, so callers must keep the two consistent.
        /// </summary>
        private Defaultpbx defaultPbx;
        /// <summary>
        /// 话单参数
        /// </summary>
        public Defaultpbx DefaultPbx
        {
            get { return defaultPbx; }
            set { defaultPbx = value; }
        }
    }
}
