/*
 * Holds the settings for reading call records from an external database: connection details,
 * column names, a query string, a URL path and int switches. Most string properties hold the names
 * of the table and columns for each call value, not call data itself, and the code that builds a
 * query from them decides how each is used. The class is marked Serializable, contains only
 * strings and ints, and each property simply stores and returns its field.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
	/// <summary>
	///实体类Recordintegration。
	/// </summary>
	[Serializable]
    public class Recordintegration
	{
        /// <summary>
        /// The empty constructor leaves DataBaseType, Port, IsStart and RelationShipType at 0 and
        /// every string at null.
        /// </summary>
        public Recordintegration()
		{}
		#region Model
        /// <summary>
        /// BrandName uses a different field naming style from the rest but is stored and read the
        /// same way.
        /// </summary>
        private string _brandName;
		private int _databasetype;
		private string _databaseaddress;
		/// <summary>
		/// Port is kept apart from DataBaseAddress. Nothing here joins them into a connection
		/// string or checks the port range.
		/// </summary>
		private int _port;
		private string _username;
		private string _password;
		private string _databasename;
		private string _tablenamefield;
		private string _calldatefield;
		private string _starttimefield;
		private string _endtimefield;
		private string _calltimefield;
		private string _extensionnumfield;
		private string _trunknumfield;
		private string _calldirectionfield;
		private string _telephonenumberfield;
		private string _callnumberfield;
		private string _callednumberfield;
		private string _savepathfield;
		private string _filenamefield;
		/// <summary>
		/// QuerySentence is stored exactly as given; this class does no parsing or checking of it.
		/// </summary>
		private string _querysentence;
		private string _urlpath;
		/// <summary>
		/// TimeBoundValue is a string, so any numeric or time meaning needs parsing by the caller,
		/// and an unset value reads null.
		/// </summary>
		private string _timeboundvalue;
		private int _isstart;
		private int _relationshiptype;
        public string BrandName
        {
            set { _brandName = value; }
            get { return _brandName; }
        }
		public int DataBaseType
		{
			set{ _databasetype=value;}
			get{return _databasetype;}
		}
		public string DataBaseAddress
		{
			set{ _databaseaddress=value;}
			get{return _databaseaddress;}
		}
		public int Port
		{
			set{ _port=value;}
			get{return _port;}
		}
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string PassWord
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string DataBaseName
		{
			set{ _databasename=value;}
			get{return _databasename;}
		}
		public string TableNameField
		{
			set{ _tablenamefield=value;}
			get{return _tablenamefield;}
		}
		public string CallDateField
		{
			set{ _calldatefield=value;}
			get{return _calldatefield;}
		}
		public string StartTimeField
		{
			set{ _starttimefield=value;}
			get{return _starttimefield;}
		}
		public string EndTimeField
		{
			set{ _endtimefield=value;}
			get{return _endtimefield;}
		}
		public string CallTimeField
		{
			set{ _calltimefield=value;}
			get{return _calltimefield;}
		}
		public string ExtensionNumField
		{
			set{ _extensionnumfield=value;}
			get{return _extensionnumfield;}
		}
		public string TrunkNumField
		{
			set{ _trunknumfield=value;}
			get{return _trunknumfield;}
		}
		public string CallDirectionField
		{
			set{ _calldirectionfield=value;}
			get{return _calldirectionfield;}
		}
		public string TelephoneNumberField
		{
			set{ _telephonenumberfield=value;}
			get{return _telephonenumberfield;}
		}
		public string CallNumberField
		{
			set{ _callnumberfield=value;}
			get{return _callnumberfield;}
		}
		public string CalledNumberField
		{
			set{ _callednumberfield=value;}
			get{return _callednumberfield;}
		}
		public string SavePathField
		{
			set{ _savepathfield=value;}
			get{return _savepathfield;}
		}
		public string FileNameField
		{
			set{ _filenamefield=value;}
			get{return _filenamefield;}
		}
		public string QuerySentence
		{
			set{ _querysentence=value;}
			get{return _querysentence;}
		}
		public string URLPath
		{
			set{ _urlpath=value;}
			get{return _urlpath;}
		}
		public string TimeBoundValue
		{
			set{ _timeboundvalue=value;}
			get{return _timeboundvalue;}
		}
		public int IsStart
		{
			set{ _isstart=value;}
			get{return _isstart;}
		}
		public int RelationShipType
		{
			set{ _relationshiptype=value;}
			get{return _relationshiptype;}
		}
		#endregion Model

	}
}
