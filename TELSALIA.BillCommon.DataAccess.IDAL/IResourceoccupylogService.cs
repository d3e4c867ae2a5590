/*
 * Declares data access for Resourceoccupylog rows. Besides the usual model-based add, update,
 * exists and lookups by ResourceOccupyLogID, it has overloads that name the table and fields to
 * use.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：ResourceoccupylogService
    /// </summary>
    public interface IResourceoccupylogService
    {
        int Add(Resourceoccupylog model, out string strReturn);
        int Update(Resourceoccupylog model, out string strReturn);
        /// <summary>
        /// The caller names the table, the field to write, the id field and its int value, and
        /// passes an examineUser and a content string.
        /// </summary>
        int Update(string tableName, string fieldName, int id, string fieldName_ID, string examineUser,string content,out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int ResourceOccupyLogID);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Resourceoccupylog GetModel(int ResourceOccupyLogID);
        System.Data.DataTable GetDataTable(string condition);
        /// <summary>
        /// Lets the caller choose the fields and the data source by name, as well as the condition.
        /// </summary>
        System.Data.DataTable GetDataTable(string fieldName, string dataName, string condition);
    }
}
