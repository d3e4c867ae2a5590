/*
 * Passes print header and footer settings between callers and the data service. Exists matches on
 * all eight header and footer fields together, and GetModel takes no key, so the service decides
 * which single record it returns. DataTableToList maps rows field by field, and the only state
 * held is the service reference.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Printsetting
	/// </summary>
	public class PrintsettingManager
	{
		/// <summary>
		/// Created by name through the factory; a result that does not implement
		/// IPrintsettingService leaves this null, and every call then throws
		/// NullReferenceException.
		/// </summary>
		private readonly IPrintsettingService dal = FactoryClass.CreateDataAccess("PrintsettingService") as IPrintsettingService;
		public PrintsettingManager()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string HeaderContent, string HeaderFontfamily, int HeaderFontsize, int HeaderFontstyle, string FooterContent, string FooterFontfamily, int FooterFontsize, int FooterFontstyle)
        {
            return dal.Exists(HeaderContent, HeaderFontfamily, HeaderFontsize, HeaderFontstyle, FooterContent, FooterFontfamily, FooterFontsize, FooterFontstyle);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Printsetting model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Printsetting model, out string strReturn)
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
		public Printsetting GetModel()
		{			
			return dal.GetModel();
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
		public List<Printsetting> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Printsetting> DataTableToList(DataTable dt)
		{
			List<Printsetting> modelList = new List<Printsetting>();
			// A null table throws; an empty one gives an empty list. No identifier column is read,
			// only the eight setting fields.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Printsetting model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Printsetting();
						model.HeaderContent=dt.Rows[n]["HeaderContent"].ToString();
						model.HeaderFontfamily=dt.Rows[n]["HeaderFontfamily"].ToString();
						// The four size and style columns are parsed only when non-blank, so blank
						// cells keep the model defaults, while non-numeric text makes int.Parse
						// throw.
						if(dt.Rows[n]["HeaderFontsize"].ToString()!="")
						{
						model.HeaderFontsize=int.Parse(dt.Rows[n]["HeaderFontsize"].ToString());
						}
						if(dt.Rows[n]["HeaderFontstyle"].ToString()!="")
						{
						model.HeaderFontstyle=int.Parse(dt.Rows[n]["HeaderFontstyle"].ToString());
						}
						model.FooterContent=dt.Rows[n]["FooterContent"].ToString();
						model.FooterFontfamily=dt.Rows[n]["FooterFontfamily"].ToString();
						if(dt.Rows[n]["FooterFontsize"].ToString()!="")
						{
						model.FooterFontsize=int.Parse(dt.Rows[n]["FooterFontsize"].ToString());
						}
						if(dt.Rows[n]["FooterFontstyle"].ToString()!="")
						{
						model.FooterFontstyle=int.Parse(dt.Rows[n]["FooterFontstyle"].ToString());
						}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
