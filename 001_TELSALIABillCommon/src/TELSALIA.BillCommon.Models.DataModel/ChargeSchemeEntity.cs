/*
 * Holds one charging-scheme row as plain serializable fields and renders it as a single labelled
 * line through ToString. It carries the same scalar values as Chargescheme but no discount or area
 * lists. Its properties pass values to the fields unchanged, so a new instance holds zeros and
 * nulls until a caller fills it.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    [System.Serializable]
    public class ChargeSchemeEntity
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
        private string _area;

        /// <summary>
        /// The empty constructor leaves every field at its default, so StartRate and AfterRate read
        /// 0 and every string reads null.
        /// </summary>
        public ChargeSchemeEntity()
        {
        }

        /// <summary>
        /// Builds the text by joining labelled fields with full-width commas; a null string adds
        /// nothing after its label rather than throwing. For ChargeSchemeID 5, OperatorID 2,
        /// IsAddLocalCharge 0 and all strings null, the text starts 主键：5，运营商Id：2，通话方向：，开头号码： and
        /// ends 叠加市话：0，地名：，说明：. Duration, interval and rate fields are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return "主键：" + _chargeschemeid.ToString() + "，运营商Id：" + _operatorid.ToString() + "，通话方向：" + _calldirection + "，开头号码：" + _headcode + "，目标号码：" +
                _targetnum + "，话务类型：" + _telephonetraffictype.ToString() + "，叠加市话：" + _isaddlocalcharge.ToString() + "，地名：" + _area + "，说明：" + _remark;
        }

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

        /// <summary>
        /// Rates are decimals stored unrounded; StartDuration, StartInterval and AfterInterval are
        /// ints with no range or ordering check.
        /// </summary>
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

        /// <summary>
        /// An int rather than a bool; ToString prints the number exactly as stored.
        /// </summary>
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

        #endregion

    }
}
