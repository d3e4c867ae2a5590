/*
 * Reads and writes rows of the d_billfilter table in MySQL, where each row holds call direction,
 * extension, called number, trunk and a reserved column, keyed by BillFilterID. Add and Update
 * bind model fields to named "?" parameters, while Delete, GetObject, GetDataTable, PageSelect and
 * SelectCount splice caller-supplied SQL fragments into the statement text. Every call passes the
 * stored connection string to the MySqlExecuter, MySqlRecordset or MySqlDatabase helpers. On a
 * failed write, the error text is read back from MySqlExecuter.LastException. CnString must be
 * set, through the constructor or the property, before any method is called.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// BillFilter数据层实现类
    /// </summary>
    public class BillFilterService : IBillFilterService
    {
        /// <summary>
        /// Holds the connection string that every query method reads through the CnString property;
        /// nothing in this class checks it before use.
        /// </summary>
        private string _CnString;

        #region IBillFilterService 成员

        /// <summary>
        /// 链接字符串
        /// </summary>
		public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
		/// 初始化数据访问类
		/// </summary>
        public BillFilterService()
		{
			
		}

       /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public BillFilterService(string CnString)
        {
            this._CnString = CnString;
        }

        #endregion

        #region 表操作

        #region 增加操作

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(BillFilter model,out string strReturn)
        {
            // Stays empty when the write succeeds, so callers can show it without first testing
            // the return code.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_billfilter(");
            strSql.Append("CallDirection,ExtensionNum,CallNumber,TrunkNum,ReservedFile");
            strSql.Append(") values (");
            // The "?" prefix marks MySQL named parameters, and each placeholder is matched by name
            // to an entry of the parameters array below.
            strSql.Append("?CallDirection,?ExtensionNum,?CallNumber,?TrunkNum,?ReservedFile");
            strSql.Append(") ");

            // BillFilterID is not listed, so the database supplies its value; each text column is
            // sent as a VarChar of size 50.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            // Values are assigned by array index, so indexes 0 to 4 must keep the same order as
            // the parameter declarations above.
            parameters[0].Value = model.CallDirection;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.CallNumber;
            parameters[3].Value = model.TrunkNum;
            parameters[4].Value = model.ReservedFile;
            // A return of 0 means success; any other value is passed back unchanged as the error
            // code.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                // LastException is read straight off the MySqlExecuter type, so it is shared
                // rather than owned by this call, and it is read right after the failing call.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        #endregion

        #region 修改操作

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(BillFilter model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_billfilter set ");
            strSql.Append(" CallDirection = ?CallDirection , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" CallNumber = ?CallNumber , ");
            strSql.Append(" TrunkNum = ?TrunkNum , ");
            strSql.Append(" ReservedFile = ?ReservedFile ");
            // Only the row whose BillFilterID matches the model's key is changed, and all five
            // data columns are overwritten, including any left null in the model.
            strSql.Append(" where  BillFilterID=?BillFilterID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
					new MySqlParameter("?BillFilterID", MySqlDbType.Int32,11)};
            parameters[0].Value = model.CallDirection;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.CallNumber;
            parameters[3].Value = model.TrunkNum;
            parameters[4].Value = model.ReservedFile;
            // Index 5 is the key used in the where clause, not a column being set.
            parameters[5].Value = model.BillFilterID;

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        #endregion

        #region 删除操作
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="condition">过滤条件</param>
        /// <param name="strReturn">返回信息</param>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_billfilter ");
            // A blank condition leaves out the where clause, so every row in the table is deleted;
            // a null condition throws on Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are sent, so any values in the condition must already be written into
            // its SQL text.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }
        #endregion

        #region 存在判断操作
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            StringBuilder strSql = new StringBuilder();
            // Counts every row without a filter, so the method reports whether the table holds any
            // row at all.
            strSql.Append("select count(*) from d_billfilter");

            MySqlParameter[] parameters = {
					};


            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or a count of "0" gives false; a count such as 3 becomes "3" and gives
            // true.
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 检索记录操作
        /// <summary>
        /// 返回记录的字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">过滤条件</param>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The field text goes into the select list verbatim, so an expression such as
            // max(BillFilterID) works as well as a plain column name.
            strSql.AppendFormat("select {0} from d_billfilter ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Whatever MySqlExecuter.ExecuteScalar returns is passed back as is, which can be
            // null.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 返回记录的字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">过滤条件</param>
        /// <param name="orderField">排序条件</param>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_billfilter ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The order clause comes after the where clause, which lets a caller decide which
            // row's value comes back first.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        
        /// <summary>
        /// 返回记录数据集
        /// </summary>
        /// <param name="condition">过滤条件</param>
        /// <returns>数据集</returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_billfilter");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset runs the query and exposes the result through its DataTable property.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion

        #region 获得上一条或下一条记录的键值
        /// <summary>
        /// 获得上一条或下一条记录的键值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">过滤</param>
        /// <param name="orderField">排序</param>
        /// <param name="type">类型（上一页或下一页）</param>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue,string strWhere, string orderField, UpDownType type)
        {
            object obj = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            // When no neighbouring key is found, an empty string comes back instead of null.
            return obj != null ? obj.ToString() : "";
        }
        #endregion


        #region 根据分页获得数据列表
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex starts at 1: for PageIndex 3 and PageSize 20 the offset is 40, so "limit
            // 40,20" returns rows 41 to 60.
            int newStartNum = (PageIndex - 1) * PageSize;
            string strWhere = "";
            //构造sql语句
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }

            // MySQL's "limit offset,count" form takes the row offset first and the page size
            // second.
            string strSQl = string.Format(@"select * from d_BillFilter  {0} limit {1},{2}", strWhere, newStartNum, PageSize);

            //返回结果
            MySqlRecordset rds = new MySqlRecordset();
            rds.Open(strSQl, CnString);
            return rds.DataTable;

        }
        #endregion

        #region 总条数
        public int SelectCount(string Where)
        {
            string strWhere = "";
            //构造sql语句
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }

            // Counts the rows that have a non-null BillFilterID; given the same Where as
            // PageSelect, the result can be used to work out the number of pages.
            string strSQl = "select count(BillFilterID) from d_BillFilter " + strWhere;

            // Convert.ToInt32 turns a null scalar into 0, so a null result reads as an empty
            // table.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSQl, null));

        }
        #endregion

        #endregion
    }
}
