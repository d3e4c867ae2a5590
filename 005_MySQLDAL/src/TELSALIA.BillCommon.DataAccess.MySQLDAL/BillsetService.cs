/*
 * Maps the Billset model onto the MySQL table d_billset. Its twelve columns pair daily, weekly and
 * monthly send flags with send times, balance cycles and balance times. Add and Update bind all
 * twelve fields to named ?-parameters and run them through MySqlExecuter.ExecuteSQL, and a nonzero
 * result puts the text of MySqlExecuter.LastException into strReturn. Delete, both GetObject
 * overloads and GetDataTable splice caller-supplied SQL fragments into the statement, while Exists
 * and GetModel ignore any filter and GetModel reads just the first row. CnString must be set
 * before any method runs, because each call passes it on.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IBillsetService for MySQL with no state besides the connection string. It adds a
    /// GetObject overload that can sort before the scalar is taken.
    /// </summary>
    public class BillsetService : IBillsetService
    {
        /// <summary>
        /// Connection string passed to every MySqlExecuter, MySqlDatabase and MySqlRecordset call
        /// made here.
        /// </summary>
        private string _CnString; 
        public string CnString
        {
            get { return _CnString; } 
            set { _CnString = value; } 
        }

        /// <summary>
        /// Leaves _CnString null, so CnString has to be assigned before any query method is used.
        /// </summary>
        public BillsetService() { }

        public BillsetService(string CnString){
            _CnString = CnString;
        }

        #region  BasicService Members

        /// <summary>
        /// 增加一条数据
        /// </summary> 
        public int Add(Billset model,out string strReturn)
        {
            // Remains empty on success; it is filled only when ExecuteSQL returns nonzero.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into d_billset(");
            strSql.Append("IsMonthSend,WeekSendTime,DayBalanceCyc,DaySendTime,IsWeekSend,IsDaySend,MonthBalanceCyc,MonthBalanceDay,MonthBalanceTime,MonthSendTime,WeekBalanceCyc,WeekBalanceTime");
            strSql.Append(") values (");
            // Placeholders are matched by name to the MySqlParameter objects below, so column,
            // placeholder and parameter names must change together.
            strSql.Append("?IsMonthSend,?WeekSendTime,?DayBalanceCyc,?DaySendTime,?IsWeekSend,?IsDaySend,?MonthBalanceCyc,?MonthBalanceDay,?MonthBalanceTime,?MonthSendTime,?WeekBalanceCyc,?WeekBalanceTime");
            strSql.Append(") ");

            // Column types are mixed. WeekSendTime, DaySendTime, MonthSendTime, MonthBalanceTime,
            // WeekBalanceTime and DayBalanceCyc are DateTime; the three Is flags, MonthBalanceCyc
            // and MonthBalanceDay are Int32; WeekBalanceCyc is VarChar of size 50.
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsMonthSend", MySqlDbType.Int32,11),
					new MySqlParameter("?WeekSendTime", MySqlDbType.DateTime),
					new MySqlParameter("?DayBalanceCyc", MySqlDbType.DateTime),
					new MySqlParameter("?DaySendTime", MySqlDbType.DateTime),
					new MySqlParameter("?IsWeekSend", MySqlDbType.Int32,11),
					new MySqlParameter("?IsDaySend", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceCyc", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceDay", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceTime", MySqlDbType.DateTime),
					new MySqlParameter("?MonthSendTime", MySqlDbType.DateTime),
					new MySqlParameter("?WeekBalanceCyc", MySqlDbType.VarChar,50),
					new MySqlParameter("?WeekBalanceTime", MySqlDbType.DateTime)};

            // Values are set by index, so this list must keep the array's order, from IsMonthSend
            // at 0 to WeekBalanceTime at 11.
            parameters[0].Value = model.IsMonthSend;
            parameters[1].Value = model.WeekSendTime;
            parameters[2].Value = model.DayBalanceCyc;
            parameters[3].Value = model.DaySendTime;
            parameters[4].Value = model.IsWeekSend;
            parameters[5].Value = model.IsDaySend;
            parameters[6].Value = model.MonthBalanceCyc;
            parameters[7].Value = model.MonthBalanceDay;
            parameters[8].Value = model.MonthBalanceTime;
            parameters[9].Value = model.MonthSendTime;
            parameters[10].Value = model.WeekBalanceCyc;
            parameters[11].Value = model.WeekBalanceTime;

            // A nonzero result is taken as failure and reported through strReturn, and the int
            // itself is passed back to the caller.
            int result = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(), parameters);
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // With no where clause, the update overwrites every row of d_billset with the model's
            // values.
            strSql.Append("update d_billset set ");
            strSql.Append(" IsMonthSend = ?IsMonthSend , ");
            strSql.Append(" WeekSendTime = ?WeekSendTime , ");
            strSql.Append(" DayBalanceCyc = ?DayBalanceCyc , ");
            strSql.Append(" DaySendTime = ?DaySendTime , ");
            strSql.Append(" IsWeekSend = ?IsWeekSend , ");
            strSql.Append(" IsDaySend = ?IsDaySend , ");
            strSql.Append(" MonthBalanceCyc = ?MonthBalanceCyc , ");
            strSql.Append(" MonthBalanceDay = ?MonthBalanceDay , ");
            strSql.Append(" MonthBalanceTime = ?MonthBalanceTime , ");
            strSql.Append(" MonthSendTime = ?MonthSendTime , ");
            strSql.Append(" WeekBalanceCyc = ?WeekBalanceCyc , ");
            strSql.Append(" WeekBalanceTime = ?WeekBalanceTime  ");
            // These are the same names, types and sizes as in Add, so a type change must be made
            // in both arrays and in the parsing in GetModel.
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsMonthSend", MySqlDbType.Int32,11),
					new MySqlParameter("?WeekSendTime", MySqlDbType.DateTime),
					new MySqlParameter("?DayBalanceCyc", MySqlDbType.DateTime),
					new MySqlParameter("?DaySendTime", MySqlDbType.DateTime),
					new MySqlParameter("?IsWeekSend", MySqlDbType.Int32,11),
					new MySqlParameter("?IsDaySend", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceCyc", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceDay", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthBalanceTime", MySqlDbType.DateTime),
					new MySqlParameter("?MonthSendTime", MySqlDbType.DateTime),
					new MySqlParameter("?WeekBalanceCyc", MySqlDbType.VarChar,50),
					new MySqlParameter("?WeekBalanceTime", MySqlDbType.DateTime)};
            parameters[0].Value = model.IsMonthSend;
            parameters[1].Value = model.WeekSendTime;
            parameters[2].Value = model.DayBalanceCyc;
            parameters[3].Value = model.DaySendTime;
            parameters[4].Value = model.IsWeekSend;
            parameters[5].Value = model.IsDaySend;
            parameters[6].Value = model.MonthBalanceCyc;
            parameters[7].Value = model.MonthBalanceDay;
            parameters[8].Value = model.MonthBalanceTime;
            parameters[9].Value = model.MonthSendTime;
            parameters[10].Value = model.WeekBalanceCyc;
            parameters[11].Value = model.WeekBalanceTime;

            // Follows the Add convention: nonzero means failure, and strReturn holds the last
            // exception message.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_billset ");
            // condition is SQL text. If it is empty or blank, the where clause is left out and
            // every row is deleted, and a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition); 
            }
            int result = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            if (result != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            StringBuilder strSql=new StringBuilder();
            // Counts every row without a filter, using the ExecuteScalar overload that takes no
            // parameter array.
            strSql.Append("select count(*) from d_billset");
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
            // A count of 0 gives "0" and false, a count of 3 gives "3" and true, and a null result
            // also gives false.
            if (obj != null && obj.ToString()!="0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取某字段的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes straight into the select list; condition is appended after where only
            // when its length is above zero.
            strSql.AppendFormat("select {0} from d_billset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Returns whatever ExecuteScalar yields for the built query, with no parameters bound.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 获取某字段的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_billset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField is appended verbatim after ORDER BY. For example, filedName "IsDaySend",
            // condition "" and orderField "MonthSendTime" build "select IsDaySend from d_billset
            // ORDER BY MonthSendTime". A null orderField throws on Length.
            if(orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Billset GetModel()
        { 
            StringBuilder strSql=new StringBuilder();
            // The explicit column list matches the names each check below reads from the reader.
            strSql.Append("select IsMonthSend, WeekSendTime, DayBalanceCyc, DaySendTime, IsWeekSend, IsDaySend, MonthBalanceCyc, MonthBalanceDay, MonthBalanceTime, MonthSendTime, WeekBalanceCyc, WeekBalanceTime  ");
            strSql.Append("  from d_billset ");
            Billset model = new Billset();

            // The braces make the reader's disposal cover both the model and the null return.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(),CnString))
            {
            if (dataReader != null && dataReader.Read())
            { 
                // A field is copied only when the column is non-null and its text is non-empty. A
                // database NULL comes back as DBNull, whose ToString is empty, so it leaves the
                // default value of a new Billset in place.
                if (dataReader["IsMonthSend"] != null && dataReader["IsMonthSend"].ToString() != "")
                {
                    model.IsMonthSend = int.Parse(dataReader["IsMonthSend"].ToString());
                }
                if (dataReader["WeekSendTime"] != null && dataReader["WeekSendTime"].ToString() != "")
                {
                    // Date columns are converted to text and parsed back with DateTime.Parse,
                    // unlike the int columns, which go through int.Parse.
                    model.WeekSendTime = DateTime.Parse(dataReader["WeekSendTime"].ToString());
                }
                if (dataReader["DayBalanceCyc"] != null && dataReader["DayBalanceCyc"].ToString() != "")
                {
                    model.DayBalanceCyc = DateTime.Parse(dataReader["DayBalanceCyc"].ToString());
                }
                if (dataReader["DaySendTime"] != null && dataReader["DaySendTime"].ToString() != "")
                {
                    model.DaySendTime = DateTime.Parse(dataReader["DaySendTime"].ToString());
                }
                if (dataReader["IsWeekSend"] != null && dataReader["IsWeekSend"].ToString() != "")
                {
                    model.IsWeekSend = int.Parse(dataReader["IsWeekSend"].ToString());
                }
                if (dataReader["IsDaySend"] != null && dataReader["IsDaySend"].ToString() != "")
                {
                    model.IsDaySend = int.Parse(dataReader["IsDaySend"].ToString());
                }
                if (dataReader["MonthBalanceCyc"] != null && dataReader["MonthBalanceCyc"].ToString() != "")
                {
                    model.MonthBalanceCyc = int.Parse(dataReader["MonthBalanceCyc"].ToString());
                }
                if (dataReader["MonthBalanceDay"] != null && dataReader["MonthBalanceDay"].ToString() != "")
                {
                    model.MonthBalanceDay = int.Parse(dataReader["MonthBalanceDay"].ToString());
                }
                if (dataReader["MonthBalanceTime"] != null && dataReader["MonthBalanceTime"].ToString() != "")
                {
                    model.MonthBalanceTime = DateTime.Parse(dataReader["MonthBalanceTime"].ToString());
                }
                if (dataReader["MonthSendTime"] != null && dataReader["MonthSendTime"].ToString() != "")
                {
                    model.MonthSendTime = DateTime.Parse(dataReader["MonthSendTime"].ToString());
                }
                if (dataReader["WeekBalanceCyc"] != null && dataReader["WeekBalanceCyc"].ToString() != "")
                {
                    // WeekBalanceCyc is copied as a string, unlike DayBalanceCyc (DateTime) and
                    // MonthBalanceCyc (int).
                    model.WeekBalanceCyc = dataReader["WeekBalanceCyc"].ToString();
                }
                if (dataReader["WeekBalanceTime"] != null && dataReader["WeekBalanceTime"].ToString() != "")
                {
                    model.WeekBalanceTime = DateTime.Parse(dataReader["WeekBalanceTime"].ToString());
                }

                // Only the first row returned is mapped, and any others are left unread.
                return model;
            }
            else
            {
                // Returns null when there is no row or no reader, and the model built above is
                // then discarded.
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
            // Reads all columns; condition uses the Delete rules, where blank means no filter and
            // null throws on Trim.
            strSql.Append("select * FROM d_billset");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset rs = new MySqlRecordset();
            // Open executes the query, and its rows are handed back through rs.DataTable.
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
          }

        #endregion  BasicService Members
    }
}
