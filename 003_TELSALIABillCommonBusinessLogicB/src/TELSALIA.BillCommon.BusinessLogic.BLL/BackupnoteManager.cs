/*
 * Backup-note records are read and written by forwarding each call to a data-access object that
 * FactoryClass creates by name. DataTable results are turned into Backupnote lists here. That
 * data-access object is the only state, and each manager instance creates its own. GetModelList
 * asks the data layer for a table and then hands it to DataTableToList, which maps columns by
 * name, one row at a time.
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
	/// 业务逻辑类 Backupnote 的摘要说明。
	/// </summary>
	public class BackupnoteManager
	{
        /// <summary>
        /// Runs once per manager instance. The explicit cast throws InvalidCastException during
        /// construction if the factory returns an object that does not implement
        /// IBackupnoteService.
        /// </summary>
        private readonly IBackupnoteService dal = (IBackupnoteService)FactoryClass.CreateDataAccess("BackupnoteService");
        public BackupnoteManager()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BackupNoteID)
        {
            return dal.Exists(BackupNoteID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Backupnote model, out string strReturn)
        {
            strReturn = string.Empty;
            // The integer result and the text put in strReturn are both set by the
            // IBackupnoteService implementation and passed back unchanged.
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Backupnote model, out string strReturn)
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
            // The condition text goes to the data layer as it is, and the data layer decides which
            // rows it deletes.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Backupnote GetModel(int BackupNoteID)
        {
            return dal.GetModel(BackupNoteID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            return dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// 得到一个对象实体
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
        public List<Backupnote> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // A table with no rows gives an empty list.
            return DataTableToList(dt);
        }     

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Backupnote> DataTableToList(DataTable dt)
        {
            List<Backupnote> modelList = new List<Backupnote>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Backupnote model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Backupnote();
                    // DBNull.ToString() returns an empty string, so this check skips both NULL and
                    // empty cells and leaves BackupNoteID as a new Backupnote holds it. Non-empty
                    // text that is not an integer makes int.Parse throw, which stops the whole
                    // conversion.
                    if (dt.Rows[n]["BackupNoteID"].ToString() != "")
                    {
                        model.BackupNoteID = int.Parse(dt.Rows[n]["BackupNoteID"].ToString());
                    }
                    if (dt.Rows[n]["BackupDate"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so date text written in another
                        // culture's format can throw FormatException.
                        model.BackupDate = DateTime.Parse(dt.Rows[n]["BackupDate"].ToString());
                    }
                    // Text columns are copied directly, and a NULL cell becomes an empty string.
                    model.BackupPath = dt.Rows[n]["BackupPath"].ToString();
                    model.FileName = dt.Rows[n]["FileName"].ToString();
                    if (dt.Rows[n]["BackupType"].ToString() != "")
                    {
                        // Stored text becomes a code: exactly "自动" gives 0, and any other
                        // non-empty text, for example "1", gives 1.
                        model.BackupType = dt.Rows[n]["BackupType"].ToString() == "自动" ? 0 : 1;
                    }
                    model.BackupContent = dt.Rows[n]["BackupContent"].ToString();
                    if (dt.Rows[n]["BackupResult"].ToString() != "")
                    {
                        // Exactly "失败" gives 0, and any other non-empty text, for example "OK",
                        // gives 1. An empty cell leaves BackupResult unset.
                        model.BackupResult = dt.Rows[n]["BackupResult"].ToString() == "失败" ? 0 : 1;
                    }
                    model.BackupUser = dt.Rows[n]["BackupUser"].ToString();

                    // Each row gives one model, in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
