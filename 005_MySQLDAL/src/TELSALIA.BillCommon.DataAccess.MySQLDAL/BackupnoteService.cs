/*
 * Stores and reads backup log entries in the MySQL table d_backupnote. Each method builds its SQL
 * text in a StringBuilder and runs it through MySqlExecuter, MySqlDatabase or MySqlRecordset,
 * always passing the connection string held in CnString. Add and Update bind model values to named
 * parameters, while Delete, GetObject and GetDataTable append caller-supplied SQL fragments
 * straight into the statement text. The write methods return the executer's int result and an out
 * message, and the read methods return a flag, a scalar, a model or a DataTable.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:Backupnote
	/// </summary>
	public class BackupnoteService :IBackupnoteService
	{
		 

	    /// <summary>
	    /// Connection string passed to every database call in this class; it stays null after the
	    /// parameterless constructor until the CnString property is assigned.
	    /// </summary>
	    private string _CnString;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}
		 

		public BackupnoteService()
		{}

        public BackupnoteService(string CnString)
		{
			_CnString = CnString;
		}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Backupnote model, out string strReturn)
		{
		    // Starts empty and is only overwritten when the insert reports a non-zero result, so
		    // an empty message goes with a zero return.
		    strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_backupnote(");
            strSql.Append("BackupDate,BackupPath,FileName,BackupType,BackupContent,BackupResult,BackupUser");
            strSql.Append(") values (");
            strSql.Append("?BackupDate,?BackupPath,?FileName,?BackupType,?BackupContent,?BackupResult,?BackupUser");
            strSql.Append(") ");
            // The array order fixes the indexes used below, and each ?-prefixed name must match a
            // placeholder in the insert text; lengths such as 50 and 100 describe the VarChar
            // columns.
            MySqlParameter[] parameters = {
					new MySqlParameter("?BackupDate", MySqlDbType.DateTime),
					new MySqlParameter("?BackupPath", MySqlDbType.Text),
					new MySqlParameter("?FileName", MySqlDbType.VarChar,50),
					new MySqlParameter("?BackupType", MySqlDbType.Int32,11),
					new MySqlParameter("?BackupContent", MySqlDbType.VarChar,100),
					new MySqlParameter("?BackupResult", MySqlDbType.Int32,11),
					new MySqlParameter("?BackupUser", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.BackupDate;
			parameters[1].Value = model.BackupPath;
			parameters[2].Value = model.FileName;
			parameters[3].Value = model.BackupType;
			parameters[4].Value = model.BackupContent;
			parameters[5].Value = model.BackupResult;
			parameters[6].Value = model.BackupUser;

		    // A non-zero result from ExecuteSQL is treated as failure, and the message of
		    // MySqlExecuter.LastException is copied out; the number itself is returned to the
		    // caller unchanged.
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
        public int Update(Backupnote model, out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_backupnote set ");
			strSql.Append("BackupDate = ?BackupDate , ");
			strSql.Append("BackupPath = ?BackupPath , ");
			strSql.Append("FileName = ?FileName , ");
			strSql.Append("BackupType = ?BackupType , ");
			strSql.Append("BackupContent = ?BackupContent , ");
			strSql.Append("BackupResult = ?BackupResult , ");
            strSql.Append("BackupUser = ?BackupUser  ");
			// The row to change is chosen by BackupNoteID, so the model must carry an existing
			// key; every other column is overwritten with whatever the model holds, defaults
			// included.
			strSql.Append(" where BackupNoteID=?BackupNoteID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?BackupNoteID", MySqlDbType.Int32,11),
					new MySqlParameter("?BackupDate", MySqlDbType.DateTime),
					new MySqlParameter("?BackupPath", MySqlDbType.Text),
					new MySqlParameter("?FileName", MySqlDbType.VarChar,50),
					new MySqlParameter("?BackupType", MySqlDbType.Int32,11),
					new MySqlParameter("?BackupContent", MySqlDbType.VarChar,100),
					new MySqlParameter("?BackupResult", MySqlDbType.Int32,11),
					new MySqlParameter("?BackupUser", MySqlDbType.VarChar,50)};
			// Index 0 holds the key here, so every other value sits one place later than in Add.
			parameters[0].Value = model.BackupNoteID;
			parameters[1].Value = model.BackupDate;
			parameters[2].Value = model.BackupPath;
			parameters[3].Value = model.FileName;
			parameters[4].Value = model.BackupType;
			parameters[5].Value = model.BackupContent;
			parameters[6].Value = model.BackupResult;
			parameters[7].Value = model.BackupUser;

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
        public int Delete(  string condition ,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_backupnote ");
            // A blank or whitespace-only condition leaves out the WHERE clause, so the statement
            // removes every row of d_backupnote; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL text such as "BackupNoteID = 5", appended after WHERE
                // without parameters.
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
		public bool Exists(int BackupNoteID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(BackupNoteID) from d_backupnote");
			strSql.Append(" where ");
			strSql.Append(" BackupNoteID = ?BackupNoteID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@BackupNoteID", MySqlDbType.Int32)
			};
			parameters[0].Value = BackupNoteID;

			Object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
			// The count comes back as an object; any value whose text isn't "0" means present,
			// e.g. a count of 1 gives "1" and true, while a null result gives false.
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
			// filedName goes into the select list unchanged, so it may be a column name or an
			// expression.
			strSql.AppendFormat("select {0} from d_backupnote ", filedName);
			// Unlike Delete, this tests Length without trimming, so a condition made only of
			// spaces still adds a WHERE clause; a null condition throws.
			if (condition.Length > 0)
			{
				strSql.Append(" where ");
				strSql.Append(condition);
			}
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
		}


		/// <summary>
		/// 查询某个记录的某个字段
		/// </summary>
		public Object GetObject(string filedName, string condition ,string orderField)
		{
		 
			StringBuilder strSql=new StringBuilder();
			strSql.AppendFormat("select {0} from d_backupnote ", filedName);
			if (condition.Length > 0)
			{
				strSql.Append(" where ");
				strSql.Append(condition);
			}
			// ORDER BY decides which matching row comes first in the result when the condition
			// matches several.
			if (orderField.Length > 0)
			{
			    strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
			}
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
		}		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Backupnote GetModel(int BackupNoteID)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select BackupNoteID, BackupDate, BackupPath, FileName, BackupType, BackupContent, BackupResult, BackupUser  ");
            strSql.Append("  from d_backupnote ");
				strSql.Append(" where BackupNoteID=@BackupNoteID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@BackupNoteID", MySqlDbType.Int32)
			};
			parameters[0].Value = BackupNoteID;

			// The model is created before reading but only returned when a row exists; otherwise
			// control falls through to the null return.
			Backupnote model=new Backupnote();
			using (MySqlDataReader dataReader=MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters))
			{
			if(dataReader.Read())
			{
				// Each column is copied only when its value isn't null and its text isn't empty; a
				// database NULL arrives as DBNull, whose text is empty, so that property keeps the
				// model's default, and numbers and dates are parsed back from their text.
				if (dataReader["BackupNoteID"] != null && dataReader["BackupNoteID"].ToString() != "")
				{
					model.BackupNoteID = int.Parse(dataReader["BackupNoteID"].ToString());
				}
				if (dataReader["BackupDate"] != null && dataReader["BackupDate"].ToString() != "")
				{
					model.BackupDate = DateTime.Parse(dataReader["BackupDate"].ToString());
				}
				if (dataReader["BackupPath"] != null && dataReader["BackupPath"].ToString() != "")
				{
					model.BackupPath = dataReader["BackupPath"].ToString();
				}
				if (dataReader["FileName"] != null && dataReader["FileName"].ToString() != "")
				{
					model.FileName = dataReader["FileName"].ToString();
				}
				if (dataReader["BackupType"] != null && dataReader["BackupType"].ToString() != "")
				{
					model.BackupType = int.Parse(dataReader["BackupType"].ToString());
				}
				if (dataReader["BackupContent"] != null && dataReader["BackupContent"].ToString() != "")
				{
					model.BackupContent = dataReader["BackupContent"].ToString();
				}
				if (dataReader["BackupResult"] != null && dataReader["BackupResult"].ToString() != "")
				{
					model.BackupResult = int.Parse(dataReader["BackupResult"].ToString());
				}
				if (dataReader["BackupUser"] != null && dataReader["BackupUser"].ToString() != "")
				{
					model.BackupUser = dataReader["BackupUser"].ToString();
				}
				// Returning from inside the using block still disposes the reader.
				return model;
			}
			}
            return null;
		}

        /// <summary>
        /// 得到传入条件的数据集合
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // RowNum is returned as an empty string for every row.
            strSql.Append("select '' as RowNum,BackupNoteID,BackupDate,BackupPath,FileName, case ");
            strSql.Append(" WHEN ");
            // BackupType 0 is shown as 自动 (automatic) and any other value, e.g. 1, as 手动 (manual);
            // the alias replaces the numeric column with text in the result.
            strSql.Append(" BackupType=0 ");
            strSql.Append(" THEN ");
            strSql.Append(" '自动' ");
            strSql.Append(" ELSE ");
            strSql.Append(" '手动' ");
            strSql.Append(" END ");
            strSql.Append(" AS ");
            strSql.Append(" BackupType,BackupContent,case ");
            strSql.Append(" WHEN ");
            // BackupResult 0 becomes 失败 (failed) and every other value 成功 (succeeded); a NULL
            // result also falls to ELSE and shows as 成功, because NULL=0 is not true.
            strSql.Append(" BackupResult=0 ");
            strSql.Append(" THEN ");
            strSql.Append(" '失败' ");
            strSql.Append(" ELSE ");
            strSql.Append(" '成功' ");
            strSql.Append(" END ");
            strSql.Append(" AS ");
            strSql.Append(" BackupResult,BackupUser FROM d_backupnote ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Highest BackupNoteID comes first, whatever the condition.
            strSql.Append(" ORDER BY BackupNoteID DESC");

            // The DataTable is read from the recordset after Open has run the query.
            MySqlRecordset myRd = new MySqlRecordset();
            myRd.Open(strSql.ToString(), CnString);
            return myRd.DataTable;
        }

		#endregion  BasicMethod
	}
}
