/*
 * Reads and writes rows of the d_integrationwarninglog table and maps them to and from the
 * Integrationwarninglog model. Each method builds its own SQL text in a StringBuilder and hands
 * it, together with the stored connection string, to the Database helper types: MySqlExecuter for
 * commands and scalars, MySqlDatabase for a data reader, and MySqlRecordset for a table. No
 * connection or reader outlives a call; the only shared state is the connection string, which must
 * be set before any method runs. Write methods return the executor's code and copy the executor's
 * last exception message into an out string.
 */
using System;
using System.Data;
using System.Text; //注意不要使用MySql.Data.MySqlClient因为可能会用到oracle和sqlserver数据库.
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IIntegrationwarninglogService for MySQL; it holds no data of its own beyond the
    /// connection string, so one instance can serve any number of calls in sequence.
    /// </summary>
    public class IntegrationwarninglogService:IIntegrationwarninglogService
    {
        /// <summary>
        /// Connection string passed unchanged to every Database helper call; it is null until set
        /// by the second constructor or the CnString property.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves the connection string null, so the CnString property must be assigned before Add,
        /// Update, Delete or any read is called.
        /// </summary>
        public IntegrationwarninglogService()
        
        {
        }
        public IntegrationwarninglogService(string CnString)
        {
            _CnString = CnString;
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        public int Add(Integrationwarninglog model, out string strReturn)
        {
            // Starts empty so that a caller sees an empty string whenever the executor reports
            // success.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // IntegrationWarningLogID is not in the column list, so the key value comes from the
            // table itself, and Add does not hand the new key back to the caller.
            strSql.Append("insert into d_integrationwarninglog(");
            strSql.Append("Receiver,StopTime,LastDuration,OutputType,RecordRemoteIP,Port,ExamineUser,ExamineContent");
            strSql.Append(",ReceiveEmail,IsSend,SendTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
            strSql.Append("?Receiver,?StopTime,?LastDuration,?OutputType,?RecordRemoteIP,?Port,?ExamineUser,?ExamineContent");
            strSql.Append(",?ReceiveEmail,?IsSend,?SendTime,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel) ");
            // Placeholder names here must match those in the SQL text, and the array position of
            // each entry must match the index used in the assignments below; adding a column means
            // touching the column list, the placeholder list, this array and the assignments
            // together.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?Receiver", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("?StopTime", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?LastDuration", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?OutputType", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?RecordRemoteIP", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?Port", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ExamineUser", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ExamineContent", MySql.Data.MySqlClient.MySqlDbType.LongText),
					new MySql.Data.MySqlClient.MySqlParameter("?ReceiveEmail", MySql.Data.MySqlClient.MySqlDbType.VarChar,400),
					new MySql.Data.MySqlClient.MySqlParameter("?IsSend", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?SendTime", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadState", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?SubfieldID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?SubfieldName", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PBXBrand", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PBXModel", MySql.Data.MySqlClient.MySqlDbType.VarChar,50)};
            // Index 0 is Receiver here, but in Update index 0 is the key, so indices in the two
            // methods differ by one for the same column.
            parameters[0].Value = model.Receiver.ConvertEmptyOrNull();
            parameters[1].Value = model.StopTime.ConvertEmptyOrNull();
            parameters[2].Value = model.LastDuration.ConvertEmptyOrNull();
            parameters[3].Value = model.OutputType.ConvertEmptyOrNull();
            parameters[4].Value = model.RecordRemoteIP.ConvertEmptyOrNull();
            parameters[5].Value = model.Port.ConvertEmptyOrNull();
            parameters[6].Value = model.ExamineUser.ConvertEmptyOrNull();
            parameters[7].Value = model.ExamineContent.ConvertEmptyOrNull();
            parameters[8].Value = model.ReceiveEmail.ConvertEmptyOrNull();
            parameters[9].Value = model.IsSend.ConvertEmptyOrNull();
            parameters[10].Value = model.SendTime.ConvertEmptyOrNull();
            parameters[11].Value = model.UploadState.ConvertEmptyOrNull();
            parameters[12].Value = model.SubfieldID.ConvertEmptyOrNull();
            parameters[13].Value = model.SubfieldName.ConvertEmptyOrNull();
            parameters[14].Value = model.PBXBrand.ConvertEmptyOrNull();
            parameters[15].Value = model.PBXModel.ConvertEmptyOrNull();        
            //执行数据操作
           int i = Database.MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            // For example, a return of 0 leaves strReturn empty, while any other value makes
            // strReturn carry the message of the executor's LastException, read straight after the
            // call so that no other command runs in between.
            if (i != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
                
            }
            // The executor's code is returned unchanged, so callers apply the same rule: 0 means
            // success.
            return i;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Integrationwarninglog model, out string strReturn)
        {
            // Same contract as Add: empty string on success, exception message otherwise.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Every one of the sixteen data columns is written, so fields the caller left at their
            // defaults in the model overwrite what is stored; the row is chosen only by
            // IntegrationWarningLogID.
            strSql.Append("update d_integrationwarninglog set ");
            strSql.Append(" Receiver = ?Receiver , ");
            strSql.Append(" StopTime = ?StopTime , ");
            strSql.Append(" LastDuration = ?LastDuration , ");
            strSql.Append(" OutputType = ?OutputType , ");
            strSql.Append(" RecordRemoteIP = ?RecordRemoteIP , ");
            strSql.Append(" Port = ?Port , ");
            strSql.Append(" ExamineUser = ?ExamineUser , ");
            strSql.Append(" ExamineContent = ?ExamineContent , ");
            strSql.Append(" ReceiveEmail = ?ReceiveEmail , ");
            strSql.Append(" IsSend = ?IsSend , ");
            strSql.Append(" SendTime = ?SendTime , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
            strSql.Append(" where IntegrationWarningLogID=?IntegrationWarningLogID ");
            // Unlike Add, the key parameter comes first, so each data column sits one index higher
            // than in Add.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?IntegrationWarningLogID", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?Receiver", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("?StopTime", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?LastDuration", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?OutputType", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?RecordRemoteIP", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?Port", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ExamineUser", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ExamineContent", MySql.Data.MySqlClient.MySqlDbType.LongText),
					new MySql.Data.MySqlClient.MySqlParameter("?ReceiveEmail", MySql.Data.MySqlClient.MySqlDbType.VarChar,400),
					new MySql.Data.MySqlClient.MySqlParameter("?IsSend", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?SendTime", MySql.Data.MySqlClient.MySqlDbType.DateTime),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadState", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?SubfieldID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?SubfieldName", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PBXBrand", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PBXModel", MySql.Data.MySqlClient.MySqlDbType.VarChar,50)};
            // The key value comes from the model, so the model must carry the ID of an existing
            // row, for instance one loaded with GetModel.
            parameters[0].Value = model.IntegrationWarningLogID.ConvertEmptyOrNull();
            parameters[1].Value = model.Receiver.ConvertEmptyOrNull();
            parameters[2].Value = model.StopTime.ConvertEmptyOrNull();
            parameters[3].Value = model.LastDuration.ConvertEmptyOrNull();
            parameters[4].Value = model.OutputType.ConvertEmptyOrNull();
            parameters[5].Value = model.RecordRemoteIP.ConvertEmptyOrNull();
            parameters[6].Value = model.Port.ConvertEmptyOrNull();
            parameters[7].Value = model.ExamineUser.ConvertEmptyOrNull();
            parameters[8].Value = model.ExamineContent.ConvertEmptyOrNull();
            parameters[9].Value = model.ReceiveEmail.ConvertEmptyOrNull();
            parameters[10].Value = model.IsSend.ConvertEmptyOrNull();
            parameters[11].Value = model.SendTime.ConvertEmptyOrNull();
            parameters[12].Value = model.UploadState.ConvertEmptyOrNull();
            parameters[13].Value = model.SubfieldID.ConvertEmptyOrNull();
            parameters[14].Value = model.SubfieldName.ConvertEmptyOrNull();
            parameters[15].Value = model.PBXBrand.ConvertEmptyOrNull();
            parameters[16].Value = model.PBXModel.ConvertEmptyOrNull();
            // If no row has the given key, the statement still runs and the code below sees only
            // the executor's code.
            int i = Database.MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (i != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return i;
        }
        /// <summary>
        /// Deletes rows matching condition, which is raw SQL text placed after WHERE; an empty or
        /// whitespace-only condition deletes every row in the table, and a null condition throws at
        /// Trim.
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_integrationwarninglog ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are passed, so any values in condition must already be written into
            // the text.
            int i = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (i != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return i;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int IntegrationWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(IntegrationWarningLogID) from d_integrationwarninglog");
            strSql.Append(" where ");
            strSql.Append(" IntegrationWarningLogID = ?IntegrationWarningLogID  ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?IntegrationWarningLogID", MySql.Data.MySqlClient.MySqlDbType.Int32)			};
            parameters[0].Value = IntegrationWarningLogID;

            object obj = Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);

            // The scalar is compared as text: a count of 1 gives "1" and returns true, a count of
            // 0 gives "0" and returns false, and a null scalar also returns false.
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
        /// filedName is inserted as the select list through AppendFormat, so it can be a column
        /// name or an expression such as count(*); ExecuteScalar returns only the first column of
        /// the first row.
        /// </summary>
        public object GetObject(string filedName,string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_integrationwarninglog ", filedName);
            // The test uses Length without Trim, so a condition of spaces still adds a WHERE
            // clause, and a null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            object obj =Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

            return obj;
        }
        /// <summary>
        /// Same as the two-argument overload, with an ORDER BY that decides which row the scalar
        /// comes from; for example, orderField "SendTime desc" makes the result come from the row
        /// with the latest SendTime.
        /// </summary>
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_integrationwarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);              
            }
            // orderField must not be null, since its Length is read; an empty string skips the
            // ORDER BY.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            object obj = Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

            return obj;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Integrationwarninglog GetModel(int IntegrationWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select IntegrationWarningLogID, Receiver, StopTime, LastDuration, OutputType, RecordRemoteIP, Port, ExamineUser, ExamineContent,ReceiveEmail ,IsSend,SendTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_integrationwarninglog ");
            strSql.Append(" where IntegrationWarningLogID=?IntegrationWarningLogID");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?IntegrationWarningLogID", MySql.Data.MySqlClient.MySqlDbType.Int32)			};
            parameters[0].Value = IntegrationWarningLogID;

            // The model is created before the read and is discarded when no row is found.
            Integrationwarninglog model = new Integrationwarninglog();
            // The using block disposes the reader on both return paths, including the returns
            // inside it.
            using (MySql.Data.MySqlClient.MySqlDataReader dataReader   = Database.MySqlDatabase.GetDataReader(strSql.ToString(),  CnString, parameters))
            {
            // Only the first row is read; a key matches at most one row when it is unique.
            if (dataReader.Read())
            {

                // A SQL NULL comes back as DBNull, whose ToString is an empty string, so the
                // second test skips NULL columns and the model keeps its default for that
                // property.
                if (dataReader["IntegrationWarningLogID"] != null && dataReader["IntegrationWarningLogID"].ToString() != "")
                {
                    model.IntegrationWarningLogID = int.Parse(dataReader["IntegrationWarningLogID"].ToString());
                }
                if (dataReader["Receiver"] != null && dataReader["Receiver"].ToString() != "")
                {
                    model.Receiver = dataReader["Receiver"].ToString();
                }
                if (dataReader["StopTime"] != null && dataReader["StopTime"].ToString() != "")
                {
                    // Date columns go through ToString and DateTime.Parse, so the text form and
                    // the parse both use the current culture of the running thread.
                    model.StopTime = DateTime.Parse(dataReader["StopTime"].ToString());
                }
                if (dataReader["LastDuration"] != null && dataReader["LastDuration"].ToString() != "")
                {
                    model.LastDuration = DateTime.Parse(dataReader["LastDuration"].ToString());
                }
                if (dataReader["OutputType"] != null && dataReader["OutputType"].ToString() != "")
                {
                    model.OutputType = int.Parse(dataReader["OutputType"].ToString());
                }
                if (dataReader["RecordRemoteIP"] != null && dataReader["RecordRemoteIP"].ToString() != "")
                {
                    model.RecordRemoteIP = dataReader["RecordRemoteIP"].ToString();
                }
                if (dataReader["Port"] != null && dataReader["Port"].ToString() != "")
                {
                    model.Port = dataReader["Port"].ToString();
                }
                if (dataReader["ExamineUser"] != null && dataReader["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dataReader["ExamineUser"].ToString();
                }
                if (dataReader["ExamineContent"] != null && dataReader["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dataReader["ExamineContent"].ToString();
                }
                if (dataReader["ReceiveEmail"] != null && dataReader["ReceiveEmail"].ToString() != "")
                {
                    model.ReceiveEmail = dataReader["ReceiveEmail"].ToString();
                }
                if (dataReader["IsSend"] != null && dataReader["IsSend"].ToString() != "")
                {
                    model.IsSend = int.Parse(dataReader["IsSend"].ToString());
                }
                if (dataReader["SendTime"] != null && dataReader["SendTime"].ToString() != "")
                {
                    model.SendTime = DateTime.Parse(dataReader["SendTime"].ToString());
                }
                if (dataReader["UploadState"] != null && dataReader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dataReader["UploadState"].ToString());
                }
                if (dataReader["SubfieldID"] != null && dataReader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dataReader["SubfieldID"].ToString();
                }
                if (dataReader["SubfieldName"] != null && dataReader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
                }
                if (dataReader["PBXBrand"] != null && dataReader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
                }
                if (dataReader["PBXModel"] != null && dataReader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dataReader["PBXModel"].ToString();
                }
                // Every column is copied only when present and non-empty, so the returned model
                // may hold defaults for columns that were NULL.
                return model;
            }
            else
            {
                // A missing row yields null, not an empty model, so callers must check before use.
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
            strSql.Append("select * FROM d_integrationwarninglog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where "+ condition);
            }  
            // Open takes the SQL first and the connection string second, the same order as
            // GetDataReader and the reverse of MySqlExecuter.ExecuteSQL.
            var recordset = new Database.MySqlRecordset();
            recordset.Open(strSql.ToString(),CnString);
            // The table's columns come from select *, so they follow the table's own schema rather
            // than the fixed list used in GetModel.
            return recordset.DataTable;
        }
    }
}
