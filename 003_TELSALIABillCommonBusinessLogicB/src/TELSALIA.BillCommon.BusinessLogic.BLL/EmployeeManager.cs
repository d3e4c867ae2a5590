/*
 * Provides the business layer for employee records. Most calls pass unchanged to an
 * IEmployeeService data object, which the factory supplies and the dal field holds. A few methods
 * add their own logic. Adds turns a list of extension numbers into new Employee records.
 * InsertModel creates any missing departments named in an imported table before handing the table
 * on. DataTableToList maps query rows to Employee models. Sync reads a directory and adds or
 * updates departments and employees to match it. Department paths are '@'-joined names keyed by
 * department ID; GetdicDepartment builds them and GetDepartmentID searches them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using System.DirectoryServices;
using System.Windows.Forms;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// 数据访问类:Employee
	/// </summary>
	public class EmployeeManager
	{
        /// <summary>
        /// The factory creates this once per EmployeeManager under the key EmployeeService, and it
        /// is cast to IEmployeeService. The cast throws InvalidCastException if the factory yields
        /// another type. Every data call in this class goes through this instance.
        /// </summary>
        private readonly IEmployeeService dal = (IEmployeeService)DataAccess.DALFactory.FactoryClass.CreateDataAccess("EmployeeService");
        public EmployeeManager()
		{}

        #region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int EmployeeID)
		{
			return dal.Exists(EmployeeID);
		}

        /// <summary>
        /// Like Exists, these lookups add no logic and return the data layer's answer unchanged.
        /// </summary>
        public bool ExistByNumber(string EmployeeNumber)
        {
            return dal.ExistByNumber(EmployeeNumber);
        }
        public bool ExistByPassWord(string CarryPassword)
        {
            return dal.ExistByPassword(CarryPassword);
        }

        public bool ExistByExtensionNum(string ExtensionNum)
        {
            return dal.ExistByExtensionNum(ExtensionNum);
        }
        public bool ExistByExtensionList(string ExtensionList)
		{
            return dal.ExistByExtensionList(ExtensionList);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn)
		{
             strReturn=string.Empty;
			return dal.Add(model,out strReturn);
		}

        /// <summary>
        /// The list overload goes to Add_Sync, not Add, so batch inserts follow whatever the data
        /// layer does for that call.
        /// </summary>
        public int Add(List<TELSALIA.BillCommon.Models.DataModel.Employee> Models,out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add_Sync(Models, out strReturn);
        }

        public int UpdateOne(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdateOne(model, out strReturn);
        }
        /// <summary> 
        /// 同步警务座席
        /// </summary>
        public int Adds(List<string> extensionList, int deptID,out string strReturn
            ,string PBXNAME=""
            ,string ExtensionType="办公"
            ,string ISSIP=""
            ,string strSType=""
            ,bool isAuto=false
            ,string QueueWeight = "3")
        {
           // Loads every stored employee once, with an empty filter, and checks each extension
           // against that snapshot instead of querying per item. Only extensions already stored as
           // some employee's ExtensionNum are skipped. Repeats within extensionList are not
           // compared with each other, so each repeat yields its own Employee.
           List<Employee> models= GetModelList("");
           strReturn = string.Empty;
            List<Employee> Es = new List<Employee>();
            foreach (string extension in extensionList)
            {
                if (models != null && models.Find(delegate(TELSALIA.BillCommon.Models.DataModel.Employee em) { return em.ExtensionNum == extension; }) != null)
                {
                    continue;
                }
                // A new record uses the extension text for number, name, extension and both
                // passwords. For example, extension 8001 gives EmployeeNumber, EmployeeName,
                // ExtensionNum, VoicemailPassWord and EmployeePassWord all equal to 8001. PBXNAME
                // goes into ReservedFile.
                Employee employee = new Employee();
                employee.EmployeeNumber = extension;
                employee.EmployeeName = extension;
                employee.ExtensionNum = extension;
                employee.DepartmentID = deptID;
                employee.VoicemailPassWord = extension;
                employee.EmployeePassWord = extension;
                employee.ReservedFile = PBXNAME;
                employee.ExtensionType = ExtensionType;
                employee.QueueWeight = QueueWeight;
                // Recording fields are set only when ISSIP is non-empty. IsRecording takes ISSIP,
                // and QueryType is 0 only when strSType equals the literal compared below, 1
                // otherwise. RecordingType is 10 when isAuto is true and 11 when false. With ISSIP
                // empty these fields keep the Employee defaults.
                if (ISSIP != "")
                {
                    employee.IsRecording = ISSIP.ToString();
                    employee.QueryType = strSType == "查询全部录音" ? 0 : 1;
                    employee.RecordingType = isAuto ? 10 : 11;
                }
                Es.Add(employee);
            }
            // All new records go to the data layer in one Adds call, even when the list is empty.
            // Its return value and message are passed back as they are.
            int result = dal.Adds(Es, out strReturn);
            return result;
        }

        /// <summary>
        /// This overload builds nothing itself and sends the caller's models straight to Adds_BS.
        /// </summary>
        public int Adds(List<Employee> models, out string strReturn)
        {
             return dal.Adds_BS(models, out strReturn);
        }

        public int UpdatePBXNAME(string PBXNAME, string where, out string strReturn)
        {
            return dal.UpdatePBXNAME(PBXNAME, where, out strReturn);
        }
        public int Add_GetEmployeeID(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn)
        {
            return dal.Add_GetEmployeeID(model, out strReturn);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn,string TeamNumber="")
		{
            // TeamNumber defaults to empty and is forwarded with the model; its meaning is left to
            // the data layer.
            strReturn = string.Empty;
			return dal.Update(model, out strReturn,TeamNumber);          
		}

        public int UpdatePinYin(string pinYin, string QueueWeight, int EmployeeID, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdatePinYin(pinYin, QueueWeight, EmployeeID, out strReturn);
        }

        public int Updates(TELSALIA.BillCommon.Models.DataModel.Employee model, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Updates(model, strWhere, out strReturn);
        }

        public int Update_Sync(List<Employee> Models, out string strReturn)
        {
             strReturn = string.Empty;
             return dal.Update_Sync(Models, out strReturn);
        }

        public int Update_Aisle(List<Employee> Models, out string strReturn)
        {
             strReturn = string.Empty;
             return dal.Update_Aisle(Models, out strReturn);
        }

        /// <summary>
        /// The three UpdateExtensionNum overloads differ only in which fields they forward.
        /// strWhere is passed unchanged, so the caller alone chooses which rows are touched.
        /// </summary>
        public int UpdateExtensionNum(string ExtensionNum, int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn
           , string strSType = "", bool isAuto = false, string QueueWeight="")
        {
            strReturn = string.Empty;
            return dal.UpdateExtensionNum(ExtensionNum, ISHandleCDR, ExtensionGrade, strWhere, out strReturn
                , strSType, isAuto, QueueWeight);
        }

        public int UpdateExtensionNum(int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdateExtensionNum(ISHandleCDR, ExtensionGrade, strWhere, out strReturn);
        }

        public int UpdateExtensionNum(string ExtensionNum, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdateExtensionNum(ExtensionNum, strWhere, out strReturn);
        }

        public int UpdateDepartmentID(int DepartmentID, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdateDepartmentID(DepartmentID, strWhere, out strReturn);
        }

        public int UpdateExtensionNum_NEW(string ExtensionGrade, string ExtensionNum, string FTRZ, string FTTF, bool isManual, int ISHandleCDR, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.UpdateExtensionNum_NEW(ExtensionGrade, ExtensionNum, FTRZ, FTTF, isManual, ISHandleCDR,out strReturn);
        }
        public int Update_NEWS(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update_NEWS(model, out strReturn);
        }

        /// <summary>
        /// Imports employees from a table whose 部门名称 column holds a department path of names joined
        /// by '@'. Each row's full path is first looked up among existing paths. Any missing level
        /// is created in order from the top, so each new department gets its parent's ID. The
        /// enlarged ID-to-path dictionary then goes with the table to the data layer's InsertModel,
        /// and that call's result, message and per-row results are returned.
        /// </summary>
        public bool InsertModel(DataTable dtEmployee, out string ErrorMessage, out Dictionary<DataRow, Dictionary<string, string>> rowResult) 
        {
            DepartmentManager departmentMgr = new DepartmentManager();
            Dictionary<int, string> dicDepartment = new Dictionary<int, string>();
            List<Department> dptments = departmentMgr.GetModelList("");
            //递归方式获取DepartmentID为键，部门名称为Value的字典
            GetdicDepartment(dptments, dicDepartment, 0);
            string[] dptnames;
            string prednames = "";
            string dpntname = "";
            string strErrMsg = "";
            foreach (DataRow dr in dtEmployee.Rows)
            {
                // prednames holds the path built so far for this row. It must restart empty for
                // every row, or this row's segments would be appended to the previous row's path.
                prednames = "";
                string dnames = dr["部门名称"].ToString().Trim();
                //如果不存在，则生成
                int dptID = GetDepartmentID(dicDepartment, dnames);
                // A row whose full path already exists needs no department work.
                if (dptID == 0)
                {
                    // Example: with stored paths {1:'A', 2:'A@B'} and a row of 'A@B@C', the loop
                    // finds 'A' as 1 and 'A@B' as 2. It then misses 'A@B@C' and creates C under
                    // parent 2.
                    dptnames = dnames.Split('@');
                    foreach (string name in dptnames)
                    {
                        dpntname = "";
                        if (prednames == "") { dpntname = name; }
                        else { dpntname = prednames + "@" + name; }
                        dptID = GetDepartmentID(dicDepartment, dpntname);
                        if (dptID == 0)
                        {
                            Department department = new Department();
                            department.DepartmentName = name;
                            department.MonthChargeLimit = 0;
                            department.OperationWarning = 0;
                            department.PercentWarning = 0;
                            department.LimitPercent = 0;
                            department.MonthBalance = 0;
                            department.MonthChargeUse = 0;
                            // The parent is the ID of the path built before this segment. For the
                            // first segment that prefix is empty, which gives 0 unless some stored
                            // path is itself empty.
                            department.ParentDepartmentID = GetDepartmentID(dicDepartment, prednames);
                            dptID = departmentMgr.Add_GetID(department, out strErrMsg);
                            // The new path is recorded only when Add_GetID returns a positive ID,
                            // so the next segment and later rows with the same path can find it.
                            // If creation fails, the next segment's parent lookup returns 0.
                            if (dptID > 0 && !dicDepartment.ContainsKey(dptID))
                            {
                                dicDepartment.Add(dptID, dpntname);
                            }
                        }
                        // The prefix grows by one segment on each pass, whether the segment was
                        // found or just created.
                        prednames = dpntname;
                    }
                }
            }
            //插入人员数据
            return dal.InsertModel(dtEmployee, out ErrorMessage, out rowResult, dicDepartment);
        }

        /// <summary>
        /// Fills dicDepartment depth first, starting from the departments whose ParentDepartmentID
        /// equals DepartmentID; the first call passes 0. A parent is added before its children are
        /// visited, so each child's path is its parent's path plus '@' and its own name. A
        /// department whose parent chain never reaches 0 is never visited and stays out of the
        /// dictionary.
        /// </summary>
        private void GetdicDepartment(List<Department> Departments, Dictionary<int, string> dicDepartment, int DepartmentID)
        {
            List<Department> dps = Departments.FindAll(delegate(Department d) { return d.ParentDepartmentID == DepartmentID; });
            foreach (Department dp in dps)
            {
                if (!dicDepartment.ContainsKey(dp.DepartmentID))
                {
                    string ckDepartmentName = "";
                    // When the parent ID has no entry, as for departments directly under 0, the
                    // plain name becomes the path.
                    if (dicDepartment.ContainsKey(dp.ParentDepartmentID))
                    {
                        ckDepartmentName = dicDepartment[dp.ParentDepartmentID] + "@" + dp.DepartmentName;
                    }
                    else
                    {
                        ckDepartmentName = dp.DepartmentName;
                    }
                    dicDepartment.Add(dp.DepartmentID, ckDepartmentName);
                }
                // Recursion continues even for a department already in the dictionary, so its
                // children still get their entries.
                GetdicDepartment(Departments, dicDepartment, dp.DepartmentID);
            }
        }

        /// <summary>
        /// Does a linear scan of the values for an exact, case-sensitive path match. Returns the
        /// first matching key in dictionary order, or 0 when none matches, which callers treat as
        /// not found.
        /// </summary>
        private int GetDepartmentID(Dictionary<int, string> dicDepartment, string names)
        {
            foreach (int key in dicDepartment.Keys)
            {
                if (dicDepartment[key] == names) { return key; }
            }
            return 0;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
			// condition is passed unchanged, so it alone decides which rows the data layer
			// deletes.
			strReturn=string.Empty;
			return dal.Delete(condition, out strReturn);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Employee GetModel(int EmployeeID)
		{
			return dal.GetModel(EmployeeID);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获得无声卡席位数据列表
        /// </summary>
        public DataTable GetDataTable_NEW(string strWhere)
        {
            return dal.GetDataTable_NEW(strWhere);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Employee> GetModelList(string strWhere)
		{
			// Queries with strWhere and maps the resulting table through DataTableToList. The
			// empty filter used by Adds and Sync loads every employee.
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 把一个数据集转换成List<Employee>类型
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Employee> DataTableToList(DataTable dt)
		{
			// Always returns a list: a null table or one with no rows gives an empty list, never
			// null.
			List<TELSALIA.BillCommon.Models.DataModel.Employee> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Employee>();
			if (dt != null)
			{
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					TELSALIA.BillCommon.Models.DataModel.Employee model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new TELSALIA.BillCommon.Models.DataModel.Employee();
						// Numeric and date columns are parsed only when their text is non-empty. A
						// DBNull value gives empty text, so the property keeps its default.
						// Non-empty text that does not parse under the current culture throws.
						// These columns are read by name, so a table lacking one of them also
						// throws.
						if (dt.Rows[n]["EmployeeID"].ToString() != "")
						{
							model.EmployeeID = int.Parse(dt.Rows[n]["EmployeeID"].ToString());
						}
						if (dt.Rows[n]["MonthLimitPercent"].ToString() != "")
						{
							model.MonthLimitPercent = decimal.Parse(dt.Rows[n]["MonthLimitPercent"].ToString());
						}
                        if (dt.Rows[n]["SingleChargeLimit"].ToString() != "")
						{
							model.SingleChargeLimit = decimal.Parse(dt.Rows[n]["SingleChargeLimit"].ToString());
						}
                        if (dt.Rows[n]["MonthBalance"].ToString() != "")
						{
							model.MonthBalance = decimal.Parse(dt.Rows[n]["MonthBalance"].ToString());
						}
                        if (dt.Rows[n]["SingleCallOutHour"].ToString() != "")
						{
							model.SingleCallOutHour = DateTime.Parse(dt.Rows[n]["SingleCallOutHour"].ToString());
						}
                        if (dt.Rows[n]["SingleCallInHour"].ToString() != "")
						{
							model.SingleCallInHour = DateTime.Parse(dt.Rows[n]["SingleCallInHour"].ToString());
						}
                        if (dt.Rows[n]["MonthPercentWarning"].ToString() != "")
						{
							model.MonthPercentWarning = int.Parse(dt.Rows[n]["MonthPercentWarning"].ToString());
						}
                        if (dt.Rows[n]["MonthLimitWarning"].ToString() != "")
						{
							model.MonthLimitWarning = int.Parse(dt.Rows[n]["MonthLimitWarning"].ToString());
						}
                        if (dt.Rows[n]["SingleLimitWarning"].ToString() != "")
						{
							model.SingleLimitWarning = int.Parse(dt.Rows[n]["SingleLimitWarning"].ToString());
						}
                        if (dt.Rows[n]["CallOutHourWarning"].ToString() != "")
						{
							model.CallOutHourWarning = int.Parse(dt.Rows[n]["CallOutHourWarning"].ToString());
						}
                        if (dt.Rows[n]["CallInHourWarning"].ToString() != "")
						{
							model.CallInHourWarning = int.Parse(dt.Rows[n]["CallInHourWarning"].ToString());
						}
						if (dt.Rows[n]["DepartmentID"].ToString() != "")
						{
							model.DepartmentID = int.Parse(dt.Rows[n]["DepartmentID"].ToString());
						}
						if (dt.Rows[n]["MonthChargeUse"].ToString() != "")
						{
							model.MonthChargeUse = decimal.Parse(dt.Rows[n]["MonthChargeUse"].ToString());
						}
						// Text columns are copied through ToString, so a DBNull becomes an empty
						// string rather than null.
						model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
						model.EmployeeNumber = dt.Rows[n]["EmployeeNumber"].ToString();
						model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
						if (dt.Rows[n]["Sex"].ToString() != "")
						{
							model.Sex = int.Parse(dt.Rows[n]["Sex"].ToString());
						}
						model.Email = dt.Rows[n]["Email"].ToString();
                        model.CarryPassword = dt.Rows[n]["CarryPassword"].ToString();
						if (dt.Rows[n]["MonthChargeLimit"].ToString() != "")
						{
							model.MonthChargeLimit = decimal.Parse(dt.Rows[n]["MonthChargeLimit"].ToString());
						}
                        if (dt.Rows[n]["ISHandleCDR"] != null && dt.Rows[n]["ISHandleCDR"].ToString() != "")
                        {
                            model.ISHandleCDR = int.Parse(dt.Rows[n]["ISHandleCDR"].ToString());
                        }
                        if (dt.Rows[n]["ISDowngrade"] != null && dt.Rows[n]["ISDowngrade"].ToString() != "")
                        {
                            model.ISDowngrade = int.Parse(dt.Rows[n]["ISDowngrade"].ToString());
                        }
                        if (dt.Rows[n]["ExtensionGrade"] != null && dt.Rows[n]["ExtensionGrade"].ToString() != "")
                        {
                            model.ExtensionGrade = dt.Rows[n]["ExtensionGrade"].ToString();
                        }
                        if (dt.Rows[n]["ExtensionAisle"] != null && dt.Rows[n]["ExtensionAisle"].ToString() != "")
                        {
                            model.ExtensionAisle = dt.Rows[n]["ExtensionAisle"].ToString();
                        }
                        if (dt.Rows[n]["RoomState"] != null && dt.Rows[n]["RoomState"].ToString() != "")
                        {
                            model.RoomState = dt.Rows[n]["RoomState"].ToString();
                        }
                        if (dt.Rows[n]["CheckInDate"] != null && dt.Rows[n]["CheckInDate"].ToString() != "")
                        {
                            model.CheckInDate = DateTime.Parse(dt.Rows[n]["CheckInDate"].ToString());
                        }
                        if (dt.Rows[n]["Charge"] != null && dt.Rows[n]["Charge"].ToString() != "")
                        {
                            model.Charge = decimal.Parse(dt.Rows[n]["Charge"].ToString());
                        }
                        if (dt.Rows[n]["CheckOutDate"] != null && dt.Rows[n]["CheckOutDate"].ToString() != "")
                        {
                            model.CheckOutDate = DateTime.Parse(dt.Rows[n]["CheckOutDate"].ToString());
                        }
                        if (dt.Rows[n]["WakeDate"] != null && dt.Rows[n]["WakeDate"].ToString() != "")
                        {
                            model.WakeDate = DateTime.Parse(dt.Rows[n]["WakeDate"].ToString());
                        }
                        if (dt.Rows[n]["ReservedFile"] != null && dt.Rows[n]["ReservedFile"].ToString() != "")
                        {
                            model.ReservedFile = dt.Rows[n]["ReservedFile"].ToString();
                        }
                        if (dt.Rows[n]["PaymentMode"] != null && dt.Rows[n]["PaymentMode"].ToString() != "")
                        {
                            model.PaymentMode = int.Parse(dt.Rows[n]["PaymentMode"].ToString());
                        }
                        if (dt.Rows[n]["MonthlyRent"] != null && dt.Rows[n]["MonthlyRent"].ToString() != "")
                        {
                            model.MonthlyRent = decimal.Parse(dt.Rows[n]["MonthlyRent"].ToString());
                        }
                        if (dt.Rows[n]["LOCALHour"] != null && dt.Rows[n]["LOCALHour"].ToString() != "")
                        {
                            model.LOCALHour = int.Parse(dt.Rows[n]["LOCALHour"].ToString());
                        }
                        if (dt.Rows[n]["INTERNALHour"] != null && dt.Rows[n]["INTERNALHour"].ToString() != "")
                        {
                            model.INTERNALHour = int.Parse(dt.Rows[n]["INTERNALHour"].ToString());
                        }
                        if (dt.Rows[n]["INTERNATIONALHour"] != null && dt.Rows[n]["INTERNATIONALHour"].ToString() != "")
                        {
                            model.INTERNATIONALHour = int.Parse(dt.Rows[n]["INTERNATIONALHour"].ToString());
                        }
                        if (dt.Rows[n]["BalanceWarning"] != null && dt.Rows[n]["BalanceWarning"].ToString() != "")
                        {
                            model.BalanceWarning = decimal.Parse(dt.Rows[n]["BalanceWarning"].ToString());
                        }
                        // Both passwords are copied as text, an empty string for DBNull.
                        if (dt.Rows[n]["VoicemailPassWord"] != null) { model.VoicemailPassWord = dt.Rows[n]["VoicemailPassWord"].ToString(); }
                        if (dt.Rows[n]["EmployeePassWord"] != null) { model.EmployeePassWord = dt.Rows[n]["EmployeePassWord"].ToString(); }
                        // Columns from here on are checked with Columns.Contains first, so tables
                        // without them still convert and those properties keep their defaults. The
                        // columns read above have no such check.
                        if (dt.Columns.Contains("LanguageType") && dt.Rows[n]["LanguageType"] != null) { model.LanguageType = dt.Rows[n]["LanguageType"].ToString(); }
                        if (dt.Columns.Contains("ExtensionType") && dt.Rows[n]["ExtensionType"] != null) { model.ExtensionType = dt.Rows[n]["ExtensionType"].ToString(); }
                        if (dt.Columns.Contains("TeamNumber") && dt.Rows[n]["TeamNumber"] != null) { model.TeamNumber = dt.Rows[n]["TeamNumber"].ToString(); }
                        if (dt.Columns.Contains("CallNumber") && dt.Rows[n]["CallNumber"] != null) { model.CallNumber = dt.Rows[n]["CallNumber"].ToString(); }
                        if (dt.Columns.Contains("IsRecording") && dt.Rows[n]["IsRecording"] != null) { model.IsRecording = dt.Rows[n]["IsRecording"].ToString(); }
                        // QueryType and RecordingType go through Convert.ToInt32 on the text and
                        // are skipped when it is empty, like the parsed columns above.
                        if (dt.Columns.Contains("QueryType") && dt.Rows[n]["QueryType"] != null && dt.Rows[n]["QueryType"].ToString() != "") { model.QueryType = Convert.ToInt32(dt.Rows[n]["QueryType"].ToString()); }
                        if (dt.Columns.Contains("RecordingType") && dt.Rows[n]["RecordingType"] != null && dt.Rows[n]["RecordingType"].ToString() != "") { model.RecordingType = Convert.ToInt32(dt.Rows[n]["RecordingType"].ToString()); }
                        if (dt.Columns.Contains("QueueWeight") && dt.Rows[n]["QueueWeight"] != null && dt.Rows[n]["QueueWeight"].ToString() != "") { model.QueueWeight = dt.Rows[n]["QueueWeight"].ToString(); }
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

        /// <summary>
        /// 上一条数据
        /// </summary>
        public string GetPrevDataDepartmentID(string EmployeeID, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // Asks the data layer for the EmployeeID that comes before EmployeeID under strWhere
            // and orderField. It passes d_Employee and EmployeeID as the table and key names and
            // UpDownType.Up as the direction.
            return dal.GetPrevOrNextPrimaryKey("d_Employee", "EmployeeID", EmployeeID, strWhere, orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType.Up);

        }

        /// <summary>
        /// 下一条数据
        /// </summary>
        public string GetNextDataDepartmentID(string EmployeeID, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // Same lookup as GetPrevDataDepartmentID but with UpDownType.Down, giving the
            // following key.
            return dal.GetPrevOrNextPrimaryKey("d_Employee", "EmployeeID", EmployeeID, strWhere, orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType.Down);
        }

        public string GetMaxId(string telephoneAreaId, string orderField)
        {
            // Reads MAX(EmployeeID) with an empty filter and orderField. A null result becomes an
            // empty string; otherwise the value's text is returned.
            object obj = dal.GetObject("MAX(EmployeeID)", "", orderField);
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }

        public string GetMinId(string telephoneAreaId, string orderField)
        {
            // Mirror of GetMaxId using MIN(EmployeeID), with the same empty-string result for
            // null.
            object obj = dal.GetObject("MIN(EmployeeID)", "", orderField);
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }
        /// <summary>
        /// 同步人员
        /// </summary>
        public bool Sync(DirectoryEntry de, out string strReturn)
        {
            // Reads every entry under de and keeps those whose distinguishedName contains OU. Each
            // kept entry maps to a department named by its first OU component and to an employee
            // keyed by EmployeeNumber. Records are created or updated one at a time. Returns false
            // as soon as an Add or Update returns non-zero, with that call's message in strReturn;
            // records already written stay written.
            AppConfigManager appconfigMgr = new AppConfigManager();
            DepartmentManager departmentMgr = new DepartmentManager();
            string strParameters = appconfigMgr.GetModel("ADFieldParameter");
            string[] parameters;
            // ADFieldParameter is a comma-separated list of directory property names read by
            // position: 0 employee number, 1 name, 3 telephone number, 4 mail. Position 2 is not
            // read here. Without the setting, the default list supplies those positions.
            if (!string.IsNullOrEmpty(strParameters))
            {
                parameters = strParameters.Split(',');
            }
            else
            {
                parameters = new string[] { "employeenumber", "name", "ou", "telephonenumber", "mail" };
            }
            strReturn = "";
            DirectorySearcher deSearch = new DirectorySearcher(de);
            SearchResultCollection results = deSearch.FindAll();
            deSearch.SearchScope = SearchScope.Subtree;
            string employeenumber = "";
            string name = "";
            string email = "";
            string displayname = "";
            string telephonenumber = "";
            string departmentname = "";
            Department department;
            // Departments and employees are loaded once and searched in memory. A department
            // created below is appended to departments when its ID is positive, so later entries
            // with the same OU name reuse it.
            List<Department> departments = departmentMgr.GetModelList("");
            Department ck_department;
            Employee employee = null;
            List<Employee> employees = GetModelList("");
            int dptID = 0;
            List<Department> uDepartments = new List<Department>();
            List<Employee> uEmployees = new List<Employee>();
            List<Employee> AEmployees = new List<Employee>();
            if (results != null)
            {
                foreach (SearchResult result in results)
                {
                    if (result != null)
                    {
                        string distinguishedName = "";
                        try
                        {
                            // Reading the distinguished name may throw. Any failure leaves it
                            // empty, and the OU test below then skips the entry.
                            distinguishedName = result.GetDirectoryEntry().Properties["distinguishedName"].Value == null ? "" : result.GetDirectoryEntry().Properties["distinguishedName"].Value.ToString();
                        }
                        catch
                        {
                        }
                        // Only entries whose distinguished name contains the text OU are
                        // processed; all others are ignored.
                        if (distinguishedName.IndexOf("OU") != -1)
                        {
                            department = new Department();
                            if (distinguishedName.Contains(","))
                            {
                                string[] strs = distinguishedName.Split(',');

                                // The department is the first comma-separated component containing
                                // both '=' and OU, with 'OU=' removed. For
                                // 'CN=u1,OU=Sales,OU=HQ,DC=example' this gives Sales, the
                                // innermost unit, not the full chain.
                                foreach (string str in strs)
                                {
                                    if (str.Contains("=") && str.Contains("OU"))
                                    {
                                        departmentname = str.Replace("OU=", "");
                                        break;
                                    }
                                }
                            }
                            try
                            {
                                // Each property is read by its configured name, and a missing
                                // value gives empty text. Any exception, including a configured
                                // list too short for the positions used, clears the employee
                                // number and telephone. No employee is then written for the entry,
                                // though its department may still be created.
                                employeenumber = result.GetDirectoryEntry().Properties[parameters[0]].Value == null ? "" : result.GetDirectoryEntry().Properties[parameters[0]].Value.ToString();
                                name = result.GetDirectoryEntry().Properties[parameters[1]].Value == null ? "" : result.GetDirectoryEntry().Properties[parameters[1]].Value.ToString();
                                email = result.GetDirectoryEntry().Properties[parameters[4]].Value == null ? "" : result.GetDirectoryEntry().Properties[parameters[4]].Value.ToString();
                                displayname = result.GetDirectoryEntry().Properties["displayName"].Value == null ? "" : result.GetDirectoryEntry().Properties["displayName"].Value.ToString();
                                telephonenumber = result.GetDirectoryEntry().Properties[parameters[3]].Value == null ? "" : result.GetDirectoryEntry().Properties[parameters[3]].Value.ToString();
                            }
                            catch
                            {
                                employeenumber = "";
                                telephonenumber = "";
                            }
                            // A blank name falls back to displayName.
                            if (string.IsNullOrEmpty(name) || name.Trim() == "") { name = displayname; }
                            // A blank employee number falls back to the telephone number. An entry
                            // with neither is skipped at the check below.
                            if (string.IsNullOrEmpty(employeenumber) || employeenumber.Trim() == "") { employeenumber = telephonenumber; }
                            // Departments are matched by plain name against the flat list, not by
                            // path. OUs of the same name under different parents therefore map to
                            // one department.
                            ck_department = departments.Find(delegate(Department d) { return d.DepartmentName == departmentname; });
                            if (ck_department == null)
                            {
                                department.DepartmentName = departmentname;
                                department.MonthChargeLimit = 0;
                                department.OperationWarning = 0;
                                department.PercentWarning = 0;
                                department.LimitPercent = 0;
                                department.MonthBalance = 0;
                                department.MonthChargeUse = 0;
                                // A new department gets zero limits and balances, and no parent is
                                // set here. When Add_GetID returns 0 or less, the department is
                                // not kept in departments, the employee step below is blocked, and
                                // strReturn carries that call's message.
                                dptID = departmentMgr.Add_GetID(department, out strReturn);
                                department.DepartmentID = dptID;
                                if (dptID > 0) { departments.Add(department); }
                                uDepartments.Add(department);
                            }
                            else
                            {
                                dptID = ck_department.DepartmentID;
                            }
                            // An employee is written only when the entry has a positive department
                            // ID and a non-blank number.
                            if (dptID > 0 && employeenumber.Trim().Length > 0)
                            {
                                // Matching is by exact EmployeeNumber against the list loaded at
                                // the start.
                                employee = employees.Find(delegate(Employee e) { return e.EmployeeNumber == employeenumber; });
                                if (employee == null)
                                {
                                    // New employees start with zero limits, counters and flags.
                                    // Both hour fields are set to 1900-01-01 00:00:00.
                                    employee = new Employee();
                                    employee.EmployeeNumber = employeenumber;
                                    employee.DepartmentID = dptID;
                                    employee.ExtensionNum = telephonenumber;
                                    employee.EmployeeName = name;
                                    employee.Email = email;
                                    employee.Sex = 0;
                                    employee.MonthChargeLimit = 0;
                                    employee.MonthLimitPercent = 0;
                                    employee.SingleChargeLimit = 0;
                                    employee.MonthBalance = 0;
                                    employee.SingleCallOutHour = Convert.ToDateTime("1900-1-1 00:00:00");
                                    employee.SingleCallInHour = Convert.ToDateTime("1900-1-1 00:00:00");
                                    employee.MonthPercentWarning = 0;
                                    employee.MonthLimitWarning = 0;
                                    employee.SingleLimitWarning = 0;
                                    employee.CallOutHourWarning = 0;
                                    employee.CallInHourWarning = 0;
                                    employee.MonthChargeUse = 0;
                                    employee.ISHandleCDR = 0;
                                    employee.ISDowngrade = 0;
                                    AEmployees.Add(employee);
                                    // Add returning anything but 0 stops the sync with false; 0 is
                                    // treated as success.
                                    if (Add(employee, out strReturn) != 0) { return false; }
                                }
                                else
                                {
                                    // For an existing employee only number, department, extension,
                                    // name and email are overwritten. Other fields keep their
                                    // loaded values, and the whole model is saved through Update.
                                    employee.EmployeeNumber = employeenumber;
                                    employee.DepartmentID = dptID;
                                    employee.ExtensionNum = telephonenumber;
                                    employee.EmployeeName = name;
                                    employee.Email = email;
                                    uEmployees.Add(employee);
                                    if (Update(employee, out strReturn) != 0) { return false; ; }
                                }
                            }
                        }
                    }
                }
            }
            results.Dispose();
            deSearch.Dispose();
            // Reaching here means every write returned 0. strReturn then holds the last call's
            // message, or stays empty if no call ran.
            return true;
        }

        public int Update_Wineshop(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn)
        {
            return dal.Update_Wineshop(model, out strReturn);
        }

        #region 分页
        /// <summary>
        /// Paging is left to the data layer. The overload with File forwards that extra argument
        /// unchanged.
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string File, string Where)
        {
            return dal.PageSelect(PageIndex, PageSize, File, Where);
        }

        #endregion

        #region 取总行数
        /// <summary>
        /// The data layer counts the rows matching Where.
        /// </summary>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        #endregion

        #region 修改分机组信息
        /// <summary>
        /// Set and Where are passed as raw strings to the data layer, which decides how they are
        /// applied.
        /// </summary>
        public int DepartmentUpdate(string Set, string Where)
        {
            return dal.DepartmentUpdate(Set, Where);
        }
        #endregion
		#endregion

	}
}
