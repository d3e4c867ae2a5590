/*
 * Declares data access for Smstemplate rows keyed by temeplateId. It adds a lookup of the
 * neighbouring record's key for stepping through a list in a given order.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：SmstemplateService
    /// </summary>
    public interface ISmstemplateService
    {
        int Add(Smstemplate model, out string strReturn);
        int Update(Smstemplate model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int temeplateId);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Smstemplate GetModel(int temeplateId);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Returns a primary-key value as a string, found from the current primaryValue, a where
        /// filter and an order field; type picks the direction as an Enums.UpDownType.
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
    }
}
