/*
 * Thin business-layer wrapper that passes adds, condition-based deletes and condition-based
 * queries of CallInOutRecord data to a data-access object and returns its results unchanged.
 * FactoryClass creates that object once per manager instance from the key
 * "CallInOutRecordService". It is cast to ICallInOutRecordService, so constructing the manager
 * throws InvalidCastException if the created object does not implement that interface.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 通话特征表
    /// </summary>
    public class CallInOutRecordManager
    {
        private readonly ICallInOutRecordService dal = (ICallInOutRecordService)FactoryClass.CreateDataAccess("CallInOutRecordService");
        public CallInOutRecordManager()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Add(CallInOutRecord model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 根据条件删除
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            // The condition text reaches the data layer unchanged, with no checks here.
            return dal.Delete(condition, out strReturn);
        }
        /// <summary>
        /// 根据条件查询数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }

        #endregion  BasicMethod

    }
}
