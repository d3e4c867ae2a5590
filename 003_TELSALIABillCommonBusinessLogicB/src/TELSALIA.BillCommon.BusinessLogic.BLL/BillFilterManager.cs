/*
 * Manages number-filter rule rows through the BillFilterService data access: single-row add,
 * update and delete, filtered and paged queries, and record navigation. Filters are SQL condition
 * text supplied by callers. DataTableToList maps six columns into BillFilter objects and copies a
 * value only when it is non-empty. The navigation members ask dal for the neighbouring key of a
 * BillFilterID in table d_BillFilter, or for the overall MAX or MIN of that key, and return an
 * empty string when dal yields null.
 */
using System.Collections.Generic;
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 特殊号码过滤规则
    /// </summary>
    public class BillFilterManager
    {
        private readonly IBillFilterService dal = FactoryClass.CreateDataAccess("BillFilterService") as IBillFilterService;

        public BillFilterManager()
        { }
        #region  基本方法

        /// <summary>
        /// 检查是否已经存在过滤规则
        /// </summary>
        public bool Exists()
        {
            // Takes no argument, so the answer depends only on dal's own query.
            return dal.Exists();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BillFilter model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(BillFilter model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model,out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition,out strReturn);
        }

        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// 获得特殊号码过滤规则信息数据表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BillFilter> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将获得的信息转为实体数组
        /// </summary>
        public List<BillFilter> DataTableToList(DataTable dt)
        {
            List<BillFilter> modelList = new List<BillFilter>();
            // Null or row-less input yields an empty list.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    BillFilter model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new BillFilter();
                        // All six columns must exist in the table, or the indexer throws
                        // ArgumentException, and a non-empty BillFilterID that is not an integer
                        // makes int.Parse throw FormatException.
                        if (dt.Rows[n]["BillFilterID"].ToString() != "")
                        {
                            model.BillFilterID = int.Parse(dt.Rows[n]["BillFilterID"].ToString());
                        }
                        // Text columns are skipped as well when empty, so those properties keep
                        // the model's default instead of becoming empty strings as they do in the
                        // Admin mapper.
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            model.CallDirection = dt.Rows[n]["CallDirection"].ToString();
                        }
                        if (dt.Rows[n]["ExtensionNum"].ToString() != "")
                        {
                            model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        }
                        if (dt.Rows[n]["CallNumber"].ToString() != "")
                        {
                            model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        }
                        if (dt.Rows[n]["TrunkNum"].ToString() != "")
                        {
                            model.TrunkNum = dt.Rows[n]["TrunkNum"].ToString();
                        }
                        if (dt.Rows[n]["ReservedFile"].ToString() != "")
                        {
                            model.ReservedFile = dt.Rows[n]["ReservedFile"].ToString();
                        }

                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得上一条数据ID
        /// </summary>
        public string GetPrevDataDepartmentID(string BillFilterID, string strWhere, string orderField, Enums.UpDownType type)
        {
            // Direction is fixed to Up on table d_BillFilter keyed by BillFilterID;
            // GetNextDataDepartmentID is the same call with Down.
            return dal.GetPrevOrNextPrimaryKey("d_BillFilter", "BillFilterID", BillFilterID, strWhere, orderField, Enums.UpDownType.Up);
        }

        /// <summary>
        /// 获得下一条数据ID
        /// </summary>
        public string GetNextDataDepartmentID(string BillFilterID, string strWhere, string orderField, Enums.UpDownType type)
        {
            return dal.GetPrevOrNextPrimaryKey("d_BillFilter", "BillFilterID", BillFilterID, strWhere, orderField, Enums.UpDownType.Down);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMaxId(string BillFilterID, string orderField)
        {
            // Unlike the admin version, the condition excludes no rows. A null result becomes an
            // empty string and anything else is returned through ToString(); GetMinId does the
            // same with MIN.
            object result = dal.GetObject("MAX(BillFilterID)", "", orderField);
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
        public string GetMinId(string BillFilterID, string orderField)
        {
            object result = dal.GetObject("MIN(BillFilterID)", "", orderField);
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
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // SelectCount with the same Where gives the total needed to work out how many pages
            // PageSelect can return.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        /// <summary>
        /// 获取总行数
        /// </summary>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }

        #endregion
    }
}
