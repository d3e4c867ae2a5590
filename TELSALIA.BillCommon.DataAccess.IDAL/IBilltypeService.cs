/*
 * Contract for Billtype rows: writes return an int and a message through strReturn.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：BilltypeService
    /// </summary>
    public interface IBilltypeService
    {
        int Add(Billtype model,out String strReturn);
        int Update(Billtype model,out String strReturn);
        int Delete(string condition, out String strReturn);
        /// <summary>
        /// Exists matches on nine int columns at once rather than a single key.
        /// </summary>
        bool Exists(int LocalCalls, int InternalLong, int HMTLong, int InternationalLong, int IPLong, int LocalVoice, int LocalInternet, int Other, int BillType);
        object GetObject(string filedName, string condition);
        Billtype GetModel();
        DataTable GetDataTable(string condition);
    }
}
