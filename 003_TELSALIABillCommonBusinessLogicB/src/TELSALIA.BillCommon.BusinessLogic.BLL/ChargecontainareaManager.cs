/*
 * Business-layer wrapper for records keyed by a ChargeSchemeID and TelephoneAreaID pair. Each
 * method forwards its arguments to one data-access object that is created with the manager
 * instance from a factory under the name "ChargecontainareaService". GetModelList also converts
 * the returned table into model objects through DataTableToList. No state is shared beyond that
 * data-access field, so the calls need no set order.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Chargecontainarea
	/// </summary>
	public class ChargecontainareaManager
	{
		/// <summary>
		/// Set when the manager is constructed; because of the as cast, the field is null if the
		/// factory's object does not implement IChargecontainareaService.
		/// </summary>
		private readonly TELSALIA.BillCommon.DataAccess.IDAL.IChargecontainareaService dal=TELSALIA.BillCommon.DataAccess.DALFactory.FactoryClass.CreateDataAccess("ChargecontainareaService") as TELSALIA.BillCommon.DataAccess.IDAL.IChargecontainareaService;
		public ChargecontainareaManager()
		{}

		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ChargeSchemeID,int TelephoneAreaID)
		{
			return dal.Exists(ChargeSchemeID, TelephoneAreaID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Chargecontainarea model,out string strReturn)
		{
            strReturn = string.Empty;
			return dal.Add(model,out strReturn);
		}
        public int Add(string strSql, out string strReturn) {
            strReturn = string.Empty;
            return dal.Add(strSql, out strReturn);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Chargecontainarea model,out string strReturn)
		{
            strReturn = string.Empty;
			return dal.Update(model,out strReturn);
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
		public TELSALIA.BillCommon.Models.DataModel.Chargecontainarea GetModel(int ChargeSchemeID,int TelephoneAreaID)
		{
			
			return dal.GetModel(ChargeSchemeID,TelephoneAreaID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public System.Data.DataTable GetDataTable(string strWhere)
		{
			return dal.GetDataTable(strWhere);
		}

        /// <summary>
        /// Passes the field name and condition text to the data layer unchanged; the overload below
        /// adds an ordering field.
        /// </summary>
        public object GetObject(string filedName, string condition) {
            return dal.GetObject(filedName, condition);
        }

        public object GetObject(string filedName, string condition, string orderField) {
            return dal.GetObject(filedName, condition, orderField);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Chargecontainarea> GetModelList(string strWhere)
		{
			// Runs the same query as GetDataTable, so the list holds one model per returned row.
			DataTable dt = dal.GetDataTable(strWhere);
			return DataTableToList(dt);
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
		public List<TELSALIA.BillCommon.Models.DataModel.Chargecontainarea> DataTableToList(DataTable dt)
		{
			List<TELSALIA.BillCommon.Models.DataModel.Chargecontainarea> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Chargecontainarea>();
			// A null table or one with no rows yields an empty list, never null.
			if(dt!=null)
			{
				int rowsCount=dt.Rows.Count;
				if (rowsCount > 0)
				{
					TELSALIA.BillCommon.Models.DataModel.Chargecontainarea model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new TELSALIA.BillCommon.Models.DataModel.Chargecontainarea();
						// A DBNull cell becomes an empty string, so a null or blank ID is skipped
						// and the property keeps the model's default; non-numeric text makes
						// int.Parse throw. For example, a row with ChargeSchemeID "5" and a null
						// TelephoneAreaID sets only ChargeSchemeID, to 5.
						if(dt.Rows[n]["ChargeSchemeID"].ToString()!="")
						{
							model.ChargeSchemeID=int.Parse(dt.Rows[n]["ChargeSchemeID"].ToString());
						}

						if(dt.Rows[n]["TelephoneAreaID"].ToString()!="")
						{
							model.TelephoneAreaID=int.Parse(dt.Rows[n]["TelephoneAreaID"].ToString());
						}

						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
		#endregion  ExtensionMethod
	}
}
