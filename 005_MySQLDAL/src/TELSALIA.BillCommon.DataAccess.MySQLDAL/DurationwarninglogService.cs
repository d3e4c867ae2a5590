/*
 * Stores and reads call warning rows in the MySQL table d_durationwarninglog. Each row holds call
 * details (number, extension, employee, department, times, charge) plus fields for mail sending
 * and upload status. DurationwarninglogService keeps one connection string and passes it to every
 * call on the helpers MySqlExecuter, MySqlDatabase or MySqlRecordset, so CnString must be set
 * before any method runs. Add and Update bind every column of a Durationwarninglog through named
 * parameters. They report failure as a nonzero return code plus the helper's last exception
 * message. The other methods build statements from SQL fragments that the caller supplies
 * (conditions, field lists, ordering, SET clauses) and return a scalar, a count, one model or a
 * DataTable.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using System.Text;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
    /// 数据访问:Durationwarninglog
	/// </summary>
	public class DurationwarninglogService:IDurationwarninglogService 
	{
        /// <summary>
        /// Connection string passed unchanged to every database helper call; it stays null after
        /// the parameterless constructor until CnString is assigned.
        /// </summary>
        private String _CnString;
        public String CnString
        {
            get
            {
                return _CnString;
            }
            set
            {
                _CnString = value;
            }
        }

        /// <summary>
        /// Leaves the connection string unset, so CnString must be assigned before any query method
        /// is called.
        /// </summary>
        public DurationwarninglogService()
        {

        }

        public DurationwarninglogService(String CnString)
        {
            this._CnString = CnString;
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Durationwarninglog model, out string strReturn)
        {
            // Assigned first because an out parameter must be set on every path; it only receives
            // text when the insert fails.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			// DurationWarningLogID is left out of the column list, so its value is left to the
			// table definition.
			strSql.Append("insert into d_durationwarninglog(");
			strSql.Append("CallDirection,CallNumber,Area,AreaName,TelephoneTrafficType,Charge,SendTime,ExamineUser,ExamineContent,Receiver,ExtensionNum,EmployeeName,DepartmentName,CallDate,StartTime,EndTime,CallDuration");
			strSql.Append(",ReceiveEmail,IsSend,CallRecordID,CallHour,OverStepHour,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
			strSql.Append("?CallDirection,?CallNumber,?Area,?AreaName,?TelephoneTrafficType,?Charge,?SendTime,?ExamineUser,?ExamineContent,?Receiver,?ExtensionNum,?EmployeeName,?DepartmentName,?CallDate,?StartTime,?EndTime,?CallDuration");
			strSql.Append(",?ReceiveEmail,?IsSend,?CallRecordID,?CallHour,?OverStepHour,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel) ");

			// Each name matches a ?name placeholder in the SQL, and the index assignments below
			// depend on this array order, from index 0 CallDirection to index 26 PBXModel, one
			// entry per inserted column. Adding a column means extending the column list, the
			// VALUES list, this array and the assignments together.
			MySqlParameter[] parameters = {
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,200),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.DateTime),
					new MySqlParameter("?EndTime", MySqlDbType.DateTime),
					new MySqlParameter("?CallDuration", MySqlDbType.DateTime),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar,400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallHour", MySqlDbType.DateTime),
					new MySqlParameter("?OverStepHour", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			// Every model value passes through CommValidate.ConvertEmptyOrNull before binding, so
			// all columns share one conversion rule.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallHour);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.OverStepHour);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // ExecuteSQL's return code is passed straight back to the caller; 0 is treated as
            // success and any other value as failure.
            int retCode = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // On failure the text is read from the helper's static LastException property rather
            // than from an exception caught here.
            if (retCode != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return retCode;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Durationwarninglog model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// Every column except the key is overwritten, so the caller must pass a fully
			// populated model; properties left at their defaults are written through
			// ConvertEmptyOrNull like any other value.
			strSql.Append("update d_durationwarninglog set ");
			strSql.Append(" CallDirection = ?CallDirection , ");
			strSql.Append(" CallNumber = ?CallNumber , ");
			strSql.Append(" Area = ?Area , ");
			strSql.Append(" AreaName = ?AreaName , ");
			strSql.Append(" TelephoneTrafficType = ?TelephoneTrafficType , ");
			strSql.Append(" Charge = ?Charge , ");
			strSql.Append(" SendTime = ?SendTime , ");
			strSql.Append(" ExamineUser = ?ExamineUser , ");
			strSql.Append(" ExamineContent = ?ExamineContent , ");
			strSql.Append(" Receiver = ?Receiver , ");
			strSql.Append(" ExtensionNum = ?ExtensionNum , ");
			strSql.Append(" EmployeeName = ?EmployeeName , ");
			strSql.Append(" DepartmentName = ?DepartmentName , ");
			strSql.Append(" CallDate = ?CallDate , ");
			strSql.Append(" StartTime = ?StartTime , ");
			strSql.Append(" EndTime = ?EndTime , ");
			strSql.Append(" CallDuration = ?CallDuration , ");
			strSql.Append(" ReceiveEmail = ?ReceiveEmail , ");
			strSql.Append(" IsSend = ?IsSend , ");
			strSql.Append(" CallRecordID = ?CallRecordID , ");
			strSql.Append(" CallHour = ?CallHour , ");
			strSql.Append(" OverStepHour = ?OverStepHour , ");
			strSql.Append(" UploadState = ?UploadState , ");
			strSql.Append(" SubfieldID = ?SubfieldID , ");
			strSql.Append(" SubfieldName = ?SubfieldName , ");
			strSql.Append(" PBXBrand = ?PBXBrand , ");
			strSql.Append(" PBXModel = ?PBXModel ");
			// The key in the WHERE clause selects the row; if no row has that
			// DurationWarningLogID, the statement matches nothing.
			strSql.Append(" where DurationWarningLogID=?DurationWarningLogID ");

			// Unlike Add, index 0 here is the key, so every column sits one index higher. For
			// example, Charge is parameters[6] here but parameters[5] in Add. Keep that offset
			// when editing the assignments below.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DurationWarningLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,200),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.DateTime),
					new MySqlParameter("?EndTime", MySqlDbType.DateTime),
					new MySqlParameter("?CallDuration", MySqlDbType.DateTime),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar,400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallHour", MySqlDbType.DateTime),
					new MySqlParameter("?OverStepHour", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
					new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50)};
			// The key comes from model.DurationWarningLogID, so the model must carry the id of the
			// stored row it replaces.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DurationWarningLogID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.CallHour);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OverStepHour);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // Same return-code convention as Add: 0 means success, and otherwise strReturn takes
            // the helper's last exception message.
            int retCode = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (retCode != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return retCode;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_durationwarninglog ");
            // An empty or whitespace-only condition appends no WHERE clause, so the delete covers
            // every row of the table. A null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                // The condition is spliced in as raw SQL text with no parameters, so it must
                // already be a complete WHERE expression.
                strSql.Append(" where " + condition);
            }

            // This overload is called without a parameter array because the statement has no
            // placeholders.
            int retCode = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (retCode != 0)
                strReturn = MySqlExecuter.LastException.Message;
            return retCode;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int DurationWarningLogID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows carrying the given key; any nonzero count makes the method return true.
			strSql.Append("select count(DurationWarningLogID) from d_durationwarninglog");
			strSql.Append(" where ");
			strSql.Append(" DurationWarningLogID = ?DurationWarningLogID  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("?DurationWarningLogID", MySqlDbType.Int32)		};
			parameters[0].Value = DurationWarningLogID;

			object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
			// A null scalar from the helper is treated as not found.
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Compares the text form of the count: 0 becomes "0" and returns false, while 1
				// becomes "1" and returns true.
				if (obj.ToString()!="0")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}	

        /// <summary>
        /// Returns one scalar for filedName, which AppendFormat inserts verbatim, so it may be any
        /// column or expression. An empty condition omits WHERE, and a null condition throws at
        /// Length. No parameters are bound, hence the null argument.
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_durationwarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// Same as the two-argument form, but appends ORDER BY after the WHERE clause, the order
        /// SQL requires. An empty orderField adds no ordering, and a null condition or orderField
        /// throws at Length.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_durationwarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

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
		public TELSALIA.BillCommon.Models.DataModel.Durationwarninglog GetModel(int DurationWarningLogID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The select list names each column explicitly, and these names must match the reader
			// lookups below or the indexer lookup fails.
			strSql.Append("select DurationWarningLogID, CallDirection, CallNumber, Area, AreaName, TelephoneTrafficType, Charge, SendTime, ExamineUser, ExamineContent, Receiver, ExtensionNum, EmployeeName, DepartmentName, CallDate, StartTime, EndTime, CallDuration ,ReceiveEmail ,IsSend ,CallRecordID ,CallHour,OverStepHour,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
			strSql.Append("  from d_durationwarninglog ");
			strSql.Append(" where DurationWarningLogID=?DurationWarningLogID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?DurationWarningLogID", MySqlDbType.Int32)			};
			parameters[0].Value = DurationWarningLogID;

			// Created before the read so the column checks can fill it; it is returned only when a
			// row exists.
			TELSALIA.BillCommon.Models.DataModel.Durationwarninglog model=new TELSALIA.BillCommon.Models.DataModel.Durationwarninglog();

			// The using block disposes the reader on both the found and the not-found return
			// paths.
			using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			{

            // Only the first row is read; when no row has the key, the method returns null rather
            // than an empty model.
            if (dataReader.Read())
			{
				// A database NULL comes back as DBNull, whose ToString() is an empty string. This
				// check therefore skips NULL columns and leaves the model's default for that
				// property, and the null test covers an indexer returning null.
				if(dataReader["DurationWarningLogID"]!=null && dataReader["DurationWarningLogID"].ToString()!="")
				{
					// Numeric and date columns are converted by parsing their text, so values
					// round-trip through the current culture's formatting in ToString and then
					// Parse.
					model.DurationWarningLogID=int.Parse(dataReader["DurationWarningLogID"].ToString());
				}
				if(dataReader["CallDirection"]!=null && dataReader["CallDirection"].ToString()!="")
				{
					model.CallDirection=int.Parse(dataReader["CallDirection"].ToString());
				}
				if(dataReader["CallNumber"]!=null && dataReader["CallNumber"].ToString()!="")
				{
					model.CallNumber=dataReader["CallNumber"].ToString();
				}
				if(dataReader["Area"]!=null && dataReader["Area"].ToString()!="")
				{
					model.Area=dataReader["Area"].ToString();
				}
				if(dataReader["AreaName"]!=null && dataReader["AreaName"].ToString()!="")
				{
					model.AreaName=dataReader["AreaName"].ToString();
				}
				if(dataReader["TelephoneTrafficType"]!=null && dataReader["TelephoneTrafficType"].ToString()!="")
				{
					model.TelephoneTrafficType=int.Parse(dataReader["TelephoneTrafficType"].ToString());
				}
				if(dataReader["Charge"]!=null && dataReader["Charge"].ToString()!="")
				{
					model.Charge=decimal.Parse(dataReader["Charge"].ToString());
				}
				if(dataReader["SendTime"]!=null && dataReader["SendTime"].ToString()!="")
				{
					model.SendTime=DateTime.Parse(dataReader["SendTime"].ToString());
				}
				if(dataReader["ExamineUser"]!=null && dataReader["ExamineUser"].ToString()!="")
				{
					model.ExamineUser=dataReader["ExamineUser"].ToString();
				}
				if(dataReader["ExamineContent"]!=null && dataReader["ExamineContent"].ToString()!="")
				{
					model.ExamineContent=dataReader["ExamineContent"].ToString();
				}
				if(dataReader["Receiver"]!=null && dataReader["Receiver"].ToString()!="")
				{
					model.Receiver=dataReader["Receiver"].ToString();
				}
				if(dataReader["ExtensionNum"]!=null && dataReader["ExtensionNum"].ToString()!="")
				{
					model.ExtensionNum=dataReader["ExtensionNum"].ToString();
				}
				if(dataReader["EmployeeName"]!=null && dataReader["EmployeeName"].ToString()!="")
				{
					model.EmployeeName=dataReader["EmployeeName"].ToString();
				}
				if(dataReader["DepartmentName"]!=null && dataReader["DepartmentName"].ToString()!="")
				{
					model.DepartmentName=dataReader["DepartmentName"].ToString();
				}
				if(dataReader["CallDate"]!=null && dataReader["CallDate"].ToString()!="")
				{
					model.CallDate=DateTime.Parse(dataReader["CallDate"].ToString());
				}
				if(dataReader["StartTime"]!=null && dataReader["StartTime"].ToString()!="")
				{
					model.StartTime=DateTime.Parse(dataReader["StartTime"].ToString());
				}
				if(dataReader["EndTime"]!=null && dataReader["EndTime"].ToString()!="")
				{
					model.EndTime=DateTime.Parse(dataReader["EndTime"].ToString());
				}
				// CallDuration is parsed as a DateTime, matching the DateTime parameter type used
				// for it in Add and Update.
				if(dataReader["CallDuration"]!=null && dataReader["CallDuration"].ToString()!="")
				{
					model.CallDuration=DateTime.Parse(dataReader["CallDuration"].ToString());
				}
				if(dataReader["ReceiveEmail"]!=null && dataReader["ReceiveEmail"].ToString()!="")
				{
					model.ReceiveEmail=dataReader["ReceiveEmail"].ToString();
				}
				if(dataReader["IsSend"]!=null && dataReader["IsSend"].ToString()!="")
				{
					model.IsSend=int.Parse(dataReader["IsSend"].ToString());
				}
				if(dataReader["CallRecordID"]!=null && dataReader["CallRecordID"].ToString()!="")
				{
					model.CallRecordID=int.Parse(dataReader["CallRecordID"].ToString());
				}
				if(dataReader["CallHour"]!=null && dataReader["CallHour"].ToString()!="")
				{
					model.CallHour=DateTime.Parse(dataReader["CallHour"].ToString());
				}
				if(dataReader["OverStepHour"]!=null && dataReader["OverStepHour"].ToString()!="")
				{
					model.OverStepHour=DateTime.Parse(dataReader["OverStepHour"].ToString());
				}
				if(dataReader["UploadState"]!=null && dataReader["UploadState"].ToString()!="")
				{
					model.UploadState=int.Parse(dataReader["UploadState"].ToString());
				}
				if(dataReader["SubfieldID"]!=null && dataReader["SubfieldID"].ToString()!="")
				{
					model.SubfieldID=dataReader["SubfieldID"].ToString();
				}
				if(dataReader["SubfieldName"]!=null && dataReader["SubfieldName"].ToString()!="")
				{
					model.SubfieldName=dataReader["SubfieldName"].ToString();
				}
				if(dataReader["PBXBrand"]!=null && dataReader["PBXBrand"].ToString()!="")
				{
					model.PBXBrand=dataReader["PBXBrand"].ToString();
				}
				if(dataReader["PBXModel"]!=null && dataReader["PBXModel"].ToString()!="")
				{
					model.PBXModel=dataReader["PBXModel"].ToString();
				}
						
				// Returned from inside the using block; the reader is still disposed on the way
				// out.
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
            // Selects all columns, so the DataTable's columns follow the table's own definition
            // rather than a fixed list.
            strSql.Append("select * FROM d_durationwarninglog");
            // An empty or whitespace-only condition returns the whole table; a null condition
            // throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // MySqlRecordset runs the query in Open and exposes the result through its DataTable
            // property, so Open must be called before reading DataTable.
            MySqlRecordset dataSet = new MySqlRecordset();
            dataSet.Open(strSql.ToString(), CnString);
            return dataSet.DataTable;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based, so PageIndex 1 gives offset 0. For example, PageIndex 3 with
            // PageSize 20 gives startIndex 40, and "limit 40,20" returns rows 41 to 60 in the
            // order below.
            int startIndex = (PageIndex - 1) * PageSize;
            string StrWhere = "";
            // IsNullOrEmpty means a null or empty Where both omit the filter, unlike GetDataTable,
            // which throws on null. A whitespace-only Where still produces a bare " Where "
            // clause.
            if (!String.IsNullOrEmpty(Where))
                StrWhere = " Where " + Where;

            StringBuilder strSql = new StringBuilder();
            // Ordering by DurationWarningLogID descending puts the highest keys on page 1. Passing
            // the same Where to SelectCount gives the total rows for working out the page count.
            strSql.AppendFormat("select * from d_durationwarninglog {0} order by DurationWarningLogID desc limit {1},{2}", StrWhere, startIndex, PageSize);
            MySqlRecordset dataSet = new MySqlRecordset();
            dataSet.Open(strSql.ToString(), CnString);
            return dataSet.DataTable;
        }

        /// <summary>
        /// 获取数据总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string StrWhere = "";
            if (!String.IsNullOrEmpty(Where))
                StrWhere = " Where " + Where;

            string strSql = "select count(DurationWarningLogID) from d_durationwarninglog " + StrWhere;
            // Convert.ToInt32 turns the scalar count into an int; with no filter it counts every
            // row in the table.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, null));
        }

        /// <summary>
        /// Runs an UPDATE whose SET clause and filter both come from raw caller text; a null or
        /// empty Where updates every row.
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {

            string StrWhere = "";
            if (!String.IsNullOrEmpty(Where))
                StrWhere = " Where " + Where;

            // Set must be a complete assignment list, such as "IsSend = 1", because it is inserted
            // verbatim after the SET keyword.
            string strSql = string.Format("update d_durationwarninglog set {0} {1}", Set, StrWhere);

            // The helper's return code is returned as is. Unlike Add, Update and Delete, no error
            // message is captured, so callers see only the code.
            int ints = MySqlExecuter.ExecuteSQL(CnString, strSql);

            return ints;
        }
		#endregion  BasicMethod
	}
}
