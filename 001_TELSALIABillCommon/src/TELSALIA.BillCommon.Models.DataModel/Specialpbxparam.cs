/*
 * Pairs a brand and mode string with a PbxParam string under an int ID. Each property is a direct
 * get/set of its field, and no validation is done.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Marks the type for .NET runtime serialization, which covers all four private fields.
    /// </summary>
    [Serializable]
    public class Specialpbxparam
    {
        private int _specialpbxparamid;
        private string _brand;
        private string _mode;
        private string _pbxparam;
        #region 属性
        public int SpecialPbxParamID
        {
            get { return _specialpbxparamid; }
            set { _specialpbxparamid = value; }
        }
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string PbxParam
        {
            get { return _pbxparam; }
            set { _pbxparam = value; }
        }
        #endregion

    }
}
