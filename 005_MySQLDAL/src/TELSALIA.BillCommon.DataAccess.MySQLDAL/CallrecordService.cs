/*
 * Reads and writes call-detail rows in the MySQL table d_CallRecord for the ICallrecordService
 * interface, and also queries or updates m_CallDayRecord, orktape and any table a caller names.
 * Each method assembles SQL text and hands it, together with the instance's CnString, to
 * MySqlExecuter for scalars and non-queries, to MySqlDatabase for a data reader, or to
 * MySqlRecordset for a DataTable, so CnString must be set before any call. Add, Update and
 * GetModel(int) translate the model's text labels for call direction and call type into the
 * integer codes stored in the table, and back again. Most write methods report problems through an
 * out string taken from MySqlExecuter.LastException.Message. Many read methods accept where, order
 * and field text from the caller and splice it into the statement as written.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using NPinyin;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// The class keeps no connection object of its own; every method passes CnString to the helper
    /// it calls, so the only state shared between calls is that string.
    /// </summary>
    public class CallrecordService : TELSALIA.BillCommon.DataAccess.IDAL.ICallrecordService
    {
        /// <summary>
        /// Connection string used by every query; it stays null after the parameterless constructor
        /// until CnString is assigned.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// Methods read this property at call time through this.CnString or CnString, so assigning
        /// a new value redirects all later calls.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves _CnString null; assign CnString before calling any query method.
        /// </summary>
        public CallrecordService()
        { }

        /// <summary>
        /// Stores the given connection string as is; nothing is validated or opened here.
        /// </summary>
        public CallrecordService(string CnString)
        {
            _CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn)
        {
            // Cleared first so that a successful insert hands back an empty message.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_CallRecord(");
            // The column order must match the placeholder list and the parameter array below; the
            // column CarryPassword is filled from model.Password.
            strSql.Append("CallDuration,TrunkNum,CallDirection,CallNumber,CallType,Area,AreaName,TelephoneTrafficType,Charge,ExamineUser,DepartmentID,ExamineContent,EmployeeID,ExtensionNum,EmployeeName,DepartmentName,CallDate,StartTime,EndTime,RecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword,ContactName,ContactDepartment,ContactJobTitle");
            strSql.Append(") values (");
            strSql.Append("?CallDuration,?TrunkNum,?CallDirection,?CallNumber,?CallType,?Area,?AreaName,?TelephoneTrafficType,?Charge,?ExamineUser,?DepartmentID,?ExamineContent,?EmployeeID,?ExtensionNum,?EmployeeName,?DepartmentName,?CallDate,?StartTime,?EndTime,?RecordID,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel,?CarryPassword,?ContactName,?ContactDepartment,?ContactJobTitle");
            // The trailing select @@IDENTITY runs in the same command text, so the scalar that
            // comes back is the auto-increment key of the new row rather than a count.
            strSql.Append(") ;select @@IDENTITY");
            // Values are assigned by array position below (0 is CallDuration, 28 is
            // ContactJobTitle), so inserting a parameter in the middle shifts every later index.
            MySqlParameter[] parameters = { 
					new MySqlParameter("?CallDuration", MySqlDbType.VarChar,20),
					new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallType", MySqlDbType.Int32,11),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.VarChar,20),
					new MySqlParameter("?EndTime", MySqlDbType.VarChar,20),
					new MySqlParameter("?RecordID", MySqlDbType.VarChar,50),
                    new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
                new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
                new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
                   new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
                new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
                new MySqlParameter("?CarryPassword", MySqlDbType.VarChar,50),
                  new MySqlParameter("?ContactName", MySqlDbType.VarChar,50),
                    new MySqlParameter("?ContactDepartment", MySqlDbType.VarChar,50),
                    new MySqlParameter("?ContactJobTitle", MySqlDbType.VarChar,50)
                                          };
            // CallDuration is bound directly, while the other fields go through ConvertEmptyOrNull
            // first.
            parameters[0].Value = model.CallDuration;
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            // Maps the direction label to its stored code: "来电" gives 0, "去电" gives 1, "内线" gives
            // 2; any other label, including null, leaves parameters[2].Value unassigned.
            if (model.CallDirection == "来电")
            {
                parameters[2].Value = 0;
            }
            else if (model.CallDirection == "去电")
            {
                parameters[2].Value = 1;
            }
            else if (model.CallDirection == "内线")
            {
                parameters[2].Value = 2;
            }
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            // Type labels "普通", "转接" and "会议" become 0, 1 and 2; every other value, null included,
            // falls through to 3, which GetModel(int) reads back as "未知".
            if (model.CallType == "普通")
            {
                parameters[4].Value = 0;
            }
            else if (model.CallType == "转接")
            {
                parameters[4].Value = 1;
            }
            else if (model.CallType == "会议")
            {
                parameters[4].Value = 2;
            }
            else
            {
                parameters[4].Value = 3;
            }
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            // CommMethod.GetTelephoneTrafficType_int turns the text traffic type into the stored
            // integer; GetModel(int) uses GetTelephoneTrafficType_String for the reverse step.
            parameters[7].Value = CommMethod.GetTelephoneTrafficType_int(model.TelephoneTrafficType);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.RecordID);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // Index 25 is the CarryPassword column, fed from the model property Password, and
            // GetModel(int) maps it back the same way.
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.Password);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.ContactDepartment);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.ContactJobTitle);
            // The scalar here is the value of the select @@IDENTITY part of the command.
            object value = MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            int result = 0;
            // A null result leaves result at 0; otherwise int.TryParse converts the text without
            // throwing, so 1057 becomes 1057, while DBNull gives empty text, fails to parse and
            // also leaves 0.
            if (value != null)
            {
                int.TryParse(value.ToString(), out result);
            }
            // Any result of 0 or less counts as failure and copies the last executer error into
            // strReturn; callers should check the returned ID, which is positive only on success.
            if (result <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string strReturn)
        {
            strReturn = "";
            StringBuilder strSql = new StringBuilder();
            // Targets the table d_test with its own three columns and does not touch d_CallRecord.
            strSql.Append("insert into d_test(");
            strSql.Append("name,sex,address");
            strSql.Append(") values (");
            strSql.Append("?name,?sex,?address");
            strSql.Append(") ;select @@IDENTITY");
            MySqlParameter[] parameters = { 
					new MySqlParameter("?name", MySqlDbType.VarChar,20),
					new MySqlParameter("?sex", MySqlDbType.VarChar,50),
					new MySqlParameter("?address", MySqlDbType.Int32,11)};
            parameters[0].Value = "张三";
            parameters[1].Value = "";
            object value = MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            int result = 0;
            if (value != null)
            {
                int.TryParse(value.ToString(), out result);
            }
            if (result <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Sets every column that Add writes except ContactName, ContactDepartment and
            // ContactJobTitle, which this statement leaves as they are.
            strSql.Append("update d_CallRecord set ");
            strSql.Append(" CallDuration = ?CallDuration , ");
            strSql.Append(" TrunkNum = ?TrunkNum , ");
            strSql.Append(" CallDirection = ?CallDirection , ");
            strSql.Append(" CallNumber = ?CallNumber , ");
            strSql.Append(" CallType = ?CallType , ");
            strSql.Append(" Area = ?Area , ");
            strSql.Append(" AreaName = ?AreaName , ");
            strSql.Append(" TelephoneTrafficType = ?TelephoneTrafficType , ");
            strSql.Append(" Charge = ?Charge , ");
            strSql.Append(" ExamineUser = ?ExamineUser , ");
            strSql.Append(" DepartmentID = ?DepartmentID , ");
            strSql.Append(" ExamineContent = ?ExamineContent , ");
            strSql.Append(" EmployeeID = ?EmployeeID , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" CallDate = ?CallDate , ");
            strSql.Append(" StartTime = ?StartTime , ");
            strSql.Append(" EndTime = ?EndTime , ");
            strSql.Append(" RecordID = ?RecordID , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel , ");
            strSql.Append(" CarryPassword = ?CarryPassword  ");
            // The row is chosen by the CallRecordID carried in the model.
            strSql.Append(" where CallRecordID=?CallRecordID ");
            // Index 0 is CallRecordID here, so every field sits one position higher than in Add
            // (CallDuration is 1, CarryPassword is 26); keep that offset when editing.
            MySqlParameter[] parameters = { 
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallDuration", MySqlDbType.VarChar,20),
					new MySqlParameter("?TrunkNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirection", MySqlDbType.Int32,11),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallType", MySqlDbType.Int32,11),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneTrafficType", MySqlDbType.Int32,11),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,9),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExamineContent", MySqlDbType.Text),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.VarChar,20),
					new MySqlParameter("?EndTime", MySqlDbType.VarChar,20),
					new MySqlParameter("?RecordID", MySqlDbType.VarChar,50),
                   new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
                new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
                new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
                                          new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
                new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50),
                new MySqlParameter("?CarryPassword", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            // Unlike Add, CallDuration passes through ConvertEmptyOrNull in this method.
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            // Same direction mapping as Add, written to parameters[3]; an unrecognised label
            // leaves that value unassigned.
            if (model.CallDirection == "来电")
            {
                parameters[3].Value = 0;
            }
            else if (model.CallDirection == "去电")
            {
                parameters[3].Value = 1;
            }
            else if (model.CallDirection == "内线")
            {
                parameters[3].Value = 2;
            }
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            // Same type mapping as Add, written to parameters[5], with 3 for every unlisted label.
            if (model.CallType == "普通")
            {
                parameters[5].Value = 0;
            }
            else if (model.CallType == "转接")
            {
                parameters[5].Value = 1;
            }
            else if (model.CallType == "会议")
            {
                parameters[5].Value = 2;
            }
            else
            {
                parameters[5].Value = 3;
            }
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[8].Value = CommMethod.GetTelephoneTrafficType_int(model.TelephoneTrafficType);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.RecordID);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.Password);
            // Across the update, delete and truncate methods, a result of 0 from ExecuteSQL is
            // taken as success, and any other value leads to reading LastException's message into
            // strReturn.
            int rows = MySqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Employee employee, string DepartmentName, out string strReturn)
        {
            // Copies an employee's current department ID, extension, name and the given department
            // name onto every d_CallRecord row with that EmployeeID, and resets UploadState to 0
            // on those rows.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_CallRecord set ");
            strSql.Append(" EmployeeID = ?EmployeeID , ");
            strSql.Append(" DepartmentID = ?DepartmentID , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" UploadState=0 , ");
            strSql.Append(" DepartmentName = ?DepartmentName ");
            // EmployeeID appears both in the SET list and in the WHERE clause with the same bound
            // value, so that column keeps its value and only the rows belonging to that ID change.
            strSql.Append(" where EmployeeID=?EmployeeID ");
            // Parameters are created from values, so their MySQL types follow the CLR values; null
            // text fields are sent as empty strings rather than NULL.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?EmployeeID", employee.EmployeeID),
                    new MySqlParameter("?DepartmentID", employee.DepartmentID),
                    new MySqlParameter("?ExtensionNum", employee.ExtensionNum ?? string.Empty),
                    new MySqlParameter("?EmployeeName", employee.EmployeeName ?? string.Empty),
                    new MySqlParameter("?DepartmentName", DepartmentName ?? string.Empty)};
            int rows = MySqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            // The update of m_CallDayRecord runs only when the first statement returns 0, and its
            // result then becomes the method's return value.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            else
            {
                strSql = new StringBuilder();
                strSql.Append("update m_CallDayRecord set DepartmentID=?DepartmentID");
                strSql.Append(",EmployeeName=?EmployeeName,DepartmentName=?DepartmentName");
                strSql.Append(" where EmployeeID=?EmployeeID");
                // A separate parameter array is built for the second command, with names that
                // match the placeholders in the m_CallDayRecord statement.
                MySqlParameter[] dayParameters = {
                        new MySqlParameter("?DepartmentID", employee.DepartmentID),
                        new MySqlParameter("?EmployeeName", employee.EmployeeName ?? string.Empty),
                        new MySqlParameter("?DepartmentName", DepartmentName ?? string.Empty),
                        new MySqlParameter("?EmployeeID", employee.EmployeeID)};
                rows = MySqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), dayParameters);
                if (rows != 0)
                {
                    strReturn = MySqlExecuter.LastException.Message;
                }
            }
            return rows;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_CallRecord ");
            // Whitespace-only text omits the where clause, so the delete then covers every row of
            // d_CallRecord; condition is raw SQL text, and a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(this.CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CallRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(CallRecordID) from d_CallRecord");
            strSql.Append(" where ");
            strSql.Append(" CallRecordID = ?CallRecordID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32)			};
            parameters[0].Value = CallRecordID;

            object obj = MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            // The scalar is a count, so any non-zero value such as 1 or 3 gives true, while a null
            // scalar or a count of 0 gives false.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted verbatim as the select expression and always aliased
            // SumCharge; ExecuteScalar hands back the first column of the first row.
            strSql.AppendFormat("select {0} as SumCharge from d_CallRecord ",filedName);
            // Length checks the untrimmed text, so whitespace-only input still appends " where "
            // followed by that text, unlike Delete and GetDataTable(condition), which trim first.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
        }

        /// <summary>
        /// 按需求，排序得增强版
        /// </summary>
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Same as the two-argument overload but with no alias and an optional ORDER BY, so the
            // scalar is taken from the first row after sorting; for example filedName "CallDate"
            // with orderField "CallDate desc" yields the latest call date.
            strSql.AppendFormat("select {0} from d_CallRecord ", filedName);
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
            return MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
        }


        /// <summary>
        /// 根据ID得到一个对象实体
        /// </summary>
        public CallRecord GetModel(int CallRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads every column that Update writes, plus CallRecordID; the three contact columns
            // are not selected, so the returned model leaves them at their defaults.
            strSql.Append("select CallRecordID, CallDuration, TrunkNum, CallDirection, CallNumber, CallType, Area, AreaName, TelephoneTrafficType, Charge, ExamineUser, DepartmentID, ExamineContent, EmployeeID, ExtensionNum, EmployeeName, DepartmentName, CallDate, StartTime, EndTime ,RecordID ,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword ");
            strSql.Append("  from d_CallRecord ");
            strSql.Append(" where CallRecordID=?CallRecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32)			};
            parameters[0].Value = CallRecordID;

            CallRecord model = new CallRecord();
            // The using statement covers only the following if, so the reader is disposed on both
            // return paths.
            using (MySqlDataReader Reader = MySqlDatabase.GetDataReader(strSql.ToString(), this.CnString, parameters))
            if (Reader.Read())
            {
                // A column is copied only when its text is non-empty; DBNull reads as empty text
                // and leaves the model's default in place.
                if (Reader["CallRecordID"] != null && Reader["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(Reader["CallRecordID"].ToString());
                }
                if (Reader["CallDuration"] != null && Reader["CallDuration"].ToString() != "")
                {
                    model.CallDuration = Reader["CallDuration"].ToString();
                }
                if (Reader["TrunkNum"] != null && Reader["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = Reader["TrunkNum"].ToString();
                }
                if (Reader["CallDirection"] != null && Reader["CallDirection"].ToString() != "")
                {
                    // Reverse of Add's mapping: codes 0, 1 and 2 become "来电", "去电" and "内线"; any
                    // other stored code leaves CallDirection unset.
                    if (Reader["CallDirection"].ToString() == "0")
                    {
                        model.CallDirection = "来电";
                    }
                    else if (Reader["CallDirection"].ToString() == "1")
                    {
                        model.CallDirection = "去电";
                    }
                    else if (Reader["CallDirection"].ToString() == "2")
                    {
                        model.CallDirection = "内线";
                    }
                }
                if (Reader["CallNumber"] != null && Reader["CallNumber"].ToString() != "")
                {
                    model.CallNumber = Reader["CallNumber"].ToString();
                }
                if (Reader["CallType"] != null && Reader["CallType"].ToString() != "")
                {
                    // Codes 0 to 2 become the three named types; every other code, including the 3
                    // that Add writes for unknown labels, becomes "未知".
                    if (Reader["CallType"].ToString() == "0")
                    {
                        model.CallType = "普通";
                    }
                    else if (Reader["CallType"].ToString() == "1")
                    {
                        model.CallType = "转接";
                    }
                    else if (Reader["CallType"].ToString() == "2")
                    {
                        model.CallType = "会议";
                    }
                    else
                    {
                        model.CallType = "未知";
                    }
                }
                if (Reader["Area"] != null && Reader["Area"].ToString() != "")
                {
                    model.Area = Reader["Area"].ToString();
                }
                if (Reader["AreaName"] != null && Reader["AreaName"].ToString() != "")
                {
                    model.AreaName = Reader["AreaName"].ToString();
                }
                if (Reader["TelephoneTrafficType"] != null && Reader["TelephoneTrafficType"].ToString() != "")
                {
                    // The stored integer's text is converted back to a label by
                    // GetTelephoneTrafficType_String, the counterpart of the int conversion used
                    // on write.
                    model.TelephoneTrafficType = CommMethod.GetTelephoneTrafficType_String(Reader["TelephoneTrafficType"].ToString());
                }
                if (Reader["Charge"] != null && Reader["Charge"].ToString() != "")
                {
                    // Numeric and date columns make a round trip through ToString and then
                    // int.Parse, decimal.Parse or DateTime.Parse, all of which use the current
                    // culture and throw on text they cannot read.
                    model.Charge = decimal.Parse(Reader["Charge"].ToString());
                }
                if (Reader["ExamineUser"] != null && Reader["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = Reader["ExamineUser"].ToString();
                }
                if (Reader["DepartmentID"] != null && Reader["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(Reader["DepartmentID"].ToString());
                }
                if (Reader["ExamineContent"] != null && Reader["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = Reader["ExamineContent"].ToString();
                }
                if (Reader["EmployeeID"] != null && Reader["EmployeeID"].ToString() != "")
                {
                    model.EmployeeID = int.Parse(Reader["EmployeeID"].ToString());
                }
                if (Reader["ExtensionNum"] != null && Reader["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = Reader["ExtensionNum"].ToString();
                }
                if (Reader["EmployeeName"] != null && Reader["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = Reader["EmployeeName"].ToString();
                }
                if (Reader["DepartmentName"] != null && Reader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = Reader["DepartmentName"].ToString();
                }
                if (Reader["CallDate"] != null && Reader["CallDate"].ToString() != "")
                {
                    model.CallDate = DateTime.Parse(Reader["CallDate"].ToString());
                }
                if (Reader["StartTime"] != null && Reader["StartTime"].ToString() != "")
                {
                    model.StartTime = Reader["StartTime"].ToString();
                }
                if (Reader["EndTime"] != null && Reader["EndTime"].ToString() != "")
                {
                    model.EndTime = Reader["EndTime"].ToString();
                }
                if (Reader["RecordID"] != null && Reader["RecordID"].ToString() != "")
                {
                    model.RecordID = Reader["RecordID"].ToString();
                }
                if (Reader["UploadState"] != null && Reader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(Reader["UploadState"].ToString());
                }
                if (Reader["SubfieldID"] != null && Reader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = Reader["SubfieldID"].ToString();
                }
                if (Reader["SubfieldName"] != null && Reader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = Reader["SubfieldName"].ToString();
                }
                if (Reader["PBXBrand"] != null && Reader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = Reader["PBXBrand"].ToString();
                }
                if (Reader["PBXModel"] != null && Reader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = Reader["PBXModel"].ToString();
                }
                if (Reader["CarryPassword"] != null && Reader["CarryPassword"].ToString() != "")
                {
                    // The CarryPassword column is read into the model's Password property,
                    // mirroring Add and Update.
                    model.Password = Reader["CarryPassword"].ToString();
                }
                // Returning from inside the using block still disposes the reader; when no row
                // matches, the method returns null rather than an empty model.
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取上一次录音对应的通话记录
        /// </summary>
        /// <param name="ExtensionNum">电话号码</param>
        /// <param name="CallNumber">对方电话号码</param>
        /// <returns></returns>
        public CallRecord GetModel(string ExtensionNum, string CallNumber = "")
        {
            // Looks for the newest call record for the extension that has no entry in d_RecordLog
            // and whose CallDuration is not '00:00:00'.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CallRecordID,CallNumber,CallDirection");
            strSql.Append("  from d_CallRecord ");
            // A non-empty CallNumber widens the match to rows where either the extension or the
            // other party's number matches; with the default empty string only ExtensionNum is
            // tested, and a null CallNumber throws on Length.
            if (CallNumber.Length > 0)
            {
                // Sorting by CallRecordID descending and reading one row picks the highest ID; if
                // IDs 40, 41 and 45 qualify, 45 is returned.
                strSql.Append(" where CALLRECORDID NOT IN (SELECT CallRecordID FROM d_RecordLog) and CallDuration<>'00:00:00' and (ExtensionNum=?ExtensionNum OR CallNumber=?CallNumber) Order by CallRecordID DESC");
            }
            else
            {
                strSql.Append(" where CALLRECORDID NOT IN (SELECT CallRecordID FROM d_RecordLog) and CallDuration<>'00:00:00' and ExtensionNum=?ExtensionNum Order by CallRecordID DESC");
            }
            // ?CallNumber is bound in both cases, even when the chosen SQL does not reference it;
            // a null ExtensionNum is sent as an empty string.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?ExtensionNum", ExtensionNum ?? string.Empty),
                    new MySqlParameter("?CallNumber", CallNumber)};
            // This overload returns a new CallRecord even when no row matches, so callers
            // recognise the no-match case by CallRecordID being left unset.
            CallRecord model = new CallRecord();
            using (MySqlDataReader Reader = MySqlDatabase.GetDataReader(strSql.ToString(), this.CnString, parameters))
            if (Reader != null && Reader.Read())
            {
                if (Reader["CallRecordID"] != null && Reader["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(Reader["CallRecordID"].ToString());
                }
                if (Reader["CallNumber"] != null && Reader["CallNumber"].ToString() != "")
                {
                    model.CallNumber = Reader["CallNumber"].ToString();
                }
                if (Reader["CallDirection"] != null && Reader["CallDirection"].ToString() != "")
                {
                    // CallDirection holds the raw stored code text here, such as "1", not the
                    // label that the int overload produces.
                    model.CallDirection = Reader["CallDirection"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_CallRecord");
            // condition is appended after where as raw SQL; blank or whitespace-only text returns
            // the whole table, and null throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset ds = new MySqlRecordset();
            // MySqlRecordset.Open runs the query and fills the DataTable that is returned.
            ds.Open(strSql.ToString(), this.CnString);

            return ds.DataTable;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // fields is the select list, for example "CallRecordID,CallDate", inserted verbatim.
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset ds = new MySqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string Table,string ShowField,string where,string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            // Queries any table, not only d_CallRecord; ShowField and Table go in as given, and
            // where and orderby are added only when their untrimmed length is above zero.
            strSql.AppendFormat("select {0} from {1} ",ShowField,Table);
            if (where.Length > 0)
            {
                strSql.AppendFormat(" where {0}",where);
            }
            if (orderby.Length > 0)
            {
                strSql.AppendFormat(" order by {0}",orderby);
            }
            MySqlRecordset ds = new MySqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 获取最大时长
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string GetMaxCallTime(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // fields is meant to be a single expression, since only the first column of the first
            // row is used.
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
           object objResult= MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
           // A null scalar, or DBNull, whose text is empty, as a max over no rows returns, gives
           // "00:00:00" instead of an empty string.
           if (objResult == null || objResult.ToString().Length == 0)
           {
               return "00:00:00";
           }
           else
            return MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString()).ToString();
        }

        /// <summary>
        /// 获取最大费用
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string GetMaxCharge(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            object objResult = MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
            // Same fallback pattern as GetMaxCallTime, returning "0.000" when the scalar is null
            // or empty.
            if (objResult == null || objResult.ToString().Length == 0)
            {
                return "0.000";
            }
            else
            return MySqlExecuter.ExecuteScalar(this.CnString, strSql.ToString()).ToString();
        }

        /// <summary>
        /// Runs the caller's complete SQL statement unchanged; nothing here limits it to
        /// truncation, and errors are reported with the same zero-result rule as Delete.
        /// </summary>
        public int TruncateTableData(string sql, out string strReturn)
        {
            strReturn = string.Empty;
            int rows = MySqlExecuter.ExecuteSQL(this.CnString, sql);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #region 获取orktape表数据

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable_OrkTape(string condition)
        {
            // Reads the orktape table with an optional raw where clause, following the same
            // pattern as GetDataTable(condition).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM orktape");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset ds = new MySqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);

            return ds.DataTable;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update_OrkTape(TELSALIA.BillCommon.Models.DataModel.OrkTape model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Changes only localEntryPoint on the orktape row whose id equals model.ID; index 0
            // binds id and index 1 the new value.
            strSql.Append("update orktape set ");
            strSql.Append(" localEntryPoint = ?localEntryPoint ");
            strSql.Append(" where id=?id ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?id", MySqlDbType.Int32,11),
					new MySqlParameter("?localEntryPoint", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.LocalEntryPoint);
            int rows = MySqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #endregion

        #region 增加，用于查询

        /// <summary>
        /// 查询分页数据
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页数据数量</param>
        /// <param name="Where">查询表达式(Where 后面接的条件语句,如:id>20 and name='张山')</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based, so page 1 of size 20 gives limit 0,20 and page 3 gives limit
            // 40,20.
            int BeginNum = (PageIndex - 1) * PageSize;
            string query_where = "";
            // A null or empty Where adds no filter; any other text is placed after Where as raw
            // SQL.
            if (!string.IsNullOrEmpty(Where))
            {
                query_where = " Where " + Where;
            }
            // Rows are ordered by CallDate, newest first, before limit takes the slice, so
            // successive pages follow that order.
            string strSql = string.Format("select * from d_CallRecord {0} order by CallDate desc limit {1},{2}",
                query_where, BeginNum, PageSize);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 获取满足Where语句的记录条数
        /// </summary>
        /// <param name="Where">查询表达式(Where 后面接的条件语句,如:id>20 and name='张山')</param>
        public int SelectCount(string Where)
        {
            string query_where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                query_where = " Where " + Where;
            }
            // Use the same Where as PageSelect to get the total for paging, for example 45 rows at
            // 20 per page make 3 pages.
            string strSql = "select count(CallRecordID) from d_CallRecord " + query_where;
            // Convert.ToInt32 turns a null scalar into 0; count itself always returns a number.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql));
        }

        /// <summary>
        /// 更新内容
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {
            string query_where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                query_where = " Where " + Where;
            }
            // Set is the raw assignment list, for example "UploadState=1"; with an empty Where the
            // update covers every row.
            string strSql = "update d_CallRecord set " + Set + " " + query_where;
            // ExecuteSQL's result is returned as is, with no lookup of LastException and no out
            // message.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql);
            return rows;
        }
        #endregion
    }
}
