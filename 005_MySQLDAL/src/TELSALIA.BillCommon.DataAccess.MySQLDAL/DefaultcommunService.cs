/*
 * Reads and writes rows of d_defaultcommun, keyed by DefaultCommunID, through the MySqlExecuter,
 * MySqlDatabase and MySqlRecordset helpers using the connection string in CnString. Add inserts
 * DefaultPbxID, CommunName, CommunDll and CommunParam without supplying DefaultCommunID. Update,
 * Exists and GetModel bind DefaultCommunID as a parameter. Delete, GetObject and GetDataTable
 * append caller-built SQL text. The write methods report a non-zero executor result through
 * strReturn, using the message of MySqlExecuter.LastException.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{ 
	/// <summary>
	/// 数据访问类:DefaultcommunService
	/// </summary>
	public class DefaultcommunService:IDefaultcommunService
	{
        /// <summary>
        /// Connection string handed to every helper call. It is null until it is set by the
        /// constructor or the CnString property.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves _CnString null, so CnString must be assigned before any query runs.
		/// </summary>
		public DefaultcommunService()
		{}
        public DefaultcommunService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Defaultcommun model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_defaultcommun(");
			// The key column DefaultCommunID is not in the insert list. Update and GetModel read
			// it from the model or from the returned row.
			strSql.Append("DefaultPbxID,CommunName,CommunDll,CommunParam");
			strSql.Append(") values (");
			strSql.Append("?DefaultPbxID,?CommunName,?CommunDll,?CommunParam");
            strSql.Append(") ");
			// Indexes 0 to 3 are filled below in the same order as the column list, so the two
			// must stay aligned.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32,11),
					new MySqlParameter("?CommunName", MySqlDbType.VarString,50),
					new MySqlParameter("?CommunDll", MySqlDbType.LongText),
					new MySqlParameter("?CommunParam", MySqlDbType.LongText)};
			parameters[0].Value = model.DefaultPbxID;
			parameters[1].Value = model.CommunName;
			parameters[2].Value = model.CommunDll;
			parameters[3].Value = model.CommunParam;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero result counts as failure, and the message from the executor's static
            // LastException is copied out.
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Defaultcommun model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_defaultcommun set ");
			strSql.Append(" DefaultPbxID = ?DefaultPbxID , ");
			strSql.Append(" CommunName = ?CommunName , ");
			strSql.Append(" CommunDll = ?CommunDll , ");
			strSql.Append(" CommunParam = ?CommunParam  ");
			// Update matches on DefaultCommunID and rewrites the other four columns. If the
			// model's DefaultCommunID matches no row, no row is changed.
			strSql.Append(" where DefaultCommunID=?DefaultCommunID ");
			// ?DefaultCommunID sits at index 0 here, so the other parameters are shifted by one
			// compared with Add. The assignments below follow that shift.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultCommunID", MySqlDbType.Int32,11),
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32,11),
					new MySqlParameter("?CommunName", MySqlDbType.VarString,50),
					new MySqlParameter("?CommunDll", MySqlDbType.LongText),
					new MySqlParameter("?CommunParam", MySqlDbType.LongText)};
			parameters[0].Value = model.DefaultCommunID;
			parameters[1].Value = model.DefaultPbxID;
			parameters[2].Value = model.CommunName;
			parameters[3].Value = model.CommunDll;
			parameters[4].Value = model.CommunParam;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
			return result;
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_defaultcommun ");
            // An empty or whitespace-only condition omits WHERE and deletes every row. A null
            // condition throws at Trim. The condition is run as text with no bound parameters.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
            return result;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int DefaultCommunID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given DefaultCommunID, which is bound as a parameter rather
			// than written into the SQL.
			strSql.Append("select count(DefaultCommunID) from d_defaultcommun");
			strSql.Append(" where ");
						strSql.Append(" DefaultCommunID = ?DefaultCommunID  ");
						MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultCommunID", MySqlDbType.Int32)			};
			parameters[0].Value = DefaultCommunID;

			object obj=MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// The count is compared as text. For example, 1 gives true, while 0 or a null scalar
			// gives false.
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
        /// 获取字段对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed directly into the select list. A non-empty condition follows
            // WHERE, and a whitespace-only one still adds WHERE because only Length is tested.
            strSql.AppendFormat("select {0} from d_defaultcommun ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Defaultcommun GetModel(int DefaultCommunID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select DefaultCommunID, DefaultPbxID, CommunName, CommunDll, CommunParam  ");
			strSql.Append("  from d_defaultcommun ");
			strSql.Append(" where DefaultCommunID=?DefaultCommunID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultCommunID", MySqlDbType.Int32)
			};
			parameters[0].Value = DefaultCommunID;

			// The model is built up front but returned only when a row is read. Otherwise the
			// method returns null.
			Defaultcommun model = new Defaultcommun();
			// The reader is disposed when either branch returns from inside this block.
			using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters))
			{
			if(dataReader.Read())
			{				
				// Each field is copied only if it is non-null and its text is non-empty. DBNull
				// turns into empty text, so NULL columns leave the model's defaults in place. ID
				// columns are parsed with int.Parse.
				if (dataReader["DefaultCommunID"]!=null && dataReader["DefaultCommunID"].ToString()!="")
				{
					model.DefaultCommunID=int.Parse(dataReader["DefaultCommunID"].ToString());
				}
				if (dataReader["DefaultPbxID"]!=null && dataReader["DefaultPbxID"].ToString()!="")
				{
					model.DefaultPbxID=int.Parse(dataReader["DefaultPbxID"].ToString());
				}
				if (dataReader["CommunName"]!=null && dataReader["CommunName"].ToString()!="")
				{
					model.CommunName=dataReader["CommunName"].ToString();
				}
				if (dataReader["CommunDll"]!=null && dataReader["CommunDll"].ToString()!="")
				{
					model.CommunDll=dataReader["CommunDll"].ToString();
				}
				if (dataReader["CommunParam"]!=null && dataReader["CommunParam"].ToString()!="")
				{
					model.CommunParam=dataReader["CommunParam"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_defaultcommun");
            // A blank condition selects every row. Otherwise the condition text is appended after
            // WHERE as given.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rsDataDate = new MySqlRecordset();
            // Only the DataTable of the opened recordset is returned.
            rsDataDate.Open(strSql.ToString(), CnString);
            return rsDataDate.DataTable;
        }
		#endregion  BasicMethod
	}
}
