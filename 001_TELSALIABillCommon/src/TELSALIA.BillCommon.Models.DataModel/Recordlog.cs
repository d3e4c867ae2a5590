/*
 * Describes one call-recording entry: where its audio file is saved, the extension and the other
 * party involved, the call's date, start, end and duration, an upload flag and text for the
 * recording. The properties only store and return values. The [Serializable] attribute marks the
 * type for .NET runtime serialization, which works on the type's fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Recordlog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Recordlog
    {

        #region Model
        private int _recordlogid;
        private int _callrecordid;
        private string _savepath;
        private string _filename;
        private int uploadState;
        private string _extensionnum;
        /// <summary>
        /// CallDate is a DateTime, while the start, end and duration beside it are strings. No
        /// parsing or format check happens here, and nothing ties these values to one another.
        /// </summary>
        private DateTime _calldate;
        private string _starttime;
        private string _endtime;
        private string _callduration;
        private string _callnumber;
        /// <summary>
        /// Unlike the other fields, this one is public, so callers can set the text either directly
        /// or through RecordText with the same effect.
        /// </summary>
        public string _recordText;
        public int RecordLogID
        {
            set { _recordlogid = value; }
            get { return _recordlogid; }
        }
        /// <summary>
        /// 录音ID
        /// </summary>
        public int CallRecordID
        {
            set { _callrecordid = value; }
            get { return _callrecordid; }
        }
        /// <summary>
        /// 保存路径
        /// </summary>
        public string SavePath
        {
            set { _savepath = value; }
            get { return _savepath; }
        }
        /// <summary>
        /// 录音文件
        /// </summary>
        public string FileName
        {
            set { _filename = value; }
            get { return _filename; }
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
        /// 话机号码
        /// </summary>
        public string ExtensionNum
        {
            set { _extensionnum = value; }
            get { return _extensionnum; }
        }
        /// <summary>
        /// 录音日期
        /// </summary>
        public DateTime CallDate
        {
            set { _calldate = value; }
            get { return _calldate; }
        }
        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// 通话时长
        /// </summary>
        public string CallDuration
        {
            set { _callduration = value; }
            get { return _callduration; }
        }
        /// <summary>
        /// 对方话机或者手机号码
        /// </summary>
        public string CallNumber
        {
            set { _callnumber = value; }
            get { return _callnumber; }
        }
        public string RecordText
        {
            get { return _recordText; }
            set { _recordText = value; }
        }
        #endregion Model

    }
}
