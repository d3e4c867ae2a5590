/*
 * Maps call-recording log rows between callers and an IRecordlogService obtained from the
 * data-access factory. Every method except DataTableToList forwards its arguments to that service
 * unchanged. GetModelList chains the service's GetDataTable into DataTableToList, which turns each
 * row into a Recordlog model. The out strReturn parameters carry whatever message the service
 * writes.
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
	/// RecordlogManager
	/// </summary>
	public class RecordlogManager
	{
		/// <summary>
		/// Resolved once per manager instance; if the factory's object does not implement
		/// IRecordlogService, the as cast yields null and every call below then throws
		/// NullReferenceException.
		/// </summary>
		private readonly IRecordlogService dal=FactoryClass.CreateDataAccess("RecordlogService") as IRecordlogService;
		public RecordlogManager()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordLogID)
		{
			return dal.Exists(RecordLogID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Recordlog model,out string strReturn)
		{
            strReturn = string.Empty;
			// The service's out write replaces the empty string set above, so the caller sees only
			// the service's message.
			return dal.Add(model,out strReturn);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int UpdateOne(TELSALIA.BillCommon.Models.DataModel.Recordlog model,out string strReturn)
		{
            strReturn = string.Empty;
			return dal.Update(model,out strReturn);

		}
        /// <summary>
        /// 更新一条数据，根据RecordLogID
        /// </summary>
        public int Update_New(int RecordLogID, string RecordText, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update_New(RecordLogID, RecordText, out strReturn);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{			
            strReturn=string.Empty;
            return dal.Delete(condition, out strReturn);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Recordlog GetModel(int RecordLogID)
        {
            return dal.GetModel(RecordLogID);
        }

        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// 根据id修改中文
        /// </summary>
        public int Update(string id, string RecordText)
        {
            // Forwards to UpdateYuYin with the id still as a string, unlike Update_New, which
            // takes an int RecordLogID.
            return dal.UpdateYuYin(id, RecordText);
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
        public List<TELSALIA.BillCommon.Models.DataModel.Recordlog> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.Recordlog> DataTableToList(DataTable dt)
		{
            // Returns an empty list, never null, when dt is null or has no rows.
            List<TELSALIA.BillCommon.Models.DataModel.Recordlog> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Recordlog>();
			if(dt!=null)
			{
				int rowsCount = dt.Rows.Count;
				if(rowsCount>0)
				{
                    TELSALIA.BillCommon.Models.DataModel.Recordlog model;
					for(int n=0;n<rowsCount;n++)
					{
                        model = new TELSALIA.BillCommon.Models.DataModel.Recordlog();
						// A DBNull cell renders as an empty string, so null IDs skip int.Parse and
						// keep the model's default; non-numeric text such as "12a" still makes
						// int.Parse throw FormatException.
						if(dt.Rows[n]["RecordLogID"].ToString()!="")
						{
							model.RecordLogID=int.Parse(dt.Rows[n]["RecordLogID"].ToString());
						}
						if(dt.Rows[n]["CallRecordID"].ToString()!="")
						{
							model.CallRecordID=int.Parse(dt.Rows[n]["CallRecordID"].ToString());
						}
						// These columns must exist in the table, since a missing one makes the row
						// indexer throw ArgumentException; a DBNull value becomes an empty string.
						model.SavePath=dt.Rows[n]["SavePath"].ToString();
						model.FileName=dt.Rows[n]["FileName"].ToString();
                        
                        //绑定为中文
                        if (dt.Columns.Contains("RecordText"))
                        { 
                            // Only reached when the table has a RecordText column, so result sets
                            // without it still map, with RecordText left unset.
                            model.RecordText = dt.Rows[n]["RecordText"].ToString();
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
