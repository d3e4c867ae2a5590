/*
 * Contract for AdministratorRight records. A record is identified by the pair UserName and
 * SubfieldID, which is what Exists and GetModel take. Writes return an int with a message through
 * strReturn, and reads return a single value or a DataTable filtered by a condition string.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AdministratorRightService
    /// </summary>
    public interface IAdministratorRightService
    {
        bool Exists(string UserName, int SubfieldID);
        int Add(TELSALIA.BillCommon.Models.DataModel.AdministratorRight model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.AdministratorRight model, out string strReturn);
        int Delete(string condition, out string strReturn);
        TELSALIA.BillCommon.Models.DataModel.AdministratorRight GetModel(string UserName, int SubfieldID);
        object GetObject(string filedName, string condition);
        /// <summary>
        /// The overload with orderField lets the caller choose which row's value comes back when
        /// several match.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
    }
}
