/*
 * Contract for admin accounts and their authorities. It covers add, update and delete; existence
 * checks by id and by user name; single-value and model lookups; DataTable queries over accounts
 * and authorities; previous/next navigation by key; a connection test; and paging with a matching
 * row count.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AdminService
    /// </summary>
    public interface IAdminService
    {
        /// <summary>
        /// Add returns object, whereas Update and Delete return int.
        /// </summary>
        object Add(Admin model, out string strReturn);
        bool AddFunctionAuthority(int AdminID, List<string> idList);
        int Update(Admin model, out string strReturn);
        /// <summary>
        /// Updates authorities for several admins in one call. It takes the authority strings, the
        /// admin id list and the employee id list, and reports a bool plus a message.
        /// </summary>
        bool Updates(string FunctionAuthority,string TelephoneTrafficAuthority,string AdminIDList, List<string> EmployeeIDList, out string strReturn);
        int Delete(string condition, out string strReturn);
        int DeleteAuthority(string condition, out string strReturn);
        bool Exists(int AdminID);
        bool ExistsUserName(string UserName);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Admin GetModel(int AdminID);
        Admin GetModel(string strWhere);
        DataTable GetDataTable(string condition);
        DataTable GetDataTableAuthority(string condition);
        DataTable GetDataTableAuthority_Name(string condition);
        DataTable GetDataTableAuthority_Name_D(string condition);
        /// <summary>
        /// Takes the same arguments as MySqlDatabase.GetUpDownPrimaryValue plus orderField, and
        /// returns the key as a string.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        bool ConnectionTest(string connstring);
        int AlterTable(string table, string field, out string strReturn);
        /// <summary>
        /// PageSelect and SelectCount both take a Where string; a pager passes the same one to
        /// each.
        /// </summary>
        System.Data.DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
