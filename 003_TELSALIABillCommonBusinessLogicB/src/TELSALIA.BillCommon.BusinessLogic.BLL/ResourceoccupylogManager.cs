/*
 * Moves resource-occupancy log rows between callers and an IResourceoccupylogService obtained from
 * the data-access factory. Most methods pass their arguments straight through to that service,
 * including an Update overload that takes a table name, field names, an id, a user and content.
 * GetModelList chains the service's GetDataTable into DataTableToList, which parses each row's
 * text cells into typed fields on a Resourceoccupylog model. Columns from UploadState onward are
 * read only when the table carries an UploadState column.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
	/// ResourceoccupylogManager
	/// </summary>
	public class ResourceoccupylogManager
	{
		/// <summary>
		/// Created per instance; a factory object that is not an IResourceoccupylogService leaves
		/// dal null through the as cast, and every forwarding call then throws
		/// NullReferenceException.
		/// </summary>
		private readonly IResourceoccupylogService dal=FactoryClass.CreateDataAccess("ResourceoccupylogService") as IResourceoccupylogService;
		public ResourceoccupylogManager()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ResourceOccupyLogID)
		{
			return dal.Exists(ResourceOccupyLogID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog model,out string strReturn)
		{
            strReturn = string.Empty;
            // The out value the caller receives is the one the service writes, replacing the empty
            // string above.
            return dal.Add(model, out strReturn);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog model, out string strReturn)
		{
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
		}
        /// <summary>
         /// 更新一条数据
         /// </summary>
        public int Update(string tableName, string fieldName,int  id, string fieldName_ID, string examineUser, string content, out string strReturn)
		{
            strReturn = string.Empty;
            // All seven arguments reach the service unchanged; this method does no checking of
            // tableName or the field names before passing them on.
            return dal.Update(tableName, fieldName, id, fieldName_ID, examineUser, content, out  strReturn);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{			
            strReturn=string.Empty;
            return dal.Delete(condition, out strReturn);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog GetModel(int ResourceOccupyLogID)
        {
            return dal.GetModel(ResourceOccupyLogID);
        }

        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 得到某个字段的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string strWhere)
		{
			return dal.GetDataTable(strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string fieldName, string dataName, string condition)
        {
            // Unlike the one-argument overload, the caller also supplies fieldName and dataName,
            // which go to the service as given.
            return dal.GetDataTable(fieldName,dataName, condition);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog> DataTableToList(DataTable dt)
        {
            // Null or row-less tables give an empty list, never null.
            List<TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new TELSALIA.BillCommon.Models.DataModel.Resourceoccupylog();
                        // Each cell is tested via ToString, which turns DBNull into an empty
                        // string, so null database values skip the parse and the field keeps its
                        // default.
                        if (dt.Rows[n]["ResourceOccupyLogID"].ToString() != "")
                        {
                            model.ResourceOccupyLogID = int.Parse(dt.Rows[n]["ResourceOccupyLogID"].ToString());
                        }
                        if (dt.Rows[n]["CPUAmount"].ToString() != "")
                        {
                            // decimal.Parse uses the current culture, so a cell like "12.5"
                            // becomes 12.5m under a culture with a dot separator; text the culture
                            // cannot read throws FormatException.
                            model.CPUAmount = decimal.Parse(dt.Rows[n]["CPUAmount"].ToString());
                        }
                        if (dt.Rows[n]["CPUOccupancyRates"].ToString() != "")
                        {
                            model.CPUOccupancyRates = decimal.Parse(dt.Rows[n]["CPUOccupancyRates"].ToString());
                        }
                        if (dt.Rows[n]["MemoryAmount"].ToString() != "")
                        {
                            // MemoryAmount and MemoryOccupancyRates go through int.Parse, so a
                            // stored "2048" parses but "2048.5" throws FormatException.
                            model.MemoryAmount = int.Parse(dt.Rows[n]["MemoryAmount"].ToString());
                        }
                        if (dt.Rows[n]["MemoryOccupancyRates"].ToString() != "")
                        {
                            model.MemoryOccupancyRates = int.Parse(dt.Rows[n]["MemoryOccupancyRates"].ToString());
                        }
                        if (dt.Rows[n]["SoftRunTime"].ToString() != "")
                        {
                            // Empty run-time strings are not copied, leaving the property
                            // unassigned rather than set to an empty string.
                            model.SoftRunTime = dt.Rows[n]["SoftRunTime"].ToString();
                        }
                        if (dt.Rows[n]["SystemRunTime"].ToString() != "")
                        {
                            model.SystemRunTime = dt.Rows[n]["SystemRunTime"].ToString();
                        }
                        if (dt.Rows[n]["SendTime"].ToString() != "")
                        {
                            // DateTime.Parse also follows the current culture, so a date written
                            // under another culture's format can throw or have its day and month
                            // read differently.
                            model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                        }
                        // Assigned unconditionally: both columns must exist, and DBNull yields an
                        // empty string.
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        // The presence of UploadState gates all five optional columns, so a table
                        // with UploadState but without, say, PBXModel makes that row indexer throw
                        // ArgumentException.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                // As with the other integer fields, an empty UploadState leaves
                                // the default and non-numeric text throws FormatException.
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
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
		#endregion  BasicMethod
	}
}
