/*
 * Stores, updates, deletes and queries per-number daily call rows in the MySQL table
 * m_callnumdayrecord, and also builds per-employee incoming and outgoing totals from
 * m_CallInOutRecord. Add, Update and Delete go through MySqlExecuter.ExecuteSQL, Exists and
 * GetObject through MySqlExecuter.ExecuteScalar, GetModel through a MySqlDataReader, and the table
 * queries through MySqlRecordset. All of them read the shared CnString connection string, which
 * must be assigned through the constructor or the property first. Many methods paste caller-built
 * SQL fragments such as conditions, field names and order clauses straight into the statement
 * text, so those strings must already be valid MySQL.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:CallnumdayrecordService
	/// </summary>
	public class CallnumdayrecordService : ICallnumdayrecordService
	{
        /// <summary>
        /// 数据库连接
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Connection string passed to every executor, reader and recordset call in this class.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves the connection string null, so CnString must be set before any query method runs.
		/// </summary>
		public CallnumdayrecordService()
		{}
        /// <summary>
        /// 指定数据库连接的构造函数
        /// </summary>
        /// <param name="CnString">数据库连接</param>
        public CallnumdayrecordService(string CnString)
        {
            _CnString = CnString;
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        /// <param name="strReturn">返回信息</param>
        /// <returns>受影响的行数</returns>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into m_callnumdayrecord(");
			// CallNumDayRecordID is not in this list, so the insert never sets it; the columns and
			// the placeholders in the values clause pair by position and must keep the same order.
			strSql.Append("CallNumber,CallCount,CallDuration,CallCharge,CallDirection,RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
			strSql.Append(") values (");
			strSql.Append("?CallNumber,?CallCount,?CallDuration,?CallCharge,?CallDirection,?RecordDate,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel");
			strSql.Append(") ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?CallCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			// Unlike CallInOutRecordService.Add, every value here passes through
			// CommValidate.ConvertEmptyOrNull before binding; each index matches the parameter's
			// position in the array above.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
			int rows= MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
			if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <param name="strReturn">返回信息</param>
        /// <returns>受影响的行数</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// All eleven data columns are written from the model, so any field the caller did not
			// fill is written with whatever the model currently holds.
			strSql.Append("update m_callnumdayrecord set ");
            strSql.Append(" CallNumber = ?CallNumber , ");
            strSql.Append(" CallCount = ?CallCount , ");
            strSql.Append(" CallDuration = ?CallDuration , ");
            strSql.Append(" CallCharge = ?CallCharge , ");
            strSql.Append(" CallDirection = ?CallDirection , ");
            strSql.Append(" RecordDate = ?RecordDate , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
			strSql.Append(" where CallNumDayRecordID=?CallNumDayRecordID ");

			// The key parameter sits first in the array although it appears last in the SQL;
			// binding is by name, but index 0 below must remain the key.
			MySqlParameter[] parameters = {
					new MySqlParameter("?CallNumDayRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?CallCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallNumDayRecordID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 删除数据
		/// </summary>
        /// <param name="strReturn">返回信息</param> 
        /// <param name="condition">条件</param>
        /// <returns>受影响的行数</returns>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_callnumdayrecord ");
            // condition is raw SQL placed after "where"; an empty or whitespace-only string
            // deletes every row in the table, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}

        /// <summary>
        /// 是否存在该记录
        /// </summary>
		public bool Exists(int CallNumDayRecordID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given key, so the scalar is a number such as 0 or 1 rather than
			// a row.
			strSql.Append("select count(CallNumDayRecordID) from m_callnumdayrecord");
			strSql.Append(" where ");
			strSql.Append(" CallNumDayRecordID = ?CallNumDayRecordID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?CallNumDayRecordID", MySqlDbType.Int32)			};
			parameters[0].Value = CallNumDayRecordID;

			object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null result or the text "0" gives false; any other count, e.g. 1, gives true.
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
        /// 根据条件得到某个字段的值【一条】（不会报错）
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">条件语句</param>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted verbatim into the select list, so it can be a column or an
            // expression such as max(CallNumDayRecordID).
            strSql.AppendFormat("select {0} from m_callnumdayrecord ",filedName);
            // Only a zero-length condition skips the where clause; a whitespace-only one is
            // appended as is, and a null one throws on Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The value comes back untyped from ExecuteScalar, so the caller must cast or convert
            // it.
            object obj = MySqlExecuter.ExecuteScalar(CnString,strSql.ToString());
            return obj;
        }
        /// <summary>
        /// 根据条件得到某个字段的值【一条】（不会报错）
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">条件语句</param>
        /// <param name="orderField">排序语句</param>
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_callnumdayrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The order clause decides which row supplies the single value, e.g. filedName
            // "CallCount" with orderField "RecordDate DESC" gives the count from the latest-dated
            // matching row.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            object obj = MySqlExecuter.ExecuteScalar(CnString,strSql.ToString());
            return obj;
        }
		/// <summary>
		/// 得到一个对象实体【一条】
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord GetModel(int CallNumDayRecordID)
		{
			StringBuilder strSql=new StringBuilder();
            // The explicit column list matches the names read from dr below, so renaming a column
            // needs a change in both places.
            strSql.Append("select CallNumDayRecordID, CallNumber, CallCount, CallDuration, CallCharge, CallDirection, RecordDate ,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from m_callnumdayrecord ");
			strSql.Append(" where CallNumDayRecordID=?CallNumDayRecordID");

			MySqlParameter[] parameters = {
					new MySqlParameter("?CallNumDayRecordID", MySqlDbType.Int32)			};
			parameters[0].Value = CallNumDayRecordID;


			// The model is built before reading and is dropped if no row comes back.
			Callnumdayrecord model=new Callnumdayrecord();
            MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters);
			// Only the first row of the result is used.
			if(dr.Read())
			{
                // A NULL column reads as DBNull, whose ToString() is empty, so the != "" test
                // skips it and the model keeps its default for that field; the null test alone
                // would not catch it.
                if (dr["CallNumDayRecordID"] != null && dr["CallNumDayRecordID"].ToString() != "")
				{
                    model.CallNumDayRecordID = int.Parse(dr["CallNumDayRecordID"].ToString());
				}
                if (dr["CallNumber"] != null && dr["CallNumber"].ToString() != "")
				{
                    model.CallNumber = dr["CallNumber"].ToString();
				}
                if (dr["CallCount"] != null && dr["CallCount"].ToString() != "")
				{
                    model.CallCount = int.Parse(dr["CallCount"].ToString());
				}
                if (dr["CallDuration"] != null && dr["CallDuration"].ToString() != "")
				{
                    model.CallDuration = int.Parse(dr["CallDuration"].ToString());
				}
                if (dr["CallCharge"] != null && dr["CallCharge"].ToString() != "")
				{
                    model.CallCharge = decimal.Parse(dr["CallCharge"].ToString());
				}
                if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
				{
                    model.CallDirection = int.Parse(dr["CallDirection"].ToString());
				}
                if (dr["RecordDate"] != null && dr["RecordDate"].ToString() != "")
				{
                    model.RecordDate = DateTime.Parse(dr["RecordDate"].ToString());
				}
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }
				// The reader is closed in both branches before returning.
				dr.Close();
				return model;
			}
			else
			{
				dr.Close();
				// No matching row gives null, not an empty model.
				return null;
			}
		}
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="condition">条件</param>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_callnumdayrecord");
            // Same condition rule as Delete: pass the expression without "where"; an empty string
            // returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        public DataTable GetCallOutColucation(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The command text first resets the session variable @rownum and then numbers output
            // rows by incrementing it. Rows are grouped per CallNumber, with counts, durations and
            // charges summed and the highest CallNumDayRecordID kept. For example, two rows for
            // one number with CallCount 3 and 2 yield one row with CallCount 5.
            strSql.Append(" set @rownum=0;select @rownum:=@rownum+1 as rownum,SubfieldId,SubfieldName,max(CallNumDayRecordID) as CallNumDayRecordID, CallNumber,sum(CallCount) as CallCount,sum(CallDuration) as CallDuration,sum(CallCharge) as CallCharge, RecordDate FROM m_callnumdayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The condition sits before GROUP BY, so it filters source rows before they are
            // summed, not the resulting groups.
            strSql.Append(" GROUP BY CallNumber");
            // CallNumDayRecordID here is the aliased max per group, so groups come out by their
            // largest record id, highest first.
            strSql.Append(" ORDER BY CallNumDayRecordID DESC");
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
         /// <summary>
        /// 来电去电
        /// </summary>
        public DataTable GetDataTableComeAndGo(string condition)
        {
            // This reads m_CallInOutRecord, not m_callnumdayrecord. The condition goes right after
            // FROM, so unlike the other methods it must carry its own "where" keyword; an empty or
            // null string selects all rows. Totals are summed per employee and department, and
            // ROWNUM is returned as an empty-string column.
            string strSql = string.Format("select '' as ROWNUM,EmployeeID,EmployeeName,DepartmentName,sum(CallOutCount) as CallOutCount,sum(CallOutDuration) as CallOutDuration,sum(CallOutCharge) as CallOutCharge,sum(CallInMissedCount) as CallInMissedCount,sum(CallInPickedUpCount) as CallInPickedUpCount,sum(CallInPickedUpDuration) as CallInPickedUpDuration " +
                " FROM m_CallInOutRecord {0} Group by EmployeeID,DepartmentID,EmployeeName,DepartmentName",condition);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 来电去电
        /// </summary>
        public DataTable GetDataTableComeAndGo_New(string condition)
        {
            // Same per-employee totals and condition rule as GetDataTableComeAndGo, but
            // ExtensionNum, Email, CallNumber and CarryPassword are added as empty-string columns.
            string strSql = string.Format("select '' as ROWNUM,EmployeeID,EmployeeName,'' as ExtensionNum,DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,sum(CallOutCount) as CallOutCount,sum(CallOutDuration) as CallOutDuration,sum(CallOutCharge) as CallOutCharge,sum(CallInMissedCount) as CallInMissedCount,sum(CallInPickedUpCount) as CallInPickedUpCount,sum(CallInPickedUpDuration) as CallInPickedUpDuration " +
                " FROM m_CallInOutRecord {0} Group by EmployeeID,DepartmentID,EmployeeName,DepartmentName", condition);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }

        #endregion  BasicMethod

    
	}
}
