/*
 * Forwards special communication parameter records to the data service and maps query results to
 * Specialcommunparam models. It holds no state besides the service reference.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Specialcommunparam
	/// </summary>
	public class SpecialcommunparamManager
	{
		/// <summary>
		/// Created by name through the factory; if the object does not implement
		/// ISpecialcommunparamService, the as cast gives null and each call throws
		/// NullReferenceException.
		/// </summary>
		private readonly ISpecialcommunparamService dal = FactoryClass.CreateDataAccess("SpecialcommunparamService") as ISpecialcommunparamService;
		public SpecialcommunparamManager()
		{}
		#region  BasicMethod

		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int SpecialCommunParamID)
		{
			return dal.Exists(SpecialCommunParamID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Specialcommunparam model, out string strReturn)
		{
			strReturn=string.Empty;
			return dal.Add(model, out strReturn);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Specialcommunparam model, out string strReturn)
		{
			strReturn=string.Empty;
			return dal.Update(model, out strReturn);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public int  Delete(string condition, out string strReturn)
		{
			strReturn=string.Empty;
			return dal.Delete(condition, out strReturn);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Specialcommunparam GetModel(int SpecialCommunParamID)
		{
			return dal.GetModel(SpecialCommunParamID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string strWhere)
		{
			return dal.GetDataTable(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<Specialcommunparam> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Specialcommunparam> DataTableToList(DataTable dt)
		{
			List<Specialcommunparam> modelList = new List<Specialcommunparam>();
			// A null table throws here; an empty one yields an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Specialcommunparam model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Specialcommunparam();
					// A blank SpecialCommunParamID keeps the model default, and non-numeric text
					// makes int.Parse throw. The five text columns are copied as strings, with
					// DBNull becoming an empty string through ToString.
					if(dt.Rows[n]["SpecialCommunParamID"].ToString()!="")
					{
						model.SpecialCommunParamID=int.Parse(dt.Rows[n]["SpecialCommunParamID"].ToString());
					}
					model.CommunName=dt.Rows[n]["CommunName"].ToString();
					model.CommunDll=dt.Rows[n]["CommunDll"].ToString();
					model.CommunParam=dt.Rows[n]["CommunParam"].ToString();
					model.Brand=dt.Rows[n]["Brand"].ToString();
					model.Mode=dt.Rows[n]["Mode"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
