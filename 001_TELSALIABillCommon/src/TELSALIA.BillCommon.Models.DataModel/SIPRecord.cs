/*
 * Pairs an extension number and the other party's number with a record id and a recording path,
 * stored as plain strings and an int with no validation.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class SIPRecord
    {
        private string extensionNum;
        /// <summary>
        /// 分机号(话单中以此定位是否为拨出,保证拨出转换分机成功)
        /// </summary>
        public string ExtensionNum
        {
            get { return extensionNum; }
            set { extensionNum = value; }
        }
        private string callNumber;
        /// <summary>
        /// 对方号码(话单中以此定位是否为拨入,保证拨入转换分机成功)
        /// </summary>
        public string CallNumber
        {
            get { return callNumber; }
            set { callNumber = value; }
        }
        /// <summary>
        /// An int that starts at 0 on a new instance; nothing here assigns it.
        /// </summary>
        private int callRecordID;
        /// <summary>
        /// 分机id
        /// </summary>
        public int CallRecordID
        {
            get { return callRecordID; }
            set { callRecordID = value; }
        }
        /// <summary>
        /// Stored exactly as given; the class neither checks nor normalizes the path.
        /// </summary>
        private string recordingPath;
        /// <summary>
        /// 录音地址
        /// </summary>
        public string RecordingPath
        {
            get { return recordingPath; }
            set { recordingPath = value; }
        }
    }
}
