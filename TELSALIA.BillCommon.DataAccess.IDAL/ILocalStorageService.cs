/*
 * Declares the data access contract for LocalStorage: an ADD and an Update that each take a model
 * and return an int plus an out strReturn message, and a Select that returns a DataTable for where
 * text.
 */
using System.Data;
using System.Linq;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：LocalStorageService
    /// </summary>
    public interface ILocalStorageService
    {
        int ADD(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn);
        DataTable Select(string where);
        int Update(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn);
    }
}
