/*
 * Forwards WakeRecord writes, single-field and single-record lookups, raw table queries and paged
 * reads to a data-access object created by name from a factory. GetModels is the only method with
 * its own logic. It fetches a table for a condition and maps each row into a WakeRecord.
 * WakeRecordID is parsed as an integer and WakeDate as a DateTime, each only when its cell text is
 * non-empty, and the other columns are copied as text. The out message from every write comes
 * straight from the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 对象实体类 WakeRecord 。
    /// </summary>
    public class WakeRecordManager
    {
        /// <summary>
        /// Created once per manager instance by a factory lookup on the service name, then cast to
        /// IWakeRecordService.
        /// </summary>
        private readonly IWakeRecordService dal = (IWakeRecordService)FactoryClass.CreateDataAccess("WakeRecordService");
        public WakeRecordManager()
        { }

        #region   成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.WakeRecord model, out string strReturn)
        {
            // strReturn is assigned by the data-layer call through its out argument; nothing here
            // sets it first.
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.WakeRecord model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据（用于错误的叫醒记录）,将错误的记录置为正确
        /// </summary>
        public int Update_New(string strWhere, out string strReturn)
        {
            // The condition selects which records the data layer changes, and this method adds
            // nothing to it.
            return dal.Update_New(strWhere,out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition,out strReturn);
        }

        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition,string orderField)
        {
            // All three arguments are forwarded unchanged. When several rows match, the data layer
            // decides which row supplies the value.
            return dal.GetObject(filedName,condition,orderField);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.WakeRecord GetModel(int WakeRecordID)
        {
            return dal.GetModel(WakeRecordID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<WakeRecord> GetModels(string strWhere)
        {
            DataTable ds = dal.GetDataTable(strWhere);
            List<WakeRecord> modelList = new List<WakeRecord>();
            // A null table or one with no rows gives an empty list, not null.
            if (ds != null)
            {
                int rowsCount = ds.Rows.Count;
                if (rowsCount > 0)
                {
                    WakeRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new WakeRecord();
                        // A database null reads as empty text, so WakeRecordID keeps its default;
                        // "25" would become 25.
                        if (ds.Rows[n]["WakeRecordID"].ToString() != "")
                        {
                            model.WakeRecordID = int.Parse(ds.Rows[n]["WakeRecordID"].ToString());
                        }
                        model.ExtensionNum = ds.Rows[n]["ExtensionNum"].ToString();
                        model.EmployeeName = ds.Rows[n]["EmployeeName"].ToString();
                        if (ds.Rows[n]["WakeDate"].ToString() != "")
                        {
                            // Parsed with the current culture; text that is not a date-time throws
                            // FormatException.
                            model.WakeDate = DateTime.Parse(ds.Rows[n]["WakeDate"].ToString());
                        }
                        // WakeResult, ReservedFile and RelevanceParameter are copied as text, so
                        // null cells become empty strings.
                        model.WakeResult = ds.Rows[n]["WakeResult"].ToString();
                        model.ReservedFile = ds.Rows[n]["ReservedFile"].ToString();
                        model.RelevanceParameter = ds.Rows[n]["RelevanceParameter"].ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }

        #region   分页模块
        /// <summary>
        ///  自定义方法：分页显示数据
        /// </summary>
        /// <param name="PageIndex">页面索引 ，从0开始，第0页表示第1页，第1页表示第2页....</param>
        /// <param name="PageSize">页面大小</param>
        /// <param name="Where">查询条件 （SQL语句的where 如：where id=10）</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging is done by the data layer; the three arguments are forwarded unchanged.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        /// <summary>
        /// 自定义方法：计算分页后，一共有多少页
        /// </summary>
        /// <param name="Where">查询条件 （SQL语句的where 如：where id=10）</param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            // Use the same Where as in PageSelect so this count matches the rows being paged.
            return dal.SelectCount(Where);
        }
        #endregion

        #endregion  成员方法
    }
}
