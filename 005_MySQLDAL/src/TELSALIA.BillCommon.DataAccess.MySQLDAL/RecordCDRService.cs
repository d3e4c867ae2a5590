/*
 * Writes and reads recording CDR rows in d_RecordCDR. Add inserts one row and returns the new
 * auto-increment ID, read from a trailing select @@IDENTITY run through ExecuteScalar. Update,
 * Select and Delete build their statements from SQL fragments supplied by the caller. On failure
 * strReturn is filled from MySqlExecuter.LastException, and Add returns 0 in that case. CnString
 * must be set before any call.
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
    /// 录音录像CDR数据
    /// </summary>
    public class RecordCDRService : IRecordCDRService
    {
        /// <summary>
        /// Connection string; it stays null after the parameterless constructor until CnString is
        /// assigned.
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
        public RecordCDRService()
        {
        }
        /// <summary>
        /// 构造函数(CnString)
        /// </summary>
        /// <param name="CnString"></param>
        public RecordCDRService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据返回自增长ID
        /// </summary>
        /// <param name="model">CDR数据</param>
        /// <param name="strReturn">异常</param>
        public int Add(TELSALIA.BillCommon.Models.DataModel.RecordCDRInfo model, out string strReturn)
        {
            strReturn = string.Empty;
            #region  参数构造
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_RecordCDR(");
            strSql.Append("OutInID,StartTime,EndTime,CallDirection,ExtensionNum,CallNumber,CallDuration,TrunkNumber,RecordingPath,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?OutInID,?StartTime,?EndTime,?CallDirection,?ExtensionNum,?CallNumber,?CallDuration,?TrunkNumber,?RecordingPath,?ReservedFile");
            // select @@IDENTITY runs in the same command as the insert, so ExecuteScalar returns
            // the ID generated for this row.
            strSql.Append("); select @@IDENTITY");
            // StartTime and EndTime are bound as DateTime and CallDuration as an integer.
            // RecordingPath and ReservedFile are sent as Text with no declared size.
            MySqlParameter[] parameters = {
					new MySqlParameter("?OutInID",MySqlDbType.VarString,100),
					new MySqlParameter("?StartTime",MySqlDbType.DateTime),
					new MySqlParameter("?EndTime",MySqlDbType.DateTime),
					new MySqlParameter("?CallDirection",MySqlDbType.VarString,20),
					new MySqlParameter("?ExtensionNum",MySqlDbType.VarString,100),
					new MySqlParameter("?CallNumber",MySqlDbType.VarString,100),
					new MySqlParameter("?CallDuration",MySqlDbType.Int32,11),
					new MySqlParameter("?TrunkNumber",MySqlDbType.VarString,200),
                    new MySqlParameter("?RecordingPath",MySqlDbType.Text),
                    new MySqlParameter("?ReservedFile",MySqlDbType.Text) 
              };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OutInID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumber);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.RecordingPath);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            #endregion
            object returnObj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null or empty scalar means no ID came back, so strReturn takes the LastException
            // message and 0 is returned. Otherwise the value is converted, so a result of 42 is
            // returned as the int 42.
            if (returnObj == null || returnObj.ToString() == "")
            {
                strReturn = MySqlExecuter.LastException.Message;
                returnObj = 0;
            }
            return Convert.ToInt32(returnObj);
        }
        /// <summary>
        /// 更新CDR数据
        /// </summary>
        /// <param name="Set">更新的数据</param>
        /// <param name="Where">更新条件</param>
        /// <param name="strReturn">定义异常</param>
        public int Update(string Set, string Where, out string strReturn)
        {
            strReturn = string.Empty;
            // Set is placed right after the table name, so it must carry the SET keyword itself.
            // For example, "set RecordingPath='a.wav'" with Where "ID=5" gives "update d_RecordCDR
            // set RecordingPath='a.wav' where ID=5". The where keyword is always emitted, so Where
            // cannot be empty.
            string strSql = string.Format("update d_RecordCDR {0} where {1}", Set, Where);
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql, null);
            // A nonzero result from ExecuteSQL fills strReturn from LastException and is returned
            // as is.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="ColumnName">列名字</param>
        /// <param name="TableName">数据表名</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable Select(string ColumnName, string TableName, string Where)
        {
            // TableName and ColumnName are used as given, so this method can read any table, not
            // only d_RecordCDR. An empty Where leaves out the clause, and a null Where throws on
            // Length.
            if (Where.Length > 0)
            {
                Where = " where " + Where;
            }
            string strSql = string.Format("select {0} from {1} {2}", ColumnName, TableName, Where);
            MySqlRecordset msr = new MySqlRecordset();
            msr.Open(strSql, CnString);
            return msr.DataTable;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_recordcdr ");
            // A blank or whitespace-only condition leaves out WHERE, so the delete covers every
            // row in d_recordcdr; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }

        #endregion BasicMethod

    }
}
