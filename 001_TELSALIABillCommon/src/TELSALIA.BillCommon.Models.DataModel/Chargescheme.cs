/*
 * Represents a charging scheme with the same scalar fields as ChargeSchemeEntity plus two child
 * lists: Chargefavorable discount entries and Chargecontainarea area links. Because the class is
 * serializable, both lists and their items are serialized with it. Properties pass values through
 * unchanged, and the lists stay null until some code assigns them. Nothing keeps each child's
 * ChargeSchemeID equal to this scheme's.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// 所有自定义属性的映射对象
	/// </summary>
	[System.Serializable]
	public class Chargescheme
	{
		#region 成员变量
        
		private int _chargeschemeid;
		private int _operatorid;
		private string _calldirection;
		private string _headcode;
		private string _targetnum;
		private int _startduration;
		private int _startinterval;
		private decimal _startrate;
		private int _afterinterval;
		private decimal _afterrate;
		private int _telephonetraffictype;
		private int _isaddlocalcharge;
		private string _remark;
        /// <summary>
        /// _area is stored like the other strings; no member ties it to the area IDs held in
        /// ChargeContainAreas.
        /// </summary>
        private string _area;
		
		/// <summary>
		/// 被属性对象
		/// </summary>
		private List<Chargefavorable> _ChargeFavorables;			//被sys_ChargeFavorable拥有
		
		/// <summary>
		/// 被属性对象
		/// </summary>
		private List<Chargecontainarea> _ChargeContainAreas;		//被sys_ChargeContainArea拥有
		
		#endregion
		
		#region 公共属性
        
        public int ChargeSchemeID
        {
            get { return _chargeschemeid; }
            set { _chargeschemeid = value; }
        }
        
        public int OperatorID
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }
        
        public string CallDirection
        {
            get { return _calldirection; }
            set { _calldirection = value; }
        }
        
        public string HeadCode
        {
            get { return _headcode; }
            set { _headcode = value; }
        }
        
        public string TargetNum
        {
            get { return _targetnum; }
            set { _targetnum = value; }
        }
        
        public int StartDuration
        {
            get { return _startduration; }
            set { _startduration = value; }
        }
        
        public int StartInterval
        {
            get { return _startinterval; }
            set { _startinterval = value; }
        }
        
        public decimal StartRate
        {
            get { return _startrate; }
            set { _startrate = value; }
        }
        
        public int AfterInterval
        {
            get { return _afterinterval; }
            set { _afterinterval = value; }
        }
        
        public decimal AfterRate
        {
            get { return _afterrate; }
            set { _afterrate = value; }
        }
        
        public int TelephoneTrafficType
        {
            get { return _telephonetraffictype; }
            set { _telephonetraffictype = value; }
        }
        
        public int IsAddLocalCharge
        {
            get { return _isaddlocalcharge; }
            set { _isaddlocalcharge = value; }
        }
        
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }
		
		/// <summary>
		/// Returns the list object itself, not a copy, so adding or removing entries through the
		/// getter changes this scheme's list. Reading it before any assignment gives null, so
		/// callers must check for null or assign a list first.
		/// </summary>
		public List<Chargefavorable> ChargeFavorables
		{
			get { return _ChargeFavorables;}
			set { _ChargeFavorables = value;}
		}
		
		/// <summary>
		/// Same reference behaviour as ChargeFavorables: assigning shares the caller's list, and a
		/// new instance returns null.
		/// </summary>
		public List<Chargecontainarea> ChargeContainAreas
		{
			get { return _ChargeContainAreas;}
			set { _ChargeContainAreas = value;}
		}
		
		#endregion
		
	}

}//end Namespace
