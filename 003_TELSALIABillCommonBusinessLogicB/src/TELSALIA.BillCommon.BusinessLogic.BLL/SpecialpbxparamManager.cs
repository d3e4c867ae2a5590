/*
 * Forwards special PBX parameter records to the data service and maps query results to
 * Specialpbxparam models. GetObject returns a single value chosen by field name and condition as
 * the service supplies it. The only state is the service reference.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Specialpbxparam
	/// </summary>
	public class SpecialpbxparamManager
	{
		/// <summary>
		/// Created by name through the factory; if the object does not implement
		/// ISpecialpbxparamService, the as cast gives null and every call throws
		/// NullReferenceException.
		/// </summary>
		private readonly ISpecialpbxparamService dal = FactoryClass.CreateDataAccess("SpecialpbxparamService") as ISpecialpbxparamService;
		public SpecialpbxparamManager()
		{}
		#region  BasicMethod

		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int SpecialPbxParamID)
		{
			return dal.Exists(SpecialPbxParamID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Specialpbxparam model, out string strReturn)
		{
			strReturn = string.Empty;
			return dal.Add(model, out strReturn);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Specialpbxparam model, out string strReturn)
		{
			strReturn = string.Empty;
			return dal.Update(model, out strReturn);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public int  Delete(string condition, out string strReturn)
		{
			strReturn = string.Empty;
			return dal.Delete(condition, out strReturn);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Specialpbxparam GetModel(int SpecialPbxParamID)
		{			
			return dal.GetModel(SpecialPbxParamID);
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
		public List<Specialpbxparam> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}

        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            object obj = dal.GetObject(filedName, condition);
            return obj;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Specialpbxparam> DataTableToList(DataTable dt)
		{
			List<Specialpbxparam> modelList = new List<Specialpbxparam>();
			// A null table throws here; an empty one yields an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Specialpbxparam model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Specialpbxparam();
					// A blank SpecialPbxParamID keeps the model default, and non-numeric text
					// makes int.Parse throw. Brand, Mode and PbxParam are copied as text, with
					// DBNull becoming an empty string.
					if(dt.Rows[n]["SpecialPbxParamID"].ToString()!="")
					{
						model.SpecialPbxParamID=int.Parse(dt.Rows[n]["SpecialPbxParamID"].ToString());
					}
					model.Brand=dt.Rows[n]["Brand"].ToString();
					model.Mode=dt.Rows[n]["Mode"].ToString();
					model.PbxParam=dt.Rows[n]["PbxParam"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
