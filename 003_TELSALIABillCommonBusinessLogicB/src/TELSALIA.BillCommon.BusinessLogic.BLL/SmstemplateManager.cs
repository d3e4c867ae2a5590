/*
 * Hands storage of SMS templates to a data-access object from FactoryClass, maps query rows into
 * Smstemplate models, and adds navigation helpers. Most members forward their arguments unchanged.
 * GetModelList runs the GetDataTable query and converts the rows through DataTableToList. The
 * navigation helpers ask the data layer for the previous or next key in table m_smstemplate on
 * column temeplateId, and for the largest or smallest TEMEPLATEID through GetObject.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 短信模板信息
    /// </summary>
    public class SmstemplateManager
    {
        /// <summary>
        /// Resolved at construction; the direct cast throws InvalidCastException if the factory
        /// returns an object of another type.
        /// </summary>
        private readonly ISmstemplateService dal = (ISmstemplateService)FactoryClass.
            CreateDataAccess("SmstemplateService");
        #region SmstemplateManager Member
        public SmstemplateManager() { }
        #region Exists 验证数据是否已存在 20130909

        /// <summary>
        /// 验证数据是否已存在
        /// </summary>
        /// <param name="temeplateId">主键值</param>
        /// <returns>true:存在/false不存在</returns>
        public bool Exists(int temeplateId)
        {
            return dal.Exists(temeplateId);
        }
        #endregion

        #region Add 添加一条数据 20130909

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>返回主键</returns>
        public int Add(Smstemplate model, out string strReturn)
        {
            strReturn = string.Empty;
            // The out message is the one dal.Add writes.
            return dal.Add(model, out strReturn);
        }
        #endregion

        #region Update 更新一条数据 20130909

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Update(Smstemplate model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        #endregion

        #region Delete 删除一条数据 20130909

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // condition is forwarded as raw text, so the caller's string decides which templates
            // are deleted.
            return dal.Delete(condition, out strReturn);
        }
        #endregion

        #region GetModel 返回一个实体对象 20130909

        /// <summary>
        /// 返回一个实体对象
        /// </summary>
        /// <param name="temeplateId">主键值</param>
        /// <returns>实体</returns>
        public Smstemplate GetModel(int temeplateId)
        {
            return dal.GetModel(temeplateId);
        }
        #endregion

        #region GetObject 查询某一个列 20130909

        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// Same as the two-argument form, with orderField passed on for ordering.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }
        #endregion

        #region GetDataTable 返回一个DataTable 20130909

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
        public List<Smstemplate> GetModelList(string strWhere)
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
        public List<Smstemplate> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list. dt must not be null, and every column read
            // below must exist in it.
            var modelList = new List<Smstemplate>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Smstemplate smstemplate;
                for (int n = 0; n < rowsCount; n++)
                {
                    smstemplate = new Smstemplate();
                    smstemplate.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                    // A DBNull key leaves temeplateId at its default; non-empty text must parse as
                    // an integer.
                    if (dt.Rows[n]["temeplateId"].ToString() != "")
                    {
                        smstemplate.temeplateId = int.Parse(dt.Rows[n]["temeplateId"].ToString());
                    }
                    // DepartmentId and EmployeeId are text, so the empty check only keeps the
                    // default for blank cells.
                    if (dt.Rows[n]["DepartmentId"].ToString() != "")
                    {
                        smstemplate.DepartmentId = dt.Rows[n]["DepartmentId"].ToString();
                    }
                    // The lookup name begins with a lower-case t. DataColumnCollection falls back
                    // to a case-insensitive match when no exact match exists, so a column named
                    // TemeplateName would also be found.
                    smstemplate.TemeplateName = dt.Rows[n]["temeplateName"].ToString();
                    if (dt.Rows[n]["EmployeeId"].ToString() != "")
                    {
                        smstemplate.EmployeeId = dt.Rows[n]["EmployeeId"].ToString();
                    }
                    smstemplate.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                    // The message flags and the counts below are stored as ints and must be
                    // integer text when not empty. For example, "1" gives 1.
                    if (dt.Rows[n]["CallInMsg"].ToString() != "")
                    {
                        smstemplate.CallInMsg = int.Parse(dt.Rows[n]["CallInMsg"].ToString());
                    }
                    if (dt.Rows[n]["CallOutMsg"].ToString() != "")
                    {
                        smstemplate.CallOutMsg = int.Parse(dt.Rows[n]["CallOutMsg"].ToString());
                    }
                    smstemplate.SignName = dt.Rows[n]["SignName"].ToString();
                    smstemplate.MsgContent = dt.Rows[n]["MsgContent"].ToString();
                    if (dt.Rows[n]["MsgWordsNumber"].ToString() != "")
                    {
                        smstemplate.MsgWordsNumber = int.Parse(dt.Rows[n]["MsgWordsNumber"].ToString());
                    }
                    if (dt.Rows[n]["MsgWordsCount"].ToString() != "")
                    {
                        smstemplate.MsgWordsCount = int.Parse(dt.Rows[n]["MsgWordsCount"].ToString());
                    }
                    if (dt.Rows[n]["MsgSendType"].ToString() != "")
                    {
                        smstemplate.MsgSendType = int.Parse(dt.Rows[n]["MsgSendType"].ToString());
                    }
                    modelList.Add(smstemplate);
                }
            }
            return modelList;
        }
        #endregion

        #region 上一条下一条 20130909

        /// <summary>
        /// Passes the fixed table name m_smstemplate and key column temeplateId together with the
        /// caller's current key, filter and ordering. The direction comes from type.
        /// </summary>
        public string GetPrevDataTemeplateID(string temeplateId, string strWhere, string orderField, UpDownType type)
        {
            return dal.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", temeplateId, strWhere, orderField,
                                               type);
        }

        /// <summary>
        /// Makes the same call as GetPrevDataTemeplateID, so the result depends on type rather than
        /// on which of the two methods is used.
        /// </summary>
        public string GetNextDataTemeplateID(string temeplateId, string strWhere, string orderField, UpDownType type)
        {
            return dal.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", temeplateId, strWhere, orderField,
                                               type);
        }

        public string GetMaxId(string temeplateId, string orderField)
        {
            // Queries MAX(TEMEPLATEID) with an empty condition and the given ordering, so the
            // filter covers all rows.
            object obj = dal.GetObject("MAX(TEMEPLATEID)", "", orderField);
            // A null result becomes an empty string. A DBNull result would also give "" through
            // ToString.
            if (obj == null)
                return string.Empty;
            return obj.ToString();
        }

        public string GetMinId(string temeplateId, string orderField)
        {
            // Queries MIN(TEMEPLATEID) over all rows with an empty condition. A null result yields
            // an empty string, the same as in GetMaxId.
            object obj = dal.GetObject("MIN(TEMEPLATEID)", "", orderField);
            if (obj == null)
                return string.Empty;
            return obj.ToString();
        }
        #endregion
        #endregion  SmstemplateManager Member
    }
}
