/*
 * Stores one call detail row tied to a recording: an ID, a flow ID, start and end times,
 * direction, extension, dialled number, duration, trunk number, recording path and a spare field.
 * It is serializable, and its properties pass values through to the fields. Nothing here derives
 * one value from another or checks any of them.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
    #region pim_RecordCDR
    /// <summary>
    /// pim_RecordCDR映射对象
    /// </summary>
    [System.Serializable]
    public class RecordCDRInfo
    {
        #region 成员变量
        private int iD;
		private string outInID;
        /// <summary>
        /// Unlike CallRecord, the times here are DateTime values, so they default to
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
		private string callDirection;
		private string extensionNum;
		private string callNumber;
		/// <summary>
		/// Stored independently: with StartTime 10:00:00 and EndTime 10:02:30 on the same day,
		/// CallDuration stays 0 until a caller sets it, for example to 150.
		/// </summary>
		private int callDuration;
		private string trunkNumber;
		/// <summary>
		/// Plain text; the class does not check that a file exists at this path.
		/// </summary>
		private string recordingPath;
		private string reservedFile;
		#endregion
		
		#region 公共属性
		/// <summary>
		/// 主键
		/// </summary>
		public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
		/// <summary>
		/// 通话流程标示
		/// </summary>
		public string OutInID
        {
            get { return outInID; }
            set { outInID = value; }
        }
		/// <summary>
		/// 呼叫开始时间
		/// </summary>
		public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
		/// <summary>
		/// 呼叫结束时间
		/// </summary>
		public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
		/// <summary>
		/// 通话方向
		/// </summary>
		public string CallDirection
        {
            get { return callDirection; }
            set { callDirection = value; }
        }
		/// <summary>
		/// 坐席号
		/// </summary>
		public string ExtensionNum
        {
            get { return extensionNum; }
            set { extensionNum = value; }
        }
		/// <summary>
		/// 呼叫号码
		/// </summary>
		public string CallNumber
        {
            get { return callNumber; }
            set { callNumber = value; }
        }
		/// <summary>
		/// 通话时长
		/// </summary>
		public int CallDuration
        {
            get { return callDuration; }
            set { callDuration = value; }
        }
		/// <summary>
		/// 外线号码
		/// </summary>
		public string TrunkNumber
        {
            get { return trunkNumber; }
            set { trunkNumber = value; }
        }
		/// <summary>
		/// 录音路径
		/// </summary>
		public string RecordingPath
        {
            get { return recordingPath; }
            set { recordingPath = value; }
        }
		/// <summary>
		/// 预留栏位
		/// </summary>
		public string ReservedFile
        {
            get { return reservedFile; }
            set { reservedFile = value; }
        }
		#endregion
    }
    #endregion
}//end Namespace
