/*
 * Round-trips four kinds of warning logs through their managers. For the charge, duration and
 * receive logs, each test adds a row, counts it, reads it through the first page of PageSelect,
 * marks it sent with UpdateContent and reads it by ID. The integration log is read through
 * GetModelList instead. All tests share one fixed send time.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The charge, duration, receive and integration warning logs, with paging and marking as sent.</summary>
    [Collection("db")]
    public class WarningLogTests
    {
        /// <summary>
        /// A fixed timestamp lets DateTime fields be compared exactly after storage.
        /// </summary>
        private static readonly DateTime Sent = new DateTime(2024, 2, 20, 9, 30, 0);

        [Fact]
        public void ChargeWarningLogRoundTrip()
        {
            ChargewarninglogManager manager = new ChargewarninglogManager();
            string msg;
            // ExcessCharge is supplied by the caller, 12.5 - 10 = 2.5; the test does not rely on
            // the manager computing it.
            Assert.Equal(0, manager.Add(new Chargewarninglog { ExtensionNum = "J20c", PhoneLimit = 10m, RealityCharge = 12.5m, ExcessCharge = 2.5m, SendTime = Sent, Receiver = "boss" }, out msg));
            Assert.Equal(1, manager.SelectCount("ExtensionNum='J20c'"));
            Chargewarninglog row = manager.DataTableToList(manager.PageSelect(1, 10, "ExtensionNum='J20c'"))[0];
            // This UpdateContent takes a SET fragment and a WHERE fragment, so "IsSend=1" applies
            // only to this row's ID.
            Assert.Equal(0, manager.UpdateContent("IsSend=1", "ChargeWarningLogID=" + row.ChargeWarningLogID));
            Chargewarninglog got = manager.GetModel(row.ChargeWarningLogID);
            Assert.Equal(new object[] { 12.5m, 2.5m, Sent, "boss", 1 }, new object[] { got.RealityCharge, got.ExcessCharge, got.SendTime, got.Receiver, got.IsSend });
        }

        [Fact]
        public void DurationWarningLogRoundTrip()
        {
            DurationwarninglogManager manager = new DurationwarninglogManager();
            string msg;
            // CallDuration is a DateTime whose time part, 1:15:00, carries the duration.
            DateTime duration = new DateTime(2024, 2, 20, 1, 15, 0);
            // CallDate is Sent.Date, midnight of the same day, while StartTime keeps 09:30.
            Assert.Equal(0, manager.Add(new Durationwarninglog { ExtensionNum = "J20d", CallNumber = "01088886666", Charge = 3.2m, CallDate = Sent.Date, StartTime = Sent, CallDuration = duration }, out msg));
            Assert.Equal(1, manager.SelectCount("ExtensionNum='J20d'"));
            Durationwarninglog row = manager.DataTableToList(manager.PageSelect(1, 10, "ExtensionNum='J20d'"))[0];
            Assert.Equal(0, manager.UpdateContent("IsSend=1", "DurationWarningLogID=" + row.DurationWarningLogID));
            Durationwarninglog got = manager.GetModel(row.DurationWarningLogID);
            Assert.Equal(new object[] { "01088886666", 3.2m, Sent, duration, 1 }, new object[] { got.CallNumber, got.Charge, got.StartTime, got.CallDuration, got.IsSend });
        }

        [Fact]
        public void ReceiveWarningLogRoundTrip()
        {
            ReceivewarninglogManager manager = new ReceivewarninglogManager();
            string msg;
            Assert.Equal(0, manager.Add(new Receivewarninglog { Receiver = "J20r", StopTime = Sent, SendTime = Sent, ReceiveEmail = "r@j20" }, out msg));
            Assert.Equal(1, manager.SelectCount("Receiver='J20r'"));
            Receivewarninglog row = manager.DataTableToList(manager.PageSelect(1, 10, "Receiver='J20r'"))[0];
            Assert.Equal(0, manager.UpdateContent("IsSend=1", "ReceiveWarningLogID=" + row.ReceiveWarningLogID));
            Receivewarninglog got = manager.GetModel(row.ReceiveWarningLogID);
            // SendTime is a nullable DateTime on this model, while StopTime is a plain DateTime.
            Assert.Equal(new object[] { Sent, (DateTime?)Sent, "r@j20", 1 }, new object[] { got.StopTime, got.SendTime, got.ReceiveEmail, got.IsSend });
        }

        [Fact]
        public void IntegrationWarningLogRoundTrip()
        {
            IntegrationwarninglogManager manager = new IntegrationwarninglogManager();
            string msg;
            Assert.Equal(0, manager.Add(new Integrationwarninglog { Receiver = "J20i", StopTime = Sent, SendTime = Sent, OutputType = 2, RecordRemoteIP = "127.0.0.20", Port = "21" }, out msg));
            // Unlike the other logs here, this one is read through GetModelList. Port is stored as
            // the string "21".
            Integrationwarninglog row = manager.GetModelList("Receiver='J20i'")[0];
            Integrationwarninglog got = manager.GetModel(row.IntegrationWarningLogID);
            Assert.Equal(new object[] { Sent, 2, "127.0.0.20", "21", (DateTime?)Sent }, new object[] { got.StopTime, got.OutputType, got.RecordRemoteIP, got.Port, got.SendTime });
        }
    }
}
