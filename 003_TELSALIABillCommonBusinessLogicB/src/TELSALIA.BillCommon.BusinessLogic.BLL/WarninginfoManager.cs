/*
 * Forwards Warninginfo existence checks, writes, lookups and table queries to a data-access object
 * obtained from a factory, and converts query tables into Warninginfo models. GetModelList reads a
 * table and maps each row only when the table is not null. A null table becomes an empty list
 * there, because DataTableToList itself reads Rows without checking. Most columns are integer
 * flags or counts, parsed when non-empty. The effect window is read as text for the day and as
 * DateTime values for the start and end times.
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
	/// 对象实体类 Warninginfo 。
	/// </summary>
	public class WarninginfoManager
	{
		/// <summary>
		/// Constructed once per manager. The cast throws during construction if the factory returns
		/// an object of another type.
		/// </summary>
		private readonly IWarninginfoService dal = (IWarninginfoService)FactoryClass.CreateDataAccess("WarninginfoService");
		public WarninginfoManager()
		{}

		#region   成员方法
		/// <summary>
		/// 是否存在数据
		/// </summary>
        public bool Exists()
        {
            // No key is passed, so the data layer decides what counts as existing.
            return dal.Exists();
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Warninginfo model, out string strReturn)
		{
            // Only a placeholder; the data-layer call assigns strReturn through its out argument.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Warninginfo model, out string strReturn)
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
		public TELSALIA.BillCommon.Models.DataModel.Warninginfo GetModel(int warningType)
		{
            // The warning type is the only lookup value passed to the data layer.
            return dal.GetModel(warningType);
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
		public List<TELSALIA.BillCommon.Models.DataModel.Warninginfo> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
            // This null check must stay, because DataTableToList reads dt.Rows at once and would
            // throw on null.
            if (ds != null)
            {
                return DataTableToList(ds);
            }
            else
            {
                return new List<Warninginfo>();
            }
		}

		/// <summary>
		/// 数据表对象转成实体列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Warninginfo> DataTableToList(DataTable dt)
		{
			List<TELSALIA.BillCommon.Models.DataModel.Warninginfo> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Warninginfo>();
			// dt must be non-null. GetModelList guarantees that, but direct callers must guarantee
			// it too.
			int rowsCount = dt.Rows.Count; 
			if(rowsCount > 0)
			{
				Warninginfo model;
				for (int n= 0; n < rowsCount; n++) 
				{
					model = new Warninginfo();					
					// Each integer column is parsed only when its text is non-empty. For example,
					// "3" sets the field to 3, while an empty or null cell leaves the default.
					// Non-numeric text makes int.Parse throw.
					if(dt.Rows[n]["WarningType"].ToString() != "")
					{
						model.WarningType= int.Parse(dt.Rows[n]["WarningType"].ToString());
					}
					if(dt.Rows[n]["IsStart"].ToString() != "")
					{
						model.IsStart= int.Parse(dt.Rows[n]["IsStart"].ToString());
					}
					if(dt.Rows[n]["BalanceDay"].ToString() != "")
					{
						model.BalanceDay= int.Parse(dt.Rows[n]["BalanceDay"].ToString());
					}
					if(dt.Rows[n]["WarningDuration"].ToString() != "")
					{
						model.WarningDuration= int.Parse(dt.Rows[n]["WarningDuration"].ToString());
					}
					if(dt.Rows[n]["IsAdminReceive"].ToString() != "")
					{
						model.IsAdminReceive= int.Parse(dt.Rows[n]["IsAdminReceive"].ToString());
					}
					if(dt.Rows[n]["IsDeptReceive"].ToString() != "")
					{
						model.IsDeptReceive= int.Parse(dt.Rows[n]["IsDeptReceive"].ToString());
					}
					if(dt.Rows[n]["IsEmployeeReceive"].ToString() != "")
					{
						model.IsEmployeeReceive= int.Parse(dt.Rows[n]["IsEmployeeReceive"].ToString());
					}
					if(dt.Rows[n]["IsOtherReceive"].ToString() != "")
					{
						model.IsOtherReceive= int.Parse(dt.Rows[n]["IsOtherReceive"].ToString());
					}
					// Subject and Content are copied as text, so a null cell becomes an empty
					// string.
					model.Subject= dt.Rows[n]["Subject"].ToString();
					model.Content= dt.Rows[n]["Content"].ToString();
                    // TakeEffectDay stays text but is assigned only when non-empty, so an empty
                    // cell keeps the model's default instead of an empty string.
                    if (dt.Rows[n]["TakeEffectDay"] != null && dt.Rows[n]["TakeEffectDay"].ToString() != "")
                    {
                        model.TakeEffectDay=dt.Rows[n]["TakeEffectDay"].ToString();
                    }
                    if (dt.Rows[n]["TakeEffectStartTime"] != null && dt.Rows[n]["TakeEffectStartTime"].ToString() != "")
                    {
                        // Start and end times are parsed with the current culture, and text that
                        // does not parse throws FormatException.
                        model.TakeEffectStartTime = DateTime.Parse(dt.Rows[n]["TakeEffectStartTime"].ToString());
                    }
                    if (dt.Rows[n]["TakeEffectEndTime"] != null && dt.Rows[n]["TakeEffectEndTime"].ToString() != "")
                    {
                        model.TakeEffectEndTime = DateTime.Parse(dt.Rows[n]["TakeEffectEndTime"].ToString());
                    } 
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  成员方法
	}
}
