/*
 * Reads and writes area day-record rows through the AreadayrecordService data access and turns
 * query results into Areadayrecord objects. Most members pass straight through to dal.
 * GetModelList is the exception: it loads through dal.GetDataTable_Old, not the GetDataTable that
 * the public GetDataTable method uses, and then maps the rows in DataTableToList. The mapper
 * copies only non-empty numeric and date values, and reads a second group of columns only when the
 * table carries UploadState, so it accepts tables with or without that group.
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
    /// 区域统计信息
    /// </summary>
    public class AreadayrecordManager
    {
        private readonly IAreadayrecordService dal= FactoryClass.CreateDataAccess("AreadayrecordService") as IAreadayrecordService;

        public AreadayrecordManager()
        { }
        #region  基本方法

        /// <summary>
        /// 检查是否已经存在该AreaDayRecordID
        /// </summary>
        public bool Exists(int AreaDayRecordID)
        {
            return dal.Exists(AreaDayRecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Areadayrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model,out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Areadayrecord model, out string strReturn)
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
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Areadayrecord GetModel(int AreaDayRecordID)
        {
            return dal.GetModel(AreaDayRecordID);
        }

        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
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
        public List<Areadayrecord> GetModelList(string strWhere)
        {
            // Reads through GetDataTable_Old rather than the GetDataTable method above, and relies
            // on DataTableToList to handle either column shape.
            DataTable dt = dal.GetDataTable_Old(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将获得的信息转为实体数组
        /// </summary>
        public List<Areadayrecord> DataTableToList(DataTable dt)
        {
            // Null or row-less input yields an empty list.
            List<Areadayrecord> modelList = new List<Areadayrecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Areadayrecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Areadayrecord();
                        // DBNull renders as an empty string, so an empty cell leaves the property
                        // at its model default. Numeric and date text is parsed with int.Parse,
                        // decimal.Parse and DateTime.Parse under the current culture, and each
                        // throws FormatException on text it cannot read.
                        if (dt.Rows[n]["AreaDayRecordID"].ToString() != "")
                        {
                            model.AreaDayRecordID = int.Parse(dt.Rows[n]["AreaDayRecordID"].ToString());
                        }
                        // Area and AreaName are copied even when empty, so they become empty
                        // strings.
                        model.Area = dt.Rows[n]["Area"].ToString();
                        model.AreaName = dt.Rows[n]["AreaName"].ToString();
                        if (dt.Rows[n]["CallCount"].ToString() != "")
                        {
                            model.CallCount = int.Parse(dt.Rows[n]["CallCount"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            model.CallDuration = int.Parse(dt.Rows[n]["CallDuration"].ToString());
                        }
                        if (dt.Rows[n]["CallCharge"].ToString() != "")
                        {
                            model.CallCharge = decimal.Parse(dt.Rows[n]["CallCharge"].ToString());
                        }
                        if (dt.Rows[n]["RecordDate"].ToString() != "")
                        {
                            model.RecordDate = DateTime.Parse(dt.Rows[n]["RecordDate"].ToString());
                        }

                        // UploadState's presence stands for the whole optional group. Once it
                        // exists, SubfieldID, SubfieldName, PBXBrand, PBXModel and
                        // CallDurationFormat must also exist, or the DataRow indexer throws
                        // ArgumentException.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            // The DataRow indexer returns DBNull.Value rather than null for empty
                            // cells, so it is the empty-string test that skips them and leaves the
                            // property at its default.
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString()); ;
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
                            if (dt.Rows[n]["CallDurationFormat"] != null && dt.Rows[n]["CallDurationFormat"].ToString() != "")
                            {
                                model.CallDurationFormat = dt.Rows[n]["CallDurationFormat"].ToString();
                            }
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        #endregion
    }
}
