/*
 * Declares the data access contract for Chargefavorable rows keyed by an int ChargeFavorableID. It
 * covers add, update, delete by condition, existence check, model lookup, single-value reads and a
 * condition-driven DataTable query. Writes return an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：ChargefavorableService
    /// </summary>
    public interface IChargefavorableService
    {
        int Add(Chargefavorable model,out string strReturn);
        int Update(Chargefavorable model,out string strReturn);
        int Delete(string condition,out string strReturn);
        bool Exists(int ChargeFavorableID);
        object GetObject(string filedName,string condition);
        /// <summary>
        /// The object result must be cast by the caller. This overload adds an orderField string.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        Chargefavorable GetModel(int ChargeFavorableID);
        DataTable GetDataTable(string condition);
    }
}
