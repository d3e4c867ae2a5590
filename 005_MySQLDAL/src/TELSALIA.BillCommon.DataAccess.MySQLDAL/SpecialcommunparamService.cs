/*
 * Maps rows of d_SpecialCommunParam, five text columns keyed by an integer SpecialCommunParamID,
 * to and from the Specialcommunparam model over the MySQL connection string in CnString. Exists,
 * Update and GetModel find one row by that key, bound as a parameter, while Add leaves the key to
 * the table. Delete and GetDataTable take free SQL condition text that is appended after WHERE,
 * and an empty condition means every row. Write methods return the MySqlExecuter.ExecuteSQL code,
 * 0 on success, and copy MySqlExecuter.LastException's message into strReturn otherwise.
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
    /// 数据访问类:Specialcommunparam (d_SpecialCommunParam)
    /// </summary>
    public class SpecialcommunparamService : ISpecialcommunparamService
    {
        /// <summary>
        /// Connection string used by every query in this class; it is not checked before use.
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

        /// <summary>
        /// Leaves CnString null until it is assigned through the property.
        /// </summary>
        public SpecialcommunparamService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public SpecialcommunparamService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SpecialCommunParamID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(SpecialCommunParamID) from d_SpecialCommunParam");
            strSql.Append(" where SpecialCommunParamID=?SpecialCommunParamID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?SpecialCommunParamID", MySqlDbType.Int32,11)};
            parameters[0].Value = SpecialCommunParamID;

            // The count comes back boxed; comparing its text with "0" avoids casting to a
            // particular numeric type, and a null scalar also counts as absent.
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
        public int Add(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_SpecialCommunParam(");
            // SpecialCommunParamID is not in the column list, so its value comes from the table
            // definition and is not reported back to the caller.
            strSql.Append("CommunName,CommunDll,CommunParam,Brand,Mode");
            strSql.Append(") values (");
            strSql.Append("?CommunName,?CommunDll,?CommunParam,?Brand,?Mode");
            strSql.Append(") ");
            // Placeholders are matched to these parameters by name, while the Values below are set
            // by array index, so adding a column means extending the SQL text, this array and the
            // index assignments together.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CommunName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunDll", MySqlDbType.VarChar,100),
					new MySqlParameter("?CommunParam", MySqlDbType.VarChar,500),
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50)};
            // Every text field passes through ConvertEmptyOrNull before it is bound.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CommunName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CommunDll);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CommunParam);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Brand);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Mode);

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero flag is treated as failure, and only then is LastException read, so
            // strReturn stays empty on success.
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_SpecialCommunParam set ");
            strSql.Append(" CommunName = ?CommunName , ");
            strSql.Append(" CommunDll = ?CommunDll , ");
            strSql.Append(" CommunParam = ?CommunParam , ");
            strSql.Append(" Brand = ?Brand , ");
            strSql.Append(" Mode = ?Mode ");
            // The WHERE uses the key carried by the model, so the model must hold the
            // SpecialCommunParamID of an existing row; all five columns are overwritten from the
            // model, not only the changed ones.
            strSql.Append(" where SpecialCommunParamID=?SpecialCommunParamID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CommunName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CommunDll", MySqlDbType.VarChar,100),
					new MySqlParameter("?CommunParam", MySqlDbType.VarChar,500),
					new MySqlParameter("?Brand", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mode", MySqlDbType.VarChar,50),
					new MySqlParameter("?SpecialCommunParamID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CommunName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CommunDll);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CommunParam);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Brand);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Mode);
            // The key is bound as it is, without ConvertEmptyOrNull, at index 5 to match the sixth
            // parameter in the array.
            parameters[5].Value = model.SpecialCommunParamID;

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
            strSql.Append("delete from d_SpecialCommunParam ");
            // condition is raw SQL placed after WHERE; a blank one deletes every row, and a null
            // one throws on Trim.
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
        public TELSALIA.BillCommon.Models.DataModel.Specialcommunparam GetModel(int SpecialCommunParamID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SpecialCommunParamID,CommunName,CommunDll,CommunParam,Brand,Mode from d_SpecialCommunParam ");
            strSql.Append(" where SpecialCommunParamID=?SpecialCommunParamID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?SpecialCommunParamID", MySqlDbType.Int32,11)};
            parameters[0].Value = SpecialCommunParamID;

            TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model = null;
            // The using block disposes the reader; at most one row is mapped, and null is returned
            // when the key matches nothing.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.Specialcommunparam();
                    // The key is parsed only when its text is non-empty, so a DBNull value leaves
                    // the default 0 instead of making int.Parse throw.
                    if (dataReader["SpecialCommunParamID"].ToString() != "")
                    {
                        model.SpecialCommunParamID = int.Parse(dataReader["SpecialCommunParamID"].ToString());
                    }
                    // Text columns are copied with ToString, so database NULLs arrive in the model
                    // as empty strings.
                    model.CommunName = dataReader["CommunName"].ToString();
                    model.CommunDll = dataReader["CommunDll"].ToString();
                    model.CommunParam = dataReader["CommunParam"].ToString();
                    model.Brand = dataReader["Brand"].ToString();
                    model.Mode = dataReader["Mode"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_SpecialCommunParam");
            // A whitespace-only condition is treated as none and returns every row in a DataTable
            // through MySqlRecordset.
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
