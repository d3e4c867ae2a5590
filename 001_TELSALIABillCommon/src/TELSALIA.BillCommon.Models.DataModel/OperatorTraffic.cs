/*
 * Holds per-extension call counters together with the person's job number and name: inbound,
 * answered, missed, consultation, blind-transfer, outbound and total counts, plus a spare string.
 * All properties pass values straight through. The class needs no using directive because int and
 * string are language keywords.
 */
#region Using Directives


#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// Ptn_Operators Model 映射对象
	/// </summary>
	public class OperatorTraffic
	{
		
		

        #region 成员变量
        
		private int _id;
		private string _extensionnum;
        private string _jobnum;
        private string _truename;
		/// <summary>
		/// CallInCout keeps this spelling in both the field and the property, so any code that
		/// binds by name must use CallInCout.
		/// </summary>
		private int _callincout;
		private int _answercount;
		private int _missedcount;
		private int _consultationcount;
		private int _blindtransfercount;
		private int _calloutcount;
		/// <summary>
		/// CallAllCount is stored, not derived: with CallInCout 7 and CallOutCount 3, CallAllCount
		/// stays 0 until a caller assigns 10 or any other value. Nothing checks AnswerCount plus
		/// MissedCount against the inbound count either.
		/// </summary>
		private int _callallcount;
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
        
        public int CallInCout
        {
            get { return _callincout; }
            set { _callincout = value; }
        }
        
        public int AnswerCount
        {
            get { return _answercount; }
            set { _answercount = value; }
        }
        
        public int MissedCount
        {
            get { return _missedcount; }
            set { _missedcount = value; }
        }
        
        public int ConsultationCount
        {
            get { return _consultationcount; }
            set { _consultationcount = value; }
        }
        
        public int BlindTransferCount
        {
            get { return _blindtransfercount; }
            set { _blindtransfercount = value; }
        }
        
        public int CallOutCount
        {
            get { return _calloutcount; }
            set { _calloutcount = value; }
        }
        
        public int CallAllCount
        {
            get { return _callallcount; }
            set { _callallcount = value; }
        }
        
        public string ReservedFile
        {
            get { return _reservedfile; }
            set { _reservedfile = value; }
        }
		
		#endregion
		
	}

}//end Namespace
