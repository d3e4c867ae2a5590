/*
 * Reads and writes rows of the MySQL table d_mobilarea through the Mobilarea model: insert, update
 * by MobilAreaID, delete by condition, existence checks, single-value and table queries, a
 * previous/next key lookup, and paging with a matching count. Most methods build SQL in a
 * StringBuilder or format string and run it with the connection string in CnString through
 * MySqlExecuter, MySqlDatabase or MySqlRecordset, so CnString must be set by the constructor or
 * property before any call. Model values and keys are bound as MySqlParameter values, while
 * condition, Where, field and order arguments are joined into the SQL as raw text. Writes return
 * the executor's status with an error message in an out string; reads return a model or null, a
 * list, a scalar, a count or a DataTable.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Collections.Generic;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 手机号段表实现类
	/// </summary>
	public class MobilareaService : TELSALIA.BillCommon.DataAccess.IDAL.IMobilareaService
	{
		#region  BasicMethod

        /// <summary>
        /// Connection string handed to every executor call in this class; it stays null until the
        /// second constructor or the CnString setter supplies one.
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
        public MobilareaService()
        { 

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString">连接数据库字符串</param>
        public MobilareaService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

		#region  BasicMethod
        #region 增加一条数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Mobilarea model, out string strReturn)
        {
            // strReturn starts empty, so a call whose status is zero leaves the caller with no
            // message.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_mobilarea(");			
            strSql.Append("HeadCode,Area,AreaName");
            strSql.Append(") values (");
            // Question-mark names are MySql.Data placeholders, each filled from the parameter of
            // the same name below, so model values are not written into the SQL text itself.
            strSql.Append("?HeadCode,?Area,?AreaName");		
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?HeadCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50)};
            // Array positions must match the index assignments here; MobilAreaID is not in the
            // insert column list, so its value is left to the table.
            parameters[0].Value = model.HeadCode;
            parameters[1].Value = model.Area;
            parameters[2].Value = model.AreaName;

            int i = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // The executor's result is read as a status: any nonzero value counts as failure and
            // the message of MySqlExecuter.LastException is copied into strReturn, while the same
            // value is returned to the caller unchanged.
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
        public int Update(Mobilarea model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_mobilarea set ");
            strSql.Append(" HeadCode = ?HeadCode , ");
            strSql.Append(" Area = ?Area , ");
            strSql.Append(" AreaName = ?AreaName  ");
            // Only the row whose MobilAreaID equals model.MobilAreaID is changed, and HeadCode,
            // Area and AreaName are all overwritten together.
            strSql.Append(" where MobilAreaID=?MobilAreaID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?MobilAreaID", MySqlDbType.Int32,11),
					new MySqlParameter("?HeadCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50)};
            // MobilAreaID sits first in the array though it is last in the SQL; parameters are
            // matched by name, so only the indexes used here need to line up.
            parameters[0].Value = model.MobilAreaID;
            parameters[1].Value = model.HeadCode;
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
            strSql.Append("delete from d_mobilarea ");
			// A blank or whitespace-only condition leaves off the where clause, so the statement
			// removes every row; condition is raw SQL and must not be null, because Trim is called
			// on it.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
            // No parameter array is passed, since any values are already inside the condition
            // text.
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
        #region 查询归属地的重复情况

        /// <summary>
        /// 查询归属地的重复情况
        /// </summary>
        /// <returns></returns>
        public List<string> GetHeadCodeFourNum()
        {
            List<string> list = new List<string>();
            StringBuilder strSql = new StringBuilder();
            // SUBSTRING is 1-based in MySQL, so this takes the first four characters of each
            // HeadCode and distinct drops repeats; head codes 13912345 and 13918888 both give
            // 1391, which appears once.
            strSql.Append("select distinct(SUBSTRING(headcode,1,4)) as four_head from d_mobilarea");        
            MySqlRecordset mds = new MySqlRecordset();
            mds.Open(strSql.ToString(), CnString);
            DataTable table= mds.DataTable;
            // When the recordset yields no table the method returns an empty list, not null.
            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Each value is read through the four_head alias given in the query.
                    list.Add(table.Rows[i]["four_head"].ToString());
                }
            }
            return list;
        }

        #endregion
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int headCode)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(MobilAreaID) from d_mobilarea");
			strSql.Append(" where ");
			strSql.Append(" HeadCode = ?HeadCode  ");
			MySqlParameter[] parameters = {new MySqlParameter("?HeadCode", MySqlDbType.Int32)};
            parameters[0].Value = headCode;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// count always yields one number, so any scalar other than null or 0 means at least
			// one row has this HeadCode.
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
        #region 判断是否存在该记录

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(string headCode)
        {
            // Same count test as the int overload, taking the head code as a string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(MobilAreaID) from d_mobilarea");
            strSql.Append(" where ");
            strSql.Append(" HeadCode = ?HeadCode  ");
            MySqlParameter[] parameters = { new MySqlParameter("?HeadCode", MySqlDbType.Int32) };
            parameters[0].Value = headCode;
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
            // filedName is placed into the select list as text, so it may be a column, an
            // expression or an aggregate such as count(*).
            strSql.AppendFormat("select {0} from d_mobilarea ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY is appended after the where clause, as SQL requires, and sets the row order
            // of the result passed to ExecuteScalar.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            // condition and orderField must be non-null strings, because Length is read on both;
            // an empty string skips its clause.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        #endregion
        #region 得到一个对象实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Mobilarea GetModel(int MobilAreaID)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select MobilAreaID, HeadCode, Area, AreaName  ");
			strSql.Append("  from d_mobilarea ");
			strSql.Append(" where MobilAreaID=?MobilAreaID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?MobilAreaID", MySqlDbType.Int32)			};
			parameters[0].Value = MobilAreaID;

			// The model is only returned when a row is found; otherwise the method returns null,
			// so callers must test for it.
			Mobilarea model=new Mobilarea();
			// The using block disposes the reader on both return paths.
			using (MySqlDataReader dataReader= MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			{
			if(dataReader.Read())
			{
                // A database NULL arrives as DBNull, whose ToString is empty, so NULL or empty
                // columns leave the property at its default; the ID goes through int.Parse, which
                // throws on text that is not a whole number.
                if (dataReader["MobilAreaID"] != null && dataReader["MobilAreaID"].ToString() != "")
                {
                    model.MobilAreaID = int.Parse(dataReader["MobilAreaID"].ToString());
				}
                if(dataReader["HeadCode"]!=null  && dataReader["HeadCode"].ToString()!="")
				{
                    model.HeadCode=dataReader["HeadCode"].ToString();
				}
                if(dataReader["Area"]!=null  && dataReader["Area"].ToString()!="")
				{
                    model.Area=dataReader["Area"].ToString();
				}
                if (dataReader["AreaName"] != null && dataReader["AreaName"].ToString() != "")
				{
                    model.AreaName=dataReader["AreaName"].ToString();
				}
				return model;
			}
			else
			{
				return null;
			}
			}
        }
        #endregion
        #region 根据headCode查询归服务地
        /// <summary>
        /// 根据headCode查询归服务地
        /// </summary>
        public Mobilarea GetModel(string headCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MobilAreaID, HeadCode, Area, AreaName  ");
            strSql.Append("  from d_mobilarea ");
            // Matches on the head code, so if several rows share it only the first row the reader
            // returns is mapped.
            strSql.Append(" where headCode=?headCode");
            MySqlParameter[] parameters = {
					new MySqlParameter("?headCode", MySqlDbType.Int32)			};
            parameters[0].Value = headCode;

            Mobilarea model = new Mobilarea();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                if (dataReader["MobilAreaID"] != null && dataReader["MobilAreaID"].ToString() != "")
                {
                    model.MobilAreaID = int.Parse(dataReader["MobilAreaID"].ToString());
                }
                if (dataReader["HeadCode"] != null && dataReader["HeadCode"].ToString() != "")
                {
                    model.HeadCode = dataReader["HeadCode"].ToString();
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
            strSql.Append("select * FROM d_mobilarea");
            // A blank condition returns the whole table; otherwise the text is appended verbatim
            // after where, and a null condition throws on Trim.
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
             // The neighbouring key is looked up by MySqlDatabase.GetUpDownPrimaryValue using the
             // given table, key, current value, filter and direction type; a null result becomes
             // an empty string for the caller.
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
            // PageIndex counts from 1: PageIndex 3 with PageSize 20 gives min 40, and limit 40,20
            // returns rows 41 to 60 of the result.
            int min = (PageIndex - 1) * PageSize;
            string strand = "";
            // Where is raw SQL text; a null or empty value drops the clause.
            if (!string.IsNullOrEmpty(Where))
            {
                strand = " Where " + Where;
            }
            // The page is cut from rows in the order MySQL returns them, as no ORDER BY is added
            // here.
            string Sql = string.Format(@"select * from d_MobilArea {0} limit {1},{2}", strand, min, PageSize);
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
            // Takes the same Where text as PageSelect, so the total and the pages describe the
            // same rows; Convert.ToInt32 turns a null scalar into 0.
            string sql = @"select count(MobilAreaID) from d_MobilArea " + strand;
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, sql, null));
        }
    
        #endregion
        #endregion
		#endregion
	}
}
