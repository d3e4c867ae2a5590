/*
 * Passes import-record operations straight to the data-access service obtained from the factory:
 * existence checks, inserts, updates, deletes, single-field lookups and table queries.
 * DataTableToList turns a result table into Importrecord objects. It parses the ID, import state,
 * call direction and call date, and copies the remaining columns as text. The start, end and
 * duration columns stay strings at this level.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{

    /// <summary>
    /// 导入记录表
    /// </summary>
    public class ImportrecordManager
    {
        /// <summary>
        /// The factory is called with "ImportrecordService" once per manager instance. The cast
        /// requires the result to implement IImportrecordService.
        /// </summary>
        private readonly IImportrecordService dal = (IImportrecordService)FactoryClass.CreateDataAccess("ImportrecordService");


        public ImportrecordManager()
        { }


        #region  成员方法
        /// <summary >
        ///  是否存在该记录
        /// </summary >
        /// <param name="ImportRecordID">ImportRecordID</param>
        public bool Exists(int ImportRecordID)
        {
            return dal.Exists(ImportRecordID);
        }

        /// <summary >
        ///  增加一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Add(Importrecord model, out string strReturn)
        {
            // The caller sees whatever the data layer assigns to strReturn, since it is forwarded
            // as an out argument.
            strReturn = string.Empty;

            return dal.Add(model, out strReturn);
        }

        /// <summary >
        ///  更新一条数据
        /// </summary >
        /// <param name="model">实体类</param>
        public int Update(Importrecord model, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Update(model, out strReturn);
        }

        /// <summary >
        /// 根据条件删除数据
        /// </summary >
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            return dal.Delete(condition, out strReturn);
        }

        /// <summary >
        ///  得到一个对象实体
        /// </summary >
        /// <param name="ImportRecordID">ImportRecordID</param>
        public Importrecord GetModel(int ImportRecordID)
        {
            return dal.GetModel(ImportRecordID);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // The field expression and condition are forwarded as given. The value comes back as
            // an object for the caller to convert.
            return dal.GetObject(filedName, condition);
        }

        /// <summary >
        /// 获得数据某个字段对象
        /// </summary >
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }

        /// <summary >
        /// 获得数据列表
        /// </summary >
        /// <param name="strWhere">WHERE</param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary >
        /// 获得数据列表
        /// </summary >
        /// <param name="strWhere">WHERE</param>
        /// <returns></returns>
        public List<Importrecord> GetModelList(string strWhere)
        {
            // Conversion goes through DataTableToList, which reads dt.Rows directly, so this path
            // needs the data layer to return a table.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary >
        /// 数据表转实体类集合
        /// </summary >
        public List<Importrecord> DataTableToList(DataTable dt)
        {
            // The table must not be null, because Rows is read without a check. A table with no
            // rows yields an empty list.
            List<Importrecord> modelList = new List<Importrecord>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Importrecord model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Importrecord();

                    // A database null reads as "" through ToString, so the check keeps the default
                    // instead of parsing an empty string. Non-numeric text still throws.
                    if (dt.Rows[n]["ImportRecordID"].ToString() != "")
                    {
                        model.ImportRecordID = int.Parse(dt.Rows[n]["ImportRecordID"].ToString());
                    }
                    // CarryPassword is copied as plain text like the other string columns,
                    // becoming an empty string for a database null.
                    model.CarryPassword = dt.Rows[n]["CarryPassword"].ToString();
                    if (dt.Rows[n]["ImportState"].ToString() != "")
                    {
                        model.ImportState = int.Parse(dt.Rows[n]["ImportState"].ToString());
                    }
                    model.ErrorInfo = dt.Rows[n]["ErrorInfo"].ToString();
                    model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                    if (dt.Rows[n]["CallDate"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so the stored date text must be
                        // in a format that culture accepts.
                        model.CallDate = DateTime.Parse(dt.Rows[n]["CallDate"].ToString());
                    }
                    if (dt.Rows[n]["StartTime"].ToString() != "")
                    {
                        // StartTime, EndTime and CallDuration are kept as strings, so their text
                        // passes through with no format check. The empty test only leaves the
                        // default in place for empty cells.
                        model.StartTime = dt.Rows[n]["StartTime"].ToString();
                    }
                    if (dt.Rows[n]["EndTime"].ToString() != "")
                    {
                        model.EndTime = dt.Rows[n]["EndTime"].ToString();
                    }
                    if (dt.Rows[n]["CallDuration"].ToString() != "")
                    {
                        model.CallDuration = dt.Rows[n]["CallDuration"].ToString();
                    }
                    model.TrunkNum = dt.Rows[n]["TrunkNum"].ToString();
                    if (dt.Rows[n]["CallDirection"].ToString() != "")
                    {
                        model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString());
                    }
                    model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                    // A parse failure in any row throws out of the loop, so the caller gets no
                    // partial list.
                    modelList.Add(model);
                }
            }
            return modelList;
        }


        #endregion  成员方法
    }
}
