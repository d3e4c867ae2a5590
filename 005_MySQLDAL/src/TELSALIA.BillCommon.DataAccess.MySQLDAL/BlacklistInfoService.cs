/*
 * Reads and writes rows of the MySQL table d_BlacklistInfo for the IBlacklistInfoService
 * interface, using the connection string held by the instance. Reads go through MySqlRecordset,
 * which opens a SQL string and exposes a DataTable. Writes and the row count go through the static
 * MySqlExecuter. Add and Update pass field values as parameters, while the other methods splice
 * the caller's filter text straight after a WHERE keyword. PageSelect and SelectCount take the
 * same filter, so a caller can get one page of rows and the total count for the same set.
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
	/// 数据访问类:BlacklistInfoService
	/// </summary>
	public class BlacklistInfoService:IBlacklistInfoService
	{
		#region 变量
        /// <summary>
        /// Connection string used by every query here; the parameterless constructor leaves it
        /// unset, so CnString must be assigned before any method runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		#endregion
		#region  构造函数
        public BlacklistInfoService() { }
        public BlacklistInfoService(string CnString)
        {
            _CnString = CnString;
        }
		#endregion

        #region  BasicMethod

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The condition is appended as raw SQL text, and Trim is called on it, so a null
            // condition throws; an empty or blank one returns the whole table.
            strSql.Append("select * FROM d_BlacklistInfo");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset recordset = new MySqlRecordset();
            recordset.Open(strSql.ToString(), CnString);
            return recordset.DataTable;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <returns>返回受影响的行数</returns>
		public int Add(BlacklistInfo model,out String strReturn)
		{
            strReturn = string.Empty;          
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_BlacklistInfo(");
			strSql.Append("CallNumber,Remark,ReservedFile");
			strSql.Append(") values (");
			strSql.Append("?CallNumber,?Remark,?ReservedFile");
			strSql.Append(") ");
			// BlacklistInfoID is not in the column list, so the new row gets its ID from the table
			// itself rather than from the model.
			MySqlParameter[] parameters = {
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar, 50),
					new MySqlParameter("?Remark", MySqlDbType.Text),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.CallNumber;
			parameters[1].Value = model.Remark;
			parameters[2].Value = model.ReservedFile;

            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            { strReturn =Database.MySqlExecuter.LastException.Message; }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <returns>返回受影响的行数</returns>        
        public int Update(BlacklistInfo model,out String strReturn)
		{
            strReturn = string.Empty;          
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_BlacklistInfo set ");
			strSql.Append(" CallNumber = ?CallNumber , ");
			strSql.Append(" Remark = ?Remark , ");
			strSql.Append(" ReservedFile = ?ReservedFile  ");
			strSql.Append(" where BlacklistInfoID=?BlacklistInfoID ");
			// Parameters are matched by name, so the array order need not follow their order in
			// the SQL text.
			MySqlParameter[] parameters = {
					new MySqlParameter("?BlacklistInfoID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?Remark", MySqlDbType.Text),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
			// BlacklistInfoID picks the row, and all three other columns are overwritten with the
			// model's values, whether or not they changed.
			parameters[0].Value = model.BlacklistInfoID;
			parameters[1].Value = model.CallNumber;
			parameters[2].Value = model.Remark;
			parameters[3].Value = model.ReservedFile;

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
            strSql.Append("delete from d_BlacklistInfo ");
            // With an empty or blank condition no WHERE clause is added, so the statement removes
            // every row in the table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            { strReturn =Database.MySqlExecuter.LastException.Message; }
            return flag;
        }               
		#endregion

        #region 扩展方法
        /// <summary>
        /// 返回分页数据
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="Where">过滤条件</param>
        /// <returns>System.Data.DataTable</returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based: for PageIndex 3 and PageSize 20 the offset is 40, so LIMIT
            // 40,20 returns rows 41 to 60.
            int PageLowerBound = (PageIndex - 1) * PageSize;
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = string.Format(" Where ") + Where;
            }

            // Sorting by BlacklistInfoID descending puts the highest IDs on page 1, and keeps page
            // contents stable between calls.
            string sql = string.Format("select * from d_BlacklistInfo  {0} order by BlacklistInfoID desc limit {1},{2}",where, PageLowerBound, PageSize);
            MySqlRecordset recordset = new MySqlRecordset();
            recordset.Open(sql, CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// 返回总记录数
        /// </summary>
        /// <param name="Where">过滤条件</param>
        /// <returns>System.Int32</returns>
        public int SelectCount(string Where)
        {
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = string.Format(" Where ") + Where;
            }

            string sql = "select count(BlacklistInfoID) from d_BlacklistInfo " + where;

            // COUNT yields one scalar value, which is converted to int; the filter is built the
            // same way as in PageSelect so both describe the same rows.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, sql));
        }
        #endregion

    }
}
