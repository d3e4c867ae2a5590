/*
 * Maps the Billsendset model onto the MySQL table d_billsendset, which holds a server address,
 * port, credentials and optional proxy settings. Add and Update bind the model's ten fields to
 * named ?-parameters and run them through MySqlExecuter.ExecuteSQL. Failures come back in
 * strReturn, taken from MySqlExecuter.LastException. Delete, GetObject and GetDataTable splice
 * caller-supplied condition text into the SQL after a where keyword. Exists and GetModel look at
 * the table as a whole, and GetModel reads only the first row. Every call passes CnString, so it
 * has to be set, by constructor or property, before any method runs.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IBillsendsetService for MySQL and keeps no state besides the connection string.
    /// </summary>
    public class BillsendsetService : IBillsendsetService
    {
        /// <summary>
        /// Connection string handed to every MySqlExecuter, MySqlDatabase and MySqlRecordset call
        /// in this class.
        /// </summary>
        private string _CnString; 
        public string CnString
        {
            get { return _CnString; } 
            set { _CnString = value; } 
        }

        /// <summary>
        /// Leaves _CnString null, so CnString must be assigned before any data method is called.
        /// </summary>
        public BillsendsetService() { }

        public BillsendsetService(string CnString){
            _CnString = CnString;
        }

        #region  BasicService Members

        /// <summary>
        /// 增加一条数据
        /// </summary> 
        public int Add(Billsendset model,out string strReturn)
        {
            // Stays empty when the statement succeeds, so an empty message also signals success.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_billsendset(");
            strSql.Append("ServerAddress,Port,UserName,PassWord,IsProxy,ProxyType,ProxyServerAddress,ProxyPort,ProxyName,ProxyPassWord");
            strSql.Append(") values (");
            // Each ?Name placeholder is bound by name to the MySqlParameter of the same name
            // below, so a rename has to be made on both sides.
            strSql.Append("?ServerAddress,?Port,?UserName,?PassWord,?IsProxy,?ProxyType,?ProxyServerAddress,?ProxyPort,?ProxyName,?ProxyPassWord");
            strSql.Append(") ");

            // Text columns are declared VarChar of size 50 and numeric ones Int32, so IsProxy and
            // ProxyType are stored as integers rather than booleans.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ServerAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsProxy", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyType", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyServerAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?ProxyPort", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ProxyPassWord", MySqlDbType.VarChar,50)};

            // Values are assigned by array index, so this order must follow the parameter array
            // above: index 0 is ServerAddress and index 9 is ProxyPassWord.
            parameters[0].Value = model.ServerAddress;
            parameters[1].Value = model.Port;
            parameters[2].Value = model.UserName;
            parameters[3].Value = model.PassWord;
            parameters[4].Value = model.IsProxy;
            parameters[5].Value = model.ProxyType;
            parameters[6].Value = model.ProxyServerAddress;
            parameters[7].Value = model.ProxyPort;
            parameters[8].Value = model.ProxyName;
            parameters[9].Value = model.ProxyPassWord;

            // A nonzero result is treated as failure, and the message of
            // MySqlExecuter.LastException is copied into strReturn; the same int is returned
            // unchanged.
            int result = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(), parameters);
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billsendset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // The statement has no where clause, so it writes the model's values into every row of
            // d_billsendset.
            strSql.Append("update d_billsendset set ");
            strSql.Append(" ServerAddress = ?ServerAddress , ");
            strSql.Append(" Port = ?Port , ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" PassWord = ?PassWord , ");
            strSql.Append(" IsProxy = ?IsProxy , ");
            strSql.Append(" ProxyType = ?ProxyType , ");
            strSql.Append(" ProxyServerAddress = ?ProxyServerAddress , ");
            strSql.Append(" ProxyPort = ?ProxyPort , ");
            strSql.Append(" ProxyName = ?ProxyName , ");
            strSql.Append(" ProxyPassWord = ?ProxyPassWord  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ServerAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsProxy", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyType", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyServerAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?ProxyPort", MySqlDbType.Int32,11),
					new MySqlParameter("?ProxyName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ProxyPassWord", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.ServerAddress;
            parameters[1].Value = model.Port;
            parameters[2].Value = model.UserName;
            parameters[3].Value = model.PassWord;
            parameters[4].Value = model.IsProxy;
            parameters[5].Value = model.ProxyType;
            parameters[6].Value = model.ProxyServerAddress;
            parameters[7].Value = model.ProxyPort;
            parameters[8].Value = model.ProxyName;
            parameters[9].Value = model.ProxyPassWord;

            // Uses the same result convention as Add: nonzero means failure, and strReturn carries
            // the last exception message.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_billsendset ");
            // condition is raw SQL text, not a bound value. An empty or all-blank condition drops
            // the where clause and deletes every row, and a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition); 
            }
            int result = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            StringBuilder strSql=new StringBuilder();
            // Counts all rows with no filter, and the empty array below binds nothing.
            strSql.Append("select count(*) from d_billsendset");
            MySqlParameter[] parameters = {
            };

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Returns true only for a non-null count other than "0"; for example, a count of 1
            // gives "1" and true, and a count of 0 gives false.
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
        /// 获取某字段的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted as-is into the select list. The condition is only tested for
            // length before being appended, not trimmed.
            strSql.AppendFormat("select {0} from d_billsendset ", filedName);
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
        public Billsendset GetModel()
        { 
            StringBuilder strSql=new StringBuilder();
            // The explicit column list matches the names read back by the checks below.
            strSql.Append("select ServerAddress, Port, UserName, PassWord, IsProxy, ProxyType, ProxyServerAddress, ProxyPort, ProxyName, ProxyPassWord  ");
            strSql.Append("  from d_billsendset ");
            Billsendset model = new Billsendset();

            // The using statement covers the whole if/else, so the reader is disposed on both
            // return paths; a null reader is handled like an empty result.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(),CnString))
            if (dataReader != null && dataReader.Read())
            { 
                // A column is copied only when it is non-null and its text is non-empty. A
                // database NULL arrives as DBNull, whose ToString is empty, so such fields keep
                // the defaults of a new Billsendset.
                if (dataReader["ServerAddress"] != null && dataReader["ServerAddress"].ToString() != "")
                {
                    model.ServerAddress = dataReader["ServerAddress"].ToString();
                }
                if (dataReader["Port"] != null && dataReader["Port"].ToString() != "")
                {
                    // Integer columns are read back through their text; for example, a stored 25
                    // becomes "25" and then 25.
                    model.Port = int.Parse(dataReader["Port"].ToString());
                }
                if (dataReader["UserName"] != null && dataReader["UserName"].ToString() != "")
                {
                    model.UserName = dataReader["UserName"].ToString();
                }
                if (dataReader["PassWord"] != null && dataReader["PassWord"].ToString() != "")
                {
                    model.PassWord = dataReader["PassWord"].ToString();
                }
                if (dataReader["IsProxy"] != null && dataReader["IsProxy"].ToString() != "")
                {
                    model.IsProxy = int.Parse(dataReader["IsProxy"].ToString());
                }
                if (dataReader["ProxyType"] != null && dataReader["ProxyType"].ToString() != "")
                {
                    model.ProxyType = int.Parse(dataReader["ProxyType"].ToString());
                }
                if (dataReader["ProxyServerAddress"] != null && dataReader["ProxyServerAddress"].ToString() != "")
                {
                    model.ProxyServerAddress = dataReader["ProxyServerAddress"].ToString();
                }
                if (dataReader["ProxyPort"] != null && dataReader["ProxyPort"].ToString() != "")
                {
                    model.ProxyPort = int.Parse(dataReader["ProxyPort"].ToString());
                }
                if (dataReader["ProxyName"] != null && dataReader["ProxyName"].ToString() != "")
                {
                    model.ProxyName = dataReader["ProxyName"].ToString();
                }
                if (dataReader["ProxyPassWord"] != null && dataReader["ProxyPassWord"].ToString() != "")
                {
                    model.ProxyPassWord = dataReader["ProxyPassWord"].ToString();
                }

                // Only the first row is read, and any further rows are ignored.
                return model;
            }
            else
            {
                // No row, or no reader, yields null instead of the model built above.
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql=new StringBuilder();
            // Selects all columns; condition follows the same rules as in Delete, and an empty
            // condition returns the whole table.
            strSql.Append("select * FROM d_billsendset");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // The query runs inside Open, and the rows are returned through rs.DataTable.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
          }

        #endregion  BasicService Members
    }
}
