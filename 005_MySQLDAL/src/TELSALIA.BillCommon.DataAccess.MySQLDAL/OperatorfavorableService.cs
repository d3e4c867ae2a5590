/*
 * Reads and writes rows of the d_operatorfavorable table, whose columns are an ID, a favorable
 * type, an operator ID, a start and end date, four call-out and call-in rates and an IsCallIn
 * flag. Each method builds one SQL statement in a StringBuilder and passes it, with the stored
 * connection string, to the Database helpers. Add and Update bind named parameters taken from an
 * Operatorfavorable model, while Delete, GetObject and GetDataTable append caller-supplied SQL
 * fragments directly to the text. Add, Update and Delete report failure through a nonzero result
 * plus the message of the executer's LastException; the read methods map rows back to a model, a
 * single value or a table. Every call relies on CnString being set first.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using MySql.Data.MySqlClient;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 运营商优惠类
    /// </summary>
    public class OperatorfavorableService: IOperatorfavorableService
    {
        #region 私有变量
        /// <summary>
        /// Connection string shared by every method; it is passed unchanged to each Database helper
        /// call and is not checked here.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 连接语句
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #endregion

        #region  构造函数
        /// <summary>
        /// Leaves the connection string null, so CnString has to be assigned before any query
        /// method runs.
        /// </summary>
        public OperatorfavorableService()
        {       
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString">连接语句</param>
        public OperatorfavorableService(string CnString)
        {
            _CnString = CnString;
        }

        #endregion

        #region  BasicMethod

        #region  ExistsMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">Operatorfavorable实体</param>
        /// <param name="strReturn">错误提示</param>
        /// <returns></returns>
        public int Add(Operatorfavorable model, out string strReturn)
        {
            // Cleared first so callers see an empty message whenever the insert returns a zero
            // result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_operatorfavorable(");
            strSql.Append("FavorableType,OperatorID,StartDate,EndDate,CallOutStartRate,CallOutAfterRate,CallInStartRate,CallInAfterRate,IsCallIn");
            strSql.Append(") values (");
            // Placeholders use the ?name form and must match the names in the parameter array
            // below; the nine values are then assigned by index, so adding a column means changing
            // the column list, the placeholder list, the array and the index assignments together.
            strSql.Append("?FavorableType,?OperatorID,?StartDate,?EndDate,?CallOutStartRate,?CallOutAfterRate,?CallInStartRate,?CallInAfterRate,?IsCallIn");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?FavorableType", MySqlDbType.Int32,11),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
					new MySqlParameter("?StartDate", MySqlDbType.DateTime),
					new MySqlParameter("?EndDate", MySqlDbType.DateTime),
					new MySqlParameter("?CallOutStartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallOutAfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallInStartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallInAfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?IsCallIn", MySqlDbType.Int32,11)};
            // Each model value goes through CommValidate.ConvertEmptyOrNull before binding;
            // OperatorFavorableID is not among the inserted columns.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.FavorableType);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.StartDate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EndDate);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartRate);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);

            // The executer's return code becomes this method's result: zero is treated as success,
            // and any other value makes the method copy the message of
            // Database.MySqlExecuter.LastException into strReturn.
            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }

            return result;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Operatorfavorable实体</param>
        /// <param name="strReturn">错误提示</param>
        /// <returns></returns>
        public int Update(Operatorfavorable model, out string strReturn)
        {
            // Cleared first, as in Add, so a zero result leaves an empty message.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_operatorfavorable set ");
            strSql.Append(" FavorableType = ?FavorableType , ");
            strSql.Append(" OperatorID = ?OperatorID , ");
            strSql.Append(" StartDate = ?StartDate , ");
            strSql.Append(" EndDate = ?EndDate , ");
            strSql.Append(" CallOutStartRate = ?CallOutStartRate , ");
            strSql.Append(" CallOutAfterRate = ?CallOutAfterRate , ");
            strSql.Append(" CallInStartRate = ?CallInStartRate , ");
            strSql.Append(" CallInAfterRate = ?CallInAfterRate , ");
            strSql.Append(" IsCallIn = ?IsCallIn  ");
            // Only the row whose key equals model.OperatorFavorableID is changed, but all nine
            // other columns are overwritten, so fields left unset on the model are written as
            // well.
            strSql.Append(" where OperatorFavorableID=?OperatorFavorableID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorFavorableID", MySqlDbType.Int32,11),
					new MySqlParameter("?FavorableType", MySqlDbType.Int32,11),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
					new MySqlParameter("?StartDate", MySqlDbType.DateTime),
					new MySqlParameter("?EndDate", MySqlDbType.DateTime),
					new MySqlParameter("?CallOutStartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallOutAfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallInStartRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?CallInAfterRate", MySqlDbType.Decimal,9),
					new MySqlParameter("?IsCallIn", MySqlDbType.Int32,11)};
            // The key sits at index 0 here although it is last in the SQL text; parameters are
            // bound by name, so only the index-to-value pairing below has to match the array.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperatorFavorableID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.FavorableType);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.StartDate);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.EndDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallInStartRate);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);

            // Same result convention as Add: zero is success, anything else fills strReturn from
            // LastException.
            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }

            return result;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <param name="strReturn">错误提示</param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_operatorfavorable ");
            // Trim treats blank input as empty, so an empty or whitespace-only condition omits the
            // where clause and the statement deletes every row of the table; a null condition
            // throws a NullReferenceException on Trim.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL appended as it stands and no parameters are sent, so
                // any values must already be written into the string by the caller.
                strSql.Append(" where " + condition);
            }

            // Uses the ExecuteSQL overload without parameters, with the same zero-means-success
            // handling as Add.
            int result = Database.MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = Database.MySqlExecuter.LastException.Message;
            }

            return result;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="OperatorFavorableID">运营商优惠 ID</param>		
        /// <returns></returns>
        public bool Exists(int OperatorFavorableID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(OperatorFavorableID) from d_operatorfavorable");
            strSql.Append(" where ");
            strSql.Append(" OperatorFavorableID = ?OperatorFavorableID  ");
            MySqlParameter[] parameters ={
					new MySqlParameter("?OperatorFavorableID", MySqlDbType.Int32)};
            parameters[0].Value = OperatorFavorableID;

            // The count comes back as an object; the result is true only when it is not null and
            // its text is not "0", so a count of 1 gives "1" and returns true, while no matching
            // row gives "0" and returns false.
            object obj = Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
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
        /// 根据条件获得单个值
        /// </summary>
        /// <param name="filedName">列明</param>
        /// <param name="condition">条件Sql</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted as SQL text, so it can be a single column, a column list or an
            // expression such as max(EndDate).
            strSql.AppendFormat("select {0} from d_operatorfavorable ", filedName);
            // Length is checked without trimming, so only a truly empty string skips the where
            // clause; a null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // The cast on null selects the ExecuteScalar overload that takes a parameter array.
            return Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);
        }


        /// <summary>
        /// 根据条件获得单个值
        /// </summary>
        /// <param name="filedName">列明</param>
        /// <param name="condition">条件Sql</param>
        /// <param name="orderField">排序条件</param>
        /// <returns></returns> 
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operatorfavorable ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField is appended after any where clause and decides which row comes first in
            // the result set; for example "EndDate desc" puts the latest end date first.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return Database.MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="OperatorFavorableID">运营商优惠 ID</param>		
        /// <returns>Operatorfavorable实体</returns>
        public Operatorfavorable GetModel(int OperatorFavorableID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select OperatorFavorableID, FavorableType, OperatorID, StartDate, EndDate, CallOutStartRate, CallOutAfterRate, CallInStartRate, CallInAfterRate, IsCallIn  ");
            strSql.Append("  from d_operatorfavorable ");
            strSql.Append(" where OperatorFavorableID=?OperatorFavorableID");
            MySqlParameter[] parameters ={
					new MySqlParameter("?OperatorFavorableID", MySqlDbType.Int32)};
            parameters[0].Value = OperatorFavorableID;

            // The model is created before the query but returned only when a row is found; with no
            // match the method returns null instead.
            Operatorfavorable model = new Operatorfavorable();
            // GetDataReader takes the SQL text before the connection string, the reverse of the
            // executer calls; the using block disposes the reader on both return paths inside it.
            using (MySqlDataReader dataReader = Database.MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                // Each column is checked for null and for an empty text form; a SQL NULL arrives
                // as DBNull, whose ToString is empty, so that property keeps its default instead
                // of failing in Parse.
                if (dataReader["OperatorFavorableID"] != null && dataReader["OperatorFavorableID"].ToString() != "")
                {
                    // Values are converted to text and parsed back, so an int 42 becomes "42" and
                    // then 42 again; the DateTime and decimal conversions below both use the
                    // current culture on each side.
                    model.OperatorFavorableID = int.Parse(dataReader["OperatorFavorableID"].ToString());
                }
                if (dataReader["FavorableType"] != null && dataReader["FavorableType"].ToString() != "")
                {
                    model.FavorableType = int.Parse(dataReader["FavorableType"].ToString());
                }
                if (dataReader["OperatorID"] != null && dataReader["OperatorID"].ToString() != "")
                {
                    model.OperatorID = int.Parse(dataReader["OperatorID"].ToString());
                }
                if (dataReader["StartDate"] != null && dataReader["StartDate"].ToString() != "")
                {
                    model.StartDate = DateTime.Parse(dataReader["StartDate"].ToString());
                }
                if (dataReader["EndDate"] != null && dataReader["EndDate"].ToString() != "")
                {
                    model.EndDate = DateTime.Parse(dataReader["EndDate"].ToString());
                }
                if (dataReader["CallOutStartRate"] != null && dataReader["CallOutStartRate"].ToString() != "")
                {
                    model.CallOutStartRate = decimal.Parse(dataReader["CallOutStartRate"].ToString());
                }
                if (dataReader["CallOutAfterRate"] != null && dataReader["CallOutAfterRate"].ToString() != "")
                {
                    model.CallOutAfterRate = decimal.Parse(dataReader["CallOutAfterRate"].ToString());
                }
                if (dataReader["CallInStartRate"] != null && dataReader["CallInStartRate"].ToString() != "")
                {
                    model.CallInStartRate = decimal.Parse(dataReader["CallInStartRate"].ToString());
                }
                if (dataReader["CallInAfterRate"] != null && dataReader["CallInAfterRate"].ToString() != "")
                {
                    model.CallInAfterRate = decimal.Parse(dataReader["CallInAfterRate"].ToString());
                }
                if (dataReader["IsCallIn"] != null && dataReader["IsCallIn"].ToString() != "")
                {
                    model.IsCallIn = int.Parse(dataReader["IsCallIn"].ToString());
                }

                // Only the first row is read; the where clause filters on the key.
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
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // select * returns every column in table order, so the DataTable's columns follow the
            // table definition rather than the fixed list used by GetModel.
            strSql.Append("select * FROM d_operatorfavorable");
            // An empty or whitespace-only condition returns the whole table; a null condition
            // throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // The recordset is opened with the SQL first and the connection string second, and its
            // DataTable property is returned directly to the caller.
            Database.MySqlRecordset recordSet = new Database.MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
