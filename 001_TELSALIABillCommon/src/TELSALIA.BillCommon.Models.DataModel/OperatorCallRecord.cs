/*
 * Carries one call row for an extension: extension, job number and name, call type and method,
 * date, start and end times, duration, dialled number, operation text, area and call ID. It is a
 * plain holder with pass-through properties and no Serializable attribute. Every value except ID
 * and CallDate is a string, so no parsing or checking happens here.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// pim_Phone Model 映射对象
	/// </summary>
	public class OperatorCallRecord
	{
		
		

        #region 成员变量
        
		private int _id;
		private string _extensionnum;
        private string _jobnum;
        private string _truename;
		private string _calltype;
		/// <summary>
		/// CallDate is a DateTime, but StartTime, EndTime and CallDuration are strings. A caller
		/// that needs arithmetic must parse them, and nothing keeps the three consistent.
		/// </summary>
		private DateTime _calldate;
		private string _starttime;
		private string _endtime;
		private string _callduration;
		/// <summary>
		/// CallNumber and the area fields are independent strings; setting CallNumber does not fill
		/// Area or AreaName.
		/// </summary>
		private string _callnumber;
		private string _operating;
		private string _area;
		private string _areaname;
		private string _callmethod;
		/// <summary>
		/// CallID is text with no uniqueness check, so two rows can carry the same value.
		/// </summary>
		private string _callid;
		/// <summary>
		/// ReservedFile holds any extra string a caller assigns and is null otherwise.
		/// </summary>
		private string _reservedfile;
		
		#endregion
		
		#region 公共属性
		
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public string ExtensionNum
        {
            get { return _extensionnum; }
            set { _extensionnum = value; }
        }
        

        public string JobNum
        {
            get { return _jobnum; }
            set { _jobnum = value; }
        }

        public string TrueName
        {
            get { return _truename; }
            set { _truename = value; }
        }

        public string CallType
        {
            get { return _calltype; }
            set { _calltype = value; }
        }
        
        public DateTime CallDate
        {
            get { return _calldate; }
            set { _calldate = value; }
        }
        
        public string StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        
        public string EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
        public string CallDuration
        {
            get { return _callduration; }
            set { _callduration = value; }
        }
        
        public string CallNumber
        {
            get { return _callnumber; }
            set { _callnumber = value; }
        }
        
        public string Operating
        {
            get { return _operating; }
            set { _operating = value; }
        }
        
        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }
        
        public string AreaName
        {
            get { return _areaname; }
            set { _areaname = value; }
        }
        
        public string CallMethod
        {
            get { return _callmethod; }
            set { _callmethod = value; }
        }
        
        public string CallID
        {
            get { return _callid; }
            set { _callid = value; }
        }
        
        public string ReservedFile
        {
            get { return _reservedfile; }
            set { _reservedfile = value; }
        }
		
		#endregion
		
	}

}//end Namespace
