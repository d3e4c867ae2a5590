/*
 * Forwards soft-setting calls to the data service and adds only row mapping. Exists and GetModel
 * take no arguments, so the service decides which record they refer to. The service reference is
 * the only state.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Softset
	/// </summary>
	public class SoftsetManager
	{
		/// <summary>
		/// Factory lookup by name; if the object does not implement ISoftsetService, the as cast
		/// gives null and every call throws.
		/// </summary>
		private readonly ISoftsetService dal = FactoryClass.CreateDataAccess("SoftsetService") as ISoftsetService;
		public SoftsetManager()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            return dal.Exists();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Softset model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Softset model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition, out strReturn);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Softset GetModel()
		{			
			return dal.GetModel();
		}

        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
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
		public List<Softset> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Softset> DataTableToList(DataTable dt)
		{
			List<Softset> modelList = new List<Softset>();
			// Only LoginName is copied from each row, and any other columns are ignored. A null
			// table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Softset model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Softset();
						model.LoginName=dt.Rows[n]["LoginName"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
