/*
 * Reads and writes rows of the MySQL table d_recordintegration, where each row holds the same 25
 * values that the Recordintegration model carries. Every method builds a SQL string and runs it
 * with the connection string kept in _CnString; no other state is shared between calls. Add,
 * Update(model) and Update(out) go through MySqlExecuter.ExecuteSQL, return its int result and
 * report failure through an out string. Reads go through MySqlExecuter.ExecuteScalar,
 * MySqlDatabase.GetDataReader or MySqlRecordset. Add and Update(model) bind values as named
 * parameters, while Delete, GetObject and GetDataTable place the caller's text directly into the
 * statement.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
	/// 数据访问类:Recordintegration
	/// </summary>
	public class RecordintegrationService:IRecordintegrationService
    {   
        /// <summary>
        /// Connection string handed to every query below; it stays null after the parameterless
        /// constructor until CnString is assigned, so a caller using that constructor sets CnString
        /// before calling any method.
        /// </summary>
        private string _CnString = null;
        /// <summary>
        /// 获取连接字符串
        /// </summary>
        public string CnString
        {
            get
            {
                return _CnString;
            }
            set
            {
                _CnString = value;
            }
        }		
		/// <summary>
		/// 构造函数
		/// </summary>
		public RecordintegrationService()
		{}
        /// <summary>
        /// 指定连接字符串的构造函数
        /// </summary>
        public RecordintegrationService(string CnString)
        {
            // Kept as given for all later calls; nothing here checks or opens it.
            _CnString = CnString;
        }
        #region  成员方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Recordintegration model,out string strReturn)
		{
            // An out parameter must be assigned before the method returns, and the empty string is
            // what the caller sees when the statement succeeds.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_recordintegration(");
			// The 25 column names here and the 25 placeholders two lines below line up one to one,
			// so adding a column means editing both lists, the parameter array and the index
			// assignments together.
			strSql.Append("DataBaseType,EndTimeField,CallTimeField,ExtensionNumField,TrunkNumField,CallDirectionField,TelephoneNumberField,CallNumberField,CalledNumberField,SavePathField,FileNameField,DataBaseAddress,QuerySentence,URLPath,TimeBoundValue,IsStart,RelationShipType,Port,UserName,PassWord,DataBaseName,TableNameField,CallDateField,StartTimeField,BrandName");
			strSql.Append(") values (");
			strSql.Append("?DataBaseType,?EndTimeField,?CallTimeField,?ExtensionNumField,?TrunkNumField,?CallDirectionField,?TelephoneNumberField,?CallNumberField,?CalledNumberField,?SavePathField,?FileNameField,?DataBaseAddress,?QuerySentence,?URLPath,?TimeBoundValue,?IsStart,?RelationShipType,?Port,?UserName,?PassWord,?DataBaseName,?TableNameField,?CallDateField,?StartTimeField,?BrandName");
			strSql.Append(") ");

			// Each parameter's position in this array is what the index assignments below rely on:
			// index 0 is DataBaseType and index 24 is BrandName. QuerySentence is LongText with no
			// size, URLPath allows 200 characters, the other text fields 50, and the Int32 fields
			// carry size 11.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DataBaseType", MySqlDbType.Int32,11),
					new MySqlParameter("?EndTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNumField", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrunkNumField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirectionField", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalledNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?SavePathField", MySqlDbType.VarChar,50),
					new MySqlParameter("?FileNameField", MySqlDbType.VarChar,50),
					new MySqlParameter("?DataBaseAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?QuerySentence", MySqlDbType.LongText),
					new MySqlParameter("?URLPath", MySqlDbType.VarChar,200),
					new MySqlParameter("?TimeBoundValue", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?RelationShipType", MySqlDbType.Int32,11),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?DataBaseName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TableNameField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDateField", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?BrandName", MySqlDbType.VarChar,50)
					};
			// Each model value passes through CommValidate.ConvertEmptyOrNull before binding, and
			// each index must match the parameter declared at that position, otherwise a value
			// lands in the wrong column.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseType);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.EndTimeField);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallTimeField);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNumField);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumField);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionField);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneNumberField);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallNumberField);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CalledNumberField);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SavePathField);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.FileNameField);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseAddress);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.QuerySentence);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.URLPath);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.TimeBoundValue);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.RelationShipType);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.Port);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseName);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.TableNameField);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.CallDateField);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.StartTimeField);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.BrandName);

            // A nonzero result is treated as failure: the message of MySqlExecuter.LastException
            // is copied into strReturn and the same number is returned, so callers test the return
            // value against zero.
            int iReturn = MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString(), parameters);
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
		}
		/// <summary>
		/// 更新数据的系统状态为未启动，预防停电重启程序
		/// </summary>
        public int Update(out string strReturn)
        {
            strReturn = string.Empty;
            // There is no WHERE clause, so IsStart becomes 0 on every row of the table at once.
            string sql = "update d_recordintegration set IsStart=0";            

            int iReturn = MySqlExecuter.ExecuteSQL(_CnString, sql);
            if (iReturn != 0)
            {
                // Same failure rule as Add: a nonzero result copies the last exception message
                // out.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Recordintegration model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_recordintegration set ");
			// Every column except BrandName is overwritten; BrandName only selects the rows, so
			// this method cannot rename a row, and every row sharing that BrandName receives the
			// same values.
			strSql.Append(" DataBaseType = ?DataBaseType , ");
			strSql.Append(" EndTimeField = ?EndTimeField , ");
			strSql.Append(" CallTimeField = ?CallTimeField , ");
			strSql.Append(" ExtensionNumField = ?ExtensionNumField , ");
			strSql.Append(" TrunkNumField = ?TrunkNumField , ");
			strSql.Append(" CallDirectionField = ?CallDirectionField , ");
			strSql.Append(" TelephoneNumberField = ?TelephoneNumberField , ");
			strSql.Append(" CallNumberField = ?CallNumberField , ");
			strSql.Append(" CalledNumberField = ?CalledNumberField , ");
			strSql.Append(" SavePathField = ?SavePathField , ");
			strSql.Append(" FileNameField = ?FileNameField , ");
			strSql.Append(" DataBaseAddress = ?DataBaseAddress , ");
			strSql.Append(" QuerySentence = ?QuerySentence , ");
			strSql.Append(" URLPath = ?URLPath , ");
			strSql.Append(" TimeBoundValue = ?TimeBoundValue , ");
			strSql.Append(" IsStart = ?IsStart , ");
			strSql.Append(" RelationShipType = ?RelationShipType , ");
			strSql.Append(" Port = ?Port , ");
			strSql.Append(" UserName = ?UserName , ");
			strSql.Append(" PassWord = ?PassWord , ");
			strSql.Append(" DataBaseName = ?DataBaseName , ");
			strSql.Append(" TableNameField = ?TableNameField , ");
			strSql.Append(" CallDateField = ?CallDateField , ");
			strSql.Append(" StartTimeField = ?StartTimeField  ");
			strSql.Append(" WHERE BrandName = ?BrandName  ");

			// Declared in the same order as in Add, so the same index assignments apply;
			// ?BrandName at index 24 feeds the WHERE clause rather than the SET list.
			MySqlParameter[] parameters = {
					new MySqlParameter("?DataBaseType", MySqlDbType.Int32,11),
					new MySqlParameter("?EndTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNumField", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrunkNumField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDirectionField", MySqlDbType.VarChar,50),
					new MySqlParameter("?TelephoneNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalledNumberField", MySqlDbType.VarChar,50),
					new MySqlParameter("?SavePathField", MySqlDbType.VarChar,50),
					new MySqlParameter("?FileNameField", MySqlDbType.VarChar,50),
					new MySqlParameter("?DataBaseAddress", MySqlDbType.VarChar,50),
					new MySqlParameter("?QuerySentence", MySqlDbType.LongText),
					new MySqlParameter("?URLPath", MySqlDbType.VarChar,200),
					new MySqlParameter("?TimeBoundValue", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?RelationShipType", MySqlDbType.Int32,11),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?DataBaseName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TableNameField", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDateField", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartTimeField", MySqlDbType.VarChar,50),
					new MySqlParameter("?BrandName", MySqlDbType.VarChar,50)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseType);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.EndTimeField);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallTimeField);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNumField);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumField);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionField);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneNumberField);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallNumberField);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CalledNumberField);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SavePathField);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.FileNameField);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseAddress);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.QuerySentence);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.URLPath);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.TimeBoundValue);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.RelationShipType);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.Port);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseName);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.TableNameField);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.CallDateField);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.StartTimeField);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.BrandName);

			// Same result rule as Add: zero is success, and any other value puts the last
			// exception message into strReturn.
			int iReturn = MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString(), parameters);
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
		}		

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_recordintegration ");
			// Trim makes a whitespace-only condition count as empty, so no WHERE is added and
			// every row is deleted; a null condition throws NullReferenceException at Trim. For
			// example, "BrandName='A'" builds "delete from d_recordintegration  where
			// BrandName='A'".
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}

			// The statement is sent without parameters, so any values in the condition must
			// already be written as SQL literals.
			int iReturn = MySqlExecuter.ExecuteSQL(_CnString, strSql.ToString());
            if (iReturn != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return iReturn;
		}
        /// <summary>
        /// 获得数据对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes straight into the select list, so it may be a column or an
            // expression. For example, filedName "count(*)" with condition "IsStart=1" builds
            // "select count(*) from d_recordintegration  where IsStart=1".
            strSql.AppendFormat("select {0} from d_recordintegration ", filedName);
            // Only a zero-length condition skips the WHERE clause; unlike Delete, the text is not
            // trimmed, and a null condition throws NullReferenceException here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The value from MySqlExecuter.ExecuteScalar is passed back as object, so callers cast
            // it to the type of the selected column.
            return MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString());
        }
        /// <summary>
        /// 获得数据对象
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_recordintegration ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY is appended after the WHERE clause, the order SQL requires. For example,
            // orderField "Port desc" adds " ORDER BY Port desc"; an empty orderField gives the
            // same query as the two-argument overload.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
           
            return MySqlExecuter.ExecuteScalar(_CnString, strSql.ToString());
        }

         /// <summary>
		/// 获得数据实体
		/// </summary>
		public Recordintegration GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			// There is no WHERE clause, so the query covers the whole table and only the first row
			// read is mapped; with several rows, which one is returned depends on the order MySQL
			// sends them.
			strSql.Append("select BrandName,DataBaseType, EndTimeField, CallTimeField, ExtensionNumField, TrunkNumField, CallDirectionField, TelephoneNumberField, CallNumberField, CalledNumberField, SavePathField, FileNameField, DataBaseAddress, QuerySentence, URLPath, TimeBoundValue, IsStart, RelationShipType, Port, UserName, PassWord, DataBaseName, TableNameField, CallDateField, StartTimeField  ");			
			strSql.Append("  from d_recordintegration ");
			Recordintegration model=new Recordintegration();
            // The using block disposes the reader on both return paths below.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), _CnString))
            {
            // A null reader or an empty table returns null rather than an empty model, so callers
            // check for null before using the result.
            if (dataReader != null && dataReader.Read())
			{
				// Columns are looked up by name, so their order in the select list does not
				// matter. A SQL NULL comes back as DBNull, whose ToString is empty, so NULL and
				// empty text both leave the model's default value.
				if(dataReader["BrandName"]!=null && dataReader["BrandName"].ToString()!="")
				{
					model.BrandName=dataReader["BrandName"].ToString();
				}
				if(dataReader["DataBaseType"]!=null && dataReader["DataBaseType"].ToString()!="")
				{
					// int.Parse throws FormatException if the stored text is not an integer; the
					// same holds for IsStart, RelationShipType and Port below.
					model.DataBaseType=int.Parse(dataReader["DataBaseType"].ToString());
				}
				if(dataReader["EndTimeField"]!=null && dataReader["EndTimeField"].ToString()!="")
				{
					model.EndTimeField=dataReader["EndTimeField"].ToString();
				}
				if(dataReader["CallTimeField"]!=null && dataReader["CallTimeField"].ToString()!="")
				{
					model.CallTimeField=dataReader["CallTimeField"].ToString();
				}
				if(dataReader["ExtensionNumField"]!=null && dataReader["ExtensionNumField"].ToString()!="")
				{
					model.ExtensionNumField=dataReader["ExtensionNumField"].ToString();
				}
				if(dataReader["TrunkNumField"]!=null && dataReader["TrunkNumField"].ToString()!="")
				{
					model.TrunkNumField=dataReader["TrunkNumField"].ToString();
				}
				if(dataReader["CallDirectionField"]!=null && dataReader["CallDirectionField"].ToString()!="")
				{
					model.CallDirectionField=dataReader["CallDirectionField"].ToString();
				}
				if(dataReader["TelephoneNumberField"]!=null && dataReader["TelephoneNumberField"].ToString()!="")
				{
					model.TelephoneNumberField=dataReader["TelephoneNumberField"].ToString();
				}
				if(dataReader["CallNumberField"]!=null && dataReader["CallNumberField"].ToString()!="")
				{
					model.CallNumberField=dataReader["CallNumberField"].ToString();
				}
				if(dataReader["CalledNumberField"]!=null && dataReader["CalledNumberField"].ToString()!="")
				{
					model.CalledNumberField=dataReader["CalledNumberField"].ToString();
				}
				if(dataReader["SavePathField"]!=null && dataReader["SavePathField"].ToString()!="")
				{
					model.SavePathField=dataReader["SavePathField"].ToString();
				}
				if(dataReader["FileNameField"]!=null && dataReader["FileNameField"].ToString()!="")
				{
					model.FileNameField=dataReader["FileNameField"].ToString();
				}
				if(dataReader["DataBaseAddress"]!=null && dataReader["DataBaseAddress"].ToString()!="")
				{
					model.DataBaseAddress=dataReader["DataBaseAddress"].ToString();
				}
				if(dataReader["QuerySentence"]!=null && dataReader["QuerySentence"].ToString()!="")
				{
					model.QuerySentence=dataReader["QuerySentence"].ToString();
				}
				if(dataReader["URLPath"]!=null && dataReader["URLPath"].ToString()!="")
				{
					model.URLPath=dataReader["URLPath"].ToString();
				}
				if(dataReader["TimeBoundValue"]!=null && dataReader["TimeBoundValue"].ToString()!="")
				{
					model.TimeBoundValue=dataReader["TimeBoundValue"].ToString();
				}
				if(dataReader["IsStart"]!=null && dataReader["IsStart"].ToString()!="")
				{
					model.IsStart=int.Parse(dataReader["IsStart"].ToString());
				}
				if(dataReader["RelationShipType"]!=null && dataReader["RelationShipType"].ToString()!="")
				{
					model.RelationShipType=int.Parse(dataReader["RelationShipType"].ToString());
				}
				if(dataReader["Port"]!=null && dataReader["Port"].ToString()!="")
				{
					model.Port=int.Parse(dataReader["Port"].ToString());
				}
				if(dataReader["UserName"]!=null && dataReader["UserName"].ToString()!="")
				{
					model.UserName=dataReader["UserName"].ToString();
				}
				if(dataReader["PassWord"]!=null && dataReader["PassWord"].ToString()!="")
				{
					model.PassWord=dataReader["PassWord"].ToString();
				}
				if(dataReader["DataBaseName"]!=null && dataReader["DataBaseName"].ToString()!="")
				{
					model.DataBaseName=dataReader["DataBaseName"].ToString();
				}
				if(dataReader["TableNameField"]!=null && dataReader["TableNameField"].ToString()!="")
				{
					model.TableNameField=dataReader["TableNameField"].ToString();
				}
				if(dataReader["CallDateField"]!=null && dataReader["CallDateField"].ToString()!="")
				{
					model.CallDateField=dataReader["CallDateField"].ToString();
				}
				if(dataReader["StartTimeField"]!=null && dataReader["StartTimeField"].ToString()!="")
				{
					model.StartTimeField=dataReader["StartTimeField"].ToString();
				}

				// Returns from inside the using block once all 25 columns have been checked.
				return model;
			}
			else
			{
				return null;
			}
            }
            
		}
		/// <summary>
		/// 获得数据表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// select * returns every column in table order, unlike the fixed list in GetModel.
			strSql.Append("select * FROM d_recordintegration");
			// Same condition rule as Delete: a whitespace-only condition returns the whole table,
			// and null throws at Trim.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
			Database.MySqlRecordset recordset = new Database.MySqlRecordset();
            recordset.Open(strSql.ToString(), _CnString);
			// The query runs inside Open with the stored connection string, and the recordset's
			// DataTable is returned as it is.
			return recordset.DataTable;
		}
        #endregion  成员方法
    }
}
