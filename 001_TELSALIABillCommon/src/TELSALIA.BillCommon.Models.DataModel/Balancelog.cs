/*
 * Records one balance change: the employee and department it belongs to, the call record behind
 * it, and the amounts before and after the charge. All members are plain pass-through properties,
 * so the arithmetic link between the three money fields is left to whoever fills them in.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Balancelog：实体类(余额变动日志)
    /// </summary>
    public class Balancelog
    {

        #region Model
        private int _balanceLogID;
        /// <summary>
        /// LogDate is DateTime.MinValue until set, so an unassigned log shows that value as its
        /// time.
        /// </summary>
        private DateTime _logDate;
        private int _employeeID;
        private int _departmentID;
        /// <summary>
        /// CallRecordID is an int here, while CallInOutRecord keeps its CallRecordID as a string,
        /// so matching the two needs a conversion.
        /// </summary>
        private int _callRecordID;
        /// <summary>
        /// EmployeeNumber and DepartmentName are stored as text next to EmployeeID and
        /// DepartmentID; nothing here keeps the text matching the IDs.
        /// </summary>
        private string _employeeNumber;
        private string _departmentName;
        /// <summary>
        /// The money fields use decimal, which holds amounts such as 0.10 exactly. Following the
        /// summaries' wording, a balance of 50.00 before and a charge of 1.20 would give 48.80
        /// after, but this class neither computes nor checks that.
        /// </summary>
        private decimal _beforeBalance;
        private decimal _charge;
        private decimal _afterBalance;
        public int BalanceLogID
        {
            set { _balanceLogID = value; }
            get { return _balanceLogID; }
        }
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime LogDate
        {
            set { _logDate = value; }
            get { return _logDate; }
        }
        public int EmployeeID
        {
            set { _employeeID = value; }
            get { return _employeeID; }
        }
        public int DepartmentID
        {
            set { _departmentID = value; }
            get { return _departmentID; }
        }
        /// <summary>
        /// 话单ID
        /// </summary>
        public int CallRecordID
        {
            set { _callRecordID = value; }
            get { return _callRecordID; }
        }
        /// <summary>
        /// 员工编号
        /// </summary>
        public string EmployeeNumber
        {
            set { _employeeNumber = value; }
            get { return _employeeNumber; }
        }
        public string DepartmentName
        {
            set { _departmentName = value; }
            get { return _departmentName; }
        }
        /// <summary>
        /// 扣费前余额
        /// </summary>
        public decimal BeforeBalance
        {
            set { _beforeBalance = value; }
            get { return _beforeBalance; }
        }
        /// <summary>
        /// 本次话费
        /// </summary>
        public decimal Charge
        {
            set { _charge = value; }
            get { return _charge; }
        }
        /// <summary>
        /// 扣费后余额
        /// </summary>
        public decimal AfterBalance
        {
            set { _afterBalance = value; }
            get { return _afterBalance; }
        }
        #endregion Model

    }
}
