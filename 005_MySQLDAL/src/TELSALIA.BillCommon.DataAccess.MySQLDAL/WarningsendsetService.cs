/*
 * Stores and reads server connection and proxy settings in the MySQL table d_warningsendset. Add
 * and Update pass ten column values as typed parameters. Delete, both GetObject overloads and
 * GetDataTable append caller-written SQL conditions to the statement text. GetModel and Exists
 * take no filter and work on the table as a whole. Every call depends on CnString being set first,
 * either through the constructor or the property, and a write failure comes back as a nonzero
 * result with the error text in strReturn.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	public class WarningsendsetService : IWarningsendsetService
	{
        
        
        /// <summary>
        /// Connection string passed to every database call; it remains null after the parameterless
        /// constructor until CnString is set.
        /// </summary>
        private string _CnString;
        public  string CnString
        {
                
            get { return _CnString; }
            set { _CnString  = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public WarningsendsetService()
        {
		}
        /// <summary>
        /// 构造方法
        /// </summary>
        public WarningsendsetService(string CnString)
        {
            _CnString = CnString;
        }


		
		// 增加一条记录的方法实现
		public int  Add(Warningsendset model, out string strReturn)
		{
			// Left empty unless ExecuteSQL returns a nonzero result.
			strReturn = string.Empty;
						StringBuilder strSql = new StringBuilder();  
			strSql.Append("insert into d_warningsendset(");
			strSql.Append("ServerAddress,Port,UserName,PassWord,IsProxy,ProxyType,ProxyServerAddress,ProxyPort,ProxyName,ProxyPassWord");
			strSql.Append(") values (");
			strSql.Append("?ServerAddress,?Port,?UserName,?PassWord,?IsProxy,?ProxyType,?ProxyServerAddress,?ProxyPort,?ProxyName,?ProxyPassWord");
			strSql.Append(") ");

			// The array order fixes the index mapping below: 0 is the address, 1 the port, 2 and 3
			// the login, 4 the proxy flag, 5 the proxy type, and 6 to 9 the proxy address, port
			// and login. Strings are VarChar of 50.
			MySqlParameter[] parameters = {
			new MySqlParameter("?ServerAddress", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?Port", MySqlDbType.Int32,11 ),
			new MySqlParameter("?UserName", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?PassWord", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?IsProxy", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyType", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyServerAddress", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?ProxyPort", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyName", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?ProxyPassWord", MySqlDbType.VarChar,50 )};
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


            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero result is taken as failure and the last exception message recorded by
            // MySqlExecuter is copied into strReturn.
            if (result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;

            }
            return result;
		}

		
		// 修改数据的方法实现
		public int Update(Warningsendset model, out string strReturn)
		{
		    strReturn = string.Empty;
			
			StringBuilder strSql=new StringBuilder();  
			
			
			// No WHERE clause follows, so all ten values are written to every row of
			// d_warningsendset.
			strSql.Append("update d_warningsendset set ");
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
			new MySqlParameter("?ServerAddress", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?Port", MySqlDbType.Int32,11 ),
			new MySqlParameter("?UserName", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?PassWord", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?IsProxy", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyType", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyServerAddress", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?ProxyPort", MySqlDbType.Int32,11 ),
			new MySqlParameter("?ProxyName", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?ProxyPassWord", MySqlDbType.VarChar,50 )
			                                         };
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

			int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters );
            if (result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;

            }
            return result;
		}

		// 删除数据的方法实现
		public int Delete(string condition, out string strReturn)
		{
			strReturn = string.Empty;
			
			StringBuilder strSql=new StringBuilder();  
			strSql.Append("delete from d_warningsendset ");
            // An empty or blank condition leaves out WHERE and deletes all rows; a non-empty one
            // is inserted as raw SQL, and a null one throws at Trim.
            if(condition.Trim()!="")
            {
				strSql.Append(" where " + condition );
			}

            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;

            }
            return result;
		}



		// 是否存在该记录的方法实现
		
		public bool Exists()
		{
		    StringBuilder strSql=new StringBuilder();  
			
			// No column is compared here, so the answer only says whether the table holds any row
			// at all.
			strSql.Append("select count(*) from d_warningsendset");
			
			
			
			object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
			
			// A count such as "1" gives true, while "0" or a null result gives false.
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
/// 得到第一行第一列的记录
/// </summary>
public object GetObject(string filedName, string condition)
{
	StringBuilder strSql=new StringBuilder();
	strSql.AppendFormat("select {0} from d_warningsendset ",filedName);
	if (condition.Length > 0)
	{
		// A whitespace-only condition passes the Length test and still produces a WHERE clause.
		strSql.Append(" where ");strSql.Append(condition);
	}
	return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString() ,(MySqlParameter[])null);
}

/// <summary>
/// Adds an ORDER BY so the single value returned comes from the row that sorts first; orderField is
/// raw SQL and may include a direction such as DESC.
/// </summary>
public object GetObject(string filedName, string condition,string orderField)
{
	StringBuilder strSql=new StringBuilder();
	strSql.AppendFormat("select {0} from d_warningsendset ",filedName);
	if (condition.Length > 0)
	{
		strSql.Append(" where ");strSql.Append(condition);
	}
	// An empty orderField leaves the ORDER BY out, and the query then matches the two-argument
	// overload.
	if (orderField.Length > 0)
	{
		strSql.Append(" ORDER BY ");strSql.Append(orderField);
	}
	return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString() ,(MySqlParameter[])null);
}

		// 得到一个对象实体的方法实现
		
                
		public Warningsendset GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			// The table is read without a filter, so the first row the reader returns supplies the
			// model.
			strSql.Append("select ServerAddress, Port, UserName, PassWord, IsProxy, ProxyType, ProxyServerAddress, ProxyPort, ProxyName, ProxyPassWord  ");
			strSql.Append("  from d_warningsendset ");
 
            Warningsendset result = new Warningsendset();
			using (MySqlDataReader reader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, new MySqlParameter[0]))
			{
			// Unlike the Printsetting version, a null reader is checked here and also leads to a
			// null result.
			if (reader != null && reader.Read())
			{
			
			    #region//赋值
				// DBNull's ToString is an empty string, so NULL columns are skipped and keep the
				// default value of a new Warningsendset.
				if (reader["ServerAddress"] != null && reader["ServerAddress"].ToString() != "")
				{
					result.ServerAddress = reader["ServerAddress"].ToString();
				}
				if (reader["Port"] != null && reader["Port"].ToString() != "")
				{
					// Port is parsed from its text form, so "25" becomes 25; text that is not an
					// integer throws.
					result.Port = int.Parse(reader["Port"].ToString());
				}
				if (reader["UserName"] != null && reader["UserName"].ToString() != "")
				{
					result.UserName = reader["UserName"].ToString();
				}
				if (reader["PassWord"] != null && reader["PassWord"].ToString() != "")
				{
					result.PassWord = reader["PassWord"].ToString();
				}
				if (reader["IsProxy"] != null && reader["IsProxy"].ToString() != "")
				{
					// IsProxy is stored as an integer and read back the same way, so a stored 1
					// becomes 1 in the model.
					result.IsProxy = int.Parse(reader["IsProxy"].ToString());
				}
				if (reader["ProxyType"] != null && reader["ProxyType"].ToString() != "")
				{
					result.ProxyType = int.Parse(reader["ProxyType"].ToString());
				}
				if (reader["ProxyServerAddress"] != null && reader["ProxyServerAddress"].ToString() != "")
				{
					result.ProxyServerAddress = reader["ProxyServerAddress"].ToString();
				}
				if (reader["ProxyPort"] != null && reader["ProxyPort"].ToString() != "")
				{
					result.ProxyPort = int.Parse(reader["ProxyPort"].ToString());
				}
				if (reader["ProxyName"] != null && reader["ProxyName"].ToString() != "")
				{
					result.ProxyName = reader["ProxyName"].ToString();
				}
				if (reader["ProxyPassWord"] != null && reader["ProxyPassWord"].ToString() != "")
				{
					result.ProxyPassWord = reader["ProxyPassWord"].ToString();
				}
				#endregion//赋值
				// Only the first row is read, and any later rows are ignored.
				return result;
			}
			else
			{
				return null;
			}
			}
			
			 
   
		}

		// 根据条件获取数据集
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();  
			// Returns every column and, when condition is not blank, only the matching rows.
			strSql.Append("select * FROM d_warningsendset");
            if(condition.Trim()!="")
            {
				strSql.Append(" where " + condition);
			}

            // Open runs the query on the given connection, and DataTable then holds the result.
            MySqlRecordset db = new MySqlRecordset();
			db.Open(strSql.ToString(), CnString);
	        return db.DataTable;
		}
	}
} 
