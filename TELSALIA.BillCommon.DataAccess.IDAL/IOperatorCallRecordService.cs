/*
 * Declares the data access contract for OperatorCallRecord: add and update of a model, each
 * returning an int plus an out strReturn message. It also has a condition-driven DataTable query
 * and paging through PageSelect and SelectCount.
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
    /// 数据访问接口：OperatorCallRecordService
    /// </summary>
    public interface IOperatorCallRecordService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.OperatorCallRecord model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.OperatorCallRecord model, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
