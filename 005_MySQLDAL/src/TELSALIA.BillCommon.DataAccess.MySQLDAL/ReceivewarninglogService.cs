/*
 * Reads and writes rows of the MySQL table d_receivewarninglog for the Receivewarninglog model,
 * keyed by the integer ReceiveWarningLogID. Add, Update, Exists and GetModel bind values through
 * ?-named MySqlParameters. Delete, GetObject, GetDataTable, PageSelect, SelectCount and
 * UpdateContent instead put caller-supplied SQL text directly into the statement. Every method
 * runs against the connection string held in CnString, which a constructor or the setter must
 * supply before any call. Add, Update and Delete treat a nonzero MySqlExecuter result as failure
 * and pass the message of MySqlExecuter.LastException back through strReturn.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Receivewarninglog数据访问实体层
    /// WarningLog
    /// </summary>
    public class ReceivewarninglogService : IReceivewarninglogService
    {
        /// <summary>
        /// Connection string handed to every MySqlExecuter, MySqlDatabase and MySqlRecordset call
        /// in this class; it stays null until a constructor or the setter supplies it.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 管理连接
        /// </summary>
        public string CnString
        {
            set { this._CnString = value; }
            get { return this._CnString; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceivewarninglogService()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString">管理连接</param>
        public ReceivewarninglogService(string CnString)
        {
            this._CnString = CnString;
        }

        #region BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Receivewarninglog model,out string strReturn)
        {
            // strReturn starts empty, so callers get an empty message whenever the result is not
            // treated as a failure.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // The column list and the values list must name the same 13 columns in the same order;
            // ReceiveWarningLogID is not written by this insert.
            strSql.Append("insert into d_receivewarninglog(");
            strSql.Append("Receiver,WarningDuration,SendTime,ExamineUser,ExamineContent");
            strSql.Append(",ReceiveEmail,IsSend,StopTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
            strSql.Append("?Receiver,?WarningDuration,?SendTime,?ExamineUser,?ExamineContent");
            strSql.Append(",?ReceiveEmail,?IsSend,?StopTime,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel) ");
            
            // Array positions matter: indexes 0 to 12 below assign values in this order, so a
            // column added to the SQL needs a parameter appended here and its index assigned.
            MySqlParameter[] parameters = {
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,200),
					new MySqlParameter("?WarningDuration", MySqlDbType.DateTime),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent",MySqlDbType.Text),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar,400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?StopTime", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
                    new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50) };
            
            // Each model value passes through CommValidate.ConvertEmptyOrNull before it is bound.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.WarningDuration);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // Any nonzero result is handled as failure, and the text for strReturn is then taken
            // from MySqlExecuter.LastException.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
            if(result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            // The raw result is returned unchanged, so callers test it against zero as this method
            // does.
            return result;           
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Receivewarninglog model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // All 13 data columns are overwritten on the row matched by ReceiveWarningLogID, so a
            // partly filled model still writes every field.
            strSql.Append("update d_receivewarninglog set ");
            strSql.Append(" Receiver = ?Receiver , ");
            strSql.Append(" WarningDuration = ?WarningDuration , ");
            strSql.Append(" SendTime = ?SendTime , ");
            strSql.Append(" ExamineUser = ?ExamineUser , ");
            strSql.Append(" ExamineContent = ?ExamineContent , ");
            strSql.Append(" ReceiveEmail = ?ReceiveEmail , ");
            strSql.Append(" IsSend = ?IsSend , ");
            strSql.Append(" StopTime = ?StopTime , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel ");
            strSql.Append(" where ReceiveWarningLogID=?ReceiveWarningLogID ");

            // ReceiveWarningLogID sits at index 0 here although it comes last in the SQL;
            // placeholders bind by name, but every other index below is one higher than in Add.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ReceiveWarningLogID", MySqlDbType.Int32,11),
					new MySqlParameter("?Receiver", MySqlDbType.VarChar,200),
					new MySqlParameter("?WarningDuration", MySqlDbType.DateTime),
					new MySqlParameter("?SendTime", MySqlDbType.DateTime),
					new MySqlParameter("?ExamineUser", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExamineContent",MySqlDbType.Text),
					new MySqlParameter("?ReceiveEmail", MySqlDbType.VarChar,400),
					new MySqlParameter("?IsSend", MySqlDbType.Int32,11),
					new MySqlParameter("?StopTime", MySqlDbType.DateTime),
					new MySqlParameter("?UploadState", MySqlDbType.Int32,11),
                    new MySqlParameter("?SubfieldID", MySqlDbType.VarChar,50),
					new MySqlParameter("?SubfieldName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXBrand", MySqlDbType.VarChar,50),
					new MySqlParameter("?PBXModel", MySqlDbType.VarChar,50) };
            
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveWarningLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.WarningDuration);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // Same failure convention as Add: a nonzero result copies LastException's message into
            // strReturn.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(),parameters);
            if(result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;            
        }


        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <param name="strReturn">删除成功提示消息或失败原因</param>
        /// <returns>数据库中受影响的行数</returns>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_receivewarninglog ");
            // condition is raw SQL placed after WHERE; a blank or whitespace-only condition adds
            // no WHERE clause, so every row is deleted, and a null condition throws on Trim.
            if(condition.Trim()!="")
            {
                strSql.Append(" where "+condition);
            }            

            // No parameters are passed, because the condition text is the whole filter.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if(result!=0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;                      
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ReceiveWarningLogID)
        {
            StringBuilder strSql=new StringBuilder();
            // Counts the rows that have the given ID.
            strSql.Append("select count(ReceiveWarningLogID) from d_receivewarninglog");
            strSql.Append(" where ");
            strSql.Append(" ReceiveWarningLogID = ?ReceiveWarningLogID  ");
            
            MySqlParameter[] parameters = {
					new MySqlParameter("?ReceiveWarningLogID", MySqlDbType.Int32)			};
            parameters[0].Value = ReceiveWarningLogID;
            
            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
            // The scalar is compared as text: null or "0" gives false, and any other count, such
            // as "1", gives true.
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
        /// 获得一个对象实体
        /// </summary>
        public Object GetObject(string filedName,string condition)
        {
            StringBuilder strSql=new StringBuilder();
            // filedName becomes the select list; for example "max(SendTime)" builds select
            // max(SendTime) from d_receivewarninglog, and the ExecuteScalar result is returned as
            // is.
            strSql.AppendFormat("select {0} from d_receivewarninglog ",filedName);
            // Only an empty string skips WHERE here; unlike Delete and GetDataTable, the condition
            // is not trimmed first, and a null condition throws.
            if(condition.Length>0)
            {   
                strSql.Append(" where ");
                strSql.Append(condition);
            }          
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

	
        /// <summary>
        /// 获得一个对象实体
        /// </summary>
        public Object GetObject(string filedName,string condition,string orderField)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.AppendFormat("select {0} from d_receivewarninglog ",filedName);
            if(condition.Length>0)
            {   
                strSql.Append(" where ");
                strSql.Append(condition); 
            }
            // The ORDER BY text lets the caller decide which matching row comes first; an empty
            // orderField adds nothing.
            if(orderField.Length>0)
            {
                strSql.Append(" ORDER BY "); 
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Receivewarninglog GetModel(int ReceiveWarningLogID)
        {
            StringBuilder strSql=new StringBuilder();
            // Columns are listed explicitly, and each is copied into the model by name below.
            strSql.Append("select ReceiveWarningLogID, Receiver, WarningDuration, SendTime, ExamineUser, ExamineContent ,ReceiveEmail ,IsSend ,StopTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_receivewarninglog ");
            strSql.Append(" where ReceiveWarningLogID=?ReceiveWarningLogID");
            
            MySqlParameter[] parameters = {
					new MySqlParameter("?ReceiveWarningLogID", MySqlDbType.Int32)			};
            parameters[0].Value = ReceiveWarningLogID;
            
            // The model is created before reading but is returned only when a row exists.
            TELSALIA.BillCommon.Models.DataModel.Receivewarninglog Receivewarninglog = new TELSALIA.BillCommon.Models.DataModel.Receivewarninglog();
            // GetDataReader takes the SQL first and CnString second, the reverse of
            // MySqlExecuter's order; the using block disposes the reader on both return paths.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString,parameters))
            {
            // Only the first row is read.
            if(dr.Read())
            {
                // Each column is copied only when it is non-null and its text is non-empty;
                // DBNull.ToString() gives an empty string, so NULL columns leave the model's
                // default value in place.
                if( dr["ReceiveWarningLogID"]!=null && dr["ReceiveWarningLogID"].ToString()!="")
                {
                    Receivewarninglog.ReceiveWarningLogID=int.Parse(dr["ReceiveWarningLogID"].ToString());
                }
                if( dr["Receiver"]!=null && dr["Receiver"].ToString()!="")
                {
                    Receivewarninglog.Receiver= dr["Receiver"].ToString();
                }
                if( dr["WarningDuration"]!=null && dr["WarningDuration"].ToString()!="")
                {
                    // Date columns go through ToString and then DateTime.Parse, both using the
                    // current culture.
                    Receivewarninglog.WarningDuration=DateTime.Parse(dr["WarningDuration"].ToString());
                }
                if( dr["SendTime"]!=null && dr["SendTime"].ToString()!="")
                {
                    Receivewarninglog.SendTime=DateTime.Parse(dr["SendTime"].ToString());
                }
                if( dr["ExamineUser"]!=null && dr["ExamineUser"].ToString()!="")
                {
                    Receivewarninglog.ExamineUser= dr["ExamineUser"].ToString();
                }
                if( dr["ExamineContent"]!=null && dr["ExamineContent"].ToString()!="")
                {
                    Receivewarninglog.ExamineContent= dr["ExamineContent"].ToString();
                }
                if (dr["ReceiveEmail"] != null && dr["ReceiveEmail"].ToString() != "")
                {
                    Receivewarninglog.ReceiveEmail = dr["ReceiveEmail"].ToString();
                }
                if( dr["IsSend"]!=null && dr["IsSend"].ToString()!="")
                {
                    // Integer columns are parsed from their text with int.Parse.
                    Receivewarninglog.IsSend=int.Parse(dr["IsSend"].ToString());
                }
                if (dr["StopTime"] != null && dr["StopTime"].ToString() != "")
                {
                    Receivewarninglog.StopTime = DateTime.Parse(dr["StopTime"].ToString());
                }
                if( dr["UploadState"]!=null && dr["UploadState"].ToString()!="")
                {
                    Receivewarninglog.UploadState=int.Parse(dr["UploadState"].ToString());
                }
                if( dr["SubfieldID"]!=null && dr["SubfieldID"].ToString()!="")
                {
                    Receivewarninglog.SubfieldID= dr["SubfieldID"].ToString();
                }
                if( dr["SubfieldName"]!=null && dr["SubfieldName"].ToString()!="")
                {
                    Receivewarninglog.SubfieldName= dr["SubfieldName"].ToString();
                }
                if( dr["PBXBrand"]!=null && dr["PBXBrand"].ToString()!="")
                {
                    Receivewarninglog.PBXBrand= dr["PBXBrand"].ToString();
                }
                if( dr["PBXModel"]!=null && dr["PBXModel"].ToString()!="")
                {
                    Receivewarninglog.PBXModel= dr["PBXModel"].ToString();
                }
                
				return Receivewarninglog;
            }
            else
            {
                // With no matching row, the caller gets null rather than an empty model.
                return null;
            }
            }
        }



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_receivewarninglog");
            // Same rule as Delete: a blank condition returns the whole table, and a null condition
            // throws on Trim.
            if(condition.Trim()!="")
            {
                strSql.Append(" where "+condition);
            }

            // MySqlRecordset runs the query on Open and exposes the rows through its DataTable
            // property.
            MySqlRecordset ers = new MySqlRecordset();
            ers.Open(strSql.ToString(),CnString);
            return ers.DataTable;
        }


        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1: PageIndex 3 with PageSize 20 gives offset 40, so limit
            // 40,20 returns the 41st to 60th rows.
            int idx = (PageIndex-1)*PageSize;
            string sqlWhere = "";
            // A null or empty Where is accepted here and adds no filter, unlike the Trim check in
            // GetDataTable.
            if (!string.IsNullOrEmpty(Where))
            {
                sqlWhere = " Where " + Where;
            }

            // Descending ReceiveWarningLogID puts the highest IDs on page 1.
            string sqlPaging = string.Format("select * from d_receivewarninglog {0} order by ReceiveWarningLogID desc limit {1},{2}", sqlWhere, idx, PageSize);
            MySqlRecordset ers = new MySqlRecordset();
            ers.Open(sqlPaging, CnString);
            return ers.DataTable;            
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string sqlWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                sqlWhere = " Where " + Where;
            }
            // Uses the same Where handling as PageSelect, so the count covers the same rows that
            // the pages split.
            string sqlPaging = "select count(ReceiveWarningLogID) from d_receivewarninglog " + sqlWhere;
            // Convert.ToInt32 turns a null scalar into 0.
            int dt = Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, sqlPaging));
            return dt;
        }
        /// <summary>
        /// 更新收件监控警告记录
        /// </summary>
        public int UpdateContent(string Set,string Where)
        {
            string sqlWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                sqlWhere = " Where " + Where;
            }
            // Set is the raw assignment list; for example Set "IsSend=1" with Where
            // "ReceiveWarningLogID=5" builds update d_receivewarninglog set IsSend=1  Where
            // ReceiveWarningLogID=5, and an empty Where updates every row.
            string strUpdate = "update d_receivewarninglog set " + Set + " " + sqlWhere;
            int result = MySqlExecuter.ExecuteSQL(CnString, strUpdate);
              
            // The result is returned as is; unlike Add and Update, LastException is not read.
            return result;
        }
        #endregion  BasicMethod
    }
}
