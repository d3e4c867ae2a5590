/*
 * Turns raw call records into rows for daily statistics tables, and wraps a call-record data
 * service for queries, updates and conversions. Add and Add_Count first refresh a record's
 * department name from a supplied list. Add_Count then writes per-call rows to the daily traffic,
 * in/out and area statistics managers, while Add_Count_Repeat rebuilds the same three tables for
 * whole days by summing groups of records. DataTableToList and DataTableToList_Two map query rows
 * to CallRecord objects, turning numeric direction and type codes into the display strings that
 * the statistics code later compares against. The charge-scheme lookup chains three managers: area
 * names to area IDs, area IDs to scheme IDs, then a composed filter over schemes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.LogLib;


namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// CallrecordManager
    /// </summary>
    public class CallrecordManager
    {
        /// <summary>
        /// Data-access object resolved by name through FactoryClass and cast to ICallrecordService.
        /// The queries, updates and deletes below forward to it, and an object of another type
        /// makes the cast throw when the manager is constructed.
        /// </summary>
        private readonly ICallrecordService dal = (ICallrecordService)FactoryClass.CreateDataAccess("CallrecordService");
        /// <summary>
        /// Helper managers are created per CallrecordManager instance. The area and scheme managers
        /// serve the charge-scheme lookup; the calldayrecord, area-day and in/out managers receive
        /// the statistics rows built by Add_Count and Add_Count_Repeat.
        /// </summary>
        TelephoneareaManager telephoneareaManager = new TelephoneareaManager();
        ChargecontainareaManager chargecontainareaManager = new ChargecontainareaManager();
        ChargeschemeManager chargeschemeManager = new ChargeschemeManager();
        CalldayrecordManager calldayrecordManager = new CalldayrecordManager();
        CallnumdayrecordManager callnumdayrecordManager = new CallnumdayrecordManager();
        AreadayrecordManager areadayrecordManager = new AreadayrecordManager();
        CallInOutRecordManager callInOutRecordManager = new CallInOutRecordManager();
        public CallrecordManager()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CallRecordID)
        {
            return dal.Exists(CallRecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(CallRecord model, List<Department> staticDepartments, out string strReturn)
        {
            #region 话单部门刷新
            // Department name refresh. A null or empty list, or no department with a matching
            // DepartmentID, leaves model.DepartmentName as it came in; otherwise the first match
            // found by Find supplies the name.
            if (staticDepartments != null && staticDepartments.Count > 0)
            {
                Department departmentTemp = staticDepartments.Find(d => d.DepartmentID == model.DepartmentID);
                if (departmentTemp != null)
                {
                    model.DepartmentName = departmentTemp.DepartmentName;
                }
            }       
            #endregion
            strReturn = string.Empty;
            // strReturn is overwritten by the data layer's out value, and the returned number is
            // whatever dal.Add reports, passed through unchanged.
            int rowsAffected = dal.Add(model, out strReturn);
            return rowsAffected;
        }

        /// <summary>
        /// 增加话务统计数据
        /// </summary>
        public void Add_Count(CallRecord model, List<Department> staticDepartments, out string strReturn)
        {
            #region 话单部门刷新
            // Same department refresh as in Add, done first so that the name copied into the
            // statistics rows below is the refreshed one.
            if (staticDepartments != null && staticDepartments.Count > 0)
            {
                Department departmentTemp = staticDepartments.Find(d => d.DepartmentID == model.DepartmentID);
                if (departmentTemp != null)
                {
                    model.DepartmentName = departmentTemp.DepartmentName;
                }
            }
            #endregion
            // An UploadState of -1 sets upload to "true". That keeps the daily traffic row but
            // skips both the in/out row and the area row further down.
            string upload = "false";
            if (model.UploadState == -1)
                upload = "true";
            strReturn = "";
            // CallDate is rendered to whole seconds here and parsed back later for RecordDate, so
            // the daily traffic and area rows carry the call's date and time without any
            // sub-second part.
            string datestr = model.CallDate.ToString("yyyy-MM-dd HH:mm:ss");
            string telephonestr = "";
            decimal charge = model.Charge;
            // Duration in seconds; for example, CallDuration "00:02:30" gives 150, and an empty or
            // malformed value gives 0.
            int duration = CallTimeToSeconds(model);
            #region 话务日统计 calldayrecord 1
            // Records typed "未知" get no daily traffic row. Any other type must, after the folding
            // below, be an exact member name of TELEPHONETRAFFICTYPE_CHINESE, since Enum.Parse
            // throws ArgumentException otherwise; a null type fails on the Contains call.
            if (model.TelephoneTrafficType != "未知")
            {
                //话务统计表  话务日统计
                Calldayrecord calldayrecord = null;
                if (calldayrecord == null)
                {
                    calldayrecord = new Calldayrecord();
                    // Any type containing "本地400" is folded to the single name "本地400", so
                    // variants with extra text still parse and land in the 400/800 bucket.
                    if (model.TelephoneTrafficType.Contains("本地400")) telephonestr = "本地400";
                    else telephonestr = model.TelephoneTrafficType;
                    // Exactly one category receives a count of 1 plus this call's duration and
                    // charge. Paired enum names share a bucket; for example, both 市话 and 本地电话 fill
                    // the Local fields. Members without a case leave every category unset.
                    switch ((TELEPHONETRAFFICTYPE_CHINESE)Enum.Parse(typeof(TELEPHONETRAFFICTYPE_CHINESE), telephonestr))
                    {
                        case TELEPHONETRAFFICTYPE_CHINESE.市话:
                        case TELEPHONETRAFFICTYPE_CHINESE.本地电话:
                            calldayrecord.LocalCount = 1;
                            calldayrecord.LocalDuration = duration;
                            calldayrecord.LocalCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.国内长途:
                            calldayrecord.InternalCount = 1;
                            calldayrecord.InternalDuration = duration;
                            calldayrecord.InternalCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.港澳台长途:
                        case TELEPHONETRAFFICTYPE_CHINESE.国内长途移动:
                            calldayrecord.HMTCount = 1;
                            calldayrecord.HMTDuration = duration;
                            calldayrecord.HMTCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.国际长途:
                            calldayrecord.InternationalCount = 1;
                            calldayrecord.InternationalDuration = duration;
                            calldayrecord.InternationalCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.IP长途:
                        case TELEPHONETRAFFICTYPE_CHINESE.IP电话:
                            calldayrecord.IPCount = 1;
                            calldayrecord.IPDuration = duration;
                            calldayrecord.IPCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.本地声讯台:
                        case TELEPHONETRAFFICTYPE_CHINESE.本地语音通讯:
                            calldayrecord.LocalVoiceCount = 1;
                            calldayrecord.LocalVoiceDuration = duration;
                            calldayrecord.LocalVoiceCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.本地拨号上网:
                        case TELEPHONETRAFFICTYPE_CHINESE.本地互联网通讯:
                            calldayrecord.LocalInternetCount = 1;
                            calldayrecord.LocalInternetDuration = duration;
                            calldayrecord.LocalInternetCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.本地400:
                        case TELEPHONETRAFFICTYPE_CHINESE.本地400800:
                            calldayrecord.Count400800 = 1;
                            calldayrecord.Duration400800 = duration;
                            calldayrecord.Charge400800 = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.其它:
                        case TELEPHONETRAFFICTYPE_CHINESE.其他:
                            calldayrecord.OtherCount = 1;
                            calldayrecord.OtherDuration = duration;
                            calldayrecord.OtherCharge = charge;
                            break;
                        case TELEPHONETRAFFICTYPE_CHINESE.内线:
                            calldayrecord.InsideCount = 1;
                            calldayrecord.InsideDuration = duration;
                            calldayrecord.InsideCharge = charge;
                            break;
                    }
                    // Totals add all ten category fields, of which this call filled at most one.
                    // For example, a local call of 150 seconds charged 0.30 gives TotalCount 1,
                    // TotalDuration 150 and TotalCharge 0.30.
                    calldayrecord.TotalCount = calldayrecord.LocalCount + calldayrecord.InternalCount + calldayrecord.HMTCount + calldayrecord.InternationalCount
                        + calldayrecord.IPCount + calldayrecord.LocalVoiceCount + calldayrecord.LocalInternetCount + calldayrecord.OtherCount + calldayrecord.InsideCount + calldayrecord.Count400800;
                    calldayrecord.TotalDuration = calldayrecord.LocalDuration + calldayrecord.InternalDuration + calldayrecord.HMTDuration + calldayrecord.InternationalDuration
                        + calldayrecord.IPDuration + calldayrecord.LocalVoiceDuration + calldayrecord.LocalInternetDuration + calldayrecord.OtherDuration + calldayrecord.InsideDuration + calldayrecord.Duration400800;
                    calldayrecord.TotalCharge = calldayrecord.LocalCharge + calldayrecord.InternalCharge + calldayrecord.HMTCharge + calldayrecord.InternationalCharge
                        + calldayrecord.IPCharge + calldayrecord.LocalVoiceCharge + calldayrecord.LocalInternetCharge + calldayrecord.OtherCharge + calldayrecord.InsideCharge + calldayrecord.Charge400800;

                    calldayrecord.RecordYear = model.CallDate.Year;
                    calldayrecord.RecordMonth = model.CallDate.Month;
                    DateTime startTime;
                    // The hour slot is one past the clock hour: a StartTime of 14:25:00 sets
                    // Fifteen, 00:10 sets One, and 23:59 sets TwentyFour. An unparsable StartTime
                    // sets no slot, but the call still counts in the totals above.
                    if (DateTime.TryParse(model.StartTime, out startTime))
                    {
                        int hour = startTime.Hour;
                        switch (hour)
                        {
                            case 0:
                                calldayrecord.One = 1;
                                break;
                            case 1:
                                calldayrecord.Two = 1;
                                break;
                            case 2:
                                calldayrecord.Three = 1;
                                break;
                            case 3:
                                calldayrecord.Four = 1;
                                break;
                            case 4:
                                calldayrecord.Five = 1;
                                break;
                            case 5:
                                calldayrecord.Six = 1;
                                break;
                            case 6:
                                calldayrecord.Seven = 1;
                                break;
                            case 7:
                                calldayrecord.Eight = 1;
                                break;
                            case 8:
                                calldayrecord.Nine = 1;
                                break;
                            case 9:
                                calldayrecord.Ten = 1;
                                break;
                            case 10:
                                calldayrecord.Eleven = 1;
                                break;
                            case 11:
                                calldayrecord.Twelve = 1;
                                break;
                            case 12:
                                calldayrecord.Thirteen = 1;
                                break;
                            case 13:
                                calldayrecord.Fourteen = 1;
                                break;
                            case 14:
                                calldayrecord.Fifteen = 1;
                                break;
                            case 15:
                                calldayrecord.Sixteen = 1;
                                break;
                            case 16:
                                calldayrecord.Seventeen = 1;
                                break;
                            case 17:
                                calldayrecord.Eighteen = 1;
                                break;
                            case 18:
                                calldayrecord.Nineteen = 1;
                                break;
                            case 19:
                                calldayrecord.Twenty = 1;
                                break;
                            case 20:
                                calldayrecord.TwentyOne = 1;
                                break;
                            case 21:
                                calldayrecord.TwentyTwo = 1;
                                break;
                            case 22:
                                calldayrecord.TwentyThree = 1;
                                break;
                            case 23:
                                calldayrecord.TwentyFour = 1;
                                break;
                        }
                    }
                    // UploadState on the statistics row receives the source CallRecordID rather
                    // than the model's upload state; the in/out and area rows below do the same.
                    calldayrecord.UploadState = model.CallRecordID;
                    calldayrecord.SubfieldID = model.SubfieldID;
                    calldayrecord.PBXBrand = model.PBXBrand;
                    calldayrecord.PBXModel = model.PBXModel;
                    calldayrecord.EmployeeID = model.EmployeeID;
                    calldayrecord.DepartmentID = model.DepartmentID;
                    calldayrecord.ExtensionNum = model.ExtensionNum;
                    calldayrecord.EmployeeName = model.EmployeeName;
                    calldayrecord.DepartmentName = model.DepartmentName;
                    // The record's Password is stored as CarryPassword, the same column name that
                    // DataTableToList reads back into Password.
                    calldayrecord.CarryPassword = model.Password;
                    calldayrecord.RecordDate = Convert.ToDateTime(datestr);
                    // Direction is re-encoded into the numeric codes that DataTableToList decodes.
                    // "去电" gives "1", "内线" gives "2", and "来电" or any other text, including null,
                    // gives "0".
                    string _calldirection = "0";
                    if (model.CallDirection == "去电")
                    {
                        _calldirection = "1";
                    }
                    else if (model.CallDirection == "内线")
                    {
                        _calldirection = "2";
                    }
                    calldayrecord.CallDirection = _calldirection;
                    // Each Add call in turn replaces strReturn, so after the method it holds only
                    // the result of the last write performed. A failed write here does not stop
                    // the sections that follow.
                    calldayrecordManager.Add(calldayrecord, out strReturn);
                }
            }
            #endregion
            #region 来去电统计callinoutrecord 3
            // In/out statistics are skipped for records with UploadState -1 and for internal "内线"
            // calls.
            if (upload == "false")
            {
                if (model.CallDirection != "内线")
                {
                    // Each in/out row stands for a single call, and the source CallRecordID is
                    // stored on it as text.
                    CallInOutRecord callInOutRecord = new CallInOutRecord();
                    callInOutRecord.CallRecordID = model.CallRecordID.ToString();
                    callInOutRecord.EmployeeID = model.EmployeeID;
                    callInOutRecord.DepartmentID = model.DepartmentID;
                    callInOutRecord.EmployeeName = model.EmployeeName;
                    callInOutRecord.DepartmentName = model.DepartmentName;
                    // Exactly one of three cases applies. "去电" counts as outgoing with duration
                    // and charge; "来电" with a CallType containing "未" (as "未接" from
                    // DataTableToList does) counts as missed with no duration; anything else,
                    // including an empty direction, counts as picked up. CallType must be non-null
                    // for incoming calls because Contains is called on it.
                    if (model.CallDirection == "去电")
                    {
                        callInOutRecord.CallOutCount = 1;
                        callInOutRecord.CallOutDuration = duration;
                        callInOutRecord.CallOutCharge = charge;
                    }
                    else
                    {
                        if (model.CallDirection == "来电" && model.CallType.Contains("未"))
                        {
                            callInOutRecord.CallInMissedCount = 1;
                        }
                        else
                        {
                            callInOutRecord.CallInPickedUpCount = 1;
                            callInOutRecord.CallInPickedUpDuration = duration;
                        }
                    }
                    callInOutRecord.RecordDate = model.CallDate;
                    callInOutRecord.UploadState = model.CallRecordID;
                    callInOutRecord.SubfieldID = model.SubfieldID;
                    callInOutRecord.PBXBrand = model.PBXBrand;
                    callInOutRecord.PBXModel = model.PBXModel;
                    callInOutRecordManager.Add(callInOutRecord, out strReturn);
                }
            }
            #endregion
            #region 地域统计areadayrecord  5
            if (upload == "false")
            {
                // Records with no AreaName get no area row.
                if (!string.IsNullOrEmpty(model.AreaName))
                {
                    //地域话务统计表 按日统计
                    Areadayrecord areadayrecord = new Areadayrecord();
                    // Count, duration and charge are the new row's starting values plus this call,
                    // minus model.Count, model.Duration and model.Charge_1. With those three at
                    // zero, a 150-second call charged 0.30 gives 1, 150 and 0.30, while a
                    // model.Count of 1 nets the count to 0.
                    areadayrecord.CallCount = areadayrecord.CallCount + 1 - model.Count;
                    areadayrecord.CallDuration = areadayrecord.CallDuration + duration - model.Duration;
                    areadayrecord.CallCharge = areadayrecord.CallCharge + charge - model.Charge_1;
                    areadayrecord.UploadState = model.CallRecordID;
                    // CallDirection is stored here as the display string held in the model, unlike
                    // the numeric code stored on the daily traffic row.
                    areadayrecord.CallDirection = model.CallDirection;
                    areadayrecord.SubfieldID = model.SubfieldID;
                    areadayrecord.PBXBrand = model.PBXBrand;
                    areadayrecord.PBXModel = model.PBXModel;
                    // The formatted duration comes from the net CallDuration computed above; for
                    // example, 150 gives "00:02:30".
                    areadayrecord.CallDurationFormat = GetTime(areadayrecord.CallDuration);
                    areadayrecord.AreaName = model.AreaName;
                    areadayrecord.Area = model.Area;
                    areadayrecord.RecordDate = Convert.ToDateTime(datestr);
                    areadayrecordManager.Add(areadayrecord, out strReturn);
                }
            }
            #endregion

        }

        /// <summary>
        /// 重置话务统计数据
        /// </summary>
        public void Add_Count_Repeat(List<CallRecord> Models, List<string> listDate, out string strReturn)
        {
            // For each date string in listDate, the records in Models whose CallDate formats as
            // the same "yyyy-MM-dd" text are aggregated into the three statistics tables. Dates
            // must be in exactly that form, a date listed twice is processed and written twice,
            // and Models must be non-null.
            strReturn = "";
            foreach (string data in listDate)
            {
                List<CallRecord> modelList = Models.FindAll(c => c.CallDate.ToString("yyyy-MM-dd") == data);
                int duration = 0;
                decimal charge = 0;
                #region 话务日统计 calldayrecord 1
                Calldayrecord calldayrecord;
                // Groups are keyed on employee, department, extension and password together, so
                // one person on two extensions yields two daily rows.
                var list = modelList.GroupBy(c => new { c.EmployeeID, c.DepartmentID, c.ExtensionNum, c.Password }).Select(g => new { g.Key.EmployeeID, g.Key.DepartmentID, g.Key.ExtensionNum, g.Key.Password });
                foreach (var callrecord in list)
                {
                    // A new row per group starts every counter from its initial value, so groups
                    // never share totals.
                    calldayrecord = new Calldayrecord();
                    // Re-filtering by the same four keys recovers the group's records. Since every
                    // key came from modelList, the list is never empty and the Count check always
                    // passes.
                    List<CallRecord> ListCallNum = modelList.FindAll(c => c.DepartmentID == callrecord.DepartmentID
                    && c.EmployeeID == callrecord.EmployeeID
                    && c.ExtensionNum == callrecord.ExtensionNum
                    && c.Password == callrecord.Password);
                    if (ListCallNum.Count > 0)
                    {
                        string telephonestr = "";
                        // Counters accumulate with += across all records of the group, whereas
                        // Add_Count sets each counter to 1. Duration and charge are taken afresh
                        // for each record from CallTimeToSeconds and Charge.
                        foreach (CallRecord list_calrecord in ListCallNum)
                        {
                            duration = CallTimeToSeconds(list_calrecord);
                            charge = list_calrecord.Charge;
                            telephonestr = "";
                            //类型为未知的不做统计
                            if (list_calrecord.TelephoneTrafficType != "未知")
                            {
                                if (list_calrecord.TelephoneTrafficType.Contains("本地400")) telephonestr = "本地400";
                                else telephonestr = list_calrecord.TelephoneTrafficType;
                                // Uses the same category mapping and 本地400 folding as Add_Count,
                                // so each record adds 1, its seconds and its charge to one bucket.
                                // A type name that isn't an enum member throws and aborts the
                                // whole rebuild, including later dates.
                                switch ((TELEPHONETRAFFICTYPE_CHINESE)Enum.Parse(typeof(TELEPHONETRAFFICTYPE_CHINESE), telephonestr))
                                {
                                    case TELEPHONETRAFFICTYPE_CHINESE.市话:
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地电话:
                                        calldayrecord.LocalCount += 1;
                                        calldayrecord.LocalDuration += duration;
                                        calldayrecord.LocalCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.国内长途:
                                        calldayrecord.InternalCount += 1;
                                        calldayrecord.InternalDuration += duration;
                                        calldayrecord.InternalCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.港澳台长途:
                                    case TELEPHONETRAFFICTYPE_CHINESE.国内长途移动:
                                        calldayrecord.HMTCount += 1;
                                        calldayrecord.HMTDuration += duration;
                                        calldayrecord.HMTCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.国际长途:
                                        calldayrecord.InternationalCount += 1;
                                        calldayrecord.InternationalDuration += duration;
                                        calldayrecord.InternationalCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.IP长途:
                                    case TELEPHONETRAFFICTYPE_CHINESE.IP电话:
                                        calldayrecord.IPCount += 1;
                                        calldayrecord.IPDuration += duration;
                                        calldayrecord.IPCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地声讯台:
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地语音通讯:
                                        calldayrecord.LocalVoiceCount += 1;
                                        calldayrecord.LocalVoiceDuration += duration;
                                        calldayrecord.LocalVoiceCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地拨号上网:
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地互联网通讯:
                                        calldayrecord.LocalInternetCount += 1;
                                        calldayrecord.LocalInternetDuration += duration;
                                        calldayrecord.LocalInternetCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地400:
                                    case TELEPHONETRAFFICTYPE_CHINESE.本地400800:
                                        calldayrecord.Count400800 += 1;
                                        calldayrecord.Duration400800 += duration;
                                        calldayrecord.Charge400800 += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.其它:
                                    case TELEPHONETRAFFICTYPE_CHINESE.其他:
                                        calldayrecord.OtherCount += 1;
                                        calldayrecord.OtherDuration += duration;
                                        calldayrecord.OtherCharge += charge;
                                        break;
                                    case TELEPHONETRAFFICTYPE_CHINESE.内线:
                                        calldayrecord.InsideCount += 1;
                                        calldayrecord.InsideDuration += duration;
                                        calldayrecord.InsideCharge += charge;
                                        break;
                                }
                                DateTime startTime1;
                                // The hour histogram uses the same one-based slots as Add_Count;
                                // for example, three calls starting in the 9 o'clock hour give Ten
                                // = 3. Only records with a known type and a parsable StartTime are
                                // counted here.
                                if (DateTime.TryParse(list_calrecord.StartTime, out startTime1))
                                {
                                    int hour = startTime1.Hour;
                                    switch (hour)
                                    {
                                        case 0:
                                            calldayrecord.One += 1;
                                            break;
                                        case 1:
                                            calldayrecord.Two += 1;
                                            break;
                                        case 2:
                                            calldayrecord.Three += 1;
                                            break;
                                        case 3:
                                            calldayrecord.Four += 1;
                                            break;
                                        case 4:
                                            calldayrecord.Five += 1;
                                            break;
                                        case 5:
                                            calldayrecord.Six += 1;
                                            break;
                                        case 6:
                                            calldayrecord.Seven += 1;
                                            break;
                                        case 7:
                                            calldayrecord.Eight += 1;
                                            break;
                                        case 8:
                                            calldayrecord.Nine += 1;
                                            break;
                                        case 9:
                                            calldayrecord.Ten += 1;
                                            break;
                                        case 10:
                                            calldayrecord.Eleven += 1;
                                            break;
                                        case 11:
                                            calldayrecord.Twelve += 1;
                                            break;
                                        case 12:
                                            calldayrecord.Thirteen += 1;
                                            break;
                                        case 13:
                                            calldayrecord.Fourteen += 1;
                                            break;
                                        case 14:
                                            calldayrecord.Fifteen += 1;
                                            break;
                                        case 15:
                                            calldayrecord.Sixteen += 1;
                                            break;
                                        case 16:
                                            calldayrecord.Seventeen += 1;
                                            break;
                                        case 17:
                                            calldayrecord.Eighteen += 1;
                                            break;
                                        case 18:
                                            calldayrecord.Nineteen += 1;
                                            break;
                                        case 19:
                                            calldayrecord.Twenty += 1;
                                            break;
                                        case 20:
                                            calldayrecord.TwentyOne += 1;
                                            break;
                                        case 21:
                                            calldayrecord.TwentyTwo += 1;
                                            break;
                                        case 22:
                                            calldayrecord.TwentyThree += 1;
                                            break;
                                        case 23:
                                            calldayrecord.TwentyFour += 1;
                                            break;
                                    }
                                }

                            }
                        }

                        // Totals are computed once, after the loop, from the accumulated buckets.
                        // For example, two local calls of 60 and 90 seconds plus one IP call of 30
                        // seconds give TotalCount 3 and TotalDuration 180.
                        calldayrecord.TotalCount += calldayrecord.LocalCount + calldayrecord.InternalCount + calldayrecord.HMTCount + calldayrecord.InternationalCount
                       + calldayrecord.IPCount + calldayrecord.LocalVoiceCount + calldayrecord.LocalInternetCount + calldayrecord.OtherCount + calldayrecord.InsideCount + calldayrecord.Count400800;
                        calldayrecord.TotalDuration += calldayrecord.LocalDuration + calldayrecord.InternalDuration + calldayrecord.HMTDuration + calldayrecord.InternationalDuration
                            + calldayrecord.IPDuration + calldayrecord.LocalVoiceDuration + calldayrecord.LocalInternetDuration + calldayrecord.OtherDuration + calldayrecord.InsideDuration + calldayrecord.Duration400800;
                        calldayrecord.TotalCharge += calldayrecord.LocalCharge + calldayrecord.InternalCharge + calldayrecord.HMTCharge + calldayrecord.InternationalCharge
                            + calldayrecord.IPCharge + calldayrecord.LocalVoiceCharge + calldayrecord.LocalInternetCharge + calldayrecord.OtherCharge + calldayrecord.InsideCharge + calldayrecord.Charge400800;

                        // Year, month, UploadState and the descriptive fields come from the
                        // group's first record. RecordDate comes from the date string itself, so
                        // it has no time of day, unlike in Add_Count, which keeps the call's time.
                        calldayrecord.RecordYear = ListCallNum[0].CallDate.Year;
                        calldayrecord.RecordMonth = ListCallNum[0].CallDate.Month;
                        calldayrecord.UploadState = ListCallNum[0].CallRecordID;
                        calldayrecord.SubfieldID = ListCallNum[0].SubfieldID;
                        calldayrecord.PBXBrand = ListCallNum[0].PBXBrand;
                        calldayrecord.PBXModel = ListCallNum[0].PBXModel;
                        calldayrecord.EmployeeID = ListCallNum[0].EmployeeID;
                        calldayrecord.DepartmentID = ListCallNum[0].DepartmentID;
                        calldayrecord.ExtensionNum = ListCallNum[0].ExtensionNum;
                        calldayrecord.CarryPassword = ListCallNum[0].Password;
                        calldayrecord.EmployeeName = ListCallNum[0].EmployeeName;
                        calldayrecord.DepartmentName = ListCallNum[0].DepartmentName;
                        calldayrecord.RecordDate = Convert.ToDateTime(data);
                        calldayrecordManager.Add(calldayrecord, out strReturn);
                        // Failures are only logged; processing continues with the next group and
                        // then with the later tables.
                        if (strReturn.Length > 0)
                        {
                            LogWriter.Log.Error(string.Format("插入话务日统计表失败:{0}", strReturn));
                        }
                    }
                }
                #endregion
                #region 来去电统计callinoutrecord 3
                // In/out statistics are not aggregated: each non-internal record of the day gets
                // its own row. Unlike in Add_Count, the records' UploadState is not checked here.
                List<CallRecord> Models2 = Models.FindAll(c => c.CallDate.ToString("yyyy-MM-dd") == data);
                foreach (CallRecord callrecord in Models2)
                {
                    if (callrecord.CallDirection != "内线")
                    {
                        duration = CallTimeToSeconds(callrecord);
                        charge = callrecord.Charge;
                        //话务统计表  来去电话务日统计
                        CallInOutRecord callInOutRecord = new CallInOutRecord();
                        callInOutRecord.CallRecordID = callrecord.CallRecordID.ToString();
                        callInOutRecord.EmployeeID = callrecord.EmployeeID;
                        callInOutRecord.DepartmentID = callrecord.DepartmentID;
                        callInOutRecord.EmployeeName = callrecord.EmployeeName;
                        callInOutRecord.DepartmentName = callrecord.DepartmentName;
                        if (callrecord.CallDirection == "去电")
                        {
                            callInOutRecord.CallOutCount = 1;
                            callInOutRecord.CallOutDuration = duration;
                            callInOutRecord.CallOutCharge = charge;
                        }
                        else
                        {
                            // Same three-way classification as Add_Count: outgoing, missed
                            // incoming (CallType containing "未"), or picked up. The last case also
                            // takes records whose direction is neither "去电" nor "来电".
                            if (callrecord.CallDirection == "来电" && callrecord.CallType.Contains("未"))
                            {
                                callInOutRecord.CallInMissedCount = 1;
                            }
                            else
                            {
                                callInOutRecord.CallInPickedUpCount = 1;
                                callInOutRecord.CallInPickedUpDuration = duration;
                            }
                        }
                        callInOutRecord.RecordDate = callrecord.CallDate;
                        callInOutRecord.UploadState = callrecord.CallRecordID;
                        callInOutRecord.SubfieldID = callrecord.SubfieldID;
                        callInOutRecord.PBXBrand = callrecord.PBXBrand;
                        callInOutRecord.PBXModel = callrecord.PBXModel;
                        callInOutRecordManager.Add(callInOutRecord, out strReturn);
                        if (strReturn.Length > 0)
                        {
                            LogWriter.Log.Error(string.Format("插入来去电话务统计失败:{0}", strReturn));
                        }

                    }
                }
                #endregion
                #region 地域统计areadayrecord  5
                // Area rows are aggregated for the day by the pair of AreaName and CallDirection.
                // Records with an empty direction or area are left out, and none of Add_Count's
                // Count/Duration/Charge_1 subtraction is applied.
                List<CallRecord> Models5 = Models.FindAll(c => !string.IsNullOrEmpty(c.CallDirection) && !string.IsNullOrEmpty(c.AreaName)
                    && c.CallDate.ToString("yyyy-MM-dd") == data);
                //按照地域名称和方向统计
                var callrecord_AreaDay = Models5.GroupBy(c => new { c.AreaName, c.CallDirection }).Select(g => new { g.Key.AreaName, g.Key.CallDirection });
                foreach (var callrecord_day in callrecord_AreaDay)
                {
                    List<CallRecord> list_AreaDay = Models5.FindAll(c => c.AreaName == callrecord_day.AreaName
                      && c.CallDirection == callrecord_day.CallDirection);
                    if (list_AreaDay.Count > 0)
                    {
                        Areadayrecord areadayrecord = new Areadayrecord();
                        //话务统计表 地域话务统计
                        foreach (CallRecord callrecord in list_AreaDay)
                        {
                            // Each record of the pair adds 1, its seconds and its charge. For
                            // example, two calls to one area of 60 and 125 seconds give CallCount
                            // 2 and CallDuration 185, formatted below as "00:03:05".
                            duration = CallTimeToSeconds(callrecord);
                            charge = callrecord.Charge;
                            areadayrecord.CallCount += 1;
                            areadayrecord.CallDuration += duration;
                            areadayrecord.CallCharge += charge;
                        }

                        // Descriptive fields come from the pair's first record, so Area is
                        // whatever that record holds, even if other records with the same AreaName
                        // differ.
                        areadayrecord.CallDirection = list_AreaDay[0].CallDirection;
                        areadayrecord.UploadState = list_AreaDay[0].CallRecordID;
                        areadayrecord.SubfieldID = list_AreaDay[0].SubfieldID;
                        areadayrecord.PBXBrand = list_AreaDay[0].PBXBrand;
                        areadayrecord.PBXModel = list_AreaDay[0].PBXModel;
                        areadayrecord.AreaName = list_AreaDay[0].AreaName;
                        areadayrecord.Area = list_AreaDay[0].Area;
                        areadayrecord.RecordDate = Convert.ToDateTime(data);
                        areadayrecord.CallDurationFormat = GetTime(areadayrecord.CallDuration);
                        areadayrecordManager.Add(areadayrecord, out strReturn);
                        if (strReturn.Length > 0)
                        {
                            LogWriter.Log.Error(string.Format("插入区域日统计表失败:{0}", strReturn));
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 话单通话时长，换算成秒数
        /// </summary>
        private int CallTimeToSeconds(CallRecord model)
        {
            // Parses "H:M:S" into seconds; for example, "01:02:03" gives 3723. Null or empty
            // counts as "00:00:00", fewer than three parts or any non-integer part gives 0, and
            // parts beyond the third are ignored, so "00:01:05:99" gives 65.
            string call_time = string.IsNullOrEmpty(model.CallDuration) ? "00:00:00" : model.CallDuration;
            string[] strings = call_time.Split(':');
            if (strings.Length >= 3)
            {
                int intH, intM, intSs;
                if (int.TryParse(strings[0], out intH) && int.TryParse(strings[1], out intM) && int.TryParse(strings[2], out intSs))
                {
                    // TimeSpan accepts minutes or seconds above 59 and carries them over, so
                    // "00:90:00" gives 5400. Values too large for a TimeSpan make the constructor
                    // throw ArgumentOutOfRangeException.
                    TimeSpan span = new TimeSpan(intH, intM, intSs);
                    int intTemp = Convert.ToInt32(span.TotalSeconds);
                    return intTemp;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 把秒数格式化为 时:分:秒
        /// </summary>
        private string GetTime(int Second)
        {
            // Each part below 10 is padded by prefixing the char '0' to the number's text. Hours
            // are not capped, so 3723 gives "01:02:03" and 360000 gives "100:00:00".
            string hour = (Second / 3600) >= 10 ? (Second / 3600).ToString() : '0' + (Second / 3600).ToString();
            // second_temp is the remainder after whole hours; for example, 40000 leaves 400, which
            // splits into 6 minutes and 40 seconds, giving "11:06:40".
            int second_temp = Second % 3600;
            string minute = (second_temp / 60) >= 10 ? (second_temp / 60).ToString() : '0' + (second_temp / 60).ToString();
            string second = (second_temp % 60) >= 10 ? (second_temp % 60).ToString() : '0' + (second_temp % 60).ToString();
            return hour + ':' + minute + ':' + second;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(CallRecord model, out string strReturn)
        {
            // The empty assignment is replaced by the data layer's out value, and the returned
            // count is dal.Update's result.
            strReturn = string.Empty;
            return dal.Update(model, out strReturn);
        }
        /// <summary>
        /// 更新员工通话信息
        /// </summary>
        public int Update(Employee employee, string DepartmentName, out string strReturn)
        {
            strReturn = string.Empty;
            // Forwards the employee and the department name to the data layer, which applies them
            // to call records; which records change is decided there.
            return dal.Update(employee, DepartmentName, out strReturn);
        }
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            // condition is passed to the data layer unchanged, and strReturn ends up holding the
            // data layer's out value.
            return dal.Delete(condition, out strReturn);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public CallRecord GetModel(int CallRecordID)
        {
            return dal.GetModel(CallRecordID);
        }

        /// <summary>
        /// 根据条件查询获取取第一条数据
        /// </summary>
        /// <param name="ExtensionNum">分机号</param>
        /// <param name="CallNumber">拨打号码</param>
        /// <returns>获取第一条记录</returns>
        public CallRecord GetModel(string ExtensionNum, string CallNumber = "")
        {
            // CallNumber defaults to an empty string, and the data layer decides how an empty
            // value affects the match.
            return dal.GetModel(ExtensionNum, CallNumber);
        }

        /// <summary>
        /// 获取自定义字段
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // Returns a single value for the named field as object, so callers cast it to the
            // column's type.
            return dal.GetObject(filedName, condition);
        }
        /// <summary>
        /// 获取自定义字段
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <param name="orderField">排序</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument form, with orderField passed along to decide which row's
            // value comes back first.
            return dal.GetObject(filedName, condition, orderField);
        }

        /// <summary>
        /// 用于统计列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 用于统计列表
        /// </summary>
        /// <param name="fields">要查询的列</param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string fields, string strWhere)
        {
            // fields selects the columns and strWhere filters the rows; both go to the data layer
            // as given.
            return dal.GetDataTable(fields, strWhere);
        }
        /// <summary>
        /// 用于下拉列表
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="ShowField">要查询的列</param>
        /// <param name="Where">查询条件</param>
        /// <param name="orderby">排序</param>
        /// <returns></returns>
        public DataTable GetDataTable(string Table, string ShowField, string Where, string orderby)
        {
            // Table, ShowField, Where and orderby are passed as separate pieces for the data layer
            // to assemble; this manager adds no filtering of its own.
            return dal.GetDataTable(Table, ShowField, Where, orderby);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CallRecord> GetModelList(string strWhere)
        {
            // Maps rows with DataTableToList, so Duration stays unset, unlike in GetModelList_Two.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CallRecord> GetModelList_Two(string strWhere)
        {
            // Uses the same query as GetModelList but maps with DataTableToList_Two, which also
            // fills Duration in seconds.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList_Two(ds);
        }
        /// <summary>
        /// 重置统计根据 分机号和电话号码查询 获取数据列表
        /// </summary>
        public List<CallRecord> GetModelList_New(string strWhere)
        {
            // The field list asks for ExtensionNum plus a count column aliased ExtensionNums; how
            // rows are grouped depends on strWhere and the data layer.
            DataTable ds = dal.GetDataTable(" ExtensionNum,count(ExtensionNum) as ExtensionNums ", strWhere);
            List<CallRecord> Models = new List<CallRecord>();
            if (ds != null)
            {
                int rowsCount = ds.Rows.Count;
                if (rowsCount > 0)
                {
                    CallRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new CallRecord();
                        model.ExtensionNum = ds.Rows[n]["ExtensionNum"].ToString();
                        if (ds.Rows[n]["ExtensionNums"].ToString() != "")
                        {
                            // The count is stored in CallRecordID, so callers read the number of
                            // records per extension from that field. The other properties of each
                            // model stay at their defaults.
                            model.CallRecordID = int.Parse(ds.Rows[n]["ExtensionNums"].ToString());
                        }
                        Models.Add(model);
                    }
                }
            }
            return Models;
        }
        /// <summary>
        /// 把 dt的数据 转换成 List
        /// </summary>
        public List<CallRecord> DataTableToList(DataTable dt)
        {
            // Every column named below must exist in dt, or the DataRow indexer throws
            // ArgumentException. Database nulls read as DBNull, whose text is empty, so the != ""
            // checks skip them and leave the defaults in place.
            List<CallRecord> modelList = new List<CallRecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    CallRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new CallRecord();
                        if (dt.Rows[n]["CallRecordID"].ToString() != "")
                        {
                            model.CallRecordID = int.Parse(dt.Rows[n]["CallRecordID"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            model.CallDuration = dt.Rows[n]["CallDuration"].ToString();
                        }
                        model.TrunkNum = dt.Rows[n]["TrunkNum"].ToString();
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            // Direction codes: "0" becomes "来电", "1" becomes "去电" and "2" becomes
                            // "内线". Any other non-empty code leaves CallDirection at its default.
                            // Add_Count reverses this mapping when it writes the daily row.
                            if (dt.Rows[n]["CallDirection"].ToString() == "0")
                            {
                                model.CallDirection = "来电";
                            }
                            else if (dt.Rows[n]["CallDirection"].ToString() == "1")
                            {
                                model.CallDirection = "去电";
                            }
                            else if (dt.Rows[n]["CallDirection"].ToString() == "2")
                            {
                                model.CallDirection = "内线";
                            }
                        }
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        if (dt.Rows[n]["CallType"].ToString() != "")
                        {
                            // Type codes "0", "1" and "2" map to named types, and every other
                            // non-empty code becomes "未接". That value is what the "未" test in the
                            // in/out statistics counts as a missed call.
                            if (dt.Rows[n]["CallType"].ToString() == "0")
                            {
                                model.CallType = "普通";
                            }
                            else if (dt.Rows[n]["CallType"].ToString() == "1")
                            {
                                model.CallType = "转接";
                            }
                            else if (dt.Rows[n]["CallType"].ToString() == "2")
                            {
                                model.CallType = "会议";
                            }
                            else
                            {
                                model.CallType = "未接";
                            }
                        }
                        model.Area = dt.Rows[n]["Area"].ToString();
                        model.AreaName = dt.Rows[n]["AreaName"].ToString();
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            // Numeric traffic type codes are turned into names by
                            // CommMethod.GetTelephoneTrafficType_String. Those names are what
                            // Enum.Parse must accept in the statistics methods.
                            model.TelephoneTrafficType = CommMethod.GetTelephoneTrafficType_String(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["Charge"].ToString() != "")
                        {
                            model.Charge = decimal.Parse(dt.Rows[n]["Charge"].ToString());
                        }
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        if (dt.Rows[n]["DepartmentID"].ToString() != "")
                        {
                            model.DepartmentID = int.Parse(dt.Rows[n]["DepartmentID"].ToString());
                        }
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        if (dt.Rows[n]["EmployeeID"].ToString() != "")
                        {
                            model.EmployeeID = int.Parse(dt.Rows[n]["EmployeeID"].ToString());
                        }
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                        DateTime callDate;
                        // An unparsable CallDate is skipped rather than thrown, leaving the
                        // default DateTime, which then matches only the date string "0001-01-01"
                        // in Add_Count_Repeat.
                        if (dt.Rows[n]["CallDate"].ToString() != "" && DateTime.TryParse(dt.Rows[n]["CallDate"].ToString(), out callDate))
                        {
                            model.CallDate = callDate;
                        }
                        if (dt.Rows[n]["StartTime"].ToString() != "")
                        {
                            model.StartTime = dt.Rows[n]["StartTime"].ToString();
                        }
                        if (dt.Rows[n]["EndTime"].ToString() != "")
                        {
                            model.EndTime = dt.Rows[n]["EndTime"].ToString();
                        }
                        if (dt.Rows[n]["RecordID"].ToString() != "")
                        {
                            model.RecordID = dt.Rows[n]["RecordID"].ToString();
                        }
                        if (dt.Rows[n]["CarryPassword"].ToString() != "")
                        {
                            model.Password = dt.Rows[n]["CarryPassword"].ToString();
                        }
                        // The presence of the UploadState column gates five columns together. When
                        // it is present, SubfieldID, SubfieldName, PBXBrand and PBXModel must be
                        // present as well.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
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
        /// <summary>
        /// 把 dt的数据 转换成List, 时间转换成秒
        /// </summary>
        public List<CallRecord> DataTableToList_Two(DataTable dt)
        {
            List<CallRecord> modelList = new List<CallRecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    CallRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new CallRecord();
                        if (dt.Rows[n]["CallRecordID"].ToString() != "")
                        {
                            model.CallRecordID = int.Parse(dt.Rows[n]["CallRecordID"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            model.CallDuration = dt.Rows[n]["CallDuration"].ToString();
                            // Duration is filled here from CommMethod.CallTimeToSeconds and is the
                            // value Add_Count subtracts when it builds an area row;
                            // DataTableToList leaves it unset.
                            model.Duration = CommMethod.CallTimeToSeconds(model.CallDuration);
                        }
                        model.TrunkNum = dt.Rows[n]["TrunkNum"].ToString();
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            if (dt.Rows[n]["CallDirection"].ToString() == "0")
                            {
                                model.CallDirection = "来电";
                            }
                            else if (dt.Rows[n]["CallDirection"].ToString() == "1")
                            {
                                model.CallDirection = "去电";
                            }
                            else if (dt.Rows[n]["CallDirection"].ToString() == "2")
                            {
                                model.CallDirection = "内线";
                            }
                        }
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        if (dt.Rows[n]["CallType"].ToString() != "")
                        {
                            if (dt.Rows[n]["CallType"].ToString() == "0")
                            {
                                model.CallType = "普通";
                            }
                            else if (dt.Rows[n]["CallType"].ToString() == "1")
                            {
                                model.CallType = "转接";
                            }
                            else if (dt.Rows[n]["CallType"].ToString() == "2")
                            {
                                model.CallType = "会议";
                            }
                            else
                            {
                                model.CallType = "未接";
                            }
                        }
                        model.Area = dt.Rows[n]["Area"].ToString();
                        model.AreaName = dt.Rows[n]["AreaName"].ToString();
                        if (dt.Rows[n]["TelephoneTrafficType"].ToString() != "")
                        {
                            model.TelephoneTrafficType =CommMethod.GetTelephoneTrafficType_String(dt.Rows[n]["TelephoneTrafficType"].ToString());
                        }
                        if (dt.Rows[n]["Charge"].ToString() != "")
                        {
                            model.Charge = decimal.Parse(dt.Rows[n]["Charge"].ToString());
                        }
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                        if (dt.Rows[n]["DepartmentID"].ToString() != "")
                        {
                            model.DepartmentID = int.Parse(dt.Rows[n]["DepartmentID"].ToString());
                        }
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                        if (dt.Rows[n]["EmployeeID"].ToString() != "")
                        {
                            model.EmployeeID = int.Parse(dt.Rows[n]["EmployeeID"].ToString());
                        }
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                        DateTime callDate;
                        if (dt.Rows[n]["CallDate"].ToString() != "" && DateTime.TryParse(dt.Rows[n]["CallDate"].ToString(), out callDate))
                        {
                            model.CallDate = callDate;
                        }
                        if (dt.Rows[n]["StartTime"].ToString() != "")
                        {
                            model.StartTime = dt.Rows[n]["StartTime"].ToString();
                        }
                        if (dt.Rows[n]["EndTime"].ToString() != "")
                        {
                            model.EndTime = dt.Rows[n]["EndTime"].ToString();
                        }
                        if (dt.Rows[n]["RecordID"].ToString() != "")
                        {
                            model.RecordID = dt.Rows[n]["RecordID"].ToString();
                        }
                        if (dt.Rows[n]["CarryPassword"].ToString() != "")
                        {
                            model.Password = dt.Rows[n]["CarryPassword"].ToString();
                        }
                        if (dt.Columns.Contains("UploadState"))
                        {
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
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

        /// <summary>
        /// 根据条件获取最大时长
        /// </summary>
        public string GetMaxCallTime(string fields, string condition)
        {
            // The maximum comes back as text from the data layer; fields picks the column and
            // condition filters the rows.
            return dal.GetMaxCallTime(fields, condition);
        }

        /// <summary>
        /// 根据条件获取最高话费
        /// </summary>
        public string GetMaxCharge(string fields, string condition)
        {
            // Like GetMaxCallTime, the highest charge is returned as text, exactly as the data
            // layer formats it.
            return dal.GetMaxCharge(fields, condition);
        }
        /// <summary>
        /// 获取收费查询结果
        /// </summary>
        public List<Chargescheme> GetModelList(Chargescheme model)
        {
            // The scheme lookup needs an area: a null model or an empty Area returns an empty list
            // without running any query.
            if (model != null && !string.IsNullOrEmpty(model.Area))
            {
                #region 根据传入的地域查询出对应的收费方案ID
                // The area is matched loosely. Every "市" is removed and single quotes are doubled
                // so the text stays inside the LIKE literal; for example, "X市" searches AreaName
                // LIKE '%X%'.
                DataTable telAreaList = telephoneareaManager.GetDataTable(string.Format("AreaName LIKE '%{0}%'", model.Area.Replace("市", "").Replace("'", "''")));
                // Column 0 of each returned row is taken as the area ID; if no area matches, the
                // lookup ends with an empty list.
                string[] telAreaListID = DataTableToArray(telAreaList, 0);
                if (telAreaListID.Length == 0)
                {
                    return new List<Chargescheme>();
                }
                // Area IDs are joined into an IN list to find the schemes that contain those
                // areas. If none do, no ChargeSchemeID condition is added, so the search is not
                // restricted by area at all.
                DataTable chargeCList_Temp = chargecontainareaManager.GetDataTable(string.Format("TelephoneAreaID in ({0})", string.Join(",", telAreaListID)));
                string[] chargeAreaListID = DataTableToArray(chargeCList_Temp, 0);
                List<string> wherelist = new List<string>();
                if (chargeAreaListID.Length > 0)
                {
                    wherelist.Add(string.Format(" ChargeSchemeID in ({0})", string.Join(",", chargeAreaListID)));
                }
                #endregion

                // Optional filters are added only when set: OperatorID when non-zero;
                // CallDirection as 1 for "去电" and 0 for any other text; HeadCode as a non-empty
                // prefix match; TargetNum and Remark as exact matches, with quotes doubled.
                if (model.OperatorID != 0)
                {
                    wherelist.Add(string.Format(" OperatorID={0}", model.OperatorID));
                }
                if (!string.IsNullOrEmpty(model.CallDirection))
                {
                    wherelist.Add(string.Format(" CallDirection={0}", model.CallDirection == "去电" ? 1 : 0));
                }
                if (!string.IsNullOrEmpty(model.HeadCode))
                {
                    wherelist.Add(string.Format(" HeadCode <> '' AND HeadCode like '{0}%'", model.HeadCode.Replace("'", "''")));
                }
                if (!string.IsNullOrEmpty(model.TargetNum))
                {
                    wherelist.Add(string.Format(" TargetNum='{0}'", model.TargetNum.Replace("'", "''")));
                }
                // The traffic type condition is always added, so where is never empty and the
                // Count check below always passes.
                wherelist.Add(string.Format(" TelephoneTrafficType={0}", Convert.ToInt32(model.TelephoneTrafficType)));
                if (!string.IsNullOrEmpty(model.Remark))
                {
                    wherelist.Add(string.Format(" Remark='{0}'", model.Remark.Replace("'", "''")));
                }

                string where = "";
                if (wherelist.Count > 0)
                {
                    where = string.Join(" AND ", wherelist.ToArray());
                }
                List<Chargescheme> ChargeSchemeList = chargeschemeManager.GetModelList(where);
                // NewChargeSchemeList returns the scheme list as it receives it.
                return NewChargeSchemeList(ChargeSchemeList);
            }
            else
            {
                return new List<Chargescheme>();
            }
        }

        private List<Chargescheme> NewChargeSchemeList(List<Chargescheme> list)
        {
            return list;
        }
        private string[] DataTableToArray(DataTable source, int index)
        {
            // Converts every row of source to the text of its column at index. source must be
            // non-null and index must be within each row's item array, or the call throws.
            string[] telAreaListID = Array.ConvertAll<DataRow, string>(source.Select(), cc => cc.ItemArray[index].ToString());
            return telAreaListID;
        }
        /// <summary>
        /// 清空表(TRUNCATE)
        /// </summary>
        public int TruncateTableData(string sql, out string strReturn)
        {
            // sql goes to the data layer unchanged; the returned number and strReturn are whatever
            // it reports.
            return dal.TruncateTableData(sql, out strReturn);
        }

        #region 统计录音相关
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<OrkTape> GetListOrkTape(string condition)
        {
            // id is parsed without an empty check, so every row needs an id. The other numeric and
            // date columns are optional and keep their defaults when empty, while text columns are
            // copied with DBNull becoming an empty string.
            List<OrkTape> _listModel = new List<OrkTape>();
            DataTable ds = dal.GetDataTable_OrkTape(condition);
            if (ds != null)
            {
                int rowsCount = ds.Rows.Count;
                if (rowsCount > 0)
                {
                    OrkTape model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new OrkTape();
                        model.ID = int.Parse(ds.Rows[n]["id"].ToString());
                        if (ds.Rows[n]["direction"] != null && ds.Rows[n]["direction"].ToString() != "")
                        {
                            model.Direction = int.Parse(ds.Rows[n]["direction"].ToString());
                        }
                        if (ds.Rows[n]["duration"] != null && ds.Rows[n]["duration"].ToString() != "")
                        {
                            model.Duration = long.Parse(ds.Rows[n]["duration"].ToString());
                        }
                        if (ds.Rows[n]["expiryTimestamp"] != null && ds.Rows[n]["expiryTimestamp"].ToString() != "")
                        {
                            model.ExpiryTimestamp = Convert.ToDateTime(ds.Rows[n]["expiryTimestamp"].ToString());
                        }
                        model.Filename = ds.Rows[n]["filename"].ToString();
                        model.LocalEntryPoint = ds.Rows[n]["localEntryPoint"].ToString();
                        model.LocalParty = ds.Rows[n]["localParty"].ToString();
                        model.PortName = ds.Rows[n]["portName"].ToString();
                        model.RemoteParty = ds.Rows[n]["remoteParty"].ToString();
                        if (ds.Rows[n]["timestamp"] != null && ds.Rows[n]["timestamp"].ToString() != "")
                        {
                            model.Timestamp = Convert.ToDateTime(ds.Rows[n]["timestamp"].ToString());
                        }
                        if (ds.Rows[n]["port_id"] != null && ds.Rows[n]["port_id"].ToString() != "")
                        {
                            model.Port_id = int.Parse(ds.Rows[n]["port_id"].ToString());
                        }
                        if (ds.Rows[n]["service_id"] != null && ds.Rows[n]["service_id"].ToString() != "")
                        {
                            model.Service_id = int.Parse(ds.Rows[n]["service_id"].ToString());
                        }
                        _listModel.Add(model);
                    }
                }
            }
            return _listModel;
        }
        /// <summary>
        /// 更新录音文件关联
        /// </summary>
        public int Update_OrkTape(OrkTape model, out string strReturn)
        {
            return dal.Update_OrkTape(model, out strReturn);
        }
        #endregion
        #region ExecuteSql
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页显示条数</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex and PageSize are passed as given, so their base and limits are whatever
            // the data layer applies.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        /// <summary>
        /// 执行SqlServer语句,统计总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        public int SelectCount(string Where)
        {
            // Where goes to the data layer unchanged, and the count it returns is passed back as
            // is.
            return dal.SelectCount(Where);
        }
        /// <summary>
        /// 执行SqlServer语句,修改
        /// </summary>
        /// <param name="Set">更新内容</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public int UpdateContent(string Set,string Where)
        {
            // Set and Where are passed to the data layer to build the update, and its return value
            // is passed back unchanged.
            return dal.UpdateContent(Set,Where);
        }
        #endregion    
        #endregion  BasicMethod

      
    }
}
