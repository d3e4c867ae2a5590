/*
 * Persists employee and extension records in d_Employee, including existence checks, single and
 * batch inserts, many targeted updates, deletes, paging and model reads. One shared ordered column
 * list drives four things: the insert statement, the full update, the select list for GetModel,
 * and the parameter array built by ModelParameters, so the list and that array must stay in the
 * same order. Single statements go through ExecuteWithMessage, which reads the static
 * MySqlExecuter.LastException on failure. Batch inserts and updates run one statement per model
 * inside a MySqlTrans and roll back on the first failure. Condition arguments are raw SQL
 * fragments; the Where helper prefixes them with WHERE, or drops them when blank.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:Employee (d_Employee)
    /// </summary>
    public class EmployeeService : IEmployeeService
    {
        /// <summary>
        /// Connection string for every helper and transaction. It is null after the parameterless
        /// constructor until CnString is set.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 链接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public EmployeeService()
        { }

        /// <summary>
        /// 指定连接字符串初始化
        /// </summary>
        public EmployeeService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// d_Employee的数据列（不含自增主键EmployeeID），与ModelParameters的顺序一致
        /// </summary>
        private static readonly string[] Columns = {
            "DepartmentID", "ExtensionNum", "EmployeeNumber", "EmployeeName", "Sex", "Email", "CarryPassword",
            "MonthChargeLimit", "MonthLimitPercent", "SingleChargeLimit", "MonthBalance", "SingleCallOutHour", "SingleCallInHour",
            "MonthPercentWarning", "MonthLimitWarning", "SingleLimitWarning", "CallOutHourWarning", "CallInHourWarning", "MonthChargeUse",
            "ISHandleCDR", "ISDowngrade", "ExtensionGrade", "ExtensionAisle", "RoomState", "CheckInDate", "Charge", "CheckOutDate", "WakeDate",
            "ReservedFile", "PaymentMode", "MonthlyRent", "LOCALHour", "INTERNALHour", "INTERNATIONALHour", "BalanceWarning",
            "VoicemailPassWord", "EmployeePassWord", "LanguageType", "ExtensionType", "TeamNumber", "CallNumber", "IsRecording",
            "QueryType", "RecordingType", "QueueWeight", "PinYin" };

        /// <summary>
        /// 批量修改(Updates)不改动的个人字段
        /// </summary>
        private static readonly string[] PersonalColumns = {
            "ExtensionNum", "EmployeeNumber", "EmployeeName", "Sex", "Email", "CarryPassword", "VoicemailPassWord", "EmployeePassWord", "PinYin" };

        #region  BasicMethod

        #region 存在判断

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int EmployeeID)
        {
            // The existence checks all build one typed parameter and delegate the count query to
            // ExistsWhere.
            MySqlParameter[] parameters = {
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = EmployeeID;
            return ExistsWhere("EmployeeID=?EmployeeID", parameters);
        }

        /// <summary>
        /// 是否存在该人员编号
        /// </summary>
        public bool ExistByNumber(string EmployeeNumber)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?EmployeeNumber", MySqlDbType.VarChar,50)};
            parameters[0].Value = EmployeeNumber;
            return ExistsWhere("EmployeeNumber=?EmployeeNumber", parameters);
        }

        /// <summary>
        /// 是否存在该携带密码
        /// </summary>
        public bool ExistByPassword(string CarryPassword)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?CarryPassword", MySqlDbType.VarChar,50)};
            parameters[0].Value = CarryPassword;
            // Matches CarryPassword by exact value, so any employee already holding that password
            // makes this true.
            return ExistsWhere("CarryPassword=?CarryPassword", parameters);
        }

        /// <summary>
        /// 是否存在该分机号
        /// </summary>
        public bool ExistByExtensionNum(string ExtensionNum)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50)};
            parameters[0].Value = ExtensionNum;
            return ExistsWhere("ExtensionNum=?ExtensionNum", parameters);
        }

        /// <summary>
        /// 逗号分隔的分机号中是否有已存在的分机号
        /// </summary>
        public bool ExistByExtensionList(string ExtensionList)
        {
            // Builds one parameter per extension. For example, "801, ,802" gives ?Ext0='801' and
            // ?Ext1='802' and the clause "ExtensionNum in (?Ext0,?Ext1)".
            List<string> names = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // A null list is treated as empty text, which splits into a single blank entry.
            foreach (string extension in (ExtensionList ?? "").Split(','))
            {
                if (extension.Trim() == "")
                {
                    continue;
                }
                // Names come from the current parameter count, so skipped blanks leave no gaps in
                // the numbering.
                MySqlParameter parameter = new MySqlParameter("?Ext" + parameters.Count, MySqlDbType.VarChar, 50);
                parameter.Value = extension.Trim();
                names.Add(parameter.ParameterName);
                parameters.Add(parameter);
            }
            // With no non-blank extension the method returns false without touching the database.
            // This also avoids an empty IN () list.
            if (parameters.Count == 0)
            {
                return false;
            }
            // True when at least one listed extension already exists. The result does not tell
            // which one.
            return ExistsWhere("ExtensionNum in (" + string.Join(",", names.ToArray()) + ")", parameters.ToArray());
        }

        private bool ExistsWhere(string where, MySqlParameter[] parameters)
        {
            // where is appended directly after "where ", so callers must pass a non-empty
            // predicate whose placeholders match the given parameters.
            string strSql = "select count(EmployeeID) from d_Employee where " + where;
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql, parameters);
            // A null scalar or a count of "0" means no match. Any positive count, including
            // duplicates, means a match.
            if (obj == null || obj.ToString() == "0")
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 增加操作

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add(Employee model, out string strReturn)
        {
            strReturn = string.Empty;
            // The insert binds every column in the shared order. The result is the ExecuteSQL
            // flag, not the new EmployeeID.
            int flag = MySqlExecuter.ExecuteSQL(CnString, InsertSql(), ModelParameters(model));
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>返回新增的EmployeeID，失败返回0</returns>
        public int Add_GetEmployeeID(Employee model, out string strReturn)
        {
            strReturn = string.Empty;
            // The insert and LAST_INSERT_ID() share one command, so the scalar returned is the
            // auto-increment EmployeeID of this insert.
            object obj = MySqlExecuter.ExecuteScalar(CnString, InsertSql() + ";select LAST_INSERT_ID()", ModelParameters(model));
            int id = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out id);
            }
            // A missing or unparsable scalar, or a value of 0 or less, is reported as 0. The
            // message then comes from LastException when one exists.
            if (id <= 0)
            {
                id = 0;
                strReturn = MySqlExecuter.LastException != null ? MySqlExecuter.LastException.Message : "";
            }
            return id;
        }

        /// <summary>
        /// 增加多条数据（同步人员）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Add_Sync(List<Employee> Models, out string strReturn)
        {
            // All three batch-add entry points share AddList, so they behave identically: one
            // transaction, all-or-nothing.
            return AddList(Models, out strReturn);
        }

        /// <summary>
        /// 增加多条数据（同步警务座席）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Adds(List<Employee> models, out string strReturn)
        {
            return AddList(models, out strReturn);
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Adds_BS(List<Employee> models, out string strReturn)
        {
            return AddList(models, out strReturn);
        }

        /// <summary>
        /// 导入人员：dtEmployee的列为 人员编号、人员姓名、分机号码、部门名称（上下级以@分隔）及可选的 邮箱；
        /// 部门ID从dicDepartment（部门ID -> 部门全名）取得。人员编号已存在或插入失败的行记入rowResult。
        /// </summary>
        /// <returns>全部行导入成功返回true</returns>
        public bool InsertModel(DataTable dtEmployee, out string ErrorMessage, out Dictionary<DataRow, Dictionary<string, string>> rowResult, Dictionary<int, string> dicDepartment)
        {
            // Every row is validated and inserted on its own, with no transaction. Rows that
            // succeed stay inserted even when later rows fail.
            ErrorMessage = string.Empty;
            rowResult = new Dictionary<DataRow, Dictionary<string, string>>();
            // A null table counts as success, with an empty rowResult and no error message.
            if (dtEmployee == null)
            {
                return true;
            }
            int failCount = 0;
            string strReturn;
            foreach (DataRow dr in dtEmployee.Rows)
            {
                Employee model = new Employee();
                // Cells are read by fixed Chinese column headers. A missing column gives an empty
                // string, so an absent optional email column is tolerated.
                model.EmployeeNumber = CellText(dtEmployee, dr, "人员编号");
                model.EmployeeName = CellText(dtEmployee, dr, "人员姓名");
                model.ExtensionNum = CellText(dtEmployee, dr, "分机号码");
                model.Email = CellText(dtEmployee, dr, "邮箱");
                string departmentName = CellText(dtEmployee, dr, "部门名称");
                if (dicDepartment != null)
                {
                    // Linear search over the dictionary values, comparing the trimmed cell text
                    // with each full department name. The first exact match supplies the ID.
                    // Without a match, DepartmentID keeps the model's default.
                    foreach (KeyValuePair<int, string> department in dicDepartment)
                    {
                        if (department.Value == departmentName)
                        {
                            model.DepartmentID = department.Key;
                            break;
                        }
                    }
                }

                string error = string.Empty;
                // Checks run in order, and the first failure wins: empty number, then duplicate
                // number (one query per row), then the insert itself.
                if (model.EmployeeNumber == "")
                {
                    error = "人员编号不能为空";
                }
                else if (ExistByNumber(model.EmployeeNumber))
                {
                    error = "人员编号已存在";
                }
                else if (Add(model, out strReturn) != 0)
                {
                    error = strReturn;
                }
                if (error != "")
                {
                    // Every failure is stored under the key "人员编号" in the row's own dictionary,
                    // whatever its cause. rowResult is keyed by the DataRow object.
                    failCount++;
                    Dictionary<string, string> result = new Dictionary<string, string>();
                    result.Add("人员编号", error);
                    rowResult[dr] = result;
                }
            }
            if (failCount > 0)
            {
                // The message reports only the count. For example, three failing rows produce
                // "3条人员数据导入失败" and the method returns false.
                ErrorMessage = string.Format("{0}条人员数据导入失败", failCount);
                return false;
            }
            return true;
        }

        private static string CellText(DataTable dt, DataRow dr, string columnName)
        {
            // A DBNull cell passes this test but its ToString is empty, so both missing columns
            // and NULL cells come back as "".
            if (!dt.Columns.Contains(columnName) || dr[columnName] == null)
            {
                return string.Empty;
            }
            return dr[columnName].ToString().Trim();
        }

        private int AddList(List<Employee> models, out string strReturn)
        {
            strReturn = string.Empty;
            // Null or empty input returns success without opening a transaction.
            if (models == null || models.Count == 0)
            {
                return 0;
            }
            List<MySqlParameter[]> parameterList = new List<MySqlParameter[]>();
            foreach (Employee model in models)
            {
                // Each model gets its own parameter array, all bound to the same insert text.
                parameterList.Add(ModelParameters(model));
            }
            return ExecuteInTrans(InsertSql(), parameterList, out strReturn);
        }

        #endregion

        #region 修改操作

        /// <summary>
        /// 按EmployeeID更新一条数据的全部字段
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateOne(Employee model, out string strReturn)
        {
            // The statement skips PinYin and binds the model's own TeamNumber before matching on
            // EmployeeID.
            return ExecuteWithMessage(UpdateByIDSql(), UpdateParameters(model, model.TeamNumber), out strReturn);
        }

        /// <summary>
        /// 按EmployeeID更新一条数据的全部字段，TeamNumber不为空时以它为分机组号
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update(Employee model, out string strReturn, string TeamNumber)
        {
            // A non-empty TeamNumber argument overrides the model's value. For example, model "T1"
            // with argument "T9" writes T9; with argument null or "" it writes T1.
            string teamNumber = string.IsNullOrEmpty(TeamNumber) ? model.TeamNumber : TeamNumber;
            return ExecuteWithMessage(UpdateByIDSql(), UpdateParameters(model, teamNumber), out strReturn);
        }

        /// <summary>
        /// 按EmployeeID更新一条数据的全部字段
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update_NEWS(Employee model, out string strReturn)
        {
            // Builds exactly the same statement and parameters as UpdateOne.
            return ExecuteWithMessage(UpdateByIDSql(), UpdateParameters(model, model.TeamNumber), out strReturn);
        }

        /// <summary>
        /// 按EmployeeID更新多条数据的全部字段（同步人员）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update_Sync(List<Employee> Models, out string strReturn)
        {
            strReturn = string.Empty;
            // An empty or null list returns 0 with no transaction.
            if (Models == null || Models.Count == 0)
            {
                return 0;
            }
            List<MySqlParameter[]> parameterList = new List<MySqlParameter[]>();
            foreach (Employee model in Models)
            {
                parameterList.Add(UpdateParameters(model, model.TeamNumber));
            }
            // Every model is updated by its EmployeeID in one transaction. One failing row rolls
            // back all of them and returns -1.
            return ExecuteInTrans(UpdateByIDSql(), parameterList, out strReturn);
        }

        /// <summary>
        /// 按EmployeeID更新多条数据的分机通道(ExtensionAisle)
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update_Aisle(List<Employee> Models, out string strReturn)
        {
            // An empty or null list returns 0 with no transaction.
            strReturn = string.Empty;
            if (Models == null || Models.Count == 0)
            {
                return 0;
            }
            List<MySqlParameter[]> parameterList = new List<MySqlParameter[]>();
            foreach (Employee model in Models)
            {
                MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionAisle", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
                // Only ExtensionAisle and the key are bound. Other columns of the listed employees
                // stay untouched.
                parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionAisle);
                parameters[1].Value = model.EmployeeID;
                parameterList.Add(parameters);
            }
            return ExecuteInTrans("update d_Employee set ExtensionAisle=?ExtensionAisle where EmployeeID=?EmployeeID", parameterList, out strReturn);
        }

        /// <summary>
        /// 把model中除个人信息(编号、姓名、分机号、性别、邮箱、各密码、拼音)外的字段批量更新到符合条件的人员
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Updates(Employee model, string strWhere, out string strReturn)
        {
            StringBuilder strSql = new StringBuilder();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            MySqlParameter[] all = ModelParameters(model);
            // Walks the shared column list and skips the nine personal columns, leaving 37 of the
            // 46 to be assigned.
            for (int i = 0; i < Columns.Length; i++)
            {
                if (Array.IndexOf(PersonalColumns, Columns[i]) >= 0)
                {
                    continue;
                }
                // The prefix depends on whether anything has been written yet, so the first kept
                // column (DepartmentID) opens the statement and every later one adds a comma.
                strSql.Append(strSql.Length == 0 ? "update d_Employee set " : " , ");
                strSql.Append(Columns[i] + " = ?" + Columns[i]);
                // Reuses the parameter at the same index i, which is correct only while the column
                // list and ModelParameters share one order.
                parameters.Add(all[i]);
            }
            // A blank strWhere adds no WHERE, so every employee receives the model's non-personal
            // values.
            strSql.Append(Where(strWhere));
            return ExecuteWithMessage(strSql.ToString(), parameters.ToArray(), out strReturn);
        }

        /// <summary>
        /// 修改符合条件的人员的分机号、是否处理话单、分机等级；strSType不为空时同时修改录音查询类型与录音方式，QueueWeight不为空时修改队列权重
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateExtensionNum(string ExtensionNum, int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn, string strSType, bool isAuto, string QueueWeight)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_Employee set ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" ISHandleCDR = ?ISHandleCDR , ");
            strSql.Append(" ExtensionGrade = ?ExtensionGrade ");
            // QueryType and RecordingType are written only when strSType has text. QueueWeight is
            // written only when non-empty. Otherwise those columns keep their values.
            if (!string.IsNullOrEmpty(strSType))
            {
                strSql.Append(" , QueryType = ?QueryType ");
                strSql.Append(" , RecordingType = ?RecordingType ");
            }
            if (!string.IsNullOrEmpty(QueueWeight))
            {
                strSql.Append(" , QueueWeight = ?QueueWeight ");
            }
            strSql.Append(Where(strWhere));
            // All six parameters are always supplied. Those whose placeholders were not appended
            // are never referenced by the statement.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?ISHandleCDR", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionGrade", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueryType", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordingType", MySqlDbType.Int32,11),
					new MySqlParameter("?QueueWeight", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(ExtensionNum);
            parameters[1].Value = ISHandleCDR;
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(ExtensionGrade);
            // Any text other than "查询全部录音", including the empty case where the column is not
            // written, maps to 1.
            parameters[3].Value = strSType == "查询全部录音" ? 0 : 1;
            // The example pair strSType "查询全部录音" with isAuto false gives QueryType 0 and
            // RecordingType 11.
            parameters[4].Value = isAuto ? 10 : 11;
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(QueueWeight);
            // A blank strWhere applies these values to every employee.
            return ExecuteWithMessage(strSql.ToString(), parameters, out strReturn);
        }

        /// <summary>
        /// 修改符合条件的人员的是否处理话单、分机等级
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateExtensionNum(int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_Employee set ");
            strSql.Append(" ISHandleCDR = ?ISHandleCDR , ");
            strSql.Append(" ExtensionGrade = ?ExtensionGrade ");
            // Only these two columns change. A blank condition updates all rows.
            strSql.Append(Where(strWhere));
            MySqlParameter[] parameters = {
					new MySqlParameter("?ISHandleCDR", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionGrade", MySqlDbType.VarChar,50)};
            parameters[0].Value = ISHandleCDR;
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(ExtensionGrade);
            return ExecuteWithMessage(strSql.ToString(), parameters, out strReturn);
        }

        /// <summary>
        /// 修改符合条件的人员的分机号
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateExtensionNum(string ExtensionNum, string strWhere, out string strReturn)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(ExtensionNum);
            // A blank strWhere gives every matching employee, and so possibly every row, the same
            // extension number.
            return ExecuteWithMessage("update d_Employee set ExtensionNum = ?ExtensionNum " + Where(strWhere), parameters, out strReturn);
        }

        /// <summary>
        /// 修改指定分机号的分机等级、是否处理话单（FTRZ、FTTF、isManual未使用）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateExtensionNum_NEW(string ExtensionGrade, string ExtensionNum, string FTRZ, string FTTF, bool isManual, int ISHandleCDR, out string strReturn)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_Employee set ");
            strSql.Append(" ExtensionGrade = ?ExtensionGrade , ");
            strSql.Append(" ISHandleCDR = ?ISHandleCDR ");
            // Matches the extension by exact value, and every row with that extension is updated.
            strSql.Append(" where ExtensionNum = ?ExtensionNum ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionGrade", MySqlDbType.VarChar,50),
					new MySqlParameter("?ISHandleCDR", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(ExtensionGrade);
            parameters[1].Value = ISHandleCDR;
            // The key is bound as given, without ConvertEmptyOrNull, unlike the two value
            // parameters.
            parameters[2].Value = ExtensionNum;
            return ExecuteWithMessage(strSql.ToString(), parameters, out strReturn);
        }

        /// <summary>
        /// 修改符合条件的人员的部门
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdateDepartmentID(int DepartmentID, string strWhere, out string strReturn)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11)};
            parameters[0].Value = DepartmentID;
            // A blank strWhere moves every employee to the given department.
            return ExecuteWithMessage("update d_Employee set DepartmentID = ?DepartmentID " + Where(strWhere), parameters, out strReturn);
        }

        /// <summary>
        /// 修改符合条件的人员的PBX名称（存于ReservedFile）
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdatePBXNAME(string PBXNAME, string where, out string strReturn)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(PBXNAME);
            // The PBX name is stored in the ReservedFile column, which ModelParameters also writes
            // on insert and full update.
            return ExecuteWithMessage("update d_Employee set ReservedFile = ?ReservedFile " + Where(where), parameters, out strReturn);
        }

        /// <summary>
        /// 修改一个人员的拼音和队列权重
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int UpdatePinYin(string pinYin, string QueueWeight, int EmployeeID, out string strReturn)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?PinYin", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueueWeight", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(pinYin);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(QueueWeight);
            parameters[2].Value = EmployeeID;
            // Changes exactly one row by EmployeeID. Both values go through ConvertEmptyOrNull, so
            // an empty pinYin is written in its converted form rather than kept.
            return ExecuteWithMessage("update d_Employee set PinYin = ?PinYin , QueueWeight = ?QueueWeight where EmployeeID = ?EmployeeID", parameters, out strReturn);
        }

        /// <summary>
        /// 按EmployeeID修改酒店字段：房态、入住/退房日期、押金、叫醒时间、付费方式、月租、余额告警、各类通话时长、语言
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Update_Wineshop(Employee model, out string strReturn)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_Employee set ");
            strSql.Append(" RoomState = ?RoomState , ");
            strSql.Append(" CheckInDate = ?CheckInDate , ");
            strSql.Append(" Charge = ?Charge , ");
            strSql.Append(" CheckOutDate = ?CheckOutDate , ");
            strSql.Append(" WakeDate = ?WakeDate , ");
            strSql.Append(" PaymentMode = ?PaymentMode , ");
            strSql.Append(" MonthlyRent = ?MonthlyRent , ");
            strSql.Append(" BalanceWarning = ?BalanceWarning , ");
            strSql.Append(" LOCALHour = ?LOCALHour , ");
            strSql.Append(" INTERNALHour = ?INTERNALHour , ");
            strSql.Append(" INTERNATIONALHour = ?INTERNATIONALHour , ");
            strSql.Append(" LanguageType = ?LanguageType ");
            // Only the hotel columns listed change, matched by EmployeeID. Identity, extension and
            // billing-limit columns stay as they are.
            strSql.Append(" where EmployeeID = ?EmployeeID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?RoomState", MySqlDbType.VarChar,50),
					new MySqlParameter("?CheckInDate", MySqlDbType.DateTime),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,18),
					new MySqlParameter("?CheckOutDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?PaymentMode", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthlyRent", MySqlDbType.Decimal,18),
					new MySqlParameter("?BalanceWarning", MySqlDbType.Decimal,18),
					new MySqlParameter("?LOCALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?INTERNALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?INTERNATIONALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?LanguageType", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.RoomState);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CheckInDate);
            // Numeric fields are bound directly, while the date and text fields pass through
            // ConvertEmptyOrNull.
            parameters[2].Value = model.Charge;
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CheckOutDate);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.WakeDate);
            parameters[5].Value = model.PaymentMode;
            parameters[6].Value = model.MonthlyRent;
            parameters[7].Value = model.BalanceWarning;
            parameters[8].Value = model.LOCALHour;
            parameters[9].Value = model.INTERNALHour;
            parameters[10].Value = model.INTERNATIONALHour;
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.LanguageType);
            parameters[12].Value = model.EmployeeID;
            return ExecuteWithMessage(strSql.ToString(), parameters, out strReturn);
        }

        /// <summary>
        /// 修改分机组信息：update d_Employee set {Set} where {Where}
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int DepartmentUpdate(string Set, string Where)
        {
            string strReturn;
            // this.Where is required because the parameter named Where hides the helper method.
            // Set and Where are raw SQL, and the error message is dropped, so callers see only the
            // return code.
            return ExecuteWithMessage("update d_Employee set " + Set + this.Where(Where), null, out strReturn);
        }

        #endregion

        #region 删除操作

        /// <summary>
        /// 删除指定条件的数据
        /// </summary>
        /// <returns>=0为成功,否则为错误代码</returns>
        public int Delete(string condition, out string strReturn)
        {
            // The Where helper handles null, so a null or blank condition deletes every employee
            // rather than throwing.
            return ExecuteWithMessage("delete from d_Employee " + Where(condition), null, out strReturn);
        }

        #endregion

        #region 检索记录操作

        /// <summary>
        /// 返回记录的字段并排序
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_Employee ", filedName);
            // A null condition or orderField throws on Length. Empty values omit the clause.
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
            // Returns the first column of the first row, so with an ORDER BY the sort decides
            // which row supplies it.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Employee GetModel(int EmployeeID)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = EmployeeID;
            // EmployeeID is prepended to the shared column list, giving the 47 names ReaderToModel
            // reads by name. Every name it reads must appear here.
            string strSql = "select EmployeeID," + string.Join(",", Columns) + " from d_Employee where EmployeeID=?EmployeeID";

            Employee model = null;
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql, CnString, parameters))
            {
                // Only the first row is mapped. The method returns null when the ID does not
                // exist.
                if (dataReader.Read())
                {
                    model = ReaderToModel(dataReader);
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            MySqlRecordset rs = new MySqlRecordset();
            // The Where helper lets a null or blank condition load every employee.
            rs.Open("select * FROM d_Employee" + Where(condition), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获得（无声卡）席位数据列表，按EmployeeID排序
        /// </summary>
        public DataTable GetDataTable_NEW(string condition)
        {
            MySqlRecordset rs = new MySqlRecordset();
            // Ordering by the key gives a stable row order for the same condition.
            rs.Open("select * FROM d_Employee" + Where(condition) + " order by EmployeeID", CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 获得上一条或下一条记录的键值
        /// </summary>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, UpDownType type)
        {
            // The helper receives table, key, current value, filter and direction. The key of the
            // neighbouring row comes back as text, or "" when there is none.
            object obj = MySqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return obj != null ? obj.ToString() : "";
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages through all columns by delegating with "*".
            return PageSelect(PageIndex, PageSize, "*", Where);
        }

        /// <summary>
        /// 分页查询指定字段
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string File, string Where)
        {
            // PageIndex is 1-based. For example, page 3 with size 20 gives offset 40 and "limit
            // 40,20", which returns rows 41 to 60. A PageIndex below 1 yields a negative offset.
            int newStartNum = (PageIndex - 1) * PageSize;
            string fields = string.IsNullOrEmpty(File) ? "*" : File;
            // No ORDER BY is added, so which rows fall on each page depends on the order MySQL
            // returns.
            string strSQl = string.Format("select {0} from d_Employee {1} limit {2},{3}", fields, this.Where(Where), newStartNum, PageSize);
            MySqlRecordset rds = new MySqlRecordset();
            rds.Open(strSQl, CnString);
            return rds.DataTable;
        }

        /// <summary>
        /// 总条数
        /// </summary>
        public int SelectCount(string Where)
        {
            string strSQl = "select count(EmployeeID) from d_Employee " + this.Where(Where);
            // A blank condition counts all employees. Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSQl));
        }

        #endregion

        #endregion  BasicMethod

        #region 内部方法

        private string Where(string condition)
        {
            // Null, empty and whitespace-only conditions all produce "". Otherwise the condition
            // is appended untrimmed after " where ".
            return string.IsNullOrEmpty(condition) || condition.Trim() == "" ? "" : " where " + condition;
        }

        private int ExecuteWithMessage(string strSql, MySqlParameter[] parameters, out string strReturn)
        {
            strReturn = string.Empty;
            // Delete and DepartmentUpdate pass null parameters because their SQL has no
            // placeholders. A nonzero flag is returned as is, with the LastException message.
            int flag = MySqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            if (flag != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return flag;
        }

        /// <summary>
        /// 在一个事务中逐条执行，任一条失败则回滚
        /// </summary>
        private int ExecuteInTrans(string strSql, List<MySqlParameter[]> parameterList, out string strReturn)
        {
            strReturn = string.Empty;
            // Every statement runs on one transaction at ReadCommitted. Failures at begin, any
            // statement, or commit all return -1 with the helper's message, never the underlying
            // code.
            MySqlTrans myTrans = new MySqlTrans();
            try
            {
                myTrans.BeginTrans(CnString, IsolationLevel.ReadCommitted);
            }
            catch (Exception ex)
            {
                // A failure to open the transaction is caught, and its message is returned before
                // any statement runs.
                strReturn = ex.Message;
                return -1;
            }
            foreach (MySqlParameter[] parameters in parameterList)
            {
                if (myTrans.ExecuteSQL(strSql, parameters) != 0)
                {
                    // The first failing statement stops the loop. Rolling back undoes every
                    // earlier statement in the batch.
                    strReturn = myTrans.LastException.Message;
                    myTrans.RollbackTrans();
                    return -1;
                }
            }
            // A failed commit also returns -1, so 0 means every statement ran and was committed.
            if (!myTrans.CommitTrans())
            {
                strReturn = myTrans.LastException.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the insert from the shared column list. For example, the first two columns
        /// produce "(DepartmentID,ExtensionNum,...) values (?DepartmentID,?ExtensionNum,...)".
        /// </summary>
        private string InsertSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_Employee(");
            strSql.Append(string.Join(",", Columns));
            strSql.Append(") values (?");
            // Joining with ",?" after the leading "?" turns each column name into its placeholder,
            // matching the parameter names in ModelParameters.
            strSql.Append(string.Join(",?", Columns));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// 按EmployeeID更新全部字段；PinYin只由UpdatePinYin修改（DataTableToList不读取PinYin，整行更新不能清掉它）
        /// </summary>
        private string UpdateByIDSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_Employee set ");
            for (int i = 0; i < Columns.Length; i++)
            {
                if (Columns[i] == "PinYin")
                {
                    continue;
                }
                // The comma is decided by index, not output length. This works only because the
                // skipped column is last; skipping the first column would leave a leading comma.
                strSql.Append(i == 0 ? "" : " , ");
                strSql.Append(Columns[i] + " = ?" + Columns[i]);
            }
            strSql.Append(" where EmployeeID=?EmployeeID");
            return strSql.ToString();
        }

        private MySqlParameter[] UpdateParameters(Employee model, string teamNumber)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>(ModelParameters(model));
            // Overwrites the TeamNumber parameter, at the index of that name in the column list
            // (39), with the caller's value.
            parameters[Array.IndexOf(Columns, "TeamNumber")].Value = CommValidate.ConvertEmptyOrNull(teamNumber);
            MySqlParameter id = new MySqlParameter("?EmployeeID", MySqlDbType.Int32, 11);
            id.Value = model.EmployeeID;
            // The key parameter is appended after the 46 column parameters to satisfy the
            // statement's WHERE placeholder.
            parameters.Add(id);
            return parameters.ToArray();
        }

        /// <summary>
        /// 按Columns的顺序生成参数
        /// </summary>
        private MySqlParameter[] ModelParameters(Employee model)
        {
            // Parameter i must describe column i of the shared list, since InsertSql, Updates and
            // UpdateParameters all rely on that position.
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Sex", MySqlDbType.Int32,11),
					new MySqlParameter("?Email", MySqlDbType.VarChar,200),
					new MySqlParameter("?CarryPassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?MonthChargeLimit", MySqlDbType.Decimal,18),
					new MySqlParameter("?MonthLimitPercent", MySqlDbType.Decimal,18),
					new MySqlParameter("?SingleChargeLimit", MySqlDbType.Decimal,18),
					new MySqlParameter("?MonthBalance", MySqlDbType.Decimal,18),
					new MySqlParameter("?SingleCallOutHour", MySqlDbType.DateTime),
					new MySqlParameter("?SingleCallInHour", MySqlDbType.DateTime),
					new MySqlParameter("?MonthPercentWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthLimitWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?SingleLimitWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutHourWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?CallInHourWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthChargeUse", MySqlDbType.Decimal,18),
					new MySqlParameter("?ISHandleCDR", MySqlDbType.Int32,11),
					new MySqlParameter("?ISDowngrade", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionGrade", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionAisle", MySqlDbType.VarChar,50),
					new MySqlParameter("?RoomState", MySqlDbType.VarChar,50),
					new MySqlParameter("?CheckInDate", MySqlDbType.DateTime),
					new MySqlParameter("?Charge", MySqlDbType.Decimal,18),
					new MySqlParameter("?CheckOutDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
					new MySqlParameter("?PaymentMode", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthlyRent", MySqlDbType.Decimal,18),
					new MySqlParameter("?LOCALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?INTERNALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?INTERNATIONALHour", MySqlDbType.Int32,11),
					new MySqlParameter("?BalanceWarning", MySqlDbType.Decimal,18),
					new MySqlParameter("?VoicemailPassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeePassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?LanguageType", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionType", MySqlDbType.VarChar,50),
					new MySqlParameter("?TeamNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsRecording", MySqlDbType.VarChar,50),
					new MySqlParameter("?QueryType", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordingType", MySqlDbType.Int32,11),
					new MySqlParameter("?QueueWeight", MySqlDbType.VarChar,50),
					new MySqlParameter("?PinYin", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.DepartmentID;
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeNumber);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[4].Value = model.Sex;
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Email);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[7].Value = model.MonthChargeLimit;
            parameters[8].Value = model.MonthLimitPercent;
            parameters[9].Value = model.SingleChargeLimit;
            // Numeric, decimal and flag fields are bound as raw values. Strings and dates pass
            // through ConvertEmptyOrNull.
            parameters[10].Value = model.MonthBalance;
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SingleCallOutHour);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.SingleCallInHour);
            parameters[13].Value = model.MonthPercentWarning;
            parameters[14].Value = model.MonthLimitWarning;
            parameters[15].Value = model.SingleLimitWarning;
            parameters[16].Value = model.CallOutHourWarning;
            parameters[17].Value = model.CallInHourWarning;
            parameters[18].Value = model.MonthChargeUse;
            parameters[19].Value = model.ISHandleCDR;
            parameters[20].Value = model.ISDowngrade;
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionGrade);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionAisle);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.RoomState);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.CheckInDate);
            parameters[25].Value = model.Charge;
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.CheckOutDate);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.WakeDate);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            parameters[29].Value = model.PaymentMode;
            parameters[30].Value = model.MonthlyRent;
            parameters[31].Value = model.LOCALHour;
            parameters[32].Value = model.INTERNALHour;
            parameters[33].Value = model.INTERNATIONALHour;
            parameters[34].Value = model.BalanceWarning;
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.VoicemailPassWord);
            parameters[36].Value = CommValidate.ConvertEmptyOrNull(model.EmployeePassWord);
            parameters[37].Value = CommValidate.ConvertEmptyOrNull(model.LanguageType);
            parameters[38].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionType);
            parameters[39].Value = CommValidate.ConvertEmptyOrNull(model.TeamNumber);
            parameters[40].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[41].Value = CommValidate.ConvertEmptyOrNull(model.IsRecording);
            parameters[42].Value = CommValidate.ConvertEmptyOrNull(model.QueryType);
            parameters[43].Value = CommValidate.ConvertEmptyOrNull(model.RecordingType);
            parameters[44].Value = CommValidate.ConvertEmptyOrNull(model.QueueWeight);
            parameters[45].Value = CommValidate.ConvertEmptyOrNull(model.PinYin);
            return parameters;
        }

        private Employee ReaderToModel(IDataRecord dr)
        {
            Employee model = new Employee();
            // EmployeeID is parsed without an empty check, so the record must always carry a key.
            model.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
            // Numeric columns are parsed only when their text is non-empty, which leaves model
            // defaults for NULL.
            if (dr["DepartmentID"].ToString() != "") { model.DepartmentID = int.Parse(dr["DepartmentID"].ToString()); }
            model.ExtensionNum = dr["ExtensionNum"].ToString();
            model.EmployeeNumber = dr["EmployeeNumber"].ToString();
            model.EmployeeName = dr["EmployeeName"].ToString();
            if (dr["Sex"].ToString() != "") { model.Sex = int.Parse(dr["Sex"].ToString()); }
            model.Email = dr["Email"].ToString();
            model.CarryPassword = dr["CarryPassword"].ToString();
            if (dr["MonthChargeLimit"].ToString() != "") { model.MonthChargeLimit = decimal.Parse(dr["MonthChargeLimit"].ToString()); }
            if (dr["MonthLimitPercent"].ToString() != "") { model.MonthLimitPercent = decimal.Parse(dr["MonthLimitPercent"].ToString()); }
            if (dr["SingleChargeLimit"].ToString() != "") { model.SingleChargeLimit = decimal.Parse(dr["SingleChargeLimit"].ToString()); }
            if (dr["MonthBalance"].ToString() != "") { model.MonthBalance = decimal.Parse(dr["MonthBalance"].ToString()); }
            // Date columns are tested against DBNull and converted directly, instead of going
            // through text.
            if (dr["SingleCallOutHour"] != DBNull.Value) { model.SingleCallOutHour = Convert.ToDateTime(dr["SingleCallOutHour"]); }
            if (dr["SingleCallInHour"] != DBNull.Value) { model.SingleCallInHour = Convert.ToDateTime(dr["SingleCallInHour"]); }
            if (dr["MonthPercentWarning"].ToString() != "") { model.MonthPercentWarning = int.Parse(dr["MonthPercentWarning"].ToString()); }
            if (dr["MonthLimitWarning"].ToString() != "") { model.MonthLimitWarning = int.Parse(dr["MonthLimitWarning"].ToString()); }
            if (dr["SingleLimitWarning"].ToString() != "") { model.SingleLimitWarning = int.Parse(dr["SingleLimitWarning"].ToString()); }
            if (dr["CallOutHourWarning"].ToString() != "") { model.CallOutHourWarning = int.Parse(dr["CallOutHourWarning"].ToString()); }
            if (dr["CallInHourWarning"].ToString() != "") { model.CallInHourWarning = int.Parse(dr["CallInHourWarning"].ToString()); }
            if (dr["MonthChargeUse"].ToString() != "") { model.MonthChargeUse = decimal.Parse(dr["MonthChargeUse"].ToString()); }
            if (dr["ISHandleCDR"].ToString() != "") { model.ISHandleCDR = int.Parse(dr["ISHandleCDR"].ToString()); }
            if (dr["ISDowngrade"].ToString() != "") { model.ISDowngrade = int.Parse(dr["ISDowngrade"].ToString()); }
            model.ExtensionGrade = dr["ExtensionGrade"].ToString();
            model.ExtensionAisle = dr["ExtensionAisle"].ToString();
            model.RoomState = dr["RoomState"].ToString();
            if (dr["CheckInDate"] != DBNull.Value) { model.CheckInDate = Convert.ToDateTime(dr["CheckInDate"]); }
            if (dr["Charge"].ToString() != "") { model.Charge = decimal.Parse(dr["Charge"].ToString()); }
            if (dr["CheckOutDate"] != DBNull.Value) { model.CheckOutDate = Convert.ToDateTime(dr["CheckOutDate"]); }
            if (dr["WakeDate"] != DBNull.Value) { model.WakeDate = Convert.ToDateTime(dr["WakeDate"]); }
            model.ReservedFile = dr["ReservedFile"].ToString();
            if (dr["PaymentMode"].ToString() != "") { model.PaymentMode = int.Parse(dr["PaymentMode"].ToString()); }
            if (dr["MonthlyRent"].ToString() != "") { model.MonthlyRent = decimal.Parse(dr["MonthlyRent"].ToString()); }
            if (dr["LOCALHour"].ToString() != "") { model.LOCALHour = int.Parse(dr["LOCALHour"].ToString()); }
            if (dr["INTERNALHour"].ToString() != "") { model.INTERNALHour = int.Parse(dr["INTERNALHour"].ToString()); }
            if (dr["INTERNATIONALHour"].ToString() != "") { model.INTERNATIONALHour = int.Parse(dr["INTERNATIONALHour"].ToString()); }
            if (dr["BalanceWarning"].ToString() != "") { model.BalanceWarning = decimal.Parse(dr["BalanceWarning"].ToString()); }
            model.VoicemailPassWord = dr["VoicemailPassWord"].ToString();
            model.EmployeePassWord = dr["EmployeePassWord"].ToString();
            model.LanguageType = dr["LanguageType"].ToString();
            model.ExtensionType = dr["ExtensionType"].ToString();
            model.TeamNumber = dr["TeamNumber"].ToString();
            model.CallNumber = dr["CallNumber"].ToString();
            model.IsRecording = dr["IsRecording"].ToString();
            if (dr["QueryType"].ToString() != "") { model.QueryType = int.Parse(dr["QueryType"].ToString()); }
            if (dr["RecordingType"].ToString() != "") { model.RecordingType = int.Parse(dr["RecordingType"].ToString()); }
            model.QueueWeight = dr["QueueWeight"].ToString();
            // PinYin must be in the selected columns because it is read here, even though the full
            // update never writes it.
            model.PinYin = dr["PinYin"].ToString();
            return model;
        }

        #endregion
    }
}
