/*
 * Default communication entries are read and written through an IDefaultcommunService that
 * FactoryClass creates by name. Each entry links to a PBX through DefaultPbxID. GetModelListByID
 * builds a filter that selects entries by a PBX chosen with a condition on d_defaultpbx. Both list
 * methods fetch a table and pass it to DataTableToList, which parses the two ids and copies the
 * name, DLL and parameter text.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 业务逻辑类 Defaultcommun 的摘要说明。
    /// </summary>
    public class DefaultcommunManager
    {
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IDefaultcommunService.
        /// </summary>
        private readonly IDefaultcommunService dal = (IDefaultcommunService)FactoryClass.CreateDataAccess("DefaultcommunService");
        public DefaultcommunManager()
        { }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DefaultCommunID)
        {
            return dal.Exists(DefaultCommunID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Defaultcommun model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Defaultcommun model, out string strReturn)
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
        public Defaultcommun GetModel(int DefaultCommunID)
        {
            return dal.GetModel(DefaultCommunID);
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
        public List<Defaultcommun> GetModelList(string strWhere)
        {
            // The where text is forwarded unchanged, and an empty table gives an empty list.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Defaultcommun> GetModelListByID(string strWhere)
        {
            // The caller's condition is embedded inside a subquery used as a single value, so it
            // should pick one d_defaultpbx row. For example, "Brand = 'X'" becomes "DefaultPbxID =
            // (select DefaultPbxID from d_defaultpbx where Brand = 'X')".
            string sql = string.Format("DefaultPbxID = (select DefaultPbxID from d_defaultpbx where {0})",strWhere);
            DataTable dt = dal.GetDataTable(sql);
            // The composed filter is passed to the same GetDataTable used by GetModelList, so both
            // return rows with identical columns.
            return DataTableToList(dt);
        }

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Defaultcommun> DataTableToList(DataTable dt)
        {
            List<Defaultcommun> modelList = new List<Defaultcommun>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Defaultcommun model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Defaultcommun();
                    if (dt.Rows[n]["DefaultCommunID"].ToString() != "")
                    {
                        // Empty and NULL cells are skipped. Text such as "3" becomes 3, and
                        // non-numeric text makes int.Parse throw.
                        model.DefaultCommunID = int.Parse(dt.Rows[n]["DefaultCommunID"].ToString());
                    }
                    if (dt.Rows[n]["DefaultPbxID"].ToString() != "")
                    {
                        // DefaultPbxID is the link back to the PBX row that GetModelListByID
                        // matches on.
                        model.DefaultPbxID = int.Parse(dt.Rows[n]["DefaultPbxID"].ToString());
                    }
                    // Name, DLL and parameter columns are copied as text, and NULL becomes an
                    // empty string.
                    model.CommunName = dt.Rows[n]["CommunName"].ToString();
                    model.CommunDll = dt.Rows[n]["CommunDll"].ToString();
                    model.CommunParam = dt.Rows[n]["CommunParam"].ToString();

                    // Models are appended in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        #endregion  ExtensionMethod
    }
}
