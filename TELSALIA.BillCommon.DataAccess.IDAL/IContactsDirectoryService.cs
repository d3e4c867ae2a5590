/*
 * Declares the data access contract for ContactsDirectory rows. It offers two add forms, update,
 * delete by condition and a condition-driven DataTable query. Every write method returns an int
 * plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：ContactsDirectoryService
    /// </summary>
    public interface IContactsDirectoryService
    {
        int Add(ContactsDirectory model, out string strReturn);
        /// <summary>
        /// Same parameter list as Add, so callers choose between the two by name alone.
        /// </summary>
        int Add_GetID(ContactsDirectory model, out string strReturn);
        int Update(ContactsDirectory model, out string strReturn);
        DataTable GetDataTable(string condition);
        int Delete(string condition, out string strReturn);
    }
}
