/*
 * Records one recharge for an employee: which employee and department, the extension, employee
 * number and name, the date and amount, the call charge and balance involved, the operator, and a
 * reserved file field. The class only carries values; it neither computes the balance nor looks
 * anything up.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// RechargeLog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class RechargeLog
    {

        #region Model
        private int _rechargeLogID;
        /// <summary>
        /// EmployeeID and DepartmentID sit beside copied employee number, name and extension;
        /// nothing here keeps the copies in step with the IDs, so the record keeps whatever was
        /// written.
        /// </summary>
        private int _employeeID;
        private int _departmentID;
        private string _extensionNum;
        private string _employeeNumber;
        private string _employeeName;
        private DateTime _rechargeDate;
        /// <summary>
        /// The three amounts are independent decimals; for example, a recharge of 100 with a call
        /// charge of 30 does not set BalanceCharge to 70 or to any value, so callers compute and
        /// assign it.
        /// </summary>
        private decimal _rechargeCharge;
        private decimal _callCharge;
        private decimal _balanceCharge;
        private string _rechargeUser;
        private string _reservedFile;
        public int RechargeLogID
        {
            set { _rechargeLogID = value; }
            get { return _rechargeLogID; }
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
        public string ExtensionNum
        {
            set { _extensionNum = value; }
            get { return _extensionNum; }
        }
        public string EmployeeNumber
        {
            set { _employeeNumber = value; }
            get { return _employeeNumber; }
        }
        public string EmployeeName
        {
            set { _employeeName = value; }
            get { return _employeeName; }
        }
        public DateTime RechargeDate
        {
            set { _rechargeDate = value; }
            get { return _rechargeDate; }
        }
        public decimal RechargeCharge
        {
            set { _rechargeCharge = value; }
            get { return _rechargeCharge; }
        }
        public decimal CallCharge
        {
            set { _callCharge = value; }
            get { return _callCharge; }
        }
        public decimal BalanceCharge
        {
            set { _balanceCharge = value; }
            get { return _balanceCharge; }
        }
        public string RechargeUser
        {
            set { _rechargeUser = value; }
            get { return _rechargeUser; }
        }
        public string ReservedFile
        {
            set { _reservedFile = value; }
            get { return _reservedFile; }
        }
        #endregion Model

    }
}
