/*
 * Handles the m_smstemplate table of message templates, keyed by temeplateId, with every method
 * using the connection string kept in CnString. Add and Update bind the values of a Smstemplate
 * model as named MySqlParameter objects, each value first passed through
 * CommValidate.ConvertEmptyOrNull. Both run through MySqlExecuter.ExecuteSQL and return its row
 * count with a message in strReturn. Delete, GetDataTable and both GetObject overloads build their
 * SQL by appending caller text (a condition, a select list, an ORDER BY field) to a fixed prefix.
 * Exists and GetObject go through MySqlExecuter.ExecuteScalar, GetModel maps one row from a data
 * reader, and GetPrevOrNextPrimaryKey defers to MySqlDatabase.GetUpDownPrimaryValue.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{

    public class SmstemplateService : ISmstemplateService
    {

        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// This constructor leaves CnString null. It must be set through the property before any
        /// method runs, since all of them pass CnString on.
        /// </summary>
        public SmstemplateService() { }

        public SmstemplateService(string CnString)
        {
            this._CnString = CnString;
        }


        /// <summary>
        /// Inserts one template from the model. temeplateId is not among the columns, so no key
        /// value is taken from the model.
        /// </summary>
        public int Add(Smstemplate model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into m_smstemplate(");
            strSql.Append("temeplateName,DepartmentName,DepartmentId,EmployeeId,EmployeeName,CallInMsg,CallOutMsg,MsgSendType,SignName,MsgContent,MsgWordsNumber,MsgWordsCount");
            strSql.Append(") values (");
            strSql.Append("?temeplateName,?DepartmentName,?DepartmentId,?EmployeeId,?EmployeeName,?CallInMsg,?CallOutMsg,?MsgSendType,?SignName,?MsgContent,?MsgWordsNumber,?MsgWordsCount");
            strSql.Append(") ");
            // The array order differs from the column order in the SQL text: ?temeplateName is
            // declared last, at index 11, though it is the first column. MySQL binds the
            // parameters by name, but the assignments below set values by index. Any added
            // parameter must therefore get its value at the same index it holds in this array.
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentName",MySqlDbType.String,500),
					new MySqlParameter("?DepartmentId",MySqlDbType.String,500),
					new MySqlParameter("?EmployeeId",MySqlDbType.String,500),
					new MySqlParameter("?EmployeeName",MySqlDbType.String,500),
					new MySqlParameter("?CallInMsg",MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutMsg",MySqlDbType.Int32,11),
					new MySqlParameter("?MsgSendType",MySqlDbType.Int32,11),
					new MySqlParameter("?SignName",MySqlDbType.String,150),
					new MySqlParameter("?MsgContent", MySqlDbType.String,500),
					new MySqlParameter("?MsgWordsNumber",MySqlDbType.Int32,11),
                    new MySqlParameter("?MsgWordsCount",MySqlDbType.Int32,11),
                    new MySqlParameter("?temeplateName",MySqlDbType.String,255),
                     };
            // Every value, including the integer counts, goes through
            // CommValidate.ConvertEmptyOrNull before binding.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull( model.DepartmentName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentId);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeId);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallInMsg);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallOutMsg);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MsgSendType);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SignName);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsNumber);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
            parameters[11].Value =CommValidate.ConvertEmptyOrNull( model.TemeplateName);
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Smstemplate model, out string strReturn)
        {
            // Rewrites every column except the key on the row whose temeplateId equals
            // model.temeplateId. Nothing is read first, so an unknown id simply matches no row.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_smstemplate set ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" DepartmentId = ?DepartmentId , ");
            strSql.Append(" EmployeeId = ?EmployeeId , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" CallInMsg = ?CallInMsg , ");
            strSql.Append(" CallOutMsg = ?CallOutMsg , ");
            strSql.Append(" MsgSendType = ?MsgSendType , ");
            strSql.Append(" SignName = ?SignName , ");
            strSql.Append(" MsgContent = ?MsgContent , ");
            strSql.Append(" MsgWordsNumber = ?MsgWordsNumber , ");
            strSql.Append(" MsgWordsCount = ?MsgWordsCount  ,");
            strSql.Append(" temeplateName = ?temeplateName  ");
            // The key is the only filter, and its value comes from model.temeplateId at index 1.
            strSql.Append(" where temeplateId=?temeplateId ");
            // Here ?temeplateId sits at index 1 and ?temeplateName at index 2, an order unlike
            // Add's array. Index assignments therefore cannot be copied between the two methods.
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentName",MySqlDbType.String,500),
					new MySqlParameter("?temeplateId",MySqlDbType.Int32,11),
                     new MySqlParameter("?temeplateName",MySqlDbType.String,255),
					new MySqlParameter("?DepartmentId",MySqlDbType.String,500),
					new MySqlParameter("?EmployeeId",MySqlDbType.String,500),
					new MySqlParameter("?EmployeeName",MySqlDbType.String,500),
					new MySqlParameter("?CallInMsg",MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutMsg",MySqlDbType.Int32,11),
					new MySqlParameter("?MsgSendType",MySqlDbType.Int32,11),
					new MySqlParameter("?SignName",MySqlDbType.String,150),
					new MySqlParameter("?MsgContent", MySqlDbType.String,500),
					new MySqlParameter("?MsgWordsNumber",MySqlDbType.Int32,11),
					new MySqlParameter("?MsgWordsCount",MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.temeplateId);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TemeplateName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentId);
            parameters[4].Value =CommValidate.ConvertEmptyOrNull( model.EmployeeId);
            parameters[5].Value =CommValidate.ConvertEmptyOrNull( model.EmployeeName);
            parameters[6].Value =CommValidate.ConvertEmptyOrNull( model.CallInMsg);
            parameters[7].Value =CommValidate.ConvertEmptyOrNull( model.CallOutMsg);
            parameters[8].Value =CommValidate.ConvertEmptyOrNull( model.MsgSendType);
            parameters[9].Value =CommValidate.ConvertEmptyOrNull( model.SignName);
            parameters[10].Value =CommValidate.ConvertEmptyOrNull( model.MsgContent);
            parameters[11].Value =CommValidate.ConvertEmptyOrNull( model.MsgWordsNumber);
            parameters[12].Value =CommValidate.ConvertEmptyOrNull( model.MsgWordsCount);

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // condition is a SQL predicate without the where keyword. Blank or whitespace-only
            // text adds no where clause, so the delete reaches all rows. A null condition throws
            // at Trim.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_smstemplate ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// Counts the rows that carry this key, then compares the scalar's text with "0". Example:
        /// a count of 2 prints as "2" and gives true, while a null result or "0" gives false.
        /// </summary>
        public bool Exists(int temeplateId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(temeplateId) from m_smstemplate");
            strSql.Append(" where ");
            strSql.Append(" temeplateId = ?temeplateId  ");
            MySqlParameter[] parameters = { new MySqlParameter("?temeplateId", MySqlDbType.Int32) };
            parameters[0].Value = temeplateId;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 得到一个对象属性值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {

            // filedName becomes the select list verbatim, so it may be a column or an expression.
            // condition is appended after where only when it is non-empty, and a null condition
            // throws at Length. The result is whatever MySqlExecuter.ExecuteScalar returns, which
            // may be null.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_smstemplate ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象属性值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Builds the same query as the two-argument overload, then adds orderField after ORDER
            // BY when it is non-empty. Example: filedName "temeplateId", condition "" and
            // orderField "temeplateId desc" give "select temeplateId from m_smstemplate  ORDER BY
            // temeplateId desc".
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_smstemplate ", filedName);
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
        public Smstemplate GetModel(int temeplateId)
        {
            // Looks up one template by its key and returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select temeplateName,temeplateId,temeplateName, DepartmentId,DepartmentName, EmployeeId, EmployeeName, CallInMsg, CallOutMsg,MsgSendType, SignName, MsgContent, MsgWordsNumber, MsgWordsCount  ");
            strSql.Append("  from m_smstemplate ");
            strSql.Append(" where temeplateId=?temeplateId");
            MySqlParameter[] parameters = {
					new MySqlParameter("?temeplateId", MySqlDbType.Int32)
			};
            parameters[0].Value = temeplateId;

            // The model is created before the read, but it is returned only when a row exists.
            Smstemplate model = new Smstemplate();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {

                // Each column is copied only when its text is non-empty. A DBNull column prints as
                // an empty string, so the property keeps its default.
                if (dataReader["DepartmentName"] != null && dataReader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dataReader["DepartmentName"].ToString();
                }
                if (dataReader["temeplateId"] != null && dataReader["temeplateId"].ToString() != "")
                {
                    // int.Parse throws on non-integer text in any numeric column, so such a row
                    // ends the call with an exception rather than a null.
                    model.temeplateId = int.Parse(dataReader["temeplateId"].ToString());
                }
                if (dataReader["temeplateName"] != null && dataReader["temeplateName"].ToString() != "")
                {
                    model.TemeplateName = dataReader["temeplateName"].ToString();
                }
                if (dataReader["DepartmentId"] != null && dataReader["DepartmentId"].ToString() != "")
                {
                    model.DepartmentId = dataReader["DepartmentId"].ToString();
                }
                if (dataReader["EmployeeId"] != null && dataReader["EmployeeId"].ToString() != "")
                {
                    model.EmployeeId = dataReader["EmployeeId"].ToString();
                }
                if (dataReader["EmployeeName"] != null && dataReader["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dataReader["EmployeeName"].ToString();
                }
                if (dataReader["CallInMsg"] != null && dataReader["CallInMsg"].ToString() != "")
                {
                    model.CallInMsg = int.Parse(dataReader["CallInMsg"].ToString());
                }
                if (dataReader["CallOutMsg"] != null && dataReader["CallOutMsg"].ToString() != "")
                {
                    model.CallOutMsg = int.Parse(dataReader["CallOutMsg"].ToString());
                }
                if (dataReader["MsgSendType"] != null && dataReader["MsgSendType"].ToString() != "")
                {
                    model.MsgSendType = int.Parse(dataReader["MsgSendType"].ToString());
                }
                if (dataReader["SignName"] != null && dataReader["SignName"].ToString() != "")
                {
                    model.SignName = dataReader["SignName"].ToString();
                }
                if (dataReader["MsgContent"] != null && dataReader["MsgContent"].ToString() != "")
                {
                    model.MsgContent = dataReader["MsgContent"].ToString();
                }
                if (dataReader["MsgWordsNumber"] != null && dataReader["MsgWordsNumber"].ToString() != "")
                {
                    model.MsgWordsNumber = int.Parse(dataReader["MsgWordsNumber"].ToString());
                }
                if (dataReader["MsgWordsCount"] != null && dataReader["MsgWordsCount"].ToString() != "")
                {
                    model.MsgWordsCount = int.Parse(dataReader["MsgWordsCount"].ToString());
                }
                // Only the first row is read, and returning inside the using block still disposes
                // the reader.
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
            // A blank or whitespace-only condition returns the whole table. Otherwise the
            // condition is appended after where, and a null condition throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_smstemplate");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset runs the query against CnString, and its DataTable is handed back.
            Recordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获取指定字段上一条与下一条记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">当前主键值</param>
        /// <param name="strWhere">查询条件(注意:不带and)</param>
        /// <param name="orderField">排序条件(注意:不带order by)</param>
        /// <param name="type">上一条或下一条</param>
        /// <returns></returns>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // tableName and primaryKey go straight through to MySqlDatabase.GetUpDownPrimaryValue,
            // so this lookup is not tied to m_smstemplate.
            object obj = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            // A null result becomes an empty string, so callers test for "" rather than null.
            return obj != null ? obj.ToString() : "";
        }
    }
}
