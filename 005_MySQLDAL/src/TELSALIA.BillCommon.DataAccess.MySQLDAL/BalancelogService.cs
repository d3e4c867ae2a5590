/*
 * Maps Balancelog records (log date, employee and department, call record, balance before, charge,
 * balance after) to rows of the MySQL table d_balancelog. Each method builds its SQL in a
 * StringBuilder and runs it through MySqlExecuter, MySqlDatabase or MySqlRecordset, always passing
 * the connection string held in CnString, so that string must be set through the constructor or
 * the property before any call. The write methods return the executer's integer flag, where 0
 * means success, and on any other flag they copy MySqlExecuter.LastException's message into
 * strReturn. Delete, GetObject and GetDataTable append caller-supplied SQL fragments as written,
 * while Add, Update, Exists and GetModel pass their values as MySqlParameter objects.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Balancelog数据层实现类
    /// </summary>
    public class BalancelogService : IBalancelogService
    {
        /// <summary>
        /// Backing field for CnString; it stays null when the parameterless constructor is used
        /// until the property is assigned.
        /// </summary>
        private string _CnString;

        #region IBalancelogService 成员

        /// <summary>
        /// 链接字符串
        /// </summary>
		public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
		/// 初始化数据访问类
		/// </summary>
        public BalancelogService()
		{
			
		}

       /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public BalancelogService(string CnString)
        {
            // Stores the string that every query method in the class hands to the executer.
            this._CnString = CnString;
        }

        #endregion

        #region 表操作

        #region 增加操作

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(Balancelog model,out string strReturn)
        {
            // Set to empty first so the out parameter holds a value on success, where the flag is
            // 0 and no message is copied.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // BalanceLogID is not in the column list, so the table is left to supply it on insert.
            strSql.Append("insert into d_balancelog(");
            strSql.Append("LogDate,EmployeeID,DepartmentID,CallRecordID,EmployeeNumber,DepartmentName,BeforeBalance,Charge,AfterBalance");
            strSql.Append(") values (");
            strSql.Append("?LogDate,?EmployeeID,?DepartmentID,?CallRecordID,?EmployeeNumber,?DepartmentName,?BeforeBalance,?Charge,?AfterBalance");
            strSql.Append(") ");

            // The element order here must match the index assignments below: index 0 is LogDate
            // through index 8 for AfterBalance. Sizes are 11 for the Int32 columns, 50 for the
            // VarChar columns and 9 for the Decimal columns.
            MySqlParameter[] parameters = {
					new MySqlParameter("?LogDate", MySqlDbType.DateTime),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?BeforeBalance", MySqlDbType.Decimal,9),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterBalance", MySqlDbType.Decimal,9)};
            parameters[0].Value = model.LogDate;
            parameters[1].Value = model.EmployeeID;
            parameters[2].Value = model.DepartmentID;
            parameters[3].Value = model.CallRecordID;
            parameters[4].Value = model.EmployeeNumber;
            parameters[5].Value = model.DepartmentName;
            parameters[6].Value = model.BeforeBalance;
            parameters[7].Value = model.Charge;
            parameters[8].Value = model.AfterBalance;
            // The flag comes straight from the executer; the method does not inspect the number of
            // affected rows.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                // Reads the executer's static LastException, so the message is the one from the
                // most recent failing call made through MySqlExecuter.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        #endregion

        #region 修改操作

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(Balancelog model,out string strReturn)
        {
            // Same contract as Add: an empty message when the flag is 0, otherwise the executer's
            // last exception message.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Every column except the key is overwritten from the model, so fields the caller left
            // at their defaults are written as those defaults.
            strSql.Append("update d_balancelog set ");
            strSql.Append(" LogDate = ?LogDate , ");
            strSql.Append(" EmployeeID = ?EmployeeID , ");
            strSql.Append(" DepartmentID = ?DepartmentID , ");
            strSql.Append(" CallRecordID = ?CallRecordID , ");
            strSql.Append(" EmployeeNumber = ?EmployeeNumber , ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" BeforeBalance = ?BeforeBalance , ");
            strSql.Append(" Charge = ?Charge , ");
            strSql.Append(" AfterBalance = ?AfterBalance  ");
            strSql.Append(" where BalanceLogID=@BalanceLogID ");
            // The key parameter sits at index 0 here, which shifts every other value one place
            // later than in Add.
            MySqlParameter[] parameters = {
					new MySqlParameter("?BalanceLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?LogDate", MySqlDbType.DateTime),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?BeforeBalance", MySqlDbType.Decimal,9),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterBalance", MySqlDbType.Decimal,9)};
            // Assigned to index 0 to match the key parameter declared first in the array above.
            parameters[0].Value = model.BalanceLogID;
            parameters[1].Value = model.LogDate;
            parameters[2].Value = model.EmployeeID;
            parameters[3].Value = model.DepartmentID;
            parameters[4].Value = model.CallRecordID;
            parameters[5].Value = model.EmployeeNumber;
            parameters[6].Value = model.DepartmentName;
            parameters[7].Value = model.BeforeBalance;
            parameters[8].Value = model.Charge;
            parameters[9].Value = model.AfterBalance;
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        #endregion

        #region 删除操作
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="condition">过滤条件</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Delete(string condition, out string strReturn)
        {
            // Same result contract as Add and Update: 0 means success, and any other flag fills
            // strReturn.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_balancelog ");
            // A blank or whitespace-only condition adds no where clause, so the statement removes
            // every row of d_balancelog. A null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Runs without parameters, so any values inside condition must already be written into
            // the SQL text.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }
        #endregion

        #region 存在判断操作
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BalanceLogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(BalanceLogID) from d_balancelog");
            strSql.Append(" where ");
            strSql.Append(" BalanceLogID = ?BalanceLogID  ");
            // A single Int32 parameter carries the key value being checked.
            MySqlParameter[] parameters = {
					new MySqlParameter("@BalanceLogID", MySqlDbType.Int32)			};
            parameters[0].Value = BalanceLogID;

            // The result is the count from the query, which the executer returns as an object.
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or a count of "0" reports false; any other count, such as "1", reports
            // true.
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 检索记录操作
        /// <summary>
        /// 返回记录的字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">过滤条件</param>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted as the select list exactly as given, so it may be one column
            // or an expression.
            strSql.AppendFormat("select {0} from d_balancelog ", filedName);
            // Length is tested without trimming, and a null condition throws
            // NullReferenceException here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Only the first column of the first row comes back through ExecuteScalar.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Balancelog GetModel(int BalanceLogID)
        {
            // Lists the ten columns read below, so the reader can be indexed by these names.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BalanceLogID, LogDate, EmployeeID, DepartmentID, CallRecordID, EmployeeNumber, DepartmentName, BeforeBalance, Charge, AfterBalance  ");
            strSql.Append("  from d_balancelog ");
            strSql.Append(" where BalanceLogID=@BalanceLogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@BalanceLogID", MySqlDbType.Int32)			};
            parameters[0].Value = BalanceLogID;
            // Created before the read; it is only returned when a row is found.
            Balancelog model = new Balancelog();
            // The using statement covers the whole if/else that follows, so the reader is disposed
            // on both return paths.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dr.Read())
            {
                // A database NULL arrives as DBNull, whose ToString() is empty, so this check
                // leaves the model's default value in place for NULL columns. The same pattern
                // repeats for every field below.
                if (dr["BalanceLogID"] != null && dr["BalanceLogID"].ToString() != "")
                {
                    model.BalanceLogID = int.Parse(dr["BalanceLogID"].ToString());
                }
                if (dr["LogDate"] != null && dr["LogDate"].ToString() != "")
                {
                    // The value is parsed back from its string form, so it depends on the current
                    // culture's date format being able to read the text that ToString produced.
                    model.LogDate = DateTime.Parse(dr["LogDate"].ToString());
                }
                if (dr["EmployeeID"] != null && dr["EmployeeID"].ToString() != "")
                {
                    model.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                }
                if (dr["DepartmentID"] != null && dr["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                }
                if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(dr["CallRecordID"].ToString());
                }
                if (dr["EmployeeNumber"] != null && dr["EmployeeNumber"].ToString() != "")
                {
                    model.EmployeeNumber = dr["EmployeeNumber"].ToString();
                }
                if (dr["DepartmentName"] != null && dr["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dr["DepartmentName"].ToString();
                }
                if (dr["BeforeBalance"] != null && dr["BeforeBalance"].ToString() != "")
                {
                    // Decimal values also round-trip through a string. For example, a stored 12.50
                    // is read back as the decimal 12.50.
                    model.BeforeBalance = decimal.Parse(dr["BeforeBalance"].ToString());
                }
                if (dr["Charge"] != null && dr["Charge"].ToString() != "")
                {
                    model.Charge = decimal.Parse(dr["Charge"].ToString());
                }
                if (dr["AfterBalance"] != null && dr["AfterBalance"].ToString() != "")
                {
                    model.AfterBalance = decimal.Parse(dr["AfterBalance"].ToString());
                }
                // Only the first row is used; since the lookup is by key, at most one row is
                // expected.
                return model;
            }
            else
            {
                // No row for the key gives null rather than an empty model, so callers must check
                // for null.
                return null;
            }
        }
        /// <summary>
        /// 返回记录数据集
        /// </summary>
        /// <param name="condition">过滤条件</param>
        /// <returns>数据集</returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects every column. The resulting DataTable's columns follow the table's own
            // schema rather than the Balancelog properties.
            strSql.Append("select * FROM d_balancelog");
            // As in Delete, a blank condition returns the whole table, and a null condition throws
            // NullReferenceException.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset opens the query with the stored connection string and exposes the
            // result as a DataTable.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion

        #endregion
    }
}
