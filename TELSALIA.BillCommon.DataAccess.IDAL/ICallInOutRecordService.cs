/*
 * Declares the data access contract for CallInOutRecord rows: add one model, delete by a condition
 * string, and read the matching rows back as a DataTable. Both write methods return an int and
 * hand a message back through strReturn.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：CallInOutRecordService
    /// </summary>
    public interface ICallInOutRecordService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.CallInOutRecord model,out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
