/*
 * Declares the data access contract for Operaterecordlog rows keyed by an int OperateRecordID. It
 * covers add, two update forms, delete, existence check, lookups, a condition query, paging and a
 * Set/Where UpdateContent. Add, both Updates and Delete return an int plus an out strReturn
 * message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：OperaterecordlogService
    /// </summary>
    public interface IOperaterecordlogService
    {
        int Add(Operaterecordlog model, out string strReturn);
        int Update(Operaterecordlog model, out string strReturn);
        /// <summary>
        /// Changes Content for one OperateRecordID and reports through strReturn, unlike
        /// UpdateContent below.
        /// </summary>
        int Update_Content(int OperateRecordID, string Content, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int OperateRecordID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Operaterecordlog GetModel(int OperateRecordID);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Takes free Set and Where text and returns an int with no message.
        /// </summary>
        int UpdateContent(string Set, string Where);
    }
}
