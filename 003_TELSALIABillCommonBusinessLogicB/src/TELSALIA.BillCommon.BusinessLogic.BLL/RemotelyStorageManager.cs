/*
 * Forwards remote storage records to the data service obtained from the factory. add and update
 * pass a RemotelyStorage model, with update taking a where filter as its last argument. Select
 * returns a DataTable for a filter, and Delete removes by an id string.
 */
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class RemotelyStorageManager
    {
        private readonly IRemotelyStorageService rss = (IRemotelyStorageService)FactoryClass.CreateDataAccess("RemotelyStorageService");
        /// <summary>
        /// 新增
        /// </summary>
        public int add(RemotelyStorage remotelyStorage, out string strReturn)
        {
            strReturn = string.Empty;
            return rss.ADD(remotelyStorage, out strReturn);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public int update(RemotelyStorage remotelyStorage, out string strReturn, string where)
        {
            strReturn = string.Empty;
            // The where filter is passed through as given, and strReturn is overwritten by the
            // service's own out assignment.
            return rss.Update(remotelyStorage, out strReturn, where);
        }
        /// <summary>
        /// 查询
        /// </summary>
        public DataTable Select(string where)
        {
            return rss.Select(where);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(string id, out string strReturn)
        {
            strReturn = string.Empty;
            return rss.Delete(id, out strReturn);
        }
    }
}
