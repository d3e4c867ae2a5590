/*
 * Hands storage of goodbye SMS warning log records to a data-access object from FactoryClass and
 * turns query results into typed models. Add, Update, Delete, GetObject, GetDataTable, PageSelect
 * and SelectCount pass their arguments straight through. GetModelList queries a table and gives it
 * to DataTableToList, which sets a property only when its cell holds non-empty text and otherwise
 * leaves the model's default. Five further columns are read only when the table has an UploadState
 * column, so the mapper accepts tables with or without that group.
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
    ///  再见防疲劳短信预警日志信息
    /// </summary>
    public class GoodbyeSMSWarningLogManager
    {
        /// <summary>
        /// Created once per instance during construction. The direct cast throws
        /// InvalidCastException there if the factory returns an object of another type.
        /// </summary>
        private readonly IGoodbyeSMSWarningLogServer dal = (IGoodbyeSMSWarningLogServer)FactoryClass.
            CreateDataAccess("GoodbyeSMSWarningLogServer");
        #region GoodbyeSMSWarningLogServer Member
        public GoodbyeSMSWarningLogManager() { }

        #region Add 添加一条数据 20131213

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>返回主键</returns>
        public int Add(GoodbyeSMSWarningLog model, out string strReturn)
        {
            // Because the out value is passed on to dal.Add, the message the caller gets is the
            // one the data layer writes.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        #endregion

        #region Update 更新一条数据 20131213

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Update(GoodbyeSMSWarningLog model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        #endregion

        #region Delete 删除一条数据 20131213

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            // condition is forwarded as raw text. The caller's string alone decides how many log
            // rows are removed.
            strReturn = string.Empty;
            return dal.Delete(condition, out strReturn);
        }
        #endregion

        #region GetObject 查询某一个列 20131213

        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition)
        {
            // Per the summary, filedName may be an expression such as COUNT(*), not only a column
            // name. The single value comes back as object, so the caller has to convert it.
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <param name="orderField">排序字 示例 ID DESC</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // orderField, for example "ID DESC", is passed on for ordering along with the
            // condition.
            return dal.GetObject(filedName, condition, orderField);
        }

        #endregion

        #region GetDataTable 返回一个DataTable 20131213

        /// <summary>
        /// 返回一个DataTable
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        #endregion

        #region GetModelList

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<GoodbyeSMSWarningLog> GetModelList(string strWhere)
        {
            // Same query as GetDataTable, converted to models afterwards.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        #endregion

        #region DataTableToList

        /// <summary>
        /// 转换
        /// </summary>
        public List<GoodbyeSMSWarningLog> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list. dt must not be null, because its Rows are read
            // directly.
            var modelList = new List<GoodbyeSMSWarningLog>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                GoodbyeSMSWarningLog goodbyeSMSWarningLog;
                for (int n = 0; n < rowsCount; n++)
                {
                    goodbyeSMSWarningLog = new GoodbyeSMSWarningLog();
                    // Every property follows the same pattern: the cell is used only when it has
                    // text. DBNull.ToString() gives "", so null cells leave the model's default.
                    // The ID must be integer text when it is present.
                    if (dt.Rows[n]["GoodbyeSMSWarningLogID"] != null && dt.Rows[n]["GoodbyeSMSWarningLogID"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.GoodbyeSMSWarningLogID = int.Parse(dt.Rows[n]["GoodbyeSMSWarningLogID"].ToString());
                    }
                    if (dt.Rows[n]["Receiver"] != null && dt.Rows[n]["Receiver"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.Receiver = dt.Rows[n]["Receiver"].ToString();
                    }
                    if (dt.Rows[n]["ReceiveEmail"] != null && dt.Rows[n]["ReceiveEmail"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();
                    }
                    if (dt.Rows[n]["SendTime"] != null && dt.Rows[n]["SendTime"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so the stored text must match
                        // it. Text it cannot parse throws FormatException and stops the whole
                        // conversion.
                        goodbyeSMSWarningLog.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                    }
                    if (dt.Rows[n]["ReceiveObjects"] != null && dt.Rows[n]["ReceiveObjects"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.ReceiveObjects = dt.Rows[n]["ReceiveObjects"].ToString();
                    }
                    if (dt.Rows[n]["SendSubject"] != null && dt.Rows[n]["SendSubject"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.SendSubject = dt.Rows[n]["SendSubject"].ToString();
                    }
                    if (dt.Rows[n]["SendContent"] != null && dt.Rows[n]["SendContent"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.SendContent = dt.Rows[n]["SendContent"].ToString();
                    }
                    if (dt.Rows[n]["ExamineUser"] != null && dt.Rows[n]["ExamineUser"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                    }
                    if (dt.Rows[n]["ExamineContent"] != null && dt.Rows[n]["ExamineContent"].ToString() != "")
                    {
                        goodbyeSMSWarningLog.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                    }
                    if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                    {
                        // IsSend must hold integer text: "1" gives 1, while text such as "true"
                        // makes int.Parse throw.
                        goodbyeSMSWarningLog.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                    }
                    // Whether UploadState is present decides if five columns are read. When it is
                    // present, SubfieldID, SubfieldName, PBXBrand and PBXModel must exist too, or
                    // indexing them throws ArgumentException. When it is absent, all five
                    // properties keep their defaults.
                    if (dt.Columns.Contains("UploadState"))
                    {
                        if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                        {
                            // UploadState, like IsSend, must be integer text whenever the cell is
                            // not empty.
                            goodbyeSMSWarningLog.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                        }
                        if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                        {
                            goodbyeSMSWarningLog.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                        }
                        if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                        {
                            goodbyeSMSWarningLog.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                        }
                        if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                        {
                            goodbyeSMSWarningLog.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                        }
                        if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                        {
                            goodbyeSMSWarningLog.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                        }
                    }
                    // Every row produces a model, even when none of its cells held text.
                    modelList.Add(goodbyeSMSWarningLog);
                }
            }
            return modelList;
        }
        #endregion

        #region PageSelect 分页数据 20131213

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="PageIndex">当前条目</param>
        /// <param name="PageSize">每页显示</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Page arguments pass through unchanged; how they are interpreted and any range checks
            // belong to the data layer.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        #endregion

        #region SelectCount 获取数据集合条数 20131213

        /// <summary>
        /// 获取数据集合条数
        /// </summary>
        /// <param name="Where">查询条件（不需要带where字符串)</param>
        /// <returns>集合条数</returns>
        public int SelectCount(string Where)
        {
            // Returns the data layer's count for the same kind of condition text that PageSelect
            // takes, so the two can be used together to work out the number of pages.
            return dal.SelectCount(Where);
        }
        #endregion
        #endregion  GoodbyeSMSWarningLogServer Member
    }
}
