/*
 * Reads and writes rows of the d_warninginfo table in MySQL, passing the connection string held in
 * CnString to every database call. Add and Update build parameterised statements from a
 * Warninginfo model and send them to MySqlExecuter.ExecuteSQL; they return its integer result
 * together with an out message. Delete, GetObject and GetDataTable instead splice caller-supplied
 * SQL text into the query. GetModel maps one row back into a Warninginfo, and Exists reports
 * whether the table holds any row at all. CnString must be set, through the constructor or the
 * property, before any method is called.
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
	/// 数据访问类:Warninginfo
	/// </summary>
	public class WarninginfoService:IWarninginfoService
	{

        /// <summary>
        /// Backing field for the connection string. It stays null until it is assigned, and every
        /// method below hands it to MySqlExecuter, MySqlDatabase or MySqlRecordset.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves CnString unset, so the caller must assign the property before calling any data
        /// method.
        /// </summary>
        public WarninginfoService()
		{}

        public WarninginfoService(string CnString)
        {
            _CnString = CnString;
        }
        #region  BasicMethod
        
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Warninginfo model,out string strReturn)
		{
			// Starts empty so that the caller sees an empty message when ExecuteSQL returns 0.
			strReturn=string.Empty;
            
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_warninginfo(");
			// This column list must line up one to one with the placeholder list appended two
			// lines below. The parameters array uses the same order, and the index assignments
			// further down depend on that order.
			strSql.Append("WarningType,IsStart,BalanceDay,WarningDuration,IsAdminReceive,IsDeptReceive,IsEmployeeReceive,IsOtherReceive,Subject,Content,TakeEffectDay,TakeEffectStartTime,TakeEffectEndTime");
            strSql.Append(") values (");
            strSql.Append("?WarningType,?IsStart,?BalanceDay,?WarningDuration,?IsAdminReceive,?IsDeptReceive,?IsEmployeeReceive,?IsOtherReceive,?Subject,?Content,?TakeEffectDay,?TakeEffectStartTime,?TakeEffectEndTime");
            strSql.Append(") ");

			// Each parameter name matches a ?-placeholder in the values list. Position i in this
			// array is the slot that parameters[i].Value fills below, so reordering the array also
			// means renumbering those assignments.
			MySqlParameter[] parameters = {
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?BalanceDay", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAdminReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsDeptReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsEmployeeReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsOtherReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?Subject", MySqlDbType.VarChar,100),
					new MySqlParameter("?Content", MySqlDbType.MediumText),
					new MySqlParameter("?TakeEffectDay", MySqlDbType.VarChar,200),
					new MySqlParameter("?TakeEffectStartTime", MySqlDbType.DateTime),
					new MySqlParameter("?TakeEffectEndTime", MySqlDbType.DateTime)};
			parameters[0].Value = model.WarningType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.BalanceDay;
			parameters[3].Value = model.WarningDuration;
			parameters[4].Value = model.IsAdminReceive;
			parameters[5].Value = model.IsDeptReceive;
			parameters[6].Value = model.IsEmployeeReceive;
			parameters[7].Value = model.IsOtherReceive;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Content;
			// Only the three take-effect fields are passed through
			// CommValidate.ConvertEmptyOrNull; all other fields are copied from the model
			// unchanged.
			parameters[10].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectDay);
			parameters[11].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectStartTime);
			parameters[12].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectEndTime);

			// ExecuteSQL receives the connection string, the statement text and the parameters,
			// and its integer result is returned to the caller unchanged.
			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            // For any nonzero result, the message of MySqlExecuter.LastException is copied into
            // strReturn; when the result is 0, strReturn stays empty.
            if (rows != 0)
            { 
                strReturn = MySqlExecuter.LastException.Message;
            }
            
			return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Warninginfo model,out string strReturn)
		{
			strReturn=string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_warninginfo set ");
			strSql.Append(" WarningType = ?WarningType , ");
			strSql.Append(" IsStart = ?IsStart , ");
			strSql.Append(" BalanceDay = ?BalanceDay , ");
			strSql.Append(" WarningDuration = ?WarningDuration , ");
			strSql.Append(" IsAdminReceive = ?IsAdminReceive , ");
			strSql.Append(" IsDeptReceive = ?IsDeptReceive , ");
			strSql.Append(" IsEmployeeReceive = ?IsEmployeeReceive , ");
			strSql.Append(" IsOtherReceive = ?IsOtherReceive , ");
			strSql.Append(" Subject = ?Subject , ");
			strSql.Append(" Content = ?Content,  ");
			strSql.Append(" TakeEffectDay = ?TakeEffectDay , ");
			strSql.Append(" TakeEffectStartTime = ?TakeEffectStartTime , ");
			strSql.Append(" TakeEffectEndTime = ?TakeEffectEndTime  ");
			// Rows are matched by WarningType, the same value written in the SET list, so this
			// method cannot change a row's WarningType. Every row with that WarningType is
			// updated, and a value that matches no row changes nothing.
			strSql.Append(" where WarningType = ?WarningType ");

			MySqlParameter[] parameters = {
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?BalanceDay", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAdminReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsDeptReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsEmployeeReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?IsOtherReceive", MySqlDbType.Int32,11),
					new MySqlParameter("?Subject", MySqlDbType.VarChar,100),
					new MySqlParameter("?Content", MySqlDbType.MediumText),
					new MySqlParameter("?TakeEffectDay", MySqlDbType.VarChar,200),
					new MySqlParameter("?TakeEffectStartTime", MySqlDbType.DateTime),
					new MySqlParameter("?TakeEffectEndTime", MySqlDbType.DateTime)};
			// The assignments mirror Add exactly, including which three fields go through
			// ConvertEmptyOrNull.
			parameters[0].Value = model.WarningType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.BalanceDay;
			parameters[3].Value = model.WarningDuration;
			parameters[4].Value = model.IsAdminReceive;
			parameters[5].Value = model.IsDeptReceive;
			parameters[6].Value = model.IsEmployeeReceive;
			parameters[7].Value = model.IsOtherReceive;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Content;
			parameters[10].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectDay);
			parameters[11].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectStartTime);
			parameters[12].Value = BillCommon.BusinessLogic.Common.CommValidate.ConvertEmptyOrNull(model.TakeEffectEndTime);

			int rows=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (rows != 0)
            {
                // The same result-to-message rule as Add applies: any nonzero result copies
                // LastException's message.
                strReturn = MySqlExecuter.LastException.Message;
            }
			return rows;
		}

		/// <summary>
		/// 去掉一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
			strReturn=string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_warninginfo ");
            // If the condition is empty or only whitespace, no where clause is added and the
            // statement deletes every row in the table. A null condition throws at Trim.
            if (condition.Trim() != "")
            {
                // The condition is appended verbatim as SQL. For example, "WarningType = 3"
                // produces "delete from d_warninginfo  where WarningType = 3".
                strSql.Append(" where " + condition);
            }

            // No parameters are passed, so any values in the condition must be written into it as
            // literals.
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
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// There is no where clause, so this counts the whole table; Exists is true as soon as
			// the table holds at least one row.
			strSql.Append("select count(*) from d_warninginfo");
			object obj =  MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
			// A null scalar, or a count whose text is "0", gives false.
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
        public object GetObject(string filedName, string condition)
        {
            //首先从数据库内搜索

            StringBuilder strSql = new StringBuilder();

            //构造sql条件语句
            strSql.AppendFormat(@"select {0} from d_warninginfo ", filedName);



            //更具查询条件进行搜索
            if (condition.Length > 0)
            {
                // The condition is raw SQL. An empty condition leaves the select unfiltered, and a
                // null one throws on Length.
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Null is passed for the parameters because the query text already carries every
            // value. Since filedName is formatted into the text as is, any select-list expression
            // can be used in its place.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }


        /// <summary>
        /// Same as the two-argument overload, plus an optional ORDER BY. For example, ("Subject",
        /// "IsStart = 1", "WarningType desc") builds "select Subject from d_warninginfo  where
        /// IsStart = 1 ORDER BY WarningType desc".
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            //首先从数据库内搜索

            StringBuilder strSql = new StringBuilder();

            //构造sql条件语句
            strSql.AppendFormat(@"select {0} from d_warninginfo ", filedName);



            //更具查询条件进行搜索
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // An empty orderField adds no ORDER BY; a null one throws on Length.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }



		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Warninginfo GetModel(int warningType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select WarningType, IsStart, BalanceDay, WarningDuration, IsAdminReceive, IsDeptReceive, IsEmployeeReceive, IsOtherReceive, Subject, Content,TakeEffectDay,TakeEffectStartTime,TakeEffectEndTime   ");

            // The integer is formatted into the text as a quoted literal rather than bound as a
            // parameter. For example, 2 gives "where WarningType='2'".
            strSql.AppendFormat(@"  from d_warninginfo where WarningType='{0}'", warningType);
            // The model is created before reading and is discarded if no row is found.
            Warninginfo model = new Warninginfo();
            
            // The using block disposes the reader on every return path inside it.
            using (MySqlDataReader dataReader = Database.MySqlDatabase.GetDataReader(strSql.ToString(), CnString))
            if (dataReader != null)
            {
                // Only the first row is read; any further rows with the same WarningType are
                // ignored.
                if (dataReader.Read())
                {
                    // A NULL column yields DBNull, whose ToString() is empty, so these checks skip
                    // NULLs and leave the model's default value in place. Non-empty text goes to
                    // int.Parse, which throws if the text is not an integer.
                    if (dataReader["WarningType"] != null && dataReader["WarningType"].ToString() != "")
                    {
                        model.WarningType = int.Parse(dataReader["WarningType"].ToString());
                    }
                    if (dataReader["IsStart"] != null && dataReader["IsStart"].ToString() != "")
                    {
                        model.IsStart = int.Parse(dataReader["IsStart"].ToString());
                    }
                    if (dataReader["BalanceDay"] != null && dataReader["BalanceDay"].ToString() != "")
                    {
                        model.BalanceDay = int.Parse(dataReader["BalanceDay"].ToString());
                    }
                    if (dataReader["WarningDuration"] != null && dataReader["WarningDuration"].ToString() != "")
                    {
                        model.WarningDuration = int.Parse(dataReader["WarningDuration"].ToString());
                    }
                    if (dataReader["IsAdminReceive"] != null && dataReader["IsAdminReceive"].ToString() != "")
                    {
                        model.IsAdminReceive = int.Parse(dataReader["IsAdminReceive"].ToString());
                    }
                    if (dataReader["IsDeptReceive"] != null && dataReader["IsDeptReceive"].ToString() != "")
                    {
                        model.IsDeptReceive = int.Parse(dataReader["IsDeptReceive"].ToString());
                    }
                    if (dataReader["IsEmployeeReceive"] != null && dataReader["IsEmployeeReceive"].ToString() != "")
                    {
                        model.IsEmployeeReceive = int.Parse(dataReader["IsEmployeeReceive"].ToString());
                    }
                    if (dataReader["IsOtherReceive"] != null && dataReader["IsOtherReceive"].ToString() != "")
                    {
                        model.IsOtherReceive = int.Parse(dataReader["IsOtherReceive"].ToString());
                    }
                    if (dataReader["Subject"] != null && dataReader["Subject"].ToString() != "")
                    {
                        model.Subject = dataReader["Subject"].ToString();
                    }
                    if (dataReader["Content"] != null && dataReader["Content"].ToString() != "")
                    {
                        model.Content = dataReader["Content"].ToString();
                    }
                    if (dataReader["TakeEffectDay"] != null && dataReader["TakeEffectDay"].ToString() != "")
                    {
                        model.TakeEffectDay = dataReader["TakeEffectDay"].ToString();
                    }
                    if (dataReader["TakeEffectStartTime"] != null && dataReader["TakeEffectStartTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the column's string form using the current culture.
                        model.TakeEffectStartTime = DateTime.Parse(dataReader["TakeEffectStartTime"].ToString());
                    }
                    if (dataReader["TakeEffectEndTime"] != null && dataReader["TakeEffectEndTime"].ToString() != "")
                    {
                        model.TakeEffectEndTime = DateTime.Parse(dataReader["TakeEffectEndTime"].ToString());
                    }

                    return model;
                }
                else
                {
                    // Callers must test for null: it comes back both when no row matches here and
                    // when GetDataReader returns null below.
                    return null;
                }
                
            }
            else
            {
                return null;
            }
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataTable GetDataTable(string condition)
        {

            StringBuilder strSql = new StringBuilder();
            // select * returns every column of the table in its defined order.
            strSql.Append("select * FROM d_warninginfo");

            // Same rule as Delete: a blank condition returns every row, and a null one throws.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            Database.MySqlRecordset myRecordset = new Database.MySqlRecordset();
            // Open runs the query over CnString, and the recordset's DataTable property is handed
            // straight back.
            myRecordset.Open(strSql.ToString(), CnString);

            return myRecordset.DataTable;

        }
		#endregion  BasicMethod
	}
}
