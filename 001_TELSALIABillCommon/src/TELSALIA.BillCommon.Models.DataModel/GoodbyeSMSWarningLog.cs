/*
 * Records one review log entry: the recipient, the time, the subject and body sent, the reviewer
 * and their note, whether the entry was sent and uploaded, and which subfield and PBX brand and
 * model it came from. Each property wraps a private field with no checks, and no member carries a
 * doc comment, so the names are the only guide to what each one holds.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 退房短信审单日志
    /// </summary>
    public class GoodbyeSMSWarningLog
    {
        /// <summary>
        /// An int that is 0 on a new instance; the class never assigns it.
        /// </summary>
        private int _GoodbyeSMSWarningLogID;

        public int GoodbyeSMSWarningLogID
        {
            get { return _GoodbyeSMSWarningLogID; }
            set { _GoodbyeSMSWarningLogID = value; }
        }
        private string _Receiver;

        public string Receiver
        {
            get { return _Receiver; }
            set { _Receiver = value; }
        }
        private string _ReceiveEmail;

        public string ReceiveEmail
        {
            get { return _ReceiveEmail; }
            set { _ReceiveEmail = value; }
        }
        /// <summary>
        /// A non-nullable DateTime, so an unset entry reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _SendTime;

        public DateTime SendTime
        {
            get { return _SendTime; }
            set { _SendTime = value; }
        }
        private string _ReceiveObjects;

        public string ReceiveObjects
        {
            get { return _ReceiveObjects; }
            set { _ReceiveObjects = value; }
        }
        private string _SendSubject;

        public string SendSubject
        {
            get { return _SendSubject; }
            set { _SendSubject = value; }
        }
        private string _SendContent;

        public string SendContent
        {
            get { return _SendContent; }
            set { _SendContent = value; }
        }
        private string _ExamineUser;

        public string ExamineUser
        {
            get { return _ExamineUser; }
            set { _ExamineUser = value; }
        }
        private string _ExamineContent;

        public string ExamineContent
        {
            get { return _ExamineContent; }
            set { _ExamineContent = value; }
        }
        /// <summary>
        /// IsSend and UploadState are ints with no codes defined in this class, and both read 0
        /// until set.
        /// </summary>
        private int _IsSend;

        public int IsSend
        {
            get { return _IsSend; }
            set { _IsSend = value; }
        }
        private int _UploadState;

        public int UploadState
        {
            get { return _UploadState; }
            set { _UploadState = value; }
        }
        /// <summary>
        /// Held as a string rather than a number, so it compares as text.
        /// </summary>
        private string _SubfieldID;

        public string SubfieldID
        {
            get { return _SubfieldID; }
            set { _SubfieldID = value; }
        }
        private string _SubfieldName;

        public string SubfieldName
        {
            get { return _SubfieldName; }
            set { _SubfieldName = value; }
        }
        private string _PBXBrand;

        public string PBXBrand
        {
            get { return _PBXBrand; }
            set { _PBXBrand = value; }
        }
        private string _PBXModel;

        public string PBXModel
        {
            get { return _PBXModel; }
            set { _PBXModel = value; }
        }
    }
}
