/*
 * Declares data access for RecordCDRInfo records: adding takes a model, while the other methods
 * take their parts as plain strings.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：RecordCDRService
    /// </summary>
    public interface IRecordCDRService
    {
        int Add(TELSALIA.BillCommon.Models.DataModel.RecordCDRInfo model, out string strReturn);
        int Update(string Set, string Where, out string strReturn);
        /// <summary>
        /// The caller passes the column list, the table name and the filter as three separate
        /// strings.
        /// </summary>
        DataTable Select(string ColumnName, string TableName, string Where);
        int Delete(string condition, out string strReturn);
    }
}
