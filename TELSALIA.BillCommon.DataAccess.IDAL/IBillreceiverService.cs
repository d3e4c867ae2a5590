/*
 * Contract for Billreceiver rows: writes return an int and a message, and reads are a single
 * value, a model or a DataTable.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BillreceiverService
    /// </summary>
    public interface IBillreceiverService
    {
        int Add(Billreceiver model,out string strReturn);
        int Update(Billreceiver model, out string strReturn);
        int Delete( string condition ,out string strReturn);
        /// <summary>
        /// Exists takes BillReceiverID, but GetModel (below) takes a bill type, so the two look
        /// records up by different keys.
        /// </summary>
        bool Exists(int BillReceiverID);
        Object GetObject(string filedName, string condition);
        Billreceiver GetModel(int billType);
        DataTable GetDataTable(string condition);
    }
}
