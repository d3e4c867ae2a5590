/*
 * Declares the data access contract for HangUpSmsSendRecord rows keyed by an int MsgID. It covers
 * add, update, delete, existence check, lookups, a condition query and paging. Add, Update and
 * Delete return an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：HangUpSmsSendRecordService
    /// </summary>
    public interface IHangUpSmsSendRecordService
    {
        int Add(HangUpSmsSendRecord model, out string strReturn);
        int Update(HangUpSmsSendRecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int MsgID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        HangUpSmsSendRecord GetModel(int MsgID);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Takes the new Content and an int ID directly, rather than Set and Where text, and
        /// returns an int with no message.
        /// </summary>
        int UpdateContent(string Content, int ID);
    }
}
