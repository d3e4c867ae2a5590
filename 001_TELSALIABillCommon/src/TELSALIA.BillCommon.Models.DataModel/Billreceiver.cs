/*
 * Holds one bill-receiver record as plain get/set properties over private fields, with no
 * validation or logic, so whatever a caller assigns is read back unchanged.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billreceiver：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Billreceiver
    {

        
        #region Model
        private int _billreceiverid;
        /// <summary>
        /// Nullable, so a receiver row can carry no admin id at all; null stays distinct from 0.
        /// </summary>
        private int? _adminid;
        private string _otheremail;
        private int _billtype;
        public int BillReceiverID
        {
            set { _billreceiverid = value; }
            get { return _billreceiverid; }
        }
        public int? AdminID
        {
            set { _adminid = value; }
            get { return _adminid; }
        }
        public string OtherEmail
        {
            set { _otheremail = value; }
            get { return _otheremail; }
        }
        public int BillType
        {
            set { _billtype = value; }
            get { return _billtype; }
        }
        #endregion Model

    }
}
