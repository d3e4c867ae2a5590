/*
 * Maps rows of the MySQL table d_telephonearea to the Telephonearea model with the same operations
 * as MobilareaService: insert, update by TelephoneAreaID, delete by condition, existence checks by
 * ID or area code, scalar and table queries, a previous/next key lookup, and paging with a
 * matching count. Most methods build SQL in a StringBuilder or format string and run it with the
 * connection string in CnString, so that value must be set before use. Keys and model fields are
 * bound as MySqlParameter values, whereas condition, Where, field and order arguments are joined
 * in as raw SQL. Writes report a status plus an out message; reads return a model or null, a
 * scalar, a count or a DataTable.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 固话号段表实现类
	/// </summary>
	public class TelephoneareaService : TELSALIA.BillCommon.DataAccess.IDAL.ITelephoneareaService
	{
		#region  BasicMethod

        /// <summary>
        /// Connection string shared by every call in this class; null until the constructor or
        /// setter supplies it.
        /// </summary>
        private string _CnString;

        #region 连接字符

        /// <summary>
        /// 连接字符
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TelephoneareaService()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString">连接数据库字符串</param>
        public TelephoneareaService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

		#region  BasicMethod
        #region 增加一条数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Telephonearea model, out string strReturn)
        {
            // strReturn starts empty so a zero status leaves the caller with no message.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_telephonearea(");			
            strSql.Append("AreaCode,Area,AreaName");
            strSql.Append(") values (");
            strSql.Append("?AreaCode,?Area,?AreaName");		
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?AreaCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50)};
            // Indexes must match the placeholder order above; TelephoneAreaID is not in the insert
            // column list, so its value is left to the table.
            parameters[0].Value = model.AreaCode;
            parameters[1].Value = model.Area;
            parameters[2].Value = model.AreaName;

            int i = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any nonzero status is treated as failure and the message of
            // MySqlExecuter.LastException goes into strReturn; the status is returned as is.
            if (i != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return i;
        }
        #endregion
		#region  更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Telephonearea model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_telephonearea set ");
            strSql.Append(" AreaCode = ?AreaCode , ");
            strSql.Append(" Area = ?Area , ");
            strSql.Append(" AreaName = ?AreaName  ");
            // Only the row matching model.TelephoneAreaID changes; binding is by placeholder name,
            // so the ID being first in the array but last in the SQL does not matter.
            strSql.Append(" where TelephoneAreaID=?TelephoneAreaID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32,11),
					new MySqlParameter("?AreaCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.TelephoneAreaID;
            parameters[1].Value = model.AreaCode;
            parameters[2].Value = model.Area;
            parameters[3].Value = model.AreaName;

            int i = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (i != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return i;
        }
        #endregion
		#region  删除一条数据
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_telephonearea ");
			// A blank or whitespace condition drops the where clause and deletes every row of
			// d_telephonearea; a null condition throws on Trim.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
            // No parameters are passed, since any values are already inside the condition text.
            int i = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (i != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return i;
        }
        #endregion

		#endregion 	

		#region  ExtensionMethod

        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int TelephoneAreaID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(TelephoneAreaID) from d_telephonearea");
			strSql.Append(" where ");
			strSql.Append(" TelephoneAreaID = ?TelephoneAreaID  ");
			MySqlParameter[] parameters = {new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32)};
			parameters[0].Value = TelephoneAreaID;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// count returns one number, so any scalar other than null or 0 means the ID exists.
			if (obj != null && obj.ToString() != "0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        #endregion
        #region 判断是否存在此号段信息

        /// <summary>
        /// 判断是否存在此号段信息
        /// </summary>
        /// <param name="areaCode">地区编码</param>
        /// <returns></returns>
        public bool Exists(string areaCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(TelephoneAreaID) from d_telephonearea");
            strSql.Append(" where ");
            // Filters on the area code instead of the ID; the same nonzero-count test decides the
            // result.
            strSql.Append(" areaCode = ?areaCode  ");
            MySqlParameter[] parameters = { new MySqlParameter("?areaCode", MySqlDbType.Int32) };
            parameters[0].Value = areaCode;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region GetObject
        /// <summary>
        /// 得到对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted into the select list as text and may be any column or
            // expression.
            strSql.AppendFormat("select {0} from d_TelephoneArea ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY follows the where clause, as SQL requires, and sets the row order of the
            // result passed to ExecuteScalar.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            // condition and orderField must be non-null, because Length is read on both; empty
            // strings skip their clauses.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        #endregion
        #region 得到一个对象实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Telephonearea GetModel(int TelephoneAreaID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select TelephoneAreaID, AreaCode, Area, AreaName  ");
            strSql.Append("  from d_telephonearea ");
            strSql.Append(" where TelephoneAreaID=?TelephoneAreaID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32)			};
            parameters[0].Value = TelephoneAreaID;

            // The model is only handed back when a row is read; otherwise the method returns null.
            Telephonearea model = new Telephonearea();
            // The using block disposes the reader on both return paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so such columns
                // leave the property at its default; the ID is parsed with int.Parse, which throws
                // on non-numeric text.
                if (dataReader["TelephoneAreaID"] != null && dataReader["TelephoneAreaID"].ToString() != "")
                {
                    model.TelephoneAreaID = int.Parse(dataReader["TelephoneAreaID"].ToString());
				}
                if (dataReader["AreaCode"] != null && dataReader["AreaCode"].ToString() != "")
                {
                    model.AreaCode = dataReader["AreaCode"].ToString();
                }
                if (dataReader["Area"] != null && dataReader["Area"].ToString() != "")
                {
                    model.Area = dataReader["Area"].ToString();
                }
                if (dataReader["AreaName"] != null && dataReader["AreaName"].ToString() != "")
                {
                    model.AreaName = dataReader["AreaName"].ToString();
				}
				return model;
			}
			else
			{
				// A missing row gives null rather than an empty model.
				return null;
			}
            }
        }
        #endregion
		#region 得到数据表
        /// <summary>
        /// 得到数据表
        /// </summary>
        public System.Data.DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_telephonearea");
            // A blank condition returns the whole table; otherwise the text is appended verbatim
            // after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset mds = new MySqlRecordset();
            mds.Open(strSql.ToString(), CnString);
            return mds.DataTable;
        }
        #endregion

		#region  上下条记录权限设置
        #region 获取上下主键
        /// <summary>
        /// 获取上下主键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键名称</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">上一页,下一页类型</param>
        /// <returns>主键值</returns>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey,
            string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {
             // The neighbouring key comes from MySqlDatabase.GetUpDownPrimaryValue for the given
             // table, key, current value, filter and direction; a null result becomes an empty
             // string.
             Object obj= MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
             return obj != null ? obj.ToString() : "";
        }
        #endregion
        #endregion
        #region 分页获取数据
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1: PageIndex 1 with PageSize 50 gives min 0 and limit 0,50,
            // the first 50 rows; PageIndex 2 gives min 50, rows 51 to 100.
            int min = (PageIndex - 1) * PageSize;
            string strand = "";
            // Where is raw SQL text; a null or empty value drops the clause.
            if (!string.IsNullOrEmpty(Where))
            {
                strand = " Where " + Where;
            }
            // Rows are paged in the order MySQL returns them, as no ORDER BY is added here.
            string Sql = string.Format(@"select * from d_TelephoneArea {0} limit {1},{2}", strand, min, PageSize);
            MySqlRecordset recordset = new MySqlRecordset();
            recordset.Open(Sql, CnString);
            return recordset.DataTable;
        }
        #endregion

        #region 查询记录总数

        /// <summary>
        /// 查询记录总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns>记录数</returns>
        public int SelectCount(string Where)
        {
            string strand = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strand = " Where " + Where;
            }
            // Uses the same Where text as PageSelect so the total matches the paged rows;
            // Convert.ToInt32 turns a null scalar into 0.
            string sql = @"select count(TelephoneAreaID) from d_TelephoneArea " + strand;
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, sql, null));
        }
    
        #endregion
        #endregion
		#endregion
	}
}
