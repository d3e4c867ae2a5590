/*
 * Manages charge schemes, the rows that carry rates, intervals, head codes, target numbers and
 * call direction. Basic calls go to a data-access object that the factory creates. The list
 * methods fetch a DataTable and turn each row into a Chargescheme, then attach its discount rows,
 * its contained-area rows and an Area string of comma-joined names that GetArea builds. The three
 * DataTableToList overloads parse rows the same way and differ mainly in where the child lists
 * come from: per-row queries through the other managers, lists the caller supplies, or lists
 * loaded once up front and filtered in memory.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using System.Text;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 收费计划Manager。
    /// </summary>
    public class ChargeschemeManager
    {
        /// <summary>
        /// The data-access object is created by name when the manager is constructed and is cast to
        /// the scheme interface.
        /// </summary>
        private readonly IChargeschemeService dal = (IChargeschemeService)FactoryClass.CreateDataAccess("ChargeschemeService");
        public ChargeschemeManager()
        {
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ChargeSchemeID)
        {
            return dal.Exists(ChargeSchemeID);
        }

        /// <summary>
        /// 增加一条数据 
        /// 返回自动增加的列ID值，失败返回0 
        /// </summary>
        public int Add(Chargescheme model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据 
        /// </summary>
        public int Update(Chargescheme model, out string strReturn)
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
        public Chargescheme GetModel(int ChargeSchemeID)
        {
            return dal.GetModel(ChargeSchemeID);
        }


        /// <summary>
        /// 获得数据列表Object (使用gridview表格显示建议向数据库添加dbnull映射)
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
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
        /// This calls a different data-access method from GetDataTable. Both take the condition
        /// text exactly as given.
        /// </summary>
        public DataTable GetDataTableByWhere(string condition)
        {
            return dal.GetDataTableByWhere(condition);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Chargescheme> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Chargescheme> GetModelList(string strWhere, List<Chargefavorable> ChargeFavorables, List<Chargecontainarea> ChargeContainAreas, List<Telephonearea> Telephoneareas)
        {
            // The supplied lists act only as lookup sources and are not re-queried. A caller can
            // load discounts, contained areas and telephone areas once and reuse them across many
            // calls.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt, ChargeFavorables, ChargeContainAreas, Telephoneareas);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Chargescheme> GetModelListByWhere(string strWhere)
        {
            // This runs the same GetDataTable query and the same single-table conversion as
            // GetModelList(string), so both return the same result for the same filter.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<Chargescheme> DataTableToList(DataTable dt)
        {
            // New managers are constructed on every call, and each one does its own factory
            // lookup.
            ChargefavorableManager bllChargefavorable = new ChargefavorableManager();
            ChargecontainareaManager bllChargecontainarea = new ChargecontainareaManager();
            List<Chargescheme> modelList = new List<Chargescheme>();
            TelephoneareaManager areamanage = new TelephoneareaManager();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Chargescheme model;

                    // Telephone areas are loaded once per call, before the loop, and every row's
                    // GetArea lookup shares them. The load is skipped when the table has no rows.
                    List<Telephonearea> Telephoneareas = areamanage.GetModelList("");
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Chargescheme();
                        // An empty cell is skipped and the field keeps its default. If
                        // ChargeSchemeID is empty it stays 0, so the child queries below filter on
                        // ChargeSchemeID=0.
                        if (dt.Rows[n]["ChargeSchemeID"].ToString() != "")
                        {
                            model.ChargeSchemeID = int.Parse(dt.Rows[n]["ChargeSchemeID"].ToString());
                        }
                        if (dt.Rows[n]["AfterRate"].ToString() != "")
                        {
                            model.AfterRate = decimal.Parse(dt.Rows[n]["AfterRate"].ToString());
                        }
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            model.TelephoneTrafficType = int.Parse(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["IsAddLocalCharge"].ToString() != "")
                        {
                            model.IsAddLocalCharge = int.Parse(dt.Rows[n]["IsAddLocalCharge"].ToString());
                        }
                        // Remark, HeadCode and TargetNum are copied as text, so a DBNull cell
                        // becomes an empty string.
                        model.Remark = dt.Rows[n]["Remark"].ToString();
                        if (dt.Rows[n]["OperatorID"].ToString() != "")
                        {
                            model.OperatorID = int.Parse(dt.Rows[n]["OperatorID"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            // The stored integer becomes a label: 1 gives "去电", and any other
                            // number, such as 0 or 2, gives "来电". An empty cell leaves
                            // CallDirection unassigned.
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString()) == 1 ? "去电" : "来电";
                        }

                        model.HeadCode = dt.Rows[n]["HeadCode"].ToString();
                        model.TargetNum = dt.Rows[n]["TargetNum"].ToString();
                        if (dt.Rows[n]["StartDuration"].ToString() != "")
                        {
                            model.StartDuration = int.Parse(dt.Rows[n]["StartDuration"].ToString());
                        }
                        if (dt.Rows[n]["StartInterval"].ToString() != "")
                        {
                            model.StartInterval = int.Parse(dt.Rows[n]["StartInterval"].ToString());
                        }
                        if (dt.Rows[n]["StartRate"].ToString() != "")
                        {
                            model.StartRate = decimal.Parse(dt.Rows[n]["StartRate"].ToString());
                        }
                        if (dt.Rows[n]["AfterInterval"].ToString() != "")
                        {
                            model.AfterInterval = int.Parse(dt.Rows[n]["AfterInterval"].ToString());
                        }

                        // Each row costs two data-access queries, so a table of 50 schemes
                        // triggers 100 child queries plus the single area load. The filter is
                        // built by concatenation, for example ChargeSchemeID=12.
                        model.ChargeFavorables = bllChargefavorable.GetModelList("ChargeSchemeID=" + model.ChargeSchemeID);
                        model.ChargeContainAreas = bllChargecontainarea.GetModelList("ChargeSchemeID=" + model.ChargeSchemeID);
                        // This must run after ChargeContainAreas is assigned, because GetArea
                        // reads that list.
                        model.Area = GetArea(model.ChargeContainAreas, Telephoneareas);
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }

        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<Chargescheme> DataTableToList(DataTable dt, List<Chargefavorable> ChargeFavorables, List<Chargecontainarea> ChargeContainAreas, List<Telephonearea> Telephoneareas)
        {
            ChargefavorableManager bllChargefavorable = new ChargefavorableManager();
            ChargecontainareaManager bllChargecontainarea = new ChargecontainareaManager();
            List<Chargescheme> modelList = new List<Chargescheme>();
            // A null or empty table returns an empty list without touching the supplied lists.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Chargescheme model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Chargescheme();
                        if (dt.Rows[n]["ChargeSchemeID"].ToString() != "")
                        {
                            model.ChargeSchemeID = int.Parse(dt.Rows[n]["ChargeSchemeID"].ToString());
                        }
                        if (dt.Rows[n]["AfterRate"].ToString() != "")
                        {
                            model.AfterRate = decimal.Parse(dt.Rows[n]["AfterRate"].ToString());
                        }
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            model.TelephoneTrafficType = int.Parse(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["IsAddLocalCharge"].ToString() != "")
                        {
                            model.IsAddLocalCharge = int.Parse(dt.Rows[n]["IsAddLocalCharge"].ToString());
                        }
                        model.Remark = dt.Rows[n]["Remark"].ToString();
                        if (dt.Rows[n]["OperatorID"].ToString() != "")
                        {
                            model.OperatorID = int.Parse(dt.Rows[n]["OperatorID"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString()) == 1 ? "去电" : "来电";
                        }

                        model.HeadCode = dt.Rows[n]["HeadCode"].ToString();
                        model.TargetNum = dt.Rows[n]["TargetNum"].ToString();
                        if (dt.Rows[n]["StartDuration"].ToString() != "")
                        {
                            model.StartDuration = int.Parse(dt.Rows[n]["StartDuration"].ToString());
                        }
                        if (dt.Rows[n]["StartInterval"].ToString() != "")
                        {
                            model.StartInterval = int.Parse(dt.Rows[n]["StartInterval"].ToString());
                        }
                        if (dt.Rows[n]["StartRate"].ToString() != "")
                        {
                            model.StartRate = decimal.Parse(dt.Rows[n]["StartRate"].ToString());
                        }
                        if (dt.Rows[n]["AfterInterval"].ToString() != "")
                        {
                            model.AfterInterval = int.Parse(dt.Rows[n]["AfterInterval"].ToString());
                        }

                        // The lists are filtered in memory by the parsed scheme ID. List.FindAll
                        // returns an empty list, not null, when nothing matches, and GetArea then
                        // yields "". The supplied lists must be non-null whenever the table has
                        // rows.
                        model.ChargeFavorables = ChargeFavorables.FindAll(c => { return c.ChargeSchemeID == model.ChargeSchemeID; });
                        model.ChargeContainAreas = ChargeContainAreas.FindAll(c => { return c.ChargeSchemeID == model.ChargeSchemeID; });

                        model.Area = GetArea(model.ChargeContainAreas, Telephoneareas);
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }

        /// <summary>
        /// Builds the comma-separated area names for the given contained-area rows by looking up
        /// each TelephoneAreaID in listTelephoneareas. Rows without a matching area are skipped,
        /// and names follow the order of Chargecontainareas. Example: IDs 3 and 7 whose areas are
        /// named "A" and "B" build "A,B,", and the trailing comma is then removed to give "A,B". A
        /// null list or no matches give "".
        /// </summary>
        public string GetArea(List<Chargecontainarea> Chargecontainareas, List<Telephonearea> listTelephoneareas)
        {
            TelephoneareaManager bllTelephonearea = new TelephoneareaManager();
            StringBuilder chargeareaStr = new StringBuilder();
            if (Chargecontainareas != null)
            {
                foreach (var item in Chargecontainareas)
                {
                    // Find returns the first area with that ID, or null. listTelephoneareas must
                    // be non-null whenever Chargecontainareas has items.
                    Telephonearea telephonearea = listTelephoneareas.Find(t => { return t.TelephoneAreaID == item.TelephoneAreaID; });
                    if (telephonearea != null)
                    {
                        chargeareaStr.AppendFormat("{0},", telephonearea.AreaName);
                    }
                }
            }
            // The trim runs only if at least one name was appended, so an empty builder is never
            // shortened.
            if (chargeareaStr.Length > 0)
            {
                chargeareaStr.Remove(chargeareaStr.Length - 1, 1);
            }
            string result = chargeareaStr.ToString();
            return result;
        }
        #endregion
    
        /// <summary>
        /// Fetches with strWhere and hands AreaCode and the table to the AreaCode overload of
        /// DataTableToList.
        /// </summary>
        public List<Chargescheme> GetModelListByWhere(string AreaCode, string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(AreaCode, dt);
        }
        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<Chargescheme> DataTableToList(string AreaCode, DataTable dt)
        {
            ChargefavorableManager bllChargefavorable = new ChargefavorableManager();
            ChargecontainareaManager bllChargecontainarea = new ChargecontainareaManager();
            TelephoneareaManager areamanage = new TelephoneareaManager();
            List<Chargescheme> modelList = new List<Chargescheme>();
            Chargecontainarea chargecontainareaModel = new Chargecontainarea();
            // Every discount and contained-area row is loaded once with an empty filter before the
            // table is examined, even when the table has no rows. Each scheme then picks its own
            // rows by ID in memory, so this path needs two child queries in total instead of two
            // per row.
            List<Chargefavorable> Chargefavorables = bllChargefavorable.GetModelList("");
            List<Chargecontainarea> Chargecontainareas = bllChargecontainarea.GetModelList("");
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Chargescheme model;
                    // The area list is loaded once, after the row-count check, and shared by every
                    // GetArea call in the loop.
                    List<Telephonearea> Telephoneareas = areamanage.GetModelList(string.Format(""));
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Chargescheme();
                        if (dt.Rows[n]["ChargeSchemeID"].ToString() != "")
                        {
                            model.ChargeSchemeID = int.Parse(dt.Rows[n]["ChargeSchemeID"].ToString());
                        }
                        if (dt.Rows[n]["AfterRate"].ToString() != "")
                        {
                            model.AfterRate = decimal.Parse(dt.Rows[n]["AfterRate"].ToString());
                        }
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            model.TelephoneTrafficType = int.Parse(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["IsAddLocalCharge"].ToString() != "")
                        {
                            model.IsAddLocalCharge = int.Parse(dt.Rows[n]["IsAddLocalCharge"].ToString());
                        }
                        model.Remark = dt.Rows[n]["Remark"].ToString();
                        if (dt.Rows[n]["OperatorID"].ToString() != "")
                        {
                            model.OperatorID = int.Parse(dt.Rows[n]["OperatorID"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString()) == 1 ? "去电" : "来电";
                        }

                        model.HeadCode = dt.Rows[n]["HeadCode"].ToString();
                        model.TargetNum = dt.Rows[n]["TargetNum"].ToString();
                        if (dt.Rows[n]["StartDuration"].ToString() != "")
                        {
                            model.StartDuration = int.Parse(dt.Rows[n]["StartDuration"].ToString());
                        }
                        if (dt.Rows[n]["StartInterval"].ToString() != "")
                        {
                            model.StartInterval = int.Parse(dt.Rows[n]["StartInterval"].ToString());
                        }
                        if (dt.Rows[n]["StartRate"].ToString() != "")
                        {
                            model.StartRate = decimal.Parse(dt.Rows[n]["StartRate"].ToString());
                        }
                        if (dt.Rows[n]["AfterInterval"].ToString() != "")
                        {
                            model.AfterInterval = int.Parse(dt.Rows[n]["AfterInterval"].ToString());
                        }
                        //收费优惠设置

                        if (Chargefavorables != null)
                        {
                            // If either preloaded list is null, the matching property is not
                            // assigned. GetArea handles a null ChargeContainAreas by returning "".
                            model.ChargeFavorables = Chargefavorables.FindAll(c => { return c.ChargeSchemeID == model.ChargeSchemeID; });
                        }

                        if (Chargecontainareas != null)
                        {
                            model.ChargeContainAreas = Chargecontainareas.FindAll(c => { return c.ChargeSchemeID == model.ChargeSchemeID; });
                        }

                        // The Area string comes from this scheme's filtered contained areas and
                        // the shared area list.
                        model.Area = GetArea(model.ChargeContainAreas, Telephoneareas);
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }
    }
}
