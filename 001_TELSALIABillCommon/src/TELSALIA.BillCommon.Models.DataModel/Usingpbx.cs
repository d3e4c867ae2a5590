/*
 * Describes one PBX in use. It holds brand and mode strings, two pairs of DLL-name and parameter
 * strings, an on/off state, a display name, and a reference to a Commonpbxparam object. Every
 * property is a plain get/set with no checks, and the Commonpbxparam reference is stored exactly
 * as assigned.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Runtime serialization walks into the Commonpbxparam field as well, so it only succeeds when
    /// that object's type is serializable or the field is null.
    /// </summary>
    [Serializable]
    public class Usingpbx
    {
        private int _usingpbxid;
        private string _brand;
        private string _mode;
        private string _communname;
        private string _commundll;
        private string _communparam;
        private string _pbxdll;
        private string _pbxparam;
        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        private bool _pbxstate;
        /// <summary>
        /// Null until assigned; this class never creates it.
        /// </summary>
        private Commonpbxparam commonPbxParam;
        private string pbxname;

        #region 属性
        public int UsingPbxID
        {
            get { return _usingpbxid; }
            set { _usingpbxid = value; }
        }
        /// <summary>
        /// 交换机厂商
        /// </summary>
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        /// <summary>
        /// 系列号
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string CommunName
        {
            get { return _communname; }
            set { _communname = value; }
        }
        public string CommunDll
        {
            get { return _commundll; }
            set { _commundll = value; }
        }
        public string CommunParam
        {
            get { return _communparam; }
            set { _communparam = value; }
        }
        public string PbxDll
        {
            get { return _pbxdll; }
            set { _pbxdll = value; }
        }
        public string PbxParam
        {
            get { return _pbxparam; }
            set { _pbxparam = value; }
        }
        public bool PbxState
        {
            get { return _pbxstate; }
            set { _pbxstate = value; }
        }
        public Commonpbxparam CommonPbxParam
        {
            get { return commonPbxParam; }
            set { commonPbxParam = value; }
        }

        public string PBXNAME
        {
            get { return pbxname; }
            set { pbxname = value; }
        }
        #endregion
    }
}
