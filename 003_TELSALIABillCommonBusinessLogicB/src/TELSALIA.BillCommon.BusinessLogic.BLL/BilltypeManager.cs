/*
 * Gives access to the report-type and detail-type settings row through the BilltypeService data
 * access. Exists looks for a row that matches nine integer values. GetModel takes no key and
 * returns whichever row dal selects. DataTableToList maps ten integer columns into Billtype
 * objects, LocalCallIn among them.
 */
using System.Collections.Generic;
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 报表类型，详单类型
    /// </summary>
    public class BilltypeManager
    {
        private readonly IBilltypeService dal = FactoryClass.CreateDataAccess("BilltypeService") as IBilltypeService;

        public BilltypeManager()
        { }
        #region  基本方法

        /// <summary>
        /// 检查是否已经存在该LocalCalls
        /// </summary>
        public bool Exists(int LocalCalls, int InternalLong, int HMTLong, int InternationalLong, int IPLong, int LocalVoice, int LocalInternet, int Other, int BillType)
        {
            // The nine arguments go to dal in the same order; LocalCallIn, which the mapper reads,
            // is not part of this check.
            return dal.Exists(LocalCalls, InternalLong, HMTLong, InternationalLong, IPLong, LocalVoice, LocalInternet, Other, BillType);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Billtype model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billtype model, out string strReturn)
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
        public Billtype GetModel()
        {
            // No filter or key is passed, so dal alone decides which row is returned.
            return dal.GetModel();
        }

        /// <summary>
        /// 获得报表类型，详单类型信息数据表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Billtype> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将获得的信息转为报表类型，详单类型实体数组
        /// </summary>
        public List<Billtype> DataTableToList(DataTable dt)
        {
            List<Billtype> modelList = new List<Billtype>();
            // Precondition: dt is not null. A null table throws NullReferenceException, while an
            // empty one gives an empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Billtype model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Billtype();
                    // Each of the ten columns must exist in the table. An empty cell leaves the
                    // int at its default, and non-integer text makes int.Parse throw
                    // FormatException: "1" sets the value to 1, while "1.5" fails.
                    if (dt.Rows[n]["LocalCalls"].ToString() != "")
                    {
                        model.LocalCalls = int.Parse(dt.Rows[n]["LocalCalls"].ToString());
                    }
                    if (dt.Rows[n]["InternalLong"].ToString() != "")
                    {
                        model.InternalLong = int.Parse(dt.Rows[n]["InternalLong"].ToString());
                    }
                    if (dt.Rows[n]["HMTLong"].ToString() != "")
                    {
                        model.HMTLong = int.Parse(dt.Rows[n]["HMTLong"].ToString());
                    }
                    if (dt.Rows[n]["InternationalLong"].ToString() != "")
                    {
                        model.InternationalLong = int.Parse(dt.Rows[n]["InternationalLong"].ToString());
                    }
                    if (dt.Rows[n]["IPLong"].ToString() != "")
                    {
                        model.IPLong = int.Parse(dt.Rows[n]["IPLong"].ToString());
                    }
                    if (dt.Rows[n]["LocalVoice"].ToString() != "")
                    {
                        model.LocalVoice = int.Parse(dt.Rows[n]["LocalVoice"].ToString());
                    }
                    if (dt.Rows[n]["LocalInternet"].ToString() != "")
                    {
                        model.LocalInternet = int.Parse(dt.Rows[n]["LocalInternet"].ToString());
                    }
                    if (dt.Rows[n]["Other"].ToString() != "")
                    {
                        model.Other = int.Parse(dt.Rows[n]["Other"].ToString());
                    }
                    if (dt.Rows[n]["BillType"].ToString() != "")
                    {
                        model.BillType = int.Parse(dt.Rows[n]["BillType"].ToString());
                    }
                    if (dt.Rows[n]["LocalCallIn"].ToString() != "")
                    {
                        model.LocalCallIn = int.Parse(dt.Rows[n]["LocalCallIn"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion
    }
}
