/*
 * Reads and writes the backup settings held in the MySQL table d_backupset. The class works on the
 * table as a whole rather than by key: Exists counts all rows, GetModel reads the first row the
 * query returns, and Update has no WHERE clause, so it writes the same values into every row. Add,
 * Update and Delete return the MySqlExecuter.ExecuteSQL result and fill an out message from
 * MySqlExecuter.LastException when that result is non-zero. GetObject and GetDataTable append
 * caller-supplied SQL fragments, and every call uses the connection string held in CnString.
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
    /// 数据访问类:Backupset
    /// </summary>
    public class BackupsetService : IBackupsetService
    {
        #region 属性变量

        /// <summary>
        /// Connection string handed to each database call; null after the parameterless constructor
        /// until CnString is set.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 设置数据库连接
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        } 

        #endregion

       #region 构造
        public BackupsetService()
        {}

        public BackupsetService(string CnString)
		{
			_CnString = CnString;
		} 
        #endregion

        #region 增、删、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Backupset model, out string strReturn)
        {
            // Left empty unless the insert reports a non-zero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_backupset(");
            // The column list, the placeholder list and the parameter array share one order, so a
            // new column has to be added in all three places.
            strSql.Append("BackupPath,ExecuteInterval,ExecuteTime,DeleteInterval,IsStart,UpdateDateTime");
            strSql.Append(") values (");
            strSql.Append("?BackupPath,?ExecuteInterval,?ExecuteTime,?DeleteInterval,?IsStart,?UpdateDateTime");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?BackupPath", MySqlDbType.Text),
					new MySqlParameter("?ExecuteInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?ExecuteTime", MySqlDbType.DateTime),
					new MySqlParameter("?DeleteInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
                    new MySqlParameter("?UpdateDateTime", MySqlDbType.DateTime)};
            parameters[0].Value = model.BackupPath;
            parameters[1].Value = model.ExecuteInterval;
            // UpdateDateTime is taken from the model as given; this method does not stamp the
            // current time.
            parameters[2].Value = model.ExecuteTime;
            parameters[3].Value = model.DeleteInterval;
            parameters[4].Value = model.IsStart;
            parameters[5].Value = model.UpdateDateTime;

            // A non-zero result counts as failure and brings the message of
            // MySqlExecuter.LastException into strReturn; the number is returned as is.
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
        public int Update(Backupset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_backupset set ");
            strSql.Append("BackupPath = ?BackupPath , ");
            strSql.Append("ExecuteInterval = ?ExecuteInterval , ");
            strSql.Append("ExecuteTime = ?ExecuteTime , ");
            strSql.Append("DeleteInterval = ?DeleteInterval , ");
            strSql.Append("IsStart = ?IsStart , ");
            // No WHERE follows, so all rows of d_backupset receive these values; on an empty table
            // the statement changes nothing and creates no row.
            strSql.Append("UpdateDateTime = ?UpdateDateTime  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?BackupPath", MySqlDbType.Text),
					new MySqlParameter("?ExecuteInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?ExecuteTime", MySqlDbType.DateTime),
					new MySqlParameter("?DeleteInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
                    new MySqlParameter("?UpdateDateTime", MySqlDbType.DateTime)};
            // No key is bound, so the indexes match Add exactly.
            parameters[0].Value = model.BackupPath;
            parameters[1].Value = model.ExecuteInterval;
            parameters[2].Value = model.ExecuteTime;
            parameters[3].Value = model.DeleteInterval;
            parameters[4].Value = model.IsStart;
            parameters[5].Value = model.UpdateDateTime;

            // Same result handling as Add: a non-zero value copies the LastException message out.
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
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_backupset ");
            // A blank or whitespace-only condition drops the WHERE clause and deletes every
            // settings row; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL appended after WHERE without parameters.
                strSql.Append(" where " + condition);
            }
            int intReturn = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (intReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return intReturn;
        } 
        #endregion

        #region 数据查询方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            StringBuilder strSql = new StringBuilder();
            // Counts every row with no filter, so the answer is whether any settings row exists at
            // all.
            strSql.Append("select count(*) from d_backupset");
            // The array is empty because the query has no placeholders.
            MySqlParameter[] parameters = {
			};

            Object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Any count other than "0", e.g. "1" or "2", gives true; a null result gives false.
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

            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the select list unchanged.
            strSql.AppendFormat("select {0} from d_backupset ", filedName);
            // Length is tested without trimming, so a condition of only spaces still adds WHERE; a
            // null condition throws.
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
        public Object GetObject(string filedName, string condition, string orderField)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_backupset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY decides which row comes first when several match.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Backupset GetModel()
        {

            StringBuilder strSql = new StringBuilder();
            // There is no WHERE or ORDER BY, so the row read is whichever the server returns
            // first.
            strSql.Append("select BackupPath, ExecuteInterval, ExecuteTime, DeleteInterval, IsStart,UpdateDateTime  ");
            strSql.Append("  from d_backupset ");
            MySqlParameter[] parameters = {
			};

            Backupset model = new Backupset();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            // Here a null reader is also checked and gives the same null result as an empty table.
            if (dataReader != null && dataReader.Read())
            {
                // A column is copied only when its value is not null and its text is not empty;
                // DBNull's text is empty, so NULL columns leave the model's default in place.
                if (dataReader["BackupPath"] != null && dataReader["BackupPath"].ToString() != "")
                {
                    model.BackupPath = dataReader["BackupPath"].ToString();
                }
                if (dataReader["ExecuteInterval"] != null && dataReader["ExecuteInterval"].ToString() != "")
                {
                    model.ExecuteInterval = int.Parse(dataReader["ExecuteInterval"].ToString());
                }
                if (dataReader["ExecuteTime"] != null && dataReader["ExecuteTime"].ToString() != "")
                {
                    // Dates are parsed back from the reader's text with DateTime.Parse, so the
                    // text form and the current culture must agree.
                    model.ExecuteTime = DateTime.Parse(dataReader["ExecuteTime"].ToString());
                }
                if (dataReader["UpdateDateTime"] != null && dataReader["UpdateDateTime"].ToString() != "")
                {
                    model.UpdateDateTime = DateTime.Parse(dataReader["UpdateDateTime"].ToString());
                }
                if (dataReader["DeleteInterval"] != null && dataReader["DeleteInterval"].ToString() != "")
                {
                    model.DeleteInterval = int.Parse(dataReader["DeleteInterval"].ToString());
                }
                if (dataReader["IsStart"] != null && dataReader["IsStart"].ToString() != "")
                {
                    // IsStart is stored and read as an integer, parsed from its text like the
                    // intervals.
                    model.IsStart = int.Parse(dataReader["IsStart"].ToString());
                }
                // Returning inside the using block still disposes the reader.
                return model;
            }
            else
            {
                // Null when the table has no row, so callers must check before using the result.
                return null;
            }
            }
        }

        /// <summary>
        /// 得到传入条件的数据集合
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the raw columns with select * and no ordering, unlike the log query that
            // maps codes to text.
            strSql.Append("select * FROM d_backupset");
            // A blank condition returns every row; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            MySqlRecordset myRd = new MySqlRecordset();
            myRd.Open(strSql.ToString(), CnString);
            return myRd.DataTable;
        }

        #endregion
    }
}
