/*
 * Reads and writes rows of the d_chargecontainarea table, each pairing a ChargeSchemeID with a
 * TelephoneAreaID, through the MySqlExecuter, MySqlDatabase and MySqlRecordset helpers. Every
 * method builds its SQL in a StringBuilder and runs it against the connection string held in
 * CnString, which has to be set through the constructor or the property before any call. Add,
 * Update, Exists and GetModel bind typed parameters. Delete, GetObject and GetDataTable put
 * caller-supplied SQL fragments straight into the statement text. The write methods hand back the
 * count from ExecuteSQL and fill a message through strReturn.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 电话区域计费方案业务处理类
    /// </summary>
    public class ChargecontainareaService : IChargecontainareaService
    {
        /// <summary>
        /// Connection string passed to every database helper call; the parameterless constructor
        /// leaves it null until CnString is assigned.
        /// </summary>
        private string _CnString;

        public string CnString
        { 
            set { _CnString = value; }
            get { return _CnString; } 
        }
        public ChargecontainareaService()
        { }
        public ChargecontainareaService(string CnString)
        { 
        _CnString=CnString; 
		}
		#region  Method
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Chargecontainarea model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			// Both columns are named explicitly, so this insert does not depend on the table's
			// column order.
			strSql.Append("insert into d_chargecontainarea(");
			strSql.Append("ChargeSchemeID,TelephoneAreaID");
			strSql.Append(") values (");
			strSql.Append("?ChargeSchemeID,?TelephoneAreaID");
			strSql.Append(") ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32,11)};
			// Both IDs bind as Int32 parameters of size 11, and each model value passes through
			// ConvertEmptyOrNull before it is bound.
			parameters[0].Value = model.ChargeSchemeID.ConvertEmptyOrNull();
			parameters[1].Value = model.TelephoneAreaID.ConvertEmptyOrNull();

			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string strSql,out string strReturn)
		{
            // strSql must hold only the VALUES tuples: "(1,2),(1,3)" produces "insert into
            // d_chargecontainarea values(1,2),(1,3)". With no column list, each tuple follows the
            // table's own column order. The insert sits between LOCK TABLES ... WRITE and UNLOCK
            // TABLES in one batch, so the table stays write-locked while it runs.
            string str = " LOCK TABLES d_chargecontainarea WRITE; insert into d_chargecontainarea values" + strSql + "; UNLOCK TABLES;";

            strReturn = string.Empty;

            int rows = MySqlExecuter.ExecuteSQL(CnString, str);
			if (rows!=0)
			{
                strReturn = MySqlExecuter.LastException.Message;
			}
			return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Chargecontainarea model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_chargecontainarea set ");
			strSql.Append(" ChargeSchemeID = ?ChargeSchemeID , ");
			strSql.Append(" TelephoneAreaID = ?TelephoneAreaID  ");
			strSql.Append(" where ChargeSchemeID=?ChargeSchemeID and TelephoneAreaID=?TelephoneAreaID  ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32,11)};
			// MySql.Data matches these ?-prefixed parameters to the placeholders by name, so each
			// value fills both the SET and the WHERE occurrence.
			parameters[0].Value = model.ChargeSchemeID.ConvertEmptyOrNull();
			parameters[1].Value = model.TelephoneAreaID.ConvertEmptyOrNull();

			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_chargecontainarea ");
			// A condition that is empty or only whitespace drops the WHERE clause, and every row
			// of the table is deleted. Otherwise the condition is appended as raw SQL, such as
			// "ChargeSchemeID=3". A null condition throws at Trim.
			if (condition.Trim() != "")
			{
				strSql.Append(" where " + condition);
			}

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
		    if (rows!=0)
		    {
                strReturn = MySqlExecuter.LastException.Message;
			}
			return rows;

		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ChargeSchemeID,int TelephoneAreaID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*) from d_chargecontainarea");
			strSql.Append(" where ");
			strSql.Append(" ChargeSchemeID = ?ChargeSchemeID and  ");
			strSql.Append(" TelephoneAreaID = ?TelephoneAreaID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32,11)};
			parameters[0].Value = ChargeSchemeID;
			parameters[1].Value = TelephoneAreaID;

			// count(*) comes back as a scalar. A null result or the text "0" gives false, and any
			// other count, such as 2, gives true.
			object obj=MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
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
		/// 获得单个字段值
		/// </summary>
		public object GetObject(string filedName,string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// filedName goes verbatim into the select list, so it may be a column or an expression
			// such as max(TelephoneAreaID). Only a zero-length condition skips the WHERE. Unlike
			// Delete, the condition is not trimmed, so whitespace still appends " where ".
			strSql.AppendFormat("select {0} from d_chargecontainarea ",filedName);
            if (condition.Length > 0)
			{
                strSql.Append(" where ");
                strSql.Append(condition);
			}
			return MySqlExecuter.ExecuteScalar(CnString,strSql.ToString());
		}

        /// <summary>
        /// 获得单个字段值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_chargecontainarea ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The sort field is appended after the condition because SQL requires ORDER BY to
            // follow WHERE. An empty orderField leaves the statement unsorted.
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
        public Chargecontainarea GetModel(int ChargeSchemeID,int TelephoneAreaID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeSchemeID, TelephoneAreaID  ");
            strSql.Append("  from d_chargecontainarea ");
            strSql.Append(" where ChargeSchemeID=?ChargeSchemeID and TelephoneAreaID=?TelephoneAreaID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?TelephoneAreaID", MySqlDbType.Int32,11)};
            parameters[0].Value = ChargeSchemeID;
            parameters[1].Value = TelephoneAreaID;

            // The model is created before the read but returned only when a row exists. With no
            // matching row the method returns null, so callers must check for null.
            Chargecontainarea model = new Chargecontainarea();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                // A NULL column reads as DBNull, whose ToString is empty, so the check leaves the
                // property at its default. Any other value is parsed back from its text, so 12
                // becomes "12" and then 12.
                if (dataReader["ChargeSchemeID"] != null && dataReader["ChargeSchemeID"].ToString() != "")
                {
                    model.ChargeSchemeID = int.Parse(dataReader["ChargeSchemeID"].ToString());
                }
                if (dataReader["TelephoneAreaID"] != null && dataReader["TelephoneAreaID"].ToString() != "")
                {
                    model.TelephoneAreaID = int.Parse(dataReader["TelephoneAreaID"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// condition is appended as raw SQL after WHERE. A blank condition returns every row
			// with all columns, loaded through MySqlRecordset.
			strSql.Append("select * FROM d_chargecontainarea");
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}

            MySqlRecordset recordset = new MySqlRecordset();
            recordset.Open(strSql.ToString(), CnString);
			return recordset.DataTable;
		}

		#endregion  Method
    }
}
