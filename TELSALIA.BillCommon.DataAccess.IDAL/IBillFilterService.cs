/*
 * Contract for BillFilter rows. Existence is checked without a key. Reads are single values or
 * DataTables filtered by condition, plus previous/next navigation and paging.
 */
using System.Data;
using System.Linq;
using System.Text;
using System;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BillFilterService
    /// </summary>
    public interface IBillFilterService
    {
        int Add(BillFilter model,out string strReturn);
        int Update(BillFilter model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists();
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// UpDownType is brought in through the using static of Enums, so the direction is written
        /// without the Enums prefix.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue,string strWhere, string orderField, UpDownType type);
        /// <summary>
        /// Paging takes a page index, a page size and a Where string; SelectCount gives the total
        /// for the same kind of filter.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
