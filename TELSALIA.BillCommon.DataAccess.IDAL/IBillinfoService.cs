/*
 * Contract for Billinfo rows: writes return an int and a message, and reads are single values or
 * DataTables filtered by condition.
 */
using System.Data.Common;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BillinfoService
    /// </summary>
    public interface IBillinfoService
    {
        int Add(Billinfo model,out string strReturn);
        int Update(Billinfo model,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists();
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// GetModel selects by an int bill type, while Exists takes no argument.
        /// </summary>
        Billinfo GetModel(int billType);
        DataTable GetDataTable(string condition);
    }
}
