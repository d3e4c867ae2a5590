/*
 * Wraps administrator-right records keyed by a user name plus a subfield ID. Every call except the
 * row conversion goes to a data-access object that the factory creates by name, so return codes
 * and messages come from that layer. GetModelList fetches a DataTable with the caller's filter
 * text and passes it to DataTableToList, which builds one AdministratorRight per row and parses
 * numeric columns only when their text is non-empty.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class AdministratorRightManager
    {
        /// <summary>
        /// The field initializer runs once for each manager instance. The factory's result is cast
        /// to the interface, so an object of any other type throws InvalidCastException as soon as
        /// the manager is constructed.
        /// </summary>
        private readonly IAdministratorRightService dal = (IAdministratorRightService)FactoryClass.CreateDataAccess("AdministratorRightService");
        public AdministratorRightManager()
        {
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string UserName, int SubfieldID)
        {
            return dal.Exists(UserName, SubfieldID);
        }

        /// <summary>
        /// 增加一条数据 
        /// 返回自动增加的列ID值，失败返回0 
        /// </summary>
        public int Add(AdministratorRight model, out string strReturn)
        {
            // This assignment is overwritten by the data-access call's out argument, and that
            // message is what the caller receives.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据 
        /// </summary>
        public int Update(AdministratorRight model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 删除一条数据 
        /// </summary>
        public void Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // Unlike the other managers' Delete, this one returns no count. The condition text
            // goes through unchanged.
            dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体 
        /// </summary>
        public AdministratorRight GetModel(string UserName, int SubfieldID)
        {
            return dal.GetModel(UserName, SubfieldID);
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
        /// 获得数据列表
        /// </summary>
        public List<AdministratorRight> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<AdministratorRight> DataTableToList(DataTable dt)
        {
            // The table must be non-null. A table with zero rows gives an empty list, never null.
            List<AdministratorRight> modelList = new List<AdministratorRight>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                AdministratorRight model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new AdministratorRight();
                    // After ToString a DBNull cell is an empty string, so this check leaves the ID
                    // at its default instead of letting int.Parse throw. Any other non-numeric
                    // text still throws FormatException and aborts the whole conversion.
                    if (dt.Rows[n]["AdministratorRightID"].ToString() != "")
                    {
                        model.AdministratorRightID = int.Parse(dt.Rows[n]["AdministratorRightID"].ToString());
                    }
                    // The text is copied as-is, so DBNull becomes an empty string rather than
                    // null.
                    model.UserName = dt.Rows[n]["UserName"].ToString();
                    if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                    {
                        model.SubfieldID = int.Parse(dt.Rows[n]["SubfieldID"].ToString());
                    }

                    modelList.Add(model);
                }

            }
            return modelList;
        }
        #endregion
    }
}
