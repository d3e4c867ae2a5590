/*
 * Declares data access for RemotelyStorage entries: add, select, update and delete, each selection
 * or change led by a where string or an id.
 */
using System.Data.Common;
using System.Data;
using System.Linq;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：RemotelyStorageService
    /// </summary>
    public interface IRemotelyStorageService
    {
        DataTable Select(string where);
        /// <summary>
        /// Deletes by an id string rather than a condition.
        /// </summary>
        int Delete(string id, out string strReturn);
        /// <summary>
        /// The where filter comes after the out parameter in this signature.
        /// </summary>
        int Update(RemotelyStorage remotelyStorage, out string strReturn, string where);
        int ADD(RemotelyStorage remotelyStorage, out string strReturn);
    }
}
