/*
 * Declares the data access contract for Commonpbxparam rows keyed by an int CommonPbxParamID. It
 * covers two add forms, update, delete, existence check, a single-value read, model lookup and a
 * condition-driven DataTable query. Every write method returns an int plus an out strReturn
 * message.
 */
using System.Data.Common;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：CommonpbxparamService
    /// </summary>
    public interface ICommonpbxparamService
    {
        int Add(Commonpbxparam model, out string strReturn);
        /// <summary>
        /// Takes only an int CommonPbxParamID, where Add takes a full model. Both report back
        /// through strReturn.
        /// </summary>
        int AddCommonPbxParam(int CommonPbxParamID, out string strReturn);
        int Update(TELSALIA.BillCommon.Models.DataModel.Commonpbxparam model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int CommonPbxParamID);
        object GetObject(string filedName, string condition);
        TELSALIA.BillCommon.Models.DataModel.Commonpbxparam GetModel(int CommonPbxParamID);
        DataTable GetDataTable(string condition);
    }
}
