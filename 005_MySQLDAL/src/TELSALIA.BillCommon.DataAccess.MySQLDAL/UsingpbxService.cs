/*
 * Reads and writes rows of the d_usingpbx table through the MySqlExecuter, MySqlDatabase and
 * MySqlRecordset helpers, all using the connection string in CnString. The two add methods run an
 * INSERT followed by select @@IDENTITY as one command and return the new key, with 0 when none
 * comes back. Update and Delete instead return the executor's int result and fill the out message
 * from MySqlExecuter.LastException when that result is non-zero. PbxState is a bool in the model
 * but stored as 1 or 0, converted on every write and on read in GetModel. CnString must be set
 * before any call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.Database;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:UsingpbxService
    /// </summary>
    public class UsingpbxService : IUsingpbxService
    {
        #region 变量声明
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串(get,set)
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UsingpbxService()
        { }
        public UsingpbxService(string CnString)
        {
            // Stores the connection string for every query; the parameterless constructor leaves
            // it null until CnString is assigned.
            _CnString = CnString;
        }
        #endregion

        #region 增加数据
        /// <summary>
        /// 增加一条数据
        /// </summary> 
        /// <returns></returns>
        public int Add(Usingpbx model, out string strReturn)
        {
            // strReturn stays empty for the whole method; unlike Update, nothing is copied from
            // MySqlExecuter.LastException here.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_usingpbx(");
            strSql.Append("Brand,Mode,CommunName,CommunDll,CommunParam,PbxDll,PbxParam,PbxState,PBXNAME");
            strSql.Append(") values (");
            strSql.Append("?Brand,?Mode,?CommunName,?CommunDll,?CommunParam,?PbxDll,?PbxParam,?PbxState,?PBXNAME");
            // Appending select @@IDENTITY makes the same command return the key produced by this
            // insert, which ExecuteScalar hands back as obj.
            strSql.Append(");select @@IDENTITY ");
            // Parameter names must match the ?-placeholders, and values below are set by array
            // index, so the two lists have to stay in step.
            MySqlParameter[] parameters = {
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunDll", MySqlDbType.Text),
					new MySqlParameter("?CommunParam", MySqlDbType.Text),
					new MySqlParameter("?PbxDll", MySqlDbType.Text),
					new MySqlParameter("?PbxParam", MySqlDbType.Text),
					new MySqlParameter("?PbxState", MySqlDbType.Int32,11),
					new MySqlParameter("?PBXNAME", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.Brand;
            parameters[1].Value = model.Mode;
            parameters[2].Value = model.CommunName;
            parameters[3].Value = model.CommunDll;
            parameters[4].Value = model.CommunParam;
            parameters[5].Value = model.PbxDll;
            parameters[6].Value = model.PbxParam;
            // The bool is written as an Int32, with true becoming 1 and false becoming 0; GetModel
            // turns it back into a bool.
            parameters[7].Value = model.PbxState ? 1 : 0;
            parameters[8].Value = model.PBXNAME;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null or blank scalar gives 0, so 0 means no key was obtained; otherwise the text
            // is parsed, for example "17" returns 17.
            if (obj != null && obj.ToString().Trim().Length > 0)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary> 
        /// <returns></returns>
        public int AddUsingPbx(Usingpbx model, out string strReturn)
        {
            // Builds the same INSERT with @@IDENTITY as Add and returns the new key the same way;
            // strReturn also stays empty here.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_usingpbx(");
            strSql.Append("Brand,Mode,CommunName,CommunDll,CommunParam,PbxDll,PbxParam,PbxState,PBXNAME");
            strSql.Append(") values (");
            strSql.Append("?Brand,?Mode,?CommunName,?CommunDll,?CommunParam,?PbxDll,?PbxParam,?PbxState,?PBXNAME");
            strSql.Append(") ;select @@IDENTITY");
            MySqlParameter[] parameters = {
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunDll", MySqlDbType.Text),
					new MySqlParameter("?CommunParam", MySqlDbType.Text),
					new MySqlParameter("?PbxDll", MySqlDbType.Text),
					new MySqlParameter("?PbxParam", MySqlDbType.Text),
					new MySqlParameter("?PbxState", MySqlDbType.Int32,11),
					new MySqlParameter("?PBXNAME", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.Brand;
            parameters[1].Value = model.Mode;
            parameters[2].Value = model.CommunName;
            parameters[3].Value = model.CommunDll;
            parameters[4].Value = model.CommunParam;
            parameters[5].Value = model.PbxDll;
            parameters[6].Value = model.PbxParam;
            parameters[7].Value = model.PbxState ? 1 : 0;
            parameters[8].Value = model.PBXNAME;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null && obj.ToString().Trim().Length > 0)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns></returns>
        public int Update(Usingpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_usingpbx set ");
            strSql.Append(" Brand = ?Brand , ");
            strSql.Append(" Mode = ?Mode , ");
            strSql.Append(" CommunName = ?CommunName , ");
            strSql.Append(" CommunDll = ?CommunDll , ");
            strSql.Append(" CommunParam = ?CommunParam , ");
            strSql.Append(" PbxDll = ?PbxDll , ");
            strSql.Append(" PbxParam = ?PbxParam , ");
            strSql.Append(" PbxState = ?PbxState , ");
            strSql.Append(" PBXNAME = ?PBXNAME  ");
            // Only the row matching model.UsingPbxID changes, and all nine other columns are
            // overwritten with the model's values, so load the full model first.
            strSql.Append(" where UsingPbxID=?UsingPbxID ");
            // UsingPbxID is first here though last in the SQL; binding is by name, so only the
            // index assignments below must follow this array's order.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UsingPbxID", MySqlDbType.Int32,11),
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunDll", MySqlDbType.Text),
					new MySqlParameter("?CommunParam", MySqlDbType.Text),
					new MySqlParameter("?PbxDll", MySqlDbType.Text),
					new MySqlParameter("?PbxParam", MySqlDbType.Text),
					new MySqlParameter("?PbxState", MySqlDbType.Int32,11),
					new MySqlParameter("?PBXNAME", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.UsingPbxID;
            parameters[1].Value = model.Brand;
            parameters[2].Value = model.Mode;
            parameters[3].Value = model.CommunName;
            parameters[4].Value = model.CommunDll;
            parameters[5].Value = model.CommunParam;
            parameters[6].Value = model.PbxDll;
            parameters[7].Value = model.PbxParam;
            parameters[8].Value = model.PbxState ? 1 : 0;
            parameters[9].Value = model.PBXNAME;

            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero result is treated as failure and the message of
            // MySqlExecuter.LastException is copied into strReturn; the result is returned
            // unchanged either way.
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_usingpbx ");
            // condition must not be null because Trim is called on it; an empty or all-space
            // condition adds no WHERE, so every row of d_usingpbx is deleted.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Uses the overload without parameters, so any filter values must already be written
            // into condition.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 判断平台是否存在
        /// </summary>
        /// <returns></returns>
        public bool Exists(int UsingPbxID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(UsingPbxID) from d_usingpbx");
            strSql.Append(" where ");
            strSql.Append(" UsingPbxID = ?UsingPbxID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UsingPbxID", MySqlDbType.Int32)			};
            parameters[0].Value = UsingPbxID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result and a count whose text is "0" both mean not found; any other count
            // returns true.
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
        /// 获取平台的某个值
        /// </summary>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list as written, so it can be a column or an SQL
            // expression.
            strSql.AppendFormat("select {0} from d_usingpbx ", filedName);
            // condition is checked with Length, so it must be non-null; an empty string leaves out
            // the WHERE clause.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public Usingpbx GetModel(int UsingPbxID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UsingPbxID, Brand, Mode, CommunName, CommunDll, CommunParam, PbxDll, PbxParam, PbxState,PBXNAME  ");
            strSql.Append("  from d_usingpbx ");
            strSql.Append(" where UsingPbxID=?UsingPbxID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?UsingPbxID", MySqlDbType.Int32)			};
            parameters[0].Value = UsingPbxID;
            // Created before the read but returned only when a row is found; with no matching row
            // the method returns null.
            Usingpbx model = new Usingpbx();
            // The using has no braces, so the whole if/else is its body and the reader is disposed
            // on both return paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dataReader.Read())
            {
                // A NULL column reads as DBNull, whose ToString is empty, so such columns are
                // skipped and the model keeps its default value for that property.
                if (dataReader["UsingPbxID"] != null && dataReader["UsingPbxID"].ToString() != "")
                {
                    model.UsingPbxID = int.Parse(dataReader["UsingPbxID"].ToString());
                }
                if (dataReader["Brand"] != null && dataReader["Brand"].ToString() != "")
                {
                    model.Brand = dataReader["Brand"].ToString();
                }
                if (dataReader["Mode"] != null && dataReader["Mode"].ToString() != "")
                {
                    model.Mode = dataReader["Mode"].ToString();
                }
                if (dataReader["CommunName"] != null && dataReader["CommunName"].ToString() != "")
                {
                    model.CommunName = dataReader["CommunName"].ToString();
                }
                if (dataReader["CommunDll"] != null && dataReader["CommunDll"].ToString() != "")
                {
                    model.CommunDll = dataReader["CommunDll"].ToString();
                }
                if (dataReader["CommunParam"] != null && dataReader["CommunParam"].ToString() != "")
                {
                    model.CommunParam = dataReader["CommunParam"].ToString();
                }
                if (dataReader["PbxDll"] != null && dataReader["PbxDll"].ToString() != "")
                {
                    model.PbxDll = dataReader["PbxDll"].ToString();
                }
                if (dataReader["PbxParam"] != null && dataReader["PbxParam"].ToString() != "")
                {
                    model.PbxParam = dataReader["PbxParam"].ToString();
                }
                if (dataReader["PbxState"] != null && dataReader["PbxState"].ToString() != "")
                {
                    // Only a stored 1 sets PbxState to true; any other number, such as 0 or 2,
                    // sets false, and a NULL leaves the model's default.
                    int st = int.Parse(dataReader["PbxState"].ToString());
                    if (st == 1)
                    {
                        model.PbxState = true;
                    }
                    else
                    {
                        model.PbxState = false;
                    }
                }
                if (dataReader["PBXNAME"] != null && dataReader["PBXNAME"].ToString() != "")
                {
                    model.PBXNAME = dataReader["PBXNAME"].ToString();
                }

                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取平台表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_usingpbx");
            // Same rules as Delete: condition must be non-null, and an empty condition returns
            // every row of d_usingpbx.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // MySqlRecordset runs the query, and its DataTable property holds the result that is
            // returned.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }


        #endregion  Method
    }
}
