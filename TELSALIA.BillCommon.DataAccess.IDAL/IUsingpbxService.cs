/*
 * Declares data access for Usingpbx rows keyed by UsingPbxID: two kinds of add, update, delete,
 * exists and reads.
 */
using System.Data;
using System.Linq;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：UsingpbxService
    /// </summary>
    public interface IUsingpbxService
    {
        int Add(Usingpbx model, out string strReturn);
        /// <summary>
        /// Has the same signature as Add, so a caller must pick one of the two by name.
        /// </summary>
        int AddUsingPbx(Usingpbx model, out string strReturn);
        int Update(Usingpbx model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int UsingPbxID);
        object GetObject(string filedName, string condition);
        Usingpbx GetModel(int UsingPbxID);
        DataTable GetDataTable(string condition);
    }
}
