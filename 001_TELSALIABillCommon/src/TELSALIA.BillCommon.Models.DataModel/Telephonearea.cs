/*
 * Holds one area-code record as a mutable set of properties, each backed by its own field and
 * assigned with no checks, so empty or null strings are kept as given.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class Telephonearea
    {
        private int _telephoneareaid;
        private string _areacode;
        private string _area;
        private string _areaname;
        /// <summary>
        /// Reads DateTime.MinValue until a caller assigns it.
        /// </summary>
        private DateTime _updateTime;

        #region 属性
        public int TelephoneAreaID
        {
            get { return _telephoneareaid; }
            set { _telephoneareaid = value; }
        }
        public string AreaCode
        {
            get { return _areacode; }
            set { _areacode = value; }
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
        #endregion

    }
}
