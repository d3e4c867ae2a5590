/*
 * Passes Voicemail writes, raw table queries and paged reads straight to a data-access object from
 * the factory. It also converts query tables into Voicemail models. GetModelList fetches through
 * the data layer and maps each row, parsing the identifier as an integer and the date-like columns
 * as DateTime values. getDataTable returns the same table without mapping. Paging uses PageSelect
 * for one page of rows and SelectCount for the figure the data layer computes from the same
 * condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	///	对象实体类 Voicemail 。
	/// </summary>
	public class VoicemailManager
	{
		/// <summary>
		/// One data-access object is built per manager, when the manager is constructed.
		/// </summary>
		private readonly  IVoicemailService dal =(IVoicemailService)  FactoryClass.CreateDataAccess("VoicemailService");
		public VoicemailManager()
		{}

		#region   成员方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn)
		{
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn)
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
            return dal.Delete(condition,out strReturn);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<TELSALIA.BillCommon.Models.DataModel.Voicemail> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable getDataTable(string strWhere)
        {
            // Returns whatever table the data layer gives, unmapped.
            DataTable ds = dal.GetDataTable(strWhere);
            return ds;
        }

		/// <summary>
		/// 数据表对象转成实体列表
		/// </summary>

		public List<TELSALIA.BillCommon.Models.DataModel.Voicemail> DataTableToList(DataTable dt)
		{
			List<TELSALIA.BillCommon.Models.DataModel.Voicemail> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Voicemail>();
			// A null table or one with zero rows yields an empty list.
			if (dt != null)
			{
				int rowsCount = dt.Rows.Count; 
                            if (rowsCount > 0)
                            {
                                CommonpbxparamManager pbxManager = new CommonpbxparamManager();
                                Voicemail model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Voicemail();
                    if (dt.Rows[n]["VoicemailID"] != null && dt.Rows[n]["VoicemailID"].ToString() != "")
					{
						model.VoicemailID= int.Parse(dt.Rows[n]["VoicemailID"].ToString());
					}
                    // Date columns go through DateTime.Parse on their text form, which uses the
                    // current culture. Cell text that does not parse in that culture throws
                    // FormatException, and empty cells leave the field at its default.
                    if (dt.Rows[n]["VoiceDate"] != null && dt.Rows[n]["VoiceDate"].ToString() != "")
					{
						model.VoiceDate= DateTime.Parse(dt.Rows[n]["VoiceDate"].ToString());
					}
                    if (dt.Rows[n]["VoiceDuration"] != null && dt.Rows[n]["VoiceDuration"].ToString() != "")
					{
                        // VoiceDuration is parsed as a DateTime like the other date columns, so
                        // its cell must hold date-time text.
                        model.VoiceDuration = DateTime.Parse(dt.Rows[n]["VoiceDuration"].ToString());
					}
					// Plain text columns turn a null cell into an empty string.
					model.CallNumber= dt.Rows[n]["CallNumber"].ToString();
					model.ExtensionNum= dt.Rows[n]["ExtensionNum"].ToString();
					model.EmployeeName= dt.Rows[n]["EmployeeName"].ToString();
                    if (dt.Rows[n]["CheckInDate"] != null && dt.Rows[n]["CheckInDate"].ToString() != "")
                    {
                        model.CheckInDate = DateTime.Parse(dt.Rows[n]["CheckInDate"].ToString());
                    }
					model.RoomState= dt.Rows[n]["RoomState"].ToString();
					model.ReservedFile= dt.Rows[n]["ReservedFile"].ToString();
                    model.ListenStatus = dt.Rows[n]["ListenStatus"].ToString();

					modelList.Add(model);
				}
                            }
			}
			return modelList;
		}

        #region   分页模块
        /// <summary>
        ///  自定义方法：分页显示数据
        /// </summary>
        /// <param name="PageIndex">页面索引 ，从0开始，第0页表示第1页，第1页表示第2页....</param>
        /// <param name="PageSize">页面大小</param>
        /// <param name="Where">查询条件 （SQL语句的where 如：where id=10）</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // All paging arithmetic happens in the data layer; this method passes the three
            // arguments through.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        /// <summary>
        /// 自定义方法：计算分页后，一共有多少页
        /// </summary>
        /// <param name="Where">查询条件 （SQL语句的where 如：where id=10）</param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            // Returns the data layer's figure for the given condition. Use the same Where as in
            // PageSelect so the count and the pages describe one row set.
            return dal.SelectCount(Where);
        }
        #endregion

        #endregion  成员方法
	}
}
