/*
 * Describes one call-record filter entry: call direction, extension, other party's number and
 * trunk number, each a separate string. No matching logic lives here. An unset field stays null,
 * and this class does not say whether null means "any value" or "no match"; that meaning belongs
 * to the code that applies the filter.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// BillFilter：实体类(话单过滤)
    /// </summary>
    public class BillFilter
    {

        #region Model
        private int _billFilterID;
        /// <summary>
        /// CallDirection is a string, so values are compared as text; "1" and " 1" are different
        /// values under an ordinal comparison.
        /// </summary>
        private string _callDirection;
        private string _extensionNum;
        private string _callNumber;
        private string _trunkNum;
        private string _reservedFile;
        public int BillFilterID
        {
            set { _billFilterID = value; }
            get { return _billFilterID; }
        }
        /// <summary>
        /// 呼叫方向
        /// </summary>
        public string CallDirection
        {
            set { _callDirection = value; }
            get { return _callDirection; }
        }
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            set { _extensionNum = value; }
            get { return _extensionNum; }
        }
        /// <summary>
        /// 对方号码
        /// </summary>
        public string CallNumber
        {
            set { _callNumber = value; }
            get { return _callNumber; }
        }
        /// <summary>
        /// 中继号
        /// </summary>
        public string TrunkNum
        {
            set { _trunkNum = value; }
            get { return _trunkNum; }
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
