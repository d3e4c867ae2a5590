/*
 * Forwards sensitive-word operations to the data service obtained from the factory. Add takes a
 * single string, Update and GetModel work with SensitiveWords models, and GetDataTable and Delete
 * take filter strings. Each int result and strReturn message comes back from the service
 * unchanged.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class SensitiveWordsManager
    {
        private readonly ISensitiveWordsService dal = (ISensitiveWordsService)FactoryClass.CreateDataAccess("SensitiveWordsService");

        public SensitiveWordsManager()
        { }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string aa, out string strReturn)
        {
            strReturn = string.Empty;
            // aa is forwarded as is, and the returned int is whatever the service reports, held
            // only to be returned.
            int rowsAffected = dal.Add(aa, out strReturn);
            return rowsAffected;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(SensitiveWords model, out string strReturn)
        {
            strReturn = string.Empty;
            int rowsAffected = dal.Update(model, out strReturn);
            return rowsAffected;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SensitiveWords GetModel(int id)
        {

            // Looks up by int id; what comes back when no row matches is up to the service.
            return dal.GetModel(id);
        }
        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            int rowsAffected = dal.Delete(condition, out strReturn);
            return rowsAffected;
        }
        #endregion  BasicMethod
    }
}
