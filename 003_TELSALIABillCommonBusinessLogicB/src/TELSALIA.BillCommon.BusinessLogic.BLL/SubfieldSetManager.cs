/*
 * Forwards SubfieldSet adds, updates, deletes and single-record lookups to a data-access object
 * obtained by name from a factory. It also builds typed lists by reading a DataTable and mapping
 * each row column by column. The out message from each write comes from the data layer. The list
 * path runs through GetModelList, which fetches the table and hands it to DataTableToList.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 对象实体类 SubfieldSet 。
    /// </summary>
    public class SubfieldSetManager
    {
        /// <summary>
        /// Created once per manager instance. The cast fails during construction if the factory's
        /// object is not an ISubfieldSetService.
        /// </summary>
        private readonly ISubfieldSetService dal = (ISubfieldSetService)FactoryClass.CreateDataAccess("SubfieldSetService");
        public SubfieldSetManager()
        { }

        #region   成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
        {
            // Overwritten by the data-layer call below, which must assign strReturn through its
            // out argument.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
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
        public TELSALIA.BillCommon.Models.DataModel.SubfieldSet GetModel(string strWhere)
        {
            // The condition text is handed on unchanged, so the caller is responsible for its
            // form.
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.SubfieldSet> GetModelList(string strWhere)
        {
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 数据表对象转成实体列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.SubfieldSet> DataTableToList(DataTable dt)
        {
            List<TELSALIA.BillCommon.Models.DataModel.SubfieldSet> modelList = new List<TELSALIA.BillCommon.Models.DataModel.SubfieldSet>();
            // dt must not be null, because Rows is read immediately.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                SubfieldSet model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new SubfieldSet();
                    // SubfieldID and Port are parsed only when their cell text is non-empty. A
                    // database null gives empty text and leaves the field at its default. Text
                    // such as "12" becomes 12, and non-numeric text makes int.Parse throw.
                    if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                    {
                        model.SubfieldID = int.Parse(dt.Rows[n]["SubfieldID"].ToString());
                    }
                    // Text fields are copied through ToString, so a null cell becomes an empty
                    // string.
                    if (dt.Rows[n]["SubfieldName"] != null)
                    {
                        model.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                    }
                    if (dt.Rows[n]["IPAddress"] != null)
                    {
                        model.IPAddress = dt.Rows[n]["IPAddress"].ToString();
                    }
                    if (dt.Rows[n]["Port"] != null && dt.Rows[n]["Port"].ToString() != "")
                    {
                        model.Port = int.Parse(dt.Rows[n]["Port"].ToString());
                    }
                    if (dt.Rows[n]["UserName"] != null)
                    {
                        model.UserName = dt.Rows[n]["UserName"].ToString();
                    }
                    if (dt.Rows[n]["PassWord"] != null)
                    {
                        model.PassWord = dt.Rows[n]["PassWord"].ToString();
                    }
                    if (dt.Rows[n]["DatabaseName"] != null)
                    {
                        model.DatabaseName = dt.Rows[n]["DatabaseName"].ToString();
                    }
                    if (dt.Rows[n]["PBXBrand"] != null)
                    {
                        model.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                    }
                    if (dt.Rows[n]["PBXModel"] != null)
                    {
                        model.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                    }
                    if (dt.Rows[n]["MACAddress"] != null)
                    {
                        model.MACAddress = dt.Rows[n]["MACAddress"].ToString();
                    }
                    // One model is added per row, in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  成员方法
    }
}
