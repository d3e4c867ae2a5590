/*
 * Holds one favorable-rate row tied to an operator by OperatorID. It has a StartDate/EndDate
 * window, four decimal rates and two int flags, each stored and returned unchanged by its
 * property. Instances go into Operator.OperatorFavorables, and the Serializable attribute lets
 * them be serialized along with that list.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Operatorfavorable。
    /// </summary>
    [Serializable]
    public class Operatorfavorable
    {
        public Operatorfavorable()
        { }
        #region Model
        private int _operatorfavorableid;
        /// <summary>
        /// OperatorID is a plain int. Adding this object to an Operator's list does not set it, so
        /// the caller must keep it consistent with the owning operator.
        /// </summary>
        private int _operatorid;
        /// <summary>
        /// Both dates are non-nullable and default to DateTime.MinValue. Nothing here checks that
        /// StartDate is not after EndDate, so a reversed window is stored as given.
        /// </summary>
        private DateTime _startdate;
        private DateTime _enddate;
        private decimal _calloutstartrate;
        private decimal _calloutafterrate;
        private decimal _callinstartrate;
        private decimal _callinafterrate;
        private int _iscallin;
        private int _favorabletype;
        public int OperatorFavorableID
        {
            set { _operatorfavorableid = value; }
            get { return _operatorfavorableid; }
        }
        public int OperatorID
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        public DateTime StartDate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }
        public DateTime EndDate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }
        public decimal CallOutStartRate
        {
            set { _calloutstartrate = value; }
            get { return _calloutstartrate; }
        }
        public decimal CallOutAfterRate
        {
            set { _calloutafterrate = value; }
            get { return _calloutafterrate; }
        }
        public decimal CallInStartRate
        {
            set { _callinstartrate = value; }
            get { return _callinstartrate; }
        }
        public decimal CallInAfterRate
        {
            set { _callinafterrate = value; }
            get { return _callinafterrate; }
        }
        public int IsCallIn
        {
            set { _iscallin = value; }
            get { return _iscallin; }
        }
        public int FavorableType
        {
            set { _favorabletype = value; }
            get { return _favorabletype; }
        }
        #endregion Model

    }
}
