/*
 * Wraps the admin data-access service that FactoryClass creates, and exposes admin account,
 * authority and connection-test operations on top of it. Most methods pass their arguments
 * straight to dal and return its result. The few with logic do one of four things: pair an admin
 * insert or update with an authority write, attach an authority table to a loaded model, map a
 * DataTable to Admin objects, or build a provider-specific connection string that ConnectionTest
 * hands to dal. Filters travel as SQL condition text built by callers. The only state involved is
 * the dal field and the factory's static table that clearHashtable empties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 管理员权限设置
    /// </summary>
    public class AdminManager
    {
        /// <summary>
        /// Created once per manager instance by the factory under the key "AdminService". The as
        /// cast yields null if the returned object does not implement IAdminService, and every
        /// member below would then throw NullReferenceException on first use.
        /// </summary>
        private readonly IAdminService dal = FactoryClass.CreateDataAccess("AdminService") as IAdminService;

        public AdminManager()
        { }

        #region  基本方法

        /// <summary>
        /// 检查管理组是否已经存在该AdminID
        /// </summary>
        public bool Exists(int AdminID)
        {
            return dal.Exists(AdminID);
        }

        /// <summary>
        /// 检查管理组是否已经存在该AdminID
        /// </summary>
        public bool ExistsUserName(string UserName)
        {
            return dal.ExistsUserName(UserName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Admin model, List<string> idList, out string strReturn)
        {
            strReturn = string.Empty;
            // The result stays -1 unless both the insert and the authority write succeed, and
            // success is reported as 0 rather than as the new id.
            int state = -1;
            object result = dal.Add(model, out strReturn);//进行管理员增加
            if (result != null)
            {
                // dal.Add hands back the new key as an object, and Convert.ToInt32 turns it into
                // the id used for the authority rows; for example, a boxed long 17 becomes 17.
                int id = Convert.ToInt32(result);

                // If this step fails, the admin row inserted above is not removed here and the
                // method still returns -1; strReturn carries only the message from the insert
                // step.
                if (dal.AddFunctionAuthority(id, idList))//对该管理员进行授权
                {
                    state = 0;
                }
            }
            return state;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Admin model, out string strReturn)
        {
            strReturn = string.Empty;
            // Returns 0 on success or -1 when dal.Add gives null, and the new id is discarded;
            // AddOne is the variant that returns it.
            int state = 0;
            object result = dal.Add(model, out strReturn);//进行管理员增加
            if (result == null)
            {
                return -1;
            }
            return state;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddOne(Admin model, out string strReturn)
        {
            strReturn = string.Empty;


            // -1 marks a null result from dal.Add; otherwise the key is converted to int and
            // returned to the caller.
            object result = dal.Add(model, out strReturn);//进行管理员增加
            if (result == null)
            {
                return -1;
            }
            else
                return Convert.ToInt32(result);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Admin model, List<string> idList, out string strReturn)
        {
            strReturn = string.Empty;
            int state = -1;
            // Only a dal.Update result of 0 counts as success; any other code skips the authority
            // write and returns -1. Authority rows are written for model.AdminID, so the model
            // must already carry the stored id.
            if (dal.Update(model, out strReturn) == 0)//更新管理员
            {
                if (dal.AddFunctionAuthority(model.AdminID, idList))//对该管理员进行授权
                {
                    state = 0;
                }
            }
            return state;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Admin model, out string strReturn)
        {
            strReturn = string.Empty;
            // Passes dal's result code through unchanged, whereas the overload above turns it into
            // 0 or -1.
            return dal.Update(model, out strReturn);
        }


        /// <summary>
        /// 批量更新数据权限
        /// </summary>
        public bool Updates(string FunctionAuthority, string TelephoneTrafficAuthority, string AdminIDList, List<string> EmployeeIDList)
        {
            string strReturn;
            // The message from dal is discarded, so callers see only the boolean.
            return dal.Updates(FunctionAuthority, TelephoneTrafficAuthority, AdminIDList, EmployeeIDList, out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // condition is filter text passed to dal as is, so which rows are removed depends
            // entirely on it.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        public int DeleteAuthority(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.DeleteAuthority(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Admin GetModel(int AdminID)
        {
            return dal.GetModel(AdminID);
        }

        /// <summary>
        /// 得到一个管理员对象实体
        /// </summary>
        public Admin GetModel(string strWhere,bool IsDepartment = false)
        {
            // A null model is returned unchanged. Otherwise exactly one authority table is
            // attached: the department table when IsDepartment is true, the employee table when it
            // is false. For AdminID 7 the filter sent to dal is "AdminID=7".
            Admin model = dal.GetModel(strWhere);
            if (model != null)
            {
                if (IsDepartment)
                {
                    model.AuthorityDepartmentData = dal.GetDataTableAuthority_Name_D(string.Format("AdminID={0}", model.AdminID));
                }
                else
                {
                    model.AuthorityEmployeeData = dal.GetDataTableAuthority_Name(string.Format("AdminID={0}", model.AdminID));
                }        
            }
            return model;
        }

        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        public object GetObject(string filedName, string condition,string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }

        /// <summary>
        /// 获得管理员信息数据表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获得管理员信息数据表
        /// </summary>
        public DataTable GetDataTableAuthority(string strWhere)
        {
            return dal.GetDataTableAuthority(strWhere);
        }

        /// <summary>
        /// 获得管理员信息数据表
        /// </summary>
        public DataTable GetDataTableAuthority_Name(string strWhere)
        {
            return dal.GetDataTableAuthority_Name(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Admin> GetModelList(string strWhere)
        {
            // Reads the same table that GetDataTable returns for this filter and maps it through
            // DataTableToList.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将获得的信息转为管理员数组
        /// </summary>
        public List<Admin> DataTableToList(DataTable dt)
        {
            // A null table or one with no rows yields an empty list, never null.
            List<Admin> modelList = new List<Admin>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Admin adminModel;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        adminModel = new Admin();
                        // DBNull.ToString() is an empty string, so a null AdminID leaves the
                        // property at its default, while non-numeric text makes int.Parse throw
                        // FormatException.
                        if (dt.Rows[n]["AdminID"].ToString() != "")
                        {
                            adminModel.AdminID = int.Parse(dt.Rows[n]["AdminID"].ToString());
                        }
                        // Every named column must exist in the table, because the DataRow indexer
                        // throws ArgumentException for an unknown name; null cells become empty
                        // strings.
                        adminModel.UserName = dt.Rows[n]["UserName"].ToString();
                        adminModel.TrueName = dt.Rows[n]["TrueName"].ToString();
                        adminModel.PassWord = dt.Rows[n]["PassWord"].ToString();
                        adminModel.Email = dt.Rows[n]["Email"].ToString();
                        adminModel.FunctionAuthority = dt.Rows[n]["FunctionAuthority"].ToString();
                        adminModel.TelephoneTrafficAuthority = dt.Rows[n]["TelephoneTrafficAuthority"].ToString();
                        modelList.Add(adminModel);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得上一条数据ID
        /// </summary>
        public string GetPrevDataDepartmentID(string AdminID, string strWhere, string orderField, Enums.UpDownType type)
        {
            // Searches table d_Admin keyed by AdminID with the direction fixed to Up;
            // GetNextDataDepartmentID makes the same call with Down.
            return dal.GetPrevOrNextPrimaryKey("d_Admin","AdminID", AdminID, strWhere, orderField, Enums.UpDownType.Up);
        }

        /// <summary>
        /// 获得下一条数据ID
        /// </summary>
        public string GetNextDataDepartmentID(string AdminID, string strWhere, string orderField, Enums.UpDownType type)
        {
            return dal.GetPrevOrNextPrimaryKey("d_Admin", "AdminID", AdminID, strWhere, orderField, Enums.UpDownType.Down);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMaxId(string AdminID, string orderField)
        {
            // Rows whose UserName is 'admin' are left out of the maximum. A null result becomes an
            // empty string, and anything else is returned through ToString(). GetMinId does the
            // same with MIN.
            object result = dal.GetObject("MAX(AdminID)", " UserName<>'admin'", orderField);
            if (result == null)
            {
                return string.Empty;
            }
            else
            {
                return result.ToString();
            }
        }

        /// <summary>
        /// 得到最小ID
        /// </summary>
        public string GetMinId(string AdminID, string orderField)
        {
            object result = dal.GetObject("MIN(AdminID)", " UserName<>'admin'", orderField);
            if (result == null)
            {
                return string.Empty;
            }
            else
            {
                return result.ToString();
            }
        }

        /// <summary>
        /// 更改过连接字符串，需要清空Hashtable
        /// </summary>
        public void clearHashtable()
        {
            // Clearing the factory's static table does not replace the dal field that this or any
            // already-built manager holds; only managers constructed afterwards go back to the
            // factory for their instance.
            FactoryClass._hashtable.Clear();  
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        public bool ConnectionTest(string dataBaseIP, string dataBaseName, string dataBaseUser, string dataBasePwd, string port)
        {
            // The provider type comes from the DataType app setting. If that setting is absent the
            // value is null, no case in GetConnString matches, and an empty connection string is
            // tested.
            string _dataType = ConfigurationManager.AppSettings["DataType"];
            return dal.ConnectionTest(GetConnString(_dataType, dataBaseIP, dataBaseName, dataBaseUser, dataBasePwd, port));
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        public bool ConnectionTest(string DataType , string dataBaseIP, string dataBaseName, string dataBaseUser, string dataBasePwd, string port)
        {
            return dal.ConnectionTest(GetConnString(DataType, dataBaseIP, dataBaseName, dataBaseUser, dataBasePwd, port));  
        }

        /// <summary>
        /// Picks the connection-string layout from _dataType; an unknown type leaves connString
        /// empty, and that empty string is still logged and returned. The two MySQL cases produce
        /// identical strings, and so do the two SQL Server cases, where the port follows a comma:
        /// dataBaseIP "dbhost" with port "1433" gives "server=dbhost,1433". Access and Paradox
        /// treat dataBaseIP as a file path or directory and ignore the name, the user and the port.
        /// </summary>
        public string GetConnString(string _dataType , string dataBaseIP, string dataBaseName, string dataBaseUser, string dataBasePwd, string port)
        {
            string connString = "";

            DateTime dt = DateTime.Now;

            switch (_dataType)
            {
                case "Other-TangXin":
                    // Here dataBaseIP is a whole connection-string template. {MM} and {dd} are
                    // zero-padded to two digits, so month 3 and day 12 become "03" and "12", and
                    // {yyyy} becomes the four-digit year.
                    connString = dataBaseIP.Replace("{yyyy}", System.DateTime.Now.Year.ToString())
                      .Replace("{MM}", dt.Month<10? "0"+dt.Month.ToString() : dt.Month.ToString())
                      .Replace("{dd}", dt.Day < 10 ? "0" + dt.Day.ToString() :dt.Day.ToString());
                break;
                case "Access":
                // Only {yyyy} in the Access file path is replaced; the password goes into the Jet
                // password property.
                connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};persist security info=false;Jet OLEDB:Database Password={1}",
                    dataBaseIP.Replace("{yyyy}", System.DateTime.Now.Year.ToString()),dataBasePwd);
                break;
                case "Paradox":
                connString = "Driver={Microsoft Paradox Driver (*.db )};DriverID=538;Fil=Paradox 5.X;DefaultDir=" + dataBaseIP +
                ";Dbq=" + dataBaseIP + ";CollatingSequence=ASCII;PWD=" + dataBasePwd + ";";
                break;
                case "MySQL":
                connString = string.Format("host={0};port={1};database={2};uid={3};pwd={4};charset=utf8;pooling=false;", dataBaseIP, port, dataBaseName, dataBaseUser, dataBasePwd);
                break;
                case "MySqlData":
                connString = string.Format("host={0};port={1};database={2};uid={3};pwd={4};charset=utf8;pooling=false;", dataBaseIP, port, dataBaseName, dataBaseUser, dataBasePwd);
                break;
                case "SQL Server":
                connString = string.Format("server={0},{4};database={1};uid={2};pwd={3};pooling=false;", dataBaseIP, dataBaseName, dataBaseUser, dataBasePwd,port);
                break;
                case "SqlServerData":
                connString = string.Format("server={0},{4};database={1};uid={2};pwd={3};pooling=false;", dataBaseIP, dataBaseName, dataBaseUser, dataBasePwd,port);
                break;
            }
            // Logged at error level. Every occurrence of a non-empty password is replaced by
            // asterisks before writing, and an empty password leaves the string as built.
            LogWriter.Log.Error("测试连接字符串:::::::" + (string.IsNullOrEmpty(dataBasePwd) ? connString : connString.Replace(dataBasePwd, "******")));
            return connString;
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        public bool ConnectionTest(string connString)
        {
            return dal.ConnectionTest(connString);
        }

        /// <summary>
        /// 添加测字段
        /// </summary>
        public int AlterTable(string table, string field, out string strReturn)
        {
            return dal.AlterTable(table, field, out strReturn);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging semantics belong to dal; SelectCount with the same Where gives the total
            // needed to compute page counts.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        /// <summary>
        /// 获取总行数
        /// </summary>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }

        public DataTable GetData(string Where)
        {
            // Returns the same table that GetDataTableAuthority_Name returns for the same filter.
            return dal.GetDataTableAuthority_Name(Where);
        }
        #endregion
    }
}
