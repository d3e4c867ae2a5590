/*
 * Keeps an in-memory cache of mobile number segments next to the database table reached through
 * the data service. GetMobileDic fills a static two-level dictionary: the outer key is a
 * four-character prefix and the inner key is the full HeadCode, so head code 1381234 sits at
 * mobileDic["1381"]["1381234"]. Add, Update and Delete write through the service first and touch
 * the cache only when it returns 0. GetModelByCallNum reads the cache when it holds anything and
 * otherwise queries the database. Each cache change locks the shared dictionary.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// Mobilarea
	/// </summary>
	public class MobilareaManager
	{
		/// <summary>
		/// Created by name through the factory; the as cast leaves this null if the returned object
		/// does not implement IMobilareaService, and then every call below throws
		/// NullReferenceException.
		/// </summary>
		private readonly IMobilareaService dal = FactoryClass.CreateDataAccess("MobilareaService") as IMobilareaService;

        /// <summary>
        /// Static, so one cache serves every instance; it is also the object every lock in this
        /// class uses.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Mobilarea>> mobileDic = new Dictionary<string, Dictionary<string, Mobilarea>>();

		public MobilareaManager()
		{}

        /// <summary>
        /// Loads the whole table under one lock. Buckets come first from the service's four-digit
        /// head list, so each row's prefix must already have a bucket; a missing bucket, a repeated
        /// head or HeadCode, or a HeadCode shorter than four characters throws. The exception is
        /// caught and logged, and the load stops with the entries added so far left in place.
        /// </summary>
        public void GetMobileDic()
        {
            try
            {
                lock (mobileDic)
                {
                    List<string> heads = dal.GetHeadCodeFourNum();
                    foreach (string head in heads)
                    {
                        mobileDic.Add(head, new Dictionary<string, Mobilarea>());
                    }

                    List<Mobilarea> res = GetModelList("");
                    if (res == null)
                    {
                        return;
                    }

                    foreach (Mobilarea model in res)
                    {
                        // Each row is copied into a new object, with every 市 character removed
                        // from a non-null AreaName.
                        Mobilarea model1 = new Mobilarea();
                        model1.MobilAreaID = model.MobilAreaID;
                        model1.HeadCode = model.HeadCode;
                        if (model.AreaName != null)
                        {
                            model1.AreaName = model.AreaName.Replace("市", "");
                        }
                        model1.Area = model.Area;
                        model1.ISP = model.ISP;
                        mobileDic[model.HeadCode.Substring(0, 4)].Add(model.HeadCode, model1);
                    }
                }
            }
            catch (Exception)
            {
                LogWriter.Log.Error("手机信息库有重复");
            }
        }

        /// <summary>
        /// Stores the caller's object itself, without the 市 removal done by the full load. Creates
        /// the prefix bucket when absent; a HeadCode already cached throws on Add, and the
        /// exception is only logged, so the old entry stays.
        /// </summary>
        private void AddMobileDic(Mobilarea model)
        {
            try
            {
                lock (mobileDic)
                {
                    if (mobileDic.ContainsKey(model.HeadCode.Substring(0, 4)))
                    {
                        mobileDic[model.HeadCode.Substring(0, 4)].Add(model.HeadCode, model);
                    }
                    else
                    {
                        mobileDic.Add(model.HeadCode.Substring(0, 4), new Dictionary<string, Mobilarea>());
                        mobileDic[model.HeadCode.Substring(0, 4)].Add(model.HeadCode, model);
                    }

                }
            }
            catch (Exception)
            {
                LogWriter.Log.Error("手机信息库有重复");
            }

        }

        /// <summary>
        /// Dictionary.Remove ignores codes that are not cached, but a prefix with no bucket throws
        /// KeyNotFoundException, which is logged and skips the rest of the array.
        /// </summary>
        private void RemoveMobileDic(string[] head)
        {
            try
            {
                lock (mobileDic)
                {
                    for (int i = 0; i < head.Length; i++)
                    {
                        string tmp = head[i];
                        mobileDic[tmp.Substring(0, 4)].Remove(tmp);
                    }
                }
            }
            catch (Exception)
            {
                LogWriter.Log.Error("手机信息库有重复");
            }
        }



        /// <summary>
        /// With an empty cache, queries HeadCode equal to the first seven characters with quotes
        /// doubled, so 13812345678 becomes HeadCode='1381234', and returns the first row. With a
        /// filled cache, looks up the first four and then the first seven characters; any
        /// exception, from null, a number under seven characters or an uncached segment, returns
        /// null.
        /// </summary>
        public Mobilarea GetModelByCallNum(string callNum)
        {
            Mobilarea model = null;

            if (mobileDic.Count == 0)
            {
                List<Mobilarea> list = GetModelList(string.Format("HeadCode='{0}'", callNum == null ? "" : (callNum.Length > 7 ? callNum.Substring(0, 7) : callNum).Replace("'", "''")));
                if (list != null && list.Count > 0)
                {
                    model = list[0];
                }
            }
            else
            {
                try
                {
                    lock (mobileDic)
                    {
                        model = mobileDic[callNum.Substring(0, 4)][callNum.Substring(0, 7)];
                    }
                }
                catch
                {
                    return null;
                }
               
            }

            return model;
        }

		#region  BasicMethod

		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int MobilAreaID)
		{
			return dal.Exists(MobilAreaID);
		}

        /// <summary>
        ///  是否存在该记录
        /// </summary>
        public bool Exists(string headCode)
		{
            return dal.Exists(headCode);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Mobilarea model, out string strReturn)
		{
			strReturn = string.Empty;
            int res = dal.Add(model, out strReturn);
            // The cache changes only on 0, which this class treats as success; for other values
            // strReturn holds whatever the service assigned.
            if (res == 0)
            {
                AddMobileDic(model);             
            }
           
            return res;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Mobilarea model, out string strReturn)
		{
            strReturn = string.Empty;
            int res = dal.Update(model, out strReturn);

            if (res == 0)
            {
                // Removal must come before adding because AddMobileDic throws on a key that is
                // already present; together they replace the cached object with the updated one.
                RemoveMobileDic(new string[]{model.HeadCode});
                AddMobileDic(model);
                
            }
            return res;
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public int  Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            // Head codes are read before the delete because the rows cannot be queried afterwards;
            // a null table counts as no rows, so nothing leaves the cache.
            DataTable dt = GetDataTable(condition);

            if (dt == null)
            {
                dt = new DataTable();
            }

            string[] headCodes = new string[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                headCodes[i] = dt.Rows[i]["HeadCode"].ToString();
            }

            int res = dal.Delete(condition, out strReturn);

            if (res == 0)
            {
                RemoveMobileDic(headCodes);
            }
            return res;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Mobilarea GetModel(int MobilAreaID)
		{			
			return dal.GetModel(MobilAreaID);
		}

        /// <summary>
        /// 得到一个对象实体(根据号段)
        /// </summary>
        public Mobilarea GetModel(string headCode)
        {
            return dal.GetModel(headCode);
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
        public IEnumerable GetDataTableEnumerable(string strWhere)
        {
            return dal.GetDataTable(strWhere).AsEnumerable();
        }

		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<Mobilarea> GetModelList(string strWhere)
		{
			DataTable ds = dal.GetDataTable(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Mobilarea> DataTableToList(DataTable dt)
		{
			List<Mobilarea> modelList = new List<Mobilarea>();
			// Needs a non-null table. A blank MobilAreaID keeps the model default, and non-numeric
			// text makes int.Parse throw.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Mobilarea model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Mobilarea();
					if (dt.Rows[n]["MobilAreaID"].ToString() != "")
					{
						model.MobilAreaID = int.Parse(dt.Rows[n]["MobilAreaID"].ToString());
					}
					model.HeadCode = dt.Rows[n]["HeadCode"].ToString();
					model.Area = dt.Rows[n]["Area"].ToString();
					model.AreaName = dt.Rows[n]["AreaName"].ToString();
                    // ISP is read only when the query returned that column.
                    if (dt.Columns.Contains("ISP"))
                    {
                        model.ISP = dt.Rows[n]["ISP"].ToString();
                    }

					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 得到一个对象
        /// </summary>
        public object GetObject(string filedName,string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
        }

		/// <summary>
		/// 获得上一条数据的主键
		/// </summary>
		public string GetPrevDataMobilAreaID(string mobilAreaID, string strWhere, string orderField, Enums.UpDownType type)
		{
			// Table d_MobilArea and key MobilAreaID; the direction is fixed to Up here and to Down
			// in the next method.
			return dal.GetPrevOrNextPrimaryKey("d_MobilArea", "MobilAreaID", mobilAreaID, strWhere, orderField, Enums.UpDownType.Up);

		}

		/// <summary>
		/// 获得下一条数据的主键
		/// </summary>
		public string GetNextDataMobilAreaID(string mobilAreaID, string strWhere, string orderField, Enums.UpDownType type)
		{
			return dal.GetPrevOrNextPrimaryKey("d_MobilArea", "MobilAreaID", mobilAreaID, strWhere, orderField, Enums.UpDownType.Down);
		}

        /// <summary>
        /// 获得某个字段的最大值
        /// </summary>
        /// <param name="mobilAreaId"></param>
        /// <returns></returns>
        public string GetMaxId(string mobilAreaId, string orderField)
        {
            // The condition is empty, so the aggregate covers the whole table; a null result
            // becomes an empty string.
            object res = dal.GetObject("MAX(mobilAreaId)", "", orderField);
            if (res == null)
            {
                return string.Empty;
            }
            return res.ToString();
        }

        /// <summary>
        /// 获得某个字段的最小值
        /// </summary>
        /// <param name="mobilAreaId"></param>
        /// <returns></returns>
        public string GetMinId(string mobilAreaId, string orderField)
        {
            object res = dal.GetObject("MIN(mobilAreaId)", "", orderField);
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
