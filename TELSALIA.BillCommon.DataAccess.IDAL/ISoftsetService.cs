/*
 * Declares data access for Softset settings, which the key-less Exists and GetModel treat as a
 * single record.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SoftsetService
    /// </summary>
    public interface ISoftsetService
    {
        /// <summary>
        /// Takes no key, so it cannot ask about one particular row.
        /// </summary>
        bool Exists();
        int Add(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Returns a Softset without being told which one.
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Softset GetModel();
        object GetObject(string filedName, string condition);
        DataTable GetDataTable(string condition);
    }
}
