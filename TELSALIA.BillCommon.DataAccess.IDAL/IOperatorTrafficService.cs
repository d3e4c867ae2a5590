/*
 * Declares the data access contract for OperatorTraffic: add and delete returning an int plus an
 * out strReturn message, a condition query, and paging through PageSelect and SelectCount over the
 * same Where text.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：OperatorTrafficService
    /// </summary>
    public interface IOperatorTrafficService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.OperatorTraffic model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
