/*
 * Reads and writes administrator accounts in the d_admin table, and their links to employees or
 * departments in d_AuthorityEmployee, on MySQL through the connection string held in CnString.
 * Single-row inserts, updates and key lookups bind values as ?-prefixed MySqlParameters. The list,
 * delete and scalar methods instead append caller-supplied SQL text after WHERE, ORDER BY or into
 * the select list as given. Write methods share one convention: a non-zero result from the
 * executor means failure, and the message is then copied from LastException into strReturn. The
 * two methods that replace authority links run a delete followed by inserts inside one
 * serializable transaction. They roll back at the first failing statement and commit only when
 * every statement succeeded.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;

using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IAdminService. Each method builds and runs its own statement through CnString, so
    /// an instance carries no other state between calls.
    /// </summary>
    public class AdminService : IAdminService
    {
        /// <summary>
        /// Connection string passed to every executor, reader and recordset call. The parameterless
        /// constructor leaves it null, so it must be assigned through CnString before any query
        /// runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public AdminService()
        {

        }

        public AdminService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">Admin model</param>
        /// <param name="strReturn">出错信息</param>
        public object Add(Admin model, out string strReturn)
        {
            // strReturn stays empty on success and is filled only when the insert yields no
            // identity value.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            
            strSql.Append("insert into d_admin(");
            strSql.Append("UserName,TrueName,PassWord,Email,FunctionAuthority,TelephoneTrafficAuthority");
            strSql.Append(") values (");
            strSql.Append("?UserName,?TrueName,?PassWord,?Email,?FunctionAuthority,?TelephoneTrafficAuthority");
            // The second statement runs in the same command and returns the AUTO_INCREMENT value
            // just generated, which ExecuteScalar hands back as the method result; AdminID is
            // therefore never inserted explicitly.
            strSql.Append(");select @@IDENTITY ");
            // Each value is passed through CommValidate.ConvertEmptyOrNull before it is bound, and
            // the VarChar sizes here are the same ones Update declares.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrueName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?FunctionAuthority", MySqlDbType.VarChar,200),
					new MySqlParameter("?TelephoneTrafficAuthority", MySqlDbType.VarChar,200)};

            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Email);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.FunctionAuthority);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficAuthority);

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null or empty scalar counts as failure: the error text comes from
            // MySqlExecuter.LastException, and the caller receives null instead of an identity.
            if (obj == null || obj.ToString() == "")
            {
                strReturn = MySqlExecuter.LastException.Message;
                obj = null;
            }

            return obj;
        }

        /// <summary>
        /// Replaces the whole set of employee links for one admin inside one serializable
        /// transaction. An empty idList commits only the delete and leaves the admin with no links.
        /// </summary>
        public bool AddFunctionAuthority(int AdminID, List<string> idList)
        {
            bool isSave = true;
            Database.MySqlTrans myTrans = new Database.MySqlTrans();
            myTrans.BeginTrans(CnString, IsolationLevel.Serializable);
            // AdminID is an int, so formatting it straight into the statement yields only digits.
            string sql = string.Format("delete from d_AuthorityEmployee where AdminID={0}",AdminID);

            // The executor returns 0 for success; any other value aborts the replacement before
            // any insert runs.
            if (myTrans.ExecuteSQL(sql) != 0)
            {
                myTrans.RollbackTrans();
                return false;
            }
            foreach (string id in idList)
            {
                // Each employee id is escaped and quoted; a null entry becomes a row with an
                // empty-string EmployeeID.
                sql = string.Format("insert into d_AuthorityEmployee(AdminID,EmployeeID)values({0},'{1}')", AdminID, MySqlHelper.EscapeString(id ?? ""));
                // The first failing insert also rolls back the earlier delete, and the loop stops
                // so no further statement runs on the rolled-back transaction.
                if (myTrans.ExecuteSQL(sql) != 0)
                {
                    myTrans.RollbackTrans();
                    isSave = false;
                    break;
                }
            }
            if (isSave)
            {
                // The return value now depends on the commit itself, so a failed commit still
                // reports false.
                isSave = myTrans.CommitTrans();
            }

            return isSave;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Admin model</param>
        /// <param name="strReturn">出错信息</param>
        /// <returns>执行结果，0表示成功</returns>
        public int Update(Admin model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_admin set ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" TrueName = ?TrueName , ");
            strSql.Append(" PassWord = ?PassWord , ");
            strSql.Append(" Email = ?Email , ");
            strSql.Append(" FunctionAuthority = ?FunctionAuthority , ");
            strSql.Append(" TelephoneTrafficAuthority = ?TelephoneTrafficAuthority  ");
            // The row is chosen by the model's AdminID and all six other columns are overwritten,
            // so a caller must supply every field, not just the changed ones.
            strSql.Append(" where AdminID=?AdminID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrueName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?FunctionAuthority", MySqlDbType.VarChar,200),
					new MySqlParameter("?TelephoneTrafficAuthority", MySqlDbType.VarChar,200)};

            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AdminID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Email);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.FunctionAuthority);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficAuthority);


            // Returns the executor's code unchanged: 0 on success; any other value also copies
            // LastException.Message into strReturn.
            int num = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (num != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// Applies one authority setting to many admins at once. AdminIDList is a comma-separated
        /// id string and EmployeeIDList holds the links every listed admin receives. EmployeeIDList
        /// must not be null because its Count is read.
        /// </summary>
        public bool Updates(string FunctionAuthority,string TelephoneTrafficAuthority,string AdminIDList, List<string> EmployeeIDList, out string strReturn)
        {
            bool isSave = true;
            strReturn = string.Empty;
            List<string> sqlList = new List<string>();
            // Builds the IN list by trimming, escaping and quoting each id, so "3, 7" becomes
            // '3','7'. A null AdminIDList throws here from Split.
            string AdminIDIn = "'" + string.Join("','", Array.ConvertAll(AdminIDList.Split(','), s => MySqlHelper.EscapeString(s.Trim()))) + "'";
            // A null FunctionAuthority leaves that column untouched and updates only
            // TelephoneTrafficAuthority. In both branches a null TelephoneTrafficAuthority is
            // stored as an empty string.
            if (FunctionAuthority == null)
            {
                sqlList.Add(string.Format("update d_admin set TelephoneTrafficAuthority='{0}' where AdminID in({1})", MySqlHelper.EscapeString(TelephoneTrafficAuthority ?? ""), AdminIDIn));
            }
            else
            {
                sqlList.Add(string.Format("update d_admin set FunctionAuthority = '{0}' ,TelephoneTrafficAuthority='{1}' where AdminID in({2})", MySqlHelper.EscapeString(FunctionAuthority), MySqlHelper.EscapeString(TelephoneTrafficAuthority ?? ""), AdminIDIn));
            }
            // Existing links for every listed admin are cleared before the new ones are inserted,
            // so the outcome is a full replacement rather than a merge.
            sqlList.Add(string.Format("delete from d_AuthorityEmployee where AdminID in({0})", AdminIDIn));
            // This second split keeps any surrounding spaces; each id is trimmed only when its
            // insert is built.
            string[] AdminIDArry = AdminIDList.Split(new char[]{ ','});

            // Inserts form the cross product of admins and employees: two admin ids and three
            // employee ids yield six insert statements. An empty list leaves only the update and
            // the delete.
            if (EmployeeIDList.Count > 0)
            {
                for (int i = 0; i < AdminIDArry.Length; i++)
                {
                    foreach (string id in EmployeeIDList)
                    {
                        sqlList.Add(string.Format("insert into d_AuthorityEmployee(AdminID,EmployeeID)values('{0}','{1}')", MySqlHelper.EscapeString(AdminIDArry[i].Trim()), MySqlHelper.EscapeString(id ?? "")));
                    }
                }
            }
            
            // Every statement is built before the transaction opens, so no connection is held
            // while the strings are assembled.
            Database.MySqlTrans myTrans = new Database.MySqlTrans();
            myTrans.BeginTrans(CnString, IsolationLevel.Serializable);
                        
            foreach (string sql in sqlList)
            {
                // Statements run in list order: update, delete, then inserts. The first non-zero
                // result rolls everything back, and its error text comes from the transaction's
                // own LastException rather than MySqlExecuter's.
                if (myTrans.ExecuteSQL(sql) != 0)
                {
                    myTrans.RollbackTrans();
                    isSave = false;
                    strReturn = myTrans.LastException.Message;
                    break;
                }
            }
            if (isSave)
            {
                // Reached only when every statement succeeded; the commit result becomes the
                // return value.
                isSave = myTrans.CommitTrans();
            }
                       
            return isSave;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_admin ");
            // A blank condition appends no WHERE, so the statement removes every row of d_admin.
            // The condition text is used verbatim as SQL and must not be null, because Trim is
            // called on it.
            if (condition.Trim() != "")
                strSql.Append(" where " + condition);

            int num = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (num != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// Follows the same rules as Delete but targets the admin-employee link table, so a blank
        /// condition clears every link.
        /// </summary>
        public int DeleteAuthority(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_AuthorityEmployee ");
            if (condition.Trim() != "")
                strSql.Append(" where " + condition);

            int num = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (num != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// 根据主键判断是否存在某id
        /// </summary>
        public bool Exists(int AdminID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdminID) from d_admin");
            strSql.Append(" where ");
            strSql.Append(" AdminID = ?AdminID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32)			};
            parameters[0].Value = AdminID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // COUNT always returns a number, so any value other than "0" means at least one row
            // has that AdminID.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 根据用户名判断是否存在
        /// </summary>
        public bool ExistsUserName(string UserName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdminID) from d_admin");
            strSql.Append(" where ");
            strSql.Append(" UserName = ?UserName  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar)			};
            parameters[0].Value = UserName;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A count above zero means some row already uses that name.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获得查询出来的单个值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // filedName goes into the select list as raw SQL, so it may be a column or an
            // expression. ExecuteScalar returns the first column of the first row, and an empty
            // condition, which must not be null, reads from the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_admin ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// Works like the two-argument overload, plus an ORDER BY clause that decides which row's
        /// value comes first when several rows match.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_admin ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Admin GetModel(int AdminID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdminID, UserName, TrueName, PassWord, Email, FunctionAuthority, TelephoneTrafficAuthority  ");
            strSql.Append("  from d_admin ");
            strSql.Append(" where AdminID=?AdminID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32)			};
            parameters[0].Value = AdminID;

            Admin model = new Admin();
            // The using block disposes the reader on both return paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (dataReader.Read())
                {

                    // Each column is copied only when it is not null and its text is not empty.
                    // DBNull converts to an empty string, so NULL columns leave the Admin defaults
                    // in place.
                    if (dataReader["AdminID"] != null && dataReader["AdminID"].ToString() != "")
                    {
                        model.AdminID = int.Parse(dataReader["AdminID"].ToString());
                    }
                    if (dataReader["UserName"] != null && dataReader["UserName"].ToString() != "")
                    {
                        model.UserName = dataReader["UserName"].ToString();
                    }
                    if (dataReader["TrueName"] != null && dataReader["TrueName"].ToString() != "")
                    {
                        model.TrueName = dataReader["TrueName"].ToString();
                    }
                    if (dataReader["PassWord"] != null && dataReader["PassWord"].ToString() != "")
                    {
                        model.PassWord = dataReader["PassWord"].ToString();
                    }
                    if (dataReader["Email"] != null && dataReader["Email"].ToString() != "")
                    {
                        model.Email = dataReader["Email"].ToString();
                    }
                    if (dataReader["FunctionAuthority"] != null && dataReader["FunctionAuthority"].ToString() != "")
                    {
                        model.FunctionAuthority = dataReader["FunctionAuthority"].ToString();
                    }
                    if (dataReader["TelephoneTrafficAuthority"] != null && dataReader["TelephoneTrafficAuthority"].ToString() != "")
                    {
                        model.TelephoneTrafficAuthority = dataReader["TelephoneTrafficAuthority"].ToString();
                    }

                    return model;
                }
                else
                {
                    // No matching row gives null, not an empty Admin, so callers must check the
                    // result before use.
                    return null;
                }
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Admin GetModel(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdminID, UserName, TrueName, PassWord, Email, FunctionAuthority, TelephoneTrafficAuthority  ");
            strSql.Append("  from d_admin ");
            // strWhere is inserted verbatim; when it matches several rows, only the first row read
            // becomes the model.
            if (strWhere.ToString().Length > 0)
                strSql.AppendFormat(" where {0}", strWhere);
            Admin model = new Admin();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString))
            {
                // Returns null both when no reader was obtained and when no row matches.
                if (dataReader != null && dataReader.Read())
                {

                    if (dataReader["AdminID"] != null && dataReader["AdminID"].ToString() != "")
                    {
                        model.AdminID = int.Parse(dataReader["AdminID"].ToString());
                    }
                    if (dataReader["UserName"] != null && dataReader["UserName"].ToString() != "")
                    {
                        model.UserName = dataReader["UserName"].ToString();
                    }
                    if (dataReader["TrueName"] != null && dataReader["TrueName"].ToString() != "")
                    {
                        model.TrueName = dataReader["TrueName"].ToString();
                    }
                    if (dataReader["PassWord"] != null && dataReader["PassWord"].ToString() != "")
                    {
                        model.PassWord = dataReader["PassWord"].ToString();
                    }
                    if (dataReader["Email"] != null && dataReader["Email"].ToString() != "")
                    {
                        model.Email = dataReader["Email"].ToString();
                    }
                    if (dataReader["FunctionAuthority"] != null && dataReader["FunctionAuthority"].ToString() != "")
                    {
                        model.FunctionAuthority = dataReader["FunctionAuthority"].ToString();
                    }
                    if (dataReader["TelephoneTrafficAuthority"] != null && dataReader["TelephoneTrafficAuthority"].ToString() != "")
                    {
                        model.TelephoneTrafficAuthority = dataReader["TelephoneTrafficAuthority"].ToString();
                    }

                    return model;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The condition text follows WHERE verbatim; a blank one returns every admin row with
            // all columns.
            strSql.Append("select * FROM d_admin");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset runs the query when opened and exposes the result through its
            // DataTable.
            MySqlRecordset rd = new MySqlRecordset();
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
        }

        public DataTable GetDataTableAuthority(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns only the linked EmployeeID column; the condition refers to
            // d_AuthorityEmployee columns such as AdminID.
            strSql.Append("select EmployeeID FROM d_AuthorityEmployee");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rd = new MySqlRecordset();
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
        }

        public DataTable GetDataTableAuthority_Name(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join drops links whose EmployeeID has no d_Employee row. The condition can
            // use the aliases AuthorityEmployee and Employee.
            strSql.Append("select Employee.EmployeeID,Employee.EmployeeName,Employee.ExtensionNum FROM d_AuthorityEmployee as AuthorityEmployee inner join d_Employee as Employee on Employee.EmployeeID=AuthorityEmployee.EmployeeID");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rd = new MySqlRecordset();
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
        }

        public DataTable GetDataTableAuthority_Name_D(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins the same link column against DepartmentID, so link rows whose EmployeeID value
            // equals a department id come back as departments. The condition can use the aliases
            // AuthorityEmployee and Department.
            strSql.Append("select Department.DepartmentID,Department.DepartmentName FROM d_AuthorityEmployee as AuthorityEmployee inner join d_department as Department on Department.DepartmentID=AuthorityEmployee.EmployeeID");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rd = new MySqlRecordset();
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
        }

        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {
            // Hands the neighbour lookup to MySqlDatabase with this instance's connection and
            // turns a null result into an empty string.
            object tmpResult = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type,CnString);
            return tmpResult != null ? tmpResult.ToString() : "";
        }

        /// <summary>
        /// 数据库连接测试
        /// </summary>
        /// <param name="connstring">连接字符串</param>
        public bool ConnectionTest(string connstring)
        {
            // Uses the connection string passed in, not CnString, so a string can be checked
            // before it is stored.
            return MySqlDatabase.TestConnection(connstring);
        }
        /// <summary>
        /// 修改表 添加列
        /// </summary>
        public int AlterTable(string table, string field, out string strReturn)
        {
            strReturn = "";
            StringBuilder strSql = new StringBuilder();
            // Table and column names go in verbatim, and the new column is always varchar(50); the
            // return follows the 0-on-success convention.
            strSql.AppendFormat("alter table {0} add {1} varchar(50)", table, field);
            int num = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (num != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return num;
        }


        #endregion  BasicMethod

        #region ExtensionMethod

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Data.DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages start at 1 and become a zero-based row offset: page 3 of size 20 gives offset
            // 40 and the clause limit 40,20.
            int Cindex = (PageIndex - 1) * PageSize;
            string str_where = "";
            if (!string.IsNullOrEmpty(Where)) { str_where = " Where " + Where; }
            // No ORDER BY is added, so the rows on each page follow whatever order the server
            // returns.
            string sql = string.Format("select * from d_Admin {0} limit {1},{2}", str_where, Cindex, PageSize);
            MySqlRecordset rd = new MySqlRecordset();
            rd.Open(sql, this.CnString);
            return rd.DataTable;
        }

        public int SelectCount(string Where)
        {
            string str_where = "";
            if (!string.IsNullOrEmpty(Where)) { str_where = " Where " + Where; }
            string sql = "select count(AdminID) from d_Admin " + str_where;
            // Convert.ToInt32 turns a null scalar into 0, so a missing result reads as zero
            // matching admins.
            return Convert.ToInt32(Database.MySqlExecuter.ExecuteScalar(CnString, sql));
        }

        #endregion
    }
}
