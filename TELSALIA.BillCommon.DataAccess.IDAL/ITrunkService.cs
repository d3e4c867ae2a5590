/*
 * Declares data access for Trunk rows keyed by TrunkID. It has several kinds of update, paged
 * reads and a count, and a lookup of neighbouring keys.
 */
using System.Data.OleDb;
using System.Data;
using System.Linq;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：TrunkService
    /// </summary>
    public interface ITrunkService
    {
        int Add(Trunk model, out string strReturn);
        int Update(Trunk model, out string strReturn);
        /// <summary>
        /// Updates the rows picked by strWhere, using values from the model, rather than a single
        /// row by its key.
        /// </summary>
        int Updates(Trunk model, string strWhere, out string strReturn);
        /// <summary>
        /// Takes a whole statement as strSql instead of a model or filter.
        /// </summary>
        int Updates_new(string strSql, out string strReturn);
        /// <summary>
        /// The only input is an OperatorID; no row key or filter is passed.
        /// </summary>
        int Update_OperatorID(int OperatorID, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int TrunkID);
        object GetObject(string filedName, string condition, string orderField);
        Trunk GetModel(int TrunkID);
        DataTable GetDataTable(string condition);
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Same parameters as PageSelect, but a separate query.
        /// </summary>
        DataTable PageSelectZW(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Takes the same Where string as the paged reads.
        /// </summary>
        int SelectCount(string Where);
    }
}
