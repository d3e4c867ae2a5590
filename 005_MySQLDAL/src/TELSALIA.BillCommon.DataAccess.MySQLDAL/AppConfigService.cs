/*
 * Stores application settings as key and value rows in the s_AppConfig table and reads them back.
 * Add, both Update overloads and Delete write through MySqlExecuter.ExecuteSQL with the connection
 * string in CnString. Each returns that call's state code and puts
 * MySqlExecuter.LastException.Message in strReturn when the code is nonzero. GetModel looks a
 * value up by exact key, GetModel_Key looks a key up by value, and GetModel_ByKey returns a table
 * of values whose key matches a LIKE pattern. These three build SQL text with the argument passed
 * through MySqlHelper.EscapeString.
 */
using System;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using System.Text;
using System.Data;

namespace TELSALIA.BillCommon.DataAccess.MySqlDAL
{
	/// <summary>
	/// 数据访问类:AppConfig
	/// </summary>
	public class AppConfigService : IAppConfigService
	{
        #region IAppConfigService 成员

        private string _CnString;

        /// <summary>
        /// 数据库连接串
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        /// <summary>
        /// Leaves CnString unset, so it must be assigned before any other call.
        /// </summary>
        public AppConfigService()
        { }

        public AppConfigService(string CnString)
        {
            _CnString = CnString;
        }

        #endregion

        #region  BasicMethod



        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(AppConfig model, out string strReturn)
		{
            // Inserts a new setting; the ItemKey parameter is sized to 50 characters, and
            // ItemValue is Text with no size.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into s_AppConfig(");
			strSql.Append("ItemKey,ItemValue");
			strSql.Append(") values (");
            strSql.Append("?ItemKey,?ItemValue");
			strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ItemKey", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemValue", MySqlDbType.Text)};
			parameters[0].Value = model.ItemKey;
			parameters[1].Value = model.ItemValue;
            //执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return iState;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(AppConfig model, out string strReturn)
		{
            // Changes ItemValue only on rows whose ItemKey equals model.ItemKey; the key itself is
            // never rewritten here.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update s_AppConfig set ");
			strSql.Append(" ItemValue = ?ItemValue ");
			strSql.Append(" where ItemKey = ?ItemKey  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ItemKey", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemValue", MySqlDbType.Text)};
			parameters[0].Value = model.ItemKey;
			parameters[1].Value = model.ItemValue;
            //执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return iState;
		}

        /// <summary>
        /// Runs the caller's statement text as given, with no parameters, and reports failure the
        /// same way as the other writes.
        /// </summary>
        public int Update(string strSQL, out string strReturn)
        {
            strReturn = "";
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSQL);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;

        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_AppConfig ");
            // A blank condition adds no where clause, so every setting row is deleted; a null
            // condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public string  GetModel(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ItemValue ");			
            // A null strWhere becomes an empty string before escaping, so it looks up the key ''
            // instead of throwing; EscapeString keeps quotes inside the key from ending the quoted
            // literal.
            strSql.AppendFormat(" from s_AppConfig where ItemKey='{0}'", MySqlHelper.EscapeString(strWhere ?? ""));
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
            // A null result comes back as an empty string, so callers cannot tell it apart from a
            // stored empty value.
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
		}

        /// <summary>
        /// 得到键
        /// </summary>
        public string GetModel_Key(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ItemKey ");
            // Matches rows by ItemValue or by the fixed ItemKey text. Only the single scalar from
            // ExecuteScalar is returned and the query has no ORDER BY, so when several rows match,
            // which key comes back is not fixed by the query.
            strSql.AppendFormat(" from s_AppConfig where ItemValue='{0}' or ItemKey='NetworkPBX%'", MySqlHelper.EscapeString(strWhere ?? ""));
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Unlike GetModel, compares ItemKey with LIKE and returns every matching ItemValue as rows
        /// of a DataTable instead of a single string.
        /// </summary>
        public DataTable GetModel_ByKey(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ItemValue ");
            strSql.AppendFormat(" from s_AppConfig where ItemKey like '{0}'", MySqlHelper.EscapeString(strWhere ?? ""));
            MySqlRecordset record = new MySqlRecordset();
            record.Open(strSql.ToString(), CnString);
            return record.DataTable;
        }



		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
