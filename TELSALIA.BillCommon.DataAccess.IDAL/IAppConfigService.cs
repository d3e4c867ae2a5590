/*
 * Contract for application configuration rows: add, update and delete. Its reads return strings or
 * a DataTable rather than AppConfig models.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AppConfigService
    /// </summary>
    public interface IAppConfigService
    {
        int Add(AppConfig model, out string strReturn);
        int Update(AppConfig model, out string strReturn);
        /// <summary>
        /// This overload takes SQL text rather than a model.
        /// </summary>
        int Update(string strSQL, out string strReturn);
        int Delete(string condition, out string strReturn);
        string GetModel(string strWhere);
        string GetModel_Key(string strWhere);
        DataTable GetModel_ByKey(string strWhere);
    }
}
