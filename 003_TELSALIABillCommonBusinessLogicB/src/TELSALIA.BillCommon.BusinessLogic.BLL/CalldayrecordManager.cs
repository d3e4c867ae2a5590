/*
 * Business-layer entry point for saving one daily call statistics record. It hands the model and
 * the returned message straight to the ICalldayrecordService implementation that the factory
 * builds.
 */
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 每日通话统计信息
    /// </summary>
    public class CalldayrecordManager
    {
        /// <summary>
        /// The factory result must implement ICalldayrecordService. Otherwise the as-cast leaves
        /// dal null and every call on it throws.
        /// </summary>
        private readonly ICalldayrecordService dal = FactoryClass.CreateDataAccess("CalldayrecordService") as ICalldayrecordService;

        public CalldayrecordManager()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Calldayrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
    }
}
