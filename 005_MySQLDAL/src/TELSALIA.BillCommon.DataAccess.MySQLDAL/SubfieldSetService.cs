/*
 * Stores and reads d_SubfieldSet rows, each holding a name, address and port, user name and
 * password, database name, PBX brand and model, and a MAC address, over the MySQL connection
 * string in CnString. Add and Update bind all nine data columns as MySqlParameters, and Update
 * finds its row through the integer SubfieldID taken from the model, while Add leaves that key to
 * the table. GetModel takes free WHERE text instead of a key and returns only the first matching
 * row. Delete and GetDataTable also take raw condition text, where a blank one covers the whole
 * table.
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
    /// 数据访问类:SubfieldSet (d_SubfieldSet)
    /// </summary>
    public class SubfieldSetService : ISubfieldSetService
    {
        /// <summary>
        /// Connection string passed to every query; it must be set before any method is called.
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
        /// CnString stays null until the property is set.
        /// </summary>
        public SubfieldSetService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public SubfieldSetService(string CnString)
        {
            this._CnString = CnString;
        }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_SubfieldSet(");
            // SubfieldID is not listed, so the inserted row gets its key from the table definition
            // and Add does not return it.
            strSql.Append("SubfieldName,IPAddress,Port,UserName,PassWord,DatabaseName,PBXBrand,PBXModel,MACAddress");
            strSql.Append(") values (");
            strSql.Append("?SubfieldName,?IPAddress,?Port,?UserName,?PassWord,?DatabaseName,?PBXBrand,?PBXModel,?MACAddress");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?IPAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?DatabaseName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
					new MySqlParameter("?MACAddress", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IPAddress);
            // Port is bound to an Int32 parameter but still passes through ConvertEmptyOrNull like
            // the string columns.
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            // PassWord is bound as a VarChar like the other text fields, and GetModel copies the
            // column back into the model as text.
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.DatabaseName);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MACAddress);

            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero flag marks failure and fills strReturn from LastException; on success
            // strReturn stays empty and 0 is returned.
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
        public int Update(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_SubfieldSet set ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" IPAddress = ?IPAddress , ");
            strSql.Append(" Port = ?Port , ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" PassWord = ?PassWord , ");
            strSql.Append(" DatabaseName = ?DatabaseName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel , ");
            strSql.Append(" MACAddress = ?MACAddress ");
            // Every column is rewritten from the model, and the WHERE matches model.SubfieldID,
            // bound last at index 9, so a model whose ID matches no row changes nothing.
            strSql.Append(" where SubfieldID=?SubfieldID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?IPAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?DatabaseName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
					new MySqlParameter("?MACAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IPAddress);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.DatabaseName);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MACAddress);
            // Only the key skips ConvertEmptyOrNull; it is bound as it is.
            parameters[9].Value = model.SubfieldID;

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
            strSql.Append("delete from d_SubfieldSet ");
            // A blank condition deletes every subfield row, and a null condition throws on Trim.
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
        /// 得到第一个符合条件的对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.SubfieldSet GetModel(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SubfieldID,SubfieldName,IPAddress,Port,UserName,PassWord,DatabaseName,PBXBrand,PBXModel,MACAddress from d_SubfieldSet ");
            // strWhere is raw SQL placed after WHERE, and a blank one matches any row; because
            // LIMIT 1 is appended after it, strWhere may end with an ORDER BY to choose the
            // returned row but must not carry its own LIMIT.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" limit 1");

            TELSALIA.BillCommon.Models.DataModel.SubfieldSet model = null;
            // The using block disposes the reader; null comes back when no row matches.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString))
            {
                if (dataReader.Read())
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.SubfieldSet();
                    // Integer columns are parsed only when their text is non-empty, so a NULL
                    // SubfieldID or Port leaves the property at its default rather than making
                    // int.Parse throw.
                    if (dataReader["SubfieldID"].ToString() != "")
                    {
                        model.SubfieldID = int.Parse(dataReader["SubfieldID"].ToString());
                    }
                    // Text columns use ToString, so database NULLs become empty strings in the
                    // model.
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
                    model.IPAddress = dataReader["IPAddress"].ToString();
                    if (dataReader["Port"].ToString() != "")
                    {
                        model.Port = int.Parse(dataReader["Port"].ToString());
                    }
                    model.UserName = dataReader["UserName"].ToString();
                    model.PassWord = dataReader["PassWord"].ToString();
                    model.DatabaseName = dataReader["DatabaseName"].ToString();
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
                    model.PBXModel = dataReader["PBXModel"].ToString();
                    model.MACAddress = dataReader["MACAddress"].ToString();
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
            strSql.Append("select * FROM d_SubfieldSet");
            // A whitespace-only condition is treated as none; the rows come back through
            // MySqlRecordset.DataTable after Open.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        #endregion  成员方法
    }
}
