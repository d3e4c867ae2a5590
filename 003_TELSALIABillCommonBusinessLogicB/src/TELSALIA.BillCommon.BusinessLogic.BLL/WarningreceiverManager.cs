/*
 * Forwards Warningreceiver existence checks by id, writes, lookups and table queries to a
 * factory-made data-access object. GetModelList fetches a table for a condition and passes it to
 * DataTableToList. That method turns each row into a model, parsing three integer columns when
 * non-empty and copying OtherEmail as text.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// 对象实体类 Warningreceiver 。
	/// </summary>
	public class WarningreceiverManager
	{
		/// <summary>
		/// Obtained once per manager instance by service name, then cast to
		/// IWarningreceiverService.
		/// </summary>
		private readonly IWarningreceiverService dal = (IWarningreceiverService)FactoryClass.CreateDataAccess("WarningreceiverService");
		public WarningreceiverManager()
		{}

		#region   成员方法
		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int WarningReceiverID)
        {
            // Checks by the numeric id only; the query itself lives in the data layer.
            return dal.Exists(WarningReceiverID);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Warningreceiver model, out string strReturn)
		{
            // Replaced by the data-layer call's out argument before this method returns.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Warningreceiver model, out string strReturn)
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
		public TELSALIA.BillCommon.Models.DataModel.Warningreceiver GetModel(int WarningReceiverID)
		{
            return dal.GetModel(WarningReceiverID);
		}
        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }

        /// <summary>
        /// 根据条件，返回数据表对象
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Warningreceiver> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			// DataTableToList needs a non-null table, so this relies on the data layer returning
			// one.
			return DataTableToList(ds);
		}

		/// <summary>
		/// 数据表对象转成实体列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Warningreceiver> DataTableToList(DataTable dt)
		{
			List<TELSALIA.BillCommon.Models.DataModel.Warningreceiver> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Warningreceiver>();
			int rowsCount = dt.Rows.Count; 
			if(rowsCount > 0)
			{
				Warningreceiver model;
				for (int n= 0; n < rowsCount; n++) 
				{
					model = new Warningreceiver();					
					// A database null reads as empty text and leaves the field at its default. "7"
					// would set 7, while non-numeric text makes int.Parse throw.
					if(dt.Rows[n]["WarningReceiverID"].ToString() != "")
					{
						model.WarningReceiverID= int.Parse(dt.Rows[n]["WarningReceiverID"].ToString());
					}
					if(dt.Rows[n]["AdminID"].ToString() != "")
					{
						model.AdminID= int.Parse(dt.Rows[n]["AdminID"].ToString());
					}
					if(dt.Rows[n]["WarningType"].ToString() != "")
					{
						model.WarningType= int.Parse(dt.Rows[n]["WarningType"].ToString());
					}
					// OtherEmail is copied as text, so a null cell becomes an empty string.
					model.OtherEmail= dt.Rows[n]["OtherEmail"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  成员方法
	}
}
