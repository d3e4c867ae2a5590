/*
 * Reads and writes the d_WakeRecord table in MySQL using the connection string in CnString. Add
 * and Update bind model fields as named parameters. Update_New, Delete, GetObject, GetDataTable,
 * PageSelect and SelectCount splice caller-supplied SQL fragments into the statement. GetModel
 * loads one row by key into a WakeRecord, or returns null when the key matches nothing. Write
 * methods return the int from MySqlExecuter.ExecuteSQL and, when it is nonzero, copy the message
 * of MySqlExecuter.LastException into strReturn. Paging is done with PageSelect and SelectCount
 * given the same filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:WakeRecord
    /// </summary>
    public class WakeRecordService : IWakeRecordService
    {
        /// <summary>
        /// Connection string shared by all calls; the parameterless constructor leaves it null
        /// until assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        public WakeRecordService()
        { }
        public WakeRecordService(string CnString)
        {
            _CnString = CnString;
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WakeRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_WakeRecord(");
            strSql.Append("ExtensionNum,EmployeeName,WakeDate,WakeResult,ReservedFile,RelevanceParameter");
            strSql.Append(") values (");
            strSql.Append("?ExtensionNum,?EmployeeName,?WakeDate,?WakeResult,?ReservedFile,?RelevanceParameter");
            strSql.Append(") ");
            // Add is the only write here that stores RelevanceParameter, which is bound as a
            // VarChar of 50 characters.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeResult", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
                    new MySqlParameter("?RelevanceParameter", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.ExtensionNum;
            parameters[1].Value = model.EmployeeName;
            parameters[2].Value = model.WakeDate;
            parameters[3].Value = model.WakeResult;
            parameters[4].Value = model.ReservedFile;
            parameters[5].Value = model.RelevanceParameter;
            // A nonzero result is treated as failure, and its exception message is returned
            // through strReturn.
            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(WakeRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The SET list omits RelevanceParameter, so Update keeps the stored value of that
            // column whatever the model holds.
            strSql.Append("update d_WakeRecord set ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" WakeDate = ?WakeDate , ");
            strSql.Append(" WakeResult = ?WakeResult , ");
            strSql.Append(" ReservedFile = ?ReservedFile ");
            strSql.Append(" where WakeRecordID=?WakeRecordID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?WakeRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeResult", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            // WakeRecordID is used only to find the row, and the other five listed columns are
            // overwritten from the model.
            parameters[0].Value = model.WakeRecordID;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.EmployeeName;
            parameters[3].Value = model.WakeDate;
            parameters[4].Value = model.WakeResult;
            parameters[5].Value = model.ReservedFile;

            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
        }

        /// <summary>
        /// Sets WakeResult to the fixed text '成功' on every row matching strWhere and changes no
        /// other column.
        /// </summary>
        public int Update_New(string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_WakeRecord set ");
            strSql.Append(" WakeResult = '成功'  ");
            // strWhere is inserted unchecked after where, so it has to be a non-empty condition
            // for the statement to be valid SQL.
            strSql.AppendFormat(" where {0} ", strWhere);

            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_WakeRecord ");
            // A blank condition removes every row, and a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed verbatim into the select list, so it can be a column name or an
            // expression such as an aggregate.
            strSql.AppendFormat("select {0} from d_WakeRecord ", filedName);
            // These checks use Length rather than Trim, so a whitespace-only condition still adds
            // a where keyword, and a null argument throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // When several rows match and a single scalar comes back, orderField decides their
            // order.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// Loads one row by primary key, reading every column including RelevanceParameter.
        /// </summary>
        public WakeRecord GetModel(int WakeRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select WakeRecordID, ExtensionNum, EmployeeName, WakeDate, WakeResult, ReservedFile,RelevanceParameter  ");
            strSql.Append("  from d_WakeRecord ");
            strSql.Append(" where WakeRecordID=?WakeRecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?WakeRecordID", MySqlDbType.Int32)
			};
            parameters[0].Value = WakeRecordID;

            // The model is created before the read and is populated only if a row is found.
            WakeRecord model = new WakeRecord();
            // The using block disposes the reader on every path, including both returns inside it.
            using (MySqlDataReader dr = Database.MySqlDatabase.GetDataReader(strSql.ToString(),CnString, parameters))
            {
            if (dr.Read())
            {
                // A DBNull value turns into an empty string through ToString, so null columns are
                // skipped and keep the model's default value.
                if (dr["WakeRecordID"] != null && dr["WakeRecordID"].ToString() != "")
                {
                    model.WakeRecordID = int.Parse(dr["WakeRecordID"].ToString());
                }
                if (dr["ExtensionNum"] != null && dr["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dr["ExtensionNum"].ToString();
                }
                if (dr["EmployeeName"] != null && dr["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dr["EmployeeName"].ToString();
                }
                if (dr["WakeDate"] != null && dr["WakeDate"].ToString() != "")
                {
                    // The date is converted to text and parsed back with DateTime.Parse under the
                    // current culture.
                    model.WakeDate = DateTime.Parse(dr["WakeDate"].ToString());
                }
                if (dr["WakeResult"] != null && dr["WakeResult"].ToString() != "")
                {
                    model.WakeResult = dr["WakeResult"].ToString();
                }
                if (dr["ReservedFile"] != null && dr["ReservedFile"].ToString() != "")
                {
                    model.ReservedFile = dr["ReservedFile"].ToString();
                }
                if (dr["RelevanceParameter"] != null && dr["RelevanceParameter"].ToString() != "")
                {
                    model.RelevanceParameter = dr["RelevanceParameter"].ToString();
                }
                return model;
            }
            else {
                // No matching row gives null rather than an empty model, so callers have to check
                // for null.
                return null;
            }
            }
        }
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_WakeRecord");
            // A blank condition returns the whole table, and a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            var ry = new Database.MySqlRecordset();
            ry.Open(strSql.ToString(), CnString);
            return ry.DataTable;
        }

        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="PageIndex">当前位置</param>
        /// <param name="PageSize">每页显示多少</param>
        /// <param name="Where">查询条件（不需要加Where)</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1. For example, PageIndex 2 with PageSize 15 gives offset 15,
            // so "limit 15,15" returns rows 16 to 30, newest WakeRecordID first.
            int startN = (PageIndex - 1) * PageSize;
            string stblSql = "";
            // A null or empty Where omits the clause. The text must not include the where keyword.
            if (!string.IsNullOrEmpty(Where))
            {
                stblSql = " Where " + Where;
            }
            string strPageSql = string.Format(@"select * from d_WakeRecord {0} order by WakeRecordID desc limit {1},{2}", stblSql, startN, PageSize);
            var ry = new Database.MySqlRecordset();
            ry.Open(strPageSql, CnString);
            return ry.DataTable;
        }
        /// <summary>
        /// 分页获取数据总数
        /// </summary>
        /// <param name="Where">查询条件（不需要加Where)</param>
        public int SelectCount(string Where)
        {
            string stblSql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                stblSql = " Where " + Where;
            }

            // Uses the same Where as PageSelect so the total matches the pages. Through
            // Convert.ToInt32, a null scalar becomes 0.
            string strPageSql = "select count(WakeRecordID) from d_WakeRecord " + stblSql;

            return Convert.ToInt32(Database.MySqlExecuter.ExecuteScalar(CnString, strPageSql));
        }

        #endregion  BasicMethod
    }
}
