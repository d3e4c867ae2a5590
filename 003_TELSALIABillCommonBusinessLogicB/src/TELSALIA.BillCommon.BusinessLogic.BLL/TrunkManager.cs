/*
 * Business-layer access to trunk records, with every operation delegated to an ITrunkService
 * obtained from the data-access factory under the key "TrunkService". Most methods forward their
 * arguments and out messages unchanged and return the data layer's result. GetModelList runs the
 * same query as GetDataTable and then converts each row to a Trunk through DataTableToList. The
 * neighbour-key and min/max helpers all target the TrunkID column, and the paging and count
 * methods forward to the data layer as they are.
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
    /// 中继管理
    /// </summary>
    public class TrunkManager
    {
        /// <summary>
        /// Created once per manager instance; because of the as cast, an object that does not
        /// implement ITrunkService gives null here instead of an exception at construction.
        /// </summary>
        private readonly ITrunkService dal = DataAccess.DALFactory.FactoryClass.CreateDataAccess("TrunkService") as ITrunkService;
        public TrunkManager()
        { }
        #region  基本方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int TrunkID)
        {
            return dal.Exists(TrunkID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Trunk model, out string strReturn)
        {
            strReturn = string.Empty;
            // The data-layer call assigns strReturn again, so callers see its message, not the
            // empty string set above; the integer result is returned untouched.
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Trunk model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 自定义更新数据
        /// </summary>
        public int Updates(Trunk model, string strWhere, out string strReturn)
        {
            strReturn = string.Empty;
            // strWhere is forwarded as text and selects which rows receive the model's values.
            return dal.Updates(model, strWhere, out strReturn);
        }

        /// <summary>
        /// 自定义更新数据2
        /// </summary>
        public int Updates_new(string strSql, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Updates_new(strSql, out strReturn);
        }

        /// <summary>
        /// 更新运营商ID到所有中继表
        /// </summary>
        public int Update_OperatorID(int OperatorID, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Update_OperatorID(OperatorID, out strReturn);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // The condition string is forwarded as text; this method adds no filtering of its own.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Trunk GetModel(int TrunkID)
        {

            return dal.GetModel(TrunkID);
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
        public List<Trunk> GetModelList(string strWhere)
        {
            // Shares its query with GetDataTable; the only extra work is the row-to-object mapping
            // below.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 把DataTable数据转为List
        /// </summary>
        public List<Trunk> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null.
            List<Trunk> modelList = new List<Trunk>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Trunk model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Trunk();
                    // A database NULL reads as DBNull, whose ToString is "", so parsing is skipped
                    // and TrunkID keeps the model's default; "12" becomes 12, while non-numeric
                    // text makes int.Parse throw FormatException and aborts the whole conversion.
                    if (dt.Rows[n]["TrunkID"].ToString() != "")
                    {
                        model.TrunkID = int.Parse(dt.Rows[n]["TrunkID"].ToString());
                    }
                    if (dt.Rows[n]["OperatorID"].ToString() != "")
                    {
                        model.OperatorID = int.Parse(dt.Rows[n]["OperatorID"].ToString());
                    }
                    // Text columns are copied through ToString, so a NULL arrives as "" rather
                    // than null.
                    model.TrunkPort = dt.Rows[n]["TrunkPort"].ToString();
                    model.TrunkNum = dt.Rows[n]["TrunkNum"].ToString();
                    model.CallOutNum = dt.Rows[n]["CallOutNum"].ToString();
                    model.FixedCallRate = dt.Rows[n]["FixedCallRate"].ToString();
                    if (dt.Rows[n]["UsingPbxID"].ToString() != "")
                    {
                        model.UsingPbxID = int.Parse(dt.Rows[n]["UsingPbxID"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion  基本方法

        #region ExtensionMethod

        /// <summary>
        /// 获取上一条数据的主键
        /// </summary>
        public string GetPrevDataDepartmentID(string departmentID, string strWhere, string orderField, Enums.UpDownType type)
        {
            // Both neighbour lookups call the same data method with table d_Trunk and key column
            // TrunkID, passing departmentID as the current key; this one passes Up and
            // GetNextDataDepartmentID passes Down.
            return dal.GetPrevOrNextPrimaryKey("d_Trunk", "TrunkID", departmentID, strWhere, orderField, Enums.UpDownType.Up);
        }

        /// <summary>
        /// 获取下一条数据的主键
        /// </summary>
        public string GetNextDataDepartmentID(string departmentID, string strWhere, string orderField, Enums.UpDownType type)
        {
            return dal.GetPrevOrNextPrimaryKey("d_Trunk", "TrunkID", departmentID, strWhere, orderField, Enums.UpDownType.Down);
        }

        /// <summary>
        /// 获取表的最大ID
        /// </summary>
        public string GetMaxId(string telephoneAreaId, string orderField)
        {
            string filedName = "MAX(TrunkID)";
            // Asks for MAX(TrunkID) with an empty condition; a null result becomes "", otherwise
            // the value's text is returned, so a maximum of 57 comes back as "57".
            object obj = dal.GetObject(filedName, string.Empty, orderField);
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 获取表的最小ID
        /// </summary>
        public string GetMinId(string telephoneAreaId, string orderField)
        {
            string filedName = "MIN(TrunkID)";
            // Same steps as GetMaxId with MIN(TrunkID).
            object obj = dal.GetObject(filedName, string.Empty, orderField);
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }

        #endregion ExtensionMethod

        #region  MethodEx

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageSelect and PageSelectZW take identical arguments and differ only in the
            // data-layer query they call; SelectCount with the same Where gives the total a caller
            // needs to work out the number of pages.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelectZW(int PageIndex, int PageSize, string Where)
        {
            return dal.PageSelectZW(PageIndex, PageSize, Where);
        }
        /// <summary>
        /// 获取记录数
        /// </summary>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
        #endregion
    }
}
