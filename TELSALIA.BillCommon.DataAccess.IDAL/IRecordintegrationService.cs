/*
 * Declares data access for Recordintegration records. They can be added, updated and deleted, or
 * read as a model, a DataTable or a single field value.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：RecordintegrationService
    /// </summary>
    public interface IRecordintegrationService
    {
        int Add(Recordintegration model,out string strReturn);
        /// <summary>
        /// This overload takes neither a model nor a key; its only parameter is the strReturn
        /// message.
        /// </summary>
        int Update(out string strReturn);
        int Update(Recordintegration model,out string strReturn);
        int Delete(string condition,out string strReturn);
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Adds an orderField argument to the two-argument GetObject.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// Takes no key, so the caller cannot choose which Recordintegration it gets.
        /// </summary>
        Recordintegration GetModel();
        DataTable GetDataTable(string condition);
    }
}
