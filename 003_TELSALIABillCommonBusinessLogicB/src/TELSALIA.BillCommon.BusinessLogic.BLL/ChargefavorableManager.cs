/*
 * Wraps charge-plan discount records, each tied to a charge scheme through ChargeSchemeID.
 * Existence, CRUD and raw query calls go straight to a data-access object that the factory creates
 * by name, and condition strings pass through unchanged. GetModelList runs the filter and hands
 * the resulting DataTable to DataTableToList, which builds one Chargefavorable per row.
 * ChargeschemeManager calls GetModelList with a per-scheme filter and also with an empty filter,
 * and attaches the results to its schemes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 收费计划优惠项Manager。
    /// </summary>
    public class ChargefavorableManager 
    {
        /// <summary>
        /// Each manager instance gets its own data-access object. ChargeschemeManager creates new
        /// ChargefavorableManager objects inside its conversion methods, so every such call repeats
        /// this factory lookup.
        /// </summary>
        private readonly IChargefavorableService dal = (IChargefavorableService)FactoryClass.CreateDataAccess("ChargefavorableService");
        public ChargefavorableManager()
        {
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ChargeFavorableID)
        {
            return dal.Exists(ChargeFavorableID);
        }

        /// <summary>
        /// 增加一条数据 
        /// 返回自动增加的列ID值，失败返回0 
        /// </summary>
        public int Add(Chargefavorable model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据 
        /// </summary>
        public int Update(Chargefavorable model, out string strReturn)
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
            // The data-access layer's int result is returned unchanged, and strReturn carries that
            // layer's message.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体 
        /// </summary>
        public Chargefavorable GetModel(int ChargeFavorableID)
        {
            return dal.GetModel(ChargeFavorableID);
        }


		/// <summary>
		/// 获得数据列表Object (使用gridview表格显示建议向数据库添加dbnull映射)
		/// </summary>
		public object GetObject(string filedName, string condition)
		{
			// filedName and condition are forwarded exactly as given. The concrete type of the
			// returned object depends on the data-access implementation.
			return dal.GetObject(filedName, condition);
		} 
		/// <summary>
		/// 获得数据列表Object (使用gridview表格显示建议向数据库添加dbnull映射)并排序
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
        public List<Chargefavorable> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
       
        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<Chargefavorable> DataTableToList(DataTable dt)
        {
            List<Chargefavorable> modelList = new List<Chargefavorable>();
            // A null table and a table with no rows both yield an empty list rather than an
            // exception.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Chargefavorable model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Chargefavorable();
                        // Each numeric or date column is parsed only when its text is non-empty,
                        // which is how DBNull cells look after ToString. Skipped fields keep the
                        // model's defaults. Non-empty text that fails to parse throws and aborts
                        // the whole list.
                        if (dt.Rows[n]["ChargeFavorableID"].ToString() != "")
                        {
                            model.ChargeFavorableID = int.Parse(dt.Rows[n]["ChargeFavorableID"].ToString());
                        }
                        if (dt.Rows[n]["ChargeSchemeID"].ToString() != "")
                        {
                            model.ChargeSchemeID = int.Parse(dt.Rows[n]["ChargeSchemeID"].ToString());
                        }
                        if (dt.Rows[n]["StartDate"].ToString() != "")
                        {
                            // DateTime.Parse and decimal.Parse read the text with the current
                            // thread culture, so the cell's string form must match that culture.
                            model.StartDate = DateTime.Parse(dt.Rows[n]["StartDate"].ToString());
                        }
                        if (dt.Rows[n]["EndDate"].ToString() != "")
                        {
                            model.EndDate = DateTime.Parse(dt.Rows[n]["EndDate"].ToString());
                        }
                        if (dt.Rows[n]["StartRate"].ToString() != "")
                        {
                            model.StartRate = decimal.Parse(dt.Rows[n]["StartRate"].ToString());
                        }
                        if (dt.Rows[n]["AfterRate"].ToString() != "")
                        {
                            model.AfterRate = decimal.Parse(dt.Rows[n]["AfterRate"].ToString());
                        }
                        if (dt.Rows[n]["FavorableType"].ToString() != "")
                        {
                            model.FavorableType = int.Parse(dt.Rows[n]["FavorableType"].ToString());
                        }

                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }
        #endregion
    }
}
