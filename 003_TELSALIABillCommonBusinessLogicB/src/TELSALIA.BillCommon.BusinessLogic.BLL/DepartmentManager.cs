/*
 * Wraps the department data-access service so callers can check, add, update, delete and read
 * department records, mostly by handing their arguments straight to the service created when an
 * instance is built. Reads come back either as a DataTable or, through DataTableToList, as a list
 * of Department objects filled column by column. GetDepartmentNames works on a list the caller
 * already holds. It follows ParentDepartmentID links upward from one department and returns the
 * chain of names from the top ancestor down, joined with '@'. The only state kept between calls is
 * the single data-access field.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using static TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{

    /// <summary>
    /// 部门信息类
    /// </summary>
    public class DepartmentManager
    {
        /// <summary>
        /// The factory is asked for the data-access object by the name "DepartmentService" each
        /// time a manager is constructed. The cast requires the returned object to implement
        /// IDepartmentService, or construction fails with an InvalidCastException.
        /// </summary>
        private readonly IDepartmentService dal = (IDepartmentService)FactoryClass.CreateDataAccess("DepartmentService");


        public DepartmentManager()
        { }


        #region  成员方法
        /// <summary >
        ///  是否存在该记录
        /// </summary >
        /// <param name="DepartmentID">DepartmentID</param>
        public bool Exists(int DepartmentID)
        {
            return dal.Exists(DepartmentID);
        }

        /// <summary >
        ///  增加一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Add(Department model, out string strReturn)
        {
            // The caller sees whatever the data layer writes to strReturn, because the call below
            // passes it on as its own out argument. The int result is returned unchanged.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }
        /// <summary >
        /// 增加一条数据，返回自动生成的主键值
        /// </summary >
        public int Add_GetID(Department model, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Add_GetID(model, out strReturn);
        }
        /// <summary >
        ///  更新一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Update(Department model, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 更新上级组织架构
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="ID">要更新的ID</param>
        /// <param name="DepartmentID">部门ID</param>
        /// <returns></returns>
        public int UpdateParentDepartmentID(string name, string ID, string DepartmentID, out string strReturn)
        {
            strReturn = string.Empty;
            // All three identifiers are passed on as strings exactly as given. No parsing or
            // checking happens at this level.
            return dal.UpdateParentDepartmentID(name, ID, DepartmentID, out strReturn);
        }
        /// <summary >
        /// 根据条件删除数据
        /// </summary >
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            // The condition string reaches the data layer unchanged and alone decides which rows
            // are removed. An empty or broad condition is not rejected here.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary >
        ///  得到一个对象实体
        /// </summary >
        /// <param name="DepartmentID">DepartmentID</param>
        public Department GetModel(int DepartmentID)
        {
            return dal.GetModel(DepartmentID);
        }

        /// <summary >
        /// 获得数据列表
        /// </summary >
        /// <param name="strWhere">WHERE</param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary >
        /// 获得数据列表
        /// </summary >
        /// <param name="strWhere">WHERE</param>
        /// <returns></returns>
        public List<Department> GetModelList(string strWhere)
        {
            // Runs the same query as GetDataTable and then converts the rows, so both methods
            // return the same records for the same filter.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 根据组织部门的父级ID获取当前父级部门，以及对应的子部门 2013-02-26 统一修改
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable_New(string condition)
        {
            return dal.GetDataTable_New(condition);
        }
        /// <summary >
        /// 数据表转实体类集合
        /// </summary >
        public List<Department> DataTableToList(DataTable dt)
        {
            // An empty list, never null, is returned when the table is null or has no rows.
            List<Department> modelList = new List<Department>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Department model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Department();

                        // A database null reads back as an empty string through ToString. This
                        // check leaves the property at its default instead of calling int.Parse on
                        // "". A non-numeric value still makes Parse throw, which ends the whole
                        // conversion.
                        if (dt.Rows[n]["DepartmentID"].ToString() != "")
                        {
                            model.DepartmentID = int.Parse(dt.Rows[n]["DepartmentID"].ToString());
                        }
                        // Text columns are copied without a check, so a database null becomes an
                        // empty string rather than null.
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                        model.Email = dt.Rows[n]["Email"].ToString();
                        if (dt.Rows[n]["MonthChargeLimit"].ToString() != "")
                        {
                            // decimal.Parse reads the text with the current culture's number
                            // format, so the decimal separator in the data must match it.
                            model.MonthChargeLimit = decimal.Parse(dt.Rows[n]["MonthChargeLimit"].ToString());
                        }
                        if (dt.Rows[n]["OperationWarning"].ToString() != "")
                        {
                            model.OperationWarning = int.Parse(dt.Rows[n]["OperationWarning"].ToString());
                        }
                        if (dt.Rows[n]["PercentWarning"].ToString() != "")
                        {
                            model.PercentWarning = int.Parse(dt.Rows[n]["PercentWarning"].ToString());
                        }
                        if (dt.Rows[n]["LimitPercent"].ToString() != "")
                        {
                            model.LimitPercent = decimal.Parse(dt.Rows[n]["LimitPercent"].ToString());
                        }
                        if (dt.Rows[n]["MonthBalance"].ToString() != "")
                        {
                            model.MonthBalance = decimal.Parse(dt.Rows[n]["MonthBalance"].ToString());
                        }
                        if (dt.Rows[n]["MonthChargeUse"].ToString() != "")
                        {
                            model.MonthChargeUse = decimal.Parse(dt.Rows[n]["MonthChargeUse"].ToString());
                        }
                        // Every column read by name must exist in the table, or the row indexer
                        // throws. Only the emptiness of each value is tested.
                        if (dt.Rows[n]["ParentDepartmentID"] != null && dt.Rows[n]["ParentDepartmentID"].ToString() != "")
                        {
                            // A department with an empty parent cell keeps ParentDepartmentID at
                            // its default. GetDepartmentNames stops climbing when no listed
                            // department carries that ID.
                            model.ParentDepartmentID = int.Parse(dt.Rows[n]["ParentDepartmentID"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary >
        /// 获得前一条数据
        /// </summary >
        /// <param name="departmentID">当前主键</param>
        /// <param name="strWhere">WHERE</param>
        public string GetPrevDataDepartmentID(string departmentID, string strWhere, string orderField, UpDownType type)
        {
            // Passes the table name and key column name, with the direction fixed to previous. The
            // data layer returns the neighbouring key relative to departmentID, within strWhere
            // and by orderField, as a string.
            return dal.GetPrevOrNextPrimaryKey("d_Department", "DepartmentID", departmentID, strWhere,
                orderField, UpDownType.Prev);
        }

        /// <summary >
        /// 获得后一条数据
        /// </summary >
        /// <param name="departmentID">当前主键</param>
        /// <param name="strWhere">WHERE</param>
        public string GetNextDataDepartmentID(string departmentID, string strWhere, string orderField, UpDownType type)
        {
            // Same call as GetPrevDataDepartmentID with the direction fixed to next.
            return dal.GetPrevOrNextPrimaryKey("d_Department", "DepartmentID", departmentID, strWhere,
                orderField, UpDownType.Next);
        }

        /// <summary >
        /// 获得最大主键，可用排序字段限定范围，为空则获取最大主键
        /// </summary >
        /// <param name="orderField">排序字段</param>
        public string GetMaxId(string telephoneAreaId, string orderField)
        {
            // An empty condition is passed, so the aggregate is not filtered by any WHERE text
            // from this method. orderField is forwarded as the third argument.
            object objResult = dal.GetObject("MAX(DepartmentID)", "", orderField);
            if (objResult == null)
            {
                // A null result becomes an empty string, so callers always get a string back. Any
                // other value is converted with ToString.
                return string.Empty;
            }
            return objResult.ToString();
        }
        /// <summary>
        /// 获取最小主键
        /// </summary>
        public string GetMinId(string telephoneAreaId, string orderField)
        {
            // Mirrors GetMaxId, with MIN in place of MAX.
            object objResult = dal.GetObject("MIN(DepartmentID)", "", orderField);
            if (objResult == null)
            {
                return string.Empty;
            }
            return objResult.ToString();
        }
        #endregion  成员方法

        #region 存储过程方法
        /// <summary >
        /// 分页获取数据列表
        /// </summary >
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // The paging arguments and filter go to the data layer unchanged. How PageIndex is
            // counted is decided there.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        /// <summary >
        /// 获取一行数据
        /// </summary >
        public DataTable GetTableOne(string Where)
        {
            return dal.GetTableOne(Where);
        }
        /// <summary >
        /// 获取总条数
        /// </summary >
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        #endregion

        #region 获取组织部门名称-2013-03-22

        /// <summary>
        /// 组织部门名称
        /// </summary>
        /// <param name="Departments">部门信息集合</param>
        /// <param name="DepartmentID">部门ID</param>
        /// <returns></returns>
        public string GetDepartmentNames(List<Department> Departments, int DepartmentID)
        {
            try
            {
                StringBuilder sbDepartmentName = new StringBuilder();
                // Looks up the starting department in the caller's list and makes no database
                // call. The list must already hold every ancestor for the full path to appear.
                Department dp = Departments.Find(d => d.DepartmentID == DepartmentID);

                if (dp != null)
                {
                    // Names are collected child first, each preceded by '@'. The recursive call
                    // then appends the parent, the grandparent and so on.
                    sbDepartmentName.AppendFormat("@{0}", dp.DepartmentName);
                    GetDepartmentName(Departments, dp.ParentDepartmentID, sbDepartmentName);
                }

                StringBuilder DepartmentName = new StringBuilder();

                if (sbDepartmentName.Length > 0)
                {
                    // Drops the leading '@' before splitting. Example: department 3 "Sales" has
                    // parent 2 "East", whose parent 1 "Head" has no listed parent. The builder
                    // holds "@Sales@East@Head", then "Sales@East@Head", which splits into Sales,
                    // East, Head.
                    sbDepartmentName.Remove(0, 1);
                    string[] strArr = sbDepartmentName.ToString().Split('@');

                    // Walking the parts backwards rebuilds the path root first. The example
                    // becomes "@Head@East@Sales" and, after the next removal of the first
                    // character, "Head@East@Sales".
                    for (int i = strArr.Length - 1; i >= 0; i--)
                    {
                        DepartmentName.AppendFormat("@{0}", strArr[i]);
                    }

                    if (DepartmentName.Length > 0)
                    {
                        DepartmentName.Remove(0, 1);
                    }

                }

                // An unknown DepartmentID leaves both builders empty, so the result is an empty
                // string.
                return DepartmentName.ToString();
            }
            catch (Exception)
            {
                // Any exception, such as one from a null Departments list, is swallowed and
                // reported as an empty string. That is the same value a department that is not
                // found produces.
                return "";
            }
        }

        /// <summary>
        /// 获取组织部门名称
        /// </summary>
        /// <param name="Departments">部门信息集合</param>
        /// <param name="ParentDepartmentID">上级部门ID</param>
        private void GetDepartmentName(List<Department> Departments, int ParentDepartmentID, StringBuilder sbDepartmentName)
        {
            // Recursion stops at the first ID not present in the list, so the path ends at the
            // highest ancestor the list contains.
            Department dp = Departments.Find(d => d.DepartmentID == ParentDepartmentID);

            if (dp != null)
            {
                sbDepartmentName.AppendFormat("@{0}", dp.DepartmentName);
                GetDepartmentName(Departments, dp.ParentDepartmentID, sbDepartmentName);
            }
        }

        #endregion
    }
}
