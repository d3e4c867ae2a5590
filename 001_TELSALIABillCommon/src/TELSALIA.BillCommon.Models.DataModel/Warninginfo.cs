/*
 * Holds one warning setting: a type, an IsStart switch, BalanceDay and WarningDuration counts,
 * four receiver switches, a subject and content, and an optional effective window. IsAdminReceive,
 * IsDeptReceive, IsEmployeeReceive and IsOtherReceive are separate ints and can each be set
 * independently. All properties are plain pass-throughs, so sending a warning and testing whether
 * a time falls in the window are done by other code.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Warninginfo。
    /// </summary>
    public class Warninginfo
    {
        public Warninginfo()
        { }
        #region Model
        private int _warningtype;
        private int _isstart;
        private int _balanceday;
        private int _warningduration;
        private int _isadminreceive;
        private int _isdeptreceive;
        private int _isemployeereceive;
        private int _isotherreceive;
        private string _subject;
        private string _content;
        public int WarningType
        {
            set { _warningtype = value; }
            get { return _warningtype; }
        }
        public int IsStart
        {
            set { _isstart = value; }
            get { return _isstart; }
        }
        public int BalanceDay
        {
            set { _balanceday = value; }
            get { return _balanceday; }
        }
        public int WarningDuration
        {
            set { _warningduration = value; }
            get { return _warningduration; }
        }
        public int IsAdminReceive
        {
            set { _isadminreceive = value; }
            get { return _isadminreceive; }
        }
        public int IsDeptReceive
        {
            set { _isdeptreceive = value; }
            get { return _isdeptreceive; }
        }
        public int IsEmployeeReceive
        {
            set { _isemployeereceive = value; }
            get { return _isemployeereceive; }
        }
        public int IsOtherReceive
        {
            set { _isotherreceive = value; }
            get { return _isotherreceive; }
        }
        public string Subject
        {
            set { _subject = value; }
            get { return _subject; }
        }
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }

        /// <summary>
        /// TakeEffectDay is a string and is neither parsed nor checked against the start and end
        /// times.
        /// </summary>
        private string takeEffectDay;

        public string TakeEffectDay
        {
            get { return takeEffectDay; }
            set { takeEffectDay = value; }
        }

        /// <summary>
        /// The start and end times are nullable, so an unset bound reads null. Nothing here checks
        /// that a set start is not after a set end.
        /// </summary>
        private DateTime? takeEffectStartTime;

        public DateTime? TakeEffectStartTime
        {
            get { return takeEffectStartTime; }
            set { takeEffectStartTime = value; }
        }

        private DateTime? takeEffectEndTime;

        public DateTime? TakeEffectEndTime
        {
            get { return takeEffectEndTime; }
            set { takeEffectEndTime = value; }
        }
        #endregion Model

    }
}
