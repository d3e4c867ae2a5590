/*
 * Declares the data access contract for Integrationwarninglog rows keyed by an int
 * IntegrationWarningLogID. It covers add, update, delete by condition, existence check, model
 * lookup, single-value reads with and without an orderField, and a DataTable query. Every write
 * method returns an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：IntegrationwarninglogService
    /// </summary>
    public interface IIntegrationwarninglogService
    {
        int Add(Integrationwarninglog model, out string strReturn);
        int Update(Integrationwarninglog model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int IntegrationWarningLogID);
        object GetObject(string filedName,string condition);
        object GetObject(string filedName, string condition,string orderField);
        Integrationwarninglog GetModel(int IntegrationWarningLogID);
        DataTable GetDataTable(string condition);
    }
}
