/*
 * Reads, writes and summarises rows of the MySQL table m_calldayrecord. Each row holds one
 * extension's call counts, durations and charges per call category for a RecordDate, along with
 * employee, department and subfield details. The only state is the connection string CnString,
 * which every data method hands to MySqlExecuter, MySqlDatabase or MySqlRecordset, so it must be
 * set before any call. Add, Update, Exists and GetModel(int) bind values as named parameters;
 * every other method splices caller-supplied SQL text into its statement as written. Report
 * methods wrap that text in SUM and GROUP BY queries returned as a DataTable, and the _Monthly
 * reports read back what Update_Monthly stores in PBXBrand and PBXModel.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELEPHONETRAFFICTYPE_CHINESE = TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Calldayrecord数据访问类:Calldayrecord
    /// </summary>
    public class CalldayrecordService : ICalldayrecordService
    {
        /// <summary>
        /// Connection string used by every query in the class. The parameterless constructor leaves
        /// it null, so the CnString property must be assigned before the first call.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Exposes _CnString for callers that build the service with the parameterless constructor.
        /// Changing it affects every later call on this instance, since each method reads it afresh
        /// and none keeps a connection between calls.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves CnString unset; every query method reads it, so the property has to be assigned
        /// before use.
        /// </summary>
        public CalldayrecordService()
        { }
        /// <summary>
        /// Stores the connection string as given. It is neither checked nor opened here, so a bad
        /// value only surfaces on the first query.
        /// </summary>
        public CalldayrecordService(string CnString)
        {
            _CnString = CnString;
        }
        #region ICalldayrecordService 成员

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Calldayrecord model, out string strReturn)
        {
            // Add inserts one row built from every column the model carries, including
            // CallDirection, and returns the integer from MySqlExecuter.ExecuteSQL. A nonzero
            // result is read as failure, and strReturn then receives
            // MySqlExecuter.LastException.Message; on zero it keeps the empty value set here.
            // CallDayRecordID is not among the inserted columns.
            strReturn = string.Empty;
		    // The column list and the placeholder list are built as two separate strings. They
		    // must name the same 72 columns in the same order, or values land in the wrong
		    // columns, or MySQL rejects the mismatch in counts.
		    StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into m_calldayrecord(");
			strSql.Append("InternationalCount,IPCount,LocalVoiceCount,LocalInternetCount,OtherCount,InsideCount,TotalCount,LocalDuration,InternalDuration,HMTDuration,DepartmentID,InternationalDuration,IPDuration,LocalVoiceDuration,LocalInternetDuration,OtherDuration,InsideDuration,TotalDuration,LocalCharge,InternalCharge,HMTCharge,EmployeeID,InternationalCharge,IPCharge,LocalVoiceCharge,LocalInternetCharge,OtherCharge,InsideCharge,TotalCharge,RecordDate,RecordYear,RecordMonth,ExtensionNum,One,Two,Three,Four,Five,Six,Seven,Eight,Nine,Ten,EmployeeName,Eleven,Twelve,Thirteen,Fourteen,Fifteen,Sixteen,Seventeen,Eighteen,Nineteen,Twenty,DepartmentName,TwentyOne,TwentyTwo,TwentyThree,TwentyFour,LocalCount,InternalCount,HMTCount,Duration400800,Charge400800,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword,CallDirection");
			strSql.Append(") values (");
			// Each ?Name placeholder is matched to the MySqlParameter of the same name, so the
			// spelling here must agree exactly with the names in the parameter array below.
			strSql.Append("?InternationalCount,?IPCount,?LocalVoiceCount,?LocalInternetCount,?OtherCount,?InsideCount,?TotalCount,?LocalDuration,?InternalDuration,?HMTDuration,?DepartmentID,?InternationalDuration,?IPDuration,?LocalVoiceDuration,?LocalInternetDuration,?OtherDuration,?InsideDuration,?TotalDuration,?LocalCharge,?InternalCharge,?HMTCharge,?EmployeeID,?InternationalCharge,?IPCharge,?LocalVoiceCharge,?LocalInternetCharge,?OtherCharge,?InsideCharge,?TotalCharge,?RecordDate,?RecordYear,?RecordMonth,?ExtensionNum,?One,?Two,?Three,?Four,?Five,?Six,?Seven,?Eight,?Nine,?Ten,?EmployeeName,?Eleven,?Twelve,?Thirteen,?Fourteen,?Fifteen,?Sixteen,?Seventeen,?Eighteen,?Nineteen,?Twenty,?DepartmentName,?TwentyOne,?TwentyTwo,?TwentyThree,?TwentyFour,?LocalCount,?InternalCount,?HMTCount,?Duration400800,?Charge400800,?Count400800,?UploadState,?SubfieldID,?SubfieldName,?PBXBrand,?PBXModel,?CarryPassword,?CallDirection");			
			strSql.Append(") ");

			// Counts, durations, IDs, UploadState and the 24 numbered columns are declared Int32
			// (size 11) and charges Decimal (size 9). RecordDate is DateTime, and names,
			// extension, subfield, PBX, password and CallDirection are VarChar of 50. The position
			// of each entry is what the parameters[i] assignments below rely on, so inserting an
			// entry means shifting every later index.
			MySqlParameter[] parameters = {
					new MySqlParameter("?InternationalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?IPCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoiceCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternetCount", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherCount", MySqlDbType.Int32,11),
					new MySqlParameter("?InsideCount", MySqlDbType.Int32,11),
					new MySqlParameter("?TotalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?IPDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoiceDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternetDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?InsideDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?TotalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?InternalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?HMTCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?IPCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?LocalVoiceCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?LocalInternetCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?OtherCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?InsideCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?TotalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?RecordYear", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordMonth", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?One", MySqlDbType.Int32,11),
					new MySqlParameter("?Two", MySqlDbType.Int32,11),
					new MySqlParameter("?Three", MySqlDbType.Int32,11),
					new MySqlParameter("?Four", MySqlDbType.Int32,11),
					new MySqlParameter("?Five", MySqlDbType.Int32,11),
					new MySqlParameter("?Six", MySqlDbType.Int32,11),
					new MySqlParameter("?Seven", MySqlDbType.Int32,11),
					new MySqlParameter("?Eight", MySqlDbType.Int32,11),
					new MySqlParameter("?Nine", MySqlDbType.Int32,11),
					new MySqlParameter("?Ten", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Eleven", MySqlDbType.Int32,11),
					new MySqlParameter("?Twelve", MySqlDbType.Int32,11),
					new MySqlParameter("?Thirteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Fourteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Fifteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Sixteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Seventeen", MySqlDbType.Int32,11),
					new MySqlParameter("?Eighteen", MySqlDbType.Int32,11),
                    new MySqlParameter("?Nineteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Twenty", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TwentyOne", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyTwo", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyThree", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyFour", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTCount", MySqlDbType.Int32,11),
                    new MySqlParameter("?Duration400800",MySqlDbType.Int32,11),
                    new MySqlParameter("?Charge400800",MySqlDbType.Decimal,9),
                    new MySqlParameter("?Count400800",MySqlDbType.Int32,11),
                    new MySqlParameter("?UploadState",MySqlDbType.Int32,11),
                    new MySqlParameter("?SubfieldID",MySqlDbType.VarChar,50),
                    new MySqlParameter("?SubfieldName",MySqlDbType.VarChar,50),
                    new MySqlParameter("?PBXBrand",MySqlDbType.VarChar,50),
                    new MySqlParameter("?PBXModel",MySqlDbType.VarChar,50),
                    new MySqlParameter("?CarryPassword",MySqlDbType.VarChar,50),
                    new MySqlParameter("?CallDirection", MySqlDbType.VarChar,50)};
            // Values are assigned by array index, so index i must point at the parameter declared
            // i-th above: 0 is InternationalCount here and 71 is CallDirection. Each model value
            // passes through CommValidate.ConvertEmptyOrNull before it is bound.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCount);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IPCount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCount);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCount);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.OtherCount);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.InsideCount);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TotalCount);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.LocalDuration);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.InternalDuration);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.HMTDuration);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.InternationalDuration);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IPDuration);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceDuration);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetDuration);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.OtherDuration);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.InsideDuration);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.TotalDuration);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.LocalCharge);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.InternalCharge);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.HMTCharge);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCharge);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.IPCharge);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCharge);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCharge);
			parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.OtherCharge);
			parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.InsideCharge);
			parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.TotalCharge);
			// RecordDate is bound as a DateTime, while RecordYear and RecordMonth are bound as
			// separate integers. They are not derived from it here, so the caller has to keep all
			// three consistent; the month reports filter and pivot on RecordMonth alone.
			parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.RecordYear);
			parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.RecordMonth);
			parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.One);
			parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.Two);
			parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.Three);
			parameters[36].Value = CommValidate.ConvertEmptyOrNull(model.Four);
			parameters[37].Value = CommValidate.ConvertEmptyOrNull(model.Five);
			parameters[38].Value = CommValidate.ConvertEmptyOrNull(model.Six);
			parameters[39].Value = CommValidate.ConvertEmptyOrNull(model.Seven);
			parameters[40].Value = CommValidate.ConvertEmptyOrNull(model.Eight);
			parameters[41].Value = CommValidate.ConvertEmptyOrNull(model.Nine);
			parameters[42].Value = CommValidate.ConvertEmptyOrNull(model.Ten);
			parameters[43].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[44].Value = CommValidate.ConvertEmptyOrNull(model.Eleven);
			parameters[45].Value = CommValidate.ConvertEmptyOrNull(model.Twelve);
			parameters[46].Value = CommValidate.ConvertEmptyOrNull(model.Thirteen);
			parameters[47].Value = CommValidate.ConvertEmptyOrNull(model.Fourteen);
			parameters[48].Value = CommValidate.ConvertEmptyOrNull(model.Fifteen);
			parameters[49].Value = CommValidate.ConvertEmptyOrNull(model.Sixteen);
			parameters[50].Value = CommValidate.ConvertEmptyOrNull(model.Seventeen);
			parameters[51].Value = CommValidate.ConvertEmptyOrNull(model.Eighteen);
			parameters[52].Value = CommValidate.ConvertEmptyOrNull(model.Nineteen);
			parameters[53].Value = CommValidate.ConvertEmptyOrNull(model.Twenty);
			parameters[54].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[55].Value = CommValidate.ConvertEmptyOrNull(model.TwentyOne);
			parameters[56].Value = CommValidate.ConvertEmptyOrNull(model.TwentyTwo);
			parameters[57].Value = CommValidate.ConvertEmptyOrNull(model.TwentyThree);
			parameters[58].Value = CommValidate.ConvertEmptyOrNull(model.TwentyFour);
			parameters[59].Value = CommValidate.ConvertEmptyOrNull(model.LocalCount);
			parameters[60].Value = CommValidate.ConvertEmptyOrNull(model.InternalCount);
			parameters[61].Value = CommValidate.ConvertEmptyOrNull(model.HMTCount);
            parameters[62].Value = CommValidate.ConvertEmptyOrNull(model.Duration400800);
            parameters[63].Value = CommValidate.ConvertEmptyOrNull(model.Charge400800);
            parameters[64].Value = CommValidate.ConvertEmptyOrNull(model.Count400800);
            parameters[65].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[66].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[67].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[68].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[69].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[70].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[71].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            // Runs the insert once, on the stored connection string. The integer comes back to the
            // caller unchanged, whether it signals success or failure.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Only a nonzero result reads LastException, so the message is whatever MySqlExecuter
            // last recorded. On a zero result strReturn keeps the empty string assigned at the
            // top.
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region ICalldayrecordService 成员

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Calldayrecord model, out string strReturn)
        {
            // Update overwrites every listed column of the row whose CallDayRecordID equals
            // model.CallDayRecordID, with the same bind-and-report pattern as Add. Columns are
            // replaced even when the model leaves a property at its default, so a partly filled
            // model writes whatever CommValidate.ConvertEmptyOrNull makes of those defaults over
            // the stored values.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_calldayrecord set ");
            // Each assignment ends with a comma except the last one before WHERE. Adding a column
            // means appending a comma to the text of the assignment before it.
            strSql.Append(" InternationalCount = ?InternationalCount , ");
            strSql.Append(" IPCount = ?IPCount , ");
            strSql.Append(" LocalVoiceCount = ?LocalVoiceCount , ");
            strSql.Append(" LocalInternetCount = ?LocalInternetCount , ");
            strSql.Append(" OtherCount = ?OtherCount , ");
            strSql.Append(" InsideCount = ?InsideCount , ");
            strSql.Append(" TotalCount = ?TotalCount , ");
            strSql.Append(" LocalDuration = ?LocalDuration , ");
            strSql.Append(" InternalDuration = ?InternalDuration , ");
            strSql.Append(" HMTDuration = ?HMTDuration , ");
            strSql.Append(" DepartmentID = ?DepartmentID , ");
            strSql.Append(" InternationalDuration = ?InternationalDuration , ");
            strSql.Append(" IPDuration = ?IPDuration , ");
            strSql.Append(" LocalVoiceDuration = ?LocalVoiceDuration , ");
            strSql.Append(" LocalInternetDuration = ?LocalInternetDuration , ");
            strSql.Append(" OtherDuration = ?OtherDuration , ");
            strSql.Append(" InsideDuration = ?InsideDuration , ");
            strSql.Append(" TotalDuration = ?TotalDuration , ");
            strSql.Append(" LocalCharge = ?LocalCharge , ");
            strSql.Append(" InternalCharge = ?InternalCharge , ");
            strSql.Append(" HMTCharge = ?HMTCharge , ");
            strSql.Append(" EmployeeID = ?EmployeeID , ");
            strSql.Append(" InternationalCharge = ?InternationalCharge , ");
            strSql.Append(" IPCharge = ?IPCharge , ");
            strSql.Append(" LocalVoiceCharge = ?LocalVoiceCharge , ");
            strSql.Append(" LocalInternetCharge = ?LocalInternetCharge , ");
            strSql.Append(" OtherCharge = ?OtherCharge , ");
            strSql.Append(" InsideCharge = ?InsideCharge , ");
            strSql.Append(" TotalCharge = ?TotalCharge , ");
            strSql.Append(" RecordDate = ?RecordDate , ");
            strSql.Append(" RecordYear = ?RecordYear , ");
            strSql.Append(" RecordMonth = ?RecordMonth , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" One = ?One , ");
            strSql.Append(" Two = ?Two , ");
            strSql.Append(" Three = ?Three , ");
            strSql.Append(" Four = ?Four , ");
            strSql.Append(" Five = ?Five , ");
            strSql.Append(" Six = ?Six , ");
            strSql.Append(" Seven = ?Seven , ");
            strSql.Append(" Eight = ?Eight , ");
            strSql.Append(" Nine = ?Nine , ");
            strSql.Append(" Ten = ?Ten , ");
            strSql.Append(" EmployeeName = ?EmployeeName , ");
            strSql.Append(" Eleven = ?Eleven , ");
            strSql.Append(" Twelve = ?Twelve , ");
            strSql.Append(" Thirteen = ?Thirteen , ");
            strSql.Append(" Fourteen = ?Fourteen , ");
            strSql.Append(" Fifteen = ?Fifteen , ");
            strSql.Append(" Sixteen = ?Sixteen , ");
            strSql.Append(" Seventeen = ?Seventeen , ");
            strSql.Append(" Eighteen = ?Eighteen , ");
            strSql.Append(" Nineteen = ?Nineteen , ");
            strSql.Append(" Twenty = ?Twenty , ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" TwentyOne = ?TwentyOne , ");
            strSql.Append(" TwentyTwo = ?TwentyTwo , ");
            strSql.Append(" TwentyThree = ?TwentyThree , ");
            strSql.Append(" TwentyFour = ?TwentyFour , ");
            strSql.Append(" LocalCount = ?LocalCount , ");
            strSql.Append(" InternalCount = ?InternalCount , ");
            strSql.Append(" HMTCount = ?HMTCount , ");
            strSql.Append(" Duration400800 = ?Duration400800 , ");
            strSql.Append(" Charge400800 = ?Charge400800 , ");
            strSql.Append(" Count400800 = ?Count400800 , ");
            strSql.Append(" UploadState = ?UploadState , ");
            strSql.Append(" SubfieldID = ?SubfieldID , ");
            strSql.Append(" SubfieldName = ?SubfieldName , ");
            strSql.Append(" PBXBrand = ?PBXBrand , ");
            strSql.Append(" PBXModel = ?PBXModel, ");
            // CarryPassword is the last assignment, so Update never changes CallDirection; it
            // keeps the value Add stored.
            strSql.Append(" CarryPassword = ?CarryPassword ");
            // The key comes from parameter ?CallDayRecordID. When no row has that key, the
            // statement changes nothing.
            strSql.Append(" where CallDayRecordID=?CallDayRecordID ");

            // Unlike Add, index 0 here is ?CallDayRecordID. Every column therefore sits one
            // position later than in Add's array: InternationalCount is 1 and CarryPassword 71.
            // There is no ?CallDirection entry.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallDayRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?IPCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoiceCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternetCount", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherCount", MySqlDbType.Int32,11),
					new MySqlParameter("?InsideCount", MySqlDbType.Int32,11),
					new MySqlParameter("?TotalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?IPDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalVoiceDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalInternetDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?OtherDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?InsideDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?TotalDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?InternalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?HMTCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?InternationalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?IPCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?LocalVoiceCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?LocalInternetCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?OtherCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?InsideCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?TotalCharge", MySqlDbType.Decimal,9),
					new MySqlParameter("?RecordDate", MySqlDbType.DateTime),
					new MySqlParameter("?RecordYear", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordMonth", MySqlDbType.Int32,11),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?One", MySqlDbType.Int32,11),
					new MySqlParameter("?Two", MySqlDbType.Int32,11),
					new MySqlParameter("?Three", MySqlDbType.Int32,11),
					new MySqlParameter("?Four", MySqlDbType.Int32,11),
					new MySqlParameter("?Five", MySqlDbType.Int32,11),
					new MySqlParameter("?Six", MySqlDbType.Int32,11),
					new MySqlParameter("?Seven", MySqlDbType.Int32,11),
					new MySqlParameter("?Eight", MySqlDbType.Int32,11),
					new MySqlParameter("?Nine", MySqlDbType.Int32,11),
					new MySqlParameter("?Ten", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Eleven", MySqlDbType.Int32,11),
					new MySqlParameter("?Twelve", MySqlDbType.Int32,11),
					new MySqlParameter("?Thirteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Fourteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Fifteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Sixteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Seventeen", MySqlDbType.Int32,11),
					new MySqlParameter("?Eighteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Nineteen", MySqlDbType.Int32,11),
					new MySqlParameter("?Twenty", MySqlDbType.Int32,11),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,50),
					new MySqlParameter("?TwentyOne", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyTwo", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyThree", MySqlDbType.Int32,11),
					new MySqlParameter("?TwentyFour", MySqlDbType.Int32,11),
					new MySqlParameter("?LocalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?InternalCount", MySqlDbType.Int32,11),
					new MySqlParameter("?HMTCount", MySqlDbType.Int32,11),
                    new MySqlParameter("?Duration400800",MySqlDbType.Int32,11),
                    new MySqlParameter("?Charge400800",MySqlDbType.Decimal,9),
                    new MySqlParameter("?Count400800",MySqlDbType.Int32,11),
                    new MySqlParameter("?UploadState",MySqlDbType.Int32,11),
                    new MySqlParameter("?SubfieldID",MySqlDbType.VarChar,50),
                    new MySqlParameter("?SubfieldName",MySqlDbType.VarChar,50),
                    new MySqlParameter("?PBXBrand",MySqlDbType.VarChar,50),
                    new MySqlParameter("?PBXModel",MySqlDbType.VarChar,50),
                    new MySqlParameter("?CarryPassword",MySqlDbType.VarChar,50)};
            // The model's key binds to index 0, matching the WHERE placeholder. The remaining
            // assignments follow the shifted order of this array, not Add's.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallDayRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IPCount);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCount);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCount);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OtherCount);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.InsideCount);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TotalCount);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.LocalDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.InternalDuration);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.HMTDuration);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.InternationalDuration);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IPDuration);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceDuration);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetDuration);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OtherDuration);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.InsideDuration);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.TotalDuration);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.LocalCharge);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.InternalCharge);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.HMTCharge);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCharge);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.IPCharge);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCharge);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCharge);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.OtherCharge);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.InsideCharge);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.TotalCharge);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.RecordYear);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.RecordMonth);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.One);
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.Two);
            parameters[36].Value = CommValidate.ConvertEmptyOrNull(model.Three);
            parameters[37].Value = CommValidate.ConvertEmptyOrNull(model.Four);
            parameters[38].Value = CommValidate.ConvertEmptyOrNull(model.Five);
            parameters[39].Value = CommValidate.ConvertEmptyOrNull(model.Six);
            parameters[40].Value = CommValidate.ConvertEmptyOrNull(model.Seven);
            parameters[41].Value = CommValidate.ConvertEmptyOrNull(model.Eight);
            parameters[42].Value = CommValidate.ConvertEmptyOrNull(model.Nine);
            parameters[43].Value = CommValidate.ConvertEmptyOrNull(model.Ten);
            parameters[44].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[45].Value = CommValidate.ConvertEmptyOrNull(model.Eleven);
            parameters[46].Value = CommValidate.ConvertEmptyOrNull(model.Twelve);
            parameters[47].Value = CommValidate.ConvertEmptyOrNull(model.Thirteen);
            parameters[48].Value = CommValidate.ConvertEmptyOrNull(model.Fourteen);
            parameters[49].Value = CommValidate.ConvertEmptyOrNull(model.Fifteen);
            parameters[50].Value = CommValidate.ConvertEmptyOrNull(model.Sixteen);
            parameters[51].Value = CommValidate.ConvertEmptyOrNull(model.Seventeen);
            parameters[52].Value = CommValidate.ConvertEmptyOrNull(model.Eighteen);
            parameters[53].Value = CommValidate.ConvertEmptyOrNull(model.Nineteen);
            parameters[54].Value = CommValidate.ConvertEmptyOrNull(model.Twenty);
            parameters[55].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[56].Value = CommValidate.ConvertEmptyOrNull(model.TwentyOne);
            parameters[57].Value = CommValidate.ConvertEmptyOrNull(model.TwentyTwo);
            parameters[58].Value = CommValidate.ConvertEmptyOrNull(model.TwentyThree);
            parameters[59].Value = CommValidate.ConvertEmptyOrNull(model.TwentyFour);
            parameters[60].Value = CommValidate.ConvertEmptyOrNull(model.LocalCount);
            parameters[61].Value = CommValidate.ConvertEmptyOrNull(model.InternalCount);
            parameters[62].Value = CommValidate.ConvertEmptyOrNull(model.HMTCount);
            parameters[63].Value = CommValidate.ConvertEmptyOrNull(model.Duration400800);
            parameters[64].Value = CommValidate.ConvertEmptyOrNull(model.Charge400800);
            parameters[65].Value = CommValidate.ConvertEmptyOrNull(model.Count400800);
            parameters[66].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[67].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[68].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[69].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[70].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[71].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            // Same failure handling as Add: a nonzero result copies
            // MySqlExecuter.LastException.Message into strReturn, and the integer is returned as
            // is.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 更新月数据
        /// </summary>
        public int Update_Monthly(string strWhere, decimal EMonthlyRent, decimal DMonthlyRent, out string strReturn)
        {
            // Update_Monthly writes EMonthlyRent into the PBXBrand column and DMonthlyRent into
            // PBXModel for every row matched by strWhere. GetEmployeeCallChargeDataTable_Monthly
            // later reads max(PBXBrand) as MonthlyRent, and
            // GetDepartmentCallChargeDataTable_Monthly reads max(PBXModel) as MonthlyRent. These
            // two columns therefore carry the rents those reports show.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_calldayrecord set ");
            // A negative EMonthlyRent skips the PBXBrand assignment and leaves that column as it
            // is, while PBXModel is always written. For example, EMonthlyRent -1 with DMonthlyRent
            // 30 sets only PBXModel='30'; EMonthlyRent 0 still writes PBXBrand='0'.
            if (EMonthlyRent >= 0.000M)
            {
                // The decimals are not bound as parameters. AppendFormat turns them into text with
                // the current culture's formatting and wraps them in quotes, so 12.5 becomes the
                // literal '12.5'.
                strSql.AppendFormat(" PBXBrand='{0}', ", EMonthlyRent);
            }
            // The separating comma sits in the PBXBrand fragment, not here. The SET list stays
            // valid whether or not the first assignment was added.
            strSql.AppendFormat(" PBXModel='{0}' ", DMonthlyRent);
            // strWhere is placed after WHERE without any check, so the caller must always pass a
            // non-empty predicate. It is inserted as written, so it must already be valid MySQL.
            strSql.AppendFormat("where {0}", strWhere);

            // Uses the ExecuteSQL overload without parameters, since every value is already in the
            // text. The result and strReturn follow the same nonzero-is-failure rule as Add.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region ICalldayrecordService 成员

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // Delete removes every row matched by condition, which is raw SQL placed after WHERE.
            // An empty or blank condition omits WHERE entirely, so the statement deletes all rows
            // of m_calldayrecord. A null condition throws on Trim before anything runs.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_calldayrecord ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Failure reporting matches the other writers: a nonzero result puts the LastException
            // message into strReturn.
            int result = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return result;
        }

        #endregion

        #region ICalldayrecordService 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CallDayRecordID)
        {
            // Exists counts the rows having the given CallDayRecordID, through a bound Int32
            // parameter, and reports whether that count is nonzero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(CallDayRecordID) from m_calldayrecord");
            strSql.Append(" where ");
            strSql.Append(" CallDayRecordID = ?CallDayRecordID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallDayRecordID", MySqlDbType.Int32)
			};
            parameters[0].Value = CallDayRecordID;

            object result = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The scalar is compared as text. A count of 1 gives "1" and true, a count of 0 gives
            // "0" and false, and a null result also gives false.
            if (result != null && (result.ToString() != "0"))
            {
                return true;
            }
            else
                return false;
        }

        #endregion

        #region ICalldayrecordService 成员

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // GetObject passes a SELECT to MySqlExecuter.ExecuteScalar and returns its object
            // unchanged. Its select list is filedName, inserted as written, so it can be a column
            // name or an expression such as SUM(TotalCharge). Without an ORDER BY, the server
            // decides the order in which the matching rows come back.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_calldayrecord ", filedName);
            // Only a zero-length condition skips WHERE. Unlike the Trim-based checks elsewhere in
            // the class, a condition made only of spaces counts as present here, and a null
            // condition throws on Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The explicit cast of null selects the ExecuteScalar overload that takes a
            // MySqlParameter array. No values are bound, because the whole query is literal text.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument GetObject, except that a non-empty orderField is appended
            // after ORDER BY and decides the row order the scalar call sees. For example,
            // filedName "TotalCharge" with orderField "RecordDate DESC" puts the newest matching
            // row first.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_calldayrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Like condition, orderField is tested with Length only, so a null value throws here.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), (MySqlParameter[])null);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            // GetDataTable returns every column of the rows matched by condition, or of the whole
            // table when condition is blank, loaded through MySqlRecordset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset is opened with the finished SQL and the stored connection string, and
            // its DataTable property is the method's result.
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Calldayrecord GetModel(int CallDayRecordID)
        {
            // GetModel looks up one row by CallDayRecordID through a bound parameter and copies
            // each selected column into a new Calldayrecord. It returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            // CallDirection is not in this select list, so the returned model never has it filled
            // from the database. A column added here needs its own copy block below, and a copy
            // block needs its column here, since asking the reader for an unselected column name
            // makes its indexer throw.
            strSql.Append("select CallDayRecordID, InternationalCount, IPCount, LocalVoiceCount, LocalInternetCount, OtherCount, InsideCount, TotalCount, LocalDuration, InternalDuration, HMTDuration, DepartmentID, InternationalDuration, IPDuration, LocalVoiceDuration, LocalInternetDuration, OtherDuration, InsideDuration, TotalDuration, LocalCharge, InternalCharge, HMTCharge, EmployeeID, InternationalCharge, IPCharge, LocalVoiceCharge, LocalInternetCharge, OtherCharge, InsideCharge, TotalCharge, RecordDate, RecordYear, RecordMonth, ExtensionNum, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, EmployeeName, Eleven, Twelve, Thirteen, Fourteen, Fifteen, Sixteen, Seventeen, Eighteen, Nineteen, Twenty, DepartmentName, TwentyOne, TwentyTwo, TwentyThree, TwentyFour, LocalCount, InternalCount, HMTCount ,Duration400800,Charge400800,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword ");
            strSql.Append("  from m_calldayrecord ");
            strSql.Append(" where CallDayRecordID=?CallDayRecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallDayRecordID", MySqlDbType.Int32)			};
            parameters[0].Value = CallDayRecordID;

            // The model is created before the read. When no row comes back it is discarded, and
            // null is returned instead.
            Calldayrecord model = new Calldayrecord();
            // The using statement covers the whole if/else, so the reader is disposed on both
            // return paths. Only the first row is read, even if the query yields more.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            if (dataReader.Read())
            {

                // Every column is copied through the same guard. A SQL NULL arrives as DBNull,
                // whose ToString() is empty, so the property keeps its default instead of being
                // parsed. Numbers and dates are parsed back from their text form with int.Parse,
                // decimal.Parse or DateTime.Parse.
                if (dataReader["CallDayRecordID"] != null && dataReader["CallDayRecordID"].ToString() != "")
                {
                    model.CallDayRecordID = int.Parse(dataReader["CallDayRecordID"].ToString());
                }
                if (dataReader["InternationalCount"] != null && dataReader["InternationalCount"].ToString() != "")
                {
                    model.InternationalCount = int.Parse(dataReader["InternationalCount"].ToString());
                }
                if (dataReader["IPCount"] != null && dataReader["IPCount"].ToString() != "")
                {
                    model.IPCount = int.Parse(dataReader["IPCount"].ToString());
                }
                if (dataReader["LocalVoiceCount"] != null && dataReader["LocalVoiceCount"].ToString() != "")
                {
                    model.LocalVoiceCount = int.Parse(dataReader["LocalVoiceCount"].ToString());
                }
                if (dataReader["LocalInternetCount"] != null && dataReader["LocalInternetCount"].ToString() != "")
                {
                    model.LocalInternetCount = int.Parse(dataReader["LocalInternetCount"].ToString());
                }
                if (dataReader["OtherCount"] != null && dataReader["OtherCount"].ToString() != "")
                {
                    model.OtherCount = int.Parse(dataReader["OtherCount"].ToString());
                }
                if (dataReader["InsideCount"] != null && dataReader["InsideCount"].ToString() != "")
                {
                    model.InsideCount = int.Parse(dataReader["InsideCount"].ToString());
                }
                if (dataReader["TotalCount"] != null && dataReader["TotalCount"].ToString() != "")
                {
                    model.TotalCount = int.Parse(dataReader["TotalCount"].ToString());
                }
                if (dataReader["LocalDuration"] != null && dataReader["LocalDuration"].ToString() != "")
                {
                    model.LocalDuration = int.Parse(dataReader["LocalDuration"].ToString());
                }
                if (dataReader["InternalDuration"] != null && dataReader["InternalDuration"].ToString() != "")
                {
                    model.InternalDuration = int.Parse(dataReader["InternalDuration"].ToString());
                }
                if (dataReader["HMTDuration"] != null && dataReader["HMTDuration"].ToString() != "")
                {
                    model.HMTDuration = int.Parse(dataReader["HMTDuration"].ToString());
                }
                if (dataReader["DepartmentID"] != null && dataReader["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(dataReader["DepartmentID"].ToString());
                }
                if (dataReader["InternationalDuration"] != null && dataReader["InternationalDuration"].ToString() != "")
                {
                    model.InternationalDuration = int.Parse(dataReader["InternationalDuration"].ToString());
                }
                if (dataReader["IPDuration"] != null && dataReader["IPDuration"].ToString() != "")
                {
                    model.IPDuration = int.Parse(dataReader["IPDuration"].ToString());
                }
                if (dataReader["LocalVoiceDuration"] != null && dataReader["LocalVoiceDuration"].ToString() != "")
                {
                    model.LocalVoiceDuration = int.Parse(dataReader["LocalVoiceDuration"].ToString());
                }
                if (dataReader["LocalInternetDuration"] != null && dataReader["LocalInternetDuration"].ToString() != "")
                {
                    model.LocalInternetDuration = int.Parse(dataReader["LocalInternetDuration"].ToString());
                }
                if (dataReader["OtherDuration"] != null && dataReader["OtherDuration"].ToString() != "")
                {
                    model.OtherDuration = int.Parse(dataReader["OtherDuration"].ToString());
                }
                if (dataReader["InsideDuration"] != null && dataReader["InsideDuration"].ToString() != "")
                {
                    model.InsideDuration = int.Parse(dataReader["InsideDuration"].ToString());
                }
                if (dataReader["TotalDuration"] != null && dataReader["TotalDuration"].ToString() != "")
                {
                    model.TotalDuration = int.Parse(dataReader["TotalDuration"].ToString());
                }
                if (dataReader["LocalCharge"] != null && dataReader["LocalCharge"].ToString() != "")
                {
                    // Charges are read back through their text with decimal.Parse under the
                    // current culture. A stored 3.500 comes back as 3.500m when that culture uses
                    // a point as its decimal separator.
                    model.LocalCharge = decimal.Parse(dataReader["LocalCharge"].ToString());
                }
                if (dataReader["InternalCharge"] != null && dataReader["InternalCharge"].ToString() != "")
                {
                    model.InternalCharge = decimal.Parse(dataReader["InternalCharge"].ToString());
                }
                if (dataReader["HMTCharge"] != null && dataReader["HMTCharge"].ToString() != "")
                {
                    model.HMTCharge = decimal.Parse(dataReader["HMTCharge"].ToString());
                }
                if (dataReader["EmployeeID"] != null && dataReader["EmployeeID"].ToString() != "")
                {
                    model.EmployeeID = int.Parse(dataReader["EmployeeID"].ToString());
                }
                if (dataReader["InternationalCharge"] != null && dataReader["InternationalCharge"].ToString() != "")
                {
                    model.InternationalCharge = decimal.Parse(dataReader["InternationalCharge"].ToString());
                }
                if (dataReader["IPCharge"] != null && dataReader["IPCharge"].ToString() != "")
                {
                    model.IPCharge = decimal.Parse(dataReader["IPCharge"].ToString());
                }
                if (dataReader["LocalVoiceCharge"] != null && dataReader["LocalVoiceCharge"].ToString() != "")
                {
                    model.LocalVoiceCharge = decimal.Parse(dataReader["LocalVoiceCharge"].ToString());
                }
                if (dataReader["LocalInternetCharge"] != null && dataReader["LocalInternetCharge"].ToString() != "")
                {
                    model.LocalInternetCharge = decimal.Parse(dataReader["LocalInternetCharge"].ToString());
                }
                if (dataReader["OtherCharge"] != null && dataReader["OtherCharge"].ToString() != "")
                {
                    model.OtherCharge = decimal.Parse(dataReader["OtherCharge"].ToString());
                }
                if (dataReader["InsideCharge"] != null && dataReader["InsideCharge"].ToString() != "")
                {
                    model.InsideCharge = decimal.Parse(dataReader["InsideCharge"].ToString());
                }
                if (dataReader["TotalCharge"] != null && dataReader["TotalCharge"].ToString() != "")
                {
                    model.TotalCharge = decimal.Parse(dataReader["TotalCharge"].ToString());
                }
                if (dataReader["RecordDate"] != null && dataReader["RecordDate"].ToString() != "")
                {
                    // RecordDate is rebuilt by DateTime.Parse from the text that the reader
                    // value's ToString produces, both under the current culture.
                    model.RecordDate = DateTime.Parse(dataReader["RecordDate"].ToString());
                }
                if (dataReader["RecordYear"] != null && dataReader["RecordYear"].ToString() != "")
                {
                    model.RecordYear = int.Parse(dataReader["RecordYear"].ToString());
                }
                if (dataReader["RecordMonth"] != null && dataReader["RecordMonth"].ToString() != "")
                {
                    model.RecordMonth = int.Parse(dataReader["RecordMonth"].ToString());
                }
                if (dataReader["ExtensionNum"] != null && dataReader["ExtensionNum"].ToString() != "")
                {
                    // Text columns are copied as their string, without parsing. An empty string in
                    // the database is treated like NULL and leaves the property at its default.
                    model.ExtensionNum = dataReader["ExtensionNum"].ToString();
                }
                if (dataReader["One"] != null && dataReader["One"].ToString() != "")
                {
                    model.One = int.Parse(dataReader["One"].ToString());
                }
                if (dataReader["Two"] != null && dataReader["Two"].ToString() != "")
                {
                    model.Two = int.Parse(dataReader["Two"].ToString());
                }
                if (dataReader["Three"] != null && dataReader["Three"].ToString() != "")
                {
                    model.Three = int.Parse(dataReader["Three"].ToString());
                }
                if (dataReader["Four"] != null && dataReader["Four"].ToString() != "")
                {
                    model.Four = int.Parse(dataReader["Four"].ToString());
                }
                if (dataReader["Five"] != null && dataReader["Five"].ToString() != "")
                {
                    model.Five = int.Parse(dataReader["Five"].ToString());
                }
                if (dataReader["Six"] != null && dataReader["Six"].ToString() != "")
                {
                    model.Six = int.Parse(dataReader["Six"].ToString());
                }
                if (dataReader["Seven"] != null && dataReader["Seven"].ToString() != "")
                {
                    model.Seven = int.Parse(dataReader["Seven"].ToString());
                }
                if (dataReader["Eight"] != null && dataReader["Eight"].ToString() != "")
                {
                    model.Eight = int.Parse(dataReader["Eight"].ToString());
                }
                if (dataReader["Nine"] != null && dataReader["Nine"].ToString() != "")
                {
                    model.Nine = int.Parse(dataReader["Nine"].ToString());
                }
                if (dataReader["Ten"] != null && dataReader["Ten"].ToString() != "")
                {
                    model.Ten = int.Parse(dataReader["Ten"].ToString());
                }
                if (dataReader["EmployeeName"] != null && dataReader["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dataReader["EmployeeName"].ToString();
                }
                if (dataReader["Eleven"] != null && dataReader["Eleven"].ToString() != "")
                {
                    model.Eleven = int.Parse(dataReader["Eleven"].ToString());
                }
                if (dataReader["Twelve"] != null && dataReader["Twelve"].ToString() != "")
                {
                    model.Twelve = int.Parse(dataReader["Twelve"].ToString());
                }
                if (dataReader["Thirteen"] != null && dataReader["Thirteen"].ToString() != "")
                {
                    model.Thirteen = int.Parse(dataReader["Thirteen"].ToString());
                }
                if (dataReader["Fourteen"] != null && dataReader["Fourteen"].ToString() != "")
                {
                    model.Fourteen = int.Parse(dataReader["Fourteen"].ToString());
                }
                if (dataReader["Fifteen"] != null && dataReader["Fifteen"].ToString() != "")
                {
                    model.Fifteen = int.Parse(dataReader["Fifteen"].ToString());
                }
                if (dataReader["Sixteen"] != null && dataReader["Sixteen"].ToString() != "")
                {
                    model.Sixteen = int.Parse(dataReader["Sixteen"].ToString());
                }
                if (dataReader["Seventeen"] != null && dataReader["Seventeen"].ToString() != "")
                {
                    model.Seventeen = int.Parse(dataReader["Seventeen"].ToString());
                }
                if (dataReader["Eighteen"] != null && dataReader["Eighteen"].ToString() != "")
                {
                    model.Eighteen = int.Parse(dataReader["Eighteen"].ToString());
                }
                if (dataReader["Nineteen"] != null && dataReader["Nineteen"].ToString() != "")
                {
                    model.Nineteen = int.Parse(dataReader["Nineteen"].ToString());
                }
                if (dataReader["Twenty"] != null && dataReader["Twenty"].ToString() != "")
                {
                    model.Twenty = int.Parse(dataReader["Twenty"].ToString());
                }
                if (dataReader["DepartmentName"] != null && dataReader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dataReader["DepartmentName"].ToString();
                }
                if (dataReader["TwentyOne"] != null && dataReader["TwentyOne"].ToString() != "")
                {
                    model.TwentyOne = int.Parse(dataReader["TwentyOne"].ToString());
                }
                if (dataReader["TwentyTwo"] != null && dataReader["TwentyTwo"].ToString() != "")
                {
                    model.TwentyTwo = int.Parse(dataReader["TwentyTwo"].ToString());
                }
                if (dataReader["TwentyThree"] != null && dataReader["TwentyThree"].ToString() != "")
                {
                    model.TwentyThree = int.Parse(dataReader["TwentyThree"].ToString());
                }
                if (dataReader["TwentyFour"] != null && dataReader["TwentyFour"].ToString() != "")
                {
                    model.TwentyFour = int.Parse(dataReader["TwentyFour"].ToString());
                }
                if (dataReader["LocalCount"] != null && dataReader["LocalCount"].ToString() != "")
                {
                    model.LocalCount = int.Parse(dataReader["LocalCount"].ToString());
                }
                if (dataReader["InternalCount"] != null && dataReader["InternalCount"].ToString() != "")
                {
                    model.InternalCount = int.Parse(dataReader["InternalCount"].ToString());
                }
                if (dataReader["HMTCount"] != null && dataReader["HMTCount"].ToString() != "")
                {
                    model.HMTCount = int.Parse(dataReader["HMTCount"].ToString());
                }
                if (dataReader["Duration400800"] != null && dataReader["Duration400800"].ToString() != "")
                {
                    model.Duration400800 = int.Parse(dataReader["Duration400800"].ToString());
                }
                if (dataReader["Charge400800"] != null && dataReader["Charge400800"].ToString() != "")
                {
                    model.Charge400800 = decimal.Parse(dataReader["Charge400800"].ToString());
                }
                if (dataReader["Count400800"] != null && dataReader["Count400800"].ToString() != "")
                {
                    model.Count400800 = int.Parse(dataReader["Count400800"].ToString());
                }
                if (dataReader["UploadState"] != null && dataReader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dataReader["UploadState"].ToString());
                }
                if (dataReader["SubfieldID"] != null && dataReader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dataReader["SubfieldID"].ToString();
                }
                if (dataReader["SubfieldName"] != null && dataReader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
                }
                if (dataReader["PBXBrand"] != null && dataReader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
                }
                if (dataReader["PBXModel"] != null && dataReader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dataReader["PBXModel"].ToString();
                }
                if (dataReader["CarryPassword"] != null && dataReader["CarryPassword"].ToString() != "")
                {
                    model.CarryPassword = dataReader["CarryPassword"].ToString();
                }
                // Returns the filled model from inside the using block; the reader is disposed on
                // the way out.
                return model;
            }
            else
            {
                // No row has the requested CallDayRecordID.
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Calldayrecord GetModel(string strWhere)
        {
            // GetModel(string) does the same column-by-column copy as the id overload, but filters
            // with strWhere inserted as SQL text. It returns the first row the reader yields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CallDayRecordID, InternationalCount, IPCount, LocalVoiceCount, LocalInternetCount, OtherCount, InsideCount, TotalCount, LocalDuration, InternalDuration, HMTDuration, DepartmentID, InternationalDuration, IPDuration, LocalVoiceDuration, LocalInternetDuration, OtherDuration, InsideDuration, TotalDuration, LocalCharge, InternalCharge, HMTCharge, EmployeeID, InternationalCharge, IPCharge, LocalVoiceCharge, LocalInternetCharge, OtherCharge, InsideCharge, TotalCharge, RecordDate, RecordYear, RecordMonth, ExtensionNum, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, EmployeeName, Eleven, Twelve, Thirteen, Fourteen, Fifteen, Sixteen, Seventeen, Eighteen, Nineteen, Twenty, DepartmentName, TwentyOne, TwentyTwo, TwentyThree, TwentyFour, LocalCount, InternalCount, HMTCount ,Duration400800,Charge400800,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword ");
            strSql.Append("  from m_calldayrecord ");
            // A blank strWhere leaves the query unfiltered, so the result is the first row the
            // server returns from the whole table. A null strWhere throws on Trim.
            if (strWhere.Trim().Length > 0)
            {
                strSql.AppendFormat(" where {0}", strWhere);
            }

            Calldayrecord model = new Calldayrecord();
            // An empty parameter array is passed because the filter is literal text; nothing in
            // strWhere is bound.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, new MySqlParameter[0]))
            if (dataReader.Read())
            {

                // The copy blocks below mirror those in GetModel(int) one for one. A column change
                // has to be made in both methods and in both select lists.
                if (dataReader["CallDayRecordID"] != null && dataReader["CallDayRecordID"].ToString() != "")
                {
                    model.CallDayRecordID = int.Parse(dataReader["CallDayRecordID"].ToString());
                }
                if (dataReader["InternationalCount"] != null && dataReader["InternationalCount"].ToString() != "")
                {
                    model.InternationalCount = int.Parse(dataReader["InternationalCount"].ToString());
                }
                if (dataReader["IPCount"] != null && dataReader["IPCount"].ToString() != "")
                {
                    model.IPCount = int.Parse(dataReader["IPCount"].ToString());
                }
                if (dataReader["LocalVoiceCount"] != null && dataReader["LocalVoiceCount"].ToString() != "")
                {
                    model.LocalVoiceCount = int.Parse(dataReader["LocalVoiceCount"].ToString());
                }
                if (dataReader["LocalInternetCount"] != null && dataReader["LocalInternetCount"].ToString() != "")
                {
                    model.LocalInternetCount = int.Parse(dataReader["LocalInternetCount"].ToString());
                }
                if (dataReader["OtherCount"] != null && dataReader["OtherCount"].ToString() != "")
                {
                    model.OtherCount = int.Parse(dataReader["OtherCount"].ToString());
                }
                if (dataReader["InsideCount"] != null && dataReader["InsideCount"].ToString() != "")
                {
                    model.InsideCount = int.Parse(dataReader["InsideCount"].ToString());
                }
                if (dataReader["TotalCount"] != null && dataReader["TotalCount"].ToString() != "")
                {
                    model.TotalCount = int.Parse(dataReader["TotalCount"].ToString());
                }
                if (dataReader["LocalDuration"] != null && dataReader["LocalDuration"].ToString() != "")
                {
                    model.LocalDuration = int.Parse(dataReader["LocalDuration"].ToString());
                }
                if (dataReader["InternalDuration"] != null && dataReader["InternalDuration"].ToString() != "")
                {
                    model.InternalDuration = int.Parse(dataReader["InternalDuration"].ToString());
                }
                if (dataReader["HMTDuration"] != null && dataReader["HMTDuration"].ToString() != "")
                {
                    model.HMTDuration = int.Parse(dataReader["HMTDuration"].ToString());
                }
                if (dataReader["DepartmentID"] != null && dataReader["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(dataReader["DepartmentID"].ToString());
                }
                if (dataReader["InternationalDuration"] != null && dataReader["InternationalDuration"].ToString() != "")
                {
                    model.InternationalDuration = int.Parse(dataReader["InternationalDuration"].ToString());
                }
                if (dataReader["IPDuration"] != null && dataReader["IPDuration"].ToString() != "")
                {
                    model.IPDuration = int.Parse(dataReader["IPDuration"].ToString());
                }
                if (dataReader["LocalVoiceDuration"] != null && dataReader["LocalVoiceDuration"].ToString() != "")
                {
                    model.LocalVoiceDuration = int.Parse(dataReader["LocalVoiceDuration"].ToString());
                }
                if (dataReader["LocalInternetDuration"] != null && dataReader["LocalInternetDuration"].ToString() != "")
                {
                    model.LocalInternetDuration = int.Parse(dataReader["LocalInternetDuration"].ToString());
                }
                if (dataReader["OtherDuration"] != null && dataReader["OtherDuration"].ToString() != "")
                {
                    model.OtherDuration = int.Parse(dataReader["OtherDuration"].ToString());
                }
                if (dataReader["InsideDuration"] != null && dataReader["InsideDuration"].ToString() != "")
                {
                    model.InsideDuration = int.Parse(dataReader["InsideDuration"].ToString());
                }
                if (dataReader["TotalDuration"] != null && dataReader["TotalDuration"].ToString() != "")
                {
                    model.TotalDuration = int.Parse(dataReader["TotalDuration"].ToString());
                }
                if (dataReader["LocalCharge"] != null && dataReader["LocalCharge"].ToString() != "")
                {
                    model.LocalCharge = decimal.Parse(dataReader["LocalCharge"].ToString());
                }
                if (dataReader["InternalCharge"] != null && dataReader["InternalCharge"].ToString() != "")
                {
                    model.InternalCharge = decimal.Parse(dataReader["InternalCharge"].ToString());
                }
                if (dataReader["HMTCharge"] != null && dataReader["HMTCharge"].ToString() != "")
                {
                    model.HMTCharge = decimal.Parse(dataReader["HMTCharge"].ToString());
                }
                if (dataReader["EmployeeID"] != null && dataReader["EmployeeID"].ToString() != "")
                {
                    model.EmployeeID = int.Parse(dataReader["EmployeeID"].ToString());
                }
                if (dataReader["InternationalCharge"] != null && dataReader["InternationalCharge"].ToString() != "")
                {
                    model.InternationalCharge = decimal.Parse(dataReader["InternationalCharge"].ToString());
                }
                if (dataReader["IPCharge"] != null && dataReader["IPCharge"].ToString() != "")
                {
                    model.IPCharge = decimal.Parse(dataReader["IPCharge"].ToString());
                }
                if (dataReader["LocalVoiceCharge"] != null && dataReader["LocalVoiceCharge"].ToString() != "")
                {
                    model.LocalVoiceCharge = decimal.Parse(dataReader["LocalVoiceCharge"].ToString());
                }
                if (dataReader["LocalInternetCharge"] != null && dataReader["LocalInternetCharge"].ToString() != "")
                {
                    model.LocalInternetCharge = decimal.Parse(dataReader["LocalInternetCharge"].ToString());
                }
                if (dataReader["OtherCharge"] != null && dataReader["OtherCharge"].ToString() != "")
                {
                    model.OtherCharge = decimal.Parse(dataReader["OtherCharge"].ToString());
                }
                if (dataReader["InsideCharge"] != null && dataReader["InsideCharge"].ToString() != "")
                {
                    model.InsideCharge = decimal.Parse(dataReader["InsideCharge"].ToString());
                }
                if (dataReader["TotalCharge"] != null && dataReader["TotalCharge"].ToString() != "")
                {
                    model.TotalCharge = decimal.Parse(dataReader["TotalCharge"].ToString());
                }
                if (dataReader["RecordDate"] != null && dataReader["RecordDate"].ToString() != "")
                {
                    model.RecordDate = DateTime.Parse(dataReader["RecordDate"].ToString());
                }
                if (dataReader["RecordYear"] != null && dataReader["RecordYear"].ToString() != "")
                {
                    model.RecordYear = int.Parse(dataReader["RecordYear"].ToString());
                }
                if (dataReader["RecordMonth"] != null && dataReader["RecordMonth"].ToString() != "")
                {
                    model.RecordMonth = int.Parse(dataReader["RecordMonth"].ToString());
                }
                if (dataReader["ExtensionNum"] != null && dataReader["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dataReader["ExtensionNum"].ToString();
                }
                if (dataReader["One"] != null && dataReader["One"].ToString() != "")
                {
                    model.One = int.Parse(dataReader["One"].ToString());
                }
                if (dataReader["Two"] != null && dataReader["Two"].ToString() != "")
                {
                    model.Two = int.Parse(dataReader["Two"].ToString());
                }
                if (dataReader["Three"] != null && dataReader["Three"].ToString() != "")
                {
                    model.Three = int.Parse(dataReader["Three"].ToString());
                }
                if (dataReader["Four"] != null && dataReader["Four"].ToString() != "")
                {
                    model.Four = int.Parse(dataReader["Four"].ToString());
                }
                if (dataReader["Five"] != null && dataReader["Five"].ToString() != "")
                {
                    model.Five = int.Parse(dataReader["Five"].ToString());
                }
                if (dataReader["Six"] != null && dataReader["Six"].ToString() != "")
                {
                    model.Six = int.Parse(dataReader["Six"].ToString());
                }
                if (dataReader["Seven"] != null && dataReader["Seven"].ToString() != "")
                {
                    model.Seven = int.Parse(dataReader["Seven"].ToString());
                }
                if (dataReader["Eight"] != null && dataReader["Eight"].ToString() != "")
                {
                    model.Eight = int.Parse(dataReader["Eight"].ToString());
                }
                if (dataReader["Nine"] != null && dataReader["Nine"].ToString() != "")
                {
                    model.Nine = int.Parse(dataReader["Nine"].ToString());
                }
                if (dataReader["Ten"] != null && dataReader["Ten"].ToString() != "")
                {
                    model.Ten = int.Parse(dataReader["Ten"].ToString());
                }
                if (dataReader["EmployeeName"] != null && dataReader["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dataReader["EmployeeName"].ToString();
                }
                if (dataReader["Eleven"] != null && dataReader["Eleven"].ToString() != "")
                {
                    model.Eleven = int.Parse(dataReader["Eleven"].ToString());
                }
                if (dataReader["Twelve"] != null && dataReader["Twelve"].ToString() != "")
                {
                    model.Twelve = int.Parse(dataReader["Twelve"].ToString());
                }
                if (dataReader["Thirteen"] != null && dataReader["Thirteen"].ToString() != "")
                {
                    model.Thirteen = int.Parse(dataReader["Thirteen"].ToString());
                }
                if (dataReader["Fourteen"] != null && dataReader["Fourteen"].ToString() != "")
                {
                    model.Fourteen = int.Parse(dataReader["Fourteen"].ToString());
                }
                if (dataReader["Fifteen"] != null && dataReader["Fifteen"].ToString() != "")
                {
                    model.Fifteen = int.Parse(dataReader["Fifteen"].ToString());
                }
                if (dataReader["Sixteen"] != null && dataReader["Sixteen"].ToString() != "")
                {
                    model.Sixteen = int.Parse(dataReader["Sixteen"].ToString());
                }
                if (dataReader["Seventeen"] != null && dataReader["Seventeen"].ToString() != "")
                {
                    model.Seventeen = int.Parse(dataReader["Seventeen"].ToString());
                }
                if (dataReader["Eighteen"] != null && dataReader["Eighteen"].ToString() != "")
                {
                    model.Eighteen = int.Parse(dataReader["Eighteen"].ToString());
                }
                if (dataReader["Nineteen"] != null && dataReader["Nineteen"].ToString() != "")
                {
                    model.Nineteen = int.Parse(dataReader["Nineteen"].ToString());
                }
                if (dataReader["Twenty"] != null && dataReader["Twenty"].ToString() != "")
                {
                    model.Twenty = int.Parse(dataReader["Twenty"].ToString());
                }
                if (dataReader["DepartmentName"] != null && dataReader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dataReader["DepartmentName"].ToString();
                }
                if (dataReader["TwentyOne"] != null && dataReader["TwentyOne"].ToString() != "")
                {
                    model.TwentyOne = int.Parse(dataReader["TwentyOne"].ToString());
                }
                if (dataReader["TwentyTwo"] != null && dataReader["TwentyTwo"].ToString() != "")
                {
                    model.TwentyTwo = int.Parse(dataReader["TwentyTwo"].ToString());
                }
                if (dataReader["TwentyThree"] != null && dataReader["TwentyThree"].ToString() != "")
                {
                    model.TwentyThree = int.Parse(dataReader["TwentyThree"].ToString());
                }
                if (dataReader["TwentyFour"] != null && dataReader["TwentyFour"].ToString() != "")
                {
                    model.TwentyFour = int.Parse(dataReader["TwentyFour"].ToString());
                }
                if (dataReader["LocalCount"] != null && dataReader["LocalCount"].ToString() != "")
                {
                    model.LocalCount = int.Parse(dataReader["LocalCount"].ToString());
                }
                if (dataReader["InternalCount"] != null && dataReader["InternalCount"].ToString() != "")
                {
                    model.InternalCount = int.Parse(dataReader["InternalCount"].ToString());
                }
                if (dataReader["HMTCount"] != null && dataReader["HMTCount"].ToString() != "")
                {
                    model.HMTCount = int.Parse(dataReader["HMTCount"].ToString());
                }
                if (dataReader["Duration400800"] != null && dataReader["Duration400800"].ToString() != "")
                {
                    model.Duration400800 = int.Parse(dataReader["Duration400800"].ToString());
                }
                if (dataReader["Charge400800"] != null && dataReader["Charge400800"].ToString() != "")
                {
                    model.Charge400800 = decimal.Parse(dataReader["Charge400800"].ToString());
                }
                if (dataReader["Count400800"] != null && dataReader["Count400800"].ToString() != "")
                {
                    model.Count400800 = int.Parse(dataReader["Count400800"].ToString());
                }
                if (dataReader["UploadState"] != null && dataReader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dataReader["UploadState"].ToString());
                }
                if (dataReader["SubfieldID"] != null && dataReader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dataReader["SubfieldID"].ToString();
                }
                if (dataReader["SubfieldName"] != null && dataReader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
                }
                if (dataReader["PBXBrand"] != null && dataReader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
                }
                if (dataReader["PBXModel"] != null && dataReader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dataReader["PBXModel"].ToString();
                }
                if (dataReader["CarryPassword"] != null && dataReader["CarryPassword"].ToString() != "")
                {
                    model.CarryPassword = dataReader["CarryPassword"].ToString();
                }
                return model;
            }
            else
            {
                // strWhere matched no row.
                return null;
            }
        }

        /// <summary>
        /// 统计员工电话数
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable(string condition)
        {
            // Counts calls per employee: rows matched by condition are grouped by ExtensionNum,
            // EmployeeName and DepartmentID, and each call-count column is summed per group. For
            // example, two daily rows for the same extension, name and department with LocalCount
            // 3 and 5 give one row with LocalCount 8. One employee on two extensions yields two
            // rows.
            StringBuilder strSql = new StringBuilder();
            // RowNum (a single space) and TotalCount (0) are constants, the same in every row; the
            // query creates those columns without computing them. The descriptive columns use
            // max(), so within a group each takes its greatest value, which for RecordDate is the
            // latest date.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,0  AS TotalCount,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            strSql.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // With no matching rows the grouped query returns no rows at all, not a row of zeros.
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            // MySqlRecordset is opened with the query and CnString, and its DataTable is returned.
            // Every report method below ends the same way.
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工电话数【增加账号、邮箱】
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable_New(string condition)
        {
            // Same grouping and sums as GetEmployeeCallCountDataTable, with three extra
            // empty-string columns after DepartmentName: Email, CallNumber and CarryPassword. They
            // hold no data from the table, even though m_calldayrecord has a CarryPassword column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0  AS TotalCount,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            strSql.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计BU电话数
        /// </summary>
        public DataTable GetDepartmentCallCountDataTable(string condition)
        {
            // Counts calls per department. Rows are grouped by DepartmentID alone, so all
            // employees and extensions of a department fold into one row.
            StringBuilder strSql = new StringBuilder();
            // TotalCount is the quoted '0', a text constant, rather than the number 0 used by the
            // employee count report, so the two DataTables type that column differently.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCount ,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            strSql.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Grouping only by DepartmentID means DepartmentName, SubfieldId, SubfieldName and
            // RecordDate all come from max() over the department's rows.
            strSql.Append(" GROUP BY DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工通话时长
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable(string condition)
        {
            // Sums call durations per employee, grouped like the count report. Beside each summed
            // duration is an empty-string column with the same name plus F, and TotalDuration and
            // TotalDurationF are the text constant '0'; the query computes none of these.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalDuration,'0' as TotalDurationF,SUM(LocalDuration) AS LocalDuration,'' as  LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' as InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            strSql.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工通话时长
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable_New(string condition)
        {
            // The _New variant adds the empty Email, CallNumber and CarryPassword columns after
            // DepartmentName. Grouping, sums and the constant F columns are unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,'0' AS TotalDuration,'0' as TotalDurationF,SUM(LocalDuration) AS LocalDuration,'' as  LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' as InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            strSql.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工话费
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable(string condition)
        {
            // Sums charges per employee with the same grouping. Here ExtensionNum is the last
            // column rather than following EmployeeName, so code reading columns by position sees
            // a different order than in the _New variant. TotalCharge is the text '0'.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(ExtensionNum) as ExtensionNum FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工话费
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable_New(string condition)
        {
            // TotalCharge is the decimal literal 0.000 rather than the text '0', and ExtensionNum
            // follows EmployeeName. The three empty columns Email, CallNumber and CarryPassword
            // come after DepartmentName.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工月租
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable_Monthly(string condition)
        {
            // Same columns, grouping and sums as GetEmployeeCallChargeDataTable_New, plus a final
            // MonthlyRent column. It is max(PBXBrand) within the group, the value Update_Monthly
            // writes from EMonthlyRent.
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            // The table alias c lets a condition qualify columns as c.Name. The condition is still
            // placed after WHERE as written.
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(PBXBrand) as MonthlyRent FROM m_calldayrecord as c");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 计算排行
        /// </summary>
        /// <param name="strID">要添加的字段名</param>
        public DataTable GetCallChargeRanking(string condition, string strID, string orderby = "")
        {
            // GetCallChargeRanking totals TotalCharge, TotalCount and TotalDuration per group,
            // with strID serving as both a select-list item and the GROUP BY expression. For
            // example, strID "EmployeeID" with orderby " ORDER BY TotalCharge DESC" gives one row
            // per employee, highest total charge first.
            StringBuilder strSql = new StringBuilder();
            // strID is inserted verbatim, so it must be a column or expression that MySQL accepts
            // in both the select list and GROUP BY. The other descriptive columns come through
            // max().
            strSql.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName", strID);
            // These totals sum the stored TotalCharge, TotalCount and TotalDuration columns
            // directly. The other report methods place a constant where a total would go.
            strSql.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            strSql.Append(",sum(TotalDuration) as TotalDuration");
            strSql.Append(" from m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The GROUP BY text ends in a space, so orderby is appended directly and must itself
            // start with its clause keyword, such as ORDER BY. An empty orderby leaves the rows in
            // the order the server returns them.
            strSql.AppendFormat(" GROUP BY {0} ", strID);
            strSql.Append(orderby);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 计算排行【增加账号、邮箱】
        /// </summary>
        public DataTable GetCallChargeRanking_New(string condition, string strID, string orderby = "")
        {
            // Same totals, grouping and orderby handling as GetCallChargeRanking, plus empty
            // Email, CallNumber and CarryPassword columns after DepartmentName.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword", strID);
            strSql.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            strSql.Append(",sum(TotalDuration) as TotalDuration");
            strSql.Append(" from m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.AppendFormat(" GROUP BY {0} ", strID);
            strSql.Append(orderby);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 计算卡排行
        /// </summary>
        public DataTable GetCarryPasswordCallChargeRanking(string condition, string strID, string orderby = "")
        {
            // Ranks card use by the same totals and grouping, and also returns max(CarryPassword)
            // per group, which is the greatest password text when a group holds several. The
            // CarryPassword != '' test also drops NULL values, since a comparison with NULL is
            // never true.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(CarryPassword) as CarryPassword", strID);
            strSql.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            strSql.Append(",sum(TotalDuration) as TotalDuration");
            strSql.Append(" from m_calldayrecord");
            if (condition.Trim() != "")
            {
                // The password filter is appended only together with a non-empty condition. When
                // condition is blank, no WHERE is written and rows with an empty CarryPassword are
                // grouped too. AND binds tighter than OR, so for a condition "A OR B" the filter
                // applies only to B.
                strSql.Append(" where " + condition + " AND CarryPassword !='' ");
            }
            strSql.AppendFormat(" GROUP BY {0} ", strID);
            strSql.Append(orderby);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计各BU话费
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable(string condition)
        {
            // Sums charges per department, grouped by DepartmentID alone. TotalCharge is the text
            // constant '0', and RowNum is an empty string here rather than the single space most
            // other reports use.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计各BU话费
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable_New(string condition)
        {
            // Same as GetDepartmentCallChargeDataTable, except that TotalCharge is the decimal
            // literal 0.000 rather than the text '0'.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计各BU话费
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable_Monthly(string condition)
        {
            // Department charges as in GetDepartmentCallChargeDataTable_New, plus MonthlyRent as
            // max(PBXModel) over the department's rows, the value Update_Monthly writes from
            // DMonthlyRent. The alias c is available to the condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(PBXModel) as MonthlyRent FROM m_calldayrecord as c");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计公司话费
        /// </summary>
        public DataTable GetCompanyCallChargeDataTable(string condition)
        {
            // Sums every charge column, including TotalCharge, over all rows matched by condition.
            // There is no GROUP BY, so the result is a single row; when nothing matches, that row
            // still appears, with NULL sums.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            strSql.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,SUM(TotalCharge) AS TotalCharge,RecordDate FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工话费每小时情况
        /// </summary>
        public DataTable GetEmployeeCallTimeDataTable(string condition)
        {
            // Sums the 24 numbered columns One through TwentyFour per employee, grouped by
            // ExtensionNum, EmployeeName and DepartmentID. The descriptive columns use max() as
            // usual, but no RecordDate is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            strSql.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            strSql.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工话费每小时情况
        /// </summary>
        public DataTable GetEmployeeCallTimeDataTable_New(string condition)
        {
            // The _New variant adds the empty Email, CallNumber and CarryPassword columns after
            // DepartmentName; the 24 sums are unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            strSql.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            strSql.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工电话通话时长（月明细）
        /// </summary>
        public DataTable GetEmployeeSingleCallLongDataTable(string condition)
        {
            // Returns duration columns rather than sums: for each employee, they come from rows on
            // that employee's latest RecordDate among the rows matching condition.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                // The condition is joined with AND because it goes inside the correlated subquery,
                // after a.EmployeeID=b.EmployeeID. Outer rows are kept by date alone, so an outer
                // row on that latest date is returned even when it does not satisfy condition
                // itself.
                strCondition = " AND " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            // Only SubfieldId and SubfieldName use max(). CallDayRecordID, the durations and the
            // other plain columns come from one row of each EmployeeID and DepartmentID group.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,CallDayRecordID,EmployeeID,ExtensionNum,EmployeeName,DepartmentName,RecordDate,LocalDuration,InternalDuration,HMTDuration,");
            strSql.Append("InternationalDuration,IPDuration,LocalVoiceDuration,LocalInternetDuration,OtherDuration,InsideDuration,TotalDuration FROM m_calldayrecord as a ");
            // For each outer row, the subquery finds the greatest RecordDate among that employee's
            // rows satisfying condition; unqualified names in condition resolve to b. Outer rows
            // survive only when their date equals it. If employee 7 has matching rows on days 1, 2
            // and 3, only day-3 rows remain. If none match, max() is NULL and the employee drops
            // out.
            strSql.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.EmployeeID=b.EmployeeID {0}) GROUP BY EmployeeID,DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计员工电话话费（月明细）
        /// </summary>
        public DataTable GetEmployeeSingleCallChargeDataTable(string condition)
        {
            // Uses the same latest-date selection as GetEmployeeSingleCallLongDataTable, but
            // returns the chosen rows' charge columns instead of durations.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                strCondition = " AND " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            // As in the duration version, only the subfield columns are aggregated; each charge
            // comes from one row of its EmployeeID and DepartmentID group, not from a sum.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,CallDayRecordID,EmployeeID,ExtensionNum,EmployeeName,DepartmentName,RecordDate,LocalCharge,InternalCharge,HMTCharge,");
            strSql.Append("InternationalCharge,IPCharge,LocalVoiceCharge,LocalInternetCharge,OtherCharge,InsideCharge,TotalCharge FROM m_calldayrecord as a ");
            strSql.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.EmployeeID=b.EmployeeID {0}) GROUP BY EmployeeID,DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 根据年月统计员工月话费
        /// </summary>
        public DataTable GetEmployeeMonthChargeDataTable(string condition)
        {
            // Pivots TotalCharge into one column per RecordMonth for each ExtensionNum,
            // EmployeeName and DepartmentID group, plus YearCharge as the sum over all matched
            // rows of the group.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                // Here the condition becomes a full WHERE clause, which the final AppendFormat
                // places between FROM and GROUP BY.
                strCondition = " where " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            // EmployeeID is selected without max() although the grouping is by ExtensionNum,
            // EmployeeName and DepartmentID, so it comes from one row of each group.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,EmployeeID,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,sum(TotalCharge) as YearCharge,");
            // Each month column adds TotalCharge only for rows whose RecordMonth equals its
            // number, and 0 otherwise. For example, rows (month 1, 2.50), (month 1, 1.00) and
            // (month 3, 4.00) give JanCharge 3.50, MarCharge 4.00, 0 for the other months and
            // YearCharge 7.50. A row with RecordMonth outside 1 to 12 counts toward YearCharge
            // only.
            strSql.Append(" sum(if(RecordMonth=1,TotalCharge,0)) as JanCharge,");
            strSql.Append(" sum(if(RecordMonth=2,TotalCharge,0)) as FebCharge,");
            strSql.Append(" sum(if(RecordMonth=3,TotalCharge,0)) as MarCharge,");
            strSql.Append(" sum(if(RecordMonth=4,TotalCharge,0)) as AprCharge,");
            strSql.Append(" sum(if(RecordMonth=5,TotalCharge,0)) as MayCharge,");
            strSql.Append(" sum(if(RecordMonth=6,TotalCharge,0)) as JunCharge,");
            strSql.Append(" sum(if(RecordMonth=7,TotalCharge,0)) as JulCharge,");
            strSql.Append(" sum(if(RecordMonth=8,TotalCharge,0)) as AugCharge,");
            strSql.Append(" sum(if(RecordMonth=9,TotalCharge,0)) as SepCharge,");
            strSql.Append(" sum(if(RecordMonth=10,TotalCharge,0)) as OctCharge,");
            strSql.Append(" sum(if(RecordMonth=11,TotalCharge,0)) as NovCharge,");
            strSql.Append(" sum(if(RecordMonth=12,TotalCharge,0)) as DecCharge");
            // ExtensionNum comes after DecCharge, so it is the last column of the result.
            strSql.AppendFormat(",max(ExtensionNum) as ExtensionNum from m_calldayrecord {0} GROUP BY ExtensionNum,EmployeeName,DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计部门通话时长
        /// </summary>
        public DataTable GetDepartmentCallLongDataTable(string condition)
        {
            // Sums durations per department, grouped by DepartmentID. Each sum has an empty F
            // column beside it. TotalDuration (text '0') and TotalDurationF (empty) come at the
            // end of the list, whereas the employee duration report puts them before the sums.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,SUM(LocalDuration) AS LocalDuration,'' AS LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' AS InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            strSql.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF,'0' AS TotalDuration, '' as TotalDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY  DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计部门通话时间片段
        /// </summary>
        public DataTable GetDepartmentCallTimeDataTable(string condition)
        {
            // Sums the 24 numbered columns per DepartmentID, with max() for the subfield,
            // department name and RecordDate.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            strSql.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            strSql.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY  DepartmentID");
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计部门通话时长（月明细）
        /// </summary>
        public DataTable GetDepartmentSingleCallLongDataTable(string condition)
        {
            // Uses the latest-date approach of the employee version, correlated on DepartmentID
            // instead. The subquery takes the greatest RecordDate among the department's rows
            // satisfying condition, and GROUP BY DepartmentID keeps one row per department.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                strCondition = " AND " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,LocalDuration,InternalDuration,HMTDuration,");
            strSql.Append("InternationalDuration,IPDuration,LocalVoiceDuration,LocalInternetDuration,OtherDuration,InsideDuration,TotalDuration FROM m_calldayrecord as a ");
            // When several rows of a department fall on that latest date, the non-aggregated
            // durations come from only one of them; they are not added together.
            strSql.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.DepartmentID=b.DepartmentID {0}) GROUP BY DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 统计部门电话话费（月明细）
        /// </summary>
        public DataTable GetDepartmentSingleCallChargeDataTable(string condition)
        {
            // Charge counterpart of GetDepartmentSingleCallLongDataTable, with the same date
            // selection and grouping, returning one row's charges per department.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                strCondition = " AND " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,LocalCharge,InternalCharge,HMTCharge,");
            strSql.Append("InternationalCharge,IPCharge,LocalVoiceCharge,LocalInternetCharge,OtherCharge,InsideCharge,TotalCharge FROM m_calldayrecord as a ");
            strSql.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.DepartmentID=b.DepartmentID {0}) GROUP BY DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 根据年月统计部门月话费
        /// </summary>
        public DataTable GetDepartmentMonthChargeDataTable(string condition)
        {
            // Department version of the month pivot. It returns one row per DepartmentID with
            // YearCharge and the twelve month columns, built from the same if(RecordMonth=n,
            // TotalCharge, 0) sums.
            string strCondition = "";
            if (condition.Trim() != "")
            {
                strCondition = " where " + condition;
            }
            StringBuilder strSql = new StringBuilder();
            // DepartmentName is selected without max() and only DepartmentID is grouped, so
            // DepartmentName comes from one row of each group.
            strSql.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,DepartmentName,sum(TotalCharge) as YearCharge,");
            strSql.Append(" sum(if(RecordMonth=1,TotalCharge,0)) as JanCharge,");
            strSql.Append(" sum(if(RecordMonth=2,TotalCharge,0)) as FebCharge,");
            strSql.Append(" sum(if(RecordMonth=3,TotalCharge,0)) as MarCharge,");
            strSql.Append(" sum(if(RecordMonth=4,TotalCharge,0)) as AprCharge,");
            strSql.Append(" sum(if(RecordMonth=5,TotalCharge,0)) as MayCharge,");
            strSql.Append(" sum(if(RecordMonth=6,TotalCharge,0)) as JunCharge,");
            strSql.Append(" sum(if(RecordMonth=7,TotalCharge,0)) as JulCharge,");
            strSql.Append(" sum(if(RecordMonth=8,TotalCharge,0)) as AugCharge,");
            strSql.Append(" sum(if(RecordMonth=9,TotalCharge,0)) as SepCharge,");
            strSql.Append(" sum(if(RecordMonth=10,TotalCharge,0)) as OctCharge,");
            strSql.Append(" sum(if(RecordMonth=11,TotalCharge,0)) as NovCharge,");
            strSql.Append(" sum(if(RecordMonth=12,TotalCharge,0)) as DecCharge");
            // The condition becomes a WHERE clause placed before GROUP BY DepartmentID, as in the
            // employee month pivot.
            strSql.AppendFormat(" from m_calldayrecord {0} group by DepartmentID", strCondition);
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }

        /// <summary>
        /// 换比分析报告 本月与上期比较
        /// </summary>
        public DataTable GetHuanbiCalculation(TELEPHONETRAFFICTYPE_CHINESE telephoneTrafficType, string condition)
        {
            // GetHuanbiCalculation sums the count, duration and charge columns of one call
            // category over all rows matched by condition. There is no GROUP BY, so it returns a
            // single row. The query computes only COUNTS, DURATIONS and CHARGES; the PRE, SPEED
            // and F columns are constants in the select list.
            string strValue = string.Empty;
            // Each enum member picks one column family: 市话 the Local columns, IP the IP columns,
            // 互联网 LocalInternet, 网络 LocalVoice, 称际 HMT, 国际 International, 内部 Internal and 集团网
            // Inside. Both 其他 and 共享通话 use the Other columns, and for those two PRECHARGES is an
            // empty string rather than '0.000'.
            if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.市话) { strValue = "SUM(LocalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.IP) { strValue = "SUM(IPCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(IPDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(IPCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.互联网) { strValue = "SUM(LocalInternetCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalInternetDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalInternetCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.网络) { strValue = "SUM(LocalVoiceCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalVoiceDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalVoiceCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.称际) { strValue = "SUM(HMTCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(HMTDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(HMTCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.国际) { strValue = "SUM(InternationalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InternationalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InternationalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.内部) { strValue = "SUM(InternalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InternalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InternalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.集团网) { strValue = "SUM(InsideCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InsideDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InsideCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.其他) { strValue = "SUM(OtherCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(OtherDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(OtherCharge) AS CHARGES,'' AS PRECHARGES,'' AS CHARGESSPEED"; }
            else if (telephoneTrafficType == TELEPHONETRAFFICTYPE_CHINESE.共享通话) { strValue = "SUM(OtherCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(OtherDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(OtherCharge) AS CHARGES,'' AS PRECHARGES,'' AS CHARGESSPEED"; }
            StringBuilder strSql = new StringBuilder();
            // The enum member name from ToString() is embedded as a quoted literal in the
            // TELEPHONETRAFFICTYPE column, so the row names the category it was computed for;
            // TELEPHONETRAFFICTYPE_CHINESE.IP gives 'IP'.
            strSql.AppendFormat("select '' AS RowNum,'" + telephoneTrafficType.ToString() + "' AS TELEPHONETRAFFICTYPE,{0} FROM m_calldayrecord", strValue);
            // A blank condition totals the whole table. With no matching rows, the single result
            // row still appears, holding NULL sums.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            MySqlRecordset recordSet = new MySqlRecordset();
            recordSet.Open(strSql.ToString(), CnString);
            return recordSet.DataTable;
        }
        #endregion
    }
}
