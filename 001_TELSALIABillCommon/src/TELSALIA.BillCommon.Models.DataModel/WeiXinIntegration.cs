/*
 * Stores one company's integration settings: an ID, a name and five int flags. Each flag is a
 * plain int, not a bool, so nothing here limits it to 0 or 1.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    [Serializable]
    public class WeiXinIntegration
    {
        /// <summary>
        /// All five flag fields start at 0 for a new instance.
        /// </summary>
        private int _companyID;
        private string _companyName;
        /// <summary>
        /// Any int is stored as given, so code reading these flags must decide how values other
        /// than 0 and 1 are treated.
        /// </summary>
        private int _isstart;
        private int _iscallout;
        private int _iscallin;
        private int _ismisscall;
        private int _isWarning;

        /// <summary>
        /// 公司ID
        /// </summary>
        public int CompanyID
        {
            get { return _companyID; }
            set { _companyID = value; }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        /// <summary>
        /// 是否启动计费
        /// </summary>
        public int IsStart
        {
            get { return _isstart; }
            set { _isstart = value; }
        }

        /// <summary>
        /// 整合呼出计费
        /// </summary>
        public int IsCallOut
        {
            get { return _iscallout; }
            set { _iscallout = value; }
        }

        /// <summary>
        /// 整合呼入计费
        /// </summary>
        public int IsCallIn
        {
            get { return _iscallin; }
            set { _iscallin = value; }
        }

        /// <summary>
        /// 整合未接计费
        /// </summary>
        public int IsMissCall
        {
            get { return _ismisscall; }
            set { _ismisscall = value; }
        }
        /// <summary>
        /// 接受告警信息
        /// </summary>
        public int IsWarning
        {
            get { return _isWarning; }
            set { _isWarning = value; }
        }
    }
}
