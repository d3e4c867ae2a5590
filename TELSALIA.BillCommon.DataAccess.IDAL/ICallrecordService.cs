/*
 * Declares the data access contract for CallRecord rows. It covers add, update, delete, existence
 * checks and lookups, DataTable queries in three overload shapes, and string-returning max
 * lookups. It also includes a truncate call, an OrkTape read and update pair, and paging helpers.
 * Most write methods return an int together with an out strReturn message, but one Add overload
 * and UpdateContent do not.
 */
using System.Data;
using System.Linq;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：CallrecordService
    /// </summary>
    public interface ICallrecordService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn);
        /// <summary>
        /// In this Add overload strReturn is a plain input string, not an out parameter as it is in
        /// the model overload.
        /// </summary>
        int Add(string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn);
        /// <summary>
        /// This Update overload takes an Employee and a DepartmentName string instead of a
        /// CallRecord.
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Employee employee, string DepartmentName, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int CallRecordID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition,string orderField);
        CallRecord GetModel(int CallRecordID);
        /// <summary>
        /// CallNumber defaults to an empty string, so GetModel("x") binds here while GetModel(5)
        /// binds to the int overload.
        /// </summary>
        CallRecord GetModel(string ExtensionNum, string CallNumber = "");
        DataTable GetDataTable(string condition);
        DataTable GetDataTable(string fields, string condition);
        /// <summary>
        /// Table, field list, where text and order text are passed as four separate strings, all of
        /// the same type, so argument order is not checked.
        /// </summary>
        DataTable GetDataTable(string Table,string ShowField,string where,string orderby);
        /// <summary>
        /// Returns a string rather than a number or date, so the caller must parse the result
        /// itself. GetMaxCharge has the same shape.
        /// </summary>
        string GetMaxCallTime(string fields, string condition);
        string GetMaxCharge(string fields, string condition);
        /// <summary>
        /// Takes the SQL text to run as its own parameter.
        /// </summary>
        int TruncateTableData(string sql, out string strReturn);
        DataTable GetDataTable_OrkTape(string condition);
        int Update_OrkTape(TELSALIA.BillCommon.Models.DataModel.OrkTape model, out string strReturn);
        /// <summary>
        /// Takes a page index, a page size and where text. SelectCount takes the same Where text,
        /// so calling both with one value gives a page of rows and a matching total.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Takes Set and Where text and returns only an int, with no strReturn message.
        /// </summary>
        int UpdateContent(string Set, string Where);
    }
}
