/*
 * Pairs one scheme ID with one area ID as a serializable two-int record. Both IDs default to 0 and
 * the properties pass values through unchanged, so nothing here checks that either ID exists or
 * that a pair is unique.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// 子表sys_ChargeContainArea映射对象
	/// </summary>
	[System.Serializable]
	public class Chargecontainarea
	{		
		
		#region 成员变量
       
		private int _chargeschemeid;
		private int _telephoneareaid;
        		
		#endregion
		
		#region 公共属性
		
        public int ChargeSchemeID
        {
            get { return _chargeschemeid; }
            set { _chargeschemeid = value; }
        }
        
        public int TelephoneAreaID
        {
            get { return _telephoneareaid; }
            set { _telephoneareaid = value; }
        }
		
		#endregion
		
	}
}//end Namespace
