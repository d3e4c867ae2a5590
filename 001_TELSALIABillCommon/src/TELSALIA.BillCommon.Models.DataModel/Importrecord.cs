/*
 * Holds one call row as read during an import, together with its import outcome. Only CallDate is
 * typed as DateTime; the start, end and duration values stay as raw strings, so parsing and format
 * checks happen wherever the record is produced or consumed, not here.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
	/// Importrecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Importrecord
	{
		
		#region Model
		private int _importrecordid;
		private string _extensionnum;
		private DateTime _calldate;
		/// <summary>
		/// An empty or malformed time string is stored exactly as given; nothing here checks or
		/// converts it.
		/// </summary>
		private string _starttime;
		private string _endtime;
		private string _callduration;
		private string _trunknum;
		private int _calldirection;
		private string _callnumber;
		private string _carrypassword;
		/// <summary>
		/// ImportState codes are not defined here, and ErrorInfo is a separate string that stays
		/// null when no error text is set.
		/// </summary>
		private int _importstate;
		private string _errorinfo;
		public int ImportRecordID
		{
			set{ _importrecordid=value;}
			get{return _importrecordid;}
		}
		public string ExtensionNum
		{
			set{ _extensionnum=value;}
			get{return _extensionnum;}
		}
		public DateTime CallDate
		{
			set{ _calldate=value;}
			get{return _calldate;}
		}
		public string StartTime
		{
			set{ _starttime=value;}
			get{return _starttime;}
		}
		public string EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		public string CallDuration
		{
			set{ _callduration=value;}
			get{return _callduration;}
		}
		public string TrunkNum
		{
			set{ _trunknum=value;}
			get{return _trunknum;}
		}
		public int CallDirection
		{
			set{ _calldirection=value;}
			get{return _calldirection;}
		}
		public string CallNumber
		{
			set{ _callnumber=value;}
			get{return _callnumber;}
		}
		public string CarryPassword
		{
			set{ _carrypassword=value;}
			get{return _carrypassword;}
		}
		public int ImportState
		{
			set{ _importstate=value;}
			get{return _importstate;}
		}
		public string ErrorInfo
		{
			set{ _errorinfo=value;}
			get{return _errorinfo;}
		}
		#endregion Model

	}
}
