/*
 * Records user actions in the operation log and wraps data access for the log table. The four
 * AddMethod overloads differ only in the enum type they accept. Each builds an Operaterecordlog
 * stamped with the current local date and time, with empty upload and PBX fields and an
 * OperateType formed from the content and the enum name, and stores it through Add. The other
 * members forward to a data-access object from FactoryClass. DataTableToList maps query results
 * back into models and returns an empty list for a null table.
 */
using System;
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
    ///  操作日志
    /// </summary>
    public class OperaterecordlogManager
    {
        /// <summary>
        /// Resolved at construction; the direct cast throws InvalidCastException if the factory
        /// returns an object of another type.
        /// </summary>
        private readonly IOperaterecordlogService dal = (IOperaterecordlogService)FactoryClass.
            CreateDataAccess("OperaterecordlogService");
        #region OperaterecordlogManager Member
        public OperaterecordlogManager() { }

        /// <summary>
        /// Fields not set here, such as Content and SubfieldName, keep the model's defaults. The
        /// method returns nothing, and the new key and message from Add are not passed back to the
        /// caller.
        /// </summary>
        public void AddMethod(string userName, string trueName, string content, JFENUM jFENUM)//当前操作记录到数据库
        {
            var model = new Operaterecordlog();
            // yyyy-MM-dd zero-pads the month and day, and HH gives a 24-hour hour, so 2:05:09 pm
            // is stored as 14:05:09. Both values come from DateTime.Now, which is local time.
            model.OperateDate = DateTime.Now.ToString("yyyy-MM-dd");
            model.OperateTime = DateTime.Now.ToString("HH:mm:ss");
            model.UserName = userName;
            // New entries start with UploadState 0 and empty strings, not null, for the subfield
            // and PBX text fields.
            model.UploadState = 0;
            model.SubfieldID = "";
            model.PBXBrand = "";
            model.PBXModel = "";
            model.RealName = trueName;
            // Joins content and the enum name with "--". For example, content "X" and a member
            // named Y give "X--Y". An enum value with no defined name prints as its number.
            model.OperateType = content + "--" + jFENUM.ToString();
            string strReturn = string.Empty;
            // The entry is written through a fresh manager, whose own dal comes from the factory
            // at construction.
            new OperaterecordlogManager().Add(model, out strReturn);
        }
        /// <summary>
        /// Same steps as the JFENUM overload; only the enum type named in OperateType differs.
        /// </summary>
        public void AddMethod(string userName, string trueName, string content, JDTXZJJENUM jDTXZJJENUM)//当前操作记录到数据库 2015-08-28
        {
            var model = new Operaterecordlog();
            model.OperateDate = DateTime.Now.ToString("yyyy-MM-dd");
            model.OperateTime = DateTime.Now.ToString("HH:mm:ss");
            model.UserName = userName;
            model.UploadState = 0;
            model.SubfieldID = "";
            model.PBXBrand = "";
            model.PBXModel = "";
            model.RealName = trueName;
            model.OperateType = content + "--" + jDTXZJJENUM.ToString();
            string strReturn = string.Empty;
            new OperaterecordlogManager().Add(model, out strReturn);
        }
        /// <summary>
        /// Same steps again, taking an LYENUM value.
        /// </summary>
        public void AddMethod(string userName, string trueName, string content, LYENUM lyENUM)//当前操作记录到数据库 2015-08-28
        {
            var model = new Operaterecordlog();
            model.OperateDate = DateTime.Now.ToString("yyyy-MM-dd");
            model.OperateTime = DateTime.Now.ToString("HH:mm:ss");
            model.UserName = userName;
            model.UploadState = 0;
            model.SubfieldID = "";
            model.PBXBrand = "";
            model.PBXModel = "";
            model.RealName = trueName;
            model.OperateType = content + "--" + lyENUM.ToString();
            string strReturn = string.Empty;
            new OperaterecordlogManager().Add(model, out strReturn);
        }
        /// <summary>
        /// Same steps again, taking a GJDXENUM value.
        /// </summary>
        public void AddMethod(string userName, string trueName, string content, GJDXENUM gJDXENUM)//当前操作记录到数据库 2015-09-24
        {
            var model = new Operaterecordlog();
            model.OperateDate = DateTime.Now.ToString("yyyy-MM-dd");
            model.OperateTime = DateTime.Now.ToString("HH:mm:ss");
            model.UserName = userName;
            model.UploadState = 0;
            model.SubfieldID = "";
            model.PBXBrand = "";
            model.PBXModel = "";
            model.RealName = trueName;
            model.OperateType = content + "--" + gJDXENUM.ToString();
            string strReturn = string.Empty;
            new OperaterecordlogManager().Add(model, out strReturn);
        }
        #region Exists 验证数据是否已存在 20130912

        /// <summary>
        /// 验证数据是否已存在
        /// </summary>
        /// <param name="OperateRecordID">主键值</param>
        /// <returns>true:存在/false不存在</returns>
        public bool Exists(int OperateRecordID)
        {
            return dal.Exists(OperateRecordID);
        }
        #endregion

        #region Add 添加一条数据 20130912

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>返回主键</returns>
        public int Add(Operaterecordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            // The out message is the one the data layer writes.
            return dal.Add(model, out strReturn);
        }
        #endregion

        #region Update 更新一条数据 20130912

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">对应实体</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Update(Operaterecordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// Changes only the content of the record with OperateRecordID, whereas Update writes the
        /// whole model. The out message comes from the data layer.
        /// </summary>
        public int Update_Content(int OperateRecordID, string Content, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update_Content(OperateRecordID,Content,out strReturn);
        }
        #endregion

        #region Delete 删除一条数据 20130912

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回消息</param>
        /// <returns>执行结果，大于0成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // condition is passed on as raw text, so the caller's string alone sets which log rows
            // are removed.
            return dal.Delete(condition, out strReturn);
        }
        #endregion

        #region GetModel 返回一个实体对象 20130912

        /// <summary>
        /// 返回一个实体对象
        /// </summary>
        /// <param name="OperateRecordID">主键值</param>
        /// <returns>实体</returns>
        public Operaterecordlog GetModel(int OperateRecordID)
        {
            return dal.GetModel(OperateRecordID);
        }
        #endregion

        #region GetObject 查询某一个列 20130912

        /// <summary>
        /// 返回某一个字段值
        /// </summary>
        /// <param name="filedName">字段名 示例："COUNT(*)"</param>
        /// <param name="condition">条件 示例："aa='bb'"</param>
        /// <returns>结果对象</returns>
        public object GetObject(string filedName, string condition)
        {
            // filedName may be an aggregate such as COUNT(*) per the summary. The result comes
            // back as object for the caller to convert.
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

        #region GetDataTable 返回一个DataTable 20130912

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
        public List<Operaterecordlog> GetModelList(string strWhere)
        {
            // Same query as GetDataTable, turned into models by DataTableToList, which also
            // accepts a null result.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        #endregion

        #region DataTableToList

        /// <summary>
        /// 转换
        /// </summary>
        public List<Operaterecordlog> DataTableToList(DataTable dt)
        {
            var modelList = new List<Operaterecordlog>();
            // A null table returns an empty list here instead of throwing, and an empty table does
            // the same.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Operaterecordlog operaterecordlog;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        operaterecordlog = new Operaterecordlog();
                        // A DBNull key leaves OperateRecordID at its default. Non-empty text must
                        // be an integer, or int.Parse throws FormatException.
                        if (dt.Rows[n]["OperateRecordID"].ToString() != "")
                        {
                            operaterecordlog.OperateRecordID = int.Parse(dt.Rows[n]["OperateRecordID"].ToString());
                        }
                        // These six text columns are copied without checks. DBNull becomes "", and
                        // each column must exist in dt, or indexing throws ArgumentException.
                        operaterecordlog.OperateDate = dt.Rows[n]["OperateDate"].ToString();
                        operaterecordlog.OperateTime = dt.Rows[n]["OperateTime"].ToString();
                        operaterecordlog.OperateType = dt.Rows[n]["OperateType"].ToString();
                        operaterecordlog.UserName = dt.Rows[n]["UserName"].ToString();
                        operaterecordlog.RealName = dt.Rows[n]["RealName"].ToString();
                        operaterecordlog.Content = dt.Rows[n]["Content"].ToString();
                        // UploadState and the four columns after it are always read, with no test
                        // that the column exists, so dt must contain them. Empty cells leave the
                        // defaults, and UploadState must be integer text when it is present.
                        if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                        {
                            operaterecordlog.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                        }
                        if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                        {
                            operaterecordlog.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                        }
                        if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                        {
                            operaterecordlog.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                        }
                        if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                        {
                            operaterecordlog.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                        }
                        if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                        {
                            operaterecordlog.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                        }
                        // Every row produces a model, including rows whose optional cells are all
                        // empty.
                        modelList.Add(operaterecordlog);
                    }
                }
            }
            return modelList;
        }
        #endregion

        #region PageSelect 分页数据 20130912

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="PageIndex">当前条目</param>
        /// <param name="PageSize">每页显示</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging values pass through unchanged to the data layer.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        #endregion

        #region SelectCount 获取数据集合条数 20130912

        /// <summary>
        /// 获取数据集合条数
        /// </summary>
        /// <param name="Where">查询条件（不需要带where字符串)</param>
        /// <returns>集合条数</returns>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        /// <summary>
        /// Takes a raw SET clause and a raw condition and forwards both. Which rows change, and how
        /// many, depends entirely on the text supplied; the return value is the data layer's.
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {
            return dal.UpdateContent(Set, Where);
        }
        #endregion
        #endregion  OperaterecordlogManager Member
    }
}
