/*
 * Thin business layer over the number-filter data service. Most methods pass their arguments to
 * the service and return its result unchanged. DataTableToList maps rows to Numberfilter models,
 * and GetMaxId and GetMinId turn a null aggregate into an empty string. The only state kept is the
 * service reference.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Numberfilter
	/// </summary>
	public class NumberfilterManager
	{
		/// <summary>
		/// Created by name through the factory; if the result does not implement
		/// INumberfilterService, the as cast gives null and every call throws
		/// NullReferenceException.
		/// </summary>
		private readonly INumberfilterService dal = FactoryClass.CreateDataAccess("NumberfilterService") as INumberfilterService;
		public NumberfilterManager()
		{}
		#region  BasicMethod

		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int NumberFilterID)
		{
			return dal.Exists(NumberFilterID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Numberfilter model, out string strReturn)
		{
            strReturn = string.Empty;
			return dal.Add(model, out strReturn);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Numberfilter model, out string strReturn)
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
		public Numberfilter GetModel(int NumberFilterID)
		{
			
			return dal.GetModel(NumberFilterID);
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
		public List<Numberfilter> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Numberfilter> DataTableToList(DataTable dt)
		{
			List<Numberfilter> modelList = new List<Numberfilter>();
			// A null table throws here; an empty one yields an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Numberfilter model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Numberfilter();
					// Blank numeric columns keep the model defaults, and non-numeric text makes
					// int.Parse throw FormatException. HeadNum is copied as text, with DBNull
					// becoming an empty string through ToString.
					if(dt.Rows[n]["NumberFilterID"].ToString()!="")
					{
						model.NumberFilterID=int.Parse(dt.Rows[n]["NumberFilterID"].ToString());
					}
					model.HeadNum=dt.Rows[n]["HeadNum"].ToString();
					if(dt.Rows[n]["NumLength"].ToString()!="")
					{
						model.NumLength=int.Parse(dt.Rows[n]["NumLength"].ToString());
					}
					if(dt.Rows[n]["DelLength"].ToString()!="")
					{
						model.DelLength=int.Parse(dt.Rows[n]["DelLength"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得上一条数据的主键
		/// </summary>
		public string GetPrevDataNumberFilterID(string numberfilterID, string strWhere, string orderField, Enums.UpDownType type)
		{
			// Table d_NumberFilter and key NumberFilterID; the direction is fixed to Up here, and
			// the next method differs only in using Down.
			return dal.GetPrevOrNextPrimaryKey("d_NumberFilter", "NumberFilterID", numberfilterID, strWhere, orderField, Enums.UpDownType.Up);

		}

		/// <summary>
		/// 获得下一条数据的主键
		/// </summary>
		public string GetNextDataNumberFilterID(string numberfilterID, string strWhere, string orderField, Enums.UpDownType type)
		{
			return dal.GetPrevOrNextPrimaryKey("d_NumberFilter", "NumberFilterID", numberfilterID, strWhere, orderField, Enums.UpDownType.Down);
		}

        /// <summary>
        /// 获得某个字段的最大值
        /// </summary>
        /// <param name="telephoneAreaId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMaxId(string telephoneAreaId, string orderField)
        {
            // The condition is empty, so MAX covers the whole table; a null result becomes an
            // empty string and GetMinId works the same way with MIN.
            object res = dal.GetObject("MAX(NumberFilterID)", "", orderField);
            if (res == null)
            {
                return string.Empty;
            }
            return res.ToString();
        }

        /// <summary>
        /// 获得某个字段的最小值
        /// </summary>
        /// <param name="telephoneAreaId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMinId(string telephoneAreaId, string orderField)
        {
            object res = dal.GetObject("MIN(NumberFilterID)", "", orderField);
            if (res == null)
            {
                return string.Empty;
            }
            return res.ToString();
        }

        /// <summary>
        /// Paging and counting go straight to the service; the Where text and the page numbering
        /// are interpreted there.
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }

		#endregion  BasicMethod
	}
}
