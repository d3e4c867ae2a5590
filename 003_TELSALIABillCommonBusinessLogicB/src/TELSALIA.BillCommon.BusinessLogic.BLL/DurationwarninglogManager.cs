/*
 * Wraps the duration-warning log data-access service. Existence checks, inserts, updates, deletes,
 * single-field lookups, paged and counted queries and bulk content updates are passed straight to
 * the service created by the factory when an instance is built. Reads come back as a DataTable, or
 * as Durationwarninglog objects through DataTableToList. That method copies each column into the
 * model and parses numbers and dates only when the cell is not empty. Five upload and exchange
 * columns are read only when the result table carries an UploadState column, so result sets with
 * and without them both convert.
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
    /// 时长预警记录类
    /// </summary>
    public class DurationwarninglogManager
    {
        /// <summary>
        /// The factory is called with "DurationwarninglogService" once per manager instance. The
        /// result must implement IDurationwarninglogService, or the cast throws during
        /// construction.
        /// </summary>
        private readonly IDurationwarninglogService dal = (IDurationwarninglogService)FactoryClass.CreateDataAccess("DurationwarninglogService");


        public DurationwarninglogManager()
        { }


        #region  成员方法
        /// <summary >
        ///  是否存在该记录
        /// </summary >
        /// <param name="DurationWarningLogID">DurationWarningLogID</param>
        public bool Exists(int DurationWarningLogID)
        {
            return dal.Exists(DurationWarningLogID);
        }

        /// <summary >
        ///  增加一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Add(Durationwarninglog model, out string strReturn)
        {
            // The caller receives whatever the data layer writes to strReturn, since it is passed
            // on as that call's own out argument.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }

        /// <summary >
        ///  更新一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Update(Durationwarninglog model, out string strReturn)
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
        /// <param name="DurationWarningLogID">DurationWarningLogID</param>
        public Durationwarninglog GetModel(int DurationWarningLogID)
        {
            return dal.GetModel(DurationWarningLogID);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // The field expression and condition go unchanged to the data layer. The result comes
            // back as a plain object, so the caller must convert it.
            return dal.GetObject(filedName, condition);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same lookup with an ordering field, forwarded as given.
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
        public List<Durationwarninglog> GetModelList(string strWhere)
        {
            // Runs the same query as GetDataTable and converts the rows, so both methods see the
            // same records for one filter.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary >
        /// 数据表转实体类集合
        /// </summary >
        public List<Durationwarninglog> DataTableToList(DataTable dt)
        {
            // An empty list, never null, is returned for a null table or a table with no rows.
            List<Durationwarninglog> modelList = new List<Durationwarninglog>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Durationwarninglog model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Durationwarninglog();

                        // A database null turns into "" through ToString, so the check keeps the
                        // default instead of calling int.Parse on an empty string. Non-numeric
                        // text still throws.
                        if (dt.Rows[n]["DurationWarningLogID"].ToString() != "")
                        {
                            model.DurationWarningLogID = int.Parse(dt.Rows[n]["DurationWarningLogID"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            // CallDirection is stored as the raw number from the table, with no
                            // mapping applied here.
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString());
                        }
                        // Text columns are copied unchecked, so a database null becomes an empty
                        // string.
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        model.Area = dt.Rows[n]["Area"].ToString();
                        model.AreaName = dt.Rows[n]["AreaName"].ToString();
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            model.TelephoneTrafficType = int.Parse(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["Charge"].ToString() != "")
                        {
                            model.Charge = decimal.Parse(dt.Rows[n]["Charge"].ToString());
                        }
                        if (dt.Rows[n]["SendTime"].ToString() != "")
                        {
                            // DateTime.Parse reads the text with the current culture, so the date
                            // format coming from the data layer must match that culture.
                            model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                        }
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        model.Receiver = dt.Rows[n]["Receiver"].ToString();
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                        if (dt.Rows[n]["CallDate"].ToString() != "")
                        {
                            model.CallDate = DateTime.Parse(dt.Rows[n]["CallDate"].ToString());
                        }
                        if (dt.Rows[n]["StartTime"].ToString() != "")
                        {
                            model.StartTime = DateTime.Parse(dt.Rows[n]["StartTime"].ToString());
                        }
                        if (dt.Rows[n]["EndTime"].ToString() != "")
                        {
                            model.EndTime = DateTime.Parse(dt.Rows[n]["EndTime"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            // CallDuration is held in a DateTime property, so its column text must
                            // parse as a date or time value.
                            model.CallDuration = DateTime.Parse(dt.Rows[n]["CallDuration"].ToString());
                        }
                        model.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();
                        if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                        {
                            model.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                        }
                        if (dt.Rows[n]["CallRecordID"] != null && dt.Rows[n]["CallRecordID"].ToString() != "")
                        {
                            model.CallRecordID = int.Parse(dt.Rows[n]["CallRecordID"].ToString());
                        }
                        if (dt.Rows[n]["CallHour"] != null && dt.Rows[n]["CallHour"].ToString() != "")
                        {
                            model.CallHour = DateTime.Parse(dt.Rows[n]["CallHour"].ToString());
                        }
                        if (dt.Rows[n]["OverStepHour"] != null && dt.Rows[n]["OverStepHour"].ToString() != "")
                        {
                            model.OverStepHour = DateTime.Parse(dt.Rows[n]["OverStepHour"].ToString());
                        }

                        #region 兼容老版本查询结果--2013-02-27
                        // Only UploadState is tested, yet all five columns inside are read by
                        // name. A table that has UploadState must therefore also have SubfieldID,
                        // SubfieldName, PBXBrand and PBXModel, or the indexer throws. Without
                        // UploadState, these five properties keep their defaults.
                        if (dt.Columns.Contains("UploadState"))//兼容老版本查询结果--2013-02-27
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
                                // Empty strings are skipped here, so these text properties keep
                                // their default rather than becoming "", unlike the unguarded text
                                // columns above.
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


                        // A parse failure in any row ends the loop with an exception, so no
                        // partial list is returned.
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
            // Paging arguments and filter are passed unchanged. How pages are numbered is decided
            // by the data layer.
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
        /// <param name="Set">更新数据</param>
        /// <param name="Where">修改条件</param>
        /// <returns>更新条数</returns>
        public int UpdateContent(string Set, string Where)
        {
            // Both strings reach the data layer unchanged, so the caller builds the assignment
            // list and the filter itself. Nothing here checks them.
            return dal.UpdateContent(Set, Where);
        }
        #endregion
    }
}
