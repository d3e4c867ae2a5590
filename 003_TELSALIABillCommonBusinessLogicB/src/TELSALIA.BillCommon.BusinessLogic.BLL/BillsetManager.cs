/*
 * Bill-scheduling settings are read and written through an IBillsetService that FactoryClass
 * creates by name. These settings are monthly, weekly and daily send flags plus balance cycles and
 * times. The class has no Exists method, and GetModel takes no key, so the data layer picks the
 * record. GetModelList fetches a table and DataTableToList converts every row: flags and day
 * counts become integers, most times become DateTime values, and WeekBalanceCyc stays as text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	/// <summary>
	/// 业务逻辑类 Billset 的摘要说明。
	/// </summary>
	public class BillsetManager
	{
        /// <summary>
        /// Created per manager instance. The cast throws during construction if the factory object
        /// does not implement IBillsetService.
        /// </summary>
        private readonly IBillsetService dal = (IBillsetService)FactoryClass.CreateDataAccess("BillsetService");
        public BillsetManager()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Billset model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Billset model, out string strReturn)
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
        public object GetObject(string filedName, string condition)
        {
            // The field name and condition are forwarded unchanged, and the data layer returns a
            // single value from them.
            return dal.GetObject(filedName,condition);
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
        public List<Billset> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // An empty table gives an empty list.
            return DataTableToList(dt);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Billset GetModel()
        {
            // No key is passed, so which settings record is returned is decided by the data layer.
            return dal.GetModel();
        } 

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Billset> DataTableToList(DataTable dt)
        {
            List<Billset> modelList = new List<Billset>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Billset model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Billset();
                    if (dt.Rows[n]["IsMonthSend"].ToString() != "")
                    {
                        // Empty and NULL cells are skipped. Text such as "1" becomes 1, and
                        // non-numeric text makes int.Parse throw.
                        model.IsMonthSend = int.Parse(dt.Rows[n]["IsMonthSend"].ToString());
                    }
                    if (dt.Rows[n]["WeekSendTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text in the current culture. Time-only text
                        // such as "08:30" gives 08:30 on the current date.
                        model.WeekSendTime = DateTime.Parse(dt.Rows[n]["WeekSendTime"].ToString());
                    }
                    if (dt.Rows[n]["DayBalanceCyc"].ToString() != "")
                    {
                        // DayBalanceCyc is read as a DateTime, not as a count.
                        model.DayBalanceCyc = DateTime.Parse(dt.Rows[n]["DayBalanceCyc"].ToString());
                    }
                    if (dt.Rows[n]["DaySendTime"].ToString() != "")
                    {
                        model.DaySendTime = DateTime.Parse(dt.Rows[n]["DaySendTime"].ToString());
                    }
                    if (dt.Rows[n]["IsWeekSend"].ToString() != "")
                    {
                        model.IsWeekSend = int.Parse(dt.Rows[n]["IsWeekSend"].ToString());
                    }
                    if (dt.Rows[n]["IsDaySend"].ToString() != "")
                    {
                        model.IsDaySend = int.Parse(dt.Rows[n]["IsDaySend"].ToString());
                    }
                    if (dt.Rows[n]["MonthBalanceCyc"].ToString() != "")
                    {
                        // MonthBalanceCyc and MonthBalanceDay are plain integers, so "15" becomes
                        // 15.
                        model.MonthBalanceCyc = int.Parse(dt.Rows[n]["MonthBalanceCyc"].ToString());
                    }
                    if (dt.Rows[n]["MonthBalanceDay"].ToString() != "")
                    {
                        model.MonthBalanceDay = int.Parse(dt.Rows[n]["MonthBalanceDay"].ToString());
                    }
                    if (dt.Rows[n]["MonthBalanceTime"].ToString() != "")
                    {
                        // Month times follow the same DateTime.Parse rule as the week time, so
                        // unparsable text throws FormatException.
                        model.MonthBalanceTime = DateTime.Parse(dt.Rows[n]["MonthBalanceTime"].ToString());
                    }
                    if (dt.Rows[n]["MonthSendTime"].ToString() != "")
                    {
                        model.MonthSendTime = DateTime.Parse(dt.Rows[n]["MonthSendTime"].ToString());
                    }
                    // WeekBalanceCyc is copied as raw text without parsing, and NULL becomes an
                    // empty string.
                    model.WeekBalanceCyc = dt.Rows[n]["WeekBalanceCyc"].ToString();
                    if (dt.Rows[n]["WeekBalanceTime"].ToString() != "")
                    {
                        // WeekBalanceTime is parsed only when the cell has text, otherwise it
                        // keeps the value the new model holds.
                        model.WeekBalanceTime = DateTime.Parse(dt.Rows[n]["WeekBalanceTime"].ToString());
                    }

                    // One model is added per row, in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
