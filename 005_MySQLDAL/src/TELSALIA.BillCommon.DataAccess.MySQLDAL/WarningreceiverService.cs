/*
 * Reads and writes rows of d_warningreceiver, which hold WarningReceiverID, AdminID, WarningType
 * and OtherEmail, through the connection string in CnString. Add and Update send parameterised
 * statements to MySqlExecuter.ExecuteSQL and return its integer result with an out message.
 * Delete, GetObject and GetDataTable append caller-supplied SQL text. Exists and GetModel look up
 * a single WarningReceiverID through a bound parameter.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:Warningreceiver
	/// </summary>
	public class WarningreceiverService:IWarningreceiverService
	{
        /// <summary>
        /// Backing field for the connection string. It must be set, through the constructor or the
        /// property, before any data method runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public WarningreceiverService()
		{}

        public WarningreceiverService(string CnString)
        {
            _CnString = CnString;
        }
        #region  BasicMethod
        
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Warningreceiver model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_warningreceiver(");
			// WarningReceiverID is not among the inserted columns, so the model's value for it is
			// never used here.
			strSql.Append("AdminID,WarningType,OtherEmail");
            strSql.Append(") values (");
            strSql.Append("?AdminID,?WarningType,?OtherEmail");
            strSql.Append(") ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherEmail", MySqlDbType.VarChar,200)};
			// AdminID and WarningType go through ConvertEmptyOrNull, while OtherEmail is assigned
			// as is.
			parameters[0].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[1].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.WarningType);
			parameters[2].Value = model.OtherEmail;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any nonzero result from ExecuteSQL copies LastException's message into strReturn.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Warningreceiver model,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_warningreceiver set ");
			strSql.Append(" AdminID = ?AdminID , ");
			strSql.Append(" WarningType = ?WarningType , ");
			strSql.Append(" OtherEmail = ?OtherEmail  ");
			strSql.Append(" where WarningReceiverID=@WarningReceiverID ");
			// The array order differs from the SET order: WarningReceiverID comes first, then the
			// three updated columns. The index assignments below follow the array, not the SQL.
			MySqlParameter[] parameters = {
					new MySqlParameter("?WarningReceiverID", MySqlDbType.Int32,11),
					new MySqlParameter("?AdminID", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherEmail", MySqlDbType.VarChar,200)};
			parameters[0].Value = model.WarningReceiverID;
			// Here ConvertEmptyOrNull wraps AdminID and OtherEmail, and WarningType is assigned
			// directly, which is a different mix from Add.
			parameters[1].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[2].Value = model.WarningType;
			parameters[3].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.OtherEmail);

			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}

		/// <summary>
		/// 去掉一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_warningreceiver ");


            // A blank condition omits the where clause and deletes every row; a null condition
            // throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // No parameters are passed, so the condition must hold literal values.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
		}
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int WarningReceiverID)
		{
			StringBuilder strSql=new StringBuilder();
			// This counts the rows carrying the given id; Exists returns true whenever that count
			// is nonzero.
			strSql.Append("select count(WarningReceiverID) from d_warningreceiver");
			strSql.Append(" where ");
			strSql.Append(" WarningReceiverID = ?WarningReceiverID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@WarningReceiverID", MySqlDbType.Int32)			};
			parameters[0].Value = WarningReceiverID;

			object obj =  MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null scalar, or the text "0", gives false.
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
        /// 得到某个值
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        public object GetObject( string filedName, string condition)
        {
            //首先从数据库内搜索

            StringBuilder strSql = new StringBuilder();

            //构造sql条件语句
            strSql.AppendFormat(@"select {0} from d_warningreceiver ", filedName);

          

            //更具查询条件进行搜索
            if (condition.Length > 0)
            {
                // The condition is raw SQL. An empty condition selects without a filter, and a
                // null one throws on Length.
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        

        /// <summary>
        /// Adds an optional ORDER BY. For example, ("OtherEmail", "WarningType = 1", "AdminID")
        /// builds "select OtherEmail from d_warningreceiver  where WarningType = 1 ORDER BY
        /// AdminID".
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            //首先从数据库内搜索

            StringBuilder strSql = new StringBuilder();

            //构造sql条件语句
            strSql.AppendFormat(@"select {0} from d_warningreceiver ", filedName);



            //更具查询条件进行搜索
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // An empty orderField adds no ordering; a null one throws on Length.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY " );
                strSql.Append(orderField);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Warningreceiver GetModel(int WarningReceiverID)
        {
            
			StringBuilder strSql=new StringBuilder();
			// These four columns are exactly the ones read back below.
			strSql.Append("select WarningReceiverID, AdminID, WarningType, OtherEmail  ");
			strSql.Append("  from d_warningreceiver ");
			strSql.Append(" where WarningReceiverID=@WarningReceiverID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@WarningReceiverID", MySqlDbType.Int32)			};
			parameters[0].Value = WarningReceiverID;

			// The model is discarded and null is returned when no row matches.
			Warningreceiver model=new Warningreceiver();
            // The reader is disposed by the using block on both return paths.
            using (MySqlDataReader dataReader = Database.MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            // Only the first row is read.
            if (dataReader.Read())
            {
                // NULL columns give DBNull, whose ToString() is empty, so they keep the model's
                // defaults. Numeric text is parsed with int.Parse, which throws on anything that
                // is not an integer.
                if (dataReader["WarningReceiverID"] != null && dataReader["WarningReceiverID"].ToString() != "")
                {
                    model.WarningReceiverID = int.Parse(dataReader["WarningReceiverID"].ToString());
                }
                if (dataReader["AdminID"] != null && dataReader["AdminID"].ToString() != "")
                {
                    model.AdminID = int.Parse(dataReader["AdminID"].ToString());
                }
                if (dataReader["WarningType"] != null && dataReader["WarningType"].ToString() != "")
                {
                    model.WarningType = int.Parse(dataReader["WarningType"].ToString());
                }
                if (dataReader["OtherEmail"] != null && dataReader["OtherEmail"].ToString() != "")
                {
                    model.OtherEmail = dataReader["OtherEmail"].ToString();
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
		public System.Data.DataTable GetDataTable(string condition)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_warningreceiver");

            // A blank condition returns every row; a null one throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            Database.MySqlRecordset myRecordset = new Database.MySqlRecordset();
            // The query is opened over CnString, and the recordset's DataTable is returned.
            myRecordset.Open(strSql.ToString(), CnString);

            return myRecordset.DataTable;
			
		}
		#endregion  BasicMethod
	}
}
