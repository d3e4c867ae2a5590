/*
 * Declares the data access contract for Numberfilter rows keyed by an int NumberFilterID. It
 * covers existence check, add, update, delete, model lookup, a single-value read with orderField,
 * a condition query, a neighbouring-key lookup and paging. Every write method returns an int plus
 * an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：NumberfilterService
    /// </summary>
    public interface INumberfilterService
    {
        bool Exists(int NumberFilterID);
        int Add(TELSALIA.BillCommon.Models.DataModel.Numberfilter model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Numberfilter model, out string strReturn);
        int Delete(string condition, out string strReturn);
        TELSALIA.BillCommon.Models.DataModel.Numberfilter GetModel(int NumberFilterID);
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Returns a string key, selected by the UpDownType argument, from the given table, key
        /// column, key value, where text and order field.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
