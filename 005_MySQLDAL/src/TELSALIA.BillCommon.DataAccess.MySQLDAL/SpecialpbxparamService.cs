/*
 * Stores and reads rows of the MySQL table d_specialpbxparam through the Specialpbxparam model:
 * insert, update by SpecialPbxParamID, delete by condition, an existence check by ID, a
 * single-value query, single-row load and a table query. Each method builds SQL in a StringBuilder
 * and runs it with the connection string in CnString, which must be set through the constructor or
 * property first. Model values and the ID are bound as MySqlParameter values, while condition and
 * field arguments are joined into the SQL as raw text. Writes return the executor's status with an
 * error message in an out string; reads return a model or null, a scalar or a DataTable.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 特殊设备参数表实现类
	/// </summary>
	public class SpecialpbxparamService : TELSALIA.BillCommon.DataAccess.IDAL.ISpecialpbxparamService
	{
		#region  BasicMethod

        /// <summary>
        /// Connection string used by every call in this class; null until the constructor or setter
        /// provides it.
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
        public SpecialpbxparamService()
        { 

        }
        public SpecialpbxparamService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

		#region  BasicMethod
        #region 增加一条数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Specialpbxparam model, out string strReturn)
        {
            // strReturn starts empty so a zero status leaves no message.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_specialpbxparam(");			
            strSql.Append("Brand,Mode,PbxParam");
            strSql.Append(") values (");
            strSql.Append("?Brand,?Mode,?PbxParam");		
            strSql.Append(") ");
            // PbxParam is bound as Text rather than VarChar of 50, so it can carry content longer
            // than the Brand and Mode columns.
            MySqlParameter[] parameters = {
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?PbxParam", MySqlDbType.Text)};
            parameters[0].Value = model.Brand;
            parameters[1].Value = model.Mode;
            parameters[2].Value = model.PbxParam;

            int i = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero status from ExecuteSQL is treated as failure and LastException's message
            // is copied to strReturn; the status itself is returned unchanged.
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
        public int Update(Specialpbxparam model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update d_specialpbxparam set ");
            strSql.Append(" Brand = ?Brand , ");
            strSql.Append(" Mode = ?Mode , ");
            strSql.Append(" PbxParam = ?PbxParam  ");
            // Only the row with model.SpecialPbxParamID is updated, and Brand, Mode and PbxParam
            // are all overwritten.
            strSql.Append(" where SpecialPbxParamID=?SpecialPbxParamID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?SpecialPbxParamID", MySqlDbType.Int32,11),
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?PbxParam", MySqlDbType.Text)};
            parameters[0].Value = model.SpecialPbxParamID;
            parameters[1].Value = model.Brand;
            parameters[2].Value = model.Mode;
            parameters[3].Value = model.PbxParam;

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
            strSql.Append("delete from d_specialpbxparam ");
			// A blank condition omits the where clause, so every row of d_specialpbxparam is
			// deleted; a null condition throws on Trim.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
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
        public bool Exists(int SpecialPbxParamID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(SpecialPbxParamID) from d_specialpbxparam");
			strSql.Append(" where ");
			strSql.Append(" SpecialPbxParamID = ?SpecialPbxParamID  ");
			MySqlParameter[] parameters = {new MySqlParameter("?SpecialPbxParamID", MySqlDbType.Int32)};
			parameters[0].Value = SpecialPbxParamID;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// count yields a single number, so any scalar other than null or 0 means the ID
			// exists.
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
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list as text; there is no ordering argument, so the
            // row order of the result is left to MySQL.
            strSql.AppendFormat("select {0} from d_specialpbxparam ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // condition must not be null; an empty one runs the query over the whole table.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        #endregion
        #region 得到一个对象实体
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Specialpbxparam GetModel(int SpecialPbxParamID)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SpecialPbxParamID, Brand, Mode, PbxParam  ");
			strSql.Append("  from d_specialpbxparam ");
			strSql.Append(" where SpecialPbxParamID=?SpecialPbxParamID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?SpecialPbxParamID", MySqlDbType.Int32)			};
			parameters[0].Value = SpecialPbxParamID;

			Specialpbxparam model=new Specialpbxparam();
			// This using statement has no braces, so it covers the whole if/else below and
			// disposes the reader on both returns.
			using (MySqlDataReader dataReader= MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			if(dataReader.Read())
			{
                // NULL columns arrive as DBNull with an empty ToString and are skipped, leaving
                // defaults; the ID is parsed with int.Parse.
                if (dataReader["SpecialPbxParamID"] != null && dataReader["SpecialPbxParamID"].ToString() != "")
                {
                    model.SpecialPbxParamID = int.Parse(dataReader["SpecialPbxParamID"].ToString());
				}
                if(dataReader["Brand"]!=null  && dataReader["Brand"].ToString()!="")
				{
                    model.Brand=dataReader["Brand"].ToString();
				}
                if(dataReader["Mode"]!=null  && dataReader["Mode"].ToString()!="")
				{
                    model.Mode=dataReader["Mode"].ToString();
				}
                if (dataReader["PbxParam"] != null && dataReader["PbxParam"].ToString() != "")
				{
                    model.PbxParam=dataReader["PbxParam"].ToString();
				}
				return model;
			}
			else
			{
				// A missing row gives null rather than an empty model.
				return null;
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
            strSql.Append("select * FROM d_specialpbxparam");
            // A blank condition returns all rows; otherwise it is appended as raw SQL after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset mds = new MySqlRecordset();
            mds.Open(strSql.ToString(), CnString);
            return mds.DataTable;
        }
        #endregion
		#endregion
		#endregion
	}
}
