/*
 * Reads and writes rows of the d_billinfo table through the shared MySqlExecuter, MySqlDatabase
 * and MySqlRecordset helpers, all given the connection string in CnString. Add and Update bind the
 * seven columns of a Billinfo as ?-prefixed typed parameters. Delete, GetObject and GetDataTable
 * instead append caller-built SQL text to the statement. The write methods return the executor's
 * integer result and, when it is non-zero, copy the message of MySqlExecuter.LastException into
 * strReturn. GetModel maps one row back to a Billinfo, and Exists counts the whole table.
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
	/// 数据访问类:BillinfoService
	/// </summary>
	public class BillinfoService:IBillinfoService
	{
        /// <summary>
        /// Connection string passed to every helper call. It is null until it is set through the
        /// constructor or the CnString property.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves _CnString null, so CnString has to be assigned before any query method runs.
		/// </summary>
		public BillinfoService()
		{}
        public BillinfoService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Billinfo model,out string strReturn)
		{
            // strReturn stays empty unless the executor returns a non-zero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_billinfo(");
			strSql.Append("BillType,IsStart,IsAdminReceive,IsOtherReceive,Subject,Content,IsSendAffix");
			strSql.Append(") values (");
			strSql.Append("?BillType,?IsStart,?IsAdminReceive,?IsOtherReceive,?Subject,?Content,?IsSendAffix");
            strSql.Append(") ");
			// The values below fill this array by position, so the order must match. Index 0 is
			// BillType, 4 is Subject (VarString, size 100) and 6 is IsSendAffix.
			MySqlParameter[] parameters = {
					new MySqlParameter("?BillType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAdminReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsOtherReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?Subject", MySqlDbType.VarString,100),
					new MySqlParameter("?Content", MySqlDbType.LongText),
					new MySqlParameter("?IsSendAffix", MySqlDbType.Int32,11)};
			parameters[0].Value = model.BillType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.IsAdminReceive;
			parameters[3].Value = model.IsOtherReceive;
			parameters[4].Value = model.Subject;
			parameters[5].Value = model.Content;
			parameters[6].Value = model.IsSendAffix;
            // A non-zero result is treated as failure. The text is read from the static
            // MySqlExecuter.LastException, so it describes the most recent failing call on that
            // type.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Billinfo model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_billinfo set ");
			strSql.Append(" BillType = ?BillType , ");
			strSql.Append(" IsStart = ?IsStart , ");
			strSql.Append(" IsAdminReceive = ?IsAdminReceive , ");
			strSql.Append(" IsOtherReceive = ?IsOtherReceive , ");
			strSql.Append(" Subject = ?Subject , ");
			strSql.Append(" Content = ?Content , ");
			strSql.Append(" IsSendAffix = ?IsSendAffix  ");
			// Rows are matched on BillType, the same value written to the BillType column in the
			// SET list. The key therefore keeps its value, and the other six columns are
			// overwritten in every row carrying that BillType.
			strSql.Append(" where BillType=?BillType ");
			// ?BillType is declared once and serves both the SET list and the WHERE clause.
			MySqlParameter[] parameters = {
					new MySqlParameter("?BillType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAdminReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsOtherReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?Subject", MySqlDbType.VarString,100),
					new MySqlParameter("?Content", MySqlDbType.LongText),
					new MySqlParameter("?IsSendAffix", MySqlDbType.Int32,11)};
			parameters[0].Value = model.BillType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.IsAdminReceive;
			parameters[3].Value = model.IsOtherReceive;
			parameters[4].Value = model.Subject;
			parameters[5].Value = model.Content;
			parameters[6].Value = model.IsSendAffix;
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
            strSql.Append("delete from d_billinfo ");
            // An empty or whitespace-only condition leaves no WHERE clause, so every row is
            // deleted. A null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are bound here, so any values must already be written into the
            // condition text.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) strReturn = MySqlExecuter.LastException.Message;
            return result;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// There is no WHERE clause, so count(*) covers the whole table. Exists is true
			// whenever d_billinfo holds at least one row. The parameter array is empty.
			strSql.Append("select count(*) from d_billinfo");
			MySqlParameter[] parameters = {
			};

			object obj=MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// The scalar is compared as text. For example, a count of 0 or a null result gives
			// false, while 3 gives true.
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
            // filedName becomes the select list. For example, 'Subject' with condition
            // 'BillType=1' builds 'select Subject from d_billinfo  where BillType=1', and the
            // scalar from that query is returned.
            strSql.AppendFormat("select {0} from d_billinfo ", filedName);
            // This tests Length rather than Trim, so a whitespace-only condition still adds WHERE.
            // A null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 获取字段对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_billinfo ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField is appended after ORDER BY and sets the order of the rows the scalar is
            // read from when the condition matches several rows.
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
        public Billinfo GetModel(int billType)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BillType, IsStart, IsAdminReceive, IsOtherReceive, Subject, Content, IsSendAffix  ");
			strSql.Append("  from d_billinfo ");
			strSql.Append(" where BillType=?BillType");
			MySqlParameter[] parameters = {
					new MySqlParameter("?BillType", MySqlDbType.Int32)
			};
			parameters[0].Value = billType;

			// The model is created before the query but returned only if a row is read. With no
			// matching BillType the method returns null.
			Billinfo model=new Billinfo();
			// This using has no braces, so its body is the whole if/else. The reader is disposed
			// when either branch returns.
			using (MySqlDataReader dataReader=MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			if(dataReader.Read())
			{				
				// Each column is copied only when the value is non-null and its text is not empty.
				// A DBNull field gives empty text from ToString, so that model property keeps its
				// default. Integer columns go through int.Parse on the text.
				if (dataReader["BillType"]!=null && dataReader["BillType"].ToString()!="")
				{
					model.BillType=int.Parse(dataReader["BillType"].ToString());
				}
				if (dataReader["IsStart"]!=null && dataReader["IsStart"].ToString()!="")
				{
					model.IsStart=int.Parse(dataReader["IsStart"].ToString());
				}
				if (dataReader["IsAdminReceive"]!=null && dataReader["IsAdminReceive"].ToString()!="")
				{
					model.IsAdminReceive=int.Parse(dataReader["IsAdminReceive"].ToString());
				}
				if (dataReader["IsOtherReceive"]!=null && dataReader["IsOtherReceive"].ToString()!="")
				{
					model.IsOtherReceive=int.Parse(dataReader["IsOtherReceive"].ToString());
				}
				if (dataReader["Subject"]!=null && dataReader["Subject"].ToString()!="")
				{
					model.Subject=dataReader["Subject"].ToString();
				}
				if (dataReader["Content"]!=null && dataReader["Content"].ToString()!="")
				{
					model.Content=dataReader["Content"].ToString();
				}
				if (dataReader["IsSendAffix"]!=null && dataReader["IsSendAffix"].ToString()!="")
				{
					model.IsSendAffix=int.Parse(dataReader["IsSendAffix"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_billinfo");
            // A blank condition returns every row. Otherwise the condition text follows WHERE
            // unchanged.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			MySqlRecordset rsDataDate = new MySqlRecordset();
			// The recordset is opened with the built SQL, and only its DataTable is returned.
			rsDataDate.Open(strSql.ToString(), CnString);
			return rsDataDate.DataTable;
		}

		#endregion  BasicMethod
	}
}
