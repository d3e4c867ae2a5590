/*
 * Reads and writes rows of the MySQL table d_resourceoccupylog. Each row holds CPU and memory
 * figures, run-time texts, a send time, an examination user and content, an upload state, and
 * subfield and PBX details. The class also offers a generic update and a generic select against
 * any named table. Every method builds its SQL in a StringBuilder and passes it, with the
 * connection string from CnString, to MySqlExecuter, MySqlDatabase or MySqlRecordset. Typed model
 * values are bound as ?-prefixed MySqlParameters. Condition, field and table arguments are written
 * into the SQL text unchanged, so callers must supply valid SQL fragments.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问层：资源占用日志
    /// </summary>
    public class ResourceoccupylogService : IDAL.IResourceoccupylogService
    {
        
        
        #region 属性项

                /// <summary>
                /// Connection string used by every query this instance runs. Only the string
                /// constructor or the CnString setter assigns it, so it stays null after the
                /// parameterless constructor until the setter runs.
                /// </summary>
                private string _CnString;
                /// <summary>
                /// 数据连接字符串
                /// </summary>
                public string CnString
                {
                    get
                    {
                        return _CnString;
                    }
                    set
                    {
                        _CnString = value;
                    }
                }
        
        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves CnString null, so the property must be set before any query method is called.
        /// </summary>
        public ResourceoccupylogService()
        {
        }


        /// <summary>
        /// Stores the connection string that every later call hands to the executors.
        /// </summary>
        public ResourceoccupylogService(string CnString)
        {
            _CnString = CnString;
        }
        
        #endregion
        
        #region  成员方法

        #region 数据维护操作

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="model">对象</param>
        public int Add(Resourceoccupylog model, out string strReturn)
        {
            // strReturn starts empty and changes only when the insert reports a nonzero result.
            strReturn = string.Empty;
            #region 参数
            StringBuilder strSql = new StringBuilder();
            // The column list here and the placeholder list below must stay in the same order.
            // ResourceOccupyLogID is not part of the insert.
            strSql.Append("insert into d_resourceoccupylog(");
            strSql.Append("CPUAmount,CPUOccupancyRates,MemoryAmount,MemoryOccupancyRates,SoftRunTime,SystemRunTime,SendTime,ExamineUser,ExamineContent,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
            strSql.Append(") values (");
            strSql.Append("?CPUAmount,?CPUOccupancyRates,?MemoryAmount,?MemoryOccupancyRates,?SoftRunTime,?SystemRunTime,?SendTime,?ExamineUser,?ExamineContent,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel");
            strSql.Append(") ");

            // Parameters are matched to placeholders by name, but the assignments below fill them
            // by index. A new entry therefore needs a value line at the same position.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CPUAmount", MySqlDbType.Decimal,9),
					new MySqlParameter("?CPUOccupancyRates", MySqlDbType.Decimal,9),
					new MySqlParameter("?MemoryAmount", MySqlDbType.Int32,11),
					new MySqlParameter("?MemoryOccupancyRates", MySqlDbType.Int32,11),
					new MySqlParameter("?SoftRunTime", MySqlDbType.VarString,255),
					new MySqlParameter("?SystemRunTime", MySqlDbType.VarString,255),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarString,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
                    new MySqlParameter("?UploadState", MySqlDbType.Int32,11), 
                    new MySqlParameter("?SubfieldID", MySqlDbType.VarString,50), 
                    new MySqlParameter("?SubfieldName", MySqlDbType.VarString,50), 
                    new MySqlParameter("?PBXBrand", MySqlDbType.VarString,50),
                    new MySqlParameter("?PBXModel", MySqlDbType.VarString,50)
                                      };

            // Each model value passes through CommValidate.ConvertEmptyOrNull before binding.
            // Indexes 0 to 13 follow the array above, from CPUAmount at 0 to PBXModel at 13.
            parameters[0].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.CPUAmount);
            parameters[1].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.CPUOccupancyRates);
            parameters[2].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.MemoryAmount);
            parameters[3].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.MemoryOccupancyRates);
            parameters[4].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SoftRunTime);
            parameters[5].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SystemRunTime);
            parameters[6].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[7].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[8].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[9].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[10].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[11].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[12].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[13].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.PBXModel);
            #endregion

            // ExecuteSQL's integer is returned unchanged. This method treats zero as success and
            // any other value as failure, then copies the message of MySqlExecuter.LastException,
            // which is read through the class rather than from this call, into strReturn.
            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return iReturn;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model">对象</param>
        public int Update(Resourceoccupylog model, out string strReturn)
        {
            // Every data column of the matched row is rewritten from the model, so a property left
            // unset on the model overwrites the stored value with whatever the model holds. The
            // row is chosen only by ResourceOccupyLogID.
            strReturn = string.Empty;
            #region 参数
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_resourceoccupylog set ");
            strSql.Append(" CPUAmount = ?CPUAmount , ");
            strSql.Append(" CPUOccupancyRates = ?CPUOccupancyRates , ");
            strSql.Append(" MemoryAmount = ?MemoryAmount , ");
            strSql.Append(" MemoryOccupancyRates = ?MemoryOccupancyRates , ");
            strSql.Append(" SoftRunTime = ?SoftRunTime , ");
            strSql.Append(" SystemRunTime = ?SystemRunTime , ");
            strSql.Append(" SendTime = ?SendTime , ");
            strSql.Append(" ExamineUser = ?ExamineUser , ");
            strSql.Append(" ExamineContent = ?ExamineContent , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
            // If no row has the given key, the statement changes no row.
            strSql.Append(" where ResourceOccupyLogID=?ResourceOccupyLogID ");

            // ?ResourceOccupyLogID comes first in this array, so each data parameter sits one
            // index higher than in Add. For example, CPUAmount is parameters[1] here and PBXModel
            // is parameters[14].
            MySqlParameter[] parameters = {
					new MySqlParameter("?ResourceOccupyLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?CPUAmount", MySqlDbType.Decimal,9),
					new MySqlParameter("?CPUOccupancyRates", MySqlDbType.Decimal,9),
					new MySqlParameter("?MemoryAmount", MySqlDbType.Int32,11),
					new MySqlParameter("?MemoryOccupancyRates", MySqlDbType.Int32,11),
					new MySqlParameter("?SoftRunTime", MySqlDbType.VarString,255),
					new MySqlParameter("?SystemRunTime", MySqlDbType.VarString,255),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarString,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
                    new MySqlParameter("?UploadState", MySqlDbType.Int32,11), 
                    new MySqlParameter("?SubfieldID", MySqlDbType.VarString,50), 
                    new MySqlParameter("?SubfieldName", MySqlDbType.VarString,50), 
                    new MySqlParameter("?PBXBrand", MySqlDbType.VarString,50),
                    new MySqlParameter("?PBXModel", MySqlDbType.VarString,50)
                                      };
            // The key comes from model.ResourceOccupyLogID, so the model must carry the key of an
            // existing row, as GetModel returns it.
            parameters[0].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.ResourceOccupyLogID);
            parameters[1].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.CPUAmount);
            parameters[2].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.CPUOccupancyRates);
            parameters[3].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.MemoryAmount);
            parameters[4].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.MemoryOccupancyRates);
            parameters[5].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SoftRunTime);
            parameters[6].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SystemRunTime);
            parameters[7].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[8].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[9].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[10].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[11].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[12].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[13].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[14].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.PBXModel);

			#endregion 


            // Same result handling as Add: a nonzero result means failure and fills strReturn with
            // the last exception's message.
            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return iReturn;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(string tableName, string fieldName, int id, string fieldName_ID, string examineUser,string content,out string strReturn)
        {
            // fieldName is a comma-separated list of column names. With two or more parts, the
            // first column receives examineUser and the second receives content; further parts are
            // ignored. With a single part, only that column receives content. Example: tableName
            // T, fieldName "A,B" and fieldName_ID "K" build: update T set A = ?ExamineUser , B =
            // ?ExamineContent where K=?ID.
            string[] strArrField=fieldName.Split(',');
            strReturn = string.Empty;
            #region 参数
            StringBuilder strSql = new StringBuilder();
            // tableName, the split column names and fieldName_ID go into the SQL text as given, so
            // each must be a valid MySQL identifier for that table.
            strSql.AppendFormat("update {0} set ",tableName);
            if (strArrField.Length>1)
            {
                strSql.AppendFormat(" {0} = ?ExamineUser , ", strArrField[0]);
                strSql.AppendFormat(" {0} = ?ExamineContent ", strArrField[1]);
            }
            else
            {
                strSql.AppendFormat(" {0} = ?ExamineContent ", strArrField[0]);
            }
          
            strSql.AppendFormat(" where {0}=?ID ",fieldName_ID);

            // All three parameters are always passed, even when the single-column branch leaves
            // ?ExamineUser out of the text.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarString,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text)};

            // id is bound as the value compared against the key column named by fieldName_ID.
            parameters[0].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(id);
            parameters[1].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(examineUser);
            parameters[2].Value = TELSALIA.BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(content);

            #endregion 


            // Same result handling as the other writes: zero leaves strReturn empty, and any other
            // value copies the last exception's message.
            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="condition">条件</param>
        public int Delete(string condition, out string strReturn)
        {
            // Deletes by a free-text condition rather than by key, so one call can remove many
            // rows.
            strReturn = string.Empty;
            
            #region 参数
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_resourceoccupylog ");

            // Trim is used only for the test; the untrimmed condition is appended. A blank or
            // whitespace-only condition adds no where clause, so the statement deletes every row
            // of d_resourceoccupylog. A null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            #endregion

            // No parameters are passed, so any values in condition must already be written as SQL
            // literals.
            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
        }

        #endregion

        #region 获取单条记录

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="ResourceOccupyLogID">主键</param>
        public bool Exists(int ResourceOccupyLogID)
        {

            #region 参数
            // Counts the rows that carry the key instead of fetching them, so only one value comes
            // back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(ResourceOccupyLogID) from d_resourceoccupylog");
            strSql.Append(" where ");
            strSql.Append(" ResourceOccupyLogID = ?ResourceOccupyLogID  ");

            MySqlParameter[] parameters = {
					new MySqlParameter("?ResourceOccupyLogID", MySqlDbType.Int32)			};
            parameters[0].Value = ResourceOccupyLogID;

            #endregion

            // The count arrives as an object. A null result or the text "0" means no row has the
            // key; any other text means at least one does.
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null)
            {
                if (obj.ToString() != "0")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个字段信息
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        public object GetObject(string filedName, string condition)
        {

            #region sql
            StringBuilder strSql = new StringBuilder();
            // filedName is pasted into the select list unchanged, so it can be a column, a list or
            // an expression such as max(SendTime).
            strSql.AppendFormat("select {0} from d_resourceoccupylog ", filedName);
            // This test uses Length rather than Trim, so a condition of only spaces still adds the
            // where keyword. A null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            #endregion

            // The scalar result is returned without conversion, so callers must test it for null
            // or DBNull and cast it themselves.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());

        }

        /// <summary>
        /// 得到一个字段信息
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序字段</param>
        public object GetObject(string filedName, string condition, string orderField)
        {

            #region sql
            // Same as the two-argument overload, with an optional ORDER BY appended after the
            // condition.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_resourceoccupylog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // When several rows match, orderField decides which row comes first. This matters
            // because a scalar query yields the first column of the first row, as ADO.NET
            // ExecuteScalar does. For example, orderField "SendTime desc" with filedName
            // "ExamineUser" picks the user of the latest row.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            #endregion

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());


        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ResourceOccupyLogID">对象主键</param>
        public Resourceoccupylog GetModel(int ResourceOccupyLogID)
        {

            #region SQL
            // The selected columns are exactly those read back below. A column dropped from this
            // list would make the matching dr[...] lookup fail.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ResourceOccupyLogID, CPUAmount, CPUOccupancyRates, MemoryAmount, MemoryOccupancyRates, SoftRunTime, SystemRunTime, SendTime, ExamineUser, ExamineContent,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel  ");
            strSql.Append("  from d_resourceoccupylog ");
            strSql.Append(" where ResourceOccupyLogID=?ResourceOccupyLogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ResourceOccupyLogID", MySqlDbType.Int32)			 };
            parameters[0].Value = ResourceOccupyLogID;

            #endregion

            // The model is created before the read but returned only when a row is found;
            // otherwise the method returns null.
            Resourceoccupylog model = new Resourceoccupylog();
            // The using block disposes the reader on both return paths, including the early return
            // inside it.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dr.Read())
            {

                // Each column is copied only when it is neither null nor an empty string.
                // DBNull.Value converts to an empty string, so a database NULL leaves that model
                // property at its default.
                if (dr["ResourceOccupyLogID"] != null && dr["ResourceOccupyLogID"].ToString() != "")
                {
                    model.ResourceOccupyLogID = int.Parse(dr["ResourceOccupyLogID"].ToString());
                }
                if (dr["CPUAmount"] != null && dr["CPUAmount"].ToString() != "")
                {
                    // Numeric and date columns are turned into text and parsed back, so both steps
                    // use the current culture. For example, a CPUAmount of 12.5 becomes "12.5" and
                    // then 12.5m.
                    model.CPUAmount = decimal.Parse(dr["CPUAmount"].ToString());
                }
                if (dr["CPUOccupancyRates"] != null && dr["CPUOccupancyRates"].ToString() != "")
                {
                    model.CPUOccupancyRates = decimal.Parse(dr["CPUOccupancyRates"].ToString());
                }
                if (dr["MemoryAmount"] != null && dr["MemoryAmount"].ToString() != "")
                {
                    model.MemoryAmount = int.Parse(dr["MemoryAmount"].ToString());
                }
                if (dr["MemoryOccupancyRates"] != null && dr["MemoryOccupancyRates"].ToString() != "")
                {
                    model.MemoryOccupancyRates = int.Parse(dr["MemoryOccupancyRates"].ToString());
                }
                if (dr["SoftRunTime"] != null && dr["SoftRunTime"].ToString() != "")
                {
                    model.SoftRunTime = dr["SoftRunTime"].ToString();
                }
                if (dr["SystemRunTime"] != null && dr["SystemRunTime"].ToString() != "")
                {
                    model.SystemRunTime = dr["SystemRunTime"].ToString();
                }
                if (dr["SendTime"] != null && dr["SendTime"].ToString() != "")
                {
                    // SendTime also round-trips through the culture's default DateTime text before
                    // DateTime.Parse reads it.
                    model.SendTime = DateTime.Parse(dr["SendTime"].ToString());
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }
                // Only the first row is read; a second row with the same key would be ignored.
                return model;
            }
            else
            {
                return null;
            }
            }
        }

        #endregion

        #region 获取列表

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="condition">条件</param>
        public System.Data.DataTable GetDataTable(string condition)
        {
            #region SQL
            // Returns every column of d_resourceoccupylog, so the DataTable's columns follow the
            // table's own order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_resourceoccupylog");
            // A blank or whitespace-only condition returns all rows; a null condition throws on
            // Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            #endregion

            // MySqlRecordset.Open runs the query on CnString, and its DataTable property is
            // returned as is.
            MySqlRecordset mr = new MySqlRecordset();
            mr.Open(strSql.ToString(), CnString);
            return mr.DataTable;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="dataName">表名</param>
        /// <param name="condition">条件</param>
        public System.Data.DataTable GetDataTable(string fieldName, string dataName, string condition)
        {
            #region SQL
            StringBuilder strSql = new StringBuilder();
            // fieldName and dataName fill the select list and the from clause, so this overload
            // reads any table reachable through the connection, not only d_resourceoccupylog. For
            // example, "ID,Name", "t" and "ID>5" build: select ID,Name FROM t where ID>5.
            strSql.AppendFormat("select {0} FROM {1}", fieldName, dataName);
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            #endregion

            // Same loading path as the single-argument overload: the recordset opens with CnString
            // and its DataTable is handed back.
            MySqlRecordset mr = new MySqlRecordset();
            mr.Open(strSql.ToString(), CnString);
            return mr.DataTable;
        }

        #endregion

        #endregion
    }
}
