/*
 * Declares the data access contract for Department rows keyed by an int DepartmentID. Beyond add,
 * update, delete, lookup and condition queries, it offers a parent-id update, an add that returns
 * an int, a neighbouring-key lookup, paging, and a single-table read by where text. Every write
 * method returns an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：DepartmentService
    /// </summary>
    public interface IDepartmentService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn);
        /// <summary>
        /// Same parameter list as Add, so the two are told apart only by name.
        /// </summary>
        int Add_GetID(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Department model, out string strReturn);
        /// <summary>
        /// name, ID and DepartmentID are all strings passed in that order, so a mixed-up order
        /// still compiles.
        /// </summary>
        int UpdateParentDepartmentID(string name,string ID,string DepartmentID, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int DepartmentID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        TELSALIA.BillCommon.Models.DataModel.Department GetModel(int DepartmentID);
        DataTable GetDataTable(string condition);
        DataTable GetDataTable_New(string condition);
        /// <summary>
        /// Takes the table name, key column, key value, where text and order field as strings, plus
        /// an UpDownType. It returns a string key, and the UpDownType value selects which one.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Takes only where text, unlike the condition-named queries.
        /// </summary>
        DataTable GetTableOne(string Where);
        int SelectCount(string Where);
    }
}
