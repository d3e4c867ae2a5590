/*
 * Mail-sending settings are read and written through an IBillsendsetService that FactoryClass
 * creates by name. These settings include the server, port, login and proxy details. Add returns
 * nothing, so its result reaches callers only through strReturn. Exists and GetModel take no key,
 * which leaves record choice to the data layer. DataTableToList maps every row's columns into a
 * Billsendset.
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
	/// 业务逻辑类 Billsendset 的摘要说明。
	/// </summary>
	public class BillsendsetManager
	{
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IBillsendsetService.
        /// </summary>
        private readonly IBillsendsetService dal = (IBillsendsetService)FactoryClass.CreateDataAccess("BillsendsetService");
        public BillsendsetManager()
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
        public void Add(Billsendset model, out string strReturn)
        {
            strReturn = string.Empty;
            // This method returns nothing, so callers must read strReturn to learn the outcome.
            dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billsendset model, out string strReturn)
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
        public Billsendset GetModel()
        {
            // No key is passed, and the data layer decides which settings record comes back.
            return dal.GetModel();
        }

        /// <summary>
        /// 得到一个对象实体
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
        /// 获得数据列表
        /// </summary>
        public List<Billsendset> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }     

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Billsendset> DataTableToList(DataTable dt)
        {
            List<Billsendset> modelList = new List<Billsendset>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Billsendset model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Billsendset();
                    // ServerAddress is copied as text, and NULL becomes an empty string.
                    model.ServerAddress = dt.Rows[n]["ServerAddress"].ToString();
                    if (dt.Rows[n]["Port"].ToString() != "")
                    {
                        // An empty or NULL Port cell is skipped. Text such as "25" becomes 25, and
                        // non-numeric text makes int.Parse throw.
                        model.Port = int.Parse(dt.Rows[n]["Port"].ToString());
                    }
                    model.UserName = dt.Rows[n]["UserName"].ToString();
                    // The stored text is copied into the model as it is, with no transformation.
                    model.PassWord = dt.Rows[n]["PassWord"].ToString();
                    if (dt.Rows[n]["IsProxy"].ToString() != "")
                    {
                        // IsProxy and ProxyType are parsed as plain integers with no mapping.
                        model.IsProxy = int.Parse(dt.Rows[n]["IsProxy"].ToString());
                    }
                    if (dt.Rows[n]["ProxyType"].ToString() != "")
                    {
                        model.ProxyType = int.Parse(dt.Rows[n]["ProxyType"].ToString());
                    }
                    model.ProxyServerAddress = dt.Rows[n]["ProxyServerAddress"].ToString();
                    if (dt.Rows[n]["ProxyPort"].ToString() != "")
                    {
                        // ProxyPort follows the same rule as Port: text such as "8080" becomes
                        // 8080.
                        model.ProxyPort = int.Parse(dt.Rows[n]["ProxyPort"].ToString());
                    }
                    model.ProxyName = dt.Rows[n]["ProxyName"].ToString();
                    // Proxy credentials are copied as stored text, and NULL becomes an empty
                    // string.
                    model.ProxyPassWord = dt.Rows[n]["ProxyPassWord"].ToString();

                    // Models are appended in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
