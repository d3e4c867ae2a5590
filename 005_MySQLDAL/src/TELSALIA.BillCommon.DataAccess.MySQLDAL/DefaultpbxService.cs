/*
 * Reads and writes rows of d_defaultpbx, keyed by DefaultPbxID, through MySqlExecuter,
 * MySqlDatabase and MySqlRecordset using the connection string in CnString. Add and Update bind
 * Brand, Mode, PbxParamID and IsCommon as parameters, and Update, Exists and the two single-row
 * readers match on DefaultPbxID. GetModel maps one row to a Defaultpbx. GetPbxById does the same
 * mapping, then passes PbxParamID to a new CommonpbxparamService built on the same connection
 * string and stores the result in CommonPbxParam. Delete, GetObject and GetDataTable append
 * caller-built SQL text.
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
	/// 数据访问类:DefaultpbxService
	/// </summary>
	public class DefaultpbxService:IDefaultpbxService
	{
        /// <summary>
        /// Connection string used by every query, and also passed on to CommonpbxparamService in
        /// GetPbxById. It is null until set.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves _CnString null, so CnString must be set before any query method is called.
		/// </summary>
		public DefaultpbxService()
		{}
        public DefaultpbxService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Defaultpbx model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_defaultpbx(");
			// DefaultPbxID is not part of the insert. The row's key is read back only by the
			// methods that select it.
			strSql.Append("Brand,Mode,PbxParamID,IsCommon");
			strSql.Append(") values (");
			strSql.Append("?Brand,?Mode,?PbxParamID,?IsCommon");
            strSql.Append(") ");
			// The assignments below index this array by position, so index 0 is Brand and index 3
			// is IsCommon.
			MySqlParameter[] parameters = {
					new MySqlParameter("?Brand", MySqlDbType.VarString,50),
					new MySqlParameter("?Mode", MySqlDbType.VarString,50),
					new MySqlParameter("?PbxParamID", MySqlDbType.Int32,11),
					new MySqlParameter("?IsCommon", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Brand;
			parameters[1].Value = model.Mode;
			parameters[2].Value = model.PbxParamID;
			parameters[3].Value = model.IsCommon;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero result is treated as failure, and strReturn receives the message of the
            // executor's static LastException.
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Defaultpbx model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_defaultpbx set ");
			strSql.Append(" Brand = ?Brand , ");
			strSql.Append(" Mode = ?Mode , ");
			strSql.Append(" PbxParamID = ?PbxParamID , ");
			strSql.Append(" IsCommon = ?IsCommon  ");
			// Matches on DefaultPbxID and overwrites Brand, Mode, PbxParamID and IsCommon. An
			// unmatched id changes no row.
			strSql.Append(" where DefaultPbxID=?DefaultPbxID ");
			// ?DefaultPbxID is at index 0, so the remaining parameters sit one position later than
			// in Add. The value assignments below follow that order.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32,11),
					new MySqlParameter("?Brand", MySqlDbType.VarString,50),
					new MySqlParameter("?Mode", MySqlDbType.VarString,50),
					new MySqlParameter("?PbxParamID", MySqlDbType.Int32,11),
					new MySqlParameter("?IsCommon", MySqlDbType.Int32,11)};
			parameters[0].Value = model.DefaultPbxID;
			parameters[1].Value = model.Brand;
			parameters[2].Value = model.Mode;
			parameters[3].Value = model.PbxParamID;
			parameters[4].Value = model.IsCommon;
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
            strSql.Append("delete from d_defaultpbx ");
            // With an empty or whitespace-only condition there is no WHERE, and every row is
            // deleted. A null condition throws at Trim.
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
		public bool Exists(int DefaultPbxID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows whose DefaultPbxID equals the bound parameter.
			strSql.Append("select count(DefaultPbxID) from d_defaultpbx");
			strSql.Append(" where ");
						strSql.Append(" DefaultPbxID = ?DefaultPbxID  ");
						MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32)			};
			parameters[0].Value = DefaultPbxID;

			object obj=MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// The count is compared as text. For example, 0 or a null scalar gives false, and 1
			// gives true.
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
            // filedName is inserted as the select list and the condition follows WHERE. Only
            // Length is checked, so whitespace still adds WHERE.
            strSql.AppendFormat("select {0} from d_defaultpbx ", filedName);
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
        public Defaultpbx GetModel(int DefaultPbxID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select DefaultPbxID, Brand, Mode, PbxParamID, IsCommon  ");
			strSql.Append("  from d_defaultpbx ");
			strSql.Append(" where DefaultPbxID=?DefaultPbxID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32)
			};
			parameters[0].Value = DefaultPbxID;

			// The model is returned only if a row is read. With no match the method returns null.
			Defaultpbx model=new Defaultpbx();
			// The using has no braces, so it wraps the whole if/else and disposes the reader on
			// either return.
			using (MySqlDataReader dataReader=MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters))
			if(dataReader.Read())
			{				
				// Each column is copied only when its value is non-null and its text non-empty.
				// DBNull becomes empty text, so NULL columns keep the model's defaults. Numeric
				// columns are parsed with int.Parse.
				if (dataReader["DefaultPbxID"]!=null && dataReader["DefaultPbxID"].ToString()!="")
				{
					model.DefaultPbxID=int.Parse(dataReader["DefaultPbxID"].ToString());
				}
				if (dataReader["Brand"]!=null && dataReader["Brand"].ToString()!="")
				{
					model.Brand=dataReader["Brand"].ToString();
				}
				if (dataReader["Mode"]!=null && dataReader["Mode"].ToString()!="")
				{
					model.Mode=dataReader["Mode"].ToString();
				}
				if (dataReader["PbxParamID"]!=null && dataReader["PbxParamID"].ToString()!="")
				{
					model.PbxParamID=int.Parse(dataReader["PbxParamID"].ToString());
				}
				if (dataReader["IsCommon"]!=null && dataReader["IsCommon"].ToString()!="")
				{
					model.IsCommon=int.Parse(dataReader["IsCommon"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Defaultpbx GetPbxById(int DefaultPbxID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DefaultPbxID, Brand, Mode, PbxParamID, IsCommon  ");
            strSql.Append("  from d_defaultpbx ");
            strSql.Append(" where DefaultPbxID=?DefaultPbxID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?DefaultPbxID", MySqlDbType.Int32)
			};
            parameters[0].Value = DefaultPbxID;

            // The query and the column mapping are the same as GetModel. The difference is the
            // nested lookup after the row has been read.
            Defaultpbx model = new Defaultpbx();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dataReader.Read())
            {
                // The same per-column rule as GetModel applies. NULL or empty values leave
                // defaults, including PbxParamID, which is used below.
                if (dataReader["DefaultPbxID"] != null && dataReader["DefaultPbxID"].ToString() != "")
                {
                    model.DefaultPbxID = int.Parse(dataReader["DefaultPbxID"].ToString());
                }
                if (dataReader["Brand"] != null && dataReader["Brand"].ToString() != "")
                {
                    model.Brand = dataReader["Brand"].ToString();
                }
                if (dataReader["Mode"] != null && dataReader["Mode"].ToString() != "")
                {
                    model.Mode = dataReader["Mode"].ToString();
                }
                if (dataReader["PbxParamID"] != null && dataReader["PbxParamID"].ToString() != "")
                {
                    model.PbxParamID = int.Parse(dataReader["PbxParamID"].ToString());
                }
                if (dataReader["IsCommon"] != null && dataReader["IsCommon"].ToString() != "")
                {
                    model.IsCommon = int.Parse(dataReader["IsCommon"].ToString());
                }

                // The reader is closed explicitly before the nested lookup runs its own query. The
                // using still disposes it when the method returns.
                dataReader.Close();
                // A new CommonpbxparamService is built from _CnString and queried by PbxParamID.
                // If that column was NULL, the model's default PbxParamID is what gets passed.
                model.CommonPbxParam = new CommonpbxparamService(this._CnString).GetModel(model.PbxParamID);
                return model;
            }
            else
            {
                // With no matching row, null is returned and CommonpbxparamService is never
                // called.
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_defaultpbx");
            // A blank condition returns every row of d_defaultpbx. Otherwise the condition text is
            // appended after WHERE unchanged.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rsDataDate = new MySqlRecordset();
            // The recordset is opened with the built SQL, and only its DataTable is handed back.
            rsDataDate.Open(strSql.ToString(), CnString);
            return rsDataDate.DataTable;
        }
		#endregion  BasicMethod
	}
}
