/*
 * Stores one sent SMS row: date and time, receiving number, text, word and message counts, result,
 * reviewer and review result, and call direction. Each property is a plain field wrapper, and no
 * value is derived from another.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class HangUpSmsSendRecord
    {
        private int _msgid;
        /// <summary>
        /// 自增长主键
        /// </summary>
        public int MsgID
        {
            get { return _msgid; }
            set { _msgid = value; }
        }
        /// <summary>
        /// Date and time are two separate strings rather than one DateTime, so ordering or range
        /// checks need a parse first, and the class accepts any text.
        /// </summary>
        private string _senddate;
        /// <summary>
        /// 发送日期
        /// </summary>
        public string SendDate
        {
            get { return _senddate; }
            set { _senddate = value; }
        }
        private string _sendtime;
        /// <summary>
        /// 发送时间
        /// </summary>
        public string SendTime
        {
            get { return _sendtime; }
            set { _sendtime = value; }
        }
        private string _receivenumber;
        /// <summary>
        /// 接收号码
        /// </summary>
        public string ReceiveNumber
        {
            get { return _receivenumber; }
            set { _receivenumber = value; }
        }
        private string _msgcontent;
        /// <summary>
        /// 短信内容
        /// </summary>
        public string MsgContent
        {
            get { return _msgcontent; }
            set { _msgcontent = value; }
        }
        /// <summary>
        /// Word count and message count are stored, not computed from MsgContent, so changing the
        /// text leaves both as they were.
        /// </summary>
        private int _msgwordscount;
        /// <summary>
        /// 短讯字数
        /// </summary>
        public int MsgWordsCount
        {
            get { return _msgwordscount; }
            set { _msgwordscount = value; }
        }
        private int _msgcount;
        /// <summary>
        /// 短讯条数
        /// </summary>
        public int MsgCount
        {
            get { return _msgcount; }
            set { _msgcount = value; }
        }
        /// <summary>
        /// An unset record reads 0, which is neither of the two documented results.
        /// </summary>
        private int _sendresult;
        /// <summary>
        /// 发送结果(1成功，2失败)
        /// </summary>
        public int SendResult
        {
            get { return _sendresult; }
            set { _sendresult = value; }
        }
        private string _examineuser;
        /// <summary>
        /// 审核人
        /// </summary>
        public string ExamineUser
        {
            get { return _examineuser; }
            set { _examineuser = value; }
        }
        private string _examinecontent;
        /// <summary>
        /// 审核结果
        /// </summary>
        public string ExamineContent
        {
            get { return _examinecontent; }
            set { _examinecontent = value; }
        }

        /// <summary>
        /// Free text with no fixed set of values in this class, and null until set.
        /// </summary>
        private string _callDirection;

        /// <summary>
        /// 来电去电
        /// </summary>
        public string CallDirection
        {
            get { return _callDirection; }
            set { _callDirection = value; }
        }
    }
}
