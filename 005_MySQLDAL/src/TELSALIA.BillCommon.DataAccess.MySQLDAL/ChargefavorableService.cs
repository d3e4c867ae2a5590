/*
 * Reads and writes rows of d_chargefavorable, where each row is keyed by ChargeFavorableID and
 * ties a ChargeSchemeID to a StartDate–EndDate range, a StartRate and an AfterRate, and a
 * FavorableType. Statements are built in a StringBuilder and run against the CnString connection
 * string, which must be set before any call. Add and Update bind one typed parameter per column.
 * Exists and GetModel look up a single ID. Delete, GetObject and GetDataTable place
 * caller-supplied SQL fragments directly into the statement text. The write methods return the
 * count from MySqlExecuter.ExecuteSQL and pass a message back through strReturn.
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
    /// 计费方案优惠时段业务处理类
    /// </summary>
    public class ChargefavorableService : IChargefavorableService
    {
        /// <summary>
        /// Connection string passed to every helper call; the parameterless constructor leaves it
        /// null until the CnString property is set.
        /// </summary>
        private string _CnString;

        public string CnString
        { 
            set { _CnString = value; }
            get { return _CnString; } 
        }
        public ChargefavorableService()
        { }
        public ChargefavorableService(string CnString)
        { 
        _CnString=CnString; 
		}
		#region  Method
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Chargefavorable model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_chargefavorable(");
			// ChargeFavorableID is not in the column list, so its value on insert comes from the
			// table definition, not from the model.
			strSql.Append("ChargeSchemeID,StartDate,EndDate,StartRate,AfterRate,FavorableType");
			strSql.Append(") values (");
			strSql.Append("?ChargeSchemeID,?StartDate,?EndDate,?StartRate,?AfterRate,?FavorableType");
			strSql.Append(") ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?StartDate", MySqlDbType.DateTime),
					new MySqlParameter("?EndDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?FavorableType", MySqlDbType.Int32,11)};
			// Both dates bind as DateTime and both rates as Decimal with size 9. Every model value
			// passes through ConvertEmptyOrNull before binding.
			parameters[0].Value = model.ChargeSchemeID.ConvertEmptyOrNull();
			parameters[1].Value = model.StartDate.ConvertEmptyOrNull();
			parameters[2].Value = model.EndDate.ConvertEmptyOrNull();
			parameters[3].Value = model.StartRate.ConvertEmptyOrNull();
			parameters[4].Value = model.AfterRate.ConvertEmptyOrNull();
			parameters[5].Value = model.FavorableType.ConvertEmptyOrNull();

			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Chargefavorable model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_chargefavorable set ");
			strSql.Append(" ChargeSchemeID = ?ChargeSchemeID , ");
			strSql.Append(" StartDate = ?StartDate , ");
			strSql.Append(" EndDate = ?EndDate , ");
			strSql.Append(" StartRate = ?StartRate , ");
			strSql.Append(" AfterRate = ?AfterRate , ");
			strSql.Append(" FavorableType = ?FavorableType  ");
			// Every non-key column is overwritten from the model. To change a single field, a
			// caller must first load the others, for example through GetModel. Otherwise those
			// columns take whatever values the model currently holds.
			strSql.Append(" where ChargeFavorableID=?ChargeFavorableID ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeFavorableID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?StartDate", MySqlDbType.DateTime),
					new MySqlParameter("?EndDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?FavorableType", MySqlDbType.Int32,11)};
			// The key parameter comes first in the array but last in the SQL text. MySql.Data
			// binds named ?parameters by name, so the order of the array does not matter.
			parameters[0].Value = model.ChargeFavorableID.ConvertEmptyOrNull();
			parameters[1].Value = model.ChargeSchemeID.ConvertEmptyOrNull();
			parameters[2].Value = model.StartDate.ConvertEmptyOrNull();
			parameters[3].Value = model.EndDate.ConvertEmptyOrNull();
			parameters[4].Value = model.StartRate.ConvertEmptyOrNull();
			parameters[5].Value = model.AfterRate.ConvertEmptyOrNull();
			parameters[6].Value = model.FavorableType.ConvertEmptyOrNull();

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
			strSql.Append("delete from d_chargefavorable ");
			// An empty or whitespace condition omits the WHERE clause, and every row is deleted.
			// Any other text is appended as raw SQL, such as "ChargeSchemeID=5 and
			// FavorableType=1". A null condition throws at Trim.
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
		public bool Exists(int ChargeFavorableID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(ChargeFavorableID) from d_chargefavorable");
			strSql.Append(" where ");
			strSql.Append(" ChargeFavorableID = ?ChargeFavorableID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeFavorableID", MySqlDbType.Int32)			};
			parameters[0].Value = ChargeFavorableID;

			// The count of matching IDs comes back as a scalar. A null result or "0" means absent,
			// and a count such as 1 returns true.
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
			// filedName is inserted verbatim into the select list, so it may be an expression such
			// as max(EndDate). A condition is skipped only when its length is zero; whitespace is
			// not trimmed.
			strSql.AppendFormat("select {0} from d_chargefavorable ",filedName);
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
            strSql.AppendFormat("select {0} from d_chargefavorable ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY is appended after the condition because SQL requires that order. An empty
            // orderField leaves the statement unsorted.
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
        public Chargefavorable GetModel(int ChargeFavorableID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeFavorableID, ChargeSchemeID, StartDate, EndDate, StartRate, AfterRate, FavorableType  ");
            strSql.Append("  from d_chargefavorable ");
            strSql.Append(" where ChargeFavorableID=?ChargeFavorableID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeFavorableID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeFavorableID;

            // The model is created up front but returned only when a row is read. If no row
            // matches, the method returns null instead.
            Chargefavorable model = new Chargefavorable();
            // The using statement has no braces, so its body is the single if/else that follows.
            // The reader is disposed after either return.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dataReader.Read())
            {
                // A NULL column reads as DBNull, whose ToString is empty, so the check leaves that
                // property at its default value. A value such as 7 is turned into "7" and parsed
                // back to 7.
                if (dataReader["ChargeFavorableID"] != null && dataReader["ChargeFavorableID"].ToString() != "")
                {
                    model.ChargeFavorableID = int.Parse(dataReader["ChargeFavorableID"].ToString());
                }
                if (dataReader["ChargeSchemeID"] != null && dataReader["ChargeSchemeID"].ToString() != "")
                {
                    model.ChargeSchemeID = int.Parse(dataReader["ChargeSchemeID"].ToString());
                }
                if (dataReader["StartDate"] != null && dataReader["StartDate"].ToString() != "")
                {
                    // Dates and rates are parsed back from the reader's text with DateTime.Parse
                    // and decimal.Parse. Both read that text using the current culture's formats.
                    model.StartDate = DateTime.Parse(dataReader["StartDate"].ToString());
                }
                if (dataReader["EndDate"] != null && dataReader["EndDate"].ToString() != "")
                {
                    model.EndDate = DateTime.Parse(dataReader["EndDate"].ToString());
                }
                if (dataReader["StartRate"] != null && dataReader["StartRate"].ToString() != "")
                {
                    model.StartRate = decimal.Parse(dataReader["StartRate"].ToString());
                }
                if (dataReader["AfterRate"] != null && dataReader["AfterRate"].ToString() != "")
                {
                    model.AfterRate = decimal.Parse(dataReader["AfterRate"].ToString());
                }
                if (dataReader["FavorableType"] != null && dataReader["FavorableType"].ToString() != "")
                {
                    model.FavorableType = int.Parse(dataReader["FavorableType"].ToString());
                }
                // Only the first row is read. Since ChargeFavorableID is the lookup key, the row
                // found is the one for that ID.
                return model;
            }
            else
            {
                return null;
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// condition is appended as raw SQL after WHERE. A blank condition returns the whole
			// table with all columns, loaded through MySqlRecordset.
			strSql.Append("select * FROM d_chargefavorable");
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
