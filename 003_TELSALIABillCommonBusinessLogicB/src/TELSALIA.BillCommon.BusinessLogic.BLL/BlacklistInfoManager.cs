/*
 * Passes blacklist reads, writes and paged queries straight to the BlacklistInfoService data
 * access created by FactoryClass, adding no logic of its own.
 */
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// BlacklistInfoService业务逻辑实现类
    /// </summary>
    public class BlacklistInfoManager
    {
        private readonly IBlacklistInfoService dal=FactoryClass.CreateDataAccess("BlacklistInfoService") as IBlacklistInfoService;
		
		public BlacklistInfoManager()
		{}   			
			
			#region  基本方法
			
		
		
        /// <summary>
        /// 根据查询条件获取数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BlacklistInfo model,out string strReturn)
		{ 
			// strReturn is not pre-set here; it is filled by dal's own out parameter, which C#
			// requires that method to assign before it returns normally.
			return dal.Add(model, out strReturn);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(BlacklistInfo model,out string strReturn)
		{
			return dal.Update(model, out strReturn);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
			
			return dal.Delete(condition, out strReturn);
		}
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable PageSelect(int PageIndex,int PageSize,string Where)
		{
			// Paging semantics belong to dal; SelectCount with the same Where gives the total for
			// computing page counts.
			return dal.PageSelect(PageIndex,PageSize,Where);
		}
		
		/// <summary>
		/// 获取总行数
		/// </summary>
		public int SelectCount(string Where)
		{
			return dal.SelectCount(Where);
		}

        #endregion
    }
}
