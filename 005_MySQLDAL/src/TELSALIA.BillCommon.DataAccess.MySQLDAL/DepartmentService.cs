/*
 * Reads and writes rows of the MySQL table d_department, mapping them to and from the Department
 * model. All work goes through the static helpers MySqlExecuter, MySqlDatabase and MySqlRecordset,
 * and each call is handed the connection string held in _CnString; that string must be set,
 * through the constructor or the CnString property, before any other method is called. The write
 * methods build parameterized statements and return an int status, treating any nonzero result as
 * failure and copying MySqlExecuter.LastException.Message into the out string. Most read methods
 * take their filter as raw SQL text from the caller and append it after "where".
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Department
    /// </summary>
    public class DepartmentService:TELSALIA.BillCommon.DataAccess.IDAL.IDepartmentService
    {
        /// <summary>
        /// 定义数据链接字符串
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 数据链接字符串
        /// </summary>
        public string CnString {
            get { return _CnString; }
            set { _CnString = value; }
        }
        
        /// <summary>
        /// Leaves _CnString null, so CnString has to be assigned before any query runs.
        /// </summary>
        public DepartmentService()
        { }
        public DepartmentService(string CnString)
        {
            _CnString = (CnString);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn)
        {
            // Starts at -1, but the value returned is always the one ExecuteSQL gives back.
            int result = -1;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_department(");
            // Unlike Add_GetID, this insert includes DepartmentGUID, so the caller supplies the
            // GUID value and no generated key is read back.
            strSql.Append("DepartmentName,Email,MonthChargeLimit,OperationWarning,PercentWarning,LimitPercent,MonthBalance,MonthChargeUse,ParentDepartmentID,DepartmentGUID");
            strSql.Append(") values (");
            strSql.Append("?DepartmentName,?Email,?MonthChargeLimit,?OperationWarning,?PercentWarning,?LimitPercent,?MonthBalance,?MonthChargeUse,?ParentDepartmentID,?DepartmentGUID");
            strSql.Append(") ");
            // The parameter sizes follow the column widths used throughout this class: 50
            // characters for the name and GUID, 200 for the email, and 9 for the decimal amounts.
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?MonthChargeLimit", MySqlDbType.Decimal,9),
					new MySqlParameter("?OperationWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?PercentWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?LimitPercent", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthBalance", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthChargeUse", MySqlDbType.Decimal,9),
					new MySqlParameter("?ParentDepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentGUID", MySqlDbType.VarChar,50)};
            // Values are assigned by array index, so each index here must stay in step with the
            // order of the parameter array above.
            parameters[0].Value = model.DepartmentName;
            parameters[1].Value = model.Email;
            parameters[2].Value = model.MonthChargeLimit;
            parameters[3].Value = model.OperationWarning;
            parameters[4].Value = model.PercentWarning;
            parameters[5].Value = model.LimitPercent;
            parameters[6].Value = model.MonthBalance;
            parameters[7].Value = model.MonthChargeUse;
            parameters[8].Value = model.ParentDepartmentID;
            parameters[9].Value = model.DepartmentGUID;
            result = MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString(), parameters);
            // Any nonzero result counts as failure here, and only then is the error text copied
            // into strReturn.
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        public int Add_GetID(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_department(");
            strSql.Append("DepartmentName,Email,MonthChargeLimit,OperationWarning,PercentWarning,LimitPercent,MonthBalance,MonthChargeUse,ParentDepartmentID");
            strSql.Append(") values (");
            strSql.Append("?DepartmentName,?Email,?MonthChargeLimit,?OperationWarning,?PercentWarning,?LimitPercent,?MonthBalance,?MonthChargeUse,?ParentDepartmentID");
            strSql.Append(");select @@IDENTITY ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?MonthChargeLimit", MySqlDbType.Decimal,9),
					new MySqlParameter("?OperationWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?PercentWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?LimitPercent", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthBalance", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthChargeUse", MySqlDbType.Decimal,9),
					new MySqlParameter("?ParentDepartmentID", MySqlDbType.Int32,11)};
            parameters[0].Value = model.DepartmentName;
            parameters[1].Value = model.Email;
            parameters[2].Value = model.MonthChargeLimit;
            parameters[3].Value = model.OperationWarning;
            parameters[4].Value = model.PercentWarning;
            parameters[5].Value = model.LimitPercent;
            parameters[6].Value = model.MonthBalance;
            parameters[7].Value = model.MonthChargeUse;
            parameters[8].Value = model.ParentDepartmentID;

            // The scalar is parsed through its string form. A result of 17 returns 17, while a
            // null or non-numeric result leaves rows at 0, which is reported as failure.
            object obj = MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString(), parameters);
            int rows = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out rows);
            }
            // This path signals failure with zero or a negative value, whereas Add, Update and
            // Delete signal it with any nonzero value.
            if (rows <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn)
        {
            // Overwrites every editable column with the model's values, so any field the caller
            // left at its default is written as that default. DepartmentGUID is never changed by
            // this statement.
            int result = -1;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_department set ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" Email = ?Email , ");
            strSql.Append(" MonthChargeLimit = ?MonthChargeLimit , ");
            strSql.Append(" OperationWarning = ?OperationWarning , ");
            strSql.Append(" PercentWarning = ?PercentWarning , ");
            strSql.Append(" LimitPercent = ?LimitPercent , ");
            strSql.Append(" MonthBalance = ?MonthBalance,  ");
            strSql.Append(" MonthChargeUse = ?MonthChargeUse , ");
            strSql.Append(" ParentDepartmentID = ?ParentDepartmentID  ");
            strSql.Append(" where DepartmentID=?DepartmentID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?MonthChargeLimit", MySqlDbType.Decimal,9),
					new MySqlParameter("?OperationWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?PercentWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?LimitPercent", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthBalance", MySqlDbType.Decimal,9),
					new MySqlParameter("?MonthChargeUse", MySqlDbType.Decimal,9),
					new MySqlParameter("?ParentDepartmentID", MySqlDbType.Int32,11)};
            // The model's DepartmentID only chooses the row to update; it is bound to the where
            // clause and is not written to any column.
            parameters[0].Value = model.DepartmentID;
            parameters[1].Value = model.DepartmentName;
            parameters[2].Value = model.Email;
            parameters[3].Value = model.MonthChargeLimit;
            parameters[4].Value = model.OperationWarning;
            parameters[5].Value = model.PercentWarning;
            parameters[6].Value = model.LimitPercent;
            parameters[7].Value = model.MonthBalance;
            parameters[8].Value = model.MonthChargeUse;
            parameters[9].Value = model.ParentDepartmentID;
            result= MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 根据部门ID 修改部门名称和上级部门ID name=DepartmentName
        /// </summary>
        public int UpdateParentDepartmentID(string name,string ID,string DepartmentID, out string strReturn)
        {
            // Changes only DepartmentName and ParentDepartmentID. The ID argument becomes the new
            // parent, and DepartmentID chooses the row.
            int result = -1;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_department set ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" ParentDepartmentID = ?ParentDepartmentID  ");
            strSql.Append(" where DepartmentID=?DepartmentID ");
            // Parameters are bound by name, so the array order here does not need to match the
            // order in the SQL text.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ParentDepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11)};
            parameters[0].Value = name;
            // The string IDs are bound to Int32 parameters, and the driver converts them when the
            // statement runs.
            parameters[1].Value = ID;
            parameters[2].Value = DepartmentID;
            result = MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除指定条件的数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // The condition is appended as raw SQL after "where".
            int result = -1;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_department ");
            // A blank or all-whitespace condition adds no where clause, so the statement deletes
            // every row of d_department. A null condition throws on Trim before any SQL is sent.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            result= MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DepartmentID)
        {
            StringBuilder strSql=new StringBuilder();
            // Counts the rows with the given key.
            strSql.Append("select count(DepartmentID) from d_department");
            strSql.Append(" where ");
            strSql.Append(" DepartmentID = ?DepartmentID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DepartmentID", MySqlDbType.Int32)			};
            parameters[0].Value = DepartmentID;

            object obj = MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString(), parameters);
            // Returns true for any non-null count other than "0", so a duplicate key (count 2)
            // also reads as existing.
            if (obj != null && obj.ToString()!= "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取第一个符合条件的字段值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the select list as written, so it can be a column name or
            // an expression. Only the scalar result comes back.
            strSql.AppendFormat("select {0} from d_department ", filedName);
            // A zero-length condition selects from the whole table, and a null condition throws on
            // Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString());
        }

        /// <summary>
        /// 获取第一个符合条件的字段值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Like the overload above, but it lets the caller add an ORDER BY so that the row the
            // scalar is taken from is chosen by that ordering.
            strSql.AppendFormat("select {0} from d_Department ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The ordering text is appended as written and may include ASC or DESC. An empty
            // string leaves the row order to the database.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString());
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Department GetModel(int DepartmentID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DepartmentID, DepartmentName, Email, MonthChargeLimit, OperationWarning, PercentWarning, LimitPercent, MonthBalance,MonthChargeUse,ParentDepartmentID  ");
            strSql.Append("  from d_department ");
            strSql.Append(" where DepartmentID=?DepartmentID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32)			};
            parameters[0].Value = DepartmentID;

            // The model is created before the read. Fields whose column is missing or empty keep
            // the default values the model starts with.
            TELSALIA.BillCommon.Models.DataModel.Department model=new TELSALIA.BillCommon.Models.DataModel.Department();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(),_CnString, parameters))
            if (dataReader.Read())
            {
                // A SQL NULL comes back as DBNull, whose ToString() is an empty string, so these
                // checks skip NULL columns instead of handing an empty string to int.Parse or
                // decimal.Parse.
                if (dataReader["DepartmentID"] != null && dataReader["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(dataReader["DepartmentID"].ToString());
                }
                if (dataReader["DepartmentName"] != null && dataReader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dataReader["DepartmentName"].ToString();
                }
                if (dataReader["Email"] != null && dataReader["Email"].ToString() != "")
                {
                    model.Email = dataReader["Email"].ToString();
                }
                if (dataReader["MonthChargeLimit"] != null && dataReader["MonthChargeLimit"].ToString() != "")
                {
                    model.MonthChargeLimit = decimal.Parse(dataReader["MonthChargeLimit"].ToString());
                }
                if (dataReader["OperationWarning"] != null && dataReader["OperationWarning"].ToString()!="")
                {
                    model.OperationWarning = int.Parse(dataReader["OperationWarning"].ToString());
                }
                if (dataReader["PercentWarning"] != null && dataReader["PercentWarning"].ToString()!="")
                {
                    model.PercentWarning = int.Parse(dataReader["PercentWarning"].ToString());
                }
                if (dataReader["LimitPercent"] != null && dataReader["LimitPercent"].ToString()!="")
                {
                    model.LimitPercent = decimal.Parse(dataReader["LimitPercent"].ToString());
                }
                if (dataReader["MonthBalance"] != null && dataReader["MonthBalance"].ToString()!="")
                {
                    model.MonthBalance = decimal.Parse(dataReader["MonthBalance"].ToString());
                }
                if (dataReader["MonthChargeUse"] != null && dataReader["MonthChargeUse"].ToString() != "")
                {
                    model.MonthChargeUse = decimal.Parse(dataReader["MonthChargeUse"].ToString());
                }
                if (dataReader["ParentDepartmentID"] != null && dataReader["ParentDepartmentID"].ToString() != "")
                {
                    model.ParentDepartmentID = int.Parse(dataReader["ParentDepartmentID"].ToString());
                }
                // Only the first row is used. The key is unique, so at most one row should match.
                return model;
            }
            else
            {
                // Returns null when no row has that DepartmentID, so callers must check for null
                // before using the result.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column, with no ordering applied. The condition is appended raw, and a
            // blank condition returns the whole table.
            strSql.Append("select * FROM d_department");
            if (condition.Trim() != "")
            {
                strSql.Append(" where "+condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(),_CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获得数据列表 New
        /// </summary>
        public DataTable GetDataTable_New(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column plus ParentDepartment, the parent's name, found by a correlated
            // subquery on ParentDepartmentID. When no row has that ID, for example for a top-level
            // department, the column is NULL.
            strSql.Append("select *,(select DepartmentName from d_department where DepartmentID=e.ParentDepartmentID) as ParentDepartment FROM d_department as e");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Sorted by DepartmentID, so the row order stays the same between calls.
            strSql.Append(" order by DepartmentID");
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), _CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 获取排序的上一条或下一条数据的主键值
        /// </summary>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // Hands the lookup to MySqlDatabase.GetUpDownPrimaryValue with the table, key column,
            // current key value, filter and direction. A null result is turned into an empty
            // string so callers always get a string.
            object result = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, _CnString);
            return result != null ? result.ToString() : "";
        }

        /// <summary>
        /// 分页的查询
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1, so the offset is (PageIndex − 1) × PageSize. For example,
            // page 3 with 20 rows per page gives offset 40, and "limit 40,20" returns rows 41 to
            // 60. Page 1 gives offset 0.
            int PageIndexS = (PageIndex - 1) * PageSize;
            string WhereStr = "";
            // Here both null and empty filters mean no where clause, while Delete and GetDataTable
            // treat all-whitespace as empty but throw on null.
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            // Adds the parent's name as ParentDepartmentName using the same correlated subquery as
            // GetDataTable_New. No ORDER BY is applied, so which rows fall on a given page depends
            // on the order the database returns.
            string Sql = string.Format("select *,(select DepartmentName from d_Department where DepartmentID=dd.ParentDepartmentID) as ParentDepartmentName from d_Department as dd {0} limit {1},{2}", WhereStr, PageIndexS, PageSize);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(Sql, _CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// Returns the same columns as PageSelect, without the limit, so every row matching the
        /// filter comes back in one table.
        /// </summary>
        public DataTable GetTableOne(string Where)
        {
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            string Sql = string.Format("select *,(select DepartmentName from d_Department where DepartmentID=dd.ParentDepartmentID) as ParentDepartmentName from d_Department as dd {0} ", WhereStr);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(Sql, _CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 按条件返回 数量
        /// </summary>
        public int SelectCount(string Where)
        {
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            // Counts the rows that match the filter, which lets callers work out the number of
            // pages from the PageSize they pass to PageSelect.
            string Sql = string.Format("select count(DepartmentID) from d_Department {0}", WhereStr);
            // Convert.ToInt32 turns a null scalar into 0, so a query that yields nothing reads as
            // a count of zero.
            int count = Convert.ToInt32(MySqlExecuter.ExecuteScalar(_CnString, Sql));
            return count;
        }
        #endregion  BasicMethod
    }
}
