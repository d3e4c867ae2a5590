/*
 * Forwards connection-setting rows to the AppConfigService data access obtained from FactoryClass,
 * adding nothing beyond pre-setting the out message. Reads return either a single string or, for
 * GetModel_ByKey, a DataTable.
 */
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 数据库连接字符串设置
    /// </summary>
    public class AppConfigManager
    {
        private readonly IAppConfigService dal = FactoryClass.CreateDataAccess("AppConfigService") as IAppConfigService;

        public AppConfigManager()
        { }
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(AppConfig model, out string strReturn)
        { 
            // The out message starts empty and is then overwritten by dal's own out parameter.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(AppConfig model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model,out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition,out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public string GetModel(string strWhere)
        {
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// 得到一个Val对象实体
        /// </summary>
        public string GetModel_Key(string strWhere)
        {
            return dal.GetModel_Key(strWhere);
        }

        /// <summary>
        /// 修改一列数据
        /// </summary>
        public int Update(string strSQL, out string strReturn)
        {
            // strSQL is statement text handed to dal unchanged, and both the result code and the
            // message come straight from dal.
            return dal.Update(strSQL, out strReturn);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataTable GetModel_ByKey(string strWhere)
        {
            return dal.GetModel_ByKey(strWhere);
        }

        #endregion  成员方法
    }
}
