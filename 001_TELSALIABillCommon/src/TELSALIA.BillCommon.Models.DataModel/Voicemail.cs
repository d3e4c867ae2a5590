/*
 * Holds one voice message entry: its id, when it was left and how long it lasted, who left it and
 * for which extension, the check-in time and room state, the recording path, a spare field, and
 * the listen status. Each property wraps a private field with no checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class Voicemail
    {
        private int voicemailid;
        /// <summary>
        /// 自增长主键，为留言id
        /// </summary>
        public int VoicemailID
        {
            get { return voicemailid; }
            set { voicemailid = value; }
        }
        /// <summary>
        /// Non-nullable, so an unset entry reads DateTime.MinValue. VoiceDuration and CheckInDate
        /// below are nullable and read null instead.
        /// </summary>
        private DateTime _voicedate;
        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime VoiceDate
        {
            get { return _voicedate; }
            set { _voicedate = value; }
        }
        /// <summary>
        /// A nullable DateTime, where null marks a missing value, so callers must check HasValue
        /// before reading Value.
        /// </summary>
        private DateTime? _voiceduration;
        /// <summary>
        /// 留言时长
        /// </summary>
        public DateTime? VoiceDuration
        {
            get { return _voiceduration; }
            set { _voiceduration = value; }
        }
        private string _callnumber;
        /// <summary>
        /// 留言者电话号码
        /// </summary>
        public string CallNumber
        {
            get { return _callnumber; }
            set { _callnumber = value; }
        }
        private string extensionnum;
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            get { return extensionnum; }
            set { extensionnum = value; }
        }
        private string employeename;
        /// <summary>
        /// 留言者姓名
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        /// <summary>
        /// Also nullable, so null is a valid stored state here and a reader must check for it.
        /// </summary>
        private DateTime? _checkindate;
        /// <summary>
        /// 留言对象入住时间
        /// </summary>
        public DateTime? CheckInDate
        {
            get { return _checkindate; }
            set { _checkindate = value; }
        }
        /// <summary>
        /// 房间状态是入住还是离开
        /// </summary>
        private string _roomstate;
        public string RoomState
        {
            get { return _roomstate; }
            set { _roomstate = value; }
        }
        private string urlpath;
        /// <summary>
        /// 录音文件路径
        /// </summary>
        public string UrlPath
        {
            get { return urlpath; }
            set { urlpath = value; }
        }
        private string _reservedfile;
        /// <summary>
        /// 保留字段
        /// </summary>
        public string ReservedFile
        {
            get { return _reservedfile; }
            set { _reservedfile = value; }
        }
        /// <summary>
        /// Free text with no doc comment and no fixed set of values in this class, and null until
        /// set.
        /// </summary>
        private string listenStatus;

        public string ListenStatus
        {
            get { return listenStatus; }
            set { listenStatus = value; }
        }
    }
}
