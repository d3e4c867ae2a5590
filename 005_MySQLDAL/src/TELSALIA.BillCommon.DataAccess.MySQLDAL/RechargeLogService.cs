/*
 * Writes and reads rows of the MySQL table d_RechargeLog, whose columns hold employee, department,
 * extension, recharge, call and balance amounts, the recharging user and a ReservedFile value. Add
 * inserts a whole RechargeLog model, Update changes only ReservedFile on the row matched by
 * RechargeLogID, and Delete and GetDataTable take a raw SQL condition. All of them use the
 * connection string in CnString. The writes treat a nonzero MySqlExecuter result as failure and
 * return LastException's message in strReturn.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// RechargeLog数据访问实体层
	/// 充值记录表
	/// </summary>
	public class RechargeLogService : IRechargeLogService
	{		
		/// <summary>
		/// Connection string used by every query here; it stays null until a constructor or the
		/// setter supplies it.
		/// </summary>
		private string _CnString;
		/// <summary>
		/// 管理连接
		/// </summary>
		public string CnString
		{
			set{this._CnString=value;}
			get{return this._CnString;}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public RechargeLogService()
		{
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString">管理连接</param>
        public RechargeLogService(string CnString)
		{
            this._CnString=CnString;
		}
		#region BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.RechargeLog model, out string strReturn)
        {			
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // Inserts 11 columns, listed in the same order in both lists; RechargeLogID is not
            // written.
            strSql.Append("insert into d_RechargeLog(");
			strSql.Append("EmployeeID,DepartmentID,ExtensionNum,EmployeeNumber,EmployeeName,RechargeDate,RechargeCharge,CallCharge,BalanceCharge,RechargeUser,ReservedFile");
			strSql.Append(") values (");
			strSql.Append("?EmployeeID,?DepartmentID,?ExtensionNum,?EmployeeNumber,?EmployeeName,?RechargeDate,?RechargeCharge,?CallCharge,?BalanceCharge,?RechargeUser,?ReservedFile");
			strSql.Append(") ");            
			
            // The three charge columns use Decimal parameters of size 9; the indexes 0 to 10
            // assigned below must follow this array's order.
            MySqlParameter[] parameters = { 
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?RechargeDate", MySqlDbType.DateTime),
					new MySqlParameter("?RechargeCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?BalanceCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?RechargeUser", MySqlDbType.VarChar,50),
                    new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};            
			// Model values are bound directly, without a conversion helper, so each is sent
			// exactly as the model holds it.
			parameters[0].Value = model.EmployeeID;
			parameters[1].Value = model.DepartmentID;
			parameters[2].Value = model.ExtensionNum;
			parameters[3].Value = model.EmployeeNumber;
			parameters[4].Value = model.EmployeeName;
			parameters[5].Value = model.RechargeDate;
			parameters[6].Value = model.RechargeCharge;
			parameters[7].Value = model.CallCharge;
			parameters[8].Value = model.BalanceCharge;
			parameters[9].Value = model.RechargeUser;
            parameters[10].Value = model.ReservedFile;

            // A nonzero result is treated as failure, and strReturn then takes LastException's
            // message.
            int result=MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
            if(result!=0)
            {
                strReturn=MySqlExecuter.LastException.Message;                               
            }
            return result;           
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(int RechargeLogID, string ReservedFile, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Only ReservedFile changes; the other columns of the matched row keep their values.
            strSql.Append("update d_RechargeLog set ");
            strSql.Append(" ReservedFile=?ReservedFile ");
            strSql.Append(" where RechargeLogID=?RechargeLogID ");
            // The ReservedFile parameter is created without a size.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?ReservedFile", MySqlDbType.VarChar),
                    new MySqlParameter("?RechargeLogID", MySqlDbType.Int32,11)};
            // A null ReservedFile is stored as an empty string.
            parameters[0].Value = ReservedFile ?? string.Empty;
            parameters[1].Value = RechargeLogID;
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="condition">删除条件</param>
        /// <param name="strReturn">删除成功提示消息或失败原因</param>
		/// <returns>数据库中受影响的行数</returns>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_RechargeLog ");
            // The condition is raw SQL after WHERE; a blank condition deletes every row, and a
            // null condition throws on Trim.
            if(condition.Trim()!="")
            {
                strSql.Append(" where "+condition);
            }            

            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if(result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;                      
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_RechargeLog");
            // A blank condition returns the whole table, and a null condition throws on Trim.
            if(condition.Trim()!="")
            {
                strSql.Append(" where "+condition);
            }

            // MySqlRecordset runs the query on Open and returns the rows through its DataTable
            // property.
            MySqlRecordset ers = new MySqlRecordset();
            ers.Open(strSql.ToString(),CnString);
            return ers.DataTable;
        }
		#endregion  BasicMethod
	}
}
