/*
 * Call records are fed through CallrecordManager.Add_Count, one at a time, and Add_Count_Repeat, a
 * batch for given days. The tests then check the per-day statistics rows they leave in the
 * calendar-day, in/out and area-day tables. Each call's traffic type is expected to land in its
 * own count and duration columns, and the totals are worked out by hand in the comments below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The call statistics that CallrecordManager.Add_Count and Add_Count_Repeat add, each traffic type in its fields.</summary>
    [Collection("db")]
    public class CallStatisticsTests
    {
        /// <summary>
        /// Every call built here is for extension 1010, employee 10 and department 10 with an empty
        /// password. CallDuration is an hh:mm:ss string, and StartTime carries the full date and
        /// time.
        /// </summary>
        static CallRecord Call(string day, string time, string direction, string callType, string type, string duration, decimal charge, string area)
        {
            DateTime date = DateTime.Parse(day + " " + time);
            return new CallRecord { CallRecordID = 1, ExtensionNum = "1010", EmployeeID = 10, DepartmentID = 10, EmployeeName = "赵六", CallDate = date,
                StartTime = date.ToString("yyyy-MM-dd HH:mm:ss"), CallDirection = direction, CallType = callType, TelephoneTrafficType = type,
                CallDuration = duration, Charge = charge, AreaName = area, Area = area, Password = "" };
        }

        /// <summary>
        /// DataTable.Compute sums the column over the rows that match the filter, and the
        /// conversion throws if no row matches, because the sum is then DBNull.
        /// </summary>
        static int Sum(DataTable dt, string column, string filter)
        {
            return Convert.ToInt32(dt.Compute("Sum(" + column + ")", filter));
        }

        [Fact]
        public void AddCountGivesDayInOutAndAreaRows()
        {
            CallrecordManager mgr = new CallrecordManager();
            List<Department> depts = new List<Department> { new Department { DepartmentID = 10, DepartmentName = "J10部" } };
            string err;
            // Four calls fall on April 1 and three on April 2, and each has a different traffic
            // type, direction or hour.
            mgr.Add_Count(Call("2024-04-01", "09:10:00", "去电", "普通", "市话", "00:01:40", 0.2m, "杭州"), depts, out err);
            mgr.Add_Count(Call("2024-04-01", "09:30:00", "去电", "普通", "国内长途", "00:03:00", 0.9m, "上海"), depts, out err);
            mgr.Add_Count(Call("2024-04-01", "14:00:00", "来电", "普通", "市话", "00:00:50", 0m, "杭州"), depts, out err);
            mgr.Add_Count(Call("2024-04-01", "15:00:00", "来电", "未接", "市话", "00:00:00", 0m, "杭州"), depts, out err);
            mgr.Add_Count(Call("2024-04-02", "10:00:00", "去电", "普通", "国际长途", "00:02:00", 6m, "东京"), depts, out err);
            mgr.Add_Count(Call("2024-04-02", "11:00:00", "去电", "普通", "港澳台长途", "00:01:00", 2m, "香港"), depts, out err);
            mgr.Add_Count(Call("2024-04-02", "12:00:00", "去电", "普通", "本地400", "00:00:40", 0m, "杭州"), depts, out err);

            DataTable day = ((ICalldayrecordService)FactoryClass.CreateDataAccess("CalldayrecordService")).GetDataTable("ExtensionNum='1010'");
            // One Add_Count per call gives 7 rows here, unlike the single merged row of
            // Add_Count_Repeat below.
            Assert.Equal(7, day.Rows.Count);
            string first = "RecordDate < '2024-04-02'";
            // The 市话 calls on April 1 are the outgoing call, the answered incoming call and the
            // missed incoming call, so there are 3 of them with 100 + 50 + 0 = 150 seconds.
            Assert.Equal(3, Sum(day, "LocalCount", first));
            Assert.Equal(150, Sum(day, "LocalDuration", first));
            Assert.Equal(1, Sum(day, "InternalCount", first));
            // The April 1 total duration is 100 + 180 + 50 + 0 = 330 seconds.
            Assert.Equal(330, Sum(day, "TotalDuration", first));
            // On April 1 each direction has two calls, so the sum is 2 whichever direction the
            // value 1 stands for.
            Assert.Equal(2, Sum(day, "TotalCount", first + " and CallDirection=1"));
            // The two 09:xx calls give Ten = 2, and the three 08:xx calls in the next test give
            // Nine = 3, so each hour column counts the calls in the hour that ends at it.
            Assert.Equal(2, Sum(day, "Ten", ""));
            string second = "RecordDate >= '2024-04-02'";
            Assert.Equal(1, Sum(day, "InternationalCount", second));
            // The 港澳台长途 call of one minute gives HMTDuration 60, and the 本地400 call is counted in
            // Count400800.
            Assert.Equal(60, Sum(day, "HMTDuration", second));
            Assert.Equal(1, Sum(day, "Count400800", second));
            Assert.Equal(3, Sum(day, "TotalCount", second));
            // DepartmentName comes from the department list passed to Add_Count, matched by
            // DepartmentID.
            Assert.Equal("J10部", day.Rows[0]["DepartmentName"]);

            DataTable inOut = new CallInOutRecordManager().GetDataTable("EmployeeID=10");
            // There are five outgoing calls in all, and the two on April 1 last 100 + 180 = 280
            // seconds.
            Assert.Equal(5, Sum(inOut, "CallOutCount", ""));
            Assert.Equal(280, Sum(inOut, "CallOutDuration", first));
            Assert.Equal(1, Sum(inOut, "CallInPickedUpCount", ""));
            // The answered incoming call adds 50 seconds, while the 未接 incoming call is counted
            // only as missed.
            Assert.Equal(50, Sum(inOut, "CallInPickedUpDuration", ""));
            Assert.Equal(1, Sum(inOut, "CallInMissedCount", ""));

            List<Areadayrecord> areas = new AreadayrecordManager().GetModelList("AreaName='杭州'");
            // Four of the calls are to 杭州, and the 100-second outgoing call with a charge of 0.2
            // is among them.
            Assert.Equal(4, areas.Count);
            Assert.Contains(areas, a => a.CallCount == 1 && a.CallDuration == 100 && a.CallCharge == 0.2m);
        }

        [Fact]
        public void AddCountRepeatSumsADay()
        {
            List<CallRecord> calls = new List<CallRecord> {
                Call("2024-05-01", "08:00:00", "去电", "普通", "市话", "00:01:00", 0.1m, "宁波"),
                Call("2024-05-01", "08:20:00", "去电", "普通", "市话", "00:02:00", 0.2m, "宁波"),
                Call("2024-05-01", "08:40:00", "去电", "普通", "IP长途", "00:00:30", 0.3m, "北京") };
            // The fields are changed after construction, so Password 1111 is set on every call
            // before the batch is added.
            foreach (CallRecord c in calls) { c.ExtensionNum = "1011"; c.EmployeeID = 11; c.Password = "1111"; }
            string err;
            // Add_Count_Repeat takes the whole batch with the list of its days and merges them
            // into one calendar-day row for the extension.
            new CallrecordManager().Add_Count_Repeat(calls, new List<string> { "2024-05-01" }, out err);

            ICalldayrecordService dayService = (ICalldayrecordService)FactoryClass.CreateDataAccess("CalldayrecordService");
            DataTable day = dayService.GetDataTable("ExtensionNum='1011'");
            Assert.Equal(1, day.Rows.Count);
            DataRow row = day.Rows[0];
            Assert.Equal(2, Convert.ToInt32(row["LocalCount"]));
            // CarryPassword comes from the calls' Password, both by where-clause and by ID.
            Assert.Equal("1111", dayService.GetModel("ExtensionNum='1011'").CarryPassword);
            Assert.Equal("1111", dayService.GetModel(Convert.ToInt32(row["CallDayRecordID"])).CarryPassword);
            Assert.Equal(1, Convert.ToInt32(row["IPCount"]));
            Assert.Equal(30, Convert.ToInt32(row["IPDuration"]));
            // The total duration is 60 + 120 + 30 = 210 seconds, and the 30-second IP长途 call fills
            // the IP columns rather than the Local ones.
            Assert.Equal(210, Convert.ToInt32(row["TotalDuration"]));
            Assert.Equal(3, Convert.ToInt32(row["Nine"]));
            Areadayrecord area = Assert.Single(new AreadayrecordManager().GetModelList("AreaName='宁波'"));
            Assert.Equal(2, area.CallCount);
            // The two 宁波 calls merge into one area row with a charge of 0.1 + 0.2 = 0.3.
            Assert.Equal(0.3m, area.CallCharge);
            // The area row keeps the direction as the text 去电, while the calendar-day tables are
            // filtered by a number.
            Assert.Equal("去电", new AreadayrecordManager().GetModel(area.AreaDayRecordID).CallDirection);
            Assert.Equal(3, Sum(new CallInOutRecordManager().GetDataTable("EmployeeID=11"), "CallOutCount", ""));
        }

        [Fact]
        public void CallNumberDayRecordRoundTrip()
        {
            CallnumdayrecordManager mgr = new CallnumdayrecordManager();
            string err;
            // The direction is given as a number here, and the whole record must read back with
            // its counts and charge unchanged.
            Assert.Equal(0, mgr.Add(new Callnumdayrecord { CallNumber = "057188880000", CallCount = 3, CallDuration = 240, CallCharge = 1.2m, CallDirection = 1, RecordDate = new DateTime(2024, 4, 1) }, out err));
            Callnumdayrecord back = Assert.Single(mgr.GetModelList("CallNumber='057188880000'"));
            Assert.Equal(3, back.CallCount);
            Assert.Equal(240, back.CallDuration);
            Assert.Equal(1.2m, back.CallCharge);
            Assert.Equal(1, back.CallDirection);
        }
    }
}
