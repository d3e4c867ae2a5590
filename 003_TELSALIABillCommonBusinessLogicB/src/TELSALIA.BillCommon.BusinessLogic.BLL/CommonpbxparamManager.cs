/*
 * Gives the program typed access to stored PBX parameter records by handing each call to a
 * data-access object that FactoryClass builds under the key "CommonpbxparamService". Exists, Add,
 * AddCommonPbxParam, Update, Delete, GetModel and GetDataTable pass their arguments through
 * unchanged, and the return value and out message come from the data layer. GetModelList runs the
 * same query as GetDataTable and then turns every row into a Commonpbxparam through
 * DataTableToList. That mapper reads each column by name, so any table given to it must contain
 * every column it lists. The dal field is the only state each instance holds.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class CommonpbxparamManager
    {
        /// <summary>
        /// Resolved once per instance as a field initializer, so the factory lookup runs when the
        /// manager is constructed. The direct cast throws InvalidCastException at that point if the
        /// factory returns an object that does not implement ICommonpbxparamService.
        /// </summary>
        private readonly ICommonpbxparamService dal = (ICommonpbxparamService)FactoryClass.
            CreateDataAccess("CommonpbxparamService");
        #region CommonpbxparamManager Member
        public CommonpbxparamManager() { }
        #region Exists 是否存在该记录 20130925

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="CommonPbxParamID">主键值</param>
        /// <returns>true:存在/false不存在</returns>
        public bool Exists(int CommonPbxParamID)
        {
            return dal.Exists(CommonPbxParamID);
        }
        #endregion

        #region Add 添加一条数据 20130925

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>返回主键</returns>
        public int Add(Commonpbxparam model, out string strReturn)
        {
            // An out parameter has to be assigned on every path. Because it is then passed on as
            // out to dal.Add, the caller sees whatever message the data layer writes, not this
            // empty string.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }


        /// <summary>
        /// 通用参数添加
        /// </summary>
        /// <param name="CommonPbxParamID"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int AddCommonPbxParam(int CommonPbxParamID, out string strReturn)
        {
            strReturn = string.Empty;
            // Takes only a key, unlike Add. What gets stored for that key is decided by the data
            // layer.
            return dal.AddCommonPbxParam(CommonPbxParamID, out strReturn);
        }
        #endregion

        #region Update 更新一条数据 20130925

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Update(Commonpbxparam model, out string strReturn)
        {
            // As in Add, the data layer's call supplies the final out message and the int result.
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        #endregion

        #region Delete 删除数据 20130925

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            // condition reaches the data layer as raw text. An empty or broad condition is passed
            // on unchanged, so the caller alone decides which rows the delete covers.
            strReturn = string.Empty;
            return dal.Delete(condition, out strReturn);
        }
        #endregion

        #region GetModel 返回通用参数对象 20130925

        /// <summary>
        /// 返回通用参数对象
        /// </summary>
        /// <param name="CommonPbxParamID">主键值</param>
        /// <returns></returns>
        public Commonpbxparam GetModel(int CommonPbxParamID)
        {
            // What comes back for a key with no matching row is decided by the data layer; Exists
            // can be called first to check.
            return dal.GetModel(CommonPbxParamID);
        }
        #endregion

        #region GetDataTable 返回一个DataTable 20130925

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
        public List<Commonpbxparam> GetModelList(string strWhere)
        {
            // Issues the same query as GetDataTable, so for the same strWhere both return the same
            // rows and differ only in the shape of the result.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        #endregion

        #region DataTableToList

        /// <summary>
        /// 转换
        /// </summary>
        public List<Commonpbxparam> DataTableToList(DataTable dt)
        {
            // Builds one model per row, in table order, and an empty table yields an empty list
            // rather than null. dt must not be null, because dt.Rows is read without a check.
            var modelList = new List<Commonpbxparam>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Commonpbxparam commonpbxparam;
                for (int n = 0; n < rowsCount; n++)
                {
                    commonpbxparam = new Commonpbxparam();
                    // A DBNull key turns into "" through ToString, so the ID keeps its default
                    // instead of being parsed. Any non-empty text must be an integer: "42" gives
                    // 42, while "4a" makes int.Parse throw FormatException and ends the whole
                    // conversion.
                    if (dt.Rows[n]["CommonPbxParamID"].ToString() != "")
                    {
                        commonpbxparam.CommonPbxParamID = int.Parse(dt.Rows[n]["CommonPbxParamID"].ToString());
                    }
                    // Text columns are copied as they are, and a DBNull cell becomes "" rather
                    // than null. Every column named from here on must exist in dt, because
                    // indexing a missing column throws ArgumentException.
                    commonpbxparam.Target_location = dt.Rows[n]["TargetLocation"].ToString();
                    commonpbxparam.Password_lacation = dt.Rows[n]["PasswordLocation"].ToString();
                    commonpbxparam.Repair_tag = dt.Rows[n]["RepairTag"].ToString();
                    commonpbxparam.Calloutnum_location = dt.Rows[n]["CalloutnumLocation"].ToString();
                    commonpbxparam.Calloutnum_tag = dt.Rows[n]["CalloutnumTag"].ToString();
                    // The flag is true only when the cell text equals "是" exactly. DBNull, any
                    // other text, or added spaces give false. CalloutBill and InlineBill below
                    // follow the same rule.
                    commonpbxparam.Callin_bill = dt.Rows[n]["CallinBill"].ToString() == "是";
                    commonpbxparam.Callin_tag_location = dt.Rows[n]["CallinTagLocation"].ToString();
                    commonpbxparam.Callin_tag = dt.Rows[n]["CallinTag"].ToString();
                    commonpbxparam.Callout_bill = dt.Rows[n]["CalloutBill"].ToString() == "是";
                    commonpbxparam.Callout_tag_location = dt.Rows[n]["CalloutTagLocation"].ToString();
                    commonpbxparam.Useless_rows = dt.Rows[n]["UselessRows"].ToString();
                    commonpbxparam.Callout_tag = dt.Rows[n]["CalloutTag"].ToString();
                    commonpbxparam.Inline_bill = dt.Rows[n]["InlineBill"].ToString() == "是";
                    commonpbxparam.Inline_tag_location = dt.Rows[n]["InlineTagLocation"].ToString();
                    commonpbxparam.Inline_tag = dt.Rows[n]["InlineTag"].ToString();
                    commonpbxparam.Out_Flash_tag_location = dt.Rows[n]["OutFlashTagLocation"].ToString();
                    commonpbxparam.Out_Flash_tag = dt.Rows[n]["OutFlashTag"].ToString();
                    commonpbxparam.In_Flash_tag_location = dt.Rows[n]["InFlashTagLocation"].ToString();
                    commonpbxparam.In_Flash_tag = dt.Rows[n]["InFlashTag"].ToString();
                    commonpbxparam.Out_Conference_tag_location = dt.Rows[n]["OutConferenceTagLocation"].ToString();
                    commonpbxparam.Out_Conference_tag = dt.Rows[n]["OutConferenceTag"].ToString();
                    commonpbxparam.Callin_location = dt.Rows[n]["CallinLocation"].ToString();
                    commonpbxparam.In_Conference_tag_location = dt.Rows[n]["InConferenceTagLocation"].ToString();
                    commonpbxparam.In_Conference_tag = dt.Rows[n]["InConferenceTag"].ToString();
                    commonpbxparam.Out_NotReceive_tag_location = dt.Rows[n]["OutNotreceiveTagLocation"].ToString();
                    commonpbxparam.Out_NotReceive_tag = dt.Rows[n]["OutNotreceiveTag"].ToString();
                    commonpbxparam.In_NotReceive_tag_location = dt.Rows[n]["InNotreceiveTagLocation"].ToString();
                    commonpbxparam.In_NotReceive_tag = dt.Rows[n]["InNotreceiveTag"].ToString();
                    commonpbxparam.Bill_id_location = dt.Rows[n]["BillIDLocation"].ToString();
                    commonpbxparam.Feedback_str = dt.Rows[n]["FeedbackStr"].ToString();
                    commonpbxparam.Year_location = dt.Rows[n]["YearLocation"].ToString();
                    // The column is looked up under the exact name MonthLacation, so the source
                    // table has to use that spelling.
                    commonpbxparam.Month_location = dt.Rows[n]["MonthLacation"].ToString();
                    commonpbxparam.Callout_location = dt.Rows[n]["CalloutLocation"].ToString();
                    commonpbxparam.Day_location = dt.Rows[n]["DayLocation"].ToString();
                    commonpbxparam.Start_hour_location = dt.Rows[n]["StartHourLocation"].ToString();
                    commonpbxparam.Start_minute_location = dt.Rows[n]["StartMinuteLocation"].ToString();
                    commonpbxparam.Start_second_location = dt.Rows[n]["StartSecondLocation"].ToString();
                    commonpbxparam.Start_ampm_location = dt.Rows[n]["StartAmpmLocation"].ToString();
                    commonpbxparam.End_hour_location = dt.Rows[n]["EndHourLocation"].ToString();
                    commonpbxparam.End_minute_location = dt.Rows[n]["EndMinuteLocation"].ToString();
                    commonpbxparam.End_second_location = dt.Rows[n]["EndSecondLocation"].ToString();
                    commonpbxparam.End_ampm_location = dt.Rows[n]["EndAmpmLocation"].ToString();
                    commonpbxparam.Call_hour_location = dt.Rows[n]["CallHourLocation"].ToString();
                    commonpbxparam.Out_ext_location = dt.Rows[n]["OutExtLocation"].ToString();
                    commonpbxparam.Call_minute_location = dt.Rows[n]["CallMinuteLocation"].ToString();
                    commonpbxparam.Call_second_location = dt.Rows[n]["CallSecondLocation"].ToString();
                    // SecondFactor is kept as text like the location fields; this layer does no
                    // numeric conversion.
                    commonpbxparam.Second_factor = dt.Rows[n]["SecondFactor"].ToString();
                    commonpbxparam.AmTag = dt.Rows[n]["AmTag"].ToString();
                    commonpbxparam.PmTag = dt.Rows[n]["PmTag"].ToString();
                    commonpbxparam.In_ext_location = dt.Rows[n]["InExtLocation"].ToString();
                    commonpbxparam.Out_Trunk_location = dt.Rows[n]["OutTrunkLocation"].ToString();
                    commonpbxparam.In_Trunk_location = dt.Rows[n]["InTrunkLocation"].ToString();
                    commonpbxparam.Inline_location = dt.Rows[n]["InLineLocation"].ToString();
                    modelList.Add(commonpbxparam);
                }
            }
            // Holds exactly one element per row of dt, with no filtering or removal of duplicates.
            return modelList;
        }
        #endregion
        #endregion  CommonpbxparamManager Member
    }
}
