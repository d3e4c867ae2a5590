/*
 * Reads and writes rows of the d_GoodbyeSMSWarningLog MySQL table, handing each statement to the
 * MySqlExecuter and MySqlRecordset helpers along with the connection string kept in CnString. That
 * string must be set first, through the constructor or the property, because every method passes
 * it on unchanged. Inserts and full updates bind the model's fields as named parameters. Deletes
 * and the list, count and scalar queries put caller-supplied field names, conditions and orderings
 * straight into the SQL text. The write methods read a nonzero executer result as a failure and
 * copy the executer's last exception message into strReturn.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.Database;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:GoodbyeSMSWarningLogServer
	/// </summary>
	public class GoodbyeSMSWarningLogServer : IGoodbyeSMSWarningLogServer
	{
        #region 私有成员
        /// <summary>
        /// Connection string used by every query in this class; the parameterless constructor
        /// leaves it null until the property is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { this._CnString = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public GoodbyeSMSWarningLogServer()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString"></param>
        public GoodbyeSMSWarningLogServer(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(GoodbyeSMSWarningLog model, out string strReturn)
		{
            // strReturn stays empty on success and is filled only when the insert reports a
            // nonzero result.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// GoodbyeSMSWarningLogID is not in the column list, so its value on insert comes from
			// the table definition rather than from the model.
			strSql.Append("insert into d_GoodbyeSMSWarningLog(");
			strSql.Append("Receiver,ReceiveEmail,SendTime,ReceiveObjects,SendSubject");
            strSql.Append(",SendContent,ExamineUser,ExamineContent,IsSend,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
			// The placeholders must match the fourteen columns above in both count and order.
			strSql.Append("?Receiver,?ReceiveEmail,?SendTime,?ReceiveObjects,?SendSubject");
            strSql.Append(",?SendContent,?ExamineUser,?ExamineContent,?IsSend,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel) ");
			// The declared sizes are 500 for the receiver, receive-object and content fields and
			// 50 for subject, user and the subfield and PBX fields. Later lines fill the values by
			// array index, so parameters[n] must be the nth entry here.
			MySqlParameter[] parameters = {
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,500),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.LongText),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ReceiveObjects", MySqlDbType.VarChar,500),
					new MySqlParameter("?SendSubject", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendContent", MySqlDbType.VarChar,500),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.VarChar,500),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
                    	new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			// Every model field goes through CommValidate.ConvertEmptyOrNull before it is bound,
			// including SendTime and the two integer flags.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveObjects);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.SendSubject);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SendContent);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			// This class treats any result other than 0 as a database error, so callers should
			// read 0 as success.
			int result= MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)//发生数据库异常
            {
                // The message comes from the executer's LastException rather than from an
                // exception thrown here, and the failure code is still returned alongside it.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(GoodbyeSMSWarningLog model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// Every column except the key is overwritten, so the model must carry the whole row.
			// Fields left unset are written too, not skipped.
			strSql.Append("update d_GoodbyeSMSWarningLog set ");
			strSql.Append(" Receiver = ?Receiver , ");
			strSql.Append(" ReceiveEmail = ?ReceiveEmail , ");
			strSql.Append(" SendTime = ?SendTime , ");
			strSql.Append(" ReceiveObjects = ?ReceiveObjects , ");
			strSql.Append(" SendSubject = ?SendSubject , ");
			strSql.Append(" SendContent = ?SendContent , ");
			strSql.Append(" ExamineUser = ?ExamineUser , ");
			strSql.Append(" ExamineContent = ?ExamineContent , ");
			strSql.Append(" IsSend = ?IsSend , ");
			strSql.Append(" UploadState = ?UploadState , ");
			strSql.Append(" SubfieldID = ?SubfieldID , ");
			strSql.Append(" SubfieldName = ?SubfieldName , ");
			strSql.Append(" PBXBrand = ?PBXBrand , ");
			strSql.Append(" PBXModel = ?PBXModel ");
			// Only the row whose key equals the model's GoodbyeSMSWarningLogID is changed.
			strSql.Append(" where GoodbyeSMSWarningLogID=?GoodbyeSMSWarningLogID ");
			// The key parameter comes first in this array but last in the SQL. Binding is by name,
			// so the order here only has to match the parameters[n] assignments below.
			MySqlParameter[] parameters = {
					new MySqlParameter("?GoodbyeSMSWarningLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,500),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.LongText),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ReceiveObjects", MySqlDbType.VarChar,500),
					new MySqlParameter("?SendSubject", MySqlDbType.VarChar,50),
					new MySqlParameter("?SendContent", MySqlDbType.VarChar,500),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.VarChar,500),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.GoodbyeSMSWarningLogID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveObjects);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SendSubject);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SendContent);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			int result= MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)//发生数据库异常
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            // The condition is appended verbatim as SQL, so it must be a valid WHERE expression
            // such as "GoodbyeSMSWarningLogID = 5".
            strSql.Append("delete from d_GoodbyeSMSWarningLog ");
            // Trim is called on condition, so it must not be null. An empty or whitespace-only
            // condition adds no WHERE clause, and every row of the table is deleted.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are passed here, so the whole statement is plain text.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)//发生数据库异常
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GoodbyeSMSWarningLogID)
		{
			StringBuilder strSql=new StringBuilder();
			// count() always returns one row, so the scalar is the number of rows with this ID.
			strSql.Append("select count(GoodbyeSMSWarningLogID) from d_GoodbyeSMSWarningLog");
			strSql.Append(" where ");
			strSql.Append(" GoodbyeSMSWarningLogID = ?GoodbyeSMSWarningLogID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?GoodbyeSMSWarningLogID", MySqlDbType.Int32)			};
			parameters[0].Value = GoodbyeSMSWarningLogID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null scalar or the text "0" means the row is absent; any other count means it is
			// present.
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
		/// 得到一个对象实体
		/// </summary>
        public object GetObject(string filedName, string condition)
        {
            // filedName becomes the select list exactly as written, for example a column name or
            // "max(SendTime)". The method returns whatever the executer's scalar call yields for
            // that query.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_GoodbyeSMSWarningLog ", filedName);
            // condition.Length is read directly, so condition must not be null; an empty string
            // means no WHERE clause.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString()); 
        }

        /// <summary>
        /// Builds the same query as the two-argument overload, then appends an optional ORDER BY
        /// after the WHERE clause. orderField may include a direction, such as "SendTime desc".
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_GoodbyeSMSWarningLog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // An empty orderField skips ordering, but like condition it must not be null.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString()); 
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike PageSelect, this loads every matching row with no limit and no ordering.
			strSql.Append("select * FROM d_GoodbyeSMSWarningLog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset is opened with the query before its DataTable is read and returned.
            MySqlRecordset dt = new MySqlRecordset();
            dt.Open(strSql.ToString(), CnString);
            return dt.DataTable;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are numbered from 1. With PageIndex 3 and PageSize 20, beginRow is 40, so the
            // query ends with "limit 40,20" and returns rows 41 to 60.
            int beginRow = (PageIndex - 1) * PageSize;
            string strWhere = "";
            // IsNullOrEmpty lets a null Where mean no filter, unlike GetDataTable and Delete,
            // which call Trim on their condition.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }

            // Ordering by the key descending puts the highest IDs on page 1.
            string strSQL = string.Format("select * from d_GoodbyeSMSWarningLog  {0} order by GoodbyeSMSWarningLogID desc limit {1},{2}", strWhere, beginRow,PageSize);

            MySqlRecordset dt = new MySqlRecordset();
            dt.Open(strSQL, CnString);
            return dt.DataTable;
        }

        /// <summary>
        /// 根据条件查询记录总数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // This takes the same Where fragment as PageSelect, so the two give one page plus the
            // total behind the page count. For example, 45 rows at PageSize 20 make 3 pages.
            string strSQL = "select count(GoodbyeSMSWarningLogID) from d_GoodbyeSMSWarningLog  " + strWhere;
            // Convert.ToInt32 turns the count into an int and yields 0 if the scalar comes back
            // null.
            return System.Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSQL));
        }
		#endregion  成员方法
	}
}
