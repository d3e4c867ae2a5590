/*
 * Records and reads operator call records through the data service, passing add, update, paging
 * and count calls through unchanged. GetOperatorCallRecords fetches a DataTable for a condition
 * and maps each row into an OperatorCallRecord. It parses only the ID and the call date and copies
 * the other columns as text.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Collections.Generic;
using System;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class OperatorCallRecordManager
    {
        /// <summary>
        /// Built by the factory when the manager is constructed; a wrong type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private readonly IOperatorCallRecordService dal = (IOperatorCallRecordService)FactoryClass.CreateDataAccess("OperatorCallRecordService");

        public OperatorCallRecordManager()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(OperatorCallRecord model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(OperatorCallRecord model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<OperatorCallRecord> GetOperatorCallRecords(string condition)
        {
            DataTable dt = dal.GetDataTable(condition);
            List<OperatorCallRecord> model = new List<OperatorCallRecord>();
            // A null table gives an empty list, and so does an empty table.
            if (dt != null)
            {
                OperatorCallRecord m;
                foreach (DataRow row in dt.Rows)
                {
                    m = new OperatorCallRecord();
                    // Blank ID or CallDate cells, including DBNull, leave the model defaults.
                    // Non-blank text that does not parse makes int.Parse or DateTime.Parse throw,
                    // and the whole call fails.
                    if (row["ID"].ToString() != "")
                    {
                        m.ID = int.Parse(row["ID"].ToString());
                    }
                    // Every column read below must exist in the table, or the row indexer throws
                    // ArgumentException.
                    m.CallNumber = row["CallNumber"].ToString();
                    m.Operating = row["Operating"].ToString();
                    m.Area = row["Area"].ToString();
                    m.AreaName = row["AreaName"].ToString();
                    m.CallMethod = row["CallMethod"].ToString();
                    m.CallID = row["CallID"].ToString();
                    m.ReservedFile = row["ReservedFile"].ToString();
                    m.ExtensionNum = row["ExtensionNum"].ToString();
                    m.JobNum = row["JobNum"].ToString();
                    m.TrueName = row["TrueName"].ToString();
                    m.CallType = row["CallType"].ToString();
                    if (row["CallDate"].ToString() != "")
                    {
                        // DateTime.Parse uses the current thread culture, so the same text can
                        // yield a different date on a machine with another culture setting.
                        m.CallDate = DateTime.Parse(row["CallDate"].ToString());
                    }
                    // StartTime, EndTime and CallDuration stay as unchecked strings.
                    m.StartTime = row["StartTime"].ToString();
                    m.EndTime = row["EndTime"].ToString();
                    m.CallDuration = row["CallDuration"].ToString();
                    model.Add(m);
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging is left to the service. SelectCount with the same Where gives the total to
            // page against.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }

        #endregion  BasicMethod
    }
}
