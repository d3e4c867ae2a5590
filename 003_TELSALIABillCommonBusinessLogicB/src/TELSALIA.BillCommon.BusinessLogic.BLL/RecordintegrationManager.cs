/*
 * Wraps a data-access object for Recordintegration records. The write and lookup methods forward
 * straight to it and pass its out message back to the caller. The list path reads a DataTable and
 * turns each row into a Recordintegration model by column name. Integer columns are parsed only
 * when their cell text is non-empty, and text columns are copied as they are. The data-access
 * object is created once per manager instance and shared by all its methods, so a manager is ready
 * to use as soon as it is constructed.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 对象实体类 Recordintegration 。
    /// </summary>
    public class RecordintegrationManager
    {
        /// <summary>
        /// Built from a factory lookup by name each time a manager is constructed. The cast throws
        /// InvalidCastException during construction if the returned object does not implement
        /// IRecordintegrationService.
        /// </summary>
        private readonly IRecordintegrationService dal = (IRecordintegrationService)FactoryClass.CreateDataAccess("RecordintegrationService");
        public RecordintegrationManager()
        { }

        #region   成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Recordintegration model, out string strReturn)
        {
            // This assignment is only a default. Passing strReturn as out to the data layer
            // requires that call to assign it, so the caller sees the data layer's value.
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Recordintegration model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 修改话单查询启动状态，只是把原（启动 开始查询）的状态更新为停止状态
        /// </summary>
        /// <returns></returns>
        public int UpdateIsStart(out string strReturn)
        {
            strReturn = string.Empty;
            // Calls the data layer's Update overload that takes no model and no condition, so
            // which rows change is decided entirely inside that call.
            return dal.Update(out strReturn);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition, out strReturn);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Recordintegration GetModel()
        {
            // No condition is passed, so the data layer chooses which record comes back.
            return dal.GetModel();
        }
        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {            
            return dal.GetObject(filedName,condition);
        }
        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition,orderField);
        }

        /// <summary>
        /// 根据条件，返回数据表对象
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.Recordintegration> GetModelList(string strWhere)
        {
            // DataTableToList handles both a null table and an empty one, so this returns an empty
            // list rather than null in either case.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 数据表对象转成实体列表
        /// </summary>
        public List<TELSALIA.BillCommon.Models.DataModel.Recordintegration> DataTableToList(DataTable dt)
        {
            List<TELSALIA.BillCommon.Models.DataModel.Recordintegration> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Recordintegration>();
            // A null table skips the loop, so the result is an empty list and never null.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Recordintegration model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Recordintegration();
                        // A database null reads back through ToString as an empty string, so this
                        // check leaves DataBaseType at its default for null or empty cells. Any
                        // other text must be a valid integer or int.Parse throws FormatException;
                        // for example "2" gives 2.
                        if (dt.Rows[n]["DataBaseType"].ToString() != "")
                        {
                            model.DataBaseType = int.Parse(dt.Rows[n]["DataBaseType"].ToString());
                        }
                        // Text columns are copied without a check, so a null cell becomes an empty
                        // string. Each named column must exist in the table, or the row indexer
                        // throws.
                        model.EndTimeField = dt.Rows[n]["EndTimeField"].ToString();
                        model.CallTimeField = dt.Rows[n]["CallTimeField"].ToString();
                        model.ExtensionNumField = dt.Rows[n]["ExtensionNumField"].ToString();
                        model.TrunkNumField = dt.Rows[n]["TrunkNumField"].ToString();
                        model.CallDirectionField = dt.Rows[n]["CallDirectionField"].ToString();
                        model.TelephoneNumberField = dt.Rows[n]["TelephoneNumberField"].ToString();
                        model.CallNumberField = dt.Rows[n]["CallNumberField"].ToString();
                        model.CalledNumberField = dt.Rows[n]["CalledNumberField"].ToString();
                        model.SavePathField = dt.Rows[n]["SavePathField"].ToString();
                        model.FileNameField = dt.Rows[n]["FileNameField"].ToString();
                        model.DataBaseAddress = dt.Rows[n]["DataBaseAddress"].ToString();
                        model.QuerySentence = dt.Rows[n]["QuerySentence"].ToString();
                        model.URLPath = dt.Rows[n]["URLPath"].ToString();
                        // TimeBoundValue is text but is assigned only when non-empty, so an empty
                        // cell keeps the model's default instead of becoming an empty string.
                        if (dt.Rows[n]["TimeBoundValue"].ToString() != "")
                        {
                            model.TimeBoundValue = dt.Rows[n]["TimeBoundValue"].ToString();
                        }
                        if (dt.Rows[n]["IsStart"].ToString() != "")
                        {
                            model.IsStart = int.Parse(dt.Rows[n]["IsStart"].ToString());
                        }
                        if (dt.Rows[n]["RelationShipType"].ToString() != "")
                        {
                            model.RelationShipType = int.Parse(dt.Rows[n]["RelationShipType"].ToString());
                        }
                        if (dt.Rows[n]["Port"].ToString() != "")
                        {
                            // For example, a Port cell of "5000" sets Port to 5000, while an empty
                            // cell leaves Port unset.
                            model.Port = int.Parse(dt.Rows[n]["Port"].ToString());
                        }
                        model.UserName = dt.Rows[n]["UserName"].ToString();
                        model.PassWord = dt.Rows[n]["PassWord"].ToString();
                        model.DataBaseName = dt.Rows[n]["DataBaseName"].ToString();
                        model.TableNameField = dt.Rows[n]["TableNameField"].ToString();
                        model.CallDateField = dt.Rows[n]["CallDateField"].ToString();
                        model.StartTimeField = dt.Rows[n]["StartTimeField"].ToString();
                        model.BrandName = dt.Rows[n]["BrandName"].ToString();
                        // Models are added in table row order, so the list keeps whatever ordering
                        // the query produced.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion  成员方法
    }
}
