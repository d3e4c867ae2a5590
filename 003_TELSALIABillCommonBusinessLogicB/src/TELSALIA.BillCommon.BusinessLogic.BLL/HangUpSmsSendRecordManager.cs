/*
 * Hands storage of hang-up SMS send records to a data-access object from FactoryClass and maps
 * query results into HangUpSmsSendRecord models. Most members forward their arguments unchanged.
 * UpdateContent changes one record's content through its own data-layer call without an out
 * message. GetModelList runs the GetDataTable query and passes the rows to DataTableToList, which
 * copies text columns directly and parses the numeric ones only when their cells are not empty.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    ///  挂机短信发送记录信息
    /// </summary>
    public class HangUpSmsSendRecordManager
    {
        /// <summary>
        /// Resolved at construction; the direct cast throws InvalidCastException if the factory
        /// returns an object of another type.
        /// </summary>
        private readonly IHangUpSmsSendRecordService dal = (IHangUpSmsSendRecordService)FactoryClass.
            CreateDataAccess("HangUpSmsSendRecordService");
        #region HangUpSmsSendRecordManager Member
        public HangUpSmsSendRecordManager() { }
        #region Exists 验证数据是否已存在 20130910

        /// <summary>
        /// 验证数据是否已存在
        /// </summary>
        /// <param name="MsgID">主键值</param>
        /// <returns>true:存在/false不存在</returns>
        public bool Exists(int MsgID)
        {
            // The answer comes entirely from the data layer's lookup by MsgID.
            return dal.Exists(MsgID);
        }
        #endregion

        #region Add 添加一条数据 20130910

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>返回主键</returns>
        public int Add(HangUpSmsSendRecord model, out string strReturn)
        {
            // The out message is the one dal.Add writes, because the variable is passed on as out.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        #endregion

        #region Update 更新一条数据 20130910

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Update(HangUpSmsSendRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// Targets one record by ID and gives no out message, unlike Update. The int returned is
        /// the data layer's result.
        /// </summary>
        public int UpdateContent(string Content, int ID)
        {
            return dal.UpdateContent(Content, ID);
        }
        #endregion

        #region Delete 删除一条数据 20130910

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // condition goes through as raw text, so the caller's string sets the scope of the
            // delete.
            return dal.Delete(condition, out strReturn);
        }
        #endregion

        #region GetModel 返回一个实体对象 20130910

        /// <summary>
        /// 返回一个实体对象
        /// </summary>
        /// <param name="MsgID">主键值</param>
        /// <returns>实体</returns>
        public HangUpSmsSendRecord GetModel(int MsgID)
        {
            return dal.GetModel(MsgID);
        }
        #endregion

        #region GetObject 查询某一个列 20130910

        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition)
        {
            // filedName may be an aggregate such as COUNT(*) per the summary. The object returned
            // must be converted by the caller.
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <param name="orderField">排序字 示例 ID DESC</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }
        #endregion

        #region GetDataTable 返回一个DataTable 20130910

        /// <summary>
        /// 返回一个DataTable
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        #endregion

        #region GetModelList

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<HangUpSmsSendRecord> GetModelList(string strWhere)
        {
            // Same query as GetDataTable, converted into models afterwards.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        #endregion

        #region DataTableToList

        /// <summary>
        /// 转换
        /// </summary>
        public List<HangUpSmsSendRecord> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list. dt must not be null, and every column read
            // below must exist in it, or indexing throws ArgumentException.
            var modelList = new List<HangUpSmsSendRecord>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                HangUpSmsSendRecord hangUpSmsSendRecord;
                for (int n = 0; n < rowsCount; n++)
                {
                    hangUpSmsSendRecord = new HangUpSmsSendRecord();
                    // A DBNull key becomes "" and leaves MsgID at its default; non-empty text must
                    // parse as an integer or int.Parse throws.
                    if (dt.Rows[n]["MsgID"].ToString() != "")
                    {
                        hangUpSmsSendRecord.MsgID = int.Parse(dt.Rows[n]["MsgID"].ToString());
                    }
                    // Copied without a check, so a DBNull cell becomes "" instead of keeping the
                    // model's default.
                    hangUpSmsSendRecord.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                    hangUpSmsSendRecord.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                    // SendDate and SendTime stay strings, and no date parsing happens here. The
                    // empty check only keeps the default for blank or DBNull cells.
                    if (dt.Rows[n]["SendDate"].ToString() != "")
                    {
                        hangUpSmsSendRecord.SendDate = dt.Rows[n]["SendDate"].ToString();
                    }
                    if (dt.Rows[n]["SendTime"].ToString() != "")
                    {
                        hangUpSmsSendRecord.SendTime = dt.Rows[n]["SendTime"].ToString();
                    }
                    hangUpSmsSendRecord.ReceiveNumber = dt.Rows[n]["ReceiveNumber"].ToString();
                    hangUpSmsSendRecord.MsgContent = dt.Rows[n]["MsgContent"].ToString();
                    // The two counts and SendResult must hold integer text when they are not
                    // empty. For example, "70" in MsgWordsCount becomes 70.
                    if (dt.Rows[n]["MsgWordsCount"].ToString() != "")
                    {
                        hangUpSmsSendRecord.MsgWordsCount = int.Parse(dt.Rows[n]["MsgWordsCount"].ToString());
                    }
                    if (dt.Rows[n]["MsgCount"].ToString() != "")
                    {
                        hangUpSmsSendRecord.MsgCount = int.Parse(dt.Rows[n]["MsgCount"].ToString());
                    }
                    if (dt.Rows[n]["SendResult"].ToString() != "")
                    {
                        hangUpSmsSendRecord.SendResult = int.Parse(dt.Rows[n]["SendResult"].ToString());
                    }
                    // Direction is kept as plain text with no mapping.
                    hangUpSmsSendRecord.CallDirection = dt.Rows[n]["CallDirection"].ToString();
                    modelList.Add(hangUpSmsSendRecord);
                }
            }
            return modelList;
        }
        #endregion

        #region PageSelect 分页数据 20130910

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="PageIndex">当前条目</param>
        /// <param name="PageSize">每页显示</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging values pass through; their meaning belongs to the data layer.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        #endregion

        #region SelectCount 获取数据集合条数 20130910

        /// <summary>
        /// 获取数据集合条数
        /// </summary>
        /// <param name="Where">查询条件（不需要带where字符串)</param>
        /// <returns>集合条数</returns>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        #endregion
        #endregion  HangUpSmsSendRecordManager Member
    }
}
