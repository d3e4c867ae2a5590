/*
 * Stores and reads call-recording records through the data service. Select takes a column list, a
 * table name and a filter separately. GetModeListCDR uses Select to read every column of
 * d_RecordCDR for a filter and maps the rows into RecordCDRInfo objects through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class RecordCDRManager
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int ADD(RecordCDRInfo model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select(string ColumnName, string TableName, string Where)
        {
            return dal.Select(ColumnName, TableName, Where);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RecordCDRInfo> GetModeListCDR(string serWhere)
        {
            // Fixed to all columns of d_RecordCDR, so serWhere is the only part the caller
            // chooses.
            DataTable ds = dal.Select("*", "d_RecordCDR", serWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(string Set, string Where, out string strReturn)
        {
            return dal.Update(Set, Where, out strReturn);
        }

        /// <summary>
        /// 将DataTable转为实体的链表
        /// </summary>
        public List<RecordCDRInfo> DataTableToList(DataTable dt)
        {
            List<RecordCDRInfo> list = new List<RecordCDRInfo>();
            // A null table gives an empty list.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    RecordCDRInfo model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new RecordCDRInfo();
                        // A blank ID leaves the model default; other text must parse as an int.
                        if (dt.Rows[n]["ID"].ToString() != "")
                        {
                            model.ID = int.Parse(dt.Rows[n]["ID"].ToString());
                        }
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        // Unlike ID, StartTime has no blank check. Convert.ToDateTime throws
                        // InvalidCastException on DBNull and FormatException on unparsable text,
                        // and either fails the whole conversion.
                        model.StartTime = Convert.ToDateTime(dt.Rows[n]["StartTime"]);
                        model.RecordingPath = dt.Rows[n]["RecordingPath"].ToString();
                        list.Add(model);
                    }
                }
            }
            return list;
        }


        #endregion  BasicMethod
        /// <summary>
        /// Declared after the methods, but as a field initializer it runs before any constructor
        /// body, so dal is set before any method can be called.
        /// </summary>
        private readonly IRecordCDRService dal = (IRecordCDRService)FactoryClass.CreateDataAccess("RecordCDRService");
    }
}
