/*
 * Stores and reads per-employee call summary rows in the MySQL table m_CallInOutRecord. Add binds
 * each field of a CallInOutRecord to a named parameter and inserts one row. Delete removes rows
 * matching a caller-supplied SQL condition, and GetDataTable returns the matching rows as a
 * DataTable. Every method uses the connection string held in CnString, which must be set through
 * the constructor or the property before any call. Writes go through MySqlExecuter, while the read
 * goes through MySqlRecordset.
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
	/// 数据访问类:CallInOutRecordService
	/// </summary>
	public class CallInOutRecordService : ICallInOutRecordService
	{
        /// <summary>
        /// 数据库连接
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Connection string passed to every MySqlExecuter and MySqlRecordset call in this class;
        /// it can be replaced between calls.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves the connection string null, so CnString has to be assigned before Add, Delete or
		/// GetDataTable is used.
		/// </summary>
		public CallInOutRecordService()
		{}
        /// <summary>
        /// 指定数据库连接的构造函数
        /// </summary>
        /// <param name="CnString">数据库连接</param>
        public CallInOutRecordService(string CnString)
        {
            _CnString = CnString;
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        /// <param name="strReturn">返回信息</param>
        /// <returns>受影响的行数</returns>
		public int Add(TELSALIA.BillCommon.Models.DataModel.CallInOutRecord model,out string strReturn)
		{
            strReturn = "";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into m_CallInOutRecord(");
			// Columns here and the ?placeholders in the values clause pair by position, so both
			// lists must keep the same order; the placeholders then bind to the parameter array by
			// name.
			strSql.Append("CallInMissedCount,CallInPickedUpCount,CallInPickedUpDuration,RecordDate,ReservedFile,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CallRecordID,EmployeeID,DepartmentID,EmployeeName,DepartmentName,CallOutCount,CallOutDuration,CallOutCharge");
			strSql.Append(") values (");
			strSql.Append("?CallInMissedCount,?CallInPickedUpCount,?CallInPickedUpDuration,?RecordDate,?ReservedFile,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel,?CallRecordID,?EmployeeID,?DepartmentID,?EmployeeName,?DepartmentName,?CallOutCount,?CallOutDuration,?CallOutCharge");
			strSql.Append(") ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?CallInMissedCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallInPickedUpCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallInPickedUpDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallRecordID", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallOutCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutCharge", MySqlDbType.Decimal,9)};
			// Each index matches the position of its parameter in the array above, e.g. index 17
			// is ?CallOutCharge, declared as Decimal with size 9, so adding a column means adding
			// it to the column list, the placeholder list, the array and this block in step.
			parameters[0].Value = model.CallInMissedCount;
			parameters[1].Value = model.CallInPickedUpCount;
			parameters[2].Value = model.CallInPickedUpDuration;
			parameters[3].Value = model.RecordDate;
			parameters[4].Value = model.ReservedFile;
			parameters[5].Value = model.UploadState;
			parameters[6].Value = model.SubfieldID;
			parameters[7].Value = model.SubfieldName;
			parameters[8].Value = model.PBXBrand;
			parameters[9].Value = model.PBXModel;
			parameters[10].Value = model.CallRecordID;
			parameters[11].Value = model.EmployeeID;
			parameters[12].Value = model.DepartmentID;
			parameters[13].Value = model.EmployeeName;
			parameters[14].Value = model.DepartmentName;
			parameters[15].Value = model.CallOutCount;
			parameters[16].Value = model.CallOutDuration;
			parameters[17].Value = model.CallOutCharge;

			// The count reported by ExecuteSQL is handed back to the caller unchanged.
			int rows = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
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
            strSql.Append("delete from m_CallInOutRecord ");
            // condition is raw SQL placed after "where" (for example "EmployeeID = 5"); an empty
            // or whitespace-only string deletes every row in the table, and a null one throws on
            // Trim.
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
        /// 返回DataTable
        /// </summary>
        /// <param name="condition">条件</param>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_CallInOutRecord");
            // Same condition rule as Delete: pass the expression without the "where" keyword; an
            // empty string returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset runs the query on Open and exposes the result through its DataTable
            // property.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
		#endregion  BasicMethod


       
	}
}
