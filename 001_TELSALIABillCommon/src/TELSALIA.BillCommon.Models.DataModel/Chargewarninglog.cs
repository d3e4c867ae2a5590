/*
 * Holds one charge-limit warning entry: the receiver, limit settings, the extension, employee and
 * department involved, a limit amount, the actual and excess charges, send details, review text,
 * and upload and branch fields. Every property passes its value straight to one field, so nothing
 * here computes ExcessCharge, compares amounts or validates the email text. Unlike CallRecord, the
 * class carries no Serializable attribute.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// sys_ChargeWarningLog映射对象
	/// </summary>
	public class Chargewarninglog
	{
	        

        #region 成员变量
        
		private int _chargewarninglogid;
		private string _receiver;
		/// <summary>
		/// LimitObject and LimitType are bare ints; the class defines no allowed values and stores
		/// whatever is assigned.
		/// </summary>
		private int _limitobject;
		private int _limittype;
		private string _extensionnum;
		private string _employeename;
		private string _departmentname;
		private decimal _phonelimit;
		/// <summary>
		/// RealityCharge, PhoneLimit and ExcessCharge are set independently: with PhoneLimit 100
		/// and RealityCharge 130, ExcessCharge stays 0 until a caller assigns 30 or any other
		/// value.
		/// </summary>
		private decimal _realitycharge;
		private decimal _excesscharge;
		/// <summary>
		/// Reads DateTime.MinValue until a send time is assigned.
		/// </summary>
		private DateTime _sendtime;
		private string _examineuser;
		private string _examinecontent;
		private string _receiveemail;
		/// <summary>
		/// IsSend is an int rather than a bool, so values other than 0 and 1 are accepted.
		/// </summary>
		private int _issend;
		/// <summary>
		/// Holds only the numeric ID, not a CallRecord reference; fetching the call itself is left
		/// to other code.
		/// </summary>
		private int _callrecordid;
        /// <summary>
        /// uploadState and the branch and PBX fields are declared next to their properties inside
        /// the member-variable region. They behave like the other fields and default to 0 or null.
        /// </summary>
        private int uploadState;
        /// <summary>
        /// 上传状态 0-未上传 1-全量上传 2-降级上传
        /// </summary>
        public int UploadState
        {
            get { return uploadState; }
            set { uploadState = value; }
        }
        private string subfieldID;
        /// <summary>
        /// 支公司号
        /// </summary>
        public string SubfieldID
        {
            get { return subfieldID; }
            set { subfieldID = value; }
        }

        private string subfieldName;
        /// <summary>
        /// 支公司名
        /// </summary>
        public string SubfieldName
        {
            get { return subfieldName; }
            set { subfieldName = value; }
        }

        private string pbxBrand;
        /// <summary>
        /// 交换机类型
        /// </summary>
        public string PBXBrand
        {
            get { return pbxBrand; }
            set { pbxBrand = value; }
        }
       
        private string pbxModel;
        /// <summary>
        /// 交换机型号
        /// </summary>
        public string PBXModel
        {
            get { return pbxModel; }
            set { pbxModel = value; }
        }
		#endregion
		
		#region 公共属性
		
        public int ChargeWarningLogID
        {
            get { return _chargewarninglogid; }
            set { _chargewarninglogid = value; }
        }
        
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        
        public int LimitObject
        {
            get { return _limitobject; }
            set { _limitobject = value; }
        }
        
        public int LimitType
        {
            get { return _limittype; }
            set { _limittype = value; }
        }
        
        public string ExtensionNum
        {
            get { return _extensionnum; }
            set { _extensionnum = value; }
        }
        
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        
        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }

        public decimal PhoneLimit
        {
            get { return _phonelimit; }
            set { _phonelimit = value; }
        }

        public decimal RealityCharge
        {
            get { return _realitycharge; }
            set { _realitycharge = value; }
        }

        public decimal ExcessCharge
        {
            get { return _excesscharge; }
            set { _excesscharge = value; }
        }

        public DateTime SendTime
        {
            get { return _sendtime; }
            set { _sendtime = value; }
        }

        public string ExamineUser
        {
            get { return _examineuser; }
            set { _examineuser = value; }
        }

        public string ExamineContent
        {
            get { return _examinecontent; }
            set { _examinecontent = value; }
        }
        
        /// <summary>
        /// Free text; no address format check is applied.
        /// </summary>
        public string ReceiveEmail
        {
            get { return _receiveemail; }
            set { _receiveemail = value; }
        }

        public int IsSend
        {                                 
            get { return _issend; }
            set { _issend = value; }
        }        
        
        public int CallRecordID
        {
            get { return _callrecordid; }
            set { _callrecordid = value; }
        }	
		#endregion
		
	}

}//end Namespace
