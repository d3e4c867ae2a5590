/*
 * Describes one SMS template assignment: department, employee, whether on-the-hour SMS goes out
 * for inbound and outbound calls, signature and text, counts, template id and name, and message
 * kind. All values are stored as given, and no member is computed from another.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class Smstemplate
    {
        /// <summary>
        /// This is the only property here without a doc comment. It is independent of DepartmentId,
        /// so changing one does not update the other.
        /// </summary>
        private string _departmentname;

        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }
        private string _employeeid;
        /// <summary>
        /// 员工工号
        /// </summary>
        public string EmployeeId
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        private string _employeename;
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        /// <summary>
        /// Both flags are ints, and the class does not restrict them to the documented 1 or 0, so
        /// any int is stored.
        /// </summary>
        private int _callinmsg;
        /// <summary>
        /// 呼入整点报时短信(1是/0否)
        /// </summary>
        public int CallInMsg
        {
            get { return _callinmsg; }
            set { _callinmsg = value; }
        }
        private int _calloutmsg;
        /// <summary>
        /// 呼出整点报时短信(1是/0否)
        /// </summary>
        public int CallOutMsg
        {
            get { return _calloutmsg; }
            set { _calloutmsg = value; }
        }
        private string _signname;
        /// <summary>
        /// 签名信息
        /// </summary>
        public string SignName
        {
            get { return _signname; }
            set { _signname = value; }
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
        /// Neither count is derived from MsgContent. Editing the text leaves MsgWordsNumber and
        /// MsgWordsCount unchanged until a caller sets them.
        /// </summary>
        private int _msgwordsnumber;
        /// <summary>
        /// 字数
        /// </summary>
        public int MsgWordsNumber
        {
            get { return _msgwordsnumber; }
            set { _msgwordsnumber = value; }
        }
        private int _msgwordscount;
        /// <summary>
        /// 消息数
        /// </summary>
        public int MsgWordsCount
        {
            get { return _msgwordscount; }
            set { _msgwordscount = value; }
        }
        /// <summary>
        /// This property name starts lowercase, unlike the others here. It is also an int, while
        /// DepartmentId is a string.
        /// </summary>
        private int _temeplateid;
        /// <summary>
        /// 短信模板id
        /// </summary>
        public int temeplateId
        {
            get { return _temeplateid; }
            set { _temeplateid = value; }
        }
        private string _departmentid;
        /// <summary>
        /// 分组id
        /// </summary>
        public string DepartmentId
        {
            get { return _departmentid; }
            set { _departmentid = value; }
        }

        private string _temeplateName;
        /// <summary>
        /// 短信模板名字
        /// </summary>
        public string TemeplateName
        {
            get { return _temeplateName; }
            set { _temeplateName = value; }
        }

        /// <summary>
        /// An unset instance reads 0, which is neither of the documented kinds.
        /// </summary>
        private int _msgSendType;
        /// <summary>
        /// 消息类型(1：短信 2：彩信）
        /// </summary>
        public int MsgSendType
        {
            get { return _msgSendType; }
            set { _msgSendType = value; }
        }
    }
}
