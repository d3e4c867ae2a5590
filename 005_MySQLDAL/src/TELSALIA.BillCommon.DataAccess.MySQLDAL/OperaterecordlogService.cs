/*
 * Reads and writes rows of the d_operaterecordlog table in MySQL through the MySqlExecuter,
 * MySqlDatabase and MySqlRecordset helpers. Every method uses the connection string held in
 * CnString. Writes build a SQL statement, run it through MySqlExecuter.ExecuteSQL, and pass its
 * return value back, with a message in strReturn when that value is non-zero. Reads return a
 * single scalar, a filled Operaterecordlog model, or a DataTable. Some methods bind values as
 * named "?" parameters, while others paste caller-supplied SQL fragments straight into the
 * statement text.
 */
using System;
using System.Text;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Operaterecordlog
    /// </summary>
    public class OperaterecordlogService : IOperaterecordlogService
    {
        /// <summary>
        /// Backing field for CnString. It is null after the parameterless constructor, so CnString
        /// must be assigned before any query method runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        public OperaterecordlogService()
        {

        }
        /// <summary>
        /// Stores the connection string that every method of this instance passes to the MySQL
        /// helpers.
        /// </summary>
        public OperaterecordlogService(string CnString)
        {
            _CnString = CnString;
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Operaterecordlog model, out string strReturn)
        {
            // Starts empty, and stays empty unless the execution step below returns a non-zero
            // value.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_operaterecordlog(");
            strSql.Append("OperateDate,OperateTime,OperateType,UserName,RealName,Content,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
            strSql.Append(") values (");
            // The placeholder names here must match the ParameterName of each MySqlParameter
            // below, because values are bound by name, not by position in this text.
            strSql.Append("?OperateDate,?OperateTime,?OperateType,?UserName,?RealName,?Content,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel");
            strSql.Append(") ");

            // Sizes mirror the declared column widths (for example 20 for UserName and RealName,
            // 200 for Content). Index positions matter, because the assignments below fill the
            // array by index.
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperateDate", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperateTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperateType", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?RealName", MySqlDbType.VarChar,20),
					new MySqlParameter("?Content", MySqlDbType.VarChar,200),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
            // Each model value passes through CommValidate.ConvertEmptyOrNull before binding.
            // OperateRecordID is not inserted, so the table supplies the key.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperateDate);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperateTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperateType);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RealName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Content);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // The statement runs with the bound parameters, and its integer result is returned as
            // is.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // When the result is non-zero, the message of MySqlExecuter.LastException is copied
            // into strReturn for the caller.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Operaterecordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Rewrites every stored column except OperateType and the key, so an update leaves the
            // row's existing OperateType unchanged.
            strSql.Append("update d_operaterecordlog set ");
            strSql.Append(" OperateDate = ?OperateDate , ");
            strSql.Append(" OperateTime = ?OperateTime , ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" RealName = ?RealName , ");
            strSql.Append(" Content = ?Content , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
            // Only the row whose OperateRecordID equals model.OperateRecordID is affected. If no
            // row has that ID, nothing changes.
            strSql.Append(" where OperateRecordID=?OperateRecordID ");

            // Index 0 holds the key here, unlike Add, so each later index is one field off from
            // its position in Add's array.
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperateRecordID", MySqlDbType.Int32),
					new MySqlParameter("?OperateDate", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperateTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?RealName", MySqlDbType.VarChar,20),
					new MySqlParameter("?Content", MySqlDbType.VarChar,200),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperateRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperateDate);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperateTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RealName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Content);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Uses the same result handling as Add: a non-zero result puts LastException's message
            // into strReturn.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 更新备注
        /// </summary>
        public int Update_Content(int OperateRecordID, string Content, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_operaterecordlog set ");
            // Changes only the Content column of one row, leaving every other column as it was.
            strSql.Append(" Content = ?Content  ");
            strSql.Append(" where OperateRecordID=?OperateRecordID ");

            MySqlParameter[] parameters = {
					new MySqlParameter("?OperateRecordID", MySqlDbType.Int32),
					new MySqlParameter("?Content", MySqlDbType.VarChar,200)};
            // Both the key and the new text pass through CommValidate.ConvertEmptyOrNull like the
            // model fields in Add and Update.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(OperateRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(Content);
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
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_operaterecordlog ");
            // The condition is raw SQL text appended after "where". An empty or all-blank
            // condition adds no where clause, so every row in the table is deleted. A null
            // condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are passed, so any values must already be written inside the condition
            // text.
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
        public bool Exists(int OperateRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows with the given key. A unique key gives a count of 0 or 1.
            strSql.Append("select count(OperateRecordID) from d_operaterecordlog");
            strSql.Append(" where ");
            strSql.Append(" OperateRecordID = ?OperateRecordID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperateRecordID", MySqlDbType.Int32)			};
            parameters[0].Value = OperateRecordID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or the text "0" means no such row. For example, a count of 1 gives "1"
            // and returns true.
            if ((obj != null) && (obj.ToString() != "0"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is spliced in as a column list or expression, so it can be any SELECT
            // expression, such as "max(OperateRecordID)".
            strSql.AppendFormat("select {0} from d_operaterecordlog ", filedName);
            // Checks Length, not Trim, so a blank-but-non-empty condition still adds "where". A
            // null condition throws here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Returns whatever MySqlExecuter.ExecuteScalar yields for the statement, without
            // conversion.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operaterecordlog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The ORDER BY decides which row comes first in the result. For example,
            // "OperateRecordID desc" puts the newest key at the front.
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
        public Operaterecordlog GetModel(int OperateRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            // The column list names the fields copied into the model below. Any column read from
            // the reader must appear in this select.
            strSql.Append("select OperateRecordID, OperateDate, OperateTime,OperateType, UserName, RealName, Content,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel  ");
            strSql.Append("  from d_operaterecordlog ");
            strSql.Append(" where OperateRecordID=?OperateRecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperateRecordID", SqlDbType.Int)			};
            parameters[0].Value = OperateRecordID;

            Operaterecordlog model = new Operaterecordlog();
            // The reader is disposed by the using block on both the found and not-found paths.
            using (MySqlDataReader reader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            // Only the first row is read. The key is expected to be unique, so at most one row
            // matches.
            if (reader.Read())
            {
                // Each column is copied only when its text is non-empty. A database NULL converts
                // to an empty string, so that property keeps the value it got from new
                // Operaterecordlog().
                if (reader["OperateRecordID"] != null && reader["OperateRecordID"].ToString() != "")
                {
                    // The key and UploadState are parsed with int.Parse, which throws if the
                    // column text is not a valid integer.
                    model.OperateRecordID = int.Parse(reader["OperateRecordID"].ToString());
                }
                if (reader["OperateDate"] != null && reader["OperateDate"].ToString() != "")
                {
                    model.OperateDate = reader["OperateDate"].ToString();
                }
                if (reader["OperateTime"] != null && reader["OperateTime"].ToString() != "")
                {
                    model.OperateTime = reader["OperateTime"].ToString();
                }
                if (reader["OperateType"] != null && reader["OperateType"].ToString() != "")
                {
                    model.OperateType = reader["OperateType"].ToString();
                }
                if (reader["UserName"] != null && reader["UserName"].ToString() != "")
                {
                    model.UserName = reader["UserName"].ToString();
                }
                if (reader["RealName"] != null && reader["RealName"].ToString() != "")
                {
                    model.RealName = reader["RealName"].ToString();
                }
                if (reader["Content"] != null && reader["Content"].ToString() != "")
                {
                    model.Content = reader["Content"].ToString();
                }
                if (reader["UploadState"] != null && reader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(reader["UploadState"].ToString());
                }
                if (reader["SubfieldID"] != null && reader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = reader["SubfieldID"].ToString();
                }
                if (reader["SubfieldName"] != null && reader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = reader["SubfieldName"].ToString();
                }
                if (reader["PBXBrand"] != null && reader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = reader["PBXBrand"].ToString();
                }
                if (reader["PBXModel"] != null && reader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = reader["PBXModel"].ToString();
                }
                return model;
            }
            else
            {
                // Returns null, not an empty model, when no row has the requested ID, so callers
                // must check for null.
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
            // The condition, when not blank, is appended as raw SQL after "where". A null
            // condition throws on Trim.
            strSql.Append("select * FROM d_operaterecordlog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset runs the query, and its DataTable property holds the result.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is counted from 1. For example, PageIndex 3 with PageSize 20 gives recBeg
            // (3-1)*20 = 40, so "limit 40,20" returns the 41st to 60th rows.
            int recBeg = (PageIndex - 1) * PageSize;
            string wheresql = "";
            // Null and empty Where both mean no filter, so this method, unlike GetDataTable,
            // accepts null.
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " Where " + Where;
            }
            // Rows are ordered newest key first, so page 1 holds the highest OperateRecordID
            // values.
            string strSql = string.Format("select * from d_OperateRecordlog {0} order by OperateRecordID desc limit {1},{2}", wheresql, recBeg, PageSize);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获取总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string wheresql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " Where " + Where;
            }
            // Uses the same filter rules as PageSelect, so passing the same Where to both gives a
            // total that matches the pages.
            string strSql = "select count(OperateRecordID) from d_OperateRecordlog " + wheresql;
            // Convert.ToInt32 turns the scalar into an int and gives 0 for a null result.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql));
        }

        /// <summary>
        /// 根据where 更新表设置   Set := "UserName=?UserName,Password=?Password"
        /// </summary>
        /// <param name="Set">更新表字段的格式化列</param>
        /// <param name="Where">条件</param>
        public int UpdateContent(string Set, string Where)
        {
            string wheresql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " Where " + Where;
            }
            // Set is spliced in as is after "set", so it must be a complete assignment list. With
            // no Where, every row in the table is updated.
            string Sql = "update d_OperateRecordlog set " + Set + " " + wheresql;
            // No parameters are bound here, and the raw result of ExecuteSQL is returned without
            // filling any message.
            int rows = MySqlExecuter.ExecuteSQL(CnString, Sql);
            return rows;
        }
        #endregion  BasicMethod       
    }
}
