/*
 * Manages telephone area records by wrapping a factory-created data-access service and keeping a
 * static in-memory dictionary of areas keyed by area code. GetTelphoneDic rebuilds that dictionary
 * from every row, reading them through GetModelList and DataTableToList. Add, Update and Delete
 * reload it whenever the data layer returns 0. The call-number and area-code lookups read only the
 * dictionary, so they find nothing until GetTelphoneDic has run. The remaining methods pass
 * straight through to the data layer.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Telephonearea
	/// </summary>
	public class TelephoneareaManager
	{
		/// <summary>
		/// The service is looked up by name through the factory; the as cast yields null if the
		/// created object does not implement ITelephoneareaService.
		/// </summary>
		private readonly ITelephoneareaService dal = FactoryClass.CreateDataAccess("TelephoneareaService") as ITelephoneareaService;

        /// <summary>
        /// Static, so every instance shares one cache; the dictionary object itself is the lock for
        /// every read and write in this class.
        /// </summary>
        public static Dictionary<string, Telephonearea> telphoneDic = new Dictionary<string, Telephonearea>();

		public TelephoneareaManager()
		{}

        public void GetTelphoneDic()
        {
            lock (telphoneDic)
            {
                // The clear and the reload happen under one lock, so lookups wait for the whole
                // rebuild instead of seeing a half-filled dictionary.
                telphoneDic.Clear();

                List<Telephonearea> res = GetModelList("");
                if (res == null)
                {
                    return;
                }

                foreach (Telephonearea model in res)
                {
                    // Copies the four fields into a fresh object so the cached entry is separate
                    // from the list item.
                    Telephonearea model1 = new Telephonearea();
                    model1.TelephoneAreaID = model.TelephoneAreaID;
                    model1.AreaCode = model.AreaCode;
                    model1.Area = model.Area;
                    model1.AreaName = model.AreaName;
                   
                    // Dictionary.Add throws ArgumentException on a repeated AreaCode; the lock is
                    // released by the exception and the dictionary keeps only the entries added
                    // before it.
                    telphoneDic.Add(model.AreaCode, model1);
                }
            }
        }

        private void AddTelphoneDic(Telephonearea model)
        {
            lock (telphoneDic)
            {
                // Throws if the area code is already a key.
                telphoneDic.Add(model.AreaCode, model);
            }

        }

        private void RemoveTelphoneDic(string[] head)
        {
            lock (telphoneDic)
            {
                for (int i = 0; i < head.Length; i++)
                {
                    string tmp = head[i];
                    // Remove on a key that is not present does nothing.
                    telphoneDic.Remove(tmp);
                }
            }
        }

        public Telephonearea GetModelByCallNum(string callNum)
        {
            lock (telphoneDic)
            {
                 // An empty number returns null here, but a null number would throw at Substring
                 // below.
                 if (callNum == "")
                   {
                       return null;
                   }
                  // Only numbers starting with "0" are matched against area codes.
                  if (callNum.Substring(0,1) != "0")
                  {
                      return null;
                  }

                if (telphoneDic.Count > 0)
                {
                    // Longest-prefix match on the first 6, then 5, 4 and 3 characters. For
                    // "0755123456" with key "0755": "075512" and "07551" miss, then "0755" hits
                    // and is returned. Numbers shorter than 6 characters always fall through to
                    // null.
                    if (callNum.Length >= 6)
                    {
                        if (telphoneDic.ContainsKey(callNum.Substring(0, 6)))
                        {
                            return telphoneDic[callNum.Substring(0, 6)];
                        }
                        else if (telphoneDic.ContainsKey(callNum.Substring(0, 5)))
                        {
                            return telphoneDic[callNum.Substring(0, 5)];
                        }
                        else if (telphoneDic.ContainsKey(callNum.Substring(0, 4)))
                        {
                            return telphoneDic[callNum.Substring(0, 4)];
                        }
                        else if (telphoneDic.ContainsKey(callNum.Substring(0, 3)))
                        {
                            return telphoneDic[callNum.Substring(0, 3)];
                        }
                    }
                   
                }
            }

            return null;
        }

        public Telephonearea GetModelByAreaCode(string areaCode)
        {
            lock (telphoneDic)
            {
                if (telphoneDic.Count > 0)
                {
                    if (telphoneDic.ContainsKey(areaCode))
                    {
                        return telphoneDic[areaCode];
                    }
                   
                }
            }

            // When nothing matches, the caller gets a new empty Telephonearea instead of null.
            return new Telephonearea();
        }


		#region  BasicMethod

		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int TelephoneAreaID)
		{
			return dal.Exists(TelephoneAreaID);
		}

        /// <summary>
        ///  是否存在该记录
        /// </summary>
        public bool Exists(string areaCode)
        {
            return dal.Exists(areaCode);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Telephonearea model, out string strReturn)
		{
            // Required before the call only to satisfy definite assignment; dal.Add overwrites it.
            strReturn = string.Empty;
            int res = dal.Add(model,out strReturn);
            // A return of 0 is treated as success and triggers a full reload of the shared cache;
            // other codes leave the cache as it was.
            if (res == 0)
            {
                GetTelphoneDic();
            }
            return res;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Telephonearea model, out string strReturn)
		{
            strReturn = string.Empty;
            int res = dal.Update(model, out strReturn);
            // Same rule as Add: the cache is reloaded only when the data layer returns 0.
            if (res == 0)
            {
                GetTelphoneDic();
            }
            return res;
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public int  Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            // The condition is handed to the data layer unchanged, so one call may remove many
            // rows; the full reload afterwards drops them from the cache.
            int res = dal.Delete(condition, out strReturn);
            if (res == 0)
            {
                GetTelphoneDic();
            }
            return res;
		}


        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Telephonearea GetModel(int TelephoneAreaID)
		{
			
			return dal.GetModel(TelephoneAreaID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string strWhere)
		{
			return dal.GetDataTable(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<Telephonearea> GetModelList(string strWhere)
		{
			// An empty strWhere is what GetTelphoneDic passes to load every row.
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Telephonearea> DataTableToList(DataTable dt)
		{
            List<Telephonearea> modelList = new List<Telephonearea>();
			// A null table gives an empty list, so callers never get null from here.
			if(dt==null)
			{
				return modelList;
			}
            
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Telephonearea model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new Telephonearea();
					// An empty ID leaves the default value; a non-numeric value makes int.Parse
					// throw.
					if(dt.Rows[n]["TelephoneAreaID"].ToString()!="")
					{
                        model.TelephoneAreaID = int.Parse(dt.Rows[n]["TelephoneAreaID"].ToString());
					}
					// A DBNull value becomes an empty string through ToString, so AreaCode is
					// never null.
					model.AreaCode=dt.Rows[n]["AreaCode"].ToString();
					model.Area=dt.Rows[n]["Area"].ToString();
					model.AreaName=dt.Rows[n]["AreaName"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得上一条数据的主键
		/// </summary>
		public string GetPrevDataMobilAreaID(string telephoneAreaID, string strWhere, string orderField, Enums.UpDownType type)
		{
			// The direction is fixed to Up whatever the type argument holds.
			return dal.GetPrevOrNextPrimaryKey("d_TelephoneArea", "TelephoneAreaID", telephoneAreaID, strWhere, orderField, Enums.UpDownType.Up);
		}

		/// <summary>
		/// 获得下一条数据的主键
		/// </summary>
		public string GetNextDataMobilAreaID(string telephoneAreaID, string strWhere, string orderField, Enums.UpDownType type)
		{
			// The direction is fixed to Down whatever the type argument holds.
			return dal.GetPrevOrNextPrimaryKey("d_TelephoneArea", "TelephoneAreaID", telephoneAreaID, strWhere, orderField, Enums.UpDownType.Down);
		}

        /// <summary>
        /// 获得某个字段的最大值
        /// </summary>
        /// <param name="telephoneAreaId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMaxId(string telephoneAreaId, string orderField)
        {
            // Takes MAX of telephoneAreaId over all rows with an empty condition; a null result
            // becomes an empty string.
            object res = dal.GetObject("MAX(telephoneAreaId)", "", orderField);
            if (res == null)
            {
                return string.Empty;
            }
            return res.ToString();
        }

        /// <summary>
        /// 获得某个字段的最小值
        /// </summary>
        /// <param name="telephoneAreaId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMinId(string telephoneAreaId, string orderField)
        {
            // Same as GetMaxId but with MIN.
            object res = dal.GetObject("MIN(telephoneAreaId)", "", orderField);
            if (res == null)
            {
                return string.Empty;
            }
            return res.ToString();
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }

		#endregion  BasicMethod
	}
}
