/*
 * Reads and writes rows of the d_chargescheme table through a MySQL connection string held on the
 * instance. Add, Update, Exists and GetModel bind typed ?-prefixed parameters. Delete, GetObject
 * and both list queries place caller-supplied condition, field or ordering text directly into the
 * SQL. CallDirection is stored as an integer but carried in the model as text, so Add and Update
 * encode it and GetModel decodes it. Every query receives CnString through MySqlExecuter,
 * MySqlDatabase or MySqlRecordset, so the connection string must be set before any method is
 * called.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.Database;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// ChargeschemeService
    /// </summary>
	public class ChargeschemeService:IChargeschemeService
	{
        #region  构造函数
        /// <summary>
        /// Backing store for CnString. It starts as an empty string and changes only through the
        /// one-argument constructor or the setter.
        /// </summary>
        private string _CnString = string.Empty;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves CnString empty, so the caller must assign CnString before invoking any query
        /// method.
        /// </summary>
        public ChargeschemeService()
        {
        }
        public ChargeschemeService(string CnString)
		{
            _CnString = CnString;
		}
        #endregion

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Chargescheme model,out string strReturn)
		{
            // strReturn is emptied here and is not assigned again in this method.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_chargescheme(");
			strSql.Append("AfterRate,TelephoneTrafficType,IsAddLocalCharge,Remark,OperatorID,CallDirection,HeadCode,TargetNum,StartDuration,StartInterval,StartRate,AfterInterval");
			strSql.Append(") values (");
            strSql.Append("?AfterRate,?TelephoneTrafficType,?IsAddLocalCharge,?Remark,?OperatorID,?CallDirection,?HeadCode,?TargetNum,?StartDuration,?StartInterval,?StartRate,?AfterInterval");
            // The insert and a select of @@IDENTITY are sent as one command text, so the scalar
            // read back is the identity value produced for this insert.
            strSql.Append(") ;select @@IDENTITY");
			// The array order must match the index assignments below, and each name must match a
			// placeholder in the VALUES list.
			MySqlParameter[] parameters = {
					new MySqlParameter("?AfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAddLocalCharge", MySqlDbType.Int32,11),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,200),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?HeadCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?TargetNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?StartInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?StartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterInterval", MySqlDbType.Int32,11)};
			// Every value passes through CommValidate.ConvertEmptyOrNull before it is bound.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IsAddLocalCharge);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			// Only the exact text 去电 yields 1. Any other CallDirection, including null, yields 0,
			// so this column always receives 1 or 0.
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection == "去电" ? 1 : 0);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.HeadCode);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TargetNum);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.StartDuration);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.StartInterval);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.AfterInterval);

            object iReturn = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null or blank scalar makes the method return 0. Otherwise the text is parsed, so a
            // scalar of 37 returns 37.
            if (iReturn != null && iReturn.ToString().Trim().Length > 0)
            {
                return int.Parse(iReturn.ToString());
            }
            else
            {
                return 0;
            }
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Chargescheme model, out string strReturn)
		{
            // strReturn starts empty, so callers always receive a non-null string.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_chargescheme set ");
            strSql.Append(" AfterRate = ?AfterRate , ");
            strSql.Append(" TelephoneTrafficType = ?TelephoneTrafficType , ");
            strSql.Append(" IsAddLocalCharge = ?IsAddLocalCharge , ");
            strSql.Append(" Remark = ?Remark , ");
            strSql.Append(" OperatorID = ?OperatorID , ");
            strSql.Append(" CallDirection = ?CallDirection , ");
            strSql.Append(" HeadCode = ?HeadCode , ");
            strSql.Append(" TargetNum = ?TargetNum , ");
            strSql.Append(" StartDuration = ?StartDuration , ");
            strSql.Append(" StartInterval = ?StartInterval , ");
            strSql.Append(" StartRate = ?StartRate , ");
            strSql.Append(" AfterInterval = ?AfterInterval  ");
			// The WHERE clause limits the update to a single ChargeSchemeID. An ID that matches no
			// row changes nothing, and rowsAffected is then 0.
			strSql.Append(" where ChargeSchemeID=?ChargeSchemeID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32,11),
					new MySqlParameter("?AfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsAddLocalCharge", MySqlDbType.Int32,11),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,200),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?HeadCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?TargetNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?StartInterval", MySqlDbType.Int32,11),
					new MySqlParameter("?StartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?AfterInterval", MySqlDbType.Int32,11)};
			// ChargeSchemeID takes index 0 here, so every other field sits one index higher than
			// in Add, for example AfterRate at 1 instead of 0.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.IsAddLocalCharge);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			// Uses the same encoding as Add: 去电 becomes 1 and any other text becomes 0.
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection == "去电" ? 1 : 0);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.HeadCode);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.TargetNum);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.StartDuration);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.StartInterval);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.AfterInterval);

			int rowsAffected = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
            if (rowsAffected != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return rowsAffected;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_chargescheme ");
            // A blank or whitespace-only condition omits the WHERE clause, so every row of
            // d_chargescheme is deleted. A null condition throws at Trim. Any other text is
            // appended verbatim and must be valid MySQL.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }


            // No parameters are passed, so any values in the condition must already be written
            // into its text.
            int rowsAffected = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rowsAffected != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			return rowsAffected;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ChargeSchemeID)
		{
			StringBuilder strSql=new StringBuilder();
			// An aggregate count returns one row even when nothing matches, so the scalar is
			// normally 0 rather than null.
			strSql.Append("select count(ChargeSchemeID) from d_chargescheme");
			strSql.Append(" where ");
			strSql.Append(" ChargeSchemeID = ?ChargeSchemeID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32)			};
			parameters[0].Value = ChargeSchemeID;

			object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
            // Any count other than 0, such as 1, yields true. A null scalar yields false.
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
		/// 获得一个字段值
		/// </summary>
		public object GetObject(string filedName, string condition)
		{
            StringBuilder strSql = new StringBuilder();
            // filedName is placed verbatim into the select list, so it can be a column name or an
            // expression such as max(ChargeSchemeID).
            strSql.AppendFormat("select {0} from d_chargescheme ", filedName);
            // The condition is not trimmed here. Only an empty string omits the WHERE clause.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Null is passed for the parameter list because all values are already in the SQL
            // text.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
		}

        /// <summary>
        /// 获得一个字段值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_chargescheme ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // When several rows match, the ordering decides which row comes first and so which
            // value the scalar reflects.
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
		public Chargescheme GetModel(int ChargeSchemeID)
		{
			StringBuilder strSql=new StringBuilder();
			// Columns are listed explicitly so that each name read from dr below is present in the
			// result.
			strSql.Append("select ChargeSchemeID, AfterRate, TelephoneTrafficType, IsAddLocalCharge, Remark, OperatorID, CallDirection, HeadCode, TargetNum, StartDuration, StartInterval, StartRate, AfterInterval  ");
			strSql.Append("  from d_chargescheme ");
			strSql.Append(" where ChargeSchemeID=?ChargeSchemeID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeSchemeID", MySqlDbType.Int32)			};
			parameters[0].Value = ChargeSchemeID;

			Chargescheme model=new Chargescheme();
            // The using block disposes the reader on both the found and not-found paths.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
			// Only the first row is read. When no row matches, the method returns null rather than
			// an empty model.
			if(dr.Read())
			{
				// A database NULL converts to an empty string, so a NULL column leaves the model's
				// default value in place. The same guard is repeated for each column below.
				if(dr["ChargeSchemeID"]!=null && dr["ChargeSchemeID"].ToString()!="")
				{
					model.ChargeSchemeID=int.Parse(dr["ChargeSchemeID"].ToString());
				}
				if(dr["AfterRate"]!=null && dr["AfterRate"].ToString()!="")
				{
					model.AfterRate=decimal.Parse(dr["AfterRate"].ToString());
				}
				if(dr["TelephoneTrafficType"]!=null && dr["TelephoneTrafficType"].ToString()!="")
				{
					model.TelephoneTrafficType=int.Parse(dr["TelephoneTrafficType"].ToString());
				}
				if(dr["IsAddLocalCharge"]!=null && dr["IsAddLocalCharge"].ToString()!="")
				{
					model.IsAddLocalCharge=int.Parse(dr["IsAddLocalCharge"].ToString());
				}
				if(dr["Remark"]!=null && dr["Remark"].ToString()!="")
				{
					model.Remark=dr["Remark"].ToString();
				}
				if(dr["OperatorID"]!=null && dr["OperatorID"].ToString()!="")
				{
					model.OperatorID=int.Parse(dr["OperatorID"].ToString());
				}
				if(dr["CallDirection"]!=null && dr["CallDirection"].ToString()!="")
				{
                    // A stored 1 maps back to 去电 and any other integer, such as 0, maps to 来电. As
                    // a result, a model saved with any text other than 去电 reads back as 来电.
                    model.CallDirection = int.Parse(dr["CallDirection"].ToString()) == 1 ? "去电" : "来电";
				}
				if(dr["HeadCode"]!=null && dr["HeadCode"].ToString()!="")
				{
					model.HeadCode=dr["HeadCode"].ToString();
				}
				if(dr["TargetNum"]!=null && dr["TargetNum"].ToString()!="")
				{
					model.TargetNum=dr["TargetNum"].ToString();
				}
				if(dr["StartDuration"]!=null && dr["StartDuration"].ToString()!="")
				{
					model.StartDuration=int.Parse(dr["StartDuration"].ToString());
				}
				if(dr["StartInterval"]!=null && dr["StartInterval"].ToString()!="")
				{
					model.StartInterval=int.Parse(dr["StartInterval"].ToString());
				}
				if(dr["StartRate"]!=null && dr["StartRate"].ToString()!="")
				{
					model.StartRate=decimal.Parse(dr["StartRate"].ToString());
				}
				if(dr["AfterInterval"]!=null && dr["AfterInterval"].ToString()!="")
				{
					model.AfterInterval=int.Parse(dr["AfterInterval"].ToString());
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
            StringBuilder strSql = new StringBuilder();
            // select * returns whatever columns the table currently has.
            strSql.Append("select * FROM d_chargescheme");

            // A blank condition returns every row. Non-blank text is appended verbatim after
            // WHERE.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // Open runs the query, and it must be called before DataTable is read.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion BasicMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTableByWhere(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner joins keep only schemes whose OperatorID has a d_Operator row and whose
            // operator's AreaCode has a d_TelephoneArea row. Each match adds Area and AreaName to
            // the scheme's columns.
            strSql.Append("select c.*,t.Area,t.AreaName from d_ChargeScheme as c inner join d_Operator as o on c.OperatorID=o.OperatorID inner join d_TelephoneArea as t on o.AreaCode=t.AreaCode");

            if (condition.Trim() != "")
            {
                // The condition can refer to the aliases c, o and t defined in the FROM clause,
                // and a blank condition returns every joined row.
                strSql.Append(" where " + condition);
            }

            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
    }
}
