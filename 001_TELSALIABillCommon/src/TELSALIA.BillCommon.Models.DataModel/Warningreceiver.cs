/*
 * Holds one warning receiver row with an id, a WarningType int, an optional AdminID and an
 * OtherEmail string. AdminID is int?, so a receiver with no AdminID reads null rather than 0.
 * OtherEmail is stored without any format check.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Warningreceiver。
    /// </summary>
    public class Warningreceiver
    {
        public Warningreceiver()
        { }
        #region Model
        private int _warningreceiverid;
        private int? _adminid;
        private int _warningtype;
        private string _otheremail;
        public int WarningReceiverID
        {
            set { _warningreceiverid = value; }
            get { return _warningreceiverid; }
        }
        public int? AdminID
        {
            set { _adminid = value; }
            get { return _adminid; }
        }
        public int WarningType
        {
            set { _warningtype = value; }
            get { return _warningtype; }
        }
        public string OtherEmail
        {
            set { _otheremail = value; }
            get { return _otheremail; }
        }
        #endregion Model

    }
}
