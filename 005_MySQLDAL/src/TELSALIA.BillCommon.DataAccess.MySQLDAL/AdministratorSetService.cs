/*
 * Reads and writes administrator accounts in sys_Administrator through the shared MySql helpers,
 * using the connection string held in CnString. The table has two keys, and the methods use them
 * differently. Update and Exists match on AdministratorID. GetModel and Update_New match on
 * UserName, with OldUserName carried in the model so that a record read by name can later be
 * renamed. Write methods return the ExecuteSQL flag (0 on success) and copy the static
 * MySqlExecuter.LastException message into strReturn on failure. Delete, GetObject and
 * GetDataTable append caller-supplied SQL text after WHERE or ORDER BY.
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
    /// 数据访问类:AdministratorSet (sys_Administrator)
    /// </summary>
    public class AdministratorSetService : IAdministratorSetService
    {
        /// <summary>
        /// Connection string used by every query. It is null after the parameterless constructor
        /// until CnString is assigned.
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

        public AdministratorSetService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public AdministratorSetService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int AdministratorID)
        {
            // Counts rows with the given primary key. A null scalar or "0" means absent, and any
            // other count means present.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdministratorID) from sys_Administrator");
            strSql.Append(" where AdministratorID=?AdministratorID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AdministratorID", MySqlDbType.Int32,11)};
            parameters[0].Value = AdministratorID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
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
        public int Add(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_Administrator(");
            strSql.Append("UserName,AdministratorName,ContactInformation,PassWord,QueryRight,Remark");
            strSql.Append(") values (");
            strSql.Append("?UserName,?AdministratorName,?ContactInformation,?PassWord,?QueryRight,?Remark");
            // This insert does not read back LAST_INSERT_ID. The return value is therefore the
            // ExecuteSQL flag (0 on success), not the new AdministratorID as in
            // AdministratorRightService.Add.
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?AdministratorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactInformation", MySqlDbType.VarChar,100),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueryRight", MySqlDbType.VarChar,500),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,200)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            // The password is bound exactly as the model holds it. No conversion of its text
            // happens in this method.
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Remark);

            // A nonzero flag is returned as the error code, and the message is read from
            // LastException, which is expected to be set in that case.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 按主键AdministratorID更新一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_Administrator set ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" AdministratorName = ?AdministratorName , ");
            strSql.Append(" ContactInformation = ?ContactInformation , ");
            strSql.Append(" PassWord = ?PassWord , ");
            strSql.Append(" QueryRight = ?QueryRight , ");
            strSql.Append(" Remark = ?Remark ");
            // All six data columns are overwritten, so fields left empty in the model replace
            // stored values with whatever ConvertEmptyOrNull gives for them.
            strSql.Append(" where AdministratorID=?AdministratorID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?AdministratorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactInformation", MySqlDbType.VarChar,100),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueryRight", MySqlDbType.VarChar,500),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,200),
					new MySqlParameter("?AdministratorID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
            // AdministratorID is the match key here, so this overload can change UserName without
            // needing OldUserName.
            parameters[6].Value = model.AdministratorID;

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 按旧用户名(OldUserName)更新一条数据，可修改用户名
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update_New(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_Administrator set ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" AdministratorName = ?AdministratorName , ");
            strSql.Append(" ContactInformation = ?ContactInformation , ");
            strSql.Append(" PassWord = ?PassWord , ");
            strSql.Append(" QueryRight = ?QueryRight , ");
            strSql.Append(" Remark = ?Remark ");
            // Rows are matched by the previous name, which lets a rename work. A model read by
            // GetModel as "u1" and then given UserName "u2" keeps OldUserName "u1". This statement
            // finds the "u1" row and writes "u2".
            strSql.Append(" where UserName=?OldUserName");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?AdministratorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactInformation", MySqlDbType.VarChar,100),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueryRight", MySqlDbType.VarChar,500),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,200),
					new MySqlParameter("?OldUserName", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
            // With no OldUserName the new UserName is the key, so the statement matches the name
            // being written and cannot rename. Because there is no limit, every row carrying the
            // key name is updated.
            parameters[6].Value = string.IsNullOrEmpty(model.OldUserName) ? model.UserName : model.OldUserName;

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                // The message comes from the static LastException, so it reflects the most recent
                // failure recorded by MySqlExecuter.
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
            strSql.Append("delete from sys_Administrator ");
            // condition is raw SQL after WHERE. Blank text deletes every administrator, and null
            // throws on Trim.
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
        /// 按用户名得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.AdministratorSet GetModel(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdministratorID,UserName,AdministratorName,ContactInformation,PassWord,QueryRight,Remark from sys_Administrator ");
            // limit 1 returns only the first row when a user name is stored more than once. The
            // method returns null when none matches.
            strSql.Append(" where UserName=?UserName limit 1");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50)};
            parameters[0].Value = userName;

            TELSALIA.BillCommon.Models.DataModel.AdministratorSet model = null;
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.AdministratorSet();
                    // A NULL key reads as an empty string and is skipped, so int.Parse is never
                    // given "".
                    if (dataReader["AdministratorID"].ToString() != "")
                    {
                        model.AdministratorID = int.Parse(dataReader["AdministratorID"].ToString());
                    }
                    model.UserName = dataReader["UserName"].ToString();
                    // OldUserName is seeded from the stored name so that Update_New can still find
                    // this row after UserName is edited.
                    model.OldUserName = model.UserName;
                    model.AdministratorName = dataReader["AdministratorName"].ToString();
                    model.ContactInformation = dataReader["ContactInformation"].ToString();
                    // String columns take ToString directly, so NULL values come back as empty
                    // strings, not null.
                    model.PassWord = dataReader["PassWord"].ToString();
                    model.QueryRight = dataReader["QueryRight"].ToString();
                    model.Remark = dataReader["Remark"].ToString();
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
            // The field list is copied into the SQL as written, and the scalar is the first column
            // of the first row.
            strSql.AppendFormat("select {0} from sys_Administrator ", filedName);
            // A null condition throws on Length. An empty one queries the whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 返回记录的字段并排序
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from sys_Administrator ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Ordering decides which row supplies the single returned value. For example,
            // "AdministratorID desc" gives the value from the highest ID.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM sys_Administrator");
            // A null condition throws on Trim. Blank text returns every administrator.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // The whole result is materialised as a DataTable by MySqlRecordset.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        #endregion  BasicMethod
    }
}
