/*
 * Passes administrator-attendant records between callers and a data-access object that a factory
 * picks by name. Each method forwards its arguments unchanged and returns the data layer's result,
 * with any message it sets in the out string.
 */
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class AdminAttendantManager
    {
        /// <summary>
        /// Built once per manager instance. The "as" cast leaves this null if the factory's object
        /// does not implement the interface, and then every method throws NullReferenceException.
        /// </summary>
        private readonly IAdminAttendantService dal = FactoryClass.CreateDataAccess("AdminAttendantService") as IAdminAttendantService;

        public AdminAttendantManager()
        { }


        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(AdminAttendant model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(AdminAttendant model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据(用于分机程控员)
        /// </summary>
        public int Update_Two(AdminAttendant model, out string strReturn)
        {
            return dal.Update_Two(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据(用于分机程控员)
        /// </summary>
        public int Update_Three(int AdminID, string ReservedFile, out string strReturn)
        {
            // Unlike Update and Update_Two, this takes only the record id and one value rather
            // than a whole model.
            return dal.Update_Three(AdminID, ReservedFile, out strReturn);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // The condition text is passed as is, so its syntax is whatever the data layer
            // expects.
            return dal.Delete(condition, out strReturn);
        }
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }
        #endregion
    }
}
