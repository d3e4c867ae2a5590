/*
 * Reads and writes sys_AdministratorRight rows, each linking a user name to a subfield ID, through
 * the shared MySqlExecuter, MySqlDatabase and MySqlRecordset helpers. Every method uses the
 * connection string held in CnString, so it must be set before any call. Key-based lookups bind
 * values as MySql parameters. Delete, GetObject and GetDataTable instead append caller-supplied
 * SQL fragments after WHERE or ORDER BY. Write methods report failure in two ways: a return code,
 * and a message taken from the static MySqlExecuter.LastException.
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
    /// 数据访问类:AdministratorRight (sys_AdministratorRight)
    /// </summary>
    public class AdministratorRightService : IAdministratorRightService
    {
        /// <summary>
        /// Connection string passed to every helper call. After the parameterless constructor it
        /// stays null until the CnString property is assigned.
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

        public AdministratorRightService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public AdministratorRightService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string UserName, int SubfieldID)
        {
            // Counts the rows that match both the user name and the subfield ID, so one pair is
            // checked rather than either value alone.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdministratorRightID) from sys_AdministratorRight");
            strSql.Append(" where UserName=?UserName and SubfieldID=?SubfieldID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldID", MySqlDbType.Int32,11)};
            parameters[0].Value = UserName;
            parameters[1].Value = SubfieldID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null scalar or a count of "0" means not found. Any other count, including a
            // duplicated pair such as 2, returns true.
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>返回自动增加的列ID值，失败返回0</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.AdministratorRight model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_AdministratorRight(");
            strSql.Append("UserName,SubfieldID");
            strSql.Append(") values (");
            strSql.Append("?UserName,?SubfieldID");
            // Two statements run in one command. The insert yields no rows, so the scalar read
            // back is the auto-increment key from LAST_INSERT_ID().
            strSql.Append(");select LAST_INSERT_ID()");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            int id = 0;
            // A null scalar, or text that does not parse as an int, leaves id at 0.
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out id);
            }
            // Any id of 0 or less is reported as 0. strReturn then takes the LastException
            // message, or stays empty when there is no exception object.
            if (id <= 0)
            {
                id = 0;
                strReturn = MySqlExecuter.LastException != null ? MySqlExecuter.LastException.Message : "";
            }
            return id;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.AdministratorRight model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_AdministratorRight set ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" SubfieldID = ?SubfieldID ");
            strSql.Append(" where AdministratorRightID=?AdministratorRightID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldID", MySqlDbType.Int32,11),
					new MySqlParameter("?AdministratorRightID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            // Matching is by AdministratorRightID only, and both UserName and SubfieldID are
            // overwritten, so a row can be moved to another user or subfield.
            parameters[2].Value = model.AdministratorRightID;

            // ExecuteSQL returns 0 on success, and any other value is passed back unchanged as the
            // error code. The message is then read from LastException, which the code expects to
            // be set whenever the flag is nonzero.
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
            strSql.Append("delete from sys_AdministratorRight ");
            // condition is raw SQL placed after WHERE. An empty or whitespace-only condition
            // deletes every row of the table, and a null condition throws on Trim.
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
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.AdministratorRight GetModel(string UserName, int SubfieldID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdministratorRightID,UserName,SubfieldID from sys_AdministratorRight ");
            // limit 1 means only the first matching row is read, even if the pair is stored twice.
            strSql.Append(" where UserName=?UserName and SubfieldID=?SubfieldID limit 1");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldID", MySqlDbType.Int32,11)};
            parameters[0].Value = UserName;
            parameters[1].Value = SubfieldID;

            // Stays null when no row matches, so callers must test the result before use.
            TELSALIA.BillCommon.Models.DataModel.AdministratorRight model = null;
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.AdministratorRight();
                    // A NULL column reads back as an empty string, so this check keeps the int at
                    // its default instead of letting int.Parse throw.
                    if (dataReader["AdministratorRightID"].ToString() != "")
                    {
                        model.AdministratorRightID = int.Parse(dataReader["AdministratorRightID"].ToString());
                    }
                    model.UserName = dataReader["UserName"].ToString();
                    if (dataReader["SubfieldID"].ToString() != "")
                    {
                        model.SubfieldID = int.Parse(dataReader["SubfieldID"].ToString());
                    }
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
            // filedName is inserted as the select list exactly as given, so it may be a column or
            // an expression such as count(*). The result is the first column of the first row, or
            // whatever ExecuteScalar yields when there are no rows.
            strSql.AppendFormat("select {0} from sys_AdministratorRight ", filedName);
            // A null condition throws here, while an empty one reads across the whole table.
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
            strSql.AppendFormat("select {0} from sys_AdministratorRight ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // With ORDER BY the value comes from the first row in that order. For example,
            // orderField "SubfieldID desc" returns the field from the row with the highest
            // SubfieldID.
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
            // Unlike Delete, a null condition throws on Trim. An empty one loads every row.
            strSql.Append("select * FROM sys_AdministratorRight");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset runs the query and exposes the full result as an in-memory DataTable.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        #endregion  BasicMethod
    }
}
