/*
 * Stores and queries message send records in the m_HangUpSmsSendRecord MySQL table, keyed by
 * MsgID, through the MySqlExecuter, MySqlDatabase and MySqlRecordset helpers. Every method uses
 * the connection string in CnString, which the constructor or the property must set first. Inserts
 * and full updates bind all model fields as named parameters, UpdateContent rewrites only
 * ExamineContent for one MsgID, and GetModel reads one row back into a model. Deletes and the
 * list, count and scalar queries append caller-written SQL fragments as text. The insert, update
 * and delete methods signal failure with a nonzero result plus the executer's last exception
 * message.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.BusinessLogic.Common;


namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:HangUpSmsSendRecord
	/// </summary>
    public class HangUpSmsSendRecordService : IHangUpSmsSendRecordService
	{
        #region   私有成员
        /// <summary>
        /// Connection string passed to every helper call; the parameterless constructor leaves it
        /// null until the property is set.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { this._CnString = value; }
        }
        #endregion
        #region  构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public HangUpSmsSendRecordService()
        { }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public HangUpSmsSendRecordService(string CnString)
        {
             _CnString = CnString;
        }
        #endregion
        
        /// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(HangUpSmsSendRecord model, out string strReturn)
		{
            // strReturn stays empty unless the insert returns a nonzero result.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// MsgID is not in the column list, so its value on insert comes from the table
			// definition. The ten columns must line up with the ten placeholders below.
			strSql.Append("insert into m_HangUpSmsSendRecord(");
			strSql.Append("ExamineContent,ExamineUser,SendDate,SendTime,ReceiveNumber,MsgContent,MsgWordsCount,MsgCount,SendResult,CallDirection");
			strSql.Append(") values (");
			strSql.Append("?ExamineContent,?ExamineUser,?SendDate,?SendTime,?ReceiveNumber,?MsgContent,?MsgWordsCount,?MsgCount,?SendResult,?CallDirection");
			strSql.Append(") ");
            // Parameters are bound by name. SendDate and SendTime are declared VarChar, so they
            // are stored as text rather than as date values.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExamineContent", MySqlDbType.VarChar,400),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendDate", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReceiveNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?MsgContent", MySqlDbType.VarChar,400),
					new MySqlParameter("?MsgWordsCount", MySqlDbType.Int32,4),
					new MySqlParameter("?MsgCount", MySqlDbType.Int32,4),
					new MySqlParameter("?SendResult", MySqlDbType.Int32,4),
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50)};

            // Each value passes through CommValidate.ConvertEmptyOrNull. Index n must match the
            // nth parameter declared above.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendDate);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveNumber);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MsgCount);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SendResult);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);

            int result =MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);

            // A nonzero result is treated as a database error and its message is copied from
            // LastException. For callers, 0 means success.
            if (result != 0)//发生数据库异常
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(HangUpSmsSendRecord model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// All ten data columns are overwritten from the model, so it must carry the whole row,
			// not just the changed fields.
			strSql.Append("update m_HangUpSmsSendRecord set ");
			strSql.Append("ExamineContent=?ExamineContent,ExamineUser=?ExamineUser,SendDate=?SendDate,SendTime=?SendTime,ReceiveNumber=?ReceiveNumber,");
			strSql.Append("MsgContent=?MsgContent,MsgWordsCount=?MsgWordsCount,MsgCount=?MsgCount,SendResult=?SendResult,CallDirection=?CallDirection");
			// Only the row whose MsgID matches the model is changed. The key is the last parameter
			// in both the SQL and the array.
			strSql.Append(" where MsgID=?MsgID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExamineContent", MySqlDbType.VarChar,400),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendDate", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReceiveNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?MsgContent", MySqlDbType.VarChar,400),
					new MySqlParameter("?MsgWordsCount", MySqlDbType.Int32,4),
					new MySqlParameter("?MsgCount", MySqlDbType.Int32,4),
					new MySqlParameter("?SendResult", MySqlDbType.Int32,4),
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50),
					new MySqlParameter("?MsgID", MySqlDbType.Int32,4)};

            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendDate);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveNumber);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MsgCount);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SendResult);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            // MsgID is bound as it is, without going through ConvertEmptyOrNull like the other
            // fields.
            parameters[10].Value = model.MsgID;

            int result =MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);

            // The same convention as Add applies: a nonzero result means failure, and the
            // LastException message goes to strReturn.
            if (result != 0)//发生数据库异常
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
		}

		/// <summary>
		/// 删除数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The condition is appended verbatim as SQL, for example "SendResult = 0", and Trim
            // requires it to be non-null.
            strSql.Append("delete from m_HangUpSmsSendRecord ");
            // A blank or whitespace-only condition adds no WHERE clause, so every row of the table
            // is deleted.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)//发生数据库异常
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MsgID)
		{
			StringBuilder strSql=new StringBuilder();
			// The count query yields a single scalar. Null or "0" means no row has this MsgID;
			// anything else means one exists.
			strSql.Append("select count(MsgID) from m_HangUpSmsSendRecord");
			strSql.Append(" where ");
			strSql.Append(" MsgID = ?MsgID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@MsgID", MySqlDbType.Int32,4)			};
            parameters[0].Value = MsgID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			if (obj != null && obj.ToString()!="0")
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
            // filedName is used as the select list exactly as given, and condition as the WHERE
            // text. condition must not be null because its Length is read.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_HangUpSmsSendRecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString()); 
        }

        /// <summary>
        /// Same query as the two-argument overload, with an ORDER BY added after the WHERE clause
        /// when orderField is not empty.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_HangUpSmsSendRecord ", filedName);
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
        public HangUpSmsSendRecord GetModel(int MsgID)
		{
			// The eleven columns are selected by name, and each name read from the reader below
			// must appear in this list.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select MsgID, ExamineContent, ExamineUser, SendDate, SendTime, ReceiveNumber, MsgContent, MsgWordsCount, MsgCount, SendResult, CallDirection  ");
			strSql.Append("  from m_HangUpSmsSendRecord ");
			// This query uses the @ marker, which matches the parameter name declared below.
			strSql.Append(" where MsgID=@MsgID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@MsgID", MySqlDbType.Int32,4)			};
            parameters[0].Value = MsgID;
			
			// The model is created before the query runs but returned only when a row is found.
			// Otherwise the method returns null.
			HangUpSmsSendRecord model=new HangUpSmsSendRecord();
            // The using block disposes the reader on both the found and the not-found return
            // paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {

            // Only the first row is read. MsgID is the key, so at most one row is expected.
            if (dataReader.Read())
			{
				// A NULL column reads as DBNull, whose ToString is empty. The check therefore
				// leaves the property at its default instead of parsing or copying an empty value.
				if (dataReader["MsgID"] != null && dataReader["MsgID"].ToString() != "")
				{
					// Integer columns are parsed from their text form, so a stored 42 becomes "42"
					// and then 42.
					model.MsgID = int.Parse(dataReader["MsgID"].ToString());
				}
				if (dataReader["ExamineContent"] != null && dataReader["ExamineContent"].ToString() != "")
				{
                    model.ExamineContent = dataReader["ExamineContent"].ToString();
				}
				if (dataReader["ExamineUser"] != null && dataReader["ExamineUser"].ToString() != "")
				{
				    model.ExamineUser = dataReader["ExamineUser"].ToString();
				}
				if (dataReader["SendDate"] != null && dataReader["SendDate"].ToString() != "")
				{
				    model.SendDate = dataReader["SendDate"].ToString();
				}
				if (dataReader["SendTime"] != null && dataReader["SendTime"].ToString() != "")
				{
					model.SendTime = dataReader["SendTime"].ToString();
				}
				if (dataReader["ReceiveNumber"] != null && dataReader["ReceiveNumber"].ToString() != "")
				{
				    model.ReceiveNumber=dataReader["ReceiveNumber"].ToString();
				}
				if (dataReader["MsgContent"] != null && dataReader["MsgContent"].ToString() != "")
				{
					model.MsgContent=dataReader["MsgContent"].ToString();
				}
				// The word count, message count and send result are parsed the same way; a NULL
				// leaves each at its default.
				if (dataReader["MsgWordsCount"] != null && dataReader["MsgWordsCount"].ToString() != "")
				{
					model.MsgWordsCount=int.Parse(dataReader["MsgWordsCount"].ToString());
				}
				if (dataReader["MsgCount"] != null && dataReader["MsgCount"].ToString() != "")
				{
					model.MsgCount=int.Parse(dataReader["MsgCount"].ToString());
				}
				if (dataReader["SendResult"] != null && dataReader["SendResult"].ToString() != "")
				{
					model.SendResult=int.Parse(dataReader["SendResult"].ToString());
				}
				if (dataReader["CallDirection"] != null && dataReader["CallDirection"].ToString() != "")
				{
					model.CallDirection=dataReader["CallDirection"].ToString();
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
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike PageSelect, this returns every matching row with no limit or ordering.
			// condition must not be null because Trim is called on it.
			strSql.Append("select * FROM m_HangUpSmsSendRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			// The recordset is opened with the query before its DataTable is read.
			MySqlRecordset dt = new MySqlRecordset();
            dt.Open(strSql.ToString(), CnString);
            return dt.DataTable;
		}

		
		/// <summary>
		/// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages start at 1. PageIndex 2 with PageSize 15 gives beginRow 15, so the query ends
            // with "limit 15,15" and returns rows 16 to 30, highest MsgID first.
            int beginRow = (PageIndex - 1) * PageSize;
            string strWhere = "";
            // A null or empty Where means no filter here, whereas GetDataTable and Delete would
            // fail on null.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }

            string strSQL = string.Format("select * from m_HangUpSmsSendRecord  {0} order by MsgID desc limit {1},{2}", strWhere, beginRow,PageSize);

            MySqlRecordset dt = new MySqlRecordset();
            dt.Open(strSQL, CnString);
            return dt.DataTable;
        }

        /// <summary>
        /// 根据条件查询记录总数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // This uses the same Where fragment as PageSelect, so together they give a page and
            // the total. For example, 31 rows at PageSize 15 make 3 pages.
            string strSQL = "select count(MsgID) from m_HangUpSmsSendRecord  " + strWhere;
            // Convert.ToInt32 converts the count to an int and returns 0 for a null scalar.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSQL));
        }


        /// <summary>
        /// Changes only ExamineContent of the row with the given MsgID and leaves every other
        /// column as stored. Unlike Update, it returns the executer's result without reading
        /// LastException, so callers get the code but no message.
        /// </summary>
        public int UpdateContent(string Content, int ID)
        {
            string strSql = " update m_HangUpSmsSendRecord set ExamineContent=?Content where MsgID=?ID";
            MySqlParameter[] parameters = {
					new MySqlParameter("?Content", MySqlDbType.VarChar),
					new MySqlParameter("?ID", MySqlDbType.Int32)};
            // A null Content is stored as an empty string rather than as NULL.
            parameters[0].Value = Content ?? string.Empty;
            parameters[1].Value = ID;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            return result;
        }
	}
}
