/*
 * Declares data access for recharge logs. Writes return an int and hand a message back through
 * strReturn; reads and deletes pick rows with a condition string.
 */
using System.Data.Common;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：RechargeLogService
    /// </summary>
    public interface IRechargeLogService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.RechargeLog model, out string strReturn);
        /// <summary>
        /// Takes only the id and a new ReservedFile value, not a whole RechargeLog model.
        /// </summary>
        int Update(int RechargeLogID, string ReservedFile, out string strReturn);
        int Delete(string condition,out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
