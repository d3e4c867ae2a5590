/*
 * Business-layer manager for daily per-number call statistics. Most methods forward straight to an
 * ICallnumdayrecordService obtained from FactoryClass and return its results unchanged. The only
 * logic of its own is DataTableToList, which turns rows from the data layer into Callnumdayrecord
 * objects; GetModelList chains GetDataTable and that conversion. The data-access object is built
 * when the manager is constructed, so all calls on one instance share it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{

	/// <summary>
	/// 每日话费记录表
	/// </summary>
	public class CallnumdayrecordManager   
	{
        /// <summary>
        /// Created by key during construction; the cast throws InvalidCastException if the factory
        /// returns an object that does not implement ICallnumdayrecordService.
        /// </summary>
        private readonly ICallnumdayrecordService dal = (ICallnumdayrecordService)FactoryClass.CreateDataAccess("CallnumdayrecordService");
		public CallnumdayrecordManager()
		{	}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="CallNumDayRecordID"></param>
        /// <returns></returns>
        public bool Exists(int CallNumDayRecordID)
        {
            return dal.Exists(CallNumDayRecordID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Add(Callnumdayrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            // The caller receives whatever message the data layer writes, since dal.Add takes
            // strReturn as an out argument and must assign it.
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(Callnumdayrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // Deletes by a condition string passed through unchanged, not by record ID.
            return dal.Delete(condition, out strReturn);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Callnumdayrecord GetModel(int CallNumDayRecordID)
        {            
            return dal.GetModel(CallNumDayRecordID);
        }
        /// <summary>
        /// 数据库里所有该列数据的连接的字符串
        /// </summary>
        /// <param name="filedName">表的列名</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // Column name and condition are forwarded unchanged; the type of the returned object
            // depends on the data layer.
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 数据库里所有该列数据的连接的字符串
        /// </summary>
        /// <param name="filedName">表的列名</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition,orderField);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获取拨打话费
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetCallOutColucation(string condition)
        {
            return dal.GetCallOutColucation(condition);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Callnumdayrecord> GetModelList(string strWhere)
        {
            // Same rows as GetDataTable(strWhere), converted to objects.
            DataTable dt = dal.GetDataTable(strWhere);    
            return DataTableToList(dt);        
        }
        public List<Callnumdayrecord> DataTableToList(DataTable dt)
        {
            // The list is returned even when dt is null or has no rows, so callers get an empty
            // list, never null.
            List<Callnumdayrecord> modelList = new List<Callnumdayrecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Callnumdayrecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Callnumdayrecord();
                        // Each numeric and date column is assigned only when its text is
                        // non-empty. A database null converts to "" through DBNull.ToString, so
                        // the property keeps its default (0, 0m or DateTime.MinValue). For
                        // example, a row with CallCount 5 and a null CallCharge yields CallCount 5
                        // and CallCharge 0. Non-numeric text makes the Parse calls throw
                        // FormatException, and a missing column makes the row indexer throw
                        // ArgumentException.
                        if (dt.Rows[n]["CallNumDayRecordID"].ToString() != "")
                        {
                            model.CallNumDayRecordID = int.Parse(dt.Rows[n]["CallNumDayRecordID"].ToString());
                        }
                        // Assigned without a check, so a null CallNumber becomes an empty string
                        // rather than null.
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        if (dt.Rows[n]["CallCount"].ToString() != "")
                        {
                            model.CallCount = int.Parse(dt.Rows[n]["CallCount"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            model.CallDuration = int.Parse(dt.Rows[n]["CallDuration"].ToString());
                        }
                        if (dt.Rows[n]["CallCharge"].ToString() != "")
                        {
                            // decimal.Parse uses the current culture, so the text must match that
                            // culture's number format.
                            model.CallCharge = decimal.Parse(dt.Rows[n]["CallCharge"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString());
                        }
                        if (dt.Rows[n]["RecordDate"].ToString() != "")
                        {
                            // DateTime.Parse also reads with the current culture's date format and
                            // throws FormatException on text it cannot read.
                            model.RecordDate = DateTime.Parse(dt.Rows[n]["RecordDate"].ToString());
                        }

                        // The last five columns are read only when UploadState exists. Tables
                        // without it give objects with UploadState 0 and null branch and PBX
                        // strings. If UploadState exists but any of the other four columns does
                        // not, the row indexer throws ArgumentException.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            // The DataRow indexer returns DBNull.Value rather than null for
                            // database nulls, so the empty-string test is what skips them.
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
                                model.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                            }
                            if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                            {
                                model.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                            }
                            if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                            {
                                model.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                            }
                            if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                            {
                                model.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                            }
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获取按年月日时统计的数据业务层
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTableComeAndGoBLL(string condition)
        {
            return dal.GetDataTableComeAndGo(condition);
        }

       /// <summary>
        /// 获取按年月日时统计的数据业务层;新的業務邏輯
       /// </summary>
       /// <param name="condition"></param>
       /// <returns></returns>
        public DataTable GetDataTableComeAndGoBLL_New(string condition)
        {
            // Differs from GetDataTableComeAndGoBLL only in calling GetDataTableComeAndGo_New on
            // the data layer.
            return dal.GetDataTableComeAndGo_New(condition);
        }

        #endregion  BasicMethod
	}
}
