/*
 * Provides insert, update, delete, list, paging and count operations for the d_Voicemail table
 * over MySQL, using the connection string held in CnString for every call. Add and Update send
 * typed, named parameters built from a Voicemail model. Delete, GetDataTable, PageSelect and
 * SelectCount append a caller-supplied condition after a where keyword. The write methods report
 * status through an int return value and an out message taken from MySqlExecuter.LastException.
 * The read methods return the DataTable filled by a fresh MySqlRecordset, or a converted scalar.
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
	/// 数据访问类:Voicemail
	/// </summary>
	public class VoicemailService : IVoicemailService
	{   
    	/// <summary>
    	/// Connection string passed to every MySqlExecuter and MySqlRecordset call made by this
    	/// class; there is no other state.
    	/// </summary>
    	private string _CnString;
        public string CnString {
            get { return _CnString; }
            set { _CnString = value; }
        }
          /// <summary>
          /// Leaves CnString null, so the property has to be assigned before any data method runs.
          /// </summary>
          public VoicemailService()
		{}
          public VoicemailService(string CnString)
		{
            _CnString = CnString;
		}
		#region  BasicMethod

		
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Voicemail model, out string strReturn)
		{
            // strReturn stays empty unless the statement reports a nonzero result.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_Voicemail(");
            strSql.Append("VoiceDate,VoiceDuration,CallNumber,ExtensionNum,EmployeeName,CheckInDate,RoomState,ReservedFile,ListenStatus");
			strSql.Append(") values (");
            strSql.Append("?VoiceDate,?VoiceDuration,?CallNumber,?ExtensionNum,?EmployeeName,?CheckInDate,?RoomState,?ReservedFile,?ListenStatus");
			strSql.Append(") ");
			// The array order matches the placeholders in the SQL above, and each value is bound
			// under its ?Name. The VarChar sizes (50, and 500 for ReservedFile) are the declared
			// parameter lengths.
			MySqlParameter[] parameters = {
					new MySqlParameter("?VoiceDate", MySqlDbType.DateTime),
					new MySqlParameter("?VoiceDuration", MySqlDbType.DateTime),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CheckInDate", MySqlDbType.DateTime),
					new MySqlParameter("?RoomState", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,500),
					new MySqlParameter("?ListenStatus", MySqlDbType.VarChar,50)};
			parameters[0].Value =model.VoiceDate;
			parameters[1].Value =model.VoiceDuration;
			parameters[2].Value =model.CallNumber;
			parameters[3].Value =model.ExtensionNum;
			parameters[4].Value =model.EmployeeName;
			parameters[5].Value =model.CheckInDate;
			parameters[6].Value =model.RoomState;
			parameters[7].Value =model.ReservedFile;
			parameters[8].Value =model.ListenStatus;

            // A nonzero result is treated as failure, and the message of the exception last
            // recorded by MySqlExecuter is copied into strReturn. Callers therefore check the
            // returned value, not a row count.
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
        public int Update(Voicemail model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_Voicemail set ");
            strSql.Append(" VoiceDate = ?VoiceDate , ");
            strSql.Append(" VoiceDuration = ?VoiceDuration , ");
            strSql.Append(" CallNumber = ?CallNumber , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" CheckInDate = ?CheckInDate , ");
            strSql.Append(" RoomState = ?RoomState , ");
            strSql.Append(" ReservedFile = ?ReservedFile , ");
            strSql.Append(" ListenStatus = ?ListenStatus  ");
            strSql.Append(" where VoicemailID=?VoicemailID ");
			// ListenStatus comes before ReservedFile here, while the SQL text lists them the other
			// way round. Each value is bound under its ?Name, so the two orders do not have to
			// match.
			MySqlParameter[] parameters = {
					new MySqlParameter("?VoicemailID", MySqlDbType.Int32,11),
					new MySqlParameter("?VoiceDate", MySqlDbType.DateTime),
					new MySqlParameter("?VoiceDuration", MySqlDbType.DateTime),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CheckInDate", MySqlDbType.DateTime),
					new MySqlParameter("?RoomState", MySqlDbType.VarChar,50),
					new MySqlParameter("?ListenStatus", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,500)};
			// VoicemailID is used only in the where clause. Every other column is overwritten, so
			// the model must carry the full current values, or unset fields replace what is
			// stored.
			parameters[0].Value = model.VoicemailID;
			parameters[1].Value = model.VoiceDate;
			parameters[2].Value = model.VoiceDuration;
			parameters[3].Value = model.CallNumber;
			parameters[4].Value = model.ExtensionNum;
			parameters[5].Value = model.EmployeeName;
			parameters[6].Value = model.CheckInDate;
			parameters[7].Value = model.RoomState;
			parameters[8].Value = model.ListenStatus;
			parameters[9].Value = model.ReservedFile;

            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (Result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }
            return Result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_Voicemail ");
            // An empty or whitespace-only condition adds no where clause, so every row of
            // d_Voicemail is deleted. A null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // The condition is raw SQL text, so this call takes no parameters.
            int Result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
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
            strSql.Append("select * FROM d_Voicemail");
            // As in Delete, a blank condition returns the whole table, and a null one throws at
            // Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            
            // Each call opens a new recordset with the built query and returns its DataTable.
            var ry = new Database.MySqlRecordset();
            ry.Open(strSql.ToString(),CnString);
            return ry.DataTable;
		}

        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="PageIndex">当前位置</param>
        /// <param name="PageSize">每页显示多少</param>
        /// <param name="Where">查询条件（不需要加Where)</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 gives offset 40,
            // so "limit 40,20" returns rows 41 to 60. PageIndex 1 gives offset 0.
            int startN = (PageIndex - 1) * PageSize;
            string stblSql = "";
            // Unlike GetDataTable, a null Where is accepted here and simply omits the clause.
            // Where must not start with the where keyword itself.
            if (!string.IsNullOrEmpty(Where))
            {
                stblSql = " Where " + Where;
            }
            // Rows are ordered by VoicemailID descending, so page 1 holds the highest IDs.
            string strPageSql = string.Format(@"select * from d_voicemail {0} order by VoicemailID desc limit {1},{2}", stblSql, startN, PageSize);
            var ry = new Database.MySqlRecordset();
            ry.Open(strPageSql, CnString);
            return ry.DataTable;
        }
        /// <summary>
        /// 分页获取数据总数
        /// </summary>
        /// <param name="Where">查询条件（不需要加Where)</param>
        public int SelectCount(string Where)
        {
            string stblSql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                stblSql = " Where " + Where;
            }

            // Takes the same Where text as PageSelect, so both agree on the total when they are
            // used together for paging.
            string strPageSql = "select count(VoicemailID) from d_voicemail " + stblSql;

            // The scalar count is converted to int, and a null scalar converts to 0.
            return Convert.ToInt32(Database.MySqlExecuter.ExecuteScalar(CnString, strPageSql));
        }

		#endregion  BasicMethod
	}
}
