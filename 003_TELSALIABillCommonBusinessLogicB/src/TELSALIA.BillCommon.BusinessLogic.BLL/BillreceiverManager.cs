/*
 * Bill-receiver records are read and written through an IBillreceiverService that FactoryClass
 * creates by name. Each call is forwarded unchanged. GetModelList fetches a table and
 * DataTableToList turns every row into a Billreceiver, parsing the id, admin and bill-type columns
 * as integers and copying the e-mail text.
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
	/// 业务逻辑类 Billreceiver 的摘要说明。
	/// </summary>
	public class BillreceiverManager
	{
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IBillreceiverService.
        /// </summary>
        private readonly IBillreceiverService dal = (IBillreceiverService)FactoryClass.CreateDataAccess("BillreceiverService");
        public BillreceiverManager()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BillReceiverID)
        {
            return dal.Exists(BillReceiverID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Billreceiver model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billreceiver model, out string strReturn)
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
        public Billreceiver GetModel(int billType)
        {
            // The integer named billType is the lookup key and is forwarded unchanged to the data
            // layer.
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
        public List<Billreceiver> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // An empty table gives an empty list.
            return DataTableToList(dt);
        }      

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Billreceiver> DataTableToList(DataTable dt)
        {
            List<Billreceiver> modelList = new List<Billreceiver>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Billreceiver model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Billreceiver();
                    if (dt.Rows[n]["BillReceiverID"].ToString() != "")
                    {
                        // DBNull and empty cells are skipped. Text such as "12" becomes 12, and
                        // other text makes int.Parse throw.
                        model.BillReceiverID = int.Parse(dt.Rows[n]["BillReceiverID"].ToString());
                    }
                    if (dt.Rows[n]["AdminID"].ToString() != "")
                    {
                        // AdminID is parsed the same way, so a NULL admin cell leaves the model's
                        // AdminID as constructed.
                        model.AdminID = int.Parse(dt.Rows[n]["AdminID"].ToString());
                    }
                    // OtherEmail is copied as text, and a NULL cell becomes an empty string.
                    model.OtherEmail = dt.Rows[n]["OtherEmail"].ToString();
                    if (dt.Rows[n]["BillType"].ToString() != "")
                    {
                        // BillType is read from each row, so a receiver list can mix several bill
                        // types.
                        model.BillType = int.Parse(dt.Rows[n]["BillType"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
