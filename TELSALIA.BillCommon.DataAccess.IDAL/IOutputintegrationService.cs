/*
 * Declares the data access contract for Outputintegration rows keyed by an int
 * OutputIntegrationID. It covers add, update, a state update, delete, existence check,
 * single-value reads, model lookup and a condition query. Every write method returns an int plus
 * an out strReturn message.
 */
using System.Data;
using System.Linq;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：OutputintegrationService
    /// </summary>
    public interface IOutputintegrationService
    {
        int Add(Outputintegration model, out string strReturn);
        int Update(Outputintegration model, out string strReturn);
        /// <summary>
        /// Takes an int state and a strType string rather than a model or condition.
        /// </summary>
        int UpdateState(int state, string strType, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int OutputIntegrationID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Outputintegration GetModel(int OutputIntegrationID);
        DataTable GetDataTable(string condition);
    }
}
