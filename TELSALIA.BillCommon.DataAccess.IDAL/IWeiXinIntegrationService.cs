/*
 * Declares data access for WeiXinIntegration entries: add, delete, a check by AppID, and reads.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WeiXinIntegrationService
    /// </summary>
    public interface IWeiXinIntegrationService
    {
        int Add(WeiXinIntegration model,out string strReturn);
        /// <summary>
        /// Checks by the AppID string, not by a numeric id.
        /// </summary>
        bool Exists(string AppID);
        int Delete(string condition, out string strReturn);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// Takes no AppID or other key.
        /// </summary>
        WeiXinIntegration GetModel();
        DataTable GetDataTable(string condition);
    }
}
