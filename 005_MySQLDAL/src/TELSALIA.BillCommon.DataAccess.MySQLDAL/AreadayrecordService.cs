/*
 * Reads and writes rows of the MySQL table m_areadayrecord, which holds per-area call counts, call
 * durations and charges against a record date. Add, Update and Delete build SQL text and run it
 * through MySqlExecuter.ExecuteSQL. They treat a non-zero flag as failure and copy
 * MySqlExecuter.LastException.Message into the out string. Reads use MySqlExecuter.ExecuteScalar
 * for single values, MySqlDatabase.GetDataReader for one record and MySqlRecordset for tables. The
 * connection string in _CnString is the class's only state and must be set, by constructor or
 * property, before any method runs.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Areadayrecord
    /// </summary>
    public class AreadayrecordService : IAreadayrecordService
    {
		/// <summary>
		/// Connection string passed to every executer, reader and recordset call; it stays null
		/// after the parameterless constructor until CnString is assigned.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			set
			{
				_CnString = value;
			}
			get
			{
				return _CnString;
			}
		}
		public AreadayrecordService()
		{}
		/// <summary>
		/// Lets a caller fix the connection string at construction so no separate CnString
		/// assignment is needed before querying.
		/// </summary>
		public AreadayrecordService(string CnString)
		{
			_CnString = CnString;
		}
        
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Areadayrecord model,out string strReturn)
		{
		    // Starts empty so callers get an empty string, not an unassigned out value, when the
		    // insert succeeds.
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into m_areadayrecord(");
			strSql.Append("AreaName,CallCount,CallDuration,CallCharge,RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,Area,CallDurationFormat,CallDirection");
			strSql.Append(") values (");
			strSql.Append("?AreaName,?CallCount,?CallDuration,?CallCharge,?RecordDate,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel,?Area,?CallDurationFormat,?CallDirection");
            strSql.Append(") ");
			// The array order matches both the column list and the placeholder list above, so
			// parameters[i] below fills the i-th column; adding a column means changing all three
			// in step.
			MySqlParameter[] parameters = {
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?CallCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDurationFormat", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50)};
			// Each model value passes through CommValidate.ConvertEmptyOrNull before binding;
			// AreaDayRecordID is not inserted, so the table assigns it.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.CallDurationFormat);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);

			// A non-zero flag is treated as failure here and the same flag is returned to the
			// caller.
			int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Areadayrecord model,out string strReturn)
		{
		    // Unlike Add, this statement targets one existing row by AreaDayRecordID and rewrites
		    // every other column in it.
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update m_areadayrecord set ");
            strSql.Append(" AreaName = ?AreaName , ");
            strSql.Append(" CallCount = ?CallCount , ");
            strSql.Append(" CallDuration = ?CallDuration , ");
            strSql.Append(" CallCharge = ?CallCharge , ");
            strSql.Append(" RecordDate = ?RecordDate , ");
            strSql.Append(" Area = ?Area , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel , ");
            strSql.Append(" CallDurationFormat = ?CallDurationFormat ,");
            strSql.Append(" CallDirection = ?CallDirection ");
            strSql.Append(" where AreaDayRecordID=?AreaDayRecordID ");
            
            // Parameters are matched to placeholders by name, so this array need not follow the
            // SET clause order (Area sits at index 11 here but earlier in the SQL), yet each index
            // below must match its own slot.
            MySqlParameter[] parameters = {
					new MySqlParameter("?AreaDayRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?CallCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDurationFormat", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50)};
			// Index 0 carries the key used by the WHERE clause; if no row has that ID the UPDATE
			// changes nothing.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AreaDayRecordID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallDurationFormat);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
			if (flag != 0)
			{
				strReturn = MySqlExecuter.LastException.Message;
			}

            return flag;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
		    // The condition is raw SQL text appended after WHERE, with no parameters, so the
		    // caller supplies it fully formed.
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from m_areadayrecord ");
            // A blank or whitespace-only condition adds no WHERE clause, so the statement deletes
            // every row in the table; a null condition makes Trim throw a NullReferenceException.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			// This overload is called without a parameter array because the condition is already
			// in the text.
			int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
		}

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int AreaDayRecordID)
		{
			// Counts matching rows rather than fetching them; the ID is bound as a typed
			// parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(AreaDayRecordID) from m_areadayrecord");
			strSql.Append(" where ");
			strSql.Append(" AreaDayRecordID = ?AreaDayRecordID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?AreaDayRecordID", MySqlDbType.Int32)			};
			parameters[0].Value = AreaDayRecordID;

			Object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
			// The scalar is compared as text, so a count of 1 gives "1" and true, while 0 or a
			// null result gives false.
			if (obj != null && obj.ToString() !="0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        
        /// <summary>
        /// 查询属性
        /// </summary>
        /// <param name="filedName">查询字段</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public Object GetObject(string filedName, string condition)
        {
            // filedName is placed directly into the select list, so it may be a column, an
            // expression or an aggregate such as count(*).
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_areadayrecord ", filedName);
            // Only an empty string skips the WHERE clause here; the check is on Length, not on
            // trimmed text as in Delete.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 查询属性
        /// </summary>
        /// <param name="filedName">查询字段</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public Object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload, plus an optional ORDER BY that decides which
            // row's value comes back first when several rows match.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_areadayrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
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
		public Areadayrecord GetModel(int AreaDayRecordID)
		{
			// Selects the columns by name so the reader lookups below do not depend on table
			// column order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select AreaDayRecordID,Area, AreaName, CallCount, CallDuration, CallCharge, RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CallDurationFormat,CallDirection  ");
			strSql.Append("  from m_areadayrecord ");
			strSql.Append(" where AreaDayRecordID=?AreaDayRecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?AreaDayRecordID", MySqlDbType.Int32)			};
			parameters[0].Value = AreaDayRecordID;

			Areadayrecord model=new Areadayrecord();
			// The using block disposes the reader on both the found and not-found paths.
			using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			{
			// Only the first row is read; any further rows with the same ID are ignored.
			if(dr.Read())
			{
				// A database NULL becomes an empty string through ToString, so null columns are
				// skipped and the model keeps its default value for that property.
				if (dr["AreaDayRecordID"] != null && dr["AreaDayRecordID"].ToString() != "")
				{
					model.AreaDayRecordID = int.Parse(dr["AreaDayRecordID"].ToString());
				}
				if (dr["Area"] != null && dr["Area"].ToString() != "")
				{
					model.Area = dr["Area"].ToString();
				}
				if (dr["AreaName"] != null && dr["AreaName"].ToString() != "")
				{
					model.AreaName = dr["AreaName"].ToString();
				}
				if (dr["CallCount"]!=null && dr["CallCount"].ToString()!="")
				{
					model.CallCount=int.Parse(dr["CallCount"].ToString());
				}
				if (dr["CallDuration"]!=null && dr["CallDuration"].ToString()!="")
				{
					model.CallDuration=int.Parse(dr["CallDuration"].ToString());
				}
				if (dr["CallCharge"]!=null && dr["CallCharge"].ToString()!="")
				{
					model.CallCharge=decimal.Parse(dr["CallCharge"].ToString());
				}
				if (dr["RecordDate"]!=null && dr["RecordDate"].ToString()!="")
				{
					// DateTime.Parse reads the reader's text form using the current culture, so
					// the parse depends on matching culture settings on this machine.
					model.RecordDate=DateTime.Parse(dr["RecordDate"].ToString());
				}
				if (dr["UploadState"]!=null && dr["UploadState"].ToString()!="")
				{
					model.UploadState=int.Parse(dr["UploadState"].ToString());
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
				if (dr["CallDurationFormat"] != null && dr["CallDurationFormat"].ToString() != "")
				{
					model.CallDurationFormat = dr["CallDurationFormat"].ToString();
				}
				if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
				{
					model.CallDirection = dr["CallDirection"].ToString();
				}
                return model;
			}
			else
			{
				// A missing ID yields null, not an empty model, so callers must check before using
				// the result.
				return null;
			}
			}
		}
		
		/// <summary>
		/// 根据指定条件获得数据列表。
		/// </summary>
		public DataTable GetDataTable_Old(string condition)
		{
			// Returns every column of the matching rows as stored, with no grouping; the condition
			// follows the same blank-means-no-filter rule as Delete.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM m_areadayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			MySqlRecordset ds = new MySqlRecordset();
            ds.Open(strSql.ToString(), CnString);
			return ds.DataTable;
		}

        /// <summary>
        /// 根据指定条件获得数据列表。
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Two statements in one command: the first resets the session variable @rownum to 0
            // and the second numbers each output row through @rownum:=@rownum+1. MySql.Data treats
            // @ names as parameters unless the connection string allows user variables, so
            // CnString must permit them for this text to run.
            strSql.Append("set @rownum=0;select @rownum:=@rownum+1 as rownum,AreaDayRecordID,AREA, AreaName, sum(CallCharge) as CallCharge, sum(CallCount) as CallCount,sum(CallDuration) as CallDuration,'' as CallDurationFormat FROM m_areadayrecord");
            if (condition.Trim() != "")
            {
                // The caller's condition is ANDed with a fixed filter that drops rows whose area
                // equals the literal shown, and the same filter is applied when no condition is
                // given.
                strSql.Append(" where " + condition + " AND area!='未知'");                
            }
            else
            {
                strSql.Append(" where area!='未知' ");                
            }
            // Rows are totalled per area and areaname pair, so CallCharge, CallCount and
            // CallDuration are sums; for example, two rows for one area with 3 and 5 calls give a
            // single row with CallCount 8. CallDurationFormat comes back as an empty string for
            // every row.
            strSql.Append(" GROUP BY  area,areaname ");
            strSql.Append(" ORDER BY AreaDayRecordID desc");
            // MySqlRecordset runs the combined text and exposes the result through its DataTable
            // property.
            MySqlRecordset ds = new MySqlRecordset();
            ds.Open(strSql.ToString(), CnString);
            return ds.DataTable;
        }
		#endregion  BasicMethod
	}
}
