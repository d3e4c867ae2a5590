/*
 * Declares the data access contract for Importrecord rows keyed by an int ImportRecordID. It
 * covers add, update, delete by condition, existence check, model lookup, single-value reads with
 * and without an orderField, and a condition-driven DataTable query. Every write method returns an
 * int plus an out strReturn message.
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
    /// 数据访问接口：ImportrecordService
    /// </summary>
    public interface IImportrecordService
    {
        int Add(Importrecord model, out string strReturn);
        int Update(Importrecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int ImportRecordID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Importrecord GetModel(int ImportRecordID);
        DataTable GetDataTable(string condition);
    }
}
