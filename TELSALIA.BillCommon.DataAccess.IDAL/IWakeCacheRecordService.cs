/*
 * Declares data access for WakeCacheRecord entries: add and update by model, and read and delete
 * by condition string.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WakeCacheRecordService
    /// </summary>
    public interface IWakeCacheRecordService
    {
        int Add(WakeCacheRecord model, out string strReturn);
        int Update(WakeCacheRecord model, out string strReturn);
        DataTable GetDataTable(string condition);
        int Delete(string condition, out string strReturn);
    }
}
