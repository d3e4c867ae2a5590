/*
 * Forwards Warningsendset existence checks, writes, lookups and table queries to a data-access
 * object created by name from a factory, and maps query rows into Warningsendset models. Exists
 * and GetModel take no key, so the data layer decides which settings record they refer to. In the
 * row mapping, ports and proxy options are parsed as integers when their text is non-empty.
 * Addresses, names and passwords are copied as text.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// 对象实体类 Warningsendset 。
	/// </summary>
	public class WarningsendsetManager
	{
		/// <summary>
		/// Built when each manager is constructed. The cast throws if the factory's object is not
		/// an IWarningsendsetService.
		/// </summary>
		private readonly IWarningsendsetService dal = (IWarningsendsetService)FactoryClass.CreateDataAccess("WarningsendsetService");
		public WarningsendsetManager()
		{}

		#region   成员方法
		/// <summary>
		/// 是否存在数据
		/// </summary>
        public bool Exists()
        {
            return dal.Exists();
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Warningsendset model, out string strReturn)
		{
            // Only a default; the data-layer call assigns the value the caller gets through its
            // out argument.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Warningsendset model, out string strReturn)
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
		public TELSALIA.BillCommon.Models.DataModel.Warningsendset GetModel()
		{
            return dal.GetModel();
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
		public List<TELSALIA.BillCommon.Models.DataModel.Warningsendset> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			// DataTableToList reads Rows without a null check, so this relies on the data layer
			// returning a table.
			return DataTableToList(ds);
		}

		/// <summary>
		/// 数据表对象转成实体列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Warningsendset> DataTableToList(DataTable dt)
		{
			List<TELSALIA.BillCommon.Models.DataModel.Warningsendset> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Warningsendset>();
			// dt must be non-null here. A table with no rows skips the loop and gives an empty
			// list.
			int rowsCount = dt.Rows.Count; 
			if(rowsCount > 0)
			{
				Warningsendset model;
				for (int n= 0; n < rowsCount; n++) 
				{
					model = new Warningsendset();					
					model.ServerAddress= dt.Rows[n]["ServerAddress"].ToString();
					// For example, a Port cell of "25" sets Port to 25. An empty or null cell
					// leaves it at the default, and non-numeric text makes int.Parse throw.
					if(dt.Rows[n]["Port"].ToString() != "")
					{
						model.Port= int.Parse(dt.Rows[n]["Port"].ToString());
					}
					model.UserName= dt.Rows[n]["UserName"].ToString();
					model.PassWord= dt.Rows[n]["PassWord"].ToString();
					if(dt.Rows[n]["IsProxy"].ToString() != "")
					{
						model.IsProxy= int.Parse(dt.Rows[n]["IsProxy"].ToString());
					}
					if(dt.Rows[n]["ProxyType"].ToString() != "")
					{
						model.ProxyType= int.Parse(dt.Rows[n]["ProxyType"].ToString());
					}
					// Text columns such as the proxy address and credentials are copied as they
					// are, with a null cell becoming an empty string.
					model.ProxyServerAddress= dt.Rows[n]["ProxyServerAddress"].ToString();
					if(dt.Rows[n]["ProxyPort"].ToString() != "")
					{
						model.ProxyPort= int.Parse(dt.Rows[n]["ProxyPort"].ToString());
					}
					model.ProxyName= dt.Rows[n]["ProxyName"].ToString();
					model.ProxyPassWord= dt.Rows[n]["ProxyPassWord"].ToString();
					// One model is added per row, in table order.
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  成员方法
	}
}
