/*
 * Declares data access for Recordlog rows, addressed by the int RecordLogID. Two narrow updates
 * change RecordText without a full model.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：RecordlogService
    /// </summary>
    public interface IRecordlogService
    {
        int Add(Recordlog model, out string strReturn);
        int Update(Recordlog model,out string strReturn);
        /// <summary>
        /// Changes RecordText on the row given by RecordLogID and reports back through strReturn.
        /// </summary>
        int Update_New(int RecordLogID, string RecordText, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int RecordLogID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Recordlog GetModel(int RecordLogID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Unlike Update_New, takes the id as a string and has no strReturn output.
        /// </summary>
        int UpdateYuYin(string ID, string RecordText);
    }
}
