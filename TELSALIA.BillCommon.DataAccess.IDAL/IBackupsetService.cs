/*
 * Contract for Backupset rows. Exists and GetModel take no key at all, unlike the per-id services.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BackupsetService
    /// </summary>
    public interface IBackupsetService
    {
        int Add(Backupset model, out string strReturn);
        int Update(Backupset model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists();
        /// <summary>
        /// Single-value lookups by condition, with an optional orderField.
        /// </summary>
        Object GetObject(string filedName, string condition);
        Object GetObject(string filedName, string condition, string orderField);
        Backupset GetModel();
        DataTable GetDataTable(string condition);
    }
}
