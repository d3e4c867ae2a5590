/*
 * Declares the data access contract for Chargewarninglog rows keyed by an int ChargeWarningLogID.
 * It covers add, update, delete, existence check, lookups and a condition query. It also has
 * paging through PageSelect and SelectCount, and a Set/Where UpdateContent. Add, Update and Delete
 * return an int plus an out strReturn message.
 */
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：ChargewarninglogService
    /// </summary>
    public interface IChargewarninglogService
    {
        int Add(Chargewarninglog model, out string strReturn);
        int Update(Chargewarninglog model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int ChargeWarningLogID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Chargewarninglog GetModel(int ChargeWarningLogID);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Int32 is the same type as int, so this matches SelectCount in the sibling interfaces.
        /// </summary>
        Int32 SelectCount(string Where);
        /// <summary>
        /// Takes Set and Where text and returns an Int32 with no out message.
        /// </summary>
        Int32 UpdateContent(string Set, string Where);
    }
}
