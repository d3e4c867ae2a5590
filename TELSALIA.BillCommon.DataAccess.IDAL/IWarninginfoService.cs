/*
 * Declares data access for Warninginfo records, each looked up by an int warningType.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：WarninginfoService
    /// </summary>
    public interface IWarninginfoService
    {
        int Add(Warninginfo model,out string strReturn);
        int Update(Warninginfo model,out string strReturn);
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// Takes no key, so it says nothing about one particular warning type.
        /// </summary>
        bool Exists();
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// The key is warningType, not a row id.
        /// </summary>
        Warninginfo GetModel(int warningType);
        System.Data.DataTable GetDataTable(string condition);
    }
}
