/*
 * Declares the data access contract for Operatorfavorable rows keyed by an int
 * OperatorFavorableID. It covers add, update, delete by condition, existence check, model lookup,
 * single-value reads with and without orderField, and a DataTable query. Every write method
 * returns an int plus an out strReturn message.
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
    /// 数据访问接口：OperatorfavorableService
    /// </summary>
    public interface IOperatorfavorableService
    {
        int Add(Operatorfavorable model, out string strReturn);
        int Update(Operatorfavorable model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int OperatorFavorableID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Operatorfavorable GetModel(int OperatorFavorableID);
        DataTable GetDataTable(string condition);
    }
}
