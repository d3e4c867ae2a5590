/*
 * Carries bill sending and balancing settings for month, week and day schedules as plain
 * properties with no checks between them. The flags, cycle values and times are only as consistent
 * as the code that fills them in.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billset：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Billset
    {


        #region Model
        /// <summary>
        /// The Is*Send flags are plain ints with no range enforced here, and a new instance starts
        /// with all three at 0.
        /// </summary>
        private int _ismonthsend;
        private int _isweeksend;
        private int _isdaysend;
        private int _monthbalancecyc;
        private int _monthbalanceday;
        /// <summary>
        /// These DateTime fields are non-nullable, so a time that is never assigned reads back as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _monthbalancetime;
        private DateTime _monthsendtime;
        /// <summary>
        /// The three cycle settings use three different types: MonthBalanceCyc is an int,
        /// WeekBalanceCyc a string and DayBalanceCyc a DateTime, so each must be read and written
        /// as its own type.
        /// </summary>
        private string _weekbalancecyc;
        private DateTime _weekbalancetime;
        private DateTime _weeksendtime;
        private DateTime _daybalancecyc;
        private DateTime _daysendtime;
        public int IsMonthSend
        {
            set { _ismonthsend = value; }
            get { return _ismonthsend; }
        }
        public int IsWeekSend
        {
            set { _isweeksend = value; }
            get { return _isweeksend; }
        }
        public int IsDaySend
        {
            set { _isdaysend = value; }
            get { return _isdaysend; }
        }
        public int MonthBalanceCyc
        {
            set { _monthbalancecyc = value; }
            get { return _monthbalancecyc; }
        }
        /// <summary>
        /// MonthBalanceDay is an int with no bounds, so a day number is stored exactly as given.
        /// </summary>
        public int MonthBalanceDay
        {
            set { _monthbalanceday = value; }
            get { return _monthbalanceday; }
        }
        public DateTime MonthBalanceTime
        {
            set { _monthbalancetime = value; }
            get { return _monthbalancetime; }
        }
        public DateTime MonthSendTime
        {
            set { _monthsendtime = value; }
            get { return _monthsendtime; }
        }
        public string WeekBalanceCyc
        {
            set { _weekbalancecyc = value; }
            get { return _weekbalancecyc; }
        }
        public DateTime WeekBalanceTime
        {
            set { _weekbalancetime = value; }
            get { return _weekbalancetime; }
        }
        public DateTime WeekSendTime
        {
            set { _weeksendtime = value; }
            get { return _weeksendtime; }
        }
        public DateTime DayBalanceCyc
        {
            set { _daybalancecyc = value; }
            get { return _daybalancecyc; }
        }
        public DateTime DaySendTime
        {
            set { _daysendtime = value; }
            get { return _daysendtime; }
        }
        #endregion Model

    }
}
