/*
 * Reads and writes rows of the MySQL table d_operator, which hold an operator name, an area code,
 * integer flags, and paired start/after durations and rates for fixed-line and mobile calls in and
 * out. Each method builds its SQL in a StringBuilder and passes it, with the connection string
 * held in CnString, to the helpers MySqlExecuter, MySqlDatabase or MySqlRecordset. No method opens
 * a connection itself. Add, Update, Exists and GetModel bind values as named ?-parameters. Delete,
 * both GetObject overloads and GetDataTable append caller-supplied text directly into the
 * statement. Add and Update fill parameters from the Operator model by array index, and GetModel
 * copies reader columns back onto a new model.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

using System.Text;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// Implements IOperatorService for MySQL; it has no state other than the connection string, so
	/// one instance can serve repeated calls against the same database.
	/// </summary>
	public class OperatorService : IOperatorService
    {
        /// <summary>
        /// Backing store for CnString; it stays null after the parameterless constructor until the
        /// property is assigned.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// Every query method passes this value to the helpers, so it must hold a usable connection
        /// string before the first call.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }


        /// <summary>
        /// Leaves CnString unset; the caller must assign the property before using any method.
        /// </summary>
        public OperatorService()
        {
        }

        /// <summary>
        /// Stores the connection string that all later calls will use.
        /// </summary>
        public OperatorService(string  CnString)
        {
            _CnString = CnString;
        }

		
		/// <summary>
		/// Inserts one operator row and returns the new row's identity, or 0 when the scalar comes
		/// back null or blank.
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn)
		{
            // Add never writes anything else to strReturn, so callers always receive an empty
            // string here.
            strReturn = string.Empty;
			
	
			StringBuilder strSql=new StringBuilder();
			// The column list and the placeholder list below must stay in the same order and count
			// (21 each); OperatorID is left out so the database assigns it.
			strSql.Append("insert into d_operator(");		
			strSql.Append("CallInAfterDuration,CallInAfterRate,IsFixPhoneCallIn,MobileCallOutStartDuration,MobileCallOutStartRate,MobileCallOutAfterDuration,MobileCallOutAfterRate,MobileCallInStartDuration,MobileCallInStartRate,MobileCallInAfterDuration,OperatorName,MobileCallInAfterRate,IsMobileCallIn,IsDefault,AreaCode,CallOutStartDuration,CallOutStartRate,CallOutAfterDuration,CallOutAfterRate,CallInStartDuration,CallInStartRate");            
			strSql.Append(") values (");
			strSql.Append("?CallInAfterDuration,?CallInAfterRate,?IsFixPhoneCallIn,?MobileCallOutStartDuration,?MobileCallOutStartRate,?MobileCallOutAfterDuration,?MobileCallOutAfterRate,?MobileCallInStartDuration,?MobileCallInStartRate,?MobileCallInAfterDuration,?OperatorName,?MobileCallInAfterRate,?IsMobileCallIn,?IsDefault,?AreaCode,?CallOutStartDuration,?CallOutStartRate,?CallOutAfterDuration,?CallOutAfterRate,?CallInStartDuration,?CallInStartRate");            
			// The trailing select @@IDENTITY runs in the same batch, so the scalar read below is
			// the id generated by this insert.
			strSql.Append(") ;select @@IDENTITY");;
						
			
					
			// Sizes are hints only: 11 for Int32, 9 for Decimal and 50 for the VarChar name and
			// area code.
			MySqlParameter[] parameters = {
					            new MySqlParameter("?CallInAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallInAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?IsFixPhoneCallIn", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallOutAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallInStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallInStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallInAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
            new MySqlParameter("?MobileCallInAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?IsMobileCallIn", MySqlDbType.Int32,11),
            new MySqlParameter("?IsDefault", MySqlDbType.Int32,11),
            new MySqlParameter("?AreaCode", MySqlDbType.VarChar,50),
            new MySqlParameter("?CallOutStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallOutStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?CallOutAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallOutAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?CallInStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallInStartRate", MySqlDbType.Decimal,9)};
						            // Values are assigned by array index, so each index must match
						            // the name at that position above; here index 10 is
						            // ?OperatorName.
						            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterDuration);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IsFixPhoneCallIn);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartDuration);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartRate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterDuration);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterRate);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInStartDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInStartRate);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterDuration);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.OperatorName);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterRate);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IsMobileCallIn);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsDefault);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.AreaCode);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartDuration);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterDuration);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartDuration);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartRate);

            			
			// The result is the first value of the batch's result, which here is the identity from
			// the select.
			object obj = MySqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters); 
            // A string such as "42" parses to 42; a null or whitespace-only result makes the
            // method return 0.
            if (obj != null && obj.ToString().Trim().Length > 0)
            {
                return int.Parse(obj.ToString());
            }
            else
                return 0;

		}
		
		
		/// <summary>
		/// Rewrites every column of one operator row, matched by OperatorID, and returns the count
		/// produced by MySqlExecuter.ExecuteSQL.
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Operator model,  out string strReturn) 		{
            // Stays empty unless the count check below assigns an exception message.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_operator set ");
			strSql.Append(" CallInAfterDuration = ?CallInAfterDuration , ");
			strSql.Append(" CallInAfterRate = ?CallInAfterRate , ");
			strSql.Append(" IsFixPhoneCallIn = ?IsFixPhoneCallIn , ");
			strSql.Append(" MobileCallOutStartDuration = ?MobileCallOutStartDuration , ");
			strSql.Append(" MobileCallOutStartRate = ?MobileCallOutStartRate , ");
			strSql.Append(" MobileCallOutAfterDuration = ?MobileCallOutAfterDuration , ");
			strSql.Append(" MobileCallOutAfterRate = ?MobileCallOutAfterRate , ");
			strSql.Append(" MobileCallInStartDuration = ?MobileCallInStartDuration , ");
			strSql.Append(" MobileCallInStartRate = ?MobileCallInStartRate , ");
			strSql.Append(" MobileCallInAfterDuration = ?MobileCallInAfterDuration , ");
			strSql.Append(" OperatorName = ?OperatorName , ");
			strSql.Append(" MobileCallInAfterRate = ?MobileCallInAfterRate , ");
			strSql.Append(" IsMobileCallIn = ?IsMobileCallIn , ");
			strSql.Append(" IsDefault = ?IsDefault , ");
			strSql.Append(" AreaCode = ?AreaCode , ");
			strSql.Append(" CallOutStartDuration = ?CallOutStartDuration , ");
			strSql.Append(" CallOutStartRate = ?CallOutStartRate , ");
			strSql.Append(" CallOutAfterDuration = ?CallOutAfterDuration , ");
			strSql.Append(" CallOutAfterRate = ?CallOutAfterRate , ");
			strSql.Append(" CallInStartDuration = ?CallInStartDuration , ");
			strSql.Append(" CallInStartRate = ?CallInStartRate  ");			
			// Because of IsDefault=0, a row whose IsDefault is nonzero matches nothing and is left
			// unchanged, even when its OperatorID matches.
			strSql.Append(" where OperatorID=?OperatorID AND IsDefault=0 ");
			
						
			// ?OperatorID is first here, so every other parameter sits one index later than in
			// Add.
			MySqlParameter[] parameters = {
					            new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
            new MySqlParameter("?CallInAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallInAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?IsFixPhoneCallIn", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallOutAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallOutAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallInStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?MobileCallInStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?MobileCallInAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
            new MySqlParameter("?MobileCallInAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?IsMobileCallIn", MySqlDbType.Int32,11),
            new MySqlParameter("?IsDefault", MySqlDbType.Int32,11),
            new MySqlParameter("?AreaCode", MySqlDbType.VarChar,50),
            new MySqlParameter("?CallOutStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallOutStartRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?CallOutAfterDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallOutAfterRate", MySqlDbType.Decimal,9),
            new MySqlParameter("?CallInStartDuration", MySqlDbType.Int32,11),
            new MySqlParameter("?CallInStartRate", MySqlDbType.Decimal,9)};
						            // The index shift shows here: OperatorName is parameters[11]
						            // in this method but parameters[10] in Add.
						            parameters[0].Value =  CommValidate.ConvertEmptyOrNull(model.OperatorID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterDuration);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.IsFixPhoneCallIn);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartDuration);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartRate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterDuration);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterRate);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInStartDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInStartRate);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterDuration);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.OperatorName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterRate);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsMobileCallIn);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsDefault);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.AreaCode);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartDuration);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterDuration);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartDuration);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartRate);

            			
			// ExecuteSQL takes the connection string first, then the SQL, then the bound
			// parameters.
			int iCount=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters); 
			
            //操作出错
            if (iCount != 0)
            {
                // A nonzero count is treated as an error, so strReturn takes the message of
                // MySqlExecuter.LastException; the same count is still returned to the caller.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iCount;
		}
		
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn) 		{
            // Delete is handed a raw SQL fragment, not an id, so any predicate on d_operator can
            // be used.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_operator ");
			// A null condition throws NullReferenceException at Trim. An empty or whitespace-only
			// condition adds no where clause, so the delete covers the whole table.
			if(condition.Trim()!="")
			{
				// The condition is appended verbatim after " where ", for example "OperatorID =
				// 5".
				strSql.Append(" where "+condition);
			}
			
			// This call has no parameter array, so the condition must carry literal values and
			// cannot use ?-placeholders.
			int iCount=MySqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            //操作出错
            if (iCount != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
			
			// The value returned follows the same nonzero-as-error handling as in Update.
			return iCount;
		}
		
		
		/// <summary>
		/// 检查字段值是否存在
		/// </summary>
		public bool Exists(int OperatorID
			)
		{
			// Counts rows matching the id, so the result is a single number rather than a row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(OperatorID) from d_operator");
			strSql.Append(" where ");
						strSql.Append(" OperatorID = ?OperatorID  ");
						

			// No size is given for this parameter, unlike those in Add and Update.
			MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
			parameters[0].Value = OperatorID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Returns true when the count's text is anything but "0", so a count of 1 gives true.
            // A null scalar gives false.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;

		}
		
		
		/// <summary>
		/// 得到一个指定字段的对象
		/// </summary>
        public object GetObject(string filedName, string condition)
		{
			// filedName is placed into the select list as written, so it can be a column name or
			// any expression valid in a select list.
			StringBuilder strSql=new StringBuilder();
            strSql.AppendFormat("select {0} from d_operator ", filedName);
			// A null condition throws NullReferenceException here. The length is not trimmed, so a
			// string of spaces still adds " where ".
			if(condition.Length > 0)
			{
                strSql.Append(" where ");
				strSql.Append(condition);
			}
            // Null is passed for the parameters because the condition already holds literal
            // values; the scalar is returned untyped and the caller must cast it.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null); 	
		}
        /// <summary>
        /// 得到一个指定字段的对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload, but with an optional ordering that is applied
            // before the scalar is taken.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operator ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField is appended raw after ORDER BY, so it may include a direction, for
            // example "OperatorID DESC". An empty string adds no ordering, and null throws
            // NullReferenceException.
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
        public TELSALIA.BillCommon.Models.DataModel.Operator GetModel(int OperatorID)
        {
            
            // The columns are selected by name, and the reader below looks each one up by these
            // same names, so renaming a column must be done in both places.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select OperatorID, CallInAfterDuration, CallInAfterRate, IsFixPhoneCallIn, MobileCallOutStartDuration, MobileCallOutStartRate, MobileCallOutAfterDuration, MobileCallOutAfterRate, MobileCallInStartDuration, MobileCallInStartRate, MobileCallInAfterDuration, OperatorName, MobileCallInAfterRate, IsMobileCallIn, IsDefault, AreaCode, CallOutStartDuration, CallOutStartRate, CallOutAfterDuration, CallOutAfterRate, CallInStartDuration, CallInStartRate  ");
            strSql.Append("  from d_operator ");
            strSql.Append(" where OperatorID=?OperatorID");
            // The id is bound as a parameter, unlike the string conditions used elsewhere in this
            // class.
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
            parameters[0].Value = OperatorID;

            // The model is created before the query runs, but it is only returned when a row is
            // found.
            TELSALIA.BillCommon.Models.DataModel.Operator model = new TELSALIA.BillCommon.Models.DataModel.Operator();
            // GetDataReader takes the SQL first and the connection string second, the reverse of
            // MySqlExecuter's argument order. The using block disposes the reader on both return
            // paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {

            // Only the first row is read; OperatorID is expected to identify at most one row.
            if (dataReader.Read())
            {

                // A SQL NULL comes back as DBNull, whose ToString is "", so NULL columns are
                // skipped and the model property keeps its default value.
                if (dataReader["OperatorID"] != null && dataReader["OperatorID"].ToString()!="")
                {
                    model.OperatorID = int.Parse(dataReader["OperatorID"].ToString());
                }
                if (dataReader["CallInAfterDuration"] != null && dataReader["CallInAfterDuration"].ToString()!="")
                {
                    model.CallInAfterDuration = int.Parse(dataReader["CallInAfterDuration"].ToString());
                }
                if (dataReader["CallInAfterRate"] != null && dataReader["CallInAfterRate"].ToString()!="")
                {
                    model.CallInAfterRate = decimal.Parse(dataReader["CallInAfterRate"].ToString());
                }
                if (dataReader["IsFixPhoneCallIn"] != null && dataReader["IsFixPhoneCallIn"].ToString()!="")
                {
                    model.IsFixPhoneCallIn = int.Parse(dataReader["IsFixPhoneCallIn"].ToString());
                }
                if (dataReader["MobileCallOutStartDuration"] != null && dataReader["MobileCallOutStartDuration"].ToString()!="")
                {
                    model.MobileCallOutStartDuration = int.Parse(dataReader["MobileCallOutStartDuration"].ToString());
                }
                if (dataReader["MobileCallOutStartRate"] != null && dataReader["MobileCallOutStartRate"].ToString()!="")
                {
                    model.MobileCallOutStartRate = decimal.Parse(dataReader["MobileCallOutStartRate"].ToString());
                }
                if (dataReader["MobileCallOutAfterDuration"] != null && dataReader["MobileCallOutAfterDuration"].ToString()!="")
                {
                    model.MobileCallOutAfterDuration = int.Parse(dataReader["MobileCallOutAfterDuration"].ToString());
                }
                if (dataReader["MobileCallOutAfterRate"] != null && dataReader["MobileCallOutAfterRate"].ToString()!="")
                {
                    model.MobileCallOutAfterRate = decimal.Parse(dataReader["MobileCallOutAfterRate"].ToString());
                }
                if (dataReader["MobileCallInStartDuration"] != null && dataReader["MobileCallInStartDuration"].ToString()!="")
                {
                    model.MobileCallInStartDuration = int.Parse(dataReader["MobileCallInStartDuration"].ToString());
                }
                if (dataReader["MobileCallInStartRate"] != null && dataReader["MobileCallInStartRate"].ToString()!="")
                {
                    model.MobileCallInStartRate = decimal.Parse(dataReader["MobileCallInStartRate"].ToString());
                }
                if (dataReader["MobileCallInAfterDuration"] != null && dataReader["MobileCallInAfterDuration"].ToString()!="")
                {
                    model.MobileCallInAfterDuration = int.Parse(dataReader["MobileCallInAfterDuration"].ToString());
                }
                // OperatorName and AreaCode are copied as strings with no parsing. Numeric columns
                // use int.Parse or decimal.Parse on the text form of the value.
                if (dataReader["OperatorName"] != null && dataReader["OperatorName"].ToString()!="")
                {
                    model.OperatorName = dataReader["OperatorName"].ToString();
                }
                if (dataReader["MobileCallInAfterRate"] != null && dataReader["MobileCallInAfterRate"].ToString()!="")
                {
                    model.MobileCallInAfterRate = decimal.Parse(dataReader["MobileCallInAfterRate"].ToString());
                }
                if (dataReader["IsMobileCallIn"] != null && dataReader["IsMobileCallIn"].ToString()!="")
                {
                    model.IsMobileCallIn = int.Parse(dataReader["IsMobileCallIn"].ToString());
                }
                if (dataReader["IsDefault"] != null && dataReader["IsDefault"].ToString()!="")
                {
                    model.IsDefault = int.Parse(dataReader["IsDefault"].ToString());
                }
                if (dataReader["AreaCode"] != null && dataReader["AreaCode"].ToString()!="")
                {
                    model.AreaCode = dataReader["AreaCode"].ToString();
                }
                if (dataReader["CallOutStartDuration"] != null && dataReader["CallOutStartDuration"].ToString()!="")
                {
                    model.CallOutStartDuration = int.Parse(dataReader["CallOutStartDuration"].ToString());
                }
                if (dataReader["CallOutStartRate"] != null && dataReader["CallOutStartRate"].ToString()!="")
                {
                    model.CallOutStartRate = decimal.Parse(dataReader["CallOutStartRate"].ToString());
                }
                if (dataReader["CallOutAfterDuration"] != null && dataReader["CallOutAfterDuration"].ToString()!="")
                {
                    model.CallOutAfterDuration = int.Parse(dataReader["CallOutAfterDuration"].ToString());
                }
                if (dataReader["CallOutAfterRate"] != null && dataReader["CallOutAfterRate"].ToString()!="")
                {
                    model.CallOutAfterRate = decimal.Parse(dataReader["CallOutAfterRate"].ToString());
                }
                if (dataReader["CallInStartDuration"] != null && dataReader["CallInStartDuration"].ToString()!="")
                {
                    model.CallInStartDuration = int.Parse(dataReader["CallInStartDuration"].ToString());
                }
                if (dataReader["CallInStartRate"] != null && dataReader["CallInStartRate"].ToString()!="")
                {
                    model.CallInStartRate = decimal.Parse(dataReader["CallInStartRate"].ToString());
                }

                // Returns the filled model from inside the using block, so the reader is disposed
                // before the caller receives it.
                return model;
            }
            else
            {
                // A missing id gives null, so callers must check for null before using the result.
                return null;
            }
            }
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
			// Returns all matching rows as a DataTable and uses no parameters.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_operator");
			// Null throws NullReferenceException at Trim. An empty or whitespace-only condition
			// returns every row of d_operator.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
			// The fixed ascending OperatorID order is appended after the condition, so the
			// condition must not contain its own ORDER BY.
			strSql.Append(" order by OperatorID");
            // MySqlRecordset runs the query through Open, and the result is then read from its
            // DataTable property; that property is only read after Open has been called.
            MySqlRecordset mysqlRecordset = new MySqlRecordset();
            mysqlRecordset.Open(strSql.ToString(), CnString);
            return mysqlRecordset.DataTable;
        }		
		
	}
}
