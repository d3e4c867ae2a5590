/*
 * Declares data access for Warningreceiver rows, each keyed by WarningReceiverID.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WarningreceiverService
    /// </summary>
    public interface IWarningreceiverService
    {
        int Add(Warningreceiver model,out string strReturn);
        int Update(Warningreceiver model,out string strReturn);
        int Delete(string condition,out string strReturn);
        bool Exists(int WarningReceiverID);
        /// <summary>
        /// Reads one field, filedName, from the rows that match condition.
        /// </summary>
        object GetObject( string filedName, string condition);
        /// <summary>
        /// Adds an orderField argument to the two-argument form.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        Warningreceiver GetModel(int WarningReceiverID);
        System.Data.DataTable GetDataTable(string condition);
    }
}
