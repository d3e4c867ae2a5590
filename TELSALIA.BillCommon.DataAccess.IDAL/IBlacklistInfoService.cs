/*
 * Contract for BlacklistInfo rows: condition-based reads, add, update and delete with an int
 * result and a message, plus paging.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BlacklistInfoService
    /// </summary>
    public interface IBlacklistInfoService
    {
        DataTable GetDataTable(string condition);
        int Add(BlacklistInfo model,out String strReturn);
        int Update(BlacklistInfo model,out String strReturn);
        int Delete(string condition, out String strReturn);
        /// <summary>
        /// PageSelect and SelectCount each take a Where string.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
