/*
 * Contract for Backupnote rows, keyed by BackupNoteID for Exists and GetModel. Writes return an
 * int and a message through strReturn.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BackupnoteService
    /// </summary>
    public interface IBackupnoteService
    {
        int Add(Backupnote model, out string strReturn);
        int Update(Backupnote model, out string strReturn);
        int Delete( string condition ,out string strReturn);
        bool Exists(int BackupNoteID);
        Object GetObject(string filedName, string condition);
        /// <summary>
        /// Same lookup as the two-argument GetObject, plus an orderField that decides which
        /// matching row supplies the value.
        /// </summary>
        Object GetObject(string filedName, string condition ,string orderField);
        Backupnote GetModel(int BackupNoteID);
        DataTable GetDataTable(string condition);
    }
}
