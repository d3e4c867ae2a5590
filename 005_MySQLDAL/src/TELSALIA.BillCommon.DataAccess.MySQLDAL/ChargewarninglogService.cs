/*
 * Reads and writes rows of the MySQL table d_chargewarninglog and maps them to and from the
 * Chargewarninglog model. Each method builds its SQL text and passes it, with the connection
 * string held in CnString, to one of three helpers: MySqlExecuter for statements and scalar
 * queries, MySqlDatabase.GetDataReader for the single-row read, and MySqlRecordset for table
 * results. Add, Update, Exists and GetModel bind values through named ?-parameters. The condition,
 * field, order and set arguments of the other methods are placed into the SQL text exactly as
 * given. Add, Update and Delete return the helper's result and also fill an out string from
 * MySqlExecuter.LastException whenever that result is not 0. CnString must hold a connection
 * string before any method is called.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data.Odbc;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IChargewarninglogService; its only state is the connection string, so one
    /// instance can serve repeated calls against the same database.
    /// </summary>
    public class ChargewarninglogService : IChargewarninglogService
    {
        /// <summary>
        /// Backing field for CnString; it stays null until it is set through the constructor or the
        /// property.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        #region 构造函数
        /// <summary>
        /// Leaves the connection string null, so CnString must be assigned before any data method
        /// runs, because every method hands it to a helper.
        /// </summary>
        public ChargewarninglogService()
        {

        }
        /// <summary>
        /// Stores the connection string that every method below passes to MySqlExecuter,
        /// MySqlDatabase or MySqlRecordset.
        /// </summary>
        public ChargewarninglogService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

        #region  成员方法


        #region 增加一条数据
        /// <summary>
        ///  增加一条数据
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="strReturn">返回错误信息</param>
        public int Add(Chargewarninglog model, out string strReturn)
        {
            // Cleared first, so a caller reads an empty message whenever the insert result is 0.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // ChargeWarningLogID is left out of the column list, so the new row's key comes from
            // the table's own definition and not from the model.
            strSql.Append("insert into d_chargewarninglog(");
            strSql.Append("ExcessCharge,SendTime,ExamineUser,ExamineContent,Receiver,LimitObject,LimitType,ExtensionNum,EmployeeName,DepartmentName,PhoneLimit,RealityCharge");
            strSql.Append(",ReceiveEmail,IsSend,CallRecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
            strSql.Append("?ExcessCharge,?SendTime,?ExamineUser,?ExamineContent,?Receiver,?LimitObject,?LimitType,?ExtensionNum,?EmployeeName,?DepartmentName,?PhoneLimit,?RealityCharge");
            strSql.Append(",?ReceiveEmail,?IsSend,?CallRecordID,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel) ");

            // The Value assignments below address these parameters by array index, so element n
            // here must stay the same column as index n there. The sizes, such as 9 for decimals
            // and 50, 200 or 400 for varchars, are declared per parameter.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExcessCharge", MySqlDbType.Decimal, 9),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar, 50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar, 200),
					new MySqlParameter("?LimitObject", MySqlDbType.Int32, 11),
					new MySqlParameter("?LimitType", MySqlDbType.Int32, 11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar, 50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar, 50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar, 50),
					new MySqlParameter("?PhoneLimit", MySqlDbType.Decimal, 9),
					new MySqlParameter("?RealityCharge", MySqlDbType.Decimal, 9),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar, 400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32, 11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32, 11),
					new MySqlParameter("?UploadState", MySqlDbType.Int32, 11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar, 50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar, 50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar, 50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar, 50)
                          };
            // Every model value passes through CommValidate.ConvertEmptyOrNull before it is bound,
            // and the same pattern repeats for all twenty columns.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExcessCharge);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.LimitObject);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.LimitType);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PhoneLimit);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.RealityCharge);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // The -1 start value is replaced at once by the result of ExecuteSQL.
            int obj = -1;
            obj = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any result other than 0 is treated as a failure, and the message of the exception
            // last recorded by MySqlExecuter is copied into strReturn. The raw result is still
            // returned to the caller either way.
            if (obj != 0)
                strReturn = Database.MySqlExecuter.LastException.Message;
            return obj;
        }
        #endregion

        #region 更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="strReturn">返回错误信息</param>
        public int Update(Chargewarninglog model, out string strReturn)
        {
            // Cleared first, as in Add, so the message is empty unless the result is non-zero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Every column except the key is overwritten, so a property the caller left unset
            // still writes whatever ConvertEmptyOrNull makes of its current value.
            strSql.Append("update d_chargewarninglog set ");
            strSql.Append(" ExcessCharge = ?ExcessCharge , ");
            strSql.Append(" SendTime = ?SendTime , ");
            strSql.Append(" ExamineUser = ?ExamineUser , ");
            strSql.Append(" ExamineContent = ?ExamineContent , ");
            strSql.Append(" Receiver = ?Receiver , ");
            strSql.Append(" LimitObject = ?LimitObject , ");
            strSql.Append(" LimitType = ?LimitType , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" PhoneLimit = ?PhoneLimit , ");
            strSql.Append(" RealityCharge = ?RealityCharge , ");
            strSql.Append(" ReceiveEmail = ?ReceiveEmail , ");
            strSql.Append(" IsSend = ?IsSend , ");
            strSql.Append(" CallRecordID = ?CallRecordID , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
            // Only the row whose key equals model.ChargeWarningLogID changes; a key that matches
            // no row changes nothing.
            strSql.Append(" where ChargeWarningLogID=?ChargeWarningLogID ");
            // The key parameter comes first in this array but last in the SQL text. MySQL
            // parameters bind by name, so only the indices used in the Value assignments below
            // have to agree with this order.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeWarningLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExcessCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,200),
					new MySqlParameter("?LimitObject", MySqlDbType.Int32,11),
					new MySqlParameter("?LimitType", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PhoneLimit", MySqlDbType.Decimal,9),
					new MySqlParameter("?RealityCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar,400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
            // Because element 0 holds the key, every other index here is one higher than the same
            // column's index in Add.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeWarningLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExcessCharge);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.LimitObject);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.LimitType);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PhoneLimit);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.RealityCharge);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            int obj = -1;
            obj = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Same failure rule as Add: a non-zero result copies MySqlExecuter.LastException's
            // message into strReturn.
            if (obj != 0)
                strReturn = Database.MySqlExecuter.LastException.Message;
            return obj;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="strReturn">返回错误信息</param>
        public int Delete(string condition, out string strReturn)
        {
            // Cleared first, so the message stays empty when the delete result is 0.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_chargewarninglog ");
            // A condition that is blank after trimming adds no where clause, so the delete then
            // removes every row in the table. A null condition throws at Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                // The condition text goes into the statement unchanged, so it must be a valid
                // MySQL predicate on this table's columns, for example "IsSend = 1".
                strSql.Append(" where " + condition + "");
            }
            int obj = -1;
            obj = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (obj != 0)
                strReturn = Database.MySqlExecuter.LastException.Message;
            return obj;
        }
        #endregion

        #region   是否存在
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(int ChargeWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows with the given key instead of reading them, so the query returns a
            // single value.
            strSql.Append("select count(ChargeWarningLogID) from d_chargewarninglog");
            strSql.Append(" where ");
            strSql.Append(" ChargeWarningLogID = ?ChargeWarningLogID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeWarningLogID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeWarningLogID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or the text "0" gives false; any other value, such as "1", gives true.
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

        #region 查询字段
        /// <summary>
        /// 查询字段
        /// </summary>
        /// <param name="filedName">查询列名</param>
        /// <param name="condition">查询条件</param>
        /// <returns>object</returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes straight into the select list, so it can be one column or any
            // expression MySQL accepts there, such as "max(SendTime)".
            strSql.AppendFormat("select {0} from d_chargewarninglog ", filedName);
            // The length is tested without trimming, and a null condition throws here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Returns whatever MySqlExecuter.ExecuteScalar yields for the query, untyped, so the
            // caller converts it.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 查询 带排序
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Built the same way as the two-argument overload, with an optional ORDER BY added
            // last, because SQL requires ORDER BY to follow WHERE.
            strSql.AppendFormat("select {0} from d_chargewarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // An empty orderField adds no sorting; a null one throws here.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        #endregion

        #region 获取一個对象实体
        /// <summary>
        /// 获取一個对象实体
        /// </summary>
        public Chargewarninglog GetModel(int ChargeWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column name the reader reads below must appear in this list, because the
            // reader only holds selected columns.
            strSql.Append("select ChargeWarningLogID, ExcessCharge, SendTime, ExamineUser, ExamineContent, Receiver, LimitObject, LimitType, ExtensionNum, EmployeeName, DepartmentName, PhoneLimit, RealityCharge ,ReceiveEmail ,IsSend ,CallRecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_chargewarninglog ");
            strSql.Append(" where ChargeWarningLogID=?ChargeWarningLogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeWarningLogID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeWarningLogID;

            // Created before the read, but returned only when a row is found; otherwise the method
            // returns null instead.
            Chargewarninglog model = new Chargewarninglog();
            // The using block disposes the reader on both return paths. This helper takes the SQL
            // first and the connection string second, the opposite order from MySqlExecuter.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            // Only the first row the reader returns is mapped.
            if (dr.Read())
            {
                // A NULL column comes back as DBNull, whose ToString is an empty string, so the
                // empty test skips it and the property keeps its default. The same test guards
                // every column below.
                if (dr["ChargeWarningLogID"] != null && dr["ChargeWarningLogID"].ToString() != "")
                {
                    model.ChargeWarningLogID = int.Parse(dr["ChargeWarningLogID"].ToString());
                }
                if (dr["ExcessCharge"] != null && dr["ExcessCharge"].ToString() != "")
                {
                    // Numbers go through their text form and are parsed back; for example a stored
                    // 12.50 becomes "12.50" and then the decimal 12.50.
                    model.ExcessCharge = decimal.Parse(dr["ExcessCharge"].ToString());
                }
                if (dr["SendTime"] != null && dr["SendTime"].ToString() != "")
                {
                    // SendTime is parsed back from its text form in the same way.
                    model.SendTime = DateTime.Parse(dr["SendTime"].ToString());
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["Receiver"] != null && dr["Receiver"].ToString() != "")
                {
                    model.Receiver = dr["Receiver"].ToString();
                }
                if (dr["LimitObject"] != null && dr["LimitObject"].ToString() != "")
                {
                    model.LimitObject = int.Parse(dr["LimitObject"].ToString());
                }
                if (dr["LimitType"] != null && dr["LimitType"].ToString() != "")
                {
                    model.LimitType = int.Parse(dr["LimitType"].ToString());
                }
                if (dr["ExtensionNum"] != null && dr["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dr["ExtensionNum"].ToString();
                }
                if (dr["EmployeeName"] != null && dr["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dr["EmployeeName"].ToString();
                }
                if (dr["DepartmentName"] != null && dr["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dr["DepartmentName"].ToString();
                }
                if (dr["PhoneLimit"] != null && dr["PhoneLimit"].ToString() != "")
                {
                    model.PhoneLimit = decimal.Parse(dr["PhoneLimit"].ToString());
                }
                if (dr["RealityCharge"] != null && dr["RealityCharge"].ToString() != "")
                {
                    model.RealityCharge = decimal.Parse(dr["RealityCharge"].ToString());
                }
                if (dr["ReceiveEmail"] != null && dr["ReceiveEmail"].ToString() != "")
                {
                    model.ReceiveEmail = dr["ReceiveEmail"].ToString();
                }
                if (dr["IsSend"] != null && dr["IsSend"].ToString() != "")
                {
                    model.IsSend = int.Parse(dr["IsSend"].ToString());
                }
                if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(dr["CallRecordID"].ToString());
                }
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }
                // Returned once every non-empty column has been copied.
                return model;
            }
            else
            {
                // A key with no row yields null, not an empty model, so callers must check the
                // result before using it.
                return null;
            }
            }
        }
        #endregion

        #region 数据表
        /// <summary>
        /// 数据表
        /// </summary>
        /// <param name="condition">查询条件</param>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // select * returns every column of the table, unlike the fixed column list in
            // GetModel.
            strSql.Append("select * FROM d_chargewarninglog");
            // A blank condition returns the whole table, and a null one throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition + "");
            }
            // MySqlRecordset takes the SQL first and the connection string second; the filled
            // table is read from its DataTable property after Open.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion
        #region 对应分页方法
        /// <summary>
        /// 对应分页方法
        /// </summary>
        /// <param name="PageIndex">页码，从1开始</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="Where">String.Empty 为全表查询</param>
        /// <returns>DataTable</returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Turns the 1-based page number into a row offset. For example, PageIndex 3 with
            // PageSize 20 gives (3-1)*20 = 40, so the query returns rows 41 to 60, and PageIndex 1
            // gives offset 0.
            int page = (PageIndex - 1) * PageSize;
            string WhereStr = "";
            // Here a null or empty Where means no filter, so null is accepted, unlike in Delete
            // and GetDataTable.
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            // Sorting by ChargeWarningLogID in descending order puts the highest keys on page 1.
            // The offset and size fill MySQL's LIMIT offset,count form.
            string SQLSTR = string.Format("select * from d_chargewarninglog {0} order by ChargeWarningLogID desc limit {1},{2}", WhereStr, page, PageSize);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(SQLSTR, CnString);
            return rs.DataTable;
        }
        /// <summary>
        ///查询记录数
        /// </summary>
        /// <param name="Where">条件，为空则查询全部</param>
        /// <returns>符合条件的记录数</returns>
        public Int32 SelectCount(string Where)
        {
            // Uses the same Where handling as PageSelect, so a count and a page query built from
            // the same Where cover the same rows.
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }

            // Pairs with PageSelect to size a pager; for example, 45 matching rows at PageSize 20
            // span three pages.
            string SQLSTR = "select count(ChargeWarningLogID) from d_chargewarninglog " + WhereStr;
            // Convert.ToInt32 turns the scalar into an int, and a null result becomes 0.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, SQLSTR));
        }
        #endregion

        #region 对应更新字段方法

        /// <summary>
        /// 修改记录记录
        /// </summary>
        /// <param name="Set">要更新的字段</param>
        /// <param name="Where">条件，为空则更新全部</param>
        /// <returns>处理结果</returns>
        public Int32 UpdateContent(string Set, string Where)
        {
            // A null or empty Where leaves the statement without a filter.
            string WhereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereStr = " Where " + Where;
            }
            // Set goes in unchanged and must be a MySQL assignment list, such as "IsSend = 1,
            // UploadState = 0". Without a Where, every row of the table is updated.
            string SQLSTR = "update d_chargewarninglog set " + Set + " " + WhereStr;
            // Unlike Add and Update, this method has no out message: it returns the raw ExecuteSQL
            // result and does not read LastException.
            int result = MySqlExecuter.ExecuteSQL(CnString, SQLSTR);
            return result;
        }
        #endregion

        #endregion  成员方法
    }
}
