/*
 * Stores and reads call-record import rows in the MySQL table d_importrecord, mapping each row to
 * and from an Importrecord model. Add and Update build parameterized INSERT and UPDATE statements.
 * Delete, GetObject and GetDataTable paste caller-supplied SQL fragments directly into the
 * statement text. Every call passes the connection string held in CnString to the MySqlExecuter,
 * MySqlDatabase or MySqlRecordset helpers, so that string must be set before any query runs. Write
 * methods return the helper's row result and report an error message through an out string.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class ImportrecordService : IImportrecordService
    {
        /// <summary>
        /// Connection string used by every method; it stays null after the parameterless
        /// constructor until the CnString property is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        /// <summary>
        /// Leaves the connection string unset, so the caller must assign CnString before calling
        /// any data method.
        /// </summary>
        public ImportrecordService()
        { }
        public ImportrecordService(string CnString)
        {
            _CnString = CnString;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Importrecord model, out string strReturn)
        {
            // Starts empty so that a zero result from ExecuteSQL leaves the caller with no
            // message.
            strReturn = string.Empty;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into d_importrecord(");
            builder.Append("CarryPassword,ImportState,ErrorInfo,ExtensionNum,CallDate,StartTime,EndTime,CallDuration,TrunkNum,CallDirection,CallNumber");
            builder.Append(") values (");
            // The placeholders use MySQL's ?name prefix and must match the parameter names
            // declared below.
            builder.Append("?CarryPassword,?ImportState,?ErrorInfo,?ExtensionNum,?CallDate,?StartTime,?EndTime,?CallDuration,?TrunkNum,?CallDirection,?CallNumber");
            builder.Append(") ");

            // The array order is what the index assignments below rely on, so a column added here
            // must also be given a value at the matching index.
            MySqlParameter[] parameters = {
                              new MySqlParameter("?CarryPassword",MySqlDbType.VarChar,50),
				              new MySqlParameter("?ImportState",MySqlDbType.Int32,11),
				              new MySqlParameter("?ErrorInfo",MySqlDbType.VarChar,50),
				              new MySqlParameter("?ExtensionNum",MySqlDbType.VarChar,50),
				              new MySqlParameter("?CallDate",MySqlDbType.DateTime),
				              new MySqlParameter("?StartTime",MySqlDbType.VarChar,20),
				              new MySqlParameter("?EndTime",MySqlDbType.VarChar,20),
				              new MySqlParameter("?CallDuration",MySqlDbType.VarChar,20),
				              new MySqlParameter("?TrunkNum",MySqlDbType.VarChar,50),
				              new MySqlParameter("?CallDirection",MySqlDbType.Int32,11),
				              new MySqlParameter("?CallNumber",MySqlDbType.VarChar,50)
                };
            // Each value goes through CommValidate.ConvertEmptyOrNull before binding; index 0 here
            // is CarryPassword, since Add has no ID parameter.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ImportState);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ErrorInfo);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            // The statement lists no ImportRecordID, so the ID for the new row comes from the
            // database rather than from model.ImportRecordID.
            int rows = MySqlExecuter.ExecuteSQL(CnString, builder.ToString(), parameters);
            // A non-zero result from ExecuteSQL is treated as a failure, and the message of
            // MySqlExecuter.LastException is copied out. The raw result is returned either way.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Importrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_importrecord set ");
            strSql.Append(" CarryPassword = ?CarryPassword , ");
            strSql.Append(" ImportState = ?ImportState , ");
            strSql.Append(" ErrorInfo = ?ErrorInfo , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" CallDate = ?CallDate , ");
            strSql.Append(" StartTime = ?StartTime , ");
            strSql.Append(" EndTime = ?EndTime , ");
            strSql.Append(" CallDuration = ?CallDuration , ");
            strSql.Append(" TrunkNum = ?TrunkNum , ");
            strSql.Append(" CallDirection = ?CallDirection , ");
            strSql.Append(" CallNumber = ?CallNumber  ");
            // The row is chosen only by ImportRecordID, and every other column is overwritten, so
            // fields left unset on the model are written as well.
            strSql.Append(" where ImportRecordID=?ImportRecordID ");
            MySqlParameter[] parameters = {
                              new MySqlParameter("?ImportRecordID",MySqlDbType.Int32,11),
                              new MySqlParameter("?CarryPassword",MySqlDbType.VarChar,50),
				              new MySqlParameter("?ImportState",MySqlDbType.Int32,11),
				              new MySqlParameter("?ErrorInfo",MySqlDbType.VarChar,50),
				              new MySqlParameter("?ExtensionNum",MySqlDbType.VarChar,50),
				              new MySqlParameter("?CallDate",MySqlDbType.DateTime),
				              new MySqlParameter("?StartTime",MySqlDbType.VarChar,20),
				              new MySqlParameter("?EndTime",MySqlDbType.VarChar,20),
				              new MySqlParameter("?CallDuration",MySqlDbType.VarChar,20),
				              new MySqlParameter("?TrunkNum",MySqlDbType.VarChar,50),
				              new MySqlParameter("?CallDirection",MySqlDbType.Int32,11),
				              new MySqlParameter("?CallNumber",MySqlDbType.VarChar,50)          
              };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ImportRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ImportState);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ErrorInfo);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Same result convention as Add: a non-zero result copies
            // MySqlExecuter.LastException.Message into strReturn.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_importrecord ");
            // A blank or whitespace-only condition adds no WHERE clause, so the statement deletes
            // every row in the table. A null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL text inserted unchanged after "where", with no
                // parameters, so the caller builds and quotes it.
                strSql.Append(" where " + condition);
            }
            // This overload of ExecuteSQL gets no parameter array, because the condition is
            // already in the text.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ImportRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts matching IDs instead of reading a row, so the scalar result is a number.
            strSql.Append("select count(ImportRecordID) from d_importrecord");
            strSql.Append(" where ");
            strSql.Append(" ImportRecordID = ?ImportRecordID  ");
            MySqlParameter[] parameters ={
                                new MySqlParameter("?ImportRecordID",MySqlDbType.Int32)			};
            parameters[0].Value = ImportRecordID;
            object result = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or a count whose text is "0" gives false; any other count, such as
            // "1", gives true.
            if (result != null && result.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取一个单值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // filedName goes into the select list as raw text, so it can be a column name or an
            // expression such as count(*).
            StringBuilder strSql = new StringBuilder("select " + filedName);
            strSql.AppendFormat(" from d_importrecord ");
            // Only an empty condition skips the WHERE clause; a null condition throws at Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Passes null for the parameters, since both fragments are already literal SQL.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }
        /// <summary>
        /// 获取一个单值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload, plus an optional ORDER BY built from orderField.
            StringBuilder strSql = new StringBuilder("select " + filedName);
            strSql.AppendFormat(" from d_importrecord ");
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            if (orderField.Length > 0)
            {
                // orderField is appended raw, so it may carry a direction, e.g. "CallDate desc"
                // gives "ORDER BY CallDate desc".
                strSql.Append(" ORDER BY " + orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(), null);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Importrecord GetModel(int ImportRecordID)
        {
            // Names the columns explicitly, and the reader is indexed by these same names below,
            // so a renamed column must change in both places.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ImportRecordID, CarryPassword, ImportState, ErrorInfo, ExtensionNum, CallDate, StartTime, EndTime, CallDuration, TrunkNum, CallDirection, CallNumber  ");
            strSql.Append("  from d_importrecord ");
            strSql.Append(" where ImportRecordID=?ImportRecordID");
            MySqlParameter[] parameters ={
                                new MySqlParameter("?ImportRecordID",MySqlDbType.Int32)
			};
            parameters[0].Value = ImportRecordID;

            // The model is created before the read, so columns skipped below keep the Importrecord
            // defaults.
            Importrecord model=new Importrecord();
            // GetDataReader takes the SQL first and the connection string second, the reverse of
            // the MySqlExecuter calls; the using block disposes the reader on both return paths.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters))
            {
            // Reads only the first row; since ImportRecordID is filtered by equality, any other
            // matching rows are ignored.
            if(dr.Read())
            {

                // A database NULL comes back as DBNull, whose ToString() is empty, so the
                // empty-string test skips NULL columns as well as empty text.
                if (dr["ImportRecordID"] != null && dr["ImportRecordID"].ToString() != "")
                {
                    // Integer columns are turned into text and parsed back, so a non-numeric value
                    // would throw FormatException.
                    model.ImportRecordID = Int32.Parse(dr["ImportRecordID"].ToString());
                }
                if (dr["CarryPassword"] != null && dr["CarryPassword"].ToString() != "")
                {
                    model.CarryPassword = dr["CarryPassword"].ToString();
                }
                if (dr["ImportState"] != null && dr["ImportState"].ToString() != "")
                {
                    model.ImportState = Int32.Parse(dr["ImportState"].ToString());
                }
                if (dr["ErrorInfo"] != null && dr["ErrorInfo"].ToString() != "")
                {
                    model.ErrorInfo = dr["ErrorInfo"].ToString();
                }
                if (dr["ExtensionNum"] != null && dr["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dr["ExtensionNum"].ToString();
                }
                if (dr["CallDate"] != null && dr["CallDate"].ToString() != "")
                {
                    // DateTime.Parse reads the text form of the value using the current culture's
                    // date format.
                    model.CallDate = DateTime.Parse(dr["CallDate"].ToString());
                }
                if (dr["StartTime"] != null && dr["StartTime"].ToString() != "")
                {
                    model.StartTime = dr["StartTime"].ToString();
                }
                if (dr["EndTime"] != null && dr["EndTime"].ToString() != "")
                {
                    model.EndTime = dr["EndTime"].ToString();
                }
                if (dr["CallDuration"] != null && dr["CallDuration"].ToString() != "")
                {
                    model.CallDuration = dr["CallDuration"].ToString();
                }
                if (dr["TrunkNum"] != null && dr["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dr["TrunkNum"].ToString();
                }
                if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
                {
                    model.CallDirection = Int32.Parse(dr["CallDirection"].ToString());
                }
                if (dr["CallNumber"] != null && dr["CallNumber"].ToString() != "")
                {
                    model.CallNumber = dr["CallNumber"].ToString();
                }
                return model;

            }
            else
            {
                // No matching row gives null rather than an empty model, so callers must check for
                // null.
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
            // select * returns every column of the table, in contrast with the fixed column list
            // in GetModel.
            strSql.Append("select * FROM d_importrecord");
            // A blank condition returns the whole table; a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // Open runs the query with the SQL first and the connection string second; the filled
            // DataTable is then read from the recordset.
            rs.Open(strSql.ToString(),CnString);
            return rs.DataTable;
        }

    }
}
