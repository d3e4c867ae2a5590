/*
 * Describes one trunk, with int IDs and string port, number and call-out values. Each property
 * maps straight to its own field, and nothing checks the values.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Has no [Serializable] attribute, unlike Usingpbx.
    /// </summary>
    public class Trunk
    {
        private int _trunkid;
        private int _operatorid;
        private string _trunkport;
        private string _trunknum;
        private string _calloutnum;
        /// <summary>
        /// Nullable, so null means no PBX ID is set; this is also the default for a new Trunk.
        /// </summary>
        private int? _usingPbxID;
        /// <summary>
        /// Kept as text, so any numeric parsing of the rate is left to the caller.
        /// </summary>
        private string _fixedCallRate;
        #region 属性
        public int TrunkID
        {
            get { return _trunkid; }
            set { _trunkid = value; }
        }
        public int OperatorID
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }
        public string TrunkPort
        {
            get { return _trunkport; }
            set { _trunkport = value; }
        }
        public string TrunkNum
        {
            get { return _trunknum; }
            set { _trunknum = value; }
        }
        public string CallOutNum
        {
            get { return _calloutnum; }
            set { _calloutnum = value; }
        }
        public int? UsingPbxID
        {
            get { return this._usingPbxID; }
            set { this._usingPbxID = value; }
        }
        public string FixedCallRate
        {
            get { return _fixedCallRate; }
            set { _fixedCallRate = value; }
        }
        #endregion
    }
}
