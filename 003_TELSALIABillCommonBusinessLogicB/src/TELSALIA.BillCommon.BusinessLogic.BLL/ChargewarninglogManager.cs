/*
 * Manages charge-warning log entries that hold limit, actual and excess charge amounts together
 * with send, review and receiver details. Single-record and list calls go to a data-access object
 * that the factory creates. GetModelList converts the fetched DataTable through DataTableToList,
 * which also reads a group of upload-related columns, but only when the table contains them. The
 * paging, count and content-update methods forward raw condition and SET text unchanged. A page
 * and its total line up only when PageSelect and SelectCount get the same Where string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 收费预警Manager。
    /// </summary>
    public class ChargewarninglogManager
    {
        /// <summary>
        /// The data-access object is created by name for each manager instance and cast to the
        /// warning-log interface.
        /// </summary>
        private readonly IChargewarninglogService dal = (IChargewarninglogService)FactoryClass.CreateDataAccess("ChargewarninglogService");
        public ChargewarninglogManager()
        {
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ChargeWarningLogID)
        {
            return dal.Exists(ChargeWarningLogID);
        }

        /// <summary>
        /// 增加一条数据 
        /// 返回自动增加的列ID值，失败返回0 
        /// </summary>
        public int Add(Chargewarninglog model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据 
        /// </summary>
        public int Update(Chargewarninglog model, out string strReturn)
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
        public Chargewarninglog GetModel(int ChargeWarningLogID)
        {
            return dal.GetModel(ChargeWarningLogID);
        }


        /// <summary>
        /// 获得数据列表Object (使用gridview表格显示建议向数据库添加dbnull映射)
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 获得数据列表Object (使用gridview表格显示建议向数据库添加dbnull映射)并排序
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            return dal.GetObject(filedName, condition, orderField);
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
        public List<Chargewarninglog> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 将数据表实体化
        /// </summary>
        public List<Chargewarninglog> DataTableToList(DataTable dt)
        {
            List<Chargewarninglog> modelList = new List<Chargewarninglog>();
            // A null table and a table with no rows both give an empty list.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Chargewarninglog model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Chargewarninglog();
                        // Numeric, decimal and date columns are parsed only when their text is
                        // non-empty, which is how DBNull cells look after ToString. Empty cells
                        // leave the model's defaults in place.
                        if (dt.Rows[n]["ChargeWarningLogID"].ToString() != "")
                        {
                            model.ChargeWarningLogID = int.Parse(dt.Rows[n]["ChargeWarningLogID"].ToString());
                        }
                        if (dt.Rows[n]["ExcessCharge"].ToString() != "")
                        {
                            model.ExcessCharge = decimal.Parse(dt.Rows[n]["ExcessCharge"].ToString());
                        }
                        if (dt.Rows[n]["SendTime"].ToString() != "")
                        {
                            // DateTime.Parse reads the text with the current thread culture, so
                            // stored date text must match it.
                            model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                        }
                        // Text columns are copied as-is, so a DBNull cell becomes an empty string
                        // rather than null.
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        model.Receiver = dt.Rows[n]["Receiver"].ToString();
                        if (dt.Rows[n]["LimitObject"].ToString() != "")
                        {
                            model.LimitObject = int.Parse(dt.Rows[n]["LimitObject"].ToString());
                        }
                        if (dt.Rows[n]["LimitType"].ToString() != "")
                        {
                            model.LimitType = int.Parse(dt.Rows[n]["LimitType"].ToString());
                        }
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();

                        // PhoneLimit and RealityCharge are parsed as decimal under the current
                        // culture and skipped when empty.
                        if (dt.Rows[n]["PhoneLimit"].ToString() != "")
                        {
                            model.PhoneLimit = decimal.Parse(dt.Rows[n]["PhoneLimit"].ToString());
                        }

                        if (dt.Rows[n]["RealityCharge"].ToString() != "")
                        {
                            model.RealityCharge = decimal.Parse(dt.Rows[n]["RealityCharge"].ToString());
                        }
                        model.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();

                        if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                        {
                            model.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                        }
                         
                        if (dt.Rows[n]["CallRecordID"] != null && dt.Rows[n]["CallRecordID"].ToString() != "")
                        {
                            model.CallRecordID = int.Parse(dt.Rows[n]["CallRecordID"].ToString());
                        }

                        // The upload group is read only when the table has an UploadState column.
                        // SubfieldID, SubfieldName, PBXBrand and PBXModel must then exist as well,
                        // or the DataRow indexer throws ArgumentException. Tables without
                        // UploadState leave all five properties unset.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }

                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
                                // Here SubfieldID is stored as text, while
                                // AdministratorRightManager parses its SubfieldID into an int.
                                model.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                            }

                            if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                            {
                                model.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                            }

                            if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                            {
                                model.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                            }

                            if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                            {
                                model.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                            }
                        }

                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }
        #endregion

		//分页
		public DataTable PageSelect( int PageIndex, int PageSize ,string Where)
		{
			// PageIndex and PageSize are passed as given. Whether pages count from 0 or 1, and how
			// they are sorted, is up to the data-access layer.
			return dal.PageSelect(PageIndex, PageSize, Where);
		}
        //返回总数
        public int SelectCount(string Where)
        {
            // The Where text goes through unchanged, and the int that comes back is that layer's
            // count.
            return dal.SelectCount(Where);
        }
        //修改内容
        public int UpdateContent(string Set, string Where)
        {
            // Set and Where are both raw text forwarded to the data-access layer, and its int
            // result is returned unchanged.
            return dal.UpdateContent(Set, Where);
        }
    }
}
