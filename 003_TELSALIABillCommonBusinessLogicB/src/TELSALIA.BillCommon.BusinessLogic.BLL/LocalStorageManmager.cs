/*
 * Passes local storage records to and from the data service obtained from the factory. ADD and
 * Update forward a LocalStorage model along with its strReturn message, and Select returns the
 * service's DataTable for a filter.
 */
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class LocalStorageManmager
    {
        private readonly ILocalStorageService rss = (ILocalStorageService)FactoryClass.CreateDataAccess("LocalStorageService");
        /// <summary>
        /// 新增
        /// </summary>
        public int ADD(LocalStorage localStorage, out string strReturn)
        {
            // The service assigns strReturn itself before returning normally, which replaces this
            // empty value.
            strReturn = string.Empty;
            return rss.ADD(localStorage, out strReturn);
        }

        public DataTable Select(string where)
        {
            return rss.Select(where);
        }

        public int Update(LocalStorage localStorage, out string strReturn)
        {
            return rss.Update(localStorage, out strReturn);
        }

    }
}
