/*
 * Tests the operator console's call records and its traffic table. The traffic test checks that
 * GetDataTable sums every row with the same JobNum into one row with a derived grand total.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The operator console's call records and traffic.</summary>
    [Collection("db")]
    public class OperatorConsoleTests
    {
        [Fact]
        public void CallRecordRoundTrip()
        {
            string s;
            OperatorCallRecordManager records = new OperatorCallRecordManager();
            DateTime day = new DateTime(2024, 2, 5);
            // Add returns 0 on success. On failure, the out message s becomes the assertion text.
            Assert.True(records.Add(new OperatorCallRecord { ExtensionNum = "2501", JobNum = "J25", TrueName = "Li", CallType = "in", CallDate = day, StartTime = "09:00:00", EndTime = "09:01:30", CallDuration = "90", CallNumber = "13800002525", CallID = "c25" }, out s) == 0, s);
            OperatorCallRecord r = records.GetOperatorCallRecords("CallID='c25'")[0];
            Assert.Equal(day, r.CallDate);
            Assert.Equal("13800002525", r.CallNumber);
            // CallDuration is stored as a string of seconds. Here 09:00:00 to 09:01:30 gives "90".
            Assert.Equal("90", r.CallDuration);
        }

        [Fact]
        public void TrafficIsSummedPerJobNumber()
        {
            string s;
            OperatorTrafficManager traffic = new OperatorTrafficManager();
            // The second Add for the same JobNum "T25" leaves MissedCount unset. Both rows stay in
            // the table and are summed when read.
            Assert.True(traffic.Add(new OperatorTraffic { JobNum = "T25", TrueName = "Wang", CallInCout = 3, AnswerCount = 2, MissedCount = 1, CallOutCount = 4 }, out s) == 0, s);
            Assert.True(traffic.Add(new OperatorTraffic { JobNum = "T25", TrueName = "Wang", CallInCout = 1, AnswerCount = 1, CallOutCount = 2 }, out s) == 0, s);
            // For JobNum T25, CallInCout is 3+1=4 and CallOutCount is 4+2=6. CallAllCount is their
            // sum, 4+6=10.
            DataRow row = traffic.GetDataTable("JobNum='T25'").Rows[0];
            Assert.Equal(4, Convert.ToInt32(row["CallInCout"]));
            Assert.Equal(6, Convert.ToInt32(row["CallOutCount"]));
            Assert.Equal(10, Convert.ToInt32(row["CallAllCount"]));
        }
    }
}
