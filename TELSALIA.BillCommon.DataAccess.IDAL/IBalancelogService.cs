/*
 * Contract for Balancelog rows: add, update and delete, each returning an int and a message.
 * Exists and GetModel are keyed by BalanceLogID.
 */
using System.Data;
using System.Linq;
using System.Text;
using System;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BalancelogService
    /// </summary>
    public interface IBalancelogService
    {
        int Add(Balancelog model,out string strReturn);
        int Update(Balancelog model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int BalanceLogID);
        /// <summary>
        /// This is the only GetObject here; there is no orderField overload.
        /// </summary>
        object GetObject(string filedName, string condition);
        Balancelog GetModel(int BalanceLogID);
        DataTable GetDataTable(string condition);
    }
}
