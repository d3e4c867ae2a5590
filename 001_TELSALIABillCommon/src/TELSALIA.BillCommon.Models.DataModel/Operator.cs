/*
 * Holds one operator's rate settings together with the Operatorfavorable and Chargescheme lists
 * attached to it, all exposed as plain get/set properties. Durations are ints and rates are
 * decimals, in separate fixed-line and Mobile groups, each split into CallOut and CallIn with
 * Start and After values. Nothing here computes a charge from these values. The class is marked
 * Serializable, so runtime serialization walks all its fields, including both lists and whatever
 * they reference.
 */
using System;
using System.Collections.Generic;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Operator。
    /// </summary>
    [Serializable]
    public class Operator
    {
        /// <summary>
        /// The empty constructor leaves OperatorFavorables and ChargeSchemes null, not empty. Code
        /// that iterates them must check for null or assign a list first.
        /// </summary>
        public Operator()
        { }
        #region Model
        private int _operatorid;
        private string _operatorname;
        private string _areacode;
        /// <summary>
        /// Each duration/rate pair is stored independently. For example, setting
        /// CallOutStartDuration to 60 changes no other field, and no range check stops a negative
        /// duration or rate.
        /// </summary>
        private int _calloutstartduration;
        private decimal _calloutstartrate;
        private int _calloutafterduration;
        private decimal _calloutafterrate;
        private int _callinstartduration;
        private decimal _callinstartrate;
        private int _callinafterduration;
        private decimal _callinafterrate;
        /// <summary>
        /// IsFixPhoneCallIn, IsMobileCallIn and IsDefault are ints, not bools, so any integer is
        /// accepted. Which values count as set is decided by the code reading them.
        /// </summary>
        private int _isfixphonecallin;
        private int _mobilecalloutstartduration;
        private decimal _mobilecalloutstartrate;
        private int _mobilecalloutafterduration;
        private decimal _mobilecalloutafterrate;
        private int _mobilecallinstartduration;
        private decimal _mobilecallinstartrate;
        private int _mobilecallinafterduration;
        private decimal _mobilecallinafterrate;
        private int _ismobilecallin;
        private int _isdefault;
        public int OperatorID
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        public string OperatorName
        {
            set { _operatorname = value; }
            get { return _operatorname; }
        }
        public string AreaCode
        {
            set { _areacode = value; }
            get { return _areacode; }
        }
        public int CallOutStartDuration
        {
            set { _calloutstartduration = value; }
            get { return _calloutstartduration; }
        }
        public decimal CallOutStartRate
        {
            set { _calloutstartrate = value; }
            get { return _calloutstartrate; }
        }
        public int CallOutAfterDuration
        {
            set { _calloutafterduration = value; }
            get { return _calloutafterduration; }
        }
        public decimal CallOutAfterRate
        {
            set { _calloutafterrate = value; }
            get { return _calloutafterrate; }
        }
        public int CallInStartDuration
        {
            set { _callinstartduration = value; }
            get { return _callinstartduration; }
        }
        public decimal CallInStartRate
        {
            set { _callinstartrate = value; }
            get { return _callinstartrate; }
        }
        public int CallInAfterDuration
        {
            set { _callinafterduration = value; }
            get { return _callinafterduration; }
        }
        public decimal CallInAfterRate
        {
            set { _callinafterrate = value; }
            get { return _callinafterrate; }
        }
        public int IsFixPhoneCallIn
        {
            set { _isfixphonecallin = value; }
            get { return _isfixphonecallin; }
        }
        public int MobileCallOutStartDuration
        {
            set { _mobilecalloutstartduration = value; }
            get { return _mobilecalloutstartduration; }
        }
        public decimal MobileCallOutStartRate
        {
            set { _mobilecalloutstartrate = value; }
            get { return _mobilecalloutstartrate; }
        }
        public int MobileCallOutAfterDuration
        {
            set { _mobilecalloutafterduration = value; }
            get { return _mobilecalloutafterduration; }
        }
        public decimal MobileCallOutAfterRate
        {
            set { _mobilecalloutafterrate = value; }
            get { return _mobilecalloutafterrate; }
        }
        public int MobileCallInStartDuration
        {
            set { _mobilecallinstartduration = value; }
            get { return _mobilecallinstartduration; }
        }
        public decimal MobileCallInStartRate
        {
            set { _mobilecallinstartrate = value; }
            get { return _mobilecallinstartrate; }
        }
        public int MobileCallInAfterDuration
        {
            set { _mobilecallinafterduration = value; }
            get { return _mobilecallinafterduration; }
        }
        public decimal MobileCallInAfterRate
        {
            set { _mobilecallinafterrate = value; }
            get { return _mobilecallinafterrate; }
        }
        public int IsMobileCallIn
        {
            set { _ismobilecallin = value; }
            get { return _ismobilecallin; }
        }
        public int IsDefault
        {
            set { _isdefault = value; }
            get { return _isdefault; }
        }

        /// <summary>
        /// The setter stores the given list reference rather than a copy. Adds or removes made
        /// later on the caller's list are therefore visible through this property, and the reverse
        /// also holds.
        /// </summary>
        private List<Operatorfavorable> _operatorFavorables;

        public List<Operatorfavorable> OperatorFavorables
        {
            get { return _operatorFavorables; }
            set { _operatorFavorables = value; }
        }

        /// <summary>
        /// Serializing an Operator through runtime serialization also serializes this list, so
        /// every object in it must itself be serializable or serialization fails.
        /// </summary>
        private List<Chargescheme> _chargeSchemes;

        public List<Chargescheme> ChargeSchemes
        {
            get { return _chargeSchemes; }
            set { _chargeSchemes = value; }
        }

        /// <summary>
        /// AreaName is held separately from AreaCode, and setting one does not update the other.
        /// </summary>
        private string _areaname;

        public string AreaName
        {
            get { return _areaname; }
            set { _areaname = value; }
        }

        #endregion Model

    }
}
