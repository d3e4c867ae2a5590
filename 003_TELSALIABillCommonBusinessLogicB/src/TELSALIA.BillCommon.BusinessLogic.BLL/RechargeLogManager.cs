/*
 * Passes recharge-log operations to the data-access service from the factory. These are adding a
 * record, updating one record's remark text by ID, deleting by a condition string and reading a
 * table for a filter. Reads return the DataTable as the data layer produced it, with no conversion
 * to model objects.
 */
using System.Data;

using TELSALIA.LogLib;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class RechargeLogManager
    {
        /// <summary>
        /// The factory is called with "RechargeLogService" once per manager instance. The result
        /// must implement IRechargeLogService, or construction throws.
        /// </summary>
        private readonly IRechargeLogService dal = (IRechargeLogService)FactoryClass.CreateDataAccess("RechargeLogService");

        public RechargeLogManager()
        {
        }

        /// <summary>
        /// 增加充值记录
        /// </summary>
        /// <param name="model">RechargeLog对象</param>
        /// <returns>是否添加成功</returns>
        public int Add(RechargeLog model, out string strReturn)
        {
            // The caller receives whatever the data layer writes to strReturn, as it is passed on
            // as an out argument.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新充值记录
        /// </summary>
        /// <param name="RechargeLogID">RechargeLogID充值记录编号</param>
        /// <param name="ReservedFile">ReservedFile备注</param>
        /// <returns>是否更新成功</returns>
        public int Update(int RechargeLogID, string ReservedFile, out string strReturn)
        {
            strReturn = string.Empty;

            // Only the ID and the ReservedFile text are passed on. No other field of the record is
            // sent with this update.
            return dal.Update(RechargeLogID, ReservedFile, out strReturn);
        }
        /// <summary >
        /// 根据条件删除数据
        /// </summary >
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            // The condition reaches the data layer unchanged and alone decides which rows are
            // removed.
            return dal.Delete(condition, out strReturn);
        }
        /// <summary >
        /// 获得数据列表
        /// </summary >
        /// <param name="strWhere">WHERE</param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
    }
}
