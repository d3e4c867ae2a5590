/*
 * Stores and reads rows of the MySQL table d_commonpbxparam, where each row holds one
 * Commonpbxparam model: 52 string settings plus three yes/no flags kept as text. Each method
 * builds its SQL in a StringBuilder and hands it, together with the CnString connection string, to
 * MySqlExecuter, MySqlDatabase or MySqlRecordset. Add and Update bind the model's values to
 * '?'-named MySqlParameter objects. AddCommonPbxParam first reads an existing row through
 * GetModel, then inserts a copy of it and returns the new identity. Delete, GetObject and
 * GetDataTable append caller-written SQL text as their WHERE clause. The write methods return the
 * executer's numeric result and report LastException's message through an out string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using TELSALIA.BillCommon.DataAccess.IDAL;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// Implements ICommonpbxparamService for MySQL. Its only state is the connection string, which
    /// every method reads at call time and passes unchanged to the helper it calls.
    /// </summary>
    public class CommonpbxparamService : ICommonpbxparamService
    {
        #region 构造函数
        /// <summary>
        /// Connection string for every query. It stays null after the parameterless constructor
        /// until the CnString property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Every method reads this property when it runs rather than caching it. Assigning a new
        /// value therefore sends all later calls to that connection without creating a new service.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves _CnString null. Callers using this constructor must set CnString before calling
        /// any method, because each method passes it straight to the database helpers.
        /// </summary>
        public CommonpbxparamService()
        {
        }
        public CommonpbxparamService(string CnString)
        {
            // Stores the given connection string exactly as passed, with no check for null or
            // empty text.
            _CnString = CnString;
        }
        #endregion
        #region  传统方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Commonpbxparam model, out string strReturn)
        {
            // strReturn starts empty and is overwritten only when the executer's result is
            // nonzero. A caller can therefore read it together with the returned number to tell
            // the two outcomes apart.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The column list here and the placeholder list two lines below must stay the same
            // length and order. CommonPbxParamID is not in either list, so the new row's ID value
            // comes from the table definition rather than from the model.
            strSql.Append("insert into d_commonpbxparam(");
            strSql.Append("TargetLocation,PasswordLocation,RepairTag,CalloutnumLocation,CalloutnumTag,CallinBill,CallinTagLocation,CallinTag,CalloutBill,CalloutTagLocation,UselessRows,CalloutTag,InlineBill,InlineTagLocation,InlineTag,OutFlashTagLocation,OutFlashTag,InFlashTagLocation,InFlashTag,OutConferenceTagLocation,OutConferenceTag,CallinLocation,InConferenceTagLocation,InConferenceTag,OutNotreceiveTagLocation,OutNotreceiveTag,InNotreceiveTagLocation,InNotreceiveTag,BillIDLocation,FeedbackStr,YearLocation,MonthLacation,CalloutLocation,DayLocation,StartHourLocation,StartMinuteLocation,StartSecondLocation,StartAmpmLocation,EndHourLocation,EndMinuteLocation,EndSecondLocation,EndAmpmLocation,CallHourLocation,OutExtLocation,CallMinuteLocation,CallSecondLocation,SecondFactor,AmTag,PmTag,InExtLocation,OutTrunkLocation,InTrunkLocation,InLineLocation");
            strSql.Append(") values (");
            // Each placeholder name must match a parameter name in the array below. MySqlParameter
            // values are bound by that name, not by the position of the placeholder in the text.
            strSql.Append("?TargetLocation,?PasswordLocation,?RepairTag,?CalloutnumLocation,?CalloutnumTag,?CallinBill,?CallinTagLocation,?CallinTag,?CalloutBill,?CalloutTagLocation,?UselessRows,?CalloutTag,?InlineBill,?InlineTagLocation,?InlineTag,?OutFlashTagLocation,?OutFlashTag,?InFlashTagLocation,?InFlashTag,?OutConferenceTagLocation,?OutConferenceTag,?CallinLocation,?InConferenceTagLocation,?InConferenceTag,?OutNotreceiveTagLocation,?OutNotreceiveTag,?InNotreceiveTagLocation,?InNotreceiveTag,?BillIDLocation,?FeedbackStr,?YearLocation,?MonthLacation,?CalloutLocation,?DayLocation,?StartHourLocation,?StartMinuteLocation,?StartSecondLocation,?StartAmpmLocation,?EndHourLocation,?EndMinuteLocation,?EndSecondLocation,?EndAmpmLocation,?CallHourLocation,?OutExtLocation,?CallMinuteLocation,?CallSecondLocation,?SecondFactor,?AmTag,?PmTag,?InExtLocation,?OutTrunkLocation,?InTrunkLocation,?InLineLocation");
            strSql.Append(") ");
            // Values are filled in below by array index, not by name. Inserting, removing or
            // reordering an entry here shifts every later index, and each later model field would
            // then land in a different column.
            MySqlParameter[] parameters = {
					new MySqlParameter("?TargetLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?PasswordLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?RepairTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutnumLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutnumTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?UselessRows", MySqlDbType.VarChar,500),
					new MySqlParameter("?CalloutTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutFlashTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InFlashTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutConferenceTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutNotreceiveTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InNotreceiveTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?BillIDLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?FeedbackStr", MySqlDbType.VarChar,50),
					new MySqlParameter("?YearLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?MonthLacation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?DayLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?SecondFactor", MySqlDbType.VarChar,50),
					new MySqlParameter("?AmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?PmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InLineLocation", MySqlDbType.VarChar,50)};
            // Indices 0 to 52 follow the array one to one. For example, index 31 is the
            // MonthLacation parameter and receives model.Month_location, and index 52 is
            // InLineLocation and receives model.Inline_location.
            parameters[0].Value = model.Target_location;
            parameters[1].Value = model.Password_lacation;
            parameters[2].Value = model.Repair_tag;
            parameters[3].Value = model.Calloutnum_location;
            parameters[4].Value = model.Calloutnum_tag;
            // The three boolean flags are stored as text: true is written as "是" and false as "否".
            // This is the same pair GetModel tests against when it reads the flags back. The same
            // mapping appears at indices 8 and 12.
            parameters[5].Value = model.Callin_bill ? "是" : "否";
            parameters[6].Value = model.Callin_tag_location;
            parameters[7].Value = model.Callin_tag;
            parameters[8].Value = model.Callout_bill ? "是" : "否";
            parameters[9].Value = model.Callout_tag_location;
            // UselessRows is the only parameter in this array declared with size 500; every other
            // entry here is VarChar 50.
            parameters[10].Value = model.Useless_rows;
            parameters[11].Value = model.Callout_tag;
            parameters[12].Value = model.Inline_bill ? "是" : "否";
            parameters[13].Value = model.Inline_tag_location;
            parameters[14].Value = model.Inline_tag;
            parameters[15].Value = model.Out_Flash_tag_location;
            parameters[16].Value = model.Out_Flash_tag;
            parameters[17].Value = model.In_Flash_tag_location;
            parameters[18].Value = model.In_Flash_tag;
            parameters[19].Value = model.Out_Conference_tag_location;
            parameters[20].Value = model.Out_Conference_tag;
            parameters[21].Value = model.Callin_location;
            parameters[22].Value = model.In_Conference_tag_location;
            parameters[23].Value = model.In_Conference_tag;
            parameters[24].Value = model.Out_NotReceive_tag_location;
            parameters[25].Value = model.Out_NotReceive_tag;
            parameters[26].Value = model.In_NotReceive_tag_location;
            parameters[27].Value = model.In_NotReceive_tag;
            parameters[28].Value = model.Bill_id_location;
            parameters[29].Value = model.Feedback_str;
            parameters[30].Value = model.Year_location;
            parameters[31].Value = model.Month_location;
            parameters[32].Value = model.Callout_location;
            parameters[33].Value = model.Day_location;
            parameters[34].Value = model.Start_hour_location;
            parameters[35].Value = model.Start_minute_location;
            parameters[36].Value = model.Start_second_location;
            parameters[37].Value = model.Start_ampm_location;
            parameters[38].Value = model.End_hour_location;
            parameters[39].Value = model.End_minute_location;
            parameters[40].Value = model.End_second_location;
            parameters[41].Value = model.End_ampm_location;
            parameters[42].Value = model.Call_hour_location;
            parameters[43].Value = model.Out_ext_location;
            parameters[44].Value = model.Call_minute_location;
            parameters[45].Value = model.Call_second_location;
            parameters[46].Value = model.Second_factor;
            parameters[47].Value = model.AmTag;
            parameters[48].Value = model.PmTag;
            parameters[49].Value = model.In_ext_location;
            parameters[50].Value = model.Out_Trunk_location;
            parameters[51].Value = model.In_Trunk_location;
            // This is the last slot in the array. A new column needs a matching entry in the
            // column list, the placeholder list, the parameter array and this block.
            parameters[52].Value = model.Inline_location;

            // ExecuteSQL receives the connection string, the finished statement and the bound
            // parameters. Its integer result is passed back unchanged as this method's return
            // value.
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // When the result is nonzero, the message of MySqlExecuter.LastException is copied
            // into strReturn. That property is read at this point, so it must hold an exception
            // whenever a nonzero result comes back.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddCommonPbxParam(int CommonPbxParamID, out string strReturn)
        {
            // Creates a new row as a copy of an existing one. The source row is loaded in full
            // through GetModel, then inserted again with every setting it held.
            strReturn = string.Empty;

            // GetModel returns null when no row has this ID. In that case the if block is skipped
            // and the method falls through to return -1 without another database call.
            Commonpbxparam model = this.GetModel(CommonPbxParamID);
            if (model != null)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into d_commonpbxparam(");
                // Same column and placeholder lists as Add. As there, CommonPbxParamID is left
                // out, so the copy gets its own ID instead of repeating the source's.
                strSql.Append("TargetLocation,PasswordLocation,RepairTag,CalloutnumLocation,CalloutnumTag,CallinBill,CallinTagLocation,CallinTag,CalloutBill,CalloutTagLocation,UselessRows,CalloutTag,InlineBill,InlineTagLocation,InlineTag,OutFlashTagLocation,OutFlashTag,InFlashTagLocation,InFlashTag,OutConferenceTagLocation,OutConferenceTag,CallinLocation,InConferenceTagLocation,InConferenceTag,OutNotreceiveTagLocation,OutNotreceiveTag,InNotreceiveTagLocation,InNotreceiveTag,BillIDLocation,FeedbackStr,YearLocation,MonthLacation,CalloutLocation,DayLocation,StartHourLocation,StartMinuteLocation,StartSecondLocation,StartAmpmLocation,EndHourLocation,EndMinuteLocation,EndSecondLocation,EndAmpmLocation,CallHourLocation,OutExtLocation,CallMinuteLocation,CallSecondLocation,SecondFactor,AmTag,PmTag,InExtLocation,OutTrunkLocation,InTrunkLocation,InLineLocation");
                strSql.Append(") values (");
                strSql.Append("?TargetLocation,?PasswordLocation,?RepairTag,?CalloutnumLocation,?CalloutnumTag,?CallinBill,?CallinTagLocation,?CallinTag,?CalloutBill,?CalloutTagLocation,?UselessRows,?CalloutTag,?InlineBill,?InlineTagLocation,?InlineTag,?OutFlashTagLocation,?OutFlashTag,?InFlashTagLocation,?InFlashTag,?OutConferenceTagLocation,?OutConferenceTag,?CallinLocation,?InConferenceTagLocation,?InConferenceTag,?OutNotreceiveTagLocation,?OutNotreceiveTag,?InNotreceiveTagLocation,?InNotreceiveTag,?BillIDLocation,?FeedbackStr,?YearLocation,?MonthLacation,?CalloutLocation,?DayLocation,?StartHourLocation,?StartMinuteLocation,?StartSecondLocation,?StartAmpmLocation,?EndHourLocation,?EndMinuteLocation,?EndSecondLocation,?EndAmpmLocation,?CallHourLocation,?OutExtLocation,?CallMinuteLocation,?CallSecondLocation,?SecondFactor,?AmTag,?PmTag,?InExtLocation,?OutTrunkLocation,?InTrunkLocation,?InLineLocation");
                strSql.Append(");SELECT @@IDENTITY ");
                // Same names, sizes and order as the array in Add, so the index mapping below is
                // identical to Add's.
                MySqlParameter[] parameters = {
					new MySqlParameter("?TargetLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?PasswordLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?RepairTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutnumLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutnumTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?UselessRows", MySqlDbType.VarChar,500),
					new MySqlParameter("?CalloutTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutFlashTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InFlashTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutConferenceTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutNotreceiveTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InNotreceiveTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?BillIDLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?FeedbackStr", MySqlDbType.VarChar,50),
					new MySqlParameter("?YearLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?MonthLacation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?DayLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?SecondFactor", MySqlDbType.VarChar,50),
					new MySqlParameter("?AmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?PmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InLineLocation", MySqlDbType.VarChar,50)};
                // Uses the same index mapping and flag encoding as Add. Any field that GetModel
                // skipped, because the stored text was NULL or empty, is written from whatever the
                // freshly constructed model held for it.
                parameters[0].Value = model.Target_location;
                parameters[1].Value = model.Password_lacation;
                parameters[2].Value = model.Repair_tag;
                parameters[3].Value = model.Calloutnum_location;
                parameters[4].Value = model.Calloutnum_tag;
                parameters[5].Value = model.Callin_bill ? "是" : "否";
                parameters[6].Value = model.Callin_tag_location;
                parameters[7].Value = model.Callin_tag;
                parameters[8].Value = model.Callout_bill ? "是" : "否";
                parameters[9].Value = model.Callout_tag_location;
                parameters[10].Value = model.Useless_rows;
                parameters[11].Value = model.Callout_tag;
                parameters[12].Value = model.Inline_bill ? "是" : "否";
                parameters[13].Value = model.Inline_tag_location;
                parameters[14].Value = model.Inline_tag;
                parameters[15].Value = model.Out_Flash_tag_location;
                parameters[16].Value = model.Out_Flash_tag;
                parameters[17].Value = model.In_Flash_tag_location;
                parameters[18].Value = model.In_Flash_tag;
                parameters[19].Value = model.Out_Conference_tag_location;
                parameters[20].Value = model.Out_Conference_tag;
                parameters[21].Value = model.Callin_location;
                parameters[22].Value = model.In_Conference_tag_location;
                parameters[23].Value = model.In_Conference_tag;
                parameters[24].Value = model.Out_NotReceive_tag_location;
                parameters[25].Value = model.Out_NotReceive_tag;
                parameters[26].Value = model.In_NotReceive_tag_location;
                parameters[27].Value = model.In_NotReceive_tag;
                parameters[28].Value = model.Bill_id_location;
                parameters[29].Value = model.Feedback_str;
                parameters[30].Value = model.Year_location;
                parameters[31].Value = model.Month_location;
                parameters[32].Value = model.Callout_location;
                parameters[33].Value = model.Day_location;
                parameters[34].Value = model.Start_hour_location;
                parameters[35].Value = model.Start_minute_location;
                parameters[36].Value = model.Start_second_location;
                parameters[37].Value = model.Start_ampm_location;
                parameters[38].Value = model.End_hour_location;
                parameters[39].Value = model.End_minute_location;
                parameters[40].Value = model.End_second_location;
                parameters[41].Value = model.End_ampm_location;
                parameters[42].Value = model.Call_hour_location;
                parameters[43].Value = model.Out_ext_location;
                parameters[44].Value = model.Call_minute_location;
                parameters[45].Value = model.Call_second_location;
                parameters[46].Value = model.Second_factor;
                parameters[47].Value = model.AmTag;
                parameters[48].Value = model.PmTag;
                parameters[49].Value = model.In_ext_location;
                parameters[50].Value = model.Out_Trunk_location;
                parameters[51].Value = model.In_Trunk_location;
                parameters[52].Value = model.Inline_location;

                // ExecuteScalar is used instead of ExecuteSQL because the wanted result is the
                // identity value, not a count of affected rows.
                object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
                // rows holds the new ID despite its name. It stays 0 when the scalar comes back
                // null.
                int rows = 0;
                if (obj != null)
                {
                    // Convert.ToInt32 turns the returned numeric object into an int. A value
                    // outside Int32 range would throw OverflowException here rather than be
                    // truncated.
                    rows = Convert.ToInt32(obj);
                }
                // Zero or less means no new ID was obtained, and only then is LastException's
                // message copied out. A positive value is returned as the new row's ID.
                if (rows <= 0)
                {
                    strReturn = MySqlExecuter.LastException.Message;
                }
                return rows;
            }

            // -1 is returned only when the source ID had no row, and strReturn is left empty in
            // that case. A failed insert instead returns the converted scalar or 0, with a message
            // in strReturn.
            return -1;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Commonpbxparam model, out string strReturn)
        {
            // Overwrites every column of the rows whose CommonPbxParamID equals
            // model.CommonPbxParamID; there is no partial update. Any model field left at its
            // default therefore replaces the stored value.
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // Every SET clause ends in a comma except the last one, InLineLocation. Adding or
            // removing a column must keep that pattern, or the statement will not parse.
            strSql.Append("update d_commonpbxparam set ");
            strSql.Append("TargetLocation = ?TargetLocation , ");
            strSql.Append("PasswordLocation = ?PasswordLocation , ");
            strSql.Append("RepairTag = ?RepairTag , ");
            strSql.Append("CalloutnumLocation = ?CalloutnumLocation , ");
            strSql.Append("CalloutnumTag = ?CalloutnumTag , ");
            strSql.Append("CallinBill = ?CallinBill , ");
            strSql.Append("CallinTagLocation = ?CallinTagLocation , ");
            strSql.Append("CallinTag = ?CallinTag , ");
            strSql.Append("CalloutBill = ?CalloutBill , ");
            strSql.Append("CalloutTagLocation = ?CalloutTagLocation , ");
            strSql.Append("UselessRows = ?UselessRows , ");
            strSql.Append("CalloutTag = ?CalloutTag , ");
            strSql.Append("InlineBill = ?InlineBill , ");
            strSql.Append("InlineTagLocation = ?InlineTagLocation , ");
            strSql.Append("InlineTag = ?InlineTag , ");
            strSql.Append("OutFlashTagLocation = ?OutFlashTagLocation , ");
            strSql.Append("OutFlashTag = ?OutFlashTag , ");
            strSql.Append("InFlashTagLocation = ?InFlashTagLocation , ");
            strSql.Append("InFlashTag = ?InFlashTag , ");
            strSql.Append("OutConferenceTagLocation = ?OutConferenceTagLocation , ");
            strSql.Append("OutConferenceTag = ?OutConferenceTag , ");
            strSql.Append("CallinLocation = ?CallinLocation , ");
            strSql.Append("InConferenceTagLocation = ?InConferenceTagLocation , ");
            strSql.Append("InConferenceTag = ?InConferenceTag , ");
            strSql.Append("OutNotreceiveTagLocation = ?OutNotreceiveTagLocation , ");
            strSql.Append("OutNotreceiveTag = ?OutNotreceiveTag , ");
            strSql.Append("InNotreceiveTagLocation = ?InNotreceiveTagLocation , ");
            strSql.Append("InNotreceiveTag = ?InNotreceiveTag , ");
            strSql.Append("BillIDLocation = ?BillIDLocation , ");
            strSql.Append("FeedbackStr = ?FeedbackStr , ");
            strSql.Append("YearLocation = ?YearLocation , ");
            strSql.Append("MonthLacation = ?MonthLacation , ");
            strSql.Append("CalloutLocation = ?CalloutLocation , ");
            strSql.Append("DayLocation = ?DayLocation , ");
            strSql.Append("StartHourLocation = ?StartHourLocation , ");
            strSql.Append("StartMinuteLocation = ?StartMinuteLocation , ");
            strSql.Append("StartSecondLocation = ?StartSecondLocation , ");
            strSql.Append("StartAmpmLocation = ?StartAmpmLocation , ");
            strSql.Append("EndHourLocation = ?EndHourLocation , ");
            strSql.Append("EndMinuteLocation = ?EndMinuteLocation , ");
            strSql.Append("EndSecondLocation = ?EndSecondLocation , ");
            strSql.Append("EndAmpmLocation = ?EndAmpmLocation , ");
            strSql.Append("CallHourLocation = ?CallHourLocation , ");
            strSql.Append("OutExtLocation = ?OutExtLocation , ");
            strSql.Append("CallMinuteLocation = ?CallMinuteLocation , ");
            strSql.Append("CallSecondLocation = ?CallSecondLocation , ");
            strSql.Append("SecondFactor = ?SecondFactor , ");
            strSql.Append("AmTag = ?AmTag , ");
            strSql.Append("PmTag = ?PmTag , ");
            strSql.Append("InExtLocation = ?InExtLocation , ");
            strSql.Append("OutTrunkLocation = ?OutTrunkLocation , ");
            strSql.Append("InTrunkLocation = ?InTrunkLocation , ");
            strSql.Append("InLineLocation = ?InLineLocation  ");
            // The WHERE clause limits the change to rows with the model's ID. If no row has that
            // ID, nothing is changed.
            strSql.Append(" where CommonPbxParamID=?CommonPbxParamID ");
            // The ID parameter comes first here, so every model field sits one index higher than
            // in Add. For example, TargetLocation is index 1 and InLineLocation is index 53.
            // Several tag parameters in this array are declared with size 500 rather than 50.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CommonPbxParamID", MySqlDbType.Int32,11),
					new MySqlParameter("?TargetLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?PasswordLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?RepairTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?CalloutnumLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutnumTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?CallinBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallinTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?CalloutBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?UselessRows", MySqlDbType.VarChar,500),
					new MySqlParameter("?CalloutTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?InlineBill", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InlineTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?OutFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutFlashTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?InFlashTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InFlashTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?OutConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutConferenceTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?CallinLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InConferenceTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?OutNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutNotreceiveTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?InNotreceiveTagLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InNotreceiveTag", MySqlDbType.VarChar,500),
					new MySqlParameter("?BillIDLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?FeedbackStr", MySqlDbType.VarChar,50),
					new MySqlParameter("?YearLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?MonthLacation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CalloutLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?DayLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?StartAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndAmpmLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallHourLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMinuteLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallSecondLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?SecondFactor", MySqlDbType.VarChar,50),
					new MySqlParameter("?AmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?PmTag", MySqlDbType.VarChar,50),
					new MySqlParameter("?InExtLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?OutTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InTrunkLocation", MySqlDbType.VarChar,50),
					new MySqlParameter("?InLineLocation", MySqlDbType.VarChar,50)};
            // Index 0 carries the row key taken from the model itself. It is used only to select
            // the row and is not among the SET columns, so Update never changes a row's ID.
            parameters[0].Value = model.CommonPbxParamID;
            parameters[1].Value = model.Target_location;
            parameters[2].Value = model.Password_lacation;
            parameters[3].Value = model.Repair_tag;
            parameters[4].Value = model.Calloutnum_location;
            parameters[5].Value = model.Calloutnum_tag;
            // Same flag encoding as Add: true becomes "是" and false becomes "否". This also applies
            // at indices 9 and 13.
            parameters[6].Value = model.Callin_bill ? "是" : "否";
            parameters[7].Value = model.Callin_tag_location;
            parameters[8].Value = model.Callin_tag;
            parameters[9].Value = model.Callout_bill ? "是" : "否";
            parameters[10].Value = model.Callout_tag_location;
            parameters[11].Value = model.Useless_rows;
            parameters[12].Value = model.Callout_tag;
            parameters[13].Value = model.Inline_bill ? "是" : "否";
            parameters[14].Value = model.Inline_tag_location;
            parameters[15].Value = model.Inline_tag;
            parameters[16].Value = model.Out_Flash_tag_location;
            parameters[17].Value = model.Out_Flash_tag;
            parameters[18].Value = model.In_Flash_tag_location;
            parameters[19].Value = model.In_Flash_tag;
            parameters[20].Value = model.Out_Conference_tag_location;
            parameters[21].Value = model.Out_Conference_tag;
            parameters[22].Value = model.Callin_location;
            parameters[23].Value = model.In_Conference_tag_location;
            parameters[24].Value = model.In_Conference_tag;
            parameters[25].Value = model.Out_NotReceive_tag_location;
            parameters[26].Value = model.Out_NotReceive_tag;
            parameters[27].Value = model.In_NotReceive_tag_location;
            parameters[28].Value = model.In_NotReceive_tag;
            parameters[29].Value = model.Bill_id_location;
            parameters[30].Value = model.Feedback_str;
            parameters[31].Value = model.Year_location;
            parameters[32].Value = model.Month_location;
            parameters[33].Value = model.Callout_location;
            parameters[34].Value = model.Day_location;
            parameters[35].Value = model.Start_hour_location;
            parameters[36].Value = model.Start_minute_location;
            parameters[37].Value = model.Start_second_location;
            parameters[38].Value = model.Start_ampm_location;
            parameters[39].Value = model.End_hour_location;
            parameters[40].Value = model.End_minute_location;
            parameters[41].Value = model.End_second_location;
            parameters[42].Value = model.End_ampm_location;
            parameters[43].Value = model.Call_hour_location;
            parameters[44].Value = model.Out_ext_location;
            parameters[45].Value = model.Call_minute_location;
            parameters[46].Value = model.Call_second_location;
            parameters[47].Value = model.Second_factor;
            parameters[48].Value = model.AmTag;
            parameters[49].Value = model.PmTag;
            parameters[50].Value = model.In_ext_location;
            parameters[51].Value = model.Out_Trunk_location;
            parameters[52].Value = model.In_Trunk_location;
            // The last entry is index 53, one past Add's last index, because of the leading ID
            // parameter.
            parameters[53].Value = model.Inline_location;

            // Same result handling as Add: a nonzero result copies LastException's message into
            // strReturn, and the result is returned in every case.
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // Deletes the rows matching a caller-written SQL condition. The text is appended as
            // is, without parameters, so it must be a complete predicate such as "CommonPbxParamID
            // = 5".
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_commonpbxparam ");
            // Trim is called on condition, so condition must not be null. An empty or
            // whitespace-only condition adds no WHERE clause, and the statement then deletes every
            // row of the table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This call passes no parameter array, because the condition is already part of the
            // SQL text.
            int count = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            // As in Add, a nonzero result copies LastException's message into strReturn, and the
            // count is returned either way.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CommonPbxParamID)
        {
            // Checks whether a row exists by counting matches instead of fetching columns, so only
            // one scalar comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(CommonPbxParamID) from d_commonpbxparam");
            strSql.Append(" where ");
            strSql.Append(" CommonPbxParamID = ?CommonPbxParamID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CommonPbxParamID", MySqlDbType.Int32)			};
            // The ID is bound as an Int32 parameter rather than written into the SQL text.
            parameters[0].Value = CommonPbxParamID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is compared as text. A null result or "0" gives false, and any other count
            // gives true; for example, 1, or 2 if the ID appeared twice.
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
        /// 获取指定对象
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // Returns a single value from a query whose select list is filedName, inserted
            // verbatim through AppendFormat. For example, filedName "count(*)" and condition
            // "AmTag = 'x'" produce "select count(*) from d_commonpbxparam  where AmTag = 'x'".
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_commonpbxparam ", filedName);
            // This tests the raw Length rather than the trimmed text, unlike Delete and
            // GetDataTable. A whitespace-only condition therefore still appends " where " followed
            // by the spaces, and a null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // null is passed for the parameter array because the whole query is literal text built
            // above.
            return MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Commonpbxparam GetModel(int CommonPbxParamID)
        {

            // Reads the row with the given ID into a new Commonpbxparam, or returns null when no
            // row has that ID. AddCommonPbxParam relies on that null to detect a missing source
            // row.
            StringBuilder strSql = new StringBuilder();
            // The column names listed here are the same strings the reader indexer uses below. A
            // renamed column must be changed in both places.
            strSql.Append("select CommonPbxParamID, TargetLocation, PasswordLocation, RepairTag, CalloutnumLocation, CalloutnumTag, CallinBill, CallinTagLocation, CallinTag, CalloutBill, CalloutTagLocation, UselessRows, CalloutTag, InlineBill, InlineTagLocation, InlineTag, OutFlashTagLocation, OutFlashTag, InFlashTagLocation, InFlashTag, OutConferenceTagLocation, OutConferenceTag, CallinLocation, InConferenceTagLocation, InConferenceTag, OutNotreceiveTagLocation, OutNotreceiveTag, InNotreceiveTagLocation, InNotreceiveTag, BillIDLocation, FeedbackStr, YearLocation, MonthLacation, CalloutLocation, DayLocation, StartHourLocation, StartMinuteLocation, StartSecondLocation, StartAmpmLocation, EndHourLocation, EndMinuteLocation, EndSecondLocation, EndAmpmLocation, CallHourLocation, OutExtLocation, CallMinuteLocation, CallSecondLocation, SecondFactor, AmTag, PmTag, InExtLocation, OutTrunkLocation, InTrunkLocation, InLineLocation  ");
            strSql.Append("  from d_commonpbxparam ");
            strSql.Append(" where CommonPbxParamID=?CommonPbxParamID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CommonPbxParamID", MySqlDbType.Int32)			};
            parameters[0].Value = CommonPbxParamID;


            // The model is created before the read. When no row is found it is dropped and null is
            // returned instead.
            TELSALIA.BillCommon.Models.DataModel.Commonpbxparam model = new TELSALIA.BillCommon.Models.DataModel.Commonpbxparam();
            // Both return statements sit inside this using block, so the reader is disposed
            // whether a model or null is returned.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            // Only one Read is made. If several rows shared the ID, only the first one returned
            // would fill the model.
            if (dataReader.Read())
            {
                // Each column is copied only when its text is non-empty. A database NULL arrives
                // as DBNull, whose ToString() is the empty string, so NULL and '' both leave the
                // model's own default in place.
                if (dataReader["CommonPbxParamID"] != null && dataReader["CommonPbxParamID"].ToString() != "")
                {
                    // int.Parse throws if the ID text is not a whole number within Int32 range.
                    model.CommonPbxParamID = int.Parse(dataReader["CommonPbxParamID"].ToString());
                }
                if (dataReader["TargetLocation"] != null && dataReader["TargetLocation"].ToString() != "")
                {
                    model.Target_location = dataReader["TargetLocation"].ToString();
                }
                if (dataReader["PasswordLocation"] != null && dataReader["PasswordLocation"].ToString() != "")
                {
                    model.Password_lacation = dataReader["PasswordLocation"].ToString();
                }
                if (dataReader["RepairTag"] != null && dataReader["RepairTag"].ToString() != "")
                {
                    model.Repair_tag = dataReader["RepairTag"].ToString();
                }
                if (dataReader["CalloutnumLocation"] != null && dataReader["CalloutnumLocation"].ToString() != "")
                {
                    model.Calloutnum_location = dataReader["CalloutnumLocation"].ToString();
                }
                if (dataReader["CalloutnumTag"] != null && dataReader["CalloutnumTag"].ToString() != "")
                {
                    model.Calloutnum_tag = dataReader["CalloutnumTag"].ToString();
                }
                if (dataReader["CallinBill"] != null && dataReader["CallinBill"].ToString() != "")
                {
                    // Only the exact text "是" gives true. "否", or any other non-empty value, gives
                    // false, and an empty or NULL value leaves Callin_bill at the model's default.
                    model.Callin_bill = (dataReader["CallinBill"].ToString() == "是" ? 1 : 0) == 1;
                }
                if (dataReader["CallinTagLocation"] != null && dataReader["CallinTagLocation"].ToString() != "")
                {
                    model.Callin_tag_location = dataReader["CallinTagLocation"].ToString();
                }
                if (dataReader["CallinTag"] != null && dataReader["CallinTag"].ToString() != "")
                {
                    model.Callin_tag = dataReader["CallinTag"].ToString();
                }
                if (dataReader["CalloutBill"] != null && dataReader["CalloutBill"].ToString() != "")
                {
                    // Same rule as CallinBill: only "是" sets Callout_bill to true.
                    model.Callout_bill = (dataReader["CalloutBill"].ToString() == "是" ? 1 : 0) == 1;
                }
                if (dataReader["CalloutTagLocation"] != null && dataReader["CalloutTagLocation"].ToString() != "")
                {
                    model.Callout_tag_location = dataReader["CalloutTagLocation"].ToString();
                }
                if (dataReader["UselessRows"] != null && dataReader["UselessRows"].ToString() != "")
                {
                    // UselessRows is copied as plain text like the other settings. Its width
                    // differs from the other columns only in the parameter sizes used by Add and
                    // Update.
                    model.Useless_rows = dataReader["UselessRows"].ToString();
                }
                if (dataReader["CalloutTag"] != null && dataReader["CalloutTag"].ToString() != "")
                {
                    model.Callout_tag = dataReader["CalloutTag"].ToString();
                }
                if (dataReader["InlineBill"] != null && dataReader["InlineBill"].ToString() != "")
                {
                    // Same rule as CallinBill: only "是" sets Inline_bill to true.
                    model.Inline_bill = (dataReader["InlineBill"].ToString() == "是" ? 1 : 0) == 1;
                }
                if (dataReader["InlineTagLocation"] != null && dataReader["InlineTagLocation"].ToString() != "")
                {
                    model.Inline_tag_location = dataReader["InlineTagLocation"].ToString();
                }
                if (dataReader["InlineTag"] != null && dataReader["InlineTag"].ToString() != "")
                {
                    model.Inline_tag = dataReader["InlineTag"].ToString();
                }
                if (dataReader["OutFlashTagLocation"] != null && dataReader["OutFlashTagLocation"].ToString() != "")
                {
                    model.Out_Flash_tag_location = dataReader["OutFlashTagLocation"].ToString();
                }
                if (dataReader["OutFlashTag"] != null && dataReader["OutFlashTag"].ToString() != "")
                {
                    model.Out_Flash_tag = dataReader["OutFlashTag"].ToString();
                }
                if (dataReader["InFlashTagLocation"] != null && dataReader["InFlashTagLocation"].ToString() != "")
                {
                    model.In_Flash_tag_location = dataReader["InFlashTagLocation"].ToString();
                }
                if (dataReader["InFlashTag"] != null && dataReader["InFlashTag"].ToString() != "")
                {
                    model.In_Flash_tag = dataReader["InFlashTag"].ToString();
                }
                if (dataReader["OutConferenceTagLocation"] != null && dataReader["OutConferenceTagLocation"].ToString() != "")
                {
                    model.Out_Conference_tag_location = dataReader["OutConferenceTagLocation"].ToString();
                }
                if (dataReader["OutConferenceTag"] != null && dataReader["OutConferenceTag"].ToString() != "")
                {
                    model.Out_Conference_tag = dataReader["OutConferenceTag"].ToString();
                }
                if (dataReader["CallinLocation"] != null && dataReader["CallinLocation"].ToString() != "")
                {
                    model.Callin_location = dataReader["CallinLocation"].ToString();
                }
                if (dataReader["InConferenceTagLocation"] != null && dataReader["InConferenceTagLocation"].ToString() != "")
                {
                    model.In_Conference_tag_location = dataReader["InConferenceTagLocation"].ToString();
                }
                if (dataReader["InConferenceTag"] != null && dataReader["InConferenceTag"].ToString() != "")
                {
                    model.In_Conference_tag = dataReader["InConferenceTag"].ToString();
                }
                if (dataReader["OutNotreceiveTagLocation"] != null && dataReader["OutNotreceiveTagLocation"].ToString() != "")
                {
                    model.Out_NotReceive_tag_location = dataReader["OutNotreceiveTagLocation"].ToString();
                }
                if (dataReader["OutNotreceiveTag"] != null && dataReader["OutNotreceiveTag"].ToString() != "")
                {
                    model.Out_NotReceive_tag = dataReader["OutNotreceiveTag"].ToString();
                }
                if (dataReader["InNotreceiveTagLocation"] != null && dataReader["InNotreceiveTagLocation"].ToString() != "")
                {
                    model.In_NotReceive_tag_location = dataReader["InNotreceiveTagLocation"].ToString();
                }
                if (dataReader["InNotreceiveTag"] != null && dataReader["InNotreceiveTag"].ToString() != "")
                {
                    model.In_NotReceive_tag = dataReader["InNotreceiveTag"].ToString();
                }
                if (dataReader["BillIDLocation"] != null && dataReader["BillIDLocation"].ToString() != "")
                {
                    model.Bill_id_location = dataReader["BillIDLocation"].ToString();
                }
                if (dataReader["FeedbackStr"] != null && dataReader["FeedbackStr"].ToString() != "")
                {
                    model.Feedback_str = dataReader["FeedbackStr"].ToString();
                }
                if (dataReader["YearLocation"] != null && dataReader["YearLocation"].ToString() != "")
                {
                    model.Year_location = dataReader["YearLocation"].ToString();
                }
                // The column is spelled MonthLacation in the table and in the SQL, while the model
                // property is Month_location. Both spellings must stay as they are for the lookup
                // and the assignment to work.
                if (dataReader["MonthLacation"] != null && dataReader["MonthLacation"].ToString() != "")
                {
                    model.Month_location = dataReader["MonthLacation"].ToString();
                }
                if (dataReader["CalloutLocation"] != null && dataReader["CalloutLocation"].ToString() != "")
                {
                    model.Callout_location = dataReader["CalloutLocation"].ToString();
                }
                if (dataReader["DayLocation"] != null && dataReader["DayLocation"].ToString() != "")
                {
                    model.Day_location = dataReader["DayLocation"].ToString();
                }
                if (dataReader["StartHourLocation"] != null && dataReader["StartHourLocation"].ToString() != "")
                {
                    model.Start_hour_location = dataReader["StartHourLocation"].ToString();
                }
                if (dataReader["StartMinuteLocation"] != null && dataReader["StartMinuteLocation"].ToString() != "")
                {
                    model.Start_minute_location = dataReader["StartMinuteLocation"].ToString();
                }
                if (dataReader["StartSecondLocation"] != null && dataReader["StartSecondLocation"].ToString() != "")
                {
                    model.Start_second_location = dataReader["StartSecondLocation"].ToString();
                }
                if (dataReader["StartAmpmLocation"] != null && dataReader["StartAmpmLocation"].ToString() != "")
                {
                    model.Start_ampm_location = dataReader["StartAmpmLocation"].ToString();
                }
                if (dataReader["EndHourLocation"] != null && dataReader["EndHourLocation"].ToString() != "")
                {
                    model.End_hour_location = dataReader["EndHourLocation"].ToString();
                }
                if (dataReader["EndMinuteLocation"] != null && dataReader["EndMinuteLocation"].ToString() != "")
                {
                    model.End_minute_location = dataReader["EndMinuteLocation"].ToString();
                }
                if (dataReader["EndSecondLocation"] != null && dataReader["EndSecondLocation"].ToString() != "")
                {
                    model.End_second_location = dataReader["EndSecondLocation"].ToString();
                }
                if (dataReader["EndAmpmLocation"] != null && dataReader["EndAmpmLocation"].ToString() != "")
                {
                    model.End_ampm_location = dataReader["EndAmpmLocation"].ToString();
                }
                if (dataReader["CallHourLocation"] != null && dataReader["CallHourLocation"].ToString() != "")
                {
                    model.Call_hour_location = dataReader["CallHourLocation"].ToString();
                }
                if (dataReader["OutExtLocation"] != null && dataReader["OutExtLocation"].ToString() != "")
                {
                    model.Out_ext_location = dataReader["OutExtLocation"].ToString();
                }
                if (dataReader["CallMinuteLocation"] != null && dataReader["CallMinuteLocation"].ToString() != "")
                {
                    model.Call_minute_location = dataReader["CallMinuteLocation"].ToString();
                }
                if (dataReader["CallSecondLocation"] != null && dataReader["CallSecondLocation"].ToString() != "")
                {
                    model.Call_second_location = dataReader["CallSecondLocation"].ToString();
                }
                if (dataReader["SecondFactor"] != null && dataReader["SecondFactor"].ToString() != "")
                {
                    model.Second_factor = dataReader["SecondFactor"].ToString();
                }
                if (dataReader["AmTag"] != null && dataReader["AmTag"].ToString() != "")
                {
                    model.AmTag = dataReader["AmTag"].ToString();
                }
                if (dataReader["PmTag"] != null && dataReader["PmTag"].ToString() != "")
                {
                    model.PmTag = dataReader["PmTag"].ToString();
                }
                if (dataReader["InExtLocation"] != null && dataReader["InExtLocation"].ToString() != "")
                {
                    model.In_ext_location = dataReader["InExtLocation"].ToString();
                }
                if (dataReader["OutTrunkLocation"] != null && dataReader["OutTrunkLocation"].ToString() != "")
                {
                    model.Out_Trunk_location = dataReader["OutTrunkLocation"].ToString();
                }
                if (dataReader["InTrunkLocation"] != null && dataReader["InTrunkLocation"].ToString() != "")
                {
                    model.In_Trunk_location = dataReader["InTrunkLocation"].ToString();
                }
                if (dataReader["InLineLocation"] != null && dataReader["InLineLocation"].ToString() != "")
                {
                    // The last assignment fills Inline_location from the InLineLocation column;
                    // the casing differs between the column and the property.
                    model.Inline_location = dataReader["InLineLocation"].ToString();
                }
                // Returning inside the using block still disposes the reader before the caller
                // receives the model.
                return model;
            }
            else
            {
                // No row was found for the ID, so null is returned rather than an empty model.
                return null;
            }
            }
        }

        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            // Loads every column of every row matching a caller-written SQL condition into a
            // DataTable, using MySqlRecordset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_commonpbxparam");
            // Same rule as Delete: condition must not be null, and empty or whitespace-only text
            // returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);

            }
            // The query is run by Open against CnString first. Only after that is the filled table
            // read from the DataTable property.
            MySqlRecordset oRecordset = new MySqlRecordset();
            oRecordset.Open(strSql.ToString(), CnString);
            return oRecordset.DataTable;
        }
        #endregion  传统方法

    }
}
