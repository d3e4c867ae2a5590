/*
 * Declares the data access contract for Durationwarninglog rows keyed by an int
 * DurationWarningLogID. It covers add, update, delete, existence check, lookups, a condition
 * query, paging through PageSelect and SelectCount, and a Set/Where UpdateContent. Add, Update and
 * Delete return an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：DurationwarninglogService
    /// </summary>
    public interface IDurationwarninglogService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.Durationwarninglog model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Durationwarninglog model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int DurationWarningLogID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        TELSALIA.BillCommon.Models.DataModel.Durationwarninglog GetModel(int DurationWarningLogID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Pair with SelectCount, using the same Where text, to get a page of rows together with
        /// the total count.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Returns only an int, with no strReturn message.
        /// </summary>
        int UpdateContent(string Set, string Where);
    }
}
