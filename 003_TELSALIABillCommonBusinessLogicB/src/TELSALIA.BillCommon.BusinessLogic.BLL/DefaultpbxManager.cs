/*
 * Default PBX records are read and written through an IDefaultpbxService that FactoryClass creates
 * by name. Rows come back as Defaultpbx models. There are two list paths. The plain one converts
 * each row's id, brand, mode, parameter id and common flag. The other also takes a caller-supplied
 * list of Commonpbxparam and attaches to each model the entry whose CommonPbxParamID equals that
 * model's PbxParamID. Both paths fetch the same table with GetDataTable before converting.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 业务逻辑类 Defaultpbx 的摘要说明。
    /// </summary>
    public class DefaultpbxManager
    {
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IDefaultpbxService.
        /// </summary>
        private readonly IDefaultpbxService dal = (IDefaultpbxService)FactoryClass.CreateDataAccess("DefaultpbxService");
        public DefaultpbxManager()
        { }

        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DefaultPbxID)
        {
            return dal.Exists(DefaultPbxID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Defaultpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Defaultpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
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
        public Defaultpbx GetModel(int DefaultPbxID)
        {
            // The id is forwarded to the data layer's GetModel.
            return dal.GetModel(DefaultPbxID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Defaultpbx GetPbxById(int DefaultPbxID)
        {
            // The same id is forwarded to a separate data-layer method, GetPbxById, so the two
            // lookups can return differently built models.
            return dal.GetPbxById(DefaultPbxID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Defaultpbx> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // An empty table gives an empty list.
            return DataTableToList(dt);
        }

        /// <summary>
        ///得到中继线参数以及话单制式
        /// </summary>
        public List<Defaultpbx> GetModelList(string strWhere,List<Commonpbxparam> Commonpbxparams)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // The parameter list must be non-null whenever the table has rows, because the second
            // DataTableToList calls Find on it for every row.
            return DataTableToList(dt, Commonpbxparams);
        }

        #region Extension Method

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Defaultpbx> DataTableToList(DataTable dt)
        {
            List<Defaultpbx> modelList = new List<Defaultpbx>();
            int rowsCount = dt.Rows.Count;
            // With no rows, the loop is skipped and an empty list is returned.
            if (rowsCount > 0)
            {
                Defaultpbx model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Defaultpbx();
                    if (dt.Rows[n]["DefaultPbxID"].ToString() != "")
                    {
                        // Empty and NULL cells are skipped. Text such as "4" becomes 4, and
                        // non-numeric text makes int.Parse throw.
                        model.DefaultPbxID = int.Parse(dt.Rows[n]["DefaultPbxID"].ToString());
                    }
                    model.Brand = dt.Rows[n]["Brand"].ToString();
                    model.Mode = dt.Rows[n]["Mode"].ToString();
                    if (dt.Rows[n]["PbxParamID"].ToString() != "")
                    {
                        // PbxParamID is the key the parameter-aware conversion uses to find the
                        // matching Commonpbxparam.
                        model.PbxParamID = int.Parse(dt.Rows[n]["PbxParamID"].ToString());
                    }
                    if (dt.Rows[n]["IsCommon"].ToString() != "")
                    {
                        // IsCommon is parsed as a plain integer with no mapping.
                        model.IsCommon = int.Parse(dt.Rows[n]["IsCommon"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Defaultpbx> DataTableToList(DataTable dt,List<Commonpbxparam> Commonpbxparams)
        {
            List<Defaultpbx> modelList = new List<Defaultpbx>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Defaultpbx model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Defaultpbx();
                    if (dt.Rows[n]["DefaultPbxID"].ToString() != "")
                    {
                        model.DefaultPbxID = int.Parse(dt.Rows[n]["DefaultPbxID"].ToString());
                    }
                    model.Brand = dt.Rows[n]["Brand"].ToString();
                    model.Mode = dt.Rows[n]["Mode"].ToString();
                    // PbxParamID must be set before the lookup below. An empty cell leaves the
                    // value a new Defaultpbx holds, and the lookup then searches for that value.
                    if (dt.Rows[n]["PbxParamID"].ToString() != "")
                    {
                        model.PbxParamID = int.Parse(dt.Rows[n]["PbxParamID"].ToString());
                    }
                    if (dt.Rows[n]["IsCommon"].ToString() != "")
                    {
                        model.IsCommon = int.Parse(dt.Rows[n]["IsCommon"].ToString());
                    }

                    // List.Find runs right away, so the lambda sees this iteration's model. It
                    // returns the first entry with a matching CommonPbxParamID, or null if none
                    // matches. For example, with PbxParamID 5 and entries with ids 3 and 5, the
                    // one with id 5 is attached.
                    model.CommonPbxParam = Commonpbxparams.Find(c => c.CommonPbxParamID == model.PbxParamID);

                    // The model is added whether or not a parameter entry was found.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion
        #endregion  BasicMethod
    }
}
