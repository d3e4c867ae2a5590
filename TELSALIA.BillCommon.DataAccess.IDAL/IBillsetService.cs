/*
 * Contract for Billset rows. Exists and GetModel take no arguments, and single values can be read
 * with or without an orderField.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BillsetService
    /// </summary>
    public interface IBillsetService
    {
        int Add(Billset model,out string strReturn);
        int Update(Billset model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists();
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Billset GetModel();
        DataTable GetDataTable(string condition);
    }
}
