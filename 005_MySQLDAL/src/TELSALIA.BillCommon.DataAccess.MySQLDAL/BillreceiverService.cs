/*
 * Stores and reads bill recipient rows in the MySQL table d_billreceiver, which hold AdminID,
 * OtherEmail and BillType columns. Each method builds its SQL text in a StringBuilder and runs it
 * with the connection string held in CnString. Add and Update bind parameters, while Delete,
 * GetObject and GetDataTable append raw condition strings, and the write methods return an int
 * plus an out message. GetModel looks up a row by bill type rather than by BillReceiverID, and
 * only Add passes AdminID and OtherEmail through CommValidate.ConvertEmptyOrNull before binding
 * them.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;

using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:Billreceiver
	/// </summary>
	public class BillreceiverService : IBillreceiverService
	{

	    /// <summary>
	    /// Connection string used by every call; null until set when the parameterless constructor
	    /// is used.
	    /// </summary>
	    private string _CnString;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}
		 
		public BillreceiverService()
		{}

        public BillreceiverService(string CnString)
		{
			_CnString = CnString;
		}


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Billreceiver model,out string strReturn)
		{
		    // Stays empty unless the insert reports a non-zero result.
		    strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_billreceiver(");
            strSql.Append("AdminID,OtherEmail,BillType");
            strSql.Append(") values (");
            strSql.Append("?AdminID,?OtherEmail,?BillType");
            strSql.Append(") ");


            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherEmail", MySqlDbType.VarChar,200),
					new MySqlParameter("?BillType", MySqlDbType.Int32,11)};
			// AdminID and OtherEmail pass through CommValidate.ConvertEmptyOrNull here, while
			// BillType is bound as is; Update binds all three values directly.
			parameters[0].Value =  CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[1].Value =  CommValidate.ConvertEmptyOrNull(model.OtherEmail);
			parameters[2].Value = model.BillType;

		    // A non-zero result is treated as failure and copies the LastException message out;
		    // the number is returned unchanged.
		    int parameterReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (parameterReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return parameterReturn;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(Billreceiver model, out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_billreceiver set ");
            strSql.Append("AdminID = ?AdminID , ");
            strSql.Append("OtherEmail = ?OtherEmail , ");
            strSql.Append("BillType = ?BillType  ");
			// The row is chosen by BillReceiverID, bound at index 0, so the model must carry an
			// existing key.
			strSql.Append(" where BillReceiverID=@BillReceiverID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?BillReceiverID", MySqlDbType.Int32,11),
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherEmail", MySqlDbType.VarChar,200),
					new MySqlParameter("?BillType", MySqlDbType.Int32,11)};
			parameters[0].Value = model.BillReceiverID;
			parameters[1].Value = model.AdminID;
			parameters[2].Value = model.OtherEmail;
			parameters[3].Value = model.BillType;

		    int parameterReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (parameterReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return parameterReturn;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete( string condition ,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_billreceiver ");
            // A blank or whitespace-only condition deletes every recipient row; a null condition
            // throws on Trim.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL text appended after WHERE.
                strSql.Append(" where " + condition);
            }

            int intReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (intReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return intReturn;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BillReceiverID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(BillReceiverID) from d_billreceiver");
			strSql.Append(" where ");
			strSql.Append(" BillReceiverID = ?BillReceiverID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@BillReceiverID", MySqlDbType.Int32)
			};
			parameters[0].Value = BillReceiverID;

			Object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
			// A count such as "1" gives true; "0" or a null result gives false.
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
		/// 查询某个记录的某个字段
		/// </summary>
		public Object GetObject(string filedName, string condition)
		{
		 
			StringBuilder strSql=new StringBuilder();
			// filedName goes into the select list unchanged, and a non-empty condition, even one
			// of spaces, adds a WHERE clause.
			strSql.AppendFormat("select {0} from d_billreceiver ", filedName);
			if (condition.Length > 0)
			{
				strSql.Append(" where ");
				strSql.Append(condition);
			}
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Billreceiver GetModel(int billType)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select BillReceiverID, AdminID, OtherEmail, BillType  ");
			strSql.Append("  from d_billreceiver ");
				// Filters by billType, not by the key, so when several rows share a bill type only
				// the first one read is returned.
				strSql.Append(" where billType=@billType");
			MySqlParameter[] parameters = {
					new MySqlParameter("@billType", MySqlDbType.Int32)
			};
			parameters[0].Value = billType;

			Billreceiver model=new Billreceiver();
			using (MySqlDataReader dataReader=MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters))
			{
			if(dataReader.Read())
			{
				// A column is copied only when it is not null and its text is not empty, so a NULL
				// AdminID leaves the model's default in place.
				if (dataReader["BillReceiverID"] != null && dataReader["BillReceiverID"].ToString() != "")
				{
					model.BillReceiverID = int.Parse(dataReader["BillReceiverID"].ToString());
				}
				if (dataReader["AdminID"] != null && dataReader["AdminID"].ToString() != "")
				{
					model.AdminID = int.Parse(dataReader["AdminID"].ToString());
				}
				if (dataReader["OtherEmail"] != null && dataReader["OtherEmail"].ToString() != "")
				{
					model.OtherEmail = dataReader["OtherEmail"].ToString();
				}
				if (dataReader["BillType"] != null && dataReader["BillType"].ToString() != "")
				{
					model.BillType = int.Parse(dataReader["BillType"].ToString());
				}
				return model;
			}
			}
            // Reached when no row matches the bill type.
            return null;
		}

        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the raw columns with no ordering; a blank condition returns every row.
            strSql.Append("select * FROM d_billreceiver");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset myRd = new MySqlRecordset();
            myRd.Open(strSql.ToString(), CnString);
            return myRd.DataTable;
        }
		#endregion  BasicMethod
	}
}
