/*
 * Declares the data access contract for Callnumdayrecord. It covers add, update, delete by
 * condition, an existence check and model lookup by int key, and single-value reads through
 * GetObject. Several query methods take a condition string and return a DataTable. Every write
 * method returns an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：CallnumdayrecordService
    /// </summary>
    public interface ICallnumdayrecordService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int CallNumDayRecordID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition,string orderField);
        TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord GetModel(int CallNumDayRecordID);
        DataTable GetDataTable(string condition);
        DataTable GetCallOutColucation(string condition);
        DataTable GetDataTableComeAndGo(string condition);
        /// <summary>
        /// Same parameter list as GetDataTableComeAndGo, so only the _New suffix tells the two
        /// apart for callers.
        /// </summary>
        DataTable GetDataTableComeAndGo_New(string condition);
    }
}
