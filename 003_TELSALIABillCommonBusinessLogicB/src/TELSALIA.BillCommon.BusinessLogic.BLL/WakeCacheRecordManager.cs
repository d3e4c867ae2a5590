/*
 * Forwards WakeCacheRecord adds, updates, deletes and table queries to a factory-made data-access
 * object, and maps query rows into WakeCacheRecord models. DataTableToList and GetModel share the
 * same column mapping. WakeID, WakeNum and WakeState are parsed as integers and WakeDate as a
 * DateTime, each only when its cell text is non-empty. GetModel differs in two ways: it orders the
 * query on WakeID descending and keeps only the first row, so it returns one model or null.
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
    /// 对象实体类 WakeCacheRecord 。
    /// </summary>
    public class WakeCacheRecordManager
    {
        /// <summary>
        /// Obtained by a factory lookup on the service name each time a manager is constructed,
        /// then cast to IWakeCacheRecordService.
        /// </summary>
        private readonly IWakeCacheRecordService dal = (IWakeCacheRecordService)FactoryClass.CreateDataAccess("WakeCacheRecordService");
        public WakeCacheRecordManager()
        { }

        #region   成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord model, out string strReturn)
        {
            // No default is set here; the data-layer call assigns strReturn through its out
            // argument before this method returns.
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }


        /// <summary>
        /// 数据表对象转成实体列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord> DataTableToList(DataTable dt)
        {
            List<TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord> modelList = new List<TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    WakeCacheRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new WakeCacheRecord();
                        // Empty cell text, which includes a database null, leaves WakeID at its
                        // default. Otherwise the text must be an integer or int.Parse throws.
                        if (dt.Rows[n]["WakeID"].ToString() != "")
                        {
                            model.WakeID = int.Parse(dt.Rows[n]["WakeID"].ToString());
                        }
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        if (dt.Rows[n]["WakeNum"].ToString() != "")
                        {
                            model.WakeNum = int.Parse(dt.Rows[n]["WakeNum"].ToString());
                        }
                        if (dt.Rows[n]["WakeDate"].ToString() != "")
                        {
                            // DateTime.Parse reads the cell with the current culture, and
                            // unparseable text throws FormatException.
                            model.WakeDate = DateTime.Parse(dt.Rows[n]["WakeDate"].ToString());
                        }
                        if (dt.Rows[n]["WakeState"].ToString() != "")
                        {
                            model.WakeState = int.Parse(dt.Rows[n]["WakeState"].ToString());
                        }
                        model.ReservedFile = dt.Rows[n]["ReservedFile"].ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public WakeCacheRecord GetModel(string strWhere)
        {
            // The ordering clause is appended to the caller's text, so strWhere must end at a
            // point where an ORDER BY can follow. For example, "where ExtensionNum='801'" becomes
            // "where ExtensionNum='801' order by WakeID desc".
            DataTable ds = dal.GetDataTable(strWhere + " order by WakeID desc");
            // Stays null when the table is null or empty, so callers must check the result for
            // null.
            WakeCacheRecord model = null;
            if (ds != null && ds.Rows.Count > 0)
            {
                // Only row 0 is mapped, which is the highest WakeID under the appended ordering;
                // all later rows are ignored.
                int n = 0;
                model = new WakeCacheRecord();
                if (ds.Rows[n]["WakeID"].ToString() != "")
                {
                    model.WakeID = int.Parse(ds.Rows[n]["WakeID"].ToString());
                }
                model.ExtensionNum = ds.Rows[n]["ExtensionNum"].ToString();
                if (ds.Rows[n]["WakeNum"].ToString() != "")
                {
                    model.WakeNum = int.Parse(ds.Rows[n]["WakeNum"].ToString());
                }
                if (ds.Rows[n]["WakeDate"].ToString() != "")
                {
                    model.WakeDate = DateTime.Parse(ds.Rows[n]["WakeDate"].ToString());
                }
                if (ds.Rows[n]["WakeState"].ToString() != "")
                {
                    model.WakeState = int.Parse(ds.Rows[n]["WakeState"].ToString());
                }
                model.ReservedFile = ds.Rows[n]["ReservedFile"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord> GetModelList(string strWhere)
        {
            // Unlike GetModel, this adds no ordering to the condition.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition, out strReturn);
        }

        #endregion  成员方法
    }
}
