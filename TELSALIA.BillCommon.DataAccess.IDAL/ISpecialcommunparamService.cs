/*
 * Declares data access for Specialcommunparam rows, each looked up by the int
 * SpecialCommunParamID.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SpecialcommunparamService
    /// </summary>
    public interface ISpecialcommunparamService
    {
        /// <summary>
        /// Checks by the same id GetModel takes.
        /// </summary>
        bool Exists(int SpecialCommunParamID);
        int Add(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Reads one Specialcommunparam by its id; lists go through GetDataTable and a condition.
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Specialcommunparam GetModel(int SpecialCommunParamID);
        DataTable GetDataTable(string condition);
    }
}
