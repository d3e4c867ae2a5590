/*
 * Declares data access for Warningsendset settings, which the key-less Exists and GetModel treat
 * as a single record.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WarningsendsetService
    /// </summary>
    public interface IWarningsendsetService
    {
        int Add(Warningsendset model, out string strReturn);
        int Update(Warningsendset model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Takes no key, so it cannot check one particular row.
        /// </summary>
        bool Exists();
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition,string orderField);
        /// <summary>
        /// Returns a Warningsendset without being told which one.
        /// </summary>
        Warningsendset GetModel();
        DataTable GetDataTable(string condition);
    }
}
