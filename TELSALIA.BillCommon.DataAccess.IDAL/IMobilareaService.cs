/*
 * Declares the data access contract for Mobilarea rows. It covers add, update, delete, a List of
 * head codes, existence checks and lookups by either an int or a string, a condition query, a
 * neighbouring-key lookup and paging. Every write method returns an int plus an out strReturn
 * message.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：MobilareaService
    /// </summary>
    public interface IMobilareaService
    {
        int Add(Mobilarea model, out string strReturn);
        int Update(Mobilarea model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Returns a List of strings rather than a DataTable.
        /// </summary>
        List<string> GetHeadCodeFourNum();
        /// <summary>
        /// Exists is overloaded on int and string, so Exists(1234) and Exists("1234") bind to
        /// different methods.
        /// </summary>
        bool Exists(int headCode);
        bool Exists(string headCode);
        object GetObject(string filedName, string condition, string orderField);
        Mobilarea GetModel(int MobilAreaID);
        /// <summary>
        /// GetModel(int) takes MobilAreaID, while this overload takes a string headCode.
        /// </summary>
        Mobilarea GetModel(string headCode);
        System.Data.DataTable GetDataTable(string condition);
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
