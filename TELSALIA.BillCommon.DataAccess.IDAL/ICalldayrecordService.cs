/*
 * Declares the data access contract for Calldayrecord: add, update, delete and single-row lookup,
 * plus a long set of report queries. Each report query takes a condition string and returns a
 * DataTable. Every write method here returns an int and also passes a message back through the out
 * strReturn, so callers should read both. Several queries come in plain, _New and _Monthly forms
 * with identical parameters, so only the chosen name decides which variant runs.
 */
using System.Data;
using System.Text;
using System;
using TELEPHONETRAFFICTYPE_CHINESE = TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：CalldayrecordService
    /// </summary>
    public interface ICalldayrecordService
    {
        int Add(Calldayrecord model, out string strReturn);
        int Update(Calldayrecord model, out string strReturn);
        /// <summary>
        /// Takes the where text followed by two decimal rents, EMonthlyRent then DMonthlyRent. Both
        /// have the same type, so swapping them still compiles and nothing catches the mistake.
        /// </summary>
        int Update_Monthly(string strWhere, decimal EMonthlyRent, decimal DMonthlyRent, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int CallDayRecordID);
        /// <summary>
        /// Returns a single value typed as object, so the caller must cast or convert it.
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// The overload with an extra orderField string.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// GetModel is overloaded on an int key and on a string strWhere. A string argument always
        /// binds to the strWhere overload.
        /// </summary>
        Calldayrecord GetModel(int CallDayRecordID);
        Calldayrecord GetModel(string strWhere);
        DataTable GetEmployeeCallCountDataTable(string condition);
        DataTable GetEmployeeCallCountDataTable_New(string condition);
        DataTable GetDepartmentCallCountDataTable(string condition);
        DataTable GetEmployeeCallLongDataTable(string condition);
        DataTable GetEmployeeCallLongDataTable_New(string condition);
        DataTable GetEmployeeCallChargeDataTable(string condition);
        DataTable GetEmployeeCallChargeDataTable_New(string condition);
        DataTable GetEmployeeCallChargeDataTable_Monthly(string condition);
        /// <summary>
        /// orderby defaults to an empty string, so callers may leave it out. strID is passed
        /// alongside the condition. The _New and CarryPassword ranking methods below share this
        /// same parameter list.
        /// </summary>
        DataTable GetCallChargeRanking(string condition, string strID, string orderby = "");
        DataTable GetCallChargeRanking_New(string condition, string strID, string orderby = "");
        DataTable GetCarryPasswordCallChargeRanking(string condition, string strID, string orderby = "");
        DataTable GetDepartmentCallChargeDataTable(string condition);
        DataTable GetDepartmentCallChargeDataTable_New(string condition);
        DataTable GetDepartmentCallChargeDataTable_Monthly(string condition);
        DataTable GetCompanyCallChargeDataTable(string condition);
        DataTable GetEmployeeCallTimeDataTable(string condition);
        DataTable GetEmployeeCallTimeDataTable_New(string condition);
        DataTable GetEmployeeSingleCallLongDataTable(string condition);
        DataTable GetEmployeeSingleCallChargeDataTable(string condition);
        DataTable GetEmployeeMonthChargeDataTable(string condition);
        DataTable GetDepartmentCallLongDataTable(string condition);
        DataTable GetDepartmentCallTimeDataTable(string condition);
        DataTable GetDepartmentSingleCallLongDataTable(string condition);
        DataTable GetDepartmentSingleCallChargeDataTable(string condition);
        DataTable GetDepartmentMonthChargeDataTable(string condition);
        /// <summary>
        /// This is the only method here that takes a TELEPHONETRAFFICTYPE_CHINESE value. That enum
        /// is brought in through the using alias at the top of the file, and it is passed together
        /// with the condition.
        /// </summary>
        DataTable GetHuanbiCalculation(TELEPHONETRAFFICTYPE_CHINESE telephoneTrafficType, string condition);
    }
}
