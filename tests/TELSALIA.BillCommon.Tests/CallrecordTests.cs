/*
 * Call records are written, queried, paged, updated and deleted through CallrecordManager. Other
 * tests use the same manager to look up charge schemes for an area and direction, and to list and
 * mark orktape rows. The rows are keyed by extension 9901, and the shared tables are filled either
 * through the manager or with direct SQL inserts.
 */
using System;
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Call records and OrkAudio's orktape rows through CallrecordManager.</summary>
    [Collection("db")]
    public class CallrecordTests
    {
        /// <summary>
        /// No CallRecordID is set, so Add assigns one, and StartTime holds only the time of day.
        /// </summary>
        static CallRecord Call(string number, string direction, string type, string duration, decimal charge, DateTime date)
        {
            return new CallRecord { ExtensionNum = "9901", EmployeeID = 9, DepartmentID = 9, EmployeeName = "王五", CallNumber = number,
                CallDirection = direction, CallType = "普通", TelephoneTrafficType = type, CallDuration = duration, Charge = charge,
                CallDate = date, StartTime = date.ToString("HH:mm:ss"), AreaName = "北京", Area = "010" };
        }

        [Fact]
        public void AddQueryPageUpdateDeleteAndMaxima()
        {
            CallrecordManager mgr = new CallrecordManager();
            string err;
            List<Department> depts = new List<Department> { new Department { DepartmentID = 9, DepartmentName = "J9部" } };
            CallRecord call = Call("01088886666", "去电", "国内长途", "00:02:05", 1.5m, new DateTime(2024, 3, 1, 9, 0, 0));
            call.Password = "1234";
            // Add returns the new record ID and reports any error through err, which is used as
            // the assert message.
            int first = mgr.Add(call, depts, out err);
            Assert.True(first > 0, err);
            // The second Add must return a larger ID than the first.
            Assert.True(mgr.Add(Call("13900001111", "来电", "市话", "00:10:00", 0m, new DateTime(2024, 3, 2, 10, 0, 0)), depts, out err) > first);

            CallRecord back = mgr.GetModel(first);
            Assert.Equal("去电", back.CallDirection);
            Assert.Equal("国内长途", back.TelephoneTrafficType);
            // DepartmentName is filled from the department list, and Password is stored with the
            // record.
            Assert.Equal("J9部", back.DepartmentName);
            Assert.Equal(1.5m, back.Charge);
            Assert.Equal("1234", back.Password);
            string where = "ExtensionNum='9901'";
            Assert.Equal(2, mgr.GetModelList(where).Count);
            Assert.Equal(2, mgr.SelectCount(where));
            // Page 1 of size 1 holds the later call of March 2, and page 2 holds the earlier one.
            Assert.Equal("13900001111", mgr.PageSelect(1, 1, where).Rows[0]["CallNumber"]);
            Assert.Equal("01088886666", mgr.PageSelect(2, 1, where).Rows[0]["CallNumber"]);
            // The maximum of the hh:mm:ss strings is 00:10:00, and both maxima come back as
            // strings.
            Assert.Equal("00:10:00", mgr.GetMaxCallTime("max(CallDuration)", where));
            Assert.Equal(1.5m, decimal.Parse(mgr.GetMaxCharge("max(Charge)", where)));

            back.Charge = 2.25m;
            back.ExamineContent = "已审";
            back.CallType = "未接";
            Assert.Equal(0, mgr.Update(back, out err));
            CallRecord updated = mgr.GetModel(first);
            // CallType reads back as 未知 although 未接 was set, so the stored type is not a plain
            // copy, while the password survives the update.
            Assert.Equal(new object[] { "已审", 2.25m, "1234", "未知" }, new object[] { updated.ExamineContent, updated.Charge, updated.Password, updated.CallType });
            Assert.Equal(0, mgr.Delete("CallRecordID=" + first, out err));
            Assert.False(mgr.Exists(first));
            // The truncate takes its SQL text as given and empties d_callrecord for the whole
            // shared database, not only for this test's rows.
            Assert.Equal(0, mgr.TruncateTableData("truncate table d_callrecord", out err));
            Assert.Equal(0, mgr.SelectCount(where));
        }

        [Fact]
        public void ChargeSchemesOfAnAreaAndDirection()
        {
            // The two schemes differ only in CallDirection (1 and 0), and both are linked to the
            // new area through the last TelephoneAreaID.
            DatabaseFixture.Exec("insert into d_telephonearea(AreaCode,Area,AreaName) values ('0991','新疆','乌鲁木齐');"
                + "insert into d_chargescheme(ChargeSchemeID,TelephoneTrafficType,OperatorID,CallDirection,HeadCode,StartRate) values (991,1,1,1,'',0.6),(992,1,1,0,'',0.3);"
                + "insert into d_chargecontainarea values (991,(select max(TelephoneAreaID) from d_telephonearea)),(992,(select max(TelephoneAreaID) from d_telephonearea));");
            // The area name with a trailing 市 still matches the stored 乌鲁木齐, and 去电 selects only
            // scheme 991, whose direction is 1.
            List<Chargescheme> found = new CallrecordManager().GetModelList(new Chargescheme { Area = "乌鲁木齐市", CallDirection = "去电", TelephoneTrafficType = 1 });
            Assert.Equal(991, Assert.Single(found).ChargeSchemeID);
            // An area with no rows gives an empty list rather than null.
            Assert.Empty(new CallrecordManager().GetModelList(new Chargescheme { Area = "拉萨", CallDirection = "去电", TelephoneTrafficType = 1 }));
        }

        [Fact]
        public void OrkTapeListAndMark()
        {
            // timestamp is back-quoted in the insert, and only the first of the two rows passes
            // the direction!=3 filter.
            DatabaseFixture.Exec("insert into orktape(direction,duration,filename,localEntryPoint,localParty,portName,remoteParty,`timestamp`,port_id,service_id) values "
                + "(1,65,'2024/03/01/09/a.wav','','9902','p1','13800000000','2024-03-01 09:00:00',1,1),"
                + "(3,10,'2024/03/01/09/b.wav','','9902','p1','13800000001','2024-03-01 09:01:00',1,1)");
            CallrecordManager mgr = new CallrecordManager();
            OrkTape tape = Assert.Single(mgr.GetListOrkTape("localParty='9902' AND localEntryPoint!='ls' AND direction!=3 order by id"));
            Assert.Equal(65, tape.Duration);
            Assert.Equal("13800000000", tape.RemoteParty);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 0, 0), tape.Timestamp);
            // Setting LocalEntryPoint to ls and saving it marks the tape, so the same filter no
            // longer returns it.
            tape.LocalEntryPoint = "ls";
            string err;
            Assert.Equal(0, mgr.Update_OrkTape(tape, out err));
            Assert.Empty(mgr.GetListOrkTape("localParty='9902' AND localEntryPoint!='ls' AND direction!=3"));
        }
    }
}
