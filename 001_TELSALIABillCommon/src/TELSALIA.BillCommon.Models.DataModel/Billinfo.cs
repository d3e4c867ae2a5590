/*
 * Holds one set of mail settings for bill notifications: a bill type, switches for auto reply,
 * recipient groups and attachments, and the subject and body text. Each property reads and writes
 * its own private field with no checks, so any int or null string passes through unchanged and the
 * caller decides what counts as valid.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 话单信息
    /// </summary>
    public class Billinfo
    {
        /// <summary>
        /// An unset instance holds 0 here, which is neither of the two documented types, so an
        /// unloaded value and a bad value look the same.
        /// </summary>
        private int _billtype;
        /// <summary>
        /// 话单类型(1呼叫话单2呼入无应答话单)
        /// </summary>
        public int BillType
        {
            get { return _billtype; }
            set { _billtype = value; }
        }
        private int _isstart;
        /// <summary>
        /// 是否启用自动回复智能邮件
        /// </summary>
        public int IsStart
        {
            get { return _isstart; }
            set { _isstart = value; }
        }
        private int _isadminreceive;
        /// <summary>
        /// 是否添加内置管理员接收地址
        /// </summary>
        public int IsAdminReceive
        {
            get { return _isadminreceive; }
            set { _isadminreceive = value; }
        }
        private int _isotherreceive;
        /// <summary>
        /// 是否添加话单接收地址
        /// </summary>
        public int IsOtherReceive
        {
            get { return _isotherreceive; }
            set { _isotherreceive = value; }
        }
        private string _subject;
        /// <summary>
        /// 邮件主题
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        private string _content;
        /// <summary>
        /// 邮件正文
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        private int _issendaffix;
        /// <summary>
        /// 是否启用发送附件
        /// </summary>
        public int IsSendAffix
        {
            get { return _issendaffix; }
            set { _issendaffix = value; }
        }
    }
}
