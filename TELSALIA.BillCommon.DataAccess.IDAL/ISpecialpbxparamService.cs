/*
 * Declares data access for Specialpbxparam rows keyed by SpecialPbxParamID, with add, update,
 * delete, exists and reads.
 */
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SpecialpbxparamService
    /// </summary>
    public interface ISpecialpbxparamService
    {
        int Add(Specialpbxparam model, out string strReturn);
        int Update(Specialpbxparam model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int SpecialPbxParamID);
        /// <summary>
        /// Reads one field, filedName, from the rows that match condition.
        /// </summary>
        object GetObject(string filedName, string condition);
        Specialpbxparam GetModel(int SpecialPbxParamID);
        System.Data.DataTable GetDataTable(string condition);
    }
}
