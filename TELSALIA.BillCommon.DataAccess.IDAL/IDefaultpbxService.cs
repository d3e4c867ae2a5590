/*
 * Declares the data access contract for Defaultpbx rows keyed by an int DefaultPbxID. It covers
 * add, update, delete, existence check, a single-value read, two model lookups and a DataTable
 * query. Every write method returns an int plus an out strReturn message.
 */
using System.Data.Common;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：DefaultpbxService
    /// </summary>
    public interface IDefaultpbxService
    {
        int Add(Defaultpbx model,out string strReturn);
        int Update(Defaultpbx model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int DefaultPbxID);
        object GetObject(string filedName, string condition);
        Defaultpbx GetModel(int DefaultPbxID);
        /// <summary>
        /// Same signature and return type as GetModel, so only the name separates the two.
        /// </summary>
        Defaultpbx GetPbxById(int DefaultPbxID);
        DataTable GetDataTable(string condition);
    }
}
