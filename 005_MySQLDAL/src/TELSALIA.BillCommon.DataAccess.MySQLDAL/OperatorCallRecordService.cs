/*
 * Stores and queries operator call records in the d_OperatorCallRecord table. Add and Update pass
 * each model field through CommValidate.ConvertEmptyOrNull, bind it as a named, typed
 * MySqlParameter and run the statement through MySqlExecuter; a nonzero result becomes an error
 * message. GetDataTable, PageSelect and SelectCount take a raw condition string that becomes the
 * WHERE clause. A caller can therefore give PageSelect and SelectCount the same condition to fetch
 * one page of a filtered set and the total behind it. Every call uses CnString, which must be set,
 * by the constructor or the property, before any method runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
    /// 呼叫话务记录
	/// </summary>
	public class OperatorCallRecordService:IOperatorCallRecordService
	{
        /// <summary>
        /// Backing field for CnString. After the parameterless constructor it stays null until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OperatorCallRecordService()
        {
        }
        /// <summary>
        /// 构造函数(CnString)
        /// </summary>
        /// <param name="CnString"></param>
        public OperatorCallRecordService(string CnString)
        {
            this._CnString = CnString;
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.OperatorCallRecord model, out string strReturn)
		{
            // strReturn starts empty, so a successful call hands back an empty message.
            strReturn = string.Empty;
            #region  参数构造
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_OperatorCallRecord(");
            strSql.Append("ExtensionNum,JobNum,TrueName,CallType,CallDate,StartTime,EndTime,CallDuration,CallNumber,Operating,Area,AreaName,CallMethod,CallID,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?ExtensionNum,?JobNum,?TrueName,?CallType,?CallDate,?StartTime,?EndTime,?CallDuration,?CallNumber,?Operating,?Area,?AreaName,?CallMethod,?CallID,?ReservedFile");
            strSql.Append(");select @@IDENTITY ");
            // Declared sizes differ per field: StartTime, EndTime and CallDuration go as strings
            // of up to 20 characters, Operating up to 500 and CallID up to 100. Only CallDate is
            // sent as a DateTime.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum",MySqlDbType.VarString,50),
					new MySqlParameter("?JobNum",MySqlDbType.VarString,50),
					new MySqlParameter("?TrueName",MySqlDbType.VarString,50),
					new MySqlParameter("?CallType",MySqlDbType.VarString,50),
					new MySqlParameter("?CallDate",MySqlDbType.DateTime),
					new MySqlParameter("?StartTime",MySqlDbType.VarString,20),
					new MySqlParameter("?EndTime",MySqlDbType.VarString,20),
					new MySqlParameter("?CallDuration",MySqlDbType.VarString,20),
					new MySqlParameter("?CallNumber",MySqlDbType.VarString,50),
					new MySqlParameter("?Operating",MySqlDbType.VarString,500),
					new MySqlParameter("?Area",MySqlDbType.VarString,50),
					new MySqlParameter("?AreaName",MySqlDbType.VarString,50),
					new MySqlParameter("?CallMethod",MySqlDbType.VarString,20),
					new MySqlParameter("?CallID",MySqlDbType.VarString,100),
					new MySqlParameter("?ReservedFile",MySqlDbType.VarString,50)             
              };
            // Array indexes follow the parameter declarations above, not the column order in the
            // SQL. Parameters are matched by their ?names, so the two orders need not agree, but
            // each index must line up with its own declaration.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.JobNum);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallType);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Operating);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallMethod);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.CallID);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            #endregion
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero return from ExecuteSQL is treated as a failure and the message of
            // MySqlExecuter.LastException is copied into strReturn. The raw number is still
            // returned to the caller.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.OperatorCallRecord model, out string strReturn)
		{
            strReturn = string.Empty;
            #region  参数构造
            StringBuilder strSql = new StringBuilder();
            // CallID is not in the SET list, so an update leaves the stored call identifier as it
            // was. The row is chosen by ID alone.
            strSql.Append("update d_OperatorCallRecord set ");
            strSql.Append(" CallNumber = ?CallNumber , ");
            strSql.Append(" Operating = ?Operating , ");
            strSql.Append(" Area = ?Area , ");
            strSql.Append(" AreaName = ?AreaName , ");
            strSql.Append(" CallMethod = ?CallMethod , ");
            strSql.Append(" ReservedFile = ?ReservedFile , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" JobNum = ?JobNum , ");
            strSql.Append(" TrueName = ?TrueName , ");
            strSql.Append(" CallType = ?CallType , ");
            strSql.Append(" CallDate = ?CallDate , ");
            strSql.Append(" StartTime = ?StartTime , ");
            strSql.Append(" EndTime = ?EndTime , ");
            strSql.Append(" CallDuration = ?CallDuration ");
            strSql.Append(" where ID=?ID ");
            // This list differs from the one in Add: ReservedFile moves to index 13, CallID is
            // dropped, and ID takes index 14.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum",MySqlDbType.VarString,50),
					new MySqlParameter("?JobNum",MySqlDbType.VarString,50),
					new MySqlParameter("?TrueName",MySqlDbType.VarString,50),
					new MySqlParameter("?CallType",MySqlDbType.VarString,50),
					new MySqlParameter("?CallDate",MySqlDbType.DateTime),
					new MySqlParameter("?StartTime",MySqlDbType.VarString,20),
					new MySqlParameter("?EndTime",MySqlDbType.VarString,20),
					new MySqlParameter("?CallDuration",MySqlDbType.VarString,20),
					new MySqlParameter("?CallNumber",MySqlDbType.VarString,50),
					new MySqlParameter("?Operating",MySqlDbType.VarString,500),
					new MySqlParameter("?Area",MySqlDbType.VarString,50),
					new MySqlParameter("?AreaName",MySqlDbType.VarString,50),
					new MySqlParameter("?CallMethod",MySqlDbType.VarString,20),
					new MySqlParameter("?ReservedFile",MySqlDbType.VarString,50),
					new MySqlParameter("?ID",MySqlDbType.Int32,11)             
              };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.JobNum);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallType);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Operating);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallMethod);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            // model.ID picks the row to change; if no row has that ID, nothing is updated.
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.ID);
            #endregion
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="condition">where条件</param>
        public DataTable GetDataTable(string condition)
        {
            #region 参数构造
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_OperatorCallRecord");
            // Trimming makes a whitespace-only condition count as none, which returns the whole
            // table in no set order; a null condition throws on Trim. Any text given is placed
            // after where verbatim, so it must use d_OperatorCallRecord column names.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            #endregion
            MySqlRecordset msr = new MySqlRecordset();
            msr.Open(strSql.ToString(), CnString);
            return msr.DataTable;
        }

        /// <summary>
        /// 数据分页获取
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based. Page 3 with PageSize 20 gives offset 40, so "limit 40,20"
            // returns rows 41 to 60, counted from the highest ID downward. A PageIndex below 1
            // produces a negative offset.
            int beginindex = (PageIndex - 1) * PageSize;
            string WhereStr = "";
            // Unlike GetDataTable, this method accepts a null Where and treats it the same as no
            // filter.
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            string strSql = string.Format("select * from d_OperatorCallRecord {0} order by ID desc limit {1},{2}", WhereStr, beginindex, PageSize);
            MySqlRecordset mySqlRecordset = new MySqlRecordset();
            mySqlRecordset.Open(strSql, CnString);
            return mySqlRecordset.DataTable;
        }

        /// <summary>
        /// 获得某个条件的数据总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }

            // count(ID) counts rows with a non-null ID under the same filter text that PageSelect
            // accepts, so the two can give a total and a page for one query.
            string strSql = "select count(ID) from d_OperatorCallRecord " + WhereStr;

            // ExecuteScalar returns a single value, which is converted with Convert.ToInt32; a
            // null object converts to 0.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, null));
        }

		#endregion  BasicMethod

	}
}
