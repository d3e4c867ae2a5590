/*
 * Each test writes one kind of log or import record through its business-layer manager, reads it
 * back by a filter and then by ID, and compares the stored fields with what was written. The three
 * tests share no state, and each finds its own rows through a marker value ("j23user", "J23 run",
 * "J23x").
 */
using System;
using System.Linq;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;
using static TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Operation logs written by module, resource occupation logs and import records.</summary>
    [Collection("db")]
    public class OperationLogTests
    {
        [Fact]
        public void OperationLogByModuleRoundTrip()
        {
            // OperaterecordlogManager's AddMethod is called here with four different enum types,
            // one per module, and each call writes one log row.
            OperaterecordlogManager manager = new OperaterecordlogManager();
            manager.AddMethod("j23user", "J23 Name", "edit", JFENUM.中继信息);
            manager.AddMethod("j23user", "J23 Name", "edit", JDTXZJJENUM.PMSI连接);
            manager.AddMethod("j23user", "J23 Name", "edit", LYENUM.通讯连接语音交换机);
            manager.AddMethod("j23user", "J23 Name", "edit", GJDXENUM.短信模板);
            // The filter is a raw SQL fragment. The appended "order by OperateRecordID" returns
            // the rows in insertion order, which the expected array below depends on.
            var logs = manager.GetModelList("UserName='j23user' order by OperateRecordID");
            // OperateType is the action and the enum member name joined by "--". For example,
            // "edit" with JFENUM.中继信息 is stored as "edit--中继信息".
            Assert.Equal(new[] { "edit--中继信息", "edit--PMSI连接", "edit--通讯连接语音交换机", "edit--短信模板" }, logs.Select(l => l.OperateType));
            Operaterecordlog got = manager.GetModel(logs[0].OperateRecordID);
            // OperateDate is compared with today's date formatted as "yyyy-MM-dd", so the manager
            // stamps the write date itself as a string. UploadState comes back as 0 for a new log.
            Assert.Equal(new object[] { "J23 Name", DateTime.Now.ToString("yyyy-MM-dd"), 0 }, new object[] { got.RealName, got.OperateDate, got.UploadState });
        }

        [Fact]
        public void ResourceOccupationLogRoundTrip()
        {
            ResourceoccupylogManager manager = new ResourceoccupylogManager();
            string msg;
            DateTime sent = new DateTime(2024, 2, 23, 8, 0, 0);
            // Add returns 0 on success and reports through msg. The decimal rates check that a
            // fractional value such as 92.5 is kept exactly.
            Assert.Equal(0, manager.Add(new Resourceoccupylog { CPUAmount = 4m, CPUOccupancyRates = 92.5m, MemoryAmount = 8192, MemoryOccupancyRates = 85, SoftRunTime = "J23 run", SendTime = sent }, out msg));
            // The row is found by its SoftRunTime marker, then read again by ID through GetModel,
            // so both read paths are exercised.
            Resourceoccupylog got = manager.GetModel(manager.GetModelList("SoftRunTime='J23 run'")[0].ResourceOccupyLogID);
            Assert.Equal(new object[] { 92.5m, 8192, 85, sent }, new object[] { got.CPUOccupancyRates, got.MemoryAmount, got.MemoryOccupancyRates, got.SendTime });
        }

        [Fact]
        public void ImportRecordRoundTrip()
        {
            ImportrecordManager manager = new ImportrecordManager();
            string msg;
            // StartTime and CallDuration are strings here, not time values. ImportState 2 is
            // stored together with an ErrorInfo text.
            Assert.Equal(0, manager.Add(new Importrecord { ExtensionNum = "J23x", CallDate = new DateTime(2024, 2, 23), StartTime = "09:00:00", CallDuration = "00:02:10", TrunkNum = "7", CallDirection = 1, CallNumber = "02123230000", ImportState = 2, ErrorInfo = "no employee" }, out msg));
            Importrecord got = manager.GetModel(manager.GetModelList("ExtensionNum='J23x'")[0].ImportRecordID);
            Assert.Equal(new object[] { new DateTime(2024, 2, 23), "09:00:00", "00:02:10", 1, "02123230000", 2, "no employee" },
                new object[] { got.CallDate, got.StartTime, got.CallDuration, got.CallDirection, got.CallNumber, got.ImportState, got.ErrorInfo });
        }
    }
}
