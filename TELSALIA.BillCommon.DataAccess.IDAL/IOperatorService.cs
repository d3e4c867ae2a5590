/*
 * Declares the data access contract for Operator rows keyed by an int OperatorID. It covers add,
 * update, delete, existence check, single-value reads, model lookup and a DataTable query.
 * Operator is always written with its full namespace, since no using here imports the DataModel
 * namespace.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：OperatorService
    /// </summary>
    public interface IOperatorService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int OperatorID );
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        TELSALIA.BillCommon.Models.DataModel.Operator GetModel(int OperatorID);
        DataTable GetDataTable(string condition);
    }
}
