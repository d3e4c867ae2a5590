/*
 * Holds one area record as a plain mutable bag of values. Each public property reads and writes
 * its own private field with no checks, so null or any string passes through unchanged and nothing
 * ties HeadCode, Area and AreaName together.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Unlike several sibling models, this class has no [Serializable] attribute.
    /// </summary>
    public class Mobilarea
    {
        private int _mobilareaid;
        private string _headcode;
        private string _area;
        private string _areaname;
        /// <summary>
        /// Stays DateTime.MinValue until a caller assigns it, because no initializer sets it.
        /// </summary>
        private DateTime _updateTime;
        private string _ISP;   //运营商

        #region 属性
        public int MobilAreaID
        {
            get { return _mobilareaid; }
            set { _mobilareaid = value; }
        }
        public string HeadCode
        {
            get { return _headcode; }
            set { _headcode = value; }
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
        public DateTime UpdateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }
        public string ISP
        {
            get { return _ISP; }
            set { _ISP = value; }
        }
        #endregion

    }
}
