/*
 * Maps rows of the MySQL table d_outputintegration to Outputintegration models and back: insert,
 * full update, a bulk state change, delete, an existence check, single-value lookups, a single-row
 * load and filtered table reads. Every method builds its SQL text in a StringBuilder and runs it
 * against the connection string read through CnString, so that string must be set by the
 * constructor or the property before any call. Writes go through MySqlExecuter.ExecuteSQL; a
 * nonzero result counts as failure, and its message is copied from MySqlExecuter.LastException
 * into strReturn before the code is returned. Reads use MySqlExecuter.ExecuteScalar,
 * MySqlDatabase.GetDataReader or MySqlRecordset, and condition, field and order strings are placed
 * into the SQL text as given.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements IOutputintegrationService and keeps no state besides the connection string, so
    /// one instance can be reused for repeated calls against the same database.
    /// </summary>
    public class OutputintegrationService : IOutputintegrationService
    {
        /// <summary>
        /// Backing field for the connection string. It stays null after the parameterless
        /// constructor until CnString is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Every method reads the connection through this property rather than the field, so
        /// assigning a new value between calls sends all later queries to that database.
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        /// <summary>
        /// 创建OutputintegrationService
        /// </summary>
        public OutputintegrationService()
        {
        }
        /// <summary>
        /// Stores the connection string at construction, so the instance is ready without a
        /// separate CnString assignment.
        /// </summary>
        public OutputintegrationService(string CnString)
        { _CnString = CnString; }
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Outputintegration model, out string strReturn)
        {
            // strReturn starts empty and is filled only when execution reports a nonzero result,
            // so callers can test it for an error text.
            strReturn = string.Empty;
            // The statement is assembled in pieces here and passed to the executer as one string.
            StringBuilder strSql = new StringBuilder();
            // The insert names 35 columns and no OutputIntegrationID. The column list and the
            // placeholder list below must keep the same count and order.
            strSql.Append("insert into d_outputintegration(");
            strSql.Append("State,COMPort,COMBaudRate,COMParity,COMDataBits,COMStopBits,CallDirectionMark,CallTypeMark,CallDirectionPar,CallTypePar,OutputPath,SendCoding,IsStartFileOutput,IsStartUDP,IsStartCOM,FileName,OutputFormat,RecordRemoteIP,Port,OutputField,OutputString,Compart,OutputMode,SerialPortProtocol,InOutParameter,ExtensionGradeParameter,WineTubeWakeParameter,MiddleWareParameter,IsCheckInOut,IsWare,IsOutput,OutputType,IsFTMNB,MiddleRoomStateParameter,MiddleMNBParameter ");
            strSql.Append(") values (");
            // Each ?-prefixed placeholder must match a MySqlParameter name in the array below,
            // because the MySQL provider binds parameters by name and not by position in the text.
            strSql.Append("?State,?COMPort,?COMBaudRate,?COMParity,?COMDataBits,?COMStopBits,?CallDirectionMark,?CallTypeMark,?CallDirectionPar,?CallTypePar,?OutputPath,?SendCoding,?IsStartFileOutput,?IsStartUDP,?IsStartCOM,?FileName,?OutputFormat,?RecordRemoteIP,?Port,?OutputField,?OutputString,?Compart,?OutputMode,?SerialPortProtocol,?InOutParameter,?ExtensionGradeParameter,?WineTubeWakeParameter,?MiddleWareParameter,?IsCheckInOut,?IsWare,?IsOutput,?OutputType,?IsFTMNB,?MiddleRoomStateParameter,?MiddleMNBParameter ");
            // Closes the values list. No statement separator follows, so a single statement is
            // sent.
            strSql.Append(") ");
            // Each parameter carries a MySQL type and, where given, a size: Int32 with 11, VarChar
            // with 10, 50 or 500, Text with none. The Value assignments below address this array
            // by index, so adding or removing an entry shifts every later index, and each
            // assignment after it must move to match.
            MySqlParameter[] parameters ={
					new MySqlParameter("?State",MySqlDbType.Int32,11),
					new MySqlParameter("?COMPort",MySqlDbType.VarChar,10),
					new MySqlParameter("?COMBaudRate",MySqlDbType.VarChar,10),
					new MySqlParameter("?COMParity",MySqlDbType.VarChar,10),
					new MySqlParameter("?COMDataBits",MySqlDbType.VarChar,10),
					new MySqlParameter("?COMStopBits",MySqlDbType.VarChar,10),
					new MySqlParameter("?CallDirectionMark",MySqlDbType.Int32,11),
					new MySqlParameter("?CallTypeMark",MySqlDbType.Int32,11),
					new MySqlParameter("?CallDirectionPar",MySqlDbType.Text),
					new MySqlParameter("?CallTypePar",MySqlDbType.Text),
					new MySqlParameter("?OutputPath",MySqlDbType.VarChar,50),
					new MySqlParameter("?SendCoding",MySqlDbType.VarChar,10),
					new MySqlParameter("?IsStartFileOutput",MySqlDbType.Int32,11),
					new MySqlParameter("?IsStartUDP",MySqlDbType.Int32,11),
					new MySqlParameter("?IsStartCOM",MySqlDbType.Int32,11),
					new MySqlParameter("?FileName",MySqlDbType.VarChar,50),
					new MySqlParameter("?OutputFormat",MySqlDbType.VarChar,50),
					new MySqlParameter("?RecordRemoteIP",MySqlDbType.VarChar,50),
					new MySqlParameter("?Port",MySqlDbType.Int32,11),
					new MySqlParameter("?OutputField",MySqlDbType.VarChar,50),
					new MySqlParameter("?OutputString",MySqlDbType.VarChar,500),
					new MySqlParameter("?Compart",MySqlDbType.VarChar,10),
					new MySqlParameter("?OutputMode",MySqlDbType.VarChar,10),
					new MySqlParameter("?SerialPortProtocol",MySqlDbType.VarChar,50),
					new MySqlParameter("?InOutParameter",MySqlDbType.Text),
					new MySqlParameter("?ExtensionGradeParameter",MySqlDbType.Text),
					new MySqlParameter("?WineTubeWakeParameter",MySqlDbType.Text),
					new MySqlParameter("?MiddleWareParameter",MySqlDbType.Text),
					new MySqlParameter("?IsCheckInOut",MySqlDbType.Int32,11),
					new MySqlParameter("?IsWare",MySqlDbType.Int32,11),
					new MySqlParameter("?IsOutput",MySqlDbType.Int32,11),
					new MySqlParameter("?OutputType",MySqlDbType.VarChar,10),
					new MySqlParameter("?IsFTMNB",MySqlDbType.Int32,11),
					new MySqlParameter("?MiddleRoomStateParameter",MySqlDbType.Text),
					new MySqlParameter("?MiddleMNBParameter",MySqlDbType.Text)};

            // Each model property passes through CommValidate.ConvertEmptyOrNull before binding.
            // Indexes 0 to 34 follow the array one to one; for example, parameters[18] is ?Port
            // and receives model.Port, and parameters[31] is ?OutputType and receives
            // model.OutputType.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.State);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.COMPort);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.COMBaudRate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.COMParity);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.COMDataBits);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.COMStopBits);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionMark);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallTypeMark);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionPar);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallTypePar);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.OutputPath);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SendCoding);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IsStartFileOutput);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsStartUDP);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsStartCOM);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OutputFormat);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.OutputField);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.OutputString);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Compart);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OutputMode);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SerialPortProtocol);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.InOutParameter);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionGradeParameter);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.WineTubeWakeParameter);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.MiddleWareParameter);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.IsCheckInOut);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.IsWare);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.IsOutput);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.IsFTMNB);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.MiddleRoomStateParameter);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.MiddleMNBParameter);

            // The full insert runs once through MySqlExecuter.ExecuteSQL with the bound parameter
            // array.
            int ret = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Only a nonzero return is treated as failure. The text is read from
            // MySqlExecuter.LastException, a member reached through the type and not through this
            // call's result.
            if (ret != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            // The raw result is returned alongside strReturn, so callers can branch on the number
            // without parsing the message.
            return ret;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Outputintegration model, out string strReturn)
        {
            // As in Add, an empty strReturn after the call means ExecuteSQL returned zero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The update overwrites all 36 mapped non-key columns. A model loaded with GetModel
            // and partly edited writes its other values back unchanged, while a freshly
            // constructed model writes whatever its untouched properties hold, after
            // ConvertEmptyOrNull.
            strSql.Append("update d_outputintegration set ");
            strSql.Append(" State = ?State , ");
            strSql.Append(" COMPort = ?COMPort , ");
            strSql.Append(" COMBaudRate = ?COMBaudRate , ");
            strSql.Append(" COMParity = ?COMParity , ");
            strSql.Append(" COMDataBits = ?COMDataBits , ");
            strSql.Append(" COMStopBits = ?COMStopBits , ");
            strSql.Append(" CallDirectionMark = ?CallDirectionMark , ");
            strSql.Append(" CallTypeMark = ?CallTypeMark , ");
            strSql.Append(" CallDirectionPar = ?CallDirectionPar , ");
            strSql.Append(" CallTypePar = ?CallTypePar , ");
            strSql.Append(" OutputPath = ?OutputPath , ");
            strSql.Append(" SendCoding = ?SendCoding , ");
            strSql.Append(" IsStartFileOutput = ?IsStartFileOutput , ");
            strSql.Append(" IsStartUDP = ?IsStartUDP , ");
            strSql.Append(" IsStartCOM = ?IsStartCOM , ");
            strSql.Append(" FileName = ?FileName , ");
            strSql.Append(" OutputFormat = ?OutputFormat , ");
            strSql.Append(" RecordRemoteIP = ?RecordRemoteIP , ");
            strSql.Append(" Port = ?Port , ");
            strSql.Append(" OutputField = ?OutputField , ");
            strSql.Append(" OutputString = ?OutputString , ");
            strSql.Append(" Compart = ?Compart , ");
            strSql.Append(" OutputMode = ?OutputMode , ");
            strSql.Append(" SerialPortProtocol = ?SerialPortProtocol , ");
            strSql.Append(" InOutParameter = ?InOutParameter , ");
            strSql.Append(" ExtensionGradeParameter = ?ExtensionGradeParameter , ");
            strSql.Append(" WineTubeWakeParameter = ?WineTubeWakeParameter , ");
            strSql.Append(" MiddleWareParameter = ?MiddleWareParameter , ");
            strSql.Append(" IsCheckInOut = ?IsCheckInOut , ");
            strSql.Append(" IsWare = ?IsWare , ");
            strSql.Append(" IsOutput = ?IsOutput, ");
            strSql.Append(" OutputType = ?OutputType, ");
            strSql.Append(" IsFTMNB = ?IsFTMNB, ");
            strSql.Append(" MiddleRoomStateParameter = ?MiddleRoomStateParameter, ");
            // From here on each SET item ends with a comma, except the last.
            strSql.Append(" MiddleMNBParameter = ?MiddleMNBParameter, ");
            // The last SET item has no trailing comma because the WHERE clause follows directly. A
            // column added after it needs a comma placed on this line first.
            strSql.Append(" ExchangeHousesParameter = ?ExchangeHousesParameter ");
            // Only the row whose OutputIntegrationID equals model.OutputIntegrationID is changed.
            // An ID with no matching row updates nothing.
            strSql.Append(" where OutputIntegrationID=?OutputIntegrationID ");

            // Uses the same layout and index order as in Add, extended by ?ExchangeHousesParameter
            // at index 35 and the key ?OutputIntegrationID at index 36, which has no size.
            MySqlParameter[] parameters ={
									new MySqlParameter("?State",MySqlDbType.Int32,11),
									new MySqlParameter("?COMPort",MySqlDbType.VarChar,10),
									new MySqlParameter("?COMBaudRate",MySqlDbType.VarChar,10),
									new MySqlParameter("?COMParity",MySqlDbType.VarChar,10),
									new MySqlParameter("?COMDataBits",MySqlDbType.VarChar,10),
									new MySqlParameter("?COMStopBits",MySqlDbType.VarChar,10),
									new MySqlParameter("?CallDirectionMark",MySqlDbType.Int32,11),
									new MySqlParameter("?CallTypeMark",MySqlDbType.Int32,11),
									new MySqlParameter("?CallDirectionPar",MySqlDbType.Text),
									new MySqlParameter("?CallTypePar",MySqlDbType.Text),
									new MySqlParameter("?OutputPath",MySqlDbType.VarChar,50),
									new MySqlParameter("?SendCoding",MySqlDbType.VarChar,10),
									new MySqlParameter("?IsStartFileOutput",MySqlDbType.Int32,11),
									new MySqlParameter("?IsStartUDP",MySqlDbType.Int32,11),
									new MySqlParameter("?IsStartCOM",MySqlDbType.Int32,11),
									new MySqlParameter("?FileName",MySqlDbType.VarChar,50),
									new MySqlParameter("?OutputFormat",MySqlDbType.VarChar,50),
									new MySqlParameter("?RecordRemoteIP",MySqlDbType.VarChar,50),
									new MySqlParameter("?Port",MySqlDbType.Int32,11),
									new MySqlParameter("?OutputField",MySqlDbType.VarChar,50),
									new MySqlParameter("?OutputString",MySqlDbType.VarChar,500),
									new MySqlParameter("?Compart",MySqlDbType.VarChar,10),
									new MySqlParameter("?OutputMode",MySqlDbType.VarChar,10),
									new MySqlParameter("?SerialPortProtocol",MySqlDbType.VarChar,50),
									new MySqlParameter("?InOutParameter",MySqlDbType.Text),
									new MySqlParameter("?ExtensionGradeParameter",MySqlDbType.Text),
									new MySqlParameter("?WineTubeWakeParameter",MySqlDbType.Text),
									new MySqlParameter("?MiddleWareParameter",MySqlDbType.Text),
									new MySqlParameter("?IsCheckInOut",MySqlDbType.Int32,11),
									new MySqlParameter("?IsWare",MySqlDbType.Int32,11),
									new MySqlParameter("?IsOutput",MySqlDbType.Int32,11),
									new MySqlParameter("?OutputType",MySqlDbType.VarChar,10),
									new MySqlParameter("?IsFTMNB",MySqlDbType.Int32,11),
									new MySqlParameter("?MiddleRoomStateParameter",MySqlDbType.Text),
									new MySqlParameter("?MiddleMNBParameter",MySqlDbType.Text),
                                    new MySqlParameter("?ExchangeHousesParameter", MySqlDbType.Text),
                                    new MySqlParameter("?OutputIntegrationID", MySqlDbType.Int32)};
            // Indexes 0 to 34 are filled exactly as in Add. Keep both methods in step when a
            // column is added, or the two statements will disagree on what is stored.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.State);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.COMPort);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.COMBaudRate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.COMParity);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.COMDataBits);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.COMStopBits);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionMark);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallTypeMark);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionPar);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallTypePar);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.OutputPath);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SendCoding);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IsStartFileOutput);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsStartUDP);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsStartCOM);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OutputFormat);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.OutputField);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.OutputString);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Compart);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OutputMode);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SerialPortProtocol);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.InOutParameter);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionGradeParameter);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.WineTubeWakeParameter);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.MiddleWareParameter);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.IsCheckInOut);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.IsWare);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.IsOutput);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.IsFTMNB);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.MiddleRoomStateParameter);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.MiddleMNBParameter);
            // Index 35 is ?ExchangeHousesParameter, the extra column written here.
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.ExchangeHousesParameter);
            // The key is bound directly without ConvertEmptyOrNull, so an ID of 0 is sent as 0 and
            // matches only a row stored with that value.
            parameters[36].Value = model.OutputIntegrationID;

            // The statement and its 37 parameters run in one ExecuteSQL call, and the result is
            // handled as in Add.
            int ret = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                // The message comes from the same shared LastException that Add reads.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return ret;
        }

        /// <summary>
        /// Sets State to the given value on every row where the column named by strType equals 1.
        /// For example, strType "IsStartUDP" with state 0 builds update d_outputintegration set
        /// State = ?State where IsStartUDP=1, which sets State to 0 on each row where IsStartUDP is
        /// 1.
        /// </summary>
        public int UpdateState(int state, string strType, out string strReturn)
        {
            // strReturn is cleared first so that a successful call leaves it empty.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_outputintegration set ");
            strSql.Append(" State = ?State ");
            // strType is written into the text as a column name and is not bound, because a
            // placeholder can carry only a value. It must name an existing column; otherwise
            // execution fails and strReturn receives the message.
            strSql.AppendFormat(" where {0}=1 ", strType);
            MySqlParameter[] parameters ={
									new MySqlParameter("?State",MySqlDbType.Int32,11)};
            // state is bound as given, without ConvertEmptyOrNull.
            parameters[0].Value = state;

            // The statement runs through ExecuteSQL, the same way as in Add and Update.
            int ret = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                // The failure text is taken from MySqlExecuter.LastException, the same way as in
                // the other write methods.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return ret;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // strReturn is cleared first, as in the other write methods.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The statement targets d_outputintegration and has no LIMIT, so it deletes every row
            // that the condition matches.
            strSql.Append("delete from d_outputintegration ");
            // A condition that is empty or only spaces leaves out the WHERE clause, so every row
            // of the table is deleted. A null condition throws when Trim is called.
            if (condition.Trim() != "")
            {
                // The condition is appended verbatim. For example, "OutputIntegrationID=5" gives
                // delete from d_outputintegration  where OutputIntegrationID=5.
                strSql.Append(" where " + condition);
            }
            // No parameter array is passed, so any values must already be written into the
            // condition text.
            int ret = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (ret != 0)
            {
                // On a nonzero result, the message is copied from MySqlExecuter.LastException.
                strReturn = MySqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion  成员方法

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int OutputIntegrationID)
        {
            // Checks one key by counting matching rows instead of loading them.
            StringBuilder strSql = new StringBuilder();
            // count(OutputIntegrationID) yields the number of rows that carry the ID, or 0 when
            // there are none.
            strSql.Append("select count(OutputIntegrationID) from d_outputintegration");
            strSql.Append(" where ");
            strSql.Append(" OutputIntegrationID = ?OutputIntegrationID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OutputIntegrationID", MySqlDbType.Int32)			};
            // The ID is bound as a parameter, so only the value varies between calls.
            parameters[0].Value = OutputIntegrationID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The scalar is compared as text. A count of 0 or a null result gives false, and any
            // other count, such as 1, gives true.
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
        /// 根据查询条件的一个字段
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // filedName becomes the whole select list, so it can be a single column or an
            // expression such as count(*).
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_outputintegration ", filedName);
            // The condition is tested with Length rather than Trim, so only an empty string leaves
            // out the WHERE clause. Unlike Delete, a string of spaces counts as content, and a
            // null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Casting null to MySqlParameter[] selects the ExecuteScalar overload that takes a
            // parameter array and binds no parameters. The return value is passed back
            // unconverted.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);
        }
        /// <summary>
        /// 根据查询条件和排序字段查询一个字段
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // This overload builds the same select and WHERE text as the one above, then adds an
            // optional sort.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_outputintegration ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The sort is appended after the WHERE part, so it decides which row comes first when
            // several match. For example, filedName "OutputIntegrationID", condition "" and
            // orderField "OutputIntegrationID DESC" give select OutputIntegrationID from
            // d_outputintegration  ORDER BY OutputIntegrationID DESC.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            // ExecuteScalar is called with no parameters, as in the two-argument overload.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);

        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Outputintegration GetModel(int OutputIntegrationID)
        {

            StringBuilder strSql = new StringBuilder();
            // The select list names the key plus the same 36 columns that Update writes, so a
            // model read here and passed to Update carries every mapped column back.
            strSql.Append("select OutputIntegrationID, State, COMPort, COMBaudRate, COMParity, COMDataBits, COMStopBits, CallDirectionMark, CallTypeMark, CallDirectionPar, CallTypePar, OutputPath, SendCoding, IsStartFileOutput, IsStartUDP, IsStartCOM, FileName, OutputFormat, RecordRemoteIP, Port, OutputField, OutputString, Compart, OutputMode ,SerialPortProtocol,InOutParameter,ExtensionGradeParameter,WineTubeWakeParameter,MiddleWareParameter,IsCheckInOut,IsWare,IsOutput,OutputType,IsFTMNB,MiddleRoomStateParameter,MiddleMNBParameter,ExchangeHousesParameter ");
            strSql.Append("  from d_outputintegration ");
            strSql.Append(" where OutputIntegrationID=?OutputIntegrationID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OutputIntegrationID", MySqlDbType.Int32)			};
            // The ID is bound to the single placeholder in the WHERE clause.
            parameters[0].Value = OutputIntegrationID;

            // The model is created before the read but is returned only when a row exists.
            Outputintegration model = new Outputintegration();
            // The using statement covers the whole if/else that follows, so the reader is disposed
            // on both return paths. Only the first row is read; further rows, if any, are ignored.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dr.Read())
            {
                // A column is copied only when its value is not null and its text is not empty. A
                // database NULL arrives as DBNull, whose ToString is empty, so such a column
                // leaves the model property at its default.
                if (dr["OutputIntegrationID"] != null && dr["OutputIntegrationID"].ToString() != "")
                {
                    // Integer columns are converted with int.Parse on their text form. For
                    // example, a stored 42 reads as "42" and becomes 42.
                    model.OutputIntegrationID = int.Parse(dr["OutputIntegrationID"].ToString());
                }
                if (dr["State"] != null && dr["State"].ToString() != "")
                {
                    model.State = int.Parse(dr["State"].ToString());
                }
                if (dr["COMPort"] != null && dr["COMPort"].ToString() != "")
                {
                    // Text columns are copied as their ToString form. An empty string stored in
                    // the database is skipped the same way as NULL.
                    model.COMPort = dr["COMPort"].ToString();
                }
                if (dr["COMBaudRate"] != null && dr["COMBaudRate"].ToString() != "")
                {
                    model.COMBaudRate = dr["COMBaudRate"].ToString();
                }
                if (dr["COMParity"] != null && dr["COMParity"].ToString() != "")
                {
                    model.COMParity = dr["COMParity"].ToString();
                }
                if (dr["COMDataBits"] != null && dr["COMDataBits"].ToString() != "")
                {
                    model.COMDataBits = dr["COMDataBits"].ToString();
                }
                if (dr["COMStopBits"] != null && dr["COMStopBits"].ToString() != "")
                {
                    model.COMStopBits = dr["COMStopBits"].ToString();
                }
                if (dr["CallDirectionMark"] != null && dr["CallDirectionMark"].ToString() != "")
                {
                    model.CallDirectionMark = int.Parse(dr["CallDirectionMark"].ToString());
                }
                if (dr["CallTypeMark"] != null && dr["CallTypeMark"].ToString() != "")
                {
                    model.CallTypeMark = int.Parse(dr["CallTypeMark"].ToString());
                }
                if (dr["CallDirectionPar"] != null && dr["CallDirectionPar"].ToString() != "")
                {
                    model.CallDirectionPar = dr["CallDirectionPar"].ToString();
                }
                if (dr["CallTypePar"] != null && dr["CallTypePar"].ToString() != "")
                {
                    model.CallTypePar = dr["CallTypePar"].ToString();
                }
                if (dr["OutputPath"] != null && dr["OutputPath"].ToString() != "")
                {
                    model.OutputPath = dr["OutputPath"].ToString();
                }
                if (dr["SendCoding"] != null && dr["SendCoding"].ToString() != "")
                {
                    model.SendCoding = dr["SendCoding"].ToString();
                }
                if (dr["IsStartFileOutput"] != null && dr["IsStartFileOutput"].ToString() != "")
                {
                    model.IsStartFileOutput = int.Parse(dr["IsStartFileOutput"].ToString());
                }
                if (dr["IsStartUDP"] != null && dr["IsStartUDP"].ToString() != "")
                {
                    model.IsStartUDP = int.Parse(dr["IsStartUDP"].ToString());
                }
                if (dr["IsStartCOM"] != null && dr["IsStartCOM"].ToString() != "")
                {
                    model.IsStartCOM = int.Parse(dr["IsStartCOM"].ToString());
                }
                if (dr["FileName"] != null && dr["FileName"].ToString() != "")
                {
                    model.FileName = dr["FileName"].ToString();
                }
                if (dr["OutputFormat"] != null && dr["OutputFormat"].ToString() != "")
                {
                    model.OutputFormat = dr["OutputFormat"].ToString();
                }
                if (dr["RecordRemoteIP"] != null && dr["RecordRemoteIP"].ToString() != "")
                {
                    model.RecordRemoteIP = dr["RecordRemoteIP"].ToString();
                }
                if (dr["Port"] != null && dr["Port"].ToString() != "")
                {
                    // Port follows the integer rule: a stored 9000 is read as "9000" and parsed to
                    // 9000.
                    model.Port = int.Parse(dr["Port"].ToString());
                }
                if (dr["OutputField"] != null && dr["OutputField"].ToString() != "")
                {
                    model.OutputField = dr["OutputField"].ToString();
                }
                if (dr["OutputString"] != null && dr["OutputString"].ToString() != "")
                {
                    model.OutputString = dr["OutputString"].ToString();
                }
                if (dr["Compart"] != null && dr["Compart"].ToString() != "")
                {
                    model.Compart = dr["Compart"].ToString();
                }
                if (dr["OutputMode"] != null && dr["OutputMode"].ToString() != "")
                {
                    model.OutputMode = dr["OutputMode"].ToString();
                }
                if (dr["SerialPortProtocol"] != null && dr["SerialPortProtocol"].ToString() != "")
                {
                    model.SerialPortProtocol = dr["SerialPortProtocol"].ToString();
                }
                if (dr["InOutParameter"] != null && dr["InOutParameter"].ToString() != "")
                {
                    model.InOutParameter = dr["InOutParameter"].ToString();
                }
                if (dr["ExtensionGradeParameter"] != null && dr["ExtensionGradeParameter"].ToString() != "")
                {
                    model.ExtensionGradeParameter = dr["ExtensionGradeParameter"].ToString();
                }
                if (dr["WineTubeWakeParameter"] != null && dr["WineTubeWakeParameter"].ToString() != "")
                {
                    model.WineTubeWakeParameter = dr["WineTubeWakeParameter"].ToString();
                }
                if (dr["MiddleWareParameter"] != null && dr["MiddleWareParameter"].ToString() != "")
                {
                    model.MiddleWareParameter = dr["MiddleWareParameter"].ToString();
                }
                if (dr["IsCheckInOut"] != null && dr["IsCheckInOut"].ToString() != "")
                {
                    model.IsCheckInOut = int.Parse(dr["IsCheckInOut"].ToString());
                }
                if (dr["IsWare"] != null && dr["IsWare"].ToString() != "")
                {
                    model.IsWare = int.Parse(dr["IsWare"].ToString());
                }
                if (dr["IsOutput"] != null && dr["IsOutput"].ToString() != "")
                {
                    model.IsOutput = int.Parse(dr["IsOutput"].ToString());
                }
                if (dr["OutputType"] != null && dr["OutputType"].ToString() != "")
                {
                    model.OutputType = dr["OutputType"].ToString();
                }
                if (dr["IsFTMNB"] != null && dr["IsFTMNB"].ToString() != "")
                {
                    // IsFTMNB is parsed as an integer, like the other Is columns above.
                    model.IsFTMNB = int.Parse(dr["IsFTMNB"].ToString());
                }
                if (dr["MiddleRoomStateParameter"] != null && dr["MiddleRoomStateParameter"].ToString() != "")
                {
                    model.MiddleRoomStateParameter = dr["MiddleRoomStateParameter"].ToString();
                }
                if (dr["MiddleMNBParameter"] != null && dr["MiddleMNBParameter"].ToString() != "")
                {
                    model.MiddleMNBParameter = dr["MiddleMNBParameter"].ToString();
                }
                if (dr["ExchangeHousesParameter"] != null && dr["ExchangeHousesParameter"].ToString() != "")
                {
                    // ExchangeHousesParameter is read here and written by Update.
                    model.ExchangeHousesParameter = dr["ExchangeHousesParameter"].ToString();
                }
                // The model is returned inside the using block, so the reader is disposed after
                // this return.
                return model;
            }
            else
            {
                // When no row has the ID, the method returns null rather than an empty model, so
                // callers must check for null before use.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // select * returns the columns as the table defines them, not the fixed list used by
            // GetModel.
            strSql.Append("select * FROM d_outputintegration");
            // A condition that is empty or only spaces returns every row. Otherwise the text is
            // appended verbatim after WHERE, as in Delete.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // MySqlRecordset opens the query with the connection string and exposes the result
            // through its DataTable property.
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            // The table is returned directly, without a row count check, so a query that matches
            // nothing is passed back as whatever the recordset provides.
            return rs.DataTable;
        }
        #endregion  BasicMethod

    }
}
