/*
 * Holds one set of telephone-console settings. AdminID is the only integer. The phone fields
 * describe the handset, and a block of string fields holds one value per call operation, such as
 * out, answer, transfer, hold and restore. Every property passes straight through to its private
 * field with no checks, so all strings default to null and AdminID defaults to 0. No member here
 * relates two fields to each other, so filling them in any order gives the same result.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AdminAttendant：实体类(管理员话务台设置)
    /// </summary>
    public class AdminAttendant
    {

        #region Model
        /// <summary>
        /// As the only int field, AdminID is the only member that can never be null; an unassigned
        /// instance reports 0.
        /// </summary>
        private int _adminID;
        private string _phoneNum;
        /// <summary>
        /// The IP is kept as plain text, not as a parsed address. Malformed text is accepted here
        /// and only causes trouble when some other code tries to use it.
        /// </summary>
        private string _phoneIP;
        private string _phoneUserName;
        private string _phonePassword;
        /// <summary>
        /// CallMode and each Call* operation field below are free-form strings. This class defines
        /// no allowed values for them, so whatever convention they follow lives with the code that
        /// reads and writes them.
        /// </summary>
        private string _callMode;
        private string _callOut;
        private string _callAnswer;
        private string _callTransfer;
        private string _callRetrieve;
        private string _callHangup;
        private string _callConference;
        private string _callHold;
        private string _callRestore;
        private string _callIntrusion;
        private string _callDemolitions;
        /// <summary>
        /// A reserved string slot that this class gives no meaning; it is stored and returned like
        /// any other field.
        /// </summary>
        private string _reservedFile;
        public int AdminID
        {
            set { _adminID = value; }
            get { return _adminID; }
        }
        /// <summary>
        /// 话机号码
        /// </summary>
        public string PhoneNum
        {
            set { _phoneNum = value; }
            get { return _phoneNum; }
        }
        /// <summary>
        /// 话机IP
        /// </summary>
        public string PhoneIP
        {
            set { _phoneIP = value; }
            get { return _phoneIP; }
        }
        /// <summary>
        /// 话机用户名
        /// </summary>
        public string PhoneUserName
        {
            set { _phoneUserName = value; }
            get { return _phoneUserName; }
        }
        /// <summary>
        /// 话机密码
        /// </summary>
        public string PhonePassword
        {
            // Stored and returned exactly as given; this class applies no transformation to it.
            set { _phonePassword = value; }
            get { return _phonePassword; }
        }
        /// <summary>
        /// 呼叫方式
        /// </summary>
        public string CallMode
        {
            set { _callMode = value; }
            get { return _callMode; }
        }
        /// <summary>
        /// 外呼
        /// </summary>
        public string CallOut
        {
            set { _callOut = value; }
            get { return _callOut; }
        }
        /// <summary>
        /// 应答
        /// </summary>
        public string CallAnswer
        {
            set { _callAnswer = value; }
            get { return _callAnswer; }
        }
        /// <summary>
        /// 转接
        /// </summary>
        public string CallTransfer
        {
            set { _callTransfer = value; }
            get { return _callTransfer; }
        }
        /// <summary>
        /// 代答
        /// </summary>
        public string CallRetrieve
        {
            set { _callRetrieve = value; }
            get { return _callRetrieve; }
        }
        /// <summary>
        /// 挂机
        /// </summary>
        public string CallHangup
        {
            set { _callHangup = value; }
            get { return _callHangup; }
        }
        /// <summary>
        /// 会议
        /// </summary>
        public string CallConference
        {
            set { _callConference = value; }
            get { return _callConference; }
        }
        /// <summary>
        /// 保持
        /// </summary>
        public string CallHold
        {
            set { _callHold = value; }
            get { return _callHold; }
        }
        /// <summary>
        /// 恢复
        /// </summary>
        public string CallRestore
        {
            set { _callRestore = value; }
            get { return _callRestore; }
        }
        /// <summary>
        /// 强插
        /// </summary>
        public string CallIntrusion
        {
            set { _callIntrusion = value; }
            get { return _callIntrusion; }
        }
        /// <summary>
        /// 强拆
        /// </summary>
        public string CallDemolitions
        {
            set { _callDemolitions = value; }
            get { return _callDemolitions; }
        }
        /// <summary>
        /// 预留字段
        /// </summary>
        public string ReservedFile
        {
            set { _reservedFile = value; }
            get { return _reservedFile; }
        }
        #endregion Model

    }
}
