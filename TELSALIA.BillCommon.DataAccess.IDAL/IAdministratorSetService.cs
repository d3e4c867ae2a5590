/*
 * Contract for AdministratorSet records. Exists looks a record up by numeric AdministratorID,
 * while GetModel looks it up by user name. It has two update variants beside add and delete, plus
 * single-value and DataTable queries that take condition strings.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AdministratorSetService
    /// </summary>
    public interface IAdministratorSetService
    {
        bool Exists(int AdministratorID);
        int Add(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn);
        /// <summary>
        /// Update_New is a second update with the same signature as Update.
        /// </summary>
        int Update_New(TELSALIA.BillCommon.Models.DataModel.AdministratorSet model, out string strReturn);
        int Delete(string condition, out string strReturn);
        TELSALIA.BillCommon.Models.DataModel.AdministratorSet GetModel(string userName);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
    }
}
