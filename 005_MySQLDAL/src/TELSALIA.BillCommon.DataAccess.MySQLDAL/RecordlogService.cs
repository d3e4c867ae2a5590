/*
 * Reads and writes rows of the MySQL table d_recordlog and maps them to and from the Recordlog
 * model. Each method builds its SQL text, binds MySqlParameter values where it uses them, and runs
 * the query through MySqlExecuter, MySqlDatabase or MySqlRecordset with the connection string held
 * in CnString. So CnString must be set, through the constructor or the property, before any method
 * is called. Add, Update, Update_New and Delete report problems through an out string filled from
 * MySqlExecuter.LastException. UpdateYuYin reads its ID argument as a mode switch and runs one of
 * three different updates.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
	/// <summary>
	/// 数据访问类:Recordlog
	/// </summary>
    public class RecordlogService : IRecordlogService
	{
        #region - 成员变量 -
        /// <summary>
        /// Backing field for the connection string passed to every query; it stays empty until a
        /// constructor or the setter assigns it.
        /// </summary>
        private string _CnString = string.Empty;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        } 
        #endregion
        #region - 构造函数 -
        /// <summary>
        /// Leaves CnString empty, so the caller must set the CnString property before calling any
        /// data method.
        /// </summary>
        public RecordlogService()
		{}
        public RecordlogService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Recordlog model, out string strReturn)
		{
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_recordlog(");
            strSql.Append("CallRecordID,SavePath,FileName,RecordText");
            strSql.Append(") values (");
            strSql.Append("?CallRecordID,?SavePath,?FileName,?RecordText");
            // Appending "select @@IDENTITY" makes ExecuteScalar return the key generated by this
            // insert, so Add returns the new RecordLogID rather than an affected-row count.
            strSql.Append(");select @@IDENTITY ");
            MySqlParameter[] parameters = {
										new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?SavePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?FileName", MySqlDbType.VarChar,50),
					new MySqlParameter("?RecordText", MySqlDbType.Text)
                                        };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.RecordText); 

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            int iRows = 0;
            // A null scalar or text that is not an integer leaves iRows at 0. For example, a
            // returned "57" yields 57.
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out iRows);
            }
            // A result of zero or below counts as failure, and the message is read from
            // MySqlExecuter.LastException.
            if (iRows <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return iRows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(Recordlog model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_recordlog set ");
            strSql.Append(" CallRecordID = ?CallRecordID , ");
            strSql.Append(" SavePath = ?SavePath , ");
            strSql.Append(" FileName = ?FileName  ");
            strSql.Append(" where RecordLogID=?RecordLogID ");
            // Parameters are bound by name, so the array order does not have to follow the order
            // they appear in the SQL; RecordLogID selects the row and is never changed itself.
            MySqlParameter[] parameters = {
										new MySqlParameter("?RecordLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?SavePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?FileName", MySqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.RecordLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.FileName);

		    // Any nonzero value from ExecuteSQL copies LastException's message into strReturn, and
		    // a zero value leaves strReturn empty; the raw value is returned either way.
		    int iRows = MySqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (iRows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iRows;
		}
        /// <summary>
        /// 更新录音备注
        /// </summary>
        public int Update_New(int RecordLogID, string RecordText, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_recordlog set ");
            strSql.Append(" RecordText=?RecordText ");
            strSql.Append(" where RecordLogID=?RecordLogID ");
            MySqlParameter[] parameters = {
										new MySqlParameter("?RecordLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordText", MySqlDbType.Text) 
                                        };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(RecordLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(RecordText);
            

            int iRows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iRows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iRows;
        }
		/// <summary>
		/// 删除(表d_recordlog中的数据)
        /// 参数(condition):where条件
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_recordlog ");
            // A blank or whitespace condition adds no where clause, so every row in d_recordlog is
            // deleted. Otherwise the text is appended as raw SQL and must be a valid where
            // fragment; a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int iRows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iRows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iRows;
		}
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        public bool Exists(int RecordLogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(RecordLogID) from d_recordlog");
            strSql.Append(" where ");
            strSql.Append(" RecordLogID = ?RecordLogID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@RecordLogID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordLogID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count comes back as a scalar, and any value whose text is not "0" means at least
            // one matching row exists.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到匹配一条记录字段列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed verbatim into the select list, and ExecuteScalar returns only
            // the first column of the first matching row.
            strSql.AppendFormat("select {0} from d_recordlog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到匹配一条记录字段列表
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_recordlog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
                
            }
            // The ordering decides which row comes first, so it decides which single value
            // ExecuteScalar returns.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);

            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
             
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Recordlog GetModel(int RecordLogID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordLogID, CallRecordID, SavePath, FileName, RecordText  ");
			strSql.Append("  from d_recordlog ");
			strSql.Append(" where RecordLogID=@RecordLogID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@RecordLogID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordLogID;

			// The model is filled only when the reader finds a row; when no row matches, the
			// method returns null instead.
			Recordlog model=new Recordlog();
            // The using block disposes the reader on both return paths, including the early return
            // from inside it.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
			{
				if(dr.Read())
				{
				    // A column is copied only when its text is non-empty. DBNull converts to an
				    // empty string, so NULL columns leave the model property at its default value.
				    if (dr["RecordLogID"] != null && dr["RecordLogID"].ToString() != "")
					{
						// Numeric columns are converted by parsing their text form with int.Parse.
						model.RecordLogID=int.Parse(dr["RecordLogID"].ToString());
					}
					if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
					{
						model.CallRecordID=int.Parse(dr["CallRecordID"].ToString());
					}
					if (dr["SavePath"] != null && dr["SavePath"].ToString() != "")
					{
						model.SavePath=dr["SavePath"].ToString();
					}
					if (dr["FileName"] != null && dr["FileName"].ToString() != "")
					{
						model.FileName=dr["FileName"].ToString();
					}
					if (dr["RecordText"] != null && dr["RecordText"].ToString() != "")
					{
						model.RecordText=dr["RecordText"].ToString();
					}
                    
                    
                    return model;
                }
                else
                {
                	return null;
                }
			}
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_recordlog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // Open runs the query against CnString, and the loaded rows are read back through the
            // DataTable property.
            MySqlRecordset ors = new MySqlRecordset();
            ors.Open(strSql.ToString(), CnString);

            return ors.DataTable;

        }

		#endregion  BasicMethod

        /// <summary>
        /// 使用转录中人工转录后的内容来更新录音转录表Text
        /// </summary>
        /// <param name="ID">RecordLogID</param>
        /// <param name="RecordText">转录内容</param>
        /// <returns>影响行数</returns>
        public int UpdateYuYin(string ID, string RecordText)
        {
            if (ID == "update")
            {
                // Rewrites every row whose RecordText is '1' or '空' to '1&&'. The appended select
                // ROW_COUNT() makes ExecuteScalar return how many rows changed.
                string strSql = string.Format("update d_RecordLog set RecordText='1&&' where RecordText='1' or RecordText='空';select ROW_COUNT()", RecordText, ID);

                // Convert.ToInt32 turns a null scalar into 0, so a missing result reads as no rows
                // updated.
                int result = Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, null));
                return result;
            }
            else if (ID == "RepeatUpdate")
            {
                // In this mode RecordText carries "old,new" CallRecordIDs. For example, "15,42"
                // moves every row with CallRecordID 15 to 42. Parts after the second comma are
                // ignored, and text with no comma returns -1 without running a query.
                if (RecordText.Contains(","))
                {
                    string strSql = "update d_RecordLog set CallRecordID=?NewCallRecordID where CallRecordID=?OldCallRecordID;select ROW_COUNT()";
                    MySqlParameter[] parameters = {
                        new MySqlParameter("?NewCallRecordID", RecordText.Split(',')[1]),
                        new MySqlParameter("?OldCallRecordID", RecordText.Split(',')[0])
                    };

                    int result = Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, parameters));
                    return result;
                }
                else
                    return -1;
            }
            else
            {
                // The default mode writes RecordText to the row whose key equals ID. A null
                // RecordText is stored as an empty string, and ROW_COUNT() supplies the returned
                // count.
                string strSql = "update d_RecordLog set RecordText=?RecordText where RecordLogID=?RecordLogID;select ROW_COUNT()";
                MySqlParameter[] parameters = {
                    new MySqlParameter("?RecordText", RecordText ?? string.Empty),
                    new MySqlParameter("?RecordLogID", ID)
                };

                int result = Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, parameters));
                return result;
            }
        }
    }
}
