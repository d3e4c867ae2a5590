/*
 * Declares data access for WakeRecord rows. It has model-based writes, an update driven only by a
 * where string, and paged reads with a matching count.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WakeRecordService
    /// </summary>
    public interface IWakeRecordService
    {
        int Add(WakeRecord model, out string strReturn);
        int Update(WakeRecord model, out string strReturn);
        /// <summary>
        /// Takes only a where string and no new values.
        /// </summary>
        int Update_New(string strWhere, out string strReturn);
        int Delete(string condition, out string strReturn);
        object GetObject(string filedName, string condition, string orderField);
        WakeRecord GetModel(int WakeRecordID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Use the same Where string with SelectCount so the page and the total agree.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
