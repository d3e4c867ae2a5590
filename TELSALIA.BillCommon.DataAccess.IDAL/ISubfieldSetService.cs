/*
 * Declares data access for SubfieldSet entries: add, update, delete, and reads by condition
 * string.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SubfieldSetService
    /// </summary>
    public interface ISubfieldSetService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Finds a model by a where string rather than by an id.
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.SubfieldSet GetModel(string strWhere);
        DataTable GetDataTable(string condition);
    }
}
