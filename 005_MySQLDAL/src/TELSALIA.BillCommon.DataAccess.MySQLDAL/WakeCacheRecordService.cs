/*
 * Stores and maintains rows of the d_WakeCacheRecord table in MySQL through the connection string
 * in CnString. Add and Update build parameterised statements from a WakeCacheRecord model. Delete
 * and GetDataTable append a caller-supplied raw condition. Write methods return the int from
 * MySqlExecuter.ExecuteSQL and, when it is nonzero, put the message of MySqlExecuter.LastException
 * into the out parameter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:WakeCacheRecord
	/// </summary>
	public class WakeCacheRecordService : IWakeCacheRecordService
	{   
    	/// <summary>
    	/// Connection string used by every query in this class; the parameterless constructor
    	/// leaves it null until the property is set.
    	/// </summary>
    	private string _CnString;
        public string CnString {
            get { return _CnString; }
            set { _CnString = value; }
        }
          public WakeCacheRecordService()
		{}
          public WakeCacheRecordService(string CnString)
		{
            _CnString = CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(WakeCacheRecord model, out string strReturn)
		{
            // Starts empty and changes only when the statement returns a nonzero result.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_WakeCacheRecord(");
            strSql.Append("ExtensionNum,WakeNum,WakeDate,WakeState,ReservedFile");
			strSql.Append(") values (");
            strSql.Append("?ExtensionNum,?WakeNum,?WakeDate,?WakeState,?ReservedFile");
			strSql.Append(") ");
			// WakeNum and WakeState are bound as Int32. Here ReservedFile is limited to 50
			// characters, unlike the 500 used for voicemail rows.
			MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?WakeNum", MySqlDbType.Int32,11),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeState", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
			parameters[0].Value =model.ExtensionNum;
			parameters[1].Value =model.WakeNum;
			parameters[2].Value =model.WakeDate;
			parameters[3].Value =model.WakeState;
			parameters[4].Value =model.ReservedFile;

            // A nonzero result counts as failure, and the recorded exception message is returned
            // through strReturn.
            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(WakeCacheRecord model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_WakeCacheRecord set ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" WakeNum = ?WakeNum , ");
            strSql.Append(" WakeDate = ?WakeDate , ");
            strSql.Append(" WakeState = ?WakeState , ");
            strSql.Append(" ReservedFile = ?ReservedFile ");
            // WakeID selects the row and is not itself changed. All five other columns are
            // rewritten from the model.
            strSql.Append(" where WakeID=?WakeID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?WakeID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?WakeNum", MySqlDbType.Int32,11),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeState", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
			// Array order matches the placeholders, with the key first because it is declared
			// first.
			parameters[0].Value = model.WakeID;
			parameters[1].Value = model.ExtensionNum;
			parameters[2].Value = model.WakeNum;
			parameters[3].Value = model.WakeDate;
			parameters[4].Value = model.WakeState;
			parameters[5].Value = model.ReservedFile;

            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_WakeCacheRecord");
            // A blank condition returns every row, and a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            
            // Each call creates its own recordset; the returned DataTable comes from that
            // recordset.
            var ry = new Database.MySqlRecordset();
            ry.Open(strSql.ToString(),CnString);
            return ry.DataTable;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_WakeCacheRecord ");
            // A blank condition deletes every row of d_WakeCacheRecord. The condition is inserted
            // as raw SQL after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // No parameters are sent because the condition is already part of the text.
            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
		}

		#endregion  BasicMethod
	}
}
