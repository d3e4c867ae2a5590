/*
 * Holds one administrator as a plain property bag. Each property reads and writes its own private
 * field, with no validation, conversion or side effects, so callers get back exactly what they
 * stored. The strings and the two DataTable references start as null, and AdminID starts at 0
 * until assigned.
 */
using System.Data;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Admin：实体类(管理员)
    /// </summary>
    public class Admin
    {

        #region Model
        private int _adminID;
        private string _userName;
        private string _trueName;
        private string _passWord;
        private string _email;
        private string _functionAuthority;
        private string _telephoneTrafficAuthority;
        /// <summary>
        /// Both DataTable fields hold references, not copies. The getter returns the same instance
        /// the setter received, so a change made through one holder's table shows in every other
        /// holder of that table.
        /// </summary>
        private DataTable _authorityEmployeeData;
        private DataTable _authorityDepartmentData;
        /// <summary>
        /// AdminID is a plain int that defaults to 0, so an instance whose ID was never set looks
        /// the same as one set to 0.
        /// </summary>
        public int AdminID
        {
            set { _adminID = value; }
            get { return _adminID; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            set { _userName = value; }
            get { return _userName; }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string TrueName
        {
            set { _trueName = value; }
            get { return _trueName; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            // The value is stored and returned exactly as given; this class applies no
            // transformation to it.
            set { _passWord = value; }
            get { return _passWord; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// 功能权限
        /// </summary>
        public string FunctionAuthority
        {
            // FunctionAuthority is held as one string that this class never parses, so its format
            // is defined wherever it is written or read.
            set { _functionAuthority = value; }
            get { return _functionAuthority; }
        }
        /// <summary>
        /// 话务权限
        /// </summary>
        public string TelephoneTrafficAuthority
        {
            set { _telephoneTrafficAuthority = value; }
            get { return _telephoneTrafficAuthority; }
        }
        /// <summary>
        /// 有权限查看的员工（不存库）
        /// </summary>
        public DataTable AuthorityEmployeeData
        {
            // Per its summary, this table and AuthorityDepartmentData are not stored in the
            // database. Both stay null until a caller assigns a table.
            set { _authorityEmployeeData = value; }
            get { return _authorityEmployeeData; }
        }
        /// <summary>
        /// 有权限查看的部门（不存库）
        /// </summary>
        public DataTable AuthorityDepartmentData
        {
            set { _authorityDepartmentData = value; }
            get { return _authorityDepartmentData; }
        }
        #endregion Model

    }
}
