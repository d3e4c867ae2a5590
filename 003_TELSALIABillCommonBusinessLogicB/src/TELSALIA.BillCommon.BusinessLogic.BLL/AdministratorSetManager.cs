/*
 * Wraps the administrator data service obtained from the data-access factory. Add, update, delete,
 * existence and query calls pass straight through, and the service's results and strReturn
 * messages come back unchanged. Only GetModelList does more: it fetches a DataTable with the same
 * filter GetDataTable takes and maps each row into an AdministratorSet through DataTableToList.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Collections.Generic;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class AdministratorSetManager
    {
        /// <summary>
        /// Built by the factory from a key string each time a manager is constructed. If the
        /// returned object does not implement IAdministratorSetService, the cast throws
        /// InvalidCastException, so the failure surfaces from the constructor call.
        /// </summary>
        private readonly IAdministratorSetService dal = (IAdministratorSetService)FactoryClass.CreateDataAccess("AdministratorSetService");

        public AdministratorSetManager()
        { }
        public bool Exists(int AdministratorID)
        {
            return dal.Exists(AdministratorID);
        }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(AdministratorSet model, out string strReturn)
        {
            // The data layer must assign its own out value before returning normally, so on normal
            // return the caller sees the service's message and not this empty string.
            strReturn = string.Empty;
            return dal.Add(model, out  strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out  strReturn);
        }
        public int Update_New(AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update_New(model, out strReturn);
        }
        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition, out  strReturn);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public AdministratorSet GetModel(string userName)
        {
            return dal.GetModel(userName);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }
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
        public List<AdministratorSet> GetModelList(string strWhere)
        {
            // Uses the same strWhere filter as GetDataTable, and the resulting table goes to
            // DataTableToList as is.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 将DataTable转为实体的链表
        /// </summary>
        /// <param name="dt">要转换的数据表</param>
        /// <returns>链表</returns>
        public List<AdministratorSet> DataTableToList(DataTable dt)
        {
            List<AdministratorSet> modelList = new List<AdministratorSet>();
            // dt must not be null, because reading Rows on a null table throws
            // NullReferenceException. An empty table gives an empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                AdministratorSet model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new AdministratorSet();
                    // A blank AdministratorID, including DBNull whose text is empty, leaves the
                    // model's default. Any other text must parse as an int, for example "7" gives
                    // 7, or int.Parse throws FormatException.
                    if (dt.Rows[n]["AdministratorID"].ToString() != "")
                    {
                        model.AdministratorID = int.Parse(dt.Rows[n]["AdministratorID"].ToString());
                    }
                    // Each named column must exist in the table or the row indexer throws
                    // ArgumentException. DBNull cells become empty strings.
                    model.UserName = dt.Rows[n]["UserName"].ToString();
                    model.AdministratorName = dt.Rows[n]["AdministratorName"].ToString();
                    model.ContactInformation = dt.Rows[n]["ContactInformation"].ToString();
                    model.PassWord = dt.Rows[n]["PassWord"].ToString();
                    model.QueryRight = dt.Rows[n]["QueryRight"].ToString();
                    model.Remark = dt.Rows[n]["Remark"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  BasicMethod
    }
}
