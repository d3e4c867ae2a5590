/*
 * Declares the data access contract for Chargescheme rows keyed by an int ChargeSchemeID. It
 * covers add, update, delete, existence check, model lookup and single-value reads. Two DataTable
 * queries take one condition string each. Writes return an int plus an out strReturn message.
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
    /// 数据访问接口：ChargeschemeService
    /// </summary>
    public interface IChargeschemeService
    {
        int Add(Chargescheme model,out string strReturn);
        int Update(Chargescheme model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int ChargeSchemeID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Chargescheme GetModel(int ChargeSchemeID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Has the same single string parameter as GetDataTable, so only the method name separates
        /// the two.
        /// </summary>
        DataTable GetDataTableByWhere(string condition);
    }
}
