/*
 * Records one warning entry built around a stop time, a last duration, an output type and a remote
 * IP and port, plus the receiver, email, review notes and sent state of its notification. Like the
 * other log classes here, it ends with upload state, branch and PBX fields declared in place
 * rather than inherited, and every property is a plain field pass-through.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Integrationwarninglog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Integrationwarninglog
    {

        #region Model
        private int _integrationwarninglogid;
        private string _receiver;
        /// <summary>
        /// StopTime and LastDuration are both non-nullable DateTime values, so an unset one reads
        /// as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _stoptime;
        private DateTime _lastduration;
        private int _outputtype;
        /// <summary>
        /// RecordRemoteIP and Port are kept as strings, so the address is not parsed and the port
        /// is not range-checked; for example, "8080" and "abc" are stored alike.
        /// </summary>
        private string _recordremoteip;
        private string _port;
        private string _examineuser;
        private string _examinecontent;
        private string _receiveemail;
        private int _issend;
        /// <summary>
        /// SendTime is nullable, unlike Durationwarninglog.SendTime, so a new instance holds null
        /// until a send time is set, and callers reading it must check HasValue before using Value.
        /// </summary>
        private DateTime? _sendtime;
        /// <summary>
        /// uploadState starts at 0, the not-uploaded code given in the UploadState comment.
        /// </summary>
        private int uploadState;
        private string subfieldID;
        private string subfieldName;
        private string pbxBrand;
        private string pbxModel;
        public int IntegrationWarningLogID
        {
            set { _integrationwarninglogid = value; }
            get { return _integrationwarninglogid; }
        }
        public string Receiver
        {
            set { _receiver = value; }
            get { return _receiver; }
        }
        public DateTime StopTime
        {
            set { _stoptime = value; }
            get { return _stoptime; }
        }
        public DateTime LastDuration
        {
            set { _lastduration = value; }
            get { return _lastduration; }
        }
        public int OutputType
        {
            set { _outputtype = value; }
            get { return _outputtype; }
        }
        public string RecordRemoteIP
        {
            set { _recordremoteip = value; }
            get { return _recordremoteip; }
        }
        public string Port
        {
            set { _port = value; }
            get { return _port; }
        }
        public string ExamineUser
        {
            set { _examineuser = value; }
            get { return _examineuser; }
        }
        public string ExamineContent
        {
            set { _examinecontent = value; }
            get { return _examinecontent; }
        }
        public string ReceiveEmail
        {
            set { _receiveemail = value; }
            get { return _receiveemail; }
        }
        public int IsSend
        {
            set { _issend = value; }
            get { return _issend; }
        }
        public DateTime? SendTime
        {
            set { _sendtime = value; }
            get { return _sendtime; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            get { return uploadState; }
            set { uploadState = value; }
        }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public string SubfieldID
        {
            get { return subfieldID; }
            set { subfieldID = value; }
        }
        /// <summary>
        /// 分公司名称
        /// </summary>
        public string SubfieldName
        {
            get { return subfieldName; }
            set { subfieldName = value; }
        }
        /// <summary>
        /// PBX品牌
        /// </summary>
        public string PBXBrand
        {
            get { return pbxBrand; }
            set { pbxBrand = value; }
        }
        /// <summary>
        /// PBX型号
        /// </summary>
        public string PBXModel
        {
            get { return pbxModel; }
            set { pbxModel = value; }
        }
        #endregion Model

    }
}
