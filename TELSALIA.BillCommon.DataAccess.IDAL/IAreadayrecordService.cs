/*
 * Contract for Areadayrecord rows. They are keyed by AreaDayRecordID for Exists and GetModel.
 * Writes return an int plus a message.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：AreadayrecordService
    /// </summary>
    public interface IAreadayrecordService
    {
        int Add(Areadayrecord model,out string strReturn);
        int Update(Areadayrecord model,out string strReturn);
        int Delete(string condition,out string strReturn);
        bool Exists(int AreaDayRecordID);
        Object GetObject(string filedName, string condition);
        Object GetObject(string filedName, string condition, string orderField);
        Areadayrecord GetModel(int AreaDayRecordID);
        /// <summary>
        /// Two DataTable queries share the same signature; GetDataTable_Old is the alternative to
        /// GetDataTable.
        /// </summary>
        DataTable GetDataTable_Old(string condition);
        DataTable GetDataTable(string condition);
    }
}
