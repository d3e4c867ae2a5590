/*
 * Reads and writes print header and footer settings in the MySQL table d_printsetting. Add, Update
 * and Exists pass their eight column values as typed MySqlParameter objects. Delete, GetObject and
 * GetDataTable place a caller-written SQL condition directly into the statement text. Every query
 * uses CnString, so it must hold a connection string before any method runs; it is set by the
 * second constructor or by the property. The write methods report a failure as a nonzero return
 * with the error text in strReturn, and the read methods return null when no row comes back.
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
	public class PrintsettingService : IPrintsettingService
	{
        
        
        /// <summary>
        /// Connection string handed to MySqlExecuter, MySqlDatabase and MySqlRecordset on every
        /// call; it stays null after the parameterless constructor until CnString is assigned.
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
        public PrintsettingService()
        {
		}
        /// <summary>
        /// 构造方法
        /// </summary>
        public PrintsettingService(string CnString)
        {
            _CnString = CnString;
        }


		
		// 增加一条记录的方法实现
		public int  Add(Printsetting model, out string strReturn)
		{
			// strReturn starts empty, so callers see an empty string whenever the insert returns
			// zero.
			strReturn = string.Empty;
						StringBuilder strSql = new StringBuilder();  
			strSql.Append("insert into d_printsetting(");
			strSql.Append("HeaderContent,HeaderFontfamily,HeaderFontsize,HeaderFontstyle,FooterContent,FooterFontfamily,FooterFontsize,FooterFontstyle");
			strSql.Append(") values (");
			strSql.Append("?HeaderContent,?HeaderFontfamily,?HeaderFontsize,?HeaderFontstyle,?FooterContent,?FooterFontfamily,?FooterFontsize,?FooterFontstyle");
			strSql.Append(") ");

			// Each name matches a ?-placeholder in the SQL text, and the array order fixes the
			// index assignments below: indexes 0 to 3 hold header fields and 4 to 7 hold footer
			// fields. Font size and style are Int32, and font family is VarChar of 50.
			MySqlParameter[] parameters = {
			new MySqlParameter("?HeaderContent", MySqlDbType.Text ),
			new MySqlParameter("?HeaderFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?HeaderFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("?HeaderFontstyle", MySqlDbType.Int32,11 ),
			new MySqlParameter("?FooterContent", MySqlDbType.Text ),
			new MySqlParameter("?FooterFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?FooterFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("?FooterFontstyle", MySqlDbType.Int32,11 )};
			parameters[0].Value = model.HeaderContent;
			parameters[1].Value = model.HeaderFontfamily;
			parameters[2].Value = model.HeaderFontsize;
			parameters[3].Value = model.HeaderFontstyle;
			parameters[4].Value = model.FooterContent;
			parameters[5].Value = model.FooterFontfamily;
			parameters[6].Value = model.FooterFontsize;
			parameters[7].Value = model.FooterFontstyle;


            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any nonzero value from ExecuteSQL is treated as a failure, and the message of
            // MySqlExecuter's last recorded exception is copied out; the same number is returned
            // to the caller unchanged.
            if (result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;

            }
            return result;
		}

		
		// 修改数据的方法实现
		public int Update(Printsetting model, out string strReturn)
		{
		    strReturn = string.Empty;
			
			StringBuilder strSql=new StringBuilder();  
			
			
			// The statement has no WHERE clause, so the eight values are written to every row
			// currently in d_printsetting.
			strSql.Append("update d_printsetting set ");
			strSql.Append(" HeaderContent = ?HeaderContent , ");
			strSql.Append(" HeaderFontfamily = ?HeaderFontfamily , ");
			strSql.Append(" HeaderFontsize = ?HeaderFontsize , ");
			strSql.Append(" HeaderFontstyle = ?HeaderFontstyle , ");
			strSql.Append(" FooterContent = ?FooterContent , ");
			strSql.Append(" FooterFontfamily = ?FooterFontfamily , ");
			strSql.Append(" FooterFontsize = ?FooterFontsize , ");
			strSql.Append(" FooterFontstyle = ?FooterFontstyle  ");
		
			MySqlParameter[] parameters = {
			new MySqlParameter("?HeaderContent", MySqlDbType.Text ),
			new MySqlParameter("?HeaderFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?HeaderFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("?HeaderFontstyle", MySqlDbType.Int32,11 ),
			new MySqlParameter("?FooterContent", MySqlDbType.Text ),
			new MySqlParameter("?FooterFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("?FooterFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("?FooterFontstyle", MySqlDbType.Int32,11 )
			                                         };
			parameters[0].Value = model.HeaderContent;
			parameters[1].Value = model.HeaderFontfamily;
			parameters[2].Value = model.HeaderFontsize;
			parameters[3].Value = model.HeaderFontstyle;
			parameters[4].Value = model.FooterContent;
			parameters[5].Value = model.FooterFontfamily;
			parameters[6].Value = model.FooterFontsize;
			parameters[7].Value = model.FooterFontstyle;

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
			strSql.Append("delete from d_printsetting ");
            // condition is appended after WHERE as raw SQL text. An empty or whitespace-only
            // string leaves the WHERE out, so every row is deleted, and a null condition throws at
            // Trim.
            if(condition.Trim()!="")
            {
				strSql.Append(" where " + condition );
			}

            // No parameters are passed, so any values the condition needs must already be written
            // into its SQL text.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;

            }
            return result;
		}



		// 是否存在该记录的方法实现
		
		public bool Exists(string HeaderContent,string HeaderFontfamily,int HeaderFontsize,int HeaderFontstyle,string FooterContent,string FooterFontfamily,int FooterFontsize,int FooterFontstyle)
		{
		    StringBuilder strSql=new StringBuilder();  
			
			// Counts the rows whose eight columns all equal the given values.
			strSql.Append("select count(*) from d_printsetting");
			strSql.Append(" where ");
			strSql.Append(" HeaderContent = ?HeaderContent and  ");
			strSql.Append(" HeaderFontfamily = ?HeaderFontfamily and  ");
			strSql.Append(" HeaderFontsize = ?HeaderFontsize and  ");
			strSql.Append(" HeaderFontstyle = ?HeaderFontstyle and  ");
			strSql.Append(" FooterContent = ?FooterContent and  ");
			strSql.Append(" FooterFontfamily = ?FooterFontfamily and  ");
			strSql.Append(" FooterFontsize = ?FooterFontsize and  ");
			strSql.Append(" FooterFontstyle = ?FooterFontstyle  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@HeaderContent", MySqlDbType.Text ),
			new MySqlParameter("@HeaderFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("@HeaderFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("@HeaderFontstyle", MySqlDbType.Int32,11 ),
			new MySqlParameter("@FooterContent", MySqlDbType.Text ),
			new MySqlParameter("@FooterFontfamily", MySqlDbType.VarChar,50 ),
			new MySqlParameter("@FooterFontsize", MySqlDbType.Int32,11 ),
			new MySqlParameter("@FooterFontstyle", MySqlDbType.Int32,11 )			};
			parameters[0].Value = HeaderContent;
			parameters[1].Value = HeaderFontfamily;
			parameters[2].Value = HeaderFontsize;
			parameters[3].Value = HeaderFontstyle;
			parameters[4].Value = FooterContent;
			parameters[5].Value = FooterFontfamily;
			parameters[6].Value = FooterFontsize;
			parameters[7].Value = FooterFontstyle;
			
			
			
			object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString() ,parameters);
			
			// A null result or a count whose text is "0" gives false; any other count, for example
			// 2 for duplicate rows, gives true.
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
	// filedName goes into the select list verbatim, so it may be a column name or an expression
	// such as max(HeaderFontsize); only the first column of the first row is returned.
	strSql.AppendFormat("select {0} from d_printsetting ",filedName);
	// This tests Length, not a trimmed value, so a whitespace-only condition still adds " where "
	// followed by that whitespace.
	if (condition.Length > 0)
	{
		strSql.Append(" where ");strSql.Append(condition);
	}
	// The null is cast so the call binds to the ExecuteScalar overload that takes a MySqlParameter
	// array, here with no parameters at all.
	return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString() ,(MySqlParameter[])null);
}

		// 得到一个对象实体的方法实现
		
                
		public Printsetting GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			// With no WHERE or ORDER BY, the model is built from whichever row the reader returns
			// first.
			strSql.Append("select HeaderContent, HeaderFontfamily, HeaderFontsize, HeaderFontstyle, FooterContent, FooterFontfamily, FooterFontsize, FooterFontstyle  ");
			strSql.Append("  from d_printsetting ");
 
            // Fields that are skipped below keep the defaults a new Printsetting has.
            Printsetting result = new Printsetting();
			// The using block disposes the reader on both paths, whether a model or null is
			// returned.
			using (MySqlDataReader reader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, new MySqlParameter[0]))
			{
			// Read is called once: any further rows are ignored, and an empty table yields null.
			if (reader.Read())
			{
			
			    #region//赋值
				// A database NULL arrives as DBNull, whose ToString is an empty string, so NULL
				// and empty-text columns are both skipped.
				if (reader["HeaderContent"] != null && reader["HeaderContent"].ToString() != "")
				{
					result.HeaderContent = reader["HeaderContent"].ToString();
				}
				if (reader["HeaderFontfamily"] != null && reader["HeaderFontfamily"].ToString() != "")
				{
					result.HeaderFontfamily = reader["HeaderFontfamily"].ToString();
				}
				if (reader["HeaderFontsize"] != null && reader["HeaderFontsize"].ToString() != "")
				{
					// The value is parsed from its text form, so "12" becomes 12; text that is not
					// an integer makes int.Parse throw.
					result.HeaderFontsize = int.Parse(reader["HeaderFontsize"].ToString());
				}
				if (reader["HeaderFontstyle"] != null && reader["HeaderFontstyle"].ToString() != "")
				{
					result.HeaderFontstyle = int.Parse(reader["HeaderFontstyle"].ToString());
				}
				if (reader["FooterContent"] != null && reader["FooterContent"].ToString() != "")
				{
					result.FooterContent = reader["FooterContent"].ToString();
				}
				if (reader["FooterFontfamily"] != null && reader["FooterFontfamily"].ToString() != "")
				{
					result.FooterFontfamily = reader["FooterFontfamily"].ToString();
				}
				if (reader["FooterFontsize"] != null && reader["FooterFontsize"].ToString() != "")
				{
					result.FooterFontsize = int.Parse(reader["FooterFontsize"].ToString());
				}
				if (reader["FooterFontstyle"] != null && reader["FooterFontstyle"].ToString() != "")
				{
					result.FooterFontstyle = int.Parse(reader["FooterFontstyle"].ToString());
				}
				#endregion//赋值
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
			// select * returns every column of the table, not just the eight that GetModel lists.
			strSql.Append("select * FROM d_printsetting");
            if(condition.Trim()!="")
            {
				strSql.Append(" where " + condition);
			}

            // Open runs the query, and afterwards the DataTable property holds the resulting rows.
            MySqlRecordset db = new MySqlRecordset();
			db.Open(strSql.ToString(), CnString);
	        return db.DataTable;
		}
	}
} 
