/*
 * Business-layer access to the WeChat integration record through an IWeiXinIntegrationService
 * created by the data-access factory. Most methods forward directly; GetModel takes no key and
 * returns whatever single record the data layer yields. GetModelByCache puts a DataCache entry in
 * front of that same call.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 微信集约接入
    /// </summary>
    public class WeiXinIntegrationManager
    {
        private readonly IWeiXinIntegrationService dal = DataAccess.DALFactory.FactoryClass.CreateDataAccess("WeiXinIntegrationService") as IWeiXinIntegrationService;
        public WeiXinIntegrationManager()
        { }
        #region  基本方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string AppID)
        {
            return dal.Exists(AppID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(WeiXinIntegration model, out string strReturn)
        {
            strReturn = string.Empty;
            dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WeiXinIntegration GetModel()
        {

            return dal.GetModel();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public void Delete(string condition,out string strReturn)
        {
            // strReturn is assigned only by the data-layer call; the method sets no default of its
            // own.
            this.dal.Delete(condition,out strReturn);
        }

        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return this.dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return this.dal.GetObject(filedName, condition, orderField);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public WeiXinIntegration GetModelByCache()
        {
            string CacheKey = "d_WeiXinIntegrationModel";
            // A cache hit returns the stored object without touching the database.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Any exception from loading or caching is swallowed, leaving objModel null, so
                // the caller receives null rather than an error.
                try
                {
                    objModel = dal.GetModel();
                    // A null result is not cached, so every later call queries the database again
                    // until a record exists.
                    if (objModel != null)
                    {
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        // Absolute expiry with no sliding window: with ModelCache set to 30, the
                        // entry lapses 30 minutes after it was loaded, however often it is read.
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (WeiXinIntegration)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
           return dal.GetDataTable(strWhere);      
        }
        #endregion  基本方法
    }
}
