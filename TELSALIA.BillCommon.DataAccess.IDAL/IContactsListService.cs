/*
 * Declares the data access contract for ContactsList rows. It covers add, three update shapes,
 * delete, lookup by where text, a field-and-condition query and paging. Every write method returns
 * an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：ContactsListService
    /// </summary>
    public interface IContactsListService
    {
        int Add(ContactsList model, out string strReturn);
        int Update(ContactsList model, out string strReturn);
        /// <summary>
        /// Update overload that takes OldReservedFile and NewReservedFile strings instead of a
        /// model.
        /// </summary>
        int Update(string OldReservedFile, string NewReservedFile, out string strReturn);
        /// <summary>
        /// ids is passed as a single string, so several ids must be packed into that one value.
        /// </summary>
        int Update_ReservedFile(string ReservedFile, string ids, out string strReturn);
        int Update_OrderByTop(int OrderByTop, string ids, out string strReturn);
        int Delete(string condition, out string strReturn);
        ContactsList GetModel(string strWhere);
        /// <summary>
        /// Fields comes first and condition second. Both are strings, so the compiler will not
        /// catch them in swapped order.
        /// </summary>
        DataTable GetDataTable(string Fields, string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
