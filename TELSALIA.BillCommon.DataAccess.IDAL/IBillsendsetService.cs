/*
 * Contract for Billsendset rows. Exists and GetModel take no key, and the other reads filter by a
 * condition string.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BillsendsetService
    /// </summary>
    public interface IBillsendsetService
    {
        int Add(Billsendset model,out string strReturn);
        int Update(Billsendset model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists();
        object GetObject(string filedName, string condition);
        Billsendset GetModel();
        DataTable GetDataTable(string condition);
    }
}
