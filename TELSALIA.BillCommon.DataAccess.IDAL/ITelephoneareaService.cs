/*
 * Declares data access for Telephonearea rows. It has key lookups, a check by area code, a
 * neighbouring-key lookup, and paged reads with a matching count.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：TelephoneareaService
    /// </summary>
    public interface ITelephoneareaService
    {
        int Add(Telephonearea model, out string strReturn);
        int Update(Telephonearea model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int TelephoneAreaID);
        /// <summary>
        /// Checks by the areaCode string instead of the int TelephoneAreaID.
        /// </summary>
        bool Exists(string areaCode);
        object GetObject(string filedName, string condition, string orderField);
        Telephonearea GetModel(int TelephoneAreaID);
        System.Data.DataTable GetDataTable(string condition);
        /// <summary>
        /// Returns the key of the record next to primaryValue under orderField and strWhere, in the
        /// direction that type gives.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        /// <summary>
        /// PageSelect and SelectCount take the same Where string, so a caller can get both a page
        /// and the total it belongs to.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
