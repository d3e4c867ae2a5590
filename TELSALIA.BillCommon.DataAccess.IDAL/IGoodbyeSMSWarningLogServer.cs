/*
 * Declares the data access contract for GoodbyeSMSWarningLog rows keyed by an int
 * GoodbyeSMSWarningLogID. It covers add, update, delete, existence check, single-value reads, a
 * condition query, and paging through PageSelect and SelectCount. Every write method returns an
 * int plus an out strReturn message.
 */
using System.Data.OleDb;
using System.Data;
using System.Linq;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：GoodbyeSMSWarningLogServer
    /// </summary>
    public interface IGoodbyeSMSWarningLogServer
    {
        int Add(GoodbyeSMSWarningLog model, out string strReturn);
        int Update(GoodbyeSMSWarningLog model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int GoodbyeSMSWarningLogID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Use the same Where text with SelectCount to get the total that matches this page.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
