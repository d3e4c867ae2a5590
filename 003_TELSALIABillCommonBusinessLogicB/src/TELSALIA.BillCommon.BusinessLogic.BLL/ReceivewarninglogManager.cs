/*
 * Wraps the receive-warning log data-access service. Existence checks, inserts, updates, deletes,
 * single-field lookups, paged and counted queries and bulk content updates are forwarded unchanged
 * to the service the factory provides when an instance is built. DataTableToList turns a result
 * table into Receivewarninglog objects. It parses integer and date columns only when their cell is
 * not empty and copies the text columns directly. Five upload and exchange columns are read only
 * when the table contains UploadState.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.LogLib;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 接听预警记录类
    /// </summary>
    public class ReceivewarninglogManager
    {
        /// <summary>
        /// The factory is called with "ReceivewarninglogService" once per manager instance. The
        /// cast requires the result to implement IReceivewarninglogService.
        /// </summary>
        private readonly IReceivewarninglogService dal = (IReceivewarninglogService)FactoryClass.CreateDataAccess("ReceivewarninglogService");


        public ReceivewarninglogManager()
        { }


        #region  成员方法
        /// <summary >
        ///  是否存在该记录
        /// </summary >
        /// <param name="ReceiveWarningLogID">ReceiveWarningLogID</param>
        public bool Exists(int ReceiveWarningLogID)
        {
            return dal.Exists(ReceiveWarningLogID);
        }

        /// <summary >
        ///  增加一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Add(Receivewarninglog model, out string strReturn)
        {
            // The caller sees whatever the data layer assigns to strReturn, since it is forwarded
            // as an out argument.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }

        /// <summary >
        ///  更新一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Update(Receivewarninglog model, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Update(model, out strReturn);
        }

        /// <summary >
        /// 根据条件删除数据
        /// </summary >
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Delete(condition, out strReturn);
        }

        /// <summary >
        ///  得到一个对象实体
        /// </summary >
        /// <param name="ReceiveWarningLogID">ReceiveWarningLogID</param>
        public Receivewarninglog GetModel(int ReceiveWarningLogID)
        {
            return dal.GetModel(ReceiveWarningLogID);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // Field expression and condition are forwarded as given. The value comes back as an
            // object for the caller to convert.
            return dal.GetObject(filedName, condition);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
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
        public List<Receivewarninglog> GetModelList(string strWhere)
        {
            // Runs the same query as GetDataTable and converts the rows, so both methods agree on
            // the records for a filter.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary >
        /// 数据表转实体类集合
        /// </summary >
        public List<Receivewarninglog> DataTableToList(DataTable dt)
        {
            // An empty list, never null, is returned for a null table or a table with no rows.
            List<Receivewarninglog> modelList = new List<Receivewarninglog>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Receivewarninglog model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Receivewarninglog();

                        // An empty cell, including a database null read through ToString, leaves
                        // the default. Any other non-numeric text makes int.Parse throw.
                        if (dt.Rows[n]["ReceiveWarningLogID"].ToString() != "")
                        {
                            model.ReceiveWarningLogID = int.Parse(dt.Rows[n]["ReceiveWarningLogID"].ToString());
                        }
                        model.Receiver = dt.Rows[n]["Receiver"].ToString();
                        if (dt.Rows[n]["WarningDuration"].ToString() != "")
                        {
                            // WarningDuration is stored in a DateTime property, so its text must
                            // parse as a date or time in the current culture.
                            model.WarningDuration = DateTime.Parse(dt.Rows[n]["WarningDuration"].ToString());
                        }
                        if (dt.Rows[n]["SendTime"].ToString() != "")
                        {
                            model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                        }
                        if (dt.Rows[n]["StopTime"].ToString() != "")
                        {
                            model.StopTime = DateTime.Parse(dt.Rows[n]["StopTime"].ToString());
                        }
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        model.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();
                        if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                        {
                            model.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                        }

                        #region 兼容老版本查询结果--2013-02-27
                        // Only UploadState is checked before reading all five columns by name. A
                        // table carrying UploadState must therefore also have SubfieldID,
                        // SubfieldName, PBXBrand and PBXModel, or the indexer throws.
                        if (dt.Columns.Contains("UploadState"))//兼容老版本查询结果--2013-02-27
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
                                model.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                            }
                            if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                            {
                                model.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                            }
                            if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                            {
                                model.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                            }
                            if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                            {
                                model.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                            }
                        }
                        #endregion
                        // A parse failure in any row throws before the list is returned, so
                        // callers never get a partial list.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion  成员方法

        #region 存储过程方法
        /// <summary >
        /// 分页获取数据列表
        /// </summary >
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging arguments and filter are passed unchanged. Page numbering is decided by the
            // data layer.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        /// <summary >
        /// 获取总条数
        /// </summary >
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        /// <summary >
        /// 修改状态预警发送记录的状态
        /// </summary >
        public int UpdateContent(string Set, string Where)
        {
            // Both strings go to the data layer as given, so the caller builds the assignment list
            // and filter. Nothing here checks them.
            return dal.UpdateContent(Set, Where);
        }
        #endregion
    }
}
