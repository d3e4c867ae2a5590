/*
 * Reads and writes rows of the d_trunk table through the MySqlExecuter, MySqlDatabase and
 * MySqlRecordset helpers, all using the connection string held in CnString. Writes build an INSERT
 * or UPDATE with ?-prefixed MySqlParameter values, or splice a caller-supplied condition or whole
 * statement into the SQL text. They report through an int result plus an out message, which is
 * filled from MySqlExecuter.LastException only when the result is non-zero. Reads either map one
 * row into a Trunk, return a single scalar, or fill a DataTable, with PageSelect and PageSelectZW
 * adding LIMIT paging and looked-up names for display. CnString must be set, through the
 * constructor or the property, before any method is called.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using System.Data.OleDb;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:TrunkService
    /// </summary>
    public class TrunkService : ITrunkService
    {
        #region 变量声明
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串(get,set)
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TrunkService()
        { }
        public TrunkService(string CnString)
        {
            // Stores the connection string that every query in this class uses; the parameterless
            // constructor leaves it null until CnString is assigned.
            _CnString = CnString;
        }
        #endregion

        #region 增加数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Add(Trunk model, out string strReturn)
        {
            // Cleared first so callers get an empty message when the statement succeeds; it is
            // overwritten only when the executor reports a non-zero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_trunk(");
            strSql.Append("OperatorID,UsingPbxID,TrunkPort,TrunkNum,CallOutNum,FixedCallRate");
            strSql.Append(") values (");
            // The column list and the placeholder list must stay in the same order; TrunkID is not
            // among the inserted columns.
            strSql.Append("?OperatorID,?UsingPbxID,?TrunkPort,?TrunkNum,?CallOutNum,?FixedCallRate");
            strSql.Append(") ");
            // Parameter names must match the ?-placeholders above, and values are assigned by
            // array index below, so adding a parameter here shifts every index after it.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
                    new MySqlParameter("?UsingPbxID", MySqlDbType.Int32,11),
                    new MySqlParameter("?TrunkPort", MySqlDbType.VarChar,50),
                    new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
                    new MySqlParameter("?CallOutNum", MySqlDbType.VarChar,50),
                    new MySqlParameter("?FixedCallRate", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.OperatorID;
            parameters[1].Value = model.UsingPbxID;
            parameters[2].Value = model.TrunkPort;
            parameters[3].Value = model.TrunkNum;
            parameters[4].Value = model.CallOutNum;
            parameters[5].Value = model.FixedCallRate;



            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero result is treated as failure: the message of MySqlExecuter.LastException
            // is copied into strReturn, and the result is passed back unchanged either way.
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 更新数据

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(Trunk model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_trunk set ");
            strSql.Append(" OperatorID = ?OperatorID , ");
            strSql.Append(" UsingPbxID = ?UsingPbxID , ");
            strSql.Append(" TrunkPort = ?TrunkPort , ");
            strSql.Append(" TrunkNum = ?TrunkNum , ");
            strSql.Append(" CallOutNum = ?CallOutNum , ");
            strSql.Append(" FixedCallRate = ?FixedCallRate  ");
            // Only the row whose TrunkID equals model.TrunkID is changed, so the model must carry
            // the key of an existing row; all six other columns are overwritten from the model.
            strSql.Append(" where TrunkID=?TrunkID ");
            // TrunkID is first in this array but last in the SQL; MySqlParameter binds by name, so
            // only the index assignments below have to follow this array's order.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?TrunkID", MySqlDbType.Int32,11),
                    new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
                    new MySqlParameter("?UsingPbxID", MySqlDbType.Int32,11),
                    new MySqlParameter("?TrunkPort", MySqlDbType.VarChar,50),
                    new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
                    new MySqlParameter("?CallOutNum", MySqlDbType.VarChar,50),
                    new MySqlParameter("?FixedCallRate", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.TrunkID;
            parameters[1].Value = model.OperatorID;
            parameters[2].Value = model.UsingPbxID;
            parameters[3].Value = model.TrunkPort;
            parameters[4].Value = model.TrunkNum;
            parameters[5].Value = model.CallOutNum;
            parameters[6].Value = model.FixedCallRate;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 将线路绑定到新接口
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strWhere"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Updates(Trunk model, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_trunk set ");
            strSql.Append(" OperatorID = ?OperatorID , ");
            strSql.Append(" TrunkNum = ?TrunkNum , ");
            strSql.Append(" CallOutNum = ?CallOutNum  ");
            // strWhere is inserted as raw SQL text and decides which rows receive the new
            // OperatorID, TrunkNum and CallOutNum; TrunkPort, UsingPbxID and FixedCallRate keep
            // their values.
            strSql.AppendFormat(" where {0} ", strWhere);
            MySqlParameter[] parameters = {
                    new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
                    new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
                    new MySqlParameter("?CallOutNum", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.OperatorID;
            parameters[1].Value = model.TrunkNum;
            parameters[2].Value = model.CallOutNum;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        ///  将线路绑定到新接口新库
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Updates_new(string strSql, out string strReturn)
        {
            strReturn = string.Empty;
            // The caller's complete statement runs as written with no parameters, so any values
            // must already be inside the text; ToString on a string returns it unchanged.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }


     
        /// <summary>
        /// 更新所有线路的运营商
        /// </summary>
        /// <param name="OperatorID"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update_OperatorID(int OperatorID, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_trunk set ");
            // No WHERE clause is added, so every row of d_trunk receives the given OperatorID.
            strSql.Append(" OperatorID = ?OperatorID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("?OperatorID", MySqlDbType.Int32,11)
                    };
            parameters[0].Value = OperatorID;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }


        #endregion

        #region 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_trunk ");
            // condition must not be null because Trim is called on it; an empty or all-space
            // condition appends no WHERE, so every row of d_trunk is deleted.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Uses the overload without parameters, so any values in the filter must already be
            // written into condition.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 判断线路是否存在
        /// </summary>
        /// <param name="TrunkID"></param>
        /// <returns></returns>
        public bool Exists(int TrunkID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(TrunkID) from d_trunk");
            strSql.Append(" where ");
            strSql.Append(" TrunkID = ?TrunkID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@TrunkID", MySqlDbType.Int32)			};
            parameters[0].Value = TrunkID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result and a count whose text is "0" both mean not found; any other count,
            // including more than one match, returns true.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取线路的某个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list exactly as given, so it can be a single column
            // or an SQL expression.
            strSql.AppendFormat("select {0} from d_trunk ", filedName);
            // condition and orderField are checked with Length, so both must be non-null; pass
            // empty strings to leave out WHERE or ORDER BY.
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
            // The scalar is returned untyped, and callers convert it themselves.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="TrunkID"></param>
        /// <returns></returns>
        public Trunk GetModel(int TrunkID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select TrunkID, OperatorID, TrunkPort, TrunkNum, CallOutNum, UsingPbxID, FixedCallRate  ");
            strSql.Append("  from d_trunk ");
            strSql.Append(" where TrunkID=?TrunkID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?TrunkID", MySqlDbType.Int32)			};
            parameters[0].Value = TrunkID;
            // The model is created before the read but only returned when a row exists; with no
            // matching row the method returns null rather than an empty Trunk.
            Trunk model = new Trunk();
            // The using block disposes the reader on both the found and the not-found return path.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                // A NULL column reads as DBNull, whose ToString is an empty string, so such
                // columns are skipped and the Trunk keeps its default value for that property.
                if (dataReader["TrunkID"] != null && dataReader["TrunkID"].ToString() != "")
                {
                    // Integer columns are read through their text form and parsed with int.Parse.
                    model.TrunkID = int.Parse(dataReader["TrunkID"].ToString());
                }
                if (dataReader["OperatorID"] != null && dataReader["OperatorID"].ToString() != "")
                {
                    model.OperatorID = int.Parse(dataReader["OperatorID"].ToString());
                }
                if (dataReader["TrunkPort"] != null && dataReader["TrunkPort"].ToString() != "")
                {
                    model.TrunkPort = dataReader["TrunkPort"].ToString();
                }
                if (dataReader["TrunkNum"] != null && dataReader["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dataReader["TrunkNum"].ToString();
                }
                if (dataReader["CallOutNum"] != null && dataReader["CallOutNum"].ToString() != "")
                {
                    model.CallOutNum = dataReader["CallOutNum"].ToString();
                }
                if (dataReader["UsingPbxID"] != null && dataReader["UsingPbxID"].ToString() != "")
                {
                    model.UsingPbxID = int.Parse(dataReader["UsingPbxID"].ToString());
                }
                if (dataReader["FixedCallRate"] != null && dataReader["FixedCallRate"].ToString() != "")
                {
                    model.FixedCallRate = dataReader["FixedCallRate"].ToString();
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
        /// 获取线路表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_trunk");
            // Same rules as Delete: condition must be non-null, and an empty condition returns the
            // whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // MySqlRecordset runs the query, and its DataTable property holds the filled result
            // that is returned.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获取指定主键为primaryValue附近的主键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键字段名</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">获取类型</param>
        /// <returns></returns>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey,
            string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {
            object obj = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey,
                primaryValue, strWhere, type, CnString);
            // A null result becomes an empty string, so callers test for "" to learn that no
            // neighbouring key was found.
            return obj != null ? obj.ToString() : "";
        }



        /// <summary>
        /// 根据条件查询数据库
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页显示记录条数</param>
        /// <param name="Where">筛选条件</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Converts a 1-based page number to a LIMIT offset: PageIndex 3 with PageSize 20 gives
            // (3-1)*20 = 40, so LIMIT 40,20 returns rows 41 to 60, and PageIndex 1 starts at
            // offset 0.
            int start_page = ((PageIndex - 1) * PageSize);

            string strwhere = "";
            // A null or empty filter produces no WHERE clause; otherwise Where is appended as raw
            // SQL text.
            if (!string.IsNullOrEmpty(Where))
            {
                strwhere = " Where " + Where;
            }

            // The correlated subquery adds an OperatorName column to each trunk row by matching
            // OperatorID in d_Operator.
            string text = string.Format("select *,(select OperatorName from d_Operator where d_Trunk.OperatorID=d_Operator.OperatorID) as OperatorName from d_Trunk {0} limit {1},{2}", strwhere, start_page, PageSize);

            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(text, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 根据条件查询数据库
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页显示记录条数</param>
        /// <param name="Where">筛选条件</param>
        /// <returns></returns>
        public DataTable PageSelectZW(int PageIndex, int PageSize, string Where)
        {
            int start_page = ((PageIndex - 1) * PageSize);

            string strwhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strwhere = " Where " + Where;
            }
            // Paging and filtering work as in PageSelect; a second subquery adds PBXNAME from
            // d_usingpbx by matching UsingPbxID.
            string text = string.Format("select *,(select OperatorName from d_Operator where d_Trunk.OperatorID=d_Operator.OperatorID) as OperatorName,(select PBXNAME from d_usingpbx where d_Trunk.UsingPbxID=d_usingpbx.UsingPbxID) as PBXNAME from d_Trunk {0} limit {1},{2}", strwhere, start_page, PageSize);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(text, CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 根据查询条件返回记录条数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string strwhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strwhere = " Where " + Where;
            }

            // Uses the same filter rules as PageSelect, so given the same Where the count covers
            // exactly the rows being paged.
            string sql = "select count(TrunkID) from d_Trunk " + strwhere;
            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, sql, null));
        }

        #endregion  Method
    }
}
