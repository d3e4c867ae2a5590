/*
 * Declares data access for SensitiveWords entries: add, update, delete, and reads by int ID or by
 * condition.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SensitiveWordsService
    /// </summary>
    public interface ISensitiveWordsService
    {
        /// <summary>
        /// Adds from a single string, ss, rather than from a SensitiveWords model.
        /// </summary>
        int Add(string ss, out string strReturn);
        int Delete(string condition, out string strReturn);
        SensitiveWords GetModel(int ID);
        DataTable GetDataTable(string condition);
        int Update(SensitiveWords model, out string strReturn);
    }
}
