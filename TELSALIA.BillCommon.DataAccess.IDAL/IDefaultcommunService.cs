/*
 * Declares the data access contract for Defaultcommun rows keyed by an int DefaultCommunID. It
 * covers add, update, delete, existence check, a single-value read, model lookup and a DataTable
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
    /// 数据访问接口：DefaultcommunService
    /// </summary>
    public interface IDefaultcommunService
    {
        int Add(Defaultcommun model,out string strReturn);
        int Update(Defaultcommun model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int DefaultCommunID);
        /// <summary>
        /// Returns object, so callers cast the value themselves.
        /// </summary>
        object GetObject(string filedName, string condition);
        Defaultcommun GetModel(int DefaultCommunID);
        DataTable GetDataTable(string condition);
    }
}
