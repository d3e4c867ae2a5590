/*
 * Reads and writes rows of the d_AdminAttendant table, which holds one admin's attendant phone
 * setup keyed by AdminID. Add inserts every column at once. Update, Update_Two and Update_Three
 * each rewrite a separate group of columns for the row with the given AdminID, so a full change
 * needs the calls whose groups cover it. Delete and GetDataTable append a where clause built by
 * the caller instead of using parameters. Each write goes through MySqlExecuter.ExecuteSQL with
 * the connection string held in CnString and returns its state code; on a nonzero state it copies
 * MySqlExecuter.LastException.Message into strReturn.
 */
using System;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using System.Text;
using System.Data;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:AdminAttendant
	/// </summary>
	public class AdminAttendantService:IAdminAttendantService
	{
        #region  基本方法
        #region IAdminAttendantService 成员

        /// <summary>
        /// Connection string passed to every MySqlExecuter and MySqlRecordset call; it must be set,
        /// through the constructor or CnString, before any method here runs.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        /// <summary>
        /// Leaves CnString unset, so the caller has to assign CnString before calling any query
        /// method.
        /// </summary>
        public AdminAttendantService()
        { }

        public AdminAttendantService(string CnString)
        {
            _CnString = CnString;
        }

        #endregion


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(AdminAttendant model, out string strReturn)
        {
            // strReturn stays empty on success; it is filled only when the state comes back
            // nonzero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_AdminAttendant(");
            // The column list, the placeholder list and the parameters array below follow the same
            // order, seventeen entries each, so adding a column means extending all three plus the
            // index assignments.
            strSql.Append("AdminID,PhoneNum,PhoneIP,PhoneUserName,PhonePassword,CallMode,CallOut,CallAnswer,CallTransfer,CallRetrieve,CallHangup,CallConference,CallHold,CallRestore,CallIntrusion,CallDemolitions,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?AdminID,?PhoneNum,?PhoneIP,?PhoneUserName,?PhonePassword,?CallMode,?CallOut,?CallAnswer,?CallTransfer,?CallRetrieve,?CallHangup,?CallConference,?CallHold,?CallRestore,?CallIntrusion,?CallDemolitions,?ReservedFile");
            strSql.Append(") ");
            // Sizes follow the column types: 50 characters for the phone connection fields, 10 for
            // CallMode and each call flag, and Text for ReservedFile, which takes no size.
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?PhoneNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhoneIP", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhoneUserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhonePassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMode", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallOut", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallAnswer", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallTransfer", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallRetrieve", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallHangup", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallConference", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallHold", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallRestore", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallIntrusion", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallDemolitions", MySqlDbType.VarChar,10),
                    new MySqlParameter("?ReservedFile", MySqlDbType.Text)};
            // Values are set by position, so each index must match the order of the array above;
            // index 0 is AdminID and index 16 is ReservedFile.
            parameters[0].Value = model.AdminID;
            parameters[1].Value = model.PhoneNum;
            parameters[2].Value = model.PhoneIP;
            parameters[3].Value = model.PhoneUserName;
            parameters[4].Value = model.PhonePassword;
            parameters[5].Value = model.CallMode;
            parameters[6].Value = model.CallOut;
            parameters[7].Value = model.CallAnswer;
            parameters[8].Value = model.CallTransfer;
            parameters[9].Value = model.CallRetrieve;
            parameters[10].Value = model.CallHangup;
            parameters[11].Value = model.CallConference;
            parameters[12].Value = model.CallHold;
            parameters[13].Value = model.CallRestore;
            parameters[14].Value = model.CallIntrusion;
            parameters[15].Value = model.CallDemolitions;
            parameters[16].Value = model.ReservedFile;
            //执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero state is read as failure, and the message is taken from the static
            // MySqlExecuter.LastException rather than from this call's own result.
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(AdminAttendant model, out string strReturn)
		{
            // Rewrites only the phone connection fields and CallMode; the call flag columns and
            // ReservedFile keep their stored values, and AdminID only selects the row.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_AdminAttendant set ");
			strSql.Append(" PhoneNum = ?PhoneNum , ");
			strSql.Append(" PhoneIP = ?PhoneIP , ");
			strSql.Append(" PhoneUserName = ?PhoneUserName , ");
			strSql.Append(" PhonePassword = ?PhonePassword , ");
			strSql.Append(" CallMode = ?CallMode ");
			strSql.Append(" where AdminID=?AdminID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?PhoneNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhoneIP", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhoneUserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhonePassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMode", MySqlDbType.VarChar,10)};
			// Index 0 is AdminID, bound to the where clause; indexes 1 to 5 map to the set list in
			// the same order.
			parameters[0].Value = model.AdminID;
			parameters[1].Value = model.PhoneNum;
			parameters[2].Value = model.PhoneIP;
			parameters[3].Value = model.PhoneUserName;
			parameters[4].Value = model.PhonePassword;
			parameters[5].Value = model.CallMode;
            // 执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return iState;
		}

        /// <summary>
        /// Writes only the ten call flag columns for the row with model.AdminID, leaving the phone
        /// fields, CallMode and ReservedFile untouched; all other model fields are ignored.
        /// </summary>
        public int Update_Two(AdminAttendant model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_AdminAttendant set ");
            strSql.Append(" CallOut = ?CallOut , ");
            strSql.Append(" CallAnswer = ?CallAnswer , ");
            strSql.Append(" CallTransfer = ?CallTransfer , ");
            strSql.Append(" CallRetrieve = ?CallRetrieve , ");
            strSql.Append(" CallHangup = ?CallHangup , ");
            strSql.Append(" CallConference = ?CallConference , ");
            strSql.Append(" CallHold = ?CallHold , ");
            strSql.Append(" CallRestore = ?CallRestore , ");
            strSql.Append(" CallIntrusion = ?CallIntrusion , ");
            strSql.Append(" CallDemolitions = ?CallDemolitions ");
            strSql.Append(" where AdminID=?AdminID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallOut", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallAnswer", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallTransfer", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallRetrieve", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallHangup", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallConference", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallHold", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallRestore", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallIntrusion", MySqlDbType.VarChar,10),
					new MySqlParameter("?CallDemolitions", MySqlDbType.VarChar,10)};
            parameters[0].Value = model.AdminID;
            parameters[1].Value = model.CallOut;
            parameters[2].Value = model.CallAnswer;
            parameters[3].Value = model.CallTransfer;
            parameters[4].Value = model.CallRetrieve;
            parameters[5].Value = model.CallHangup;
            parameters[6].Value = model.CallConference;
            parameters[7].Value = model.CallHold;
            parameters[8].Value = model.CallRestore;
            parameters[9].Value = model.CallIntrusion;
            parameters[10].Value = model.CallDemolitions;
            // 执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;
        }

        /// <summary>
        /// Replaces ReservedFile alone for the given AdminID, taking the raw values instead of a
        /// model, so a caller can change it without loading the rest of the row.
        /// </summary>
        public int Update_Three(int AdminID, string ReservedFile, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_AdminAttendant set ");
            strSql.Append(" ReservedFile = ?ReservedFile ");
            strSql.Append(" where AdminID=?AdminID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.Text)};
            parameters[0].Value = AdminID;
            parameters[1].Value = ReservedFile;
            // 执行
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;
        }

		#endregion  基本方法
		#region  扩展方法



        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_AdminAttendant ");
            // A blank condition adds no where clause, so the statement removes every row of the
            // table; a null condition throws at Trim. The condition is inserted as SQL text and
            // must be a complete expression such as AdminID=5.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Called without parameters because the condition is already literal SQL text.
            int iState = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iState != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iState;
        }

        /// <summary>
        /// Returns all columns of the matching rows through MySqlRecordset; a blank condition
        /// returns the whole table, and a null one throws at Trim.
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_AdminAttendant");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset record = new MySqlRecordset();
            // Open takes the SQL first and the connection string second, the reverse of the
            // argument order of MySqlExecuter.ExecuteSQL.
            record.Open(strSql.ToString(), CnString);
            return record.DataTable;
        }
		#endregion  扩展方法
	}
}
