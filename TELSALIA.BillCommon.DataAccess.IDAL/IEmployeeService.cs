/*
 * Declares the data access contract for Employee rows. It has existence checks by id, number,
 * CarryPassword and extension, and adds for a single model or for List batches. It also declares
 * many targeted update overloads, a DataTable import, lookups, a neighbouring-key lookup and
 * paging. Most write methods return an int and pass a message through the out strReturn.
 * InsertModel instead returns a bool with its own out values, and DepartmentUpdate returns an int
 * with no message.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：EmployeeService
    /// </summary>
    public interface IEmployeeService
    {
        bool Exists(int EmployeeID);
        /// <summary>
        /// These four checks each take a single string value rather than an int key.
        /// </summary>
        bool ExistByNumber(string EmployeeNumber);
        bool ExistByPassword(string CarryPassword);
        bool ExistByExtensionNum(string ExtensionNum);
        bool ExistByExtensionList(string ExtensionList);
        int Add(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn);
        /// <summary>
        /// Add_Sync, Adds and Adds_BS all take a List of Employee plus strReturn, so only the name
        /// decides which runs.
        /// </summary>
        int Add_Sync(List<TELSALIA.BillCommon.Models.DataModel.Employee> Models, out string strReturn);
        int Adds(List<TELSALIA.BillCommon.Models.DataModel.Employee> models, out string strReturn);
        int Adds_BS(List<TELSALIA.BillCommon.Models.DataModel.Employee> models, out string strReturn);
        int Add_GetEmployeeID(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn);
        int UpdateOne(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn);
        int UpdatePBXNAME(string PBXNAME, string where, out string strReturn);
        /// <summary>
        /// Unlike the other writes, strReturn comes before the trailing TeamNumber string here.
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn, string TeamNumber);
        int UpdatePinYin(string pinYin, string QueueWeight, int EmployeeID, out string strReturn);
        /// <summary>
        /// Takes a model and strWhere text.
        /// </summary>
        int Updates(TELSALIA.BillCommon.Models.DataModel.Employee model, string strWhere, out string strReturn);
        int Update_Sync(List<TELSALIA.BillCommon.Models.DataModel.Employee> Models, out string strReturn);
        int Update_Aisle(List<TELSALIA.BillCommon.Models.DataModel.Employee> Models, out string strReturn);
        /// <summary>
        /// This is the widest of three UpdateExtensionNum overloads. Its ExtensionNum,
        /// ExtensionGrade, strWhere, strSType and QueueWeight are all strings, so their order must
        /// be kept by hand.
        /// </summary>
        int UpdateExtensionNum(string ExtensionNum, int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn, string strSType, bool isAuto, string QueueWeight);
        /// <summary>
        /// Omits ExtensionNum and keeps ISHandleCDR, ExtensionGrade and strWhere.
        /// </summary>
        int UpdateExtensionNum(int ISHandleCDR, string ExtensionGrade, string strWhere, out string strReturn);
        /// <summary>
        /// Takes only ExtensionNum and strWhere.
        /// </summary>
        int UpdateExtensionNum(string ExtensionNum, string strWhere, out string strReturn);
        int UpdateDepartmentID(int DepartmentID, string strWhere, out string strReturn);
        /// <summary>
        /// Its four leading string parameters share one type, so their order is not checked by the
        /// compiler.
        /// </summary>
        int UpdateExtensionNum_NEW(string ExtensionGrade, string ExtensionNum, string FTRZ, string FTTF, bool isManual, int ISHandleCDR, out string strReturn);
        int Update_NEWS(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn);
        int Update_Wineshop(TELSALIA.BillCommon.Models.DataModel.Employee model, out string strReturn);
        /// <summary>
        /// Returns a bool, and gives back ErrorMessage and rowResult as outs. rowResult maps each
        /// DataRow to a string dictionary. dicDepartment is passed in as an int-to-string map.
        /// </summary>
        bool InsertModel(DataTable dtEmployee, out string ErrorMessage, out Dictionary<DataRow, Dictionary<string, string>> rowResult, Dictionary<int, string> dicDepartment);
        int Delete(string condition, out string strReturn);
        object GetObject(string filedName, string condition, string orderField);
        TELSALIA.BillCommon.Models.DataModel.Employee GetModel(int EmployeeID);
        DataTable GetDataTable(string condition);
        DataTable GetDataTable_NEW(string condition);
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// PageSelect overload that adds a File string between the page size and Where.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string File, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Takes Set and Where text and returns an int with no message.
        /// </summary>
        int DepartmentUpdate(string Set, string Where);
    }
}
