/*
 * Declares the data access contract for Chargecontainarea rows, which are keyed by a pair of ints
 * rather than a single id. It offers add from a model or from a strSql string, update, delete by
 * condition, existence check, model lookup, single-value reads and a DataTable query. Writes
 * return an int plus an out strReturn message.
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
    /// 数据访问接口：ChargecontainareaService
    /// </summary>
    public interface IChargecontainareaService
    {
        int Add(Chargecontainarea model,out string strReturn);
        /// <summary>
        /// Add overload that takes a strSql string in place of a model.
        /// </summary>
        int Add(string strSql,out string strReturn);
        int Update(Chargecontainarea model,out string strReturn);
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// Exists and GetModel both take ChargeSchemeID then TelephoneAreaID. Both are int, so a
        /// swapped pair compiles without error.
        /// </summary>
        bool Exists(int ChargeSchemeID,int TelephoneAreaID);
        object GetObject(string filedName,string condition);
        object GetObject(string filedName, string condition, string orderField);
        Chargecontainarea GetModel(int ChargeSchemeID,int TelephoneAreaID);
        DataTable GetDataTable(string condition);
    }
}
