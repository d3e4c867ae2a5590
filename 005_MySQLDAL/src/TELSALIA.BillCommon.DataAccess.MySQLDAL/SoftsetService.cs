/*
 * Treats d_SoftSet as a single-row settings store whose only column handled here is LoginName, on
 * the MySQL database named by CnString. Exists counts all rows, GetModel reads the first row
 * through LIMIT 1, and Update has no WHERE clause, so it rewrites every row. The single-row shape
 * therefore depends on Add being run only while Exists returns false, with Update used afterwards.
 * Writes report failure as a non-zero code from MySqlExecuter.ExecuteSQL plus the message of
 * MySqlExecuter.LastException.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Softset (d_SoftSet，单行设置表)
    /// </summary>
    public class SoftsetService : ISoftsetService
    {
        /// <summary>
        /// Connection string for every query; it must be set through the constructor or the
        /// property before any method is called.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 链接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public SoftsetService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public SoftsetService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在设置记录
        /// </summary>
        public bool Exists()
        {
            // Counts every row rather than looking up a key, so true means at least one settings
            // row is present; a null or "0" scalar means none.
            object obj = MySqlExecuter.ExecuteScalar(CnString, "select count(*) from d_SoftSet");
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Inserts without checking Exists, so calling Add twice leaves two rows, and GetModel
            // would then return whichever one LIMIT 1 happens to read.
            strSql.Append("insert into d_SoftSet(");
            strSql.Append("LoginName");
            strSql.Append(") values (");
            strSql.Append("?LoginName");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LoginName", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.LoginName);

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // On failure strReturn receives the LastException message; on success it stays empty.
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 更新设置（表中只有一条设置记录）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // There is no WHERE clause, so LoginName is set on every row; on an empty table
            // nothing is written, which is why a row has to be added first.
            strSql.Append("update d_SoftSet set ");
            strSql.Append(" LoginName = ?LoginName ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LoginName", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.LoginName);

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 删除指定条件的数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // A blank condition removes the WHERE clause and empties the whole settings table;
            // condition must be non-null because Trim is called on it.
            strSql.Append("delete from d_SoftSet ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 得到设置对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Softset GetModel()
        {
            TELSALIA.BillCommon.Models.DataModel.Softset model = null;
            // LIMIT 1 reads a single row; null is returned when the table is empty, and a NULL
            // LoginName becomes an empty string.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader("select LoginName from d_SoftSet limit 1", CnString))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.Softset();
                    model.LoginName = dataReader["LoginName"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 返回记录的字段
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName becomes the select list verbatim and ExecuteScalar returns the first
            // column of the first row; condition is tested by Length, so null throws and
            // whitespace still adds a WHERE.
            strSql.AppendFormat("select {0} from d_SoftSet ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_SoftSet");
            // A blank or whitespace condition selects every row; the result comes back through
            // MySqlRecordset.DataTable after Open.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        #endregion  BasicMethod
    }
}
