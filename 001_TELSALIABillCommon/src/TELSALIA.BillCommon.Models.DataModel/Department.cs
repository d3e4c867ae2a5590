/*
 * Describes one department with its monthly charge limit, balance and usage, its warning settings
 * and a link to a parent department. The class only stores values: it computes nothing and checks
 * nothing, so limit, usage and balance stay consistent only if the code that fills them keeps them
 * so.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Department：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Department
    {

        #region Model
        private int _departmentid;
        private string _departmentname;
        private string _email;
        /// <summary>
        /// The three monthly amounts are independent decimals; for example, a limit of 500 and a
        /// use of 120 leave MonthBalance unchanged until someone sets it, since nothing here
        /// subtracts one from the other.
        /// </summary>
        private decimal _monthchargelimit;
        /// <summary>
        /// OperationWarning and PercentWarning are int settings whose codes are not defined here,
        /// while LimitPercent is a decimal and so can hold fractional values.
        /// </summary>
        private int _operationwarning;
        private int _percentwarning;
        private decimal _limitpercent;
        private decimal _monthbalance;
        private decimal _monthchargeuse;
        private int _parentDepartmentID;
        private string _departmentGUID;
        public int DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        public string DepartmentName
        {
            set { _departmentname = value; }
            get { return _departmentname; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        public decimal MonthChargeLimit
        {
            set { _monthchargelimit = value; }
            get { return _monthchargelimit; }
        }
        public int OperationWarning
        {
            set { _operationwarning = value; }
            get { return _operationwarning; }
        }
        public int PercentWarning
        {
            set { _percentwarning = value; }
            get { return _percentwarning; }
        }
        public decimal LimitPercent
        {
            set { _limitpercent = value; }
            get { return _limitpercent; }
        }
        public decimal MonthBalance
        {
            set { _monthbalance = value; }
            get { return _monthbalance; }
        }
        public decimal MonthChargeUse
        {
            set { _monthchargeuse = value; }
            get { return _monthchargeuse; }
        }
        /// <summary>
        /// 上级部门ID
        /// </summary>
        public int ParentDepartmentID
        {
            set { _parentDepartmentID = value; }
            get { return _parentDepartmentID; }
        }
        public string DepartmentGUID
        {
            set { _departmentGUID = value; }
            get { return _departmentGUID; }
        }
        #endregion Model

    }
}
