/*
 * Data access for the d_WeiXinIntegration table over MySQL, covering insert, existence check,
 * delete, single-value lookup, a one-row model read and a table read. Every method builds its SQL
 * text in a StringBuilder and runs it against the connection string held in CnString through the
 * MySqlExecuter, MySqlDatabase or MySqlRecordset helpers. That connection string is the only state
 * the methods share, so it must be set, by constructor or property, before any method is called.
 * Insert and the existence check use named parameters, while the other methods append
 * caller-supplied condition, field and order text directly.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class WeiXinIntegrationService : IWeiXinIntegrationService
    {
        /// <summary>
        /// Connection string passed to every helper call; it stays null after the parameterless
        /// constructor until CnString is assigned.
        /// </summary>
        private string _CnString = null;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        public WeiXinIntegrationService() { }
        public WeiXinIntegrationService(string CnString)
        {
            _CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WeiXinIntegration model,out string strReturn)
        {
            // strReturn stays empty unless the execute call reports a non-zero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_WeiXinIntegration(");
            strSql.Append("IsStart,IsCallOut,IsCallIn,IsMissCall,IsWarning,CompanyID,CompanyName");
            strSql.Append(") values (");
            strSql.Append("?IsStart,?IsCallOut,?IsCallIn,?IsMissCall,?IsWarning,?CompanyID,?CompanyName");
            strSql.Append(") ");


            // Parameters bind by their ?Name placeholders, so IsWarning can sit last in the array
            // even though it is fifth in the column list.
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsStart", MySqlDbType.Int32,4),
					new MySqlParameter("?IsCallOut", MySqlDbType.Int32,4),
					new MySqlParameter("?IsCallIn", MySqlDbType.Int32,4),
					new MySqlParameter("?IsMissCall", MySqlDbType.Int32,4),
					new MySqlParameter("?CompanyID", MySqlDbType.Int32,4),
					new MySqlParameter("?CompanyName", MySqlDbType.VarChar,200),
          new MySqlParameter("?IsWarning", MySqlDbType.Int32,4)};
            // Each model value goes through CommValidate.ConvertEmptyOrNull before binding;
            // parameters[6] carries IsWarning, not CompanyName.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IsCallOut);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.IsMissCall);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CompanyID);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.IsWarning);

            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any non-zero result from ExecuteSQL is treated as failure, and the text of
            // MySqlExecuter.LastException is handed back through strReturn.
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
        }
        
        /// <summary>
        /// 是否存在该记录（AppID：公司ID）
        /// </summary>
        public bool Exists(string AppID)
        {
            StringBuilder strSql = new StringBuilder();
            // AppID is matched against CompanyID and bound as a VarChar of length 50, even though
            // Add binds CompanyID as Int32.
            strSql.Append("select count(1) from d_WeiXinIntegration where CompanyID=?CompanyID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CompanyID", MySqlDbType.VarChar,50)};
            parameters[0].Value = AppID;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // True only when the count comes back non-null and is not "0"; for example, a count of
            // 2 returns true.
            return obj != null && obj.ToString() != "0";
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_WeiXinIntegration ");
            // A blank or whitespace-only condition adds no where clause, so every row is deleted;
            // a null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Unlike Add, this call passes no parameters, so the condition text must be complete
            // SQL.
            int iReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the select list as raw text, so it may be a column name or
            // an expression.
            strSql.AppendFormat("select {0} from d_WeiXinIntegration ", filedName);
            // Only Length is checked here, with no Trim, so a whitespace-only condition still gets
            // a where clause.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ExecuteScalar yields the first column of the first row, so with several matches only
            // the first row's value is returned.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_WeiXinIntegration ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Ordering decides which row's value the scalar call returns when the condition
            // matches more than one row.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WeiXinIntegration GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // No where clause is used, so the model is built from the first row the query returns.
            strSql.Append("select IsStart, IsCallOut, IsCallIn,IsMissCall,IsWarning, CompanyID,CompanyName  ");
            strSql.Append("  from d_WeiXinIntegration ");

            WeiXinIntegration model = new WeiXinIntegration();
            MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, new MySqlParameter[0]);
            using (dr)
            {
            // A null reader or an empty result gives null instead of an empty model.
            if (dr != null && dr.Read())
            {
                // A database NULL converts to an empty string, so NULL columns are skipped and the
                // model keeps its default value; non-empty values must parse as int.
                if (dr["IsStart"] != null && dr["IsStart"].ToString() != "")
                {
                    model.IsStart = int.Parse(dr["IsStart"].ToString());
                }
                if (dr["IsCallOut"] != null && dr["IsCallOut"].ToString() != "")
                {
                    model.IsCallOut = int.Parse(dr["IsCallOut"].ToString());
                }
                if (dr["IsCallIn"] != null && dr["IsCallIn"].ToString() != "")
                {
                    model.IsCallIn = int.Parse(dr["IsCallIn"].ToString());
                }
                if (dr["IsMissCall"] != null && dr["IsMissCall"].ToString() != "")
                {
                    model.IsMissCall = int.Parse(dr["IsMissCall"].ToString());
                }
                if (dr["IsWarning"] != null && dr["IsWarning"].ToString() != "")
                {
                    model.IsWarning = int.Parse(dr["IsWarning"].ToString());
                }
                if (dr["CompanyID"] != null && dr["CompanyID"].ToString() != "")
                {
                    model.CompanyID = int.Parse(dr["CompanyID"].ToString());
                }
                if (dr["CompanyName"] != null && dr["CompanyName"].ToString() != "")
                {
                    model.CompanyName = dr["CompanyName"].ToString();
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
            // All columns are selected, and the condition is appended after " where " only when it
            // is not blank.
            strSql.Append("select * FROM d_WeiXinIntegration");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // The recordset runs the query on CnString, and its DataTable property is returned to
            // the caller.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
    }
}
