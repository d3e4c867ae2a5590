/*
 * Thin wrapper over the operator traffic data service obtained from the factory. Add, delete by
 * condition and query by condition are passed straight through, with each result and strReturn
 * message returned unchanged.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class OperatorTrafficManager
    {
        /// <summary>
        /// Built by the factory when the manager is constructed; a wrong type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private readonly IOperatorTrafficService dal = (IOperatorTrafficService)FactoryClass.CreateDataAccess("OperatorTrafficService");

        public OperatorTrafficManager()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(OperatorTraffic model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }
    }
}
