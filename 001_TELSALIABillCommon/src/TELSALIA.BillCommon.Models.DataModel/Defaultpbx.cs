/*
 * Describes one PBX bill parameter entry: brand, model, a parameter id, whether the entry is
 * shared, and the full field layout it uses. It sits between Defaultcommun, which points at it,
 * and Commonpbxparam, which it carries.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 话单参数表
    /// </summary>
    [Serializable]
    public class Defaultpbx
    {
        private int _defaultpbxid;
        /// <summary>
        /// 自增主键
        /// </summary>
        public int DefaultPbxID
        {
            get { return _defaultpbxid; }
            set { _defaultpbxid = value; }
        }
        private string _brand;
        /// <summary>
        /// 话单类型
        /// </summary>
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        private string _mode;
        /// <summary>
        /// PBX型号
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        private int _pbxparamid;
        /// <summary>
        /// 话单参数ID
        /// </summary>
        public int PbxParamID
        {
            get { return _pbxparamid; }
            set { _pbxparamid = value; }
        }
        /// <summary>
        /// An int flag with no range enforced here, so any value is stored.
        /// </summary>
        private int _iscommon;
        /// <summary>
        /// 判断该参数是否公有
        /// </summary>
        public int IsCommon
        {
            get { return _iscommon; }
            set { _iscommon = value; }
        }
        /// <summary>
        /// Created with the instance, so a new Defaultpbx never reads null here unless a caller
        /// assigns null. PbxParamID is not tied to this object's CommonPbxParamID.
        /// </summary>
        private Commonpbxparam commonPbxParam = new Commonpbxparam();
        /// <summary>
        /// 通用话单参数
        /// </summary>
        public Commonpbxparam CommonPbxParam
        {
            get { return commonPbxParam; }
            set { commonPbxParam = value; }
        }
    }
}
