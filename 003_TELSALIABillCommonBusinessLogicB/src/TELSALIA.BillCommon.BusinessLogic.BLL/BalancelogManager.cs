/*
 * Passes balance-log reads and writes to the BalancelogService data access and converts result
 * tables into Balancelog objects. GetModelList and GetDataTable both read through
 * dal.GetDataTable, so the list is a typed view of the same rows. The mapper handles the id, the
 * date, the employee, department and call-record ids, two text columns and three decimal amounts.
 */
using System;
using System.Collections.Generic;
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 余额使用信息
    /// </summary>
    public class BalancelogManager
    {
        private readonly IBalancelogService dal = FactoryClass.CreateDataAccess("BalancelogService") as IBalancelogService;

        public BalancelogManager()
        { }
        #region  基本方法

        /// <summary>
        /// 检查是否已经存在该BalanceLogID
        /// </summary>
        public bool Exists(int BalanceLogID)
        {
            return dal.Exists(BalanceLogID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Balancelog model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Balancelog model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition,out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Balancelog GetModel(int BalanceLogID)
        {
            return dal.GetModel(BalanceLogID);
        }

        /// <summary>
        /// 获得数据信息数据表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Balancelog> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将获得的信息转为实体数组
        /// </summary>
        public List<Balancelog> DataTableToList(DataTable dt)
        {
            List<Balancelog> modelList = new List<Balancelog>();
            // Precondition: dt is not null. dt.Rows is read without a check, so a null table
            // throws NullReferenceException, while a table with no rows gives an empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Balancelog model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Balancelog();
                    // An empty cell (DBNull prints as an empty string) leaves the property at its
                    // default. Otherwise int, DateTime and decimal values are parsed under the
                    // current culture and throw FormatException on unreadable text; for example, a
                    // Charge of "abc" fails.
                    if (dt.Rows[n]["BalanceLogID"].ToString() != "")
                    {
                        model.BalanceLogID = int.Parse(dt.Rows[n]["BalanceLogID"].ToString());
                    }
                    if (dt.Rows[n]["LogDate"].ToString() != "")
                    {
                        model.LogDate = DateTime.Parse(dt.Rows[n]["LogDate"].ToString());
                    }
                    if (dt.Rows[n]["EmployeeID"].ToString() != "")
                    {
                        model.EmployeeID = int.Parse(dt.Rows[n]["EmployeeID"].ToString());
                    }
                    if (dt.Rows[n]["DepartmentID"].ToString() != "")
                    {
                        model.DepartmentID = int.Parse(dt.Rows[n]["DepartmentID"].ToString());
                    }
                    if (dt.Rows[n]["CallRecordID"].ToString() != "")
                    {
                        model.CallRecordID = int.Parse(dt.Rows[n]["CallRecordID"].ToString());
                    }
                    // EmployeeNumber and DepartmentName are copied without a check, so an empty
                    // cell becomes an empty string; every named column must exist, or the indexer
                    // throws ArgumentException.
                    model.EmployeeNumber = dt.Rows[n]["EmployeeNumber"].ToString();
                    model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                    if (dt.Rows[n]["BeforeBalance"].ToString() != "")
                    {
                        model.BeforeBalance = decimal.Parse(dt.Rows[n]["BeforeBalance"].ToString());
                    }
                    if (dt.Rows[n]["Charge"].ToString() != "")
                    {
                        model.Charge = decimal.Parse(dt.Rows[n]["Charge"].ToString());
                    }
                    if (dt.Rows[n]["AfterBalance"].ToString() != "")
                    {
                        model.AfterBalance = decimal.Parse(dt.Rows[n]["AfterBalance"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion
    }
}
