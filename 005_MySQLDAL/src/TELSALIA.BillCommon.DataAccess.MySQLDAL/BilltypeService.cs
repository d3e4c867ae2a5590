/*
 * Reads and writes the d_billtype table through the shared MySqlExecuter, MySqlDatabase and
 * MySqlRecordset helpers, mapping its ten integer columns to and from a Billtype model. Every
 * method passes CnString to those helpers, so the connection string must be set, through the
 * constructor or the property, before any query runs. Add and Update bind model fields to ?-named
 * parameters in the same column order as the SQL text, while Delete, GetObject and GetDataTable
 * splice caller text straight into the SQL. Add, Update and Delete fill their out string from
 * MySqlExecuter.LastException whenever the executor returns a non-zero value.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:BilltypeService
	/// </summary>
	public class BilltypeService:IBilltypeService
	{
		#region 变量
        /// <summary>
        /// Connection string for this instance; it is not checked here and is only read when a
        /// query runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		#endregion
		#region  构造函数
        /// <summary>
        /// Leaves CnString null, so the caller must assign the property before calling any query
        /// method.
        /// </summary>
        public BilltypeService() { }
        public BilltypeService(string CnString)
        {
            _CnString = CnString;
        }
		#endregion

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <returns>返回受影响的行数</returns>
		public int Add(Billtype model,out String strReturn)
		{
            // strReturn stays empty unless the executor returns a non-zero value below.
            strReturn = string.Empty;          
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_billtype(");
			strSql.Append("LocalCalls,InternalLong,HMTLong,InternationalLong,IPLong,LocalVoice,LocalInternet,Other,BillType,LocalCallIn");
			strSql.Append(") values (");
			strSql.Append("?LocalCalls,?InternalLong,?HMTLong,?InternationalLong,?IPLong,?LocalVoice,?LocalInternet,?Other,?BillType,?LocalCallIn");
			strSql.Append(") ");
			// Each parameter name must match a ?placeholder in the insert text, and the array
			// index must match the Value assignments below, from index 0 for LocalCalls to index 9
			// for LocalCallIn. Adding a column means extending the column list, the placeholder
			// list, this array and the assignments together.
			MySqlParameter[] parameters = {
					new MySqlParameter("?LocalCalls", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalLong", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTLong", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalLong", MySqlDbType.Int32,11),
					new MySqlParameter("?IPLong", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoice", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternet", MySqlDbType.Int32,11),
					new MySqlParameter("?Other", MySqlDbType.Int32,11),
					new MySqlParameter("?BillType", MySqlDbType.Int32,11),
                    new MySqlParameter("?LocalCallIn", MySqlDbType.Int32,11)};
			parameters[0].Value = model.LocalCalls;
			parameters[1].Value = model.InternalLong;
			parameters[2].Value = model.HMTLong;
			parameters[3].Value = model.InternationalLong;
			parameters[4].Value = model.IPLong;
			parameters[5].Value = model.LocalVoice;
			parameters[6].Value = model.LocalInternet;
			parameters[7].Value = model.Other;
			parameters[8].Value = model.BillType;
            parameters[9].Value = model.LocalCallIn;

            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Only a non-zero return from ExecuteSQL copies the LastException message into
            // strReturn. The raw result is returned in either case, so callers can check both.
            if (result != 0)
            { strReturn =Database.MySqlExecuter.LastException.Message; }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <returns>返回受影响的行数</returns>        
        public int Update(Billtype model,out String strReturn)
		{
            strReturn = string.Empty;          
			StringBuilder strSql=new StringBuilder();
			// The statement has no where clause, so it writes the same ten values into every row
			// of d_billtype. This matches GetModel, which reads a row without any filter.
			strSql.Append("update d_billtype set ");
			strSql.Append(" LocalCalls = ?LocalCalls , ");
			strSql.Append(" InternalLong = ?InternalLong , ");
			strSql.Append(" HMTLong = ?HMTLong , ");
			strSql.Append(" InternationalLong = ?InternationalLong , ");
			strSql.Append(" IPLong = ?IPLong , ");
			strSql.Append(" LocalVoice = ?LocalVoice , ");
			strSql.Append(" LocalInternet = ?LocalInternet , ");
			strSql.Append(" Other = ?Other , ");
			strSql.Append(" BillType = ?BillType , ");
            strSql.Append(" LocalCallIn = ?LocalCallIn  ");
			
			// The order is the same as in Add, and each index must stay aligned with its
			// placeholder and with its Value assignment.
			MySqlParameter[] parameters = {
					new MySqlParameter("?LocalCalls", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalLong", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTLong", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalLong", MySqlDbType.Int32,11),
					new MySqlParameter("?IPLong", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoice", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternet", MySqlDbType.Int32,11),
					new MySqlParameter("?Other", MySqlDbType.Int32,11),
					new MySqlParameter("?BillType", MySqlDbType.Int32,11),
                    new MySqlParameter("?LocalCallIn", MySqlDbType.Int32,11)};
			parameters[0].Value = model.LocalCalls;
			parameters[1].Value = model.InternalLong;
			parameters[2].Value = model.HMTLong;
			parameters[3].Value = model.InternationalLong;
			parameters[4].Value = model.IPLong;
			parameters[5].Value = model.LocalVoice;
			parameters[6].Value = model.LocalInternet;
			parameters[7].Value = model.Other;
			parameters[8].Value = model.BillType;
            parameters[9].Value = model.LocalCallIn;

            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            { strReturn =Database.MySqlExecuter.LastException.Message; }
            return result;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>返回受影响的行数</returns>        
        public int Delete(string condition, out String strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_billtype ");
            // The condition is inserted verbatim after where, so it must be valid SQL for this
            // table. A blank or whitespace-only condition deletes every row, and a null condition
            // throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This overload takes no parameters, so any values must already be written into the
            // condition text.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            { strReturn =Database.MySqlExecuter.LastException.Message; }
            return flag;
        }

        /// <summary>
        /// Matches on nine columns but leaves out LocalCallIn, so two rows that differ only in
        /// LocalCallIn count as the same.
        /// </summary>
        public bool Exists(int LocalCalls, int InternalLong, int HMTLong, int InternationalLong, int IPLong, int LocalVoice, int LocalInternet, int Other, int BillType)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*) from d_billtype");
            strSql.Append(" where ");
			strSql.Append(" LocalCalls = ?LocalCalls and  ");
			strSql.Append(" InternalLong = ?InternalLong and  ");
			strSql.Append(" HMTLong = ?HMTLong and  ");
			strSql.Append(" InternationalLong = ?InternationalLong and  ");
			strSql.Append(" IPLong = ?IPLong and  ");
			strSql.Append(" LocalVoice = ?LocalVoice and  ");
			strSql.Append(" LocalInternet = ?LocalInternet and  ");
			strSql.Append(" Other = ?Other and  ");
			strSql.Append(" BillType = ?BillType  ");

			MySqlParameter[] parameters = {
					new MySqlParameter("@LocalCalls", MySqlDbType.Int32,11),
					new MySqlParameter("@InternalLong", MySqlDbType.Int32,11),
					new MySqlParameter("@HMTLong", MySqlDbType.Int32,11),
					new MySqlParameter("@InternationalLong", MySqlDbType.Int32,11),
					new MySqlParameter("@IPLong", MySqlDbType.Int32,11),
					new MySqlParameter("@LocalVoice", MySqlDbType.Int32,11),
					new MySqlParameter("@LocalInternet", MySqlDbType.Int32,11),
					new MySqlParameter("@Other", MySqlDbType.Int32,11),
					new MySqlParameter("@BillType", MySqlDbType.Int32,11)};
			parameters[0].Value = LocalCalls;
			parameters[1].Value = InternalLong;
			parameters[2].Value = HMTLong;
			parameters[3].Value = InternationalLong;
			parameters[4].Value = IPLong;
			parameters[5].Value = LocalVoice;
			parameters[6].Value = LocalInternet;
			parameters[7].Value = Other;
			parameters[8].Value = BillType;

            // The scalar is the count(*) result. A null result or the text "0" yields false, and
            // any other count, such as 1 or 3, yields true.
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
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is formatted into the select list exactly as given, so it can be a column
            // name or an expression. The method returns whatever MySqlExecuter.ExecuteScalar gives
            // for the query.
            strSql.AppendFormat("select {0} from d_billtype ", filedName);
            // Length is checked without trimming, so a condition of "  " still appends " where "
            // followed by spaces. A null condition throws here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString,strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Billtype GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // The query has no where or order by clause, so when the table holds several rows the
            // server decides which one comes first.
            strSql.Append("select LocalCalls, InternalLong, HMTLong, InternationalLong, IPLong, LocalVoice, LocalInternet, Other, BillType ,LocalCallIn ");
            strSql.Append("  from d_billtype ");

            Billtype model = new Billtype();
            // Here the SQL is the first argument and the connection string the second, the reverse
            // of the MySqlExecuter calls. The using block disposes the reader on both return
            // paths.
            using (MySqlDataReader reader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString))
            {
            // Only the first row is read. If there is no row, the method returns null rather than
            // an empty model.
            if (reader.Read())
            {
                // Each column is copied only when it is non-null and its text is not empty. A
                // database NULL arrives as DBNull, whose ToString is empty, so that field keeps
                // its Billtype default. Any other text goes through int.Parse, which throws on
                // text that is not an integer.
                if (reader["LocalCalls"] != null && reader["LocalCalls"].ToString() != "")
                {
                    model.LocalCalls = int.Parse(reader["LocalCalls"].ToString());
                }
                if (reader["InternalLong"] != null && reader["InternalLong"].ToString() != "")
                {
                    model.InternalLong = int.Parse(reader["InternalLong"].ToString());
                }
                if (reader["HMTLong"] != null && reader["HMTLong"].ToString() != "")
                {
                    model.HMTLong = int.Parse(reader["HMTLong"].ToString());
                }
                if (reader["InternationalLong"] != null && reader["InternationalLong"].ToString() != "")
                {
                    model.InternationalLong = int.Parse(reader["InternationalLong"].ToString());
                }
                if (reader["IPLong"] != null && reader["IPLong"].ToString() != "")
                {
                    model.IPLong = int.Parse(reader["IPLong"].ToString());
                }
                if (reader["LocalVoice"] != null && reader["LocalVoice"].ToString() != "")
                {
                    model.LocalVoice = int.Parse(reader["LocalVoice"].ToString());
                }
                if (reader["LocalInternet"] != null && reader["LocalInternet"].ToString() != "")
                {
                    model.LocalInternet = int.Parse(reader["LocalInternet"].ToString());
                }
                if (reader["Other"] != null && reader["Other"].ToString() != "")
                {
                    model.Other = int.Parse(reader["Other"].ToString());
                }
                if (reader["BillType"] != null && reader["BillType"].ToString() != "")
                {
                    model.BillType = int.Parse(reader["BillType"].ToString());
                }
                if (reader["LocalCallIn"] != null && reader["LocalCallIn"].ToString() != "")
                {
                    model.LocalCallIn = int.Parse(reader["LocalCallIn"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
            }
        }
        #endregion

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // select * means the DataTable columns follow the table definition rather than a fixed
            // list like the one in GetModel.
            strSql.Append("select * FROM d_billtype");
            if (condition.Trim() != "")
            {
                // Same verbatim splice as in Delete. A blank condition returns every row, and a
                // null one throws at Trim.
                strSql.Append(" where " + condition);
            }
            MySqlRecordset recordset = new MySqlRecordset();
            // Open must run before DataTable is read, because the table returned is the one
            // produced by this query.
            recordset.Open(strSql.ToString(), CnString);
            return recordset.DataTable;
        }
	}
}
