/*
 * Reads and writes rows of d_NumberFilter over the MySQL connection string held in CnString, so
 * CnString has to be set through the constructor or the property before any method runs. Exists,
 * Update and GetModel look up one row by the integer NumberFilterID, which is bound as a
 * ?-prefixed MySqlParameter along with the column values. Delete, GetObject, GetDataTable,
 * PageSelect and SelectCount instead append caller-supplied condition, field and order text
 * directly into the SQL. Writes go through MySqlExecuter.ExecuteSQL, and a non-zero code comes
 * back with the message of MySqlExecuter.LastException. Reads use MySqlExecuter.ExecuteScalar,
 * MySqlDatabase.GetDataReader or a MySqlRecordset.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using MySql.Data.MySqlClient;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Numberfilter (d_NumberFilter)
    /// </summary>
    public class NumberfilterService : INumberfilterService
    {
        /// <summary>
        /// Connection string handed to every MySqlExecuter, MySqlDatabase and MySqlRecordset call
        /// in this class; nothing here checks it, so a null or empty value reaches those helpers
        /// unchanged.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 链接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves CnString null; the caller must assign CnString before calling any data method.
        /// </summary>
        public NumberfilterService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public NumberfilterService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int NumberFilterID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(NumberFilterID) from d_NumberFilter");
            strSql.Append(" where NumberFilterID=?NumberFilterID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?NumberFilterID", MySqlDbType.Int32,11)};
            parameters[0].Value = NumberFilterID;

            // Comparing the scalar's text with "0" tests the count without casting to a particular
            // numeric type; a null scalar is also read as "no such row".
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Numberfilter model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // NumberFilterID is not in the column list, so any value it gets comes from the table
            // definition, and Add does not report it back.
            strSql.Append("insert into d_NumberFilter(");
            strSql.Append("HeadNum,NumLength,DelLength");
            strSql.Append(") values (");
            strSql.Append("?HeadNum,?NumLength,?DelLength");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?HeadNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?NumLength", MySqlDbType.Int32,11),
					new MySqlParameter("?DelLength", MySqlDbType.Int32,11)};
            // Every value passes through ConvertEmptyOrNull before binding, the integer NumLength
            // and DelLength as well as the string HeadNum.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.HeadNum);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.NumLength);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.DelLength);

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero flag is the failure code from ExecuteSQL; only then is LastException
            // read, so strReturn stays empty on success and the flag is returned unchanged for the
            // caller to compare with 0.
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Numberfilter model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_NumberFilter set ");
            strSql.Append(" HeadNum = ?HeadNum , ");
            strSql.Append(" NumLength = ?NumLength , ");
            strSql.Append(" DelLength = ?DelLength ");
            strSql.Append(" where NumberFilterID=?NumberFilterID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?HeadNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?NumLength", MySqlDbType.Int32,11),
					new MySqlParameter("?DelLength", MySqlDbType.Int32,11),
					new MySqlParameter("?NumberFilterID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.HeadNum);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.NumLength);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.DelLength);
            // The key is bound as it is, without ConvertEmptyOrNull; it only selects the row, and
            // all three data columns are overwritten from the model.
            parameters[3].Value = model.NumberFilterID;

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 删除指定条件的数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_NumberFilter ");
            // An empty or whitespace-only condition drops the WHERE clause, so every row of
            // d_NumberFilter is deleted; condition must not be null, since Trim is called on it.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Numberfilter GetModel(int NumberFilterID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NumberFilterID,HeadNum,NumLength,DelLength from d_NumberFilter ");
            strSql.Append(" where NumberFilterID=?NumberFilterID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?NumberFilterID", MySqlDbType.Int32,11)};
            parameters[0].Value = NumberFilterID;

            TELSALIA.BillCommon.Models.DataModel.Numberfilter model = null;
            // The using block disposes the reader; only the first row is mapped, and null is
            // returned when the key matches nothing.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.Numberfilter();
                    // Each integer column is parsed only when its text is non-empty, so a DBNull
                    // value (whose ToString is "") leaves the property at its default instead of
                    // making int.Parse throw.
                    if (dataReader["NumberFilterID"].ToString() != "")
                    {
                        model.NumberFilterID = int.Parse(dataReader["NumberFilterID"].ToString());
                    }
                    // HeadNum is copied as text, so a NULL HeadNum becomes an empty string in the
                    // model.
                    model.HeadNum = dataReader["HeadNum"].ToString();
                    if (dataReader["NumLength"].ToString() != "")
                    {
                        model.NumLength = int.Parse(dataReader["NumLength"].ToString());
                    }
                    if (dataReader["DelLength"].ToString() != "")
                    {
                        model.DelLength = int.Parse(dataReader["DelLength"].ToString());
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 返回记录的字段
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed verbatim as the select list, so it may be any column or
            // expression; ExecuteScalar yields the first column of the first row, which is why
            // orderField decides which row's value is returned.
            strSql.AppendFormat("select {0} from d_NumberFilter ", filedName);
            // condition and orderField are tested by Length, so both must be non-null, and unlike
            // Delete a whitespace-only condition is not trimmed and still produces a WHERE clause.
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
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_NumberFilter");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset runs the query on Open and exposes the rows through its DataTable
            // property.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获得上一条或下一条记录的键值
        /// </summary>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, UpDownType type)
        {
            // A null result from GetUpDownPrimaryValue is returned as an empty string rather than
            // null.
            object obj = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return obj != null ? obj.ToString() : "";
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are numbered from 1: PageIndex 3 with PageSize 20 gives offset (3 - 1) * 20 =
            // 40, so LIMIT 40,20 reads rows 41 to 60; a PageIndex of 0 or less gives a negative
            // offset that is passed to LIMIT as is.
            int newStartNum = (PageIndex - 1) * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // No ORDER BY is added here, so which rows fall on a page depends on the order MySQL
            // returns them in unless Where itself ends with one.
            string strSQl = string.Format("select * from d_NumberFilter {0} limit {1},{2}", strWhere, newStartNum, PageSize);
            MySqlRecordset rds = new MySqlRecordset();
            rds.Open(strSQl, CnString);
            return rds.DataTable;
        }

        /// <summary>
        /// 总条数
        /// </summary>
        public int SelectCount(string Where)
        {
            // Builds the WHERE clause the same way as PageSelect, so the same Where string gives a
            // total that matches the paged rows.
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strSQl = "select count(NumberFilterID) from d_NumberFilter " + strWhere;
            // Convert.ToInt32 unboxes the count to an int; a null scalar would become 0.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSQl));
        }

        #endregion  BasicMethod
    }
}
