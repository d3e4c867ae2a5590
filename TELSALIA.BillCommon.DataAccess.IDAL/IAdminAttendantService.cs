/*
 * Contract for storing AdminAttendant records. It offers add, three update variants, delete by
 * condition, and a DataTable query. Each write returns an int and passes back a message through
 * strReturn.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AdminAttendantService
    /// </summary>
    public interface IAdminAttendantService
    {
        int Add(AdminAttendant model, out string strReturn);
        int Update(AdminAttendant model, out string strReturn);
        int Update_Two(AdminAttendant model, out string strReturn);
        /// <summary>
        /// Unlike the other two updates, this one takes a key and a single field value instead of a
        /// whole model.
        /// </summary>
        int Update_Three(int AdminID, string ReservedFile, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
