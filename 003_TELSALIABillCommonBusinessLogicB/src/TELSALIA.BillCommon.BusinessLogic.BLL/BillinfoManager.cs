/*
 * Bill-info records are read and written through an IBillinfoService that FactoryClass creates by
 * name. Rows come back as Billinfo models. Add returns nothing here, so its outcome reaches
 * callers only through strReturn. GetModelList differs from its siblings in that it checks the
 * fetched table for null before converting it. DataTableToList maps the flag columns to integers
 * and copies the subject and body text.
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
	/// 业务逻辑类 Billinfo 的摘要说明。
	/// </summary>
	public class BillinfoManager
	{
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IBillinfoService.
        /// </summary>
        private readonly IBillinfoService dal = (IBillinfoService)FactoryClass.CreateDataAccess("BillinfoService");
        public BillinfoManager()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
            return dal.Exists();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Billinfo model, out string strReturn)
        {
            strReturn = string.Empty;
            // Any result of the data-layer call is not passed on, so callers must read strReturn
            // to learn the outcome.
            dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billinfo model, out string strReturn)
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
        public Billinfo GetModel(int billType)
        {
            // The bill-type value is the lookup key and is forwarded unchanged.
            return dal.GetModel(billType);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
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
        public List<Billinfo> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // A null table gives an empty list instead of reaching DataTableToList, which reads
            // dt.Rows and would throw NullReferenceException on null.
            if (dt != null)
            {
                return DataTableToList(dt);
            }
            else
            {
                return new List<Billinfo>();
            }
        }       

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Billinfo> DataTableToList(DataTable dt)
        {
            List<Billinfo> modelList = new List<Billinfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Billinfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Billinfo();
                    if (dt.Rows[n]["BillType"].ToString() != "")
                    {
                        // Empty or NULL cells are skipped, leaving BillType as the new model holds
                        // it. Text such as "2" becomes 2.
                        model.BillType = int.Parse(dt.Rows[n]["BillType"].ToString());
                    }
                    if (dt.Rows[n]["IsStart"].ToString() != "")
                    {
                        model.IsStart = int.Parse(dt.Rows[n]["IsStart"].ToString());
                    }
                    if (dt.Rows[n]["IsAdminReceive"].ToString() != "")
                    {
                        // Each flag column is parsed as a plain integer with no mapping, so "0"
                        // becomes 0 and "1" becomes 1.
                        model.IsAdminReceive = int.Parse(dt.Rows[n]["IsAdminReceive"].ToString());
                    }
                    if (dt.Rows[n]["IsOtherReceive"].ToString() != "")
                    {
                        model.IsOtherReceive = int.Parse(dt.Rows[n]["IsOtherReceive"].ToString());
                    }
                    // Subject and Content are copied as text, and NULL becomes an empty string.
                    model.Subject = dt.Rows[n]["Subject"].ToString();
                    model.Content = dt.Rows[n]["Content"].ToString();
                    if (dt.Rows[n]["IsSendAffix"].ToString() != "")
                    {
                        // Non-numeric text in IsSendAffix makes int.Parse throw and stops the
                        // conversion of every remaining row.
                        model.IsSendAffix = int.Parse(dt.Rows[n]["IsSendAffix"].ToString());
                    }

                    // Models are appended in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
