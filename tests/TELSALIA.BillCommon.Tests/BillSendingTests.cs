/*
 * Tests the bill-sending settings. The bill schedule and the mail server are each added, read back
 * through a parameterless GetModel, and updated. A receiver is added and read back.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Bill sending: when bills go out, the mail server they go through, and who receives them.</summary>
    [Collection("db")]
    public class BillSendingTests
    {
        [Fact]
        public void BillSetIsAddedThenUpdated()
        {
            DateTime t = new DateTime(2024, 6, 1, 8, 0, 0);
            string msg;
            // Every step creates a new BillsetManager, so the read-back does not depend on a
            // single manager instance.
            Assert.Equal(0, new BillsetManager().Add(new Billset { IsMonthSend = 1, MonthBalanceCyc = 1, MonthBalanceDay = 18, MonthBalanceTime = t,
                MonthSendTime = t.AddHours(1), WeekBalanceCyc = "Monday", WeekBalanceTime = t, WeekSendTime = t, DayBalanceCyc = t, DaySendTime = t.AddHours(2) }, out msg));
            Billset set = new BillsetManager().GetModel();
            Assert.Equal(18, set.MonthBalanceDay);
            Assert.Equal("Monday", set.WeekBalanceCyc);
            Assert.Equal(t.AddHours(2), set.DaySendTime);
            set.MonthBalanceDay = 20;
            Assert.Equal(0, new BillsetManager().Update(set, out msg));
            Assert.Equal(20, new BillsetManager().GetModel().MonthBalanceDay);
        }

        [Fact]
        public void MailServerIsAddedThenUpdated()
        {
            BillsendsetManager manager = new BillsendsetManager();
            string msg;
            Billsendset send = new Billsendset { ServerAddress = "smtp.j18.test", Port = 25, UserName = "bill", PassWord = "pw", IsProxy = 0 };
            // Add's result is not asserted; reading back ServerAddress is the check.
            manager.Add(send, out msg);
            Assert.Equal("smtp.j18.test", manager.GetModel().ServerAddress);
            send.Port = 465;
            // Update is given the same object that was added, with only Port changed from 25 to
            // 465.
            Assert.Equal(0, manager.Update(send, out msg));
            Assert.Equal(465, manager.GetModel().Port);
        }

        [Fact]
        public void ReceiverReadsBack()
        {
            string msg;
            Assert.Equal(0, new BillreceiverManager().Add(new Billreceiver { AdminID = 18, OtherEmail = "boss@j18.test", BillType = 18 }, out msg));
            // GetModel(18) must find the receiver that was added with AdminID 18 and BillType 18.
            Billreceiver receiver = new BillreceiverManager().GetModel(18);
            Assert.Equal("boss@j18.test", receiver.OtherEmail);
            Assert.Equal(18, receiver.AdminID);
        }
    }
}
