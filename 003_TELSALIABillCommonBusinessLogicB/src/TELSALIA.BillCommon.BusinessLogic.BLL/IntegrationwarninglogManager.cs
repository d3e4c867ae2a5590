/*
 * Wraps the integration-warning log data-access service. Existence checks, inserts, updates,
 * deletes, single-field lookups and table queries all pass straight through to the service the
 * factory returns when an instance is built. DataTableToList rebuilds Integrationwarninglog
 * objects from a result table. It parses integer and date columns only when their cell is not
 * empty, and copies the rest as text. Five upload and exchange columns are read only when the
 * table includes UploadState, so result sets with and without those columns both convert.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 综合预警记录类
    /// </summary>
    public class IntegrationwarninglogManager
    {
        /// <summary>
        /// The factory is called with "IntegrationwarninglogService" once per manager instance. The
        /// result must implement IIntegrationwarninglogService, or construction throws.
        /// </summary>
        private readonly IIntegrationwarninglogService dal = (IIntegrationwarninglogService)FactoryClass.CreateDataAccess("IntegrationwarninglogService");


        public IntegrationwarninglogManager()
        { }


        #region  成员方法
        /// <summary >
        ///  是否存在该记录
        /// </summary >
        /// <param name="IntegrationWarningLogID">IntegrationWarningLogID</param>
        public bool Exists(int IntegrationWarningLogID)
        {
            return dal.Exists(IntegrationWarningLogID);
        }

        /// <summary >
        ///  增加一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Add(Integrationwarninglog model, out string strReturn)
        {
            // The caller receives whatever the data layer writes to strReturn, because it is
            // passed on as that call's out argument.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }

        /// <summary >
        ///  更新一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Update(Integrationwarninglog model, out string strReturn)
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
        /// <param name="IntegrationWarningLogID">IntegrationWarningLogID</param>
        public Integrationwarninglog GetModel(int IntegrationWarningLogID)
        {
            return dal.GetModel(IntegrationWarningLogID);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // Field expression and condition are forwarded unchanged. The result is returned as a
            // plain object.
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
        public List<Integrationwarninglog> GetModelList(string strWhere)
        {
            // Same query as GetDataTable, followed by conversion, so both methods return the same
            // records for one filter.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary >
        /// 数据表转实体类集合
        /// </summary >
        public List<Integrationwarninglog> DataTableToList(DataTable dt)
        {
            // An empty list, never null, is returned for a null table or one with no rows.
            List<Integrationwarninglog> modelList = new List<Integrationwarninglog>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Integrationwarninglog model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Integrationwarninglog();

                        // A database null becomes "" through ToString, so the check leaves the
                        // default rather than parsing an empty string. Non-numeric text still
                        // throws.
                        if (dt.Rows[n]["IntegrationWarningLogID"].ToString() != "")
                        {
                            model.IntegrationWarningLogID = int.Parse(dt.Rows[n]["IntegrationWarningLogID"].ToString());
                        }
                        model.Receiver = dt.Rows[n]["Receiver"].ToString();
                        if (dt.Rows[n]["StopTime"].ToString() != "")
                        {
                            // DateTime.Parse reads the text with the current culture, so the date
                            // format returned by the data layer must match it.
                            model.StopTime = DateTime.Parse(dt.Rows[n]["StopTime"].ToString());
                        }
                        if (dt.Rows[n]["LastDuration"].ToString() != "")
                        {
                            // LastDuration is held in a DateTime property, so its column text must
                            // parse as a date or time.
                            model.LastDuration = DateTime.Parse(dt.Rows[n]["LastDuration"].ToString());
                        }
                        if (dt.Rows[n]["OutputType"].ToString() != "")
                        {
                            model.OutputType = int.Parse(dt.Rows[n]["OutputType"].ToString());
                        }
                        // RecordRemoteIP, like Port below, is copied as text with no format check.
                        // A database null becomes an empty string.
                        model.RecordRemoteIP = dt.Rows[n]["RecordRemoteIP"].ToString();
                        if (dt.Rows[n]["SendTime"].ToString() != "")
                        {
                            model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                        }
                        model.Port = dt.Rows[n]["Port"].ToString();
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        model.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();
                        if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                        {
                            model.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                        }

                        #region 兼容老版本查询结果--2013-02-27
                        // Only UploadState is tested, but all five columns inside are read by
                        // name. Tables that carry UploadState must also carry the other four, or
                        // the indexer throws. Otherwise, these properties keep their defaults.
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


                        // Any parse failure throws out of the loop, so no partial list is
                        // returned.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion  成员方法
    }
}
