/*
 * Business-layer access to billing-device records through an IUsingpbxService created by the
 * data-access factory. Most methods pass their arguments through, but AddUsingPbx runs a delete
 * before its insert and converts the outcome into a status message. DataTableToList maps each row
 * to a Usingpbx and also loads the matching CommonPbxParam through a CommonpbxparamManager, so
 * building a list costs one extra lookup per row.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 计费设备管理
    /// </summary>
    
    public class UsingpbxManager
    {
        private readonly IUsingpbxService dal = DataAccess.DALFactory.FactoryClass.CreateDataAccess("UsingpbxService") as IUsingpbxService;

        public UsingpbxManager()
        { }
        #region  基本方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int UsingPbxID)
        {
            return dal.Exists(UsingPbxID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Usingpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// Saves a device in two steps, a delete and then an insert, and reports the outcome both
        /// as the return value and as strReturn.
        /// </summary>
        public int AddUsingPbx(Usingpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            // The delete runs with an empty condition; any nonzero result stops the save,
            // returning -1 with the failure message before the insert is attempted.
            int resultDelete = dal.Delete("",out strReturn);
            if (resultDelete != 0)
            {
                strReturn = "保存失败";
                return -1;
            }
            // strReturn is overwritten by the insert call; only a positive result replaces it with
            // the success text, so on zero or negative results the caller gets the data layer's
            // message.
            int result = dal.AddUsingPbx(model, out strReturn);
            if (result > 0)
            {
                strReturn = "保存成功";
            }
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Usingpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Usingpbx GetModel(int UsingPbxID)
        {

            return dal.GetModel(UsingPbxID);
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
        public List<Usingpbx> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 把DataTable数据转为List
        /// </summary>
        public List<Usingpbx> DataTableToList(DataTable dt)
        {
            List<Usingpbx> modelList = new List<Usingpbx>();
            // A null table yields an empty list instead of an exception.
            if (dt!=null)
            {
                int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                // One manager instance is reused for the parameter lookups of every row.
                CommonpbxparamManager commonpbxMan = new CommonpbxparamManager();
                Usingpbx model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Usingpbx();
                    if (dt.Rows[n]["UsingPbxID"].ToString() != "")
                    {
                        model.UsingPbxID = int.Parse(dt.Rows[n]["UsingPbxID"].ToString());
                    }
                    model.Brand = dt.Rows[n]["Brand"].ToString();
                    model.Mode = dt.Rows[n]["Mode"].ToString();
                    model.CommunName = dt.Rows[n]["CommunName"].ToString();
                    model.CommunDll = dt.Rows[n]["CommunDll"].ToString();
                    model.CommunParam = dt.Rows[n]["CommunParam"].ToString();
                    model.PbxDll = dt.Rows[n]["PbxDll"].ToString();
                    model.PbxParam = dt.Rows[n]["PbxParam"].ToString();

                    // "0" maps to false and any other integer to true, so "2" becomes true; an
                    // empty value (NULL) leaves PbxState unset.
                    if (dt.Rows[n]["PbxState"].ToString() != "")
                    {
                        if (int.Parse(dt.Rows[n]["PbxState"].ToString()) == 0)
                        {
                            model.PbxState = false;
                        }
                        else
                        {
                            model.PbxState = true;
                        }
                    }

                    int paramID = 0;
                    // A PbxParam that does not parse, such as "abc" or "", leaves paramID at 0,
                    // and GetModel is still called with 0; "7" looks up parameter 7.
                    int.TryParse(model.PbxParam ,out paramID);
                    model.CommonPbxParam = commonpbxMan.GetModel(paramID);

                    // A NULL column value arrives as DBNull, which is not null, so it passes this
                    // check and is stored as "".
                    if (dt.Rows[n]["PBXNAME"]!=null)
                    {
                        model.PBXNAME = dt.Rows[n]["PBXNAME"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            }
            
            return modelList;
        }

        #endregion  基本方法
        
    }
}
