/*
 * Stores per-operator traffic counters in d_OperatorTraffic and reads them back either row by row
 * or summed per job number. Add binds the model's counter and name fields as named
 * MySqlParameters, and Delete removes the rows that match a caller's condition. The query methods
 * splice a condition string into their WHERE clause. PageSelect and SelectCount accept the same
 * condition, so a caller can fetch one page and the total behind it. Writes report failure through
 * the out string, filled from MySqlExecuter.LastException whenever the executor returns a nonzero
 * value.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
    /// 座席话务记录
	/// </summary>
    public class OperatorTrafficService : IOperatorTrafficService
    {
        /// <summary>
        /// Connection string used by every call. The parameterless constructor leaves it null until
        /// CnString is set.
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
        public OperatorTrafficService()
        {
        }
        /// <summary>
        /// 构造函数(CnString)
        /// </summary>
        /// <param name="CnString"></param>
        public OperatorTrafficService(string CnString)
        {
            this._CnString = CnString;
        }

		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.OperatorTraffic model, out string strReturn)
		{
            strReturn = string.Empty;
            #region  参数构造
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_OperatorTraffic(");
            strSql.Append("CallOutCount,CallAllCount,ReservedFile,ExtensionNum,JobNum,TrueName,CallInCout,AnswerCount,MissedCount,ConsultationCount,BlindTransferCount");
            strSql.Append(") values (");
            strSql.Append("?CallOutCount,?CallAllCount,?ReservedFile,?ExtensionNum,?JobNum,?TrueName,?CallInCout,?AnswerCount,?MissedCount,?ConsultationCount,?BlindTransferCount");
            strSql.Append(") ");
            strSql.Append(";select @@IDENTITY");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallOutCount",MySqlDbType.Int32,11),
					new MySqlParameter("?CallAllCount",MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile",MySqlDbType.VarString,50),
					new MySqlParameter("?ExtensionNum",MySqlDbType.VarString,50),
					new MySqlParameter("?JobNum",MySqlDbType.VarString,50),
					new MySqlParameter("?TrueName",MySqlDbType.VarString,50),
					new MySqlParameter("?CallInCout",MySqlDbType.Int32,11),
					new MySqlParameter("?AnswerCount",MySqlDbType.Int32,11),
					new MySqlParameter("?MissedCount",MySqlDbType.Int32,11),
					new MySqlParameter("?ConsultationCount",MySqlDbType.Int32,11),
                    new MySqlParameter("?BlindTransferCount",MySqlDbType.Int32,11)                 
              };
            // Values are bound straight from the model, without the
            // CommValidate.ConvertEmptyOrNull step that the call-record and CDR services apply.
            parameters[0].Value = model.CallOutCount;
            parameters[1].Value = model.CallAllCount;
            parameters[2].Value = model.ReservedFile;
            parameters[3].Value = model.ExtensionNum;
            parameters[4].Value = model.JobNum;
            parameters[5].Value = model.TrueName;
            parameters[6].Value = model.CallInCout;
            parameters[7].Value = model.AnswerCount;
            parameters[8].Value = model.MissedCount;
            parameters[9].Value = model.ConsultationCount;
            parameters[10].Value = model.BlindTransferCount;
            #endregion
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
		}

		

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_OperatorTraffic ");
            // A blank or whitespace-only condition appends no WHERE, so the delete applies to
            // every row of d_OperatorTraffic; a null condition throws on Trim. The parameterless
            // ExecuteSQL overload is used, so any values must be written into the condition text.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            // As in Add, any nonzero result fills strReturn from MySqlExecuter.LastException and
            // is returned unchanged.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
		}

		#region GetDataTable

        /// <summary>
        /// 获得数据列表查询话务统计
        /// </summary>
        /// <param name="condition">where条件</param>
        public DataTable GetDataTable(string condition)
        {
            #region 参数构造
            StringBuilder strSql = new StringBuilder();
            // Rows are grouped by JobNum and each counter is summed; TrueName uses max because it
            // is not in GROUP BY, which yields one name per job number. CallAllCount is recomputed
            // from the summed CallInCout and CallOutCount rather than read from the stored column.
            // For example, two rows for one JobNum with CallInCout 3 and 5 and CallOutCount 2 and
            // 1 give 8, 3 and 11.
            strSql.Append("select max(TrueName) as TrueName,JobNum,sum(CallInCout) as CallInCout,sum(AnswerCount) as AnswerCount");
            strSql.Append(",sum(MissedCount) as MissedCount,sum(ConsultationCount) as ConsultationCount,sum(BlindTransferCount) as BlindTransferCount");
            strSql.Append(",sum(CallOutCount) as CallOutCount,(sum(CallInCout)+sum(CallOutCount)) as CallAllCount");
            strSql.Append(" FROM d_OperatorTraffic");
            // The condition filters individual rows before grouping, so the totals cover only
            // matching rows, and it cannot refer to the summed aliases.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY JobNum");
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
            // Paging is 1-based: PageIndex 2 with PageSize 10 gives "limit 10,10", which is the
            // 11th to 20th rows in descending ID order.
            int beginindex = (PageIndex - 1) * PageSize;
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            string strSql = string.Format("select * from d_OperatorTraffic {0} order by ID desc limit {1},{2}", WhereStr, beginindex, PageSize);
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

            // Counts the raw rows that match Where, not the JobNum groups that GetDataTable
            // returns, so it pairs with PageSelect.
            string strSql = "select count(ID) from d_OperatorTraffic " + WhereStr;

            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, null));
        }
        #endregion

		#endregion  BasicMethod

	}
}
