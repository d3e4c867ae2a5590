/*
 * Holds one blocked-number entry: an integer ID, the number as a string, a free-text remark and a
 * reserved slot. Nothing here checks for duplicates or normalises the number, so "123 456" and
 * "123456" would be separate entries if stored that way.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// BlacklistInfo：实体类(黑名单)
    /// </summary>
    public class BlacklistInfo
    {

        #region Model
        private int _blacklistInfoID;
        private string _callNumber;
        private string _remark;
        private string _reservedFile;
        public int BlacklistInfoID
        {
            set { _blacklistInfoID = value; }
            get { return _blacklistInfoID; }
        }
        /// <summary>
        /// 号码
        /// </summary>
        public string CallNumber
        {
            set { _callNumber = value; }
            get { return _callNumber; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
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
