/*
 * Holds one discount entry for a scheme: a scheme ID, a date range, two rates and a type code, all
 * kept in plain serializable fields. The properties pass values straight through, so the class
 * accepts an EndDate earlier than StartDate, a type outside the listed codes, and any rate,
 * including a negative one.
 */
#region Using Directives

using System;

#endregion 

namespace TELSALIA.BillCommon.Models.DataModel 
{
	/// <summary>
	/// 子表sys_ChargeFavorable映射对象
	/// </summary>
	[System.Serializable]
	public class Chargefavorable
	{

		#region 成员变量
        
		private int _chargefavorableid;
		/// <summary>
		/// Links back to a scheme only through this int; a Chargescheme that lists this entry
		/// neither sets nor checks it.
		/// </summary>
		private int _chargeschemeid;
		/// <summary>
		/// Unset dates read DateTime.MinValue, and nothing compares the start date with the end
		/// date.
		/// </summary>
		private DateTime _startdate;
		private DateTime _enddate;
		private decimal _startrate;
		private decimal _afterrate;
		private int _favorabletype;
		
		#endregion
		
		#region 公共属性

        /// <summary>
        /// 主键
        /// </summary>
        public int ChargeFavorableID
        {
            get { return _chargefavorableid; }
            set { _chargefavorableid = value; }
        }

        /// <summary>
        /// 资费方案id
        /// </summary>
        public int ChargeSchemeID
        {
            get { return _chargeschemeid; }
            set { _chargeschemeid = value; }
        }

        /// <summary>
        /// 优惠开始日期
        /// </summary>
        public DateTime StartDate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }

        /// <summary>
        /// 优惠结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }

        /// <summary>
        /// 开始资费
        /// </summary>
        public decimal StartRate
        {
            get { return _startrate; }
            set { _startrate = value; }
        }

        /// <summary>
        /// 后续资费
        /// </summary>
        public decimal AfterRate
        {
            get { return _afterrate; }
            set { _afterrate = value; }
        }

        /// <summary>
        /// 优惠类型
        /// 1-每周优惠 2-每月优惠 3-全时段优惠
        /// </summary>
        public int FavorableType
        {
            // An int with no enum behind it, so any value is stored, not just 1, 2 or 3.
            get { return _favorabletype; }
            set { _favorabletype = value; }
        }

        #endregion
		
	}

}//end Namespace
