/*
 * Backup settings are read and written through an IBackupsetService that FactoryClass creates by
 * name. Rows come back as Backupset lists. Exists and GetModel take no arguments, so the data
 * layer alone decides which record they address. GetModelList fetches a table and passes it to
 * DataTableToList, which maps the path, the interval and time values and the start flag by column
 * name.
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
	/// 业务逻辑类 Backupset 的摘要说明。
	/// </summary>
	public class BackupsetManager
	{
        /// <summary>
        /// Created for each manager instance. A factory result that does not implement
        /// IBackupsetService makes the cast throw during construction.
        /// </summary>
        private readonly IBackupsetService dal = (IBackupsetService)FactoryClass.CreateDataAccess("BackupsetService");
        public BackupsetManager()
		{}
		#region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists()
        {
           // No key is passed, so the result depends only on how the data layer checks existence.
           return dal.Exists();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Backupset model, out string strReturn)
        {
            strReturn = string.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Backupset model, out string strReturn)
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
            // The condition is passed through as text, and the returned count and message come
            // from the data layer.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Backupset GetModel()
        {
            // No key is given, so the data layer picks the record to return.
            return dal.GetModel();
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
            // The field name, condition and ordering text are forwarded unchanged, and the data
            // layer builds the lookup from them.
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
        public List<Backupset> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // An empty table gives an empty list.
            return DataTableToList(dt);
        }
       

        /// <summary>
        /// 数据表转换成列表
        /// </summary>
        public List<Backupset> DataTableToList(DataTable dt)
        {
            List<Backupset> modelList = new List<Backupset>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Backupset model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Backupset();
                    model.BackupPath = dt.Rows[n]["BackupPath"].ToString();
                    // BackupPath is copied as text, and a NULL cell becomes an empty string.
                    if (dt.Rows[n]["ExecuteInterval"].ToString() != "")
                    {
                        // The check skips NULL and empty cells. Text such as "7" becomes 7, and
                        // non-numeric text makes int.Parse throw.
                        model.ExecuteInterval = int.Parse(dt.Rows[n]["ExecuteInterval"].ToString());
                    }
                    if (dt.Rows[n]["ExecuteTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text in the current culture, and unparsable
                        // text throws FormatException.
                        model.ExecuteTime = DateTime.Parse(dt.Rows[n]["ExecuteTime"].ToString());
                    }
                    if (dt.Rows[n]["DeleteInterval"].ToString() != "")
                    {
                        model.DeleteInterval = int.Parse(dt.Rows[n]["DeleteInterval"].ToString());
                    }
                    if (dt.Rows[n]["IsStart"].ToString() != "")
                    {
                        // IsStart is stored as a number and copied without any mapping: "1"
                        // becomes 1.
                        model.IsStart = int.Parse(dt.Rows[n]["IsStart"].ToString());
                    }

                    // One model is added per row, so the list length equals the row count.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  BasicMethod
	}
}
