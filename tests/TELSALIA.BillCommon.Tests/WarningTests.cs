/*
 * Adds a warning setting for warning type 19, a receiver for that type and a mail sending setting
 * through their managers, then reads each back and compares the fields it set. The receiver is
 * found by a filter string, then fetched again by its ID.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Warning settings, receivers and the mail sending setting.</summary>
    [Collection("db")]
    public class WarningTests
    {
        [Fact]
        public void WarningSettingsRoundTrip()
        {
            string msg;
            WarninginfoManager info = new WarninginfoManager();
            // An Add result of 0 is taken as success; msg is reused by every Add and never
            // checked.
            Assert.Equal(0, info.Add(new Warninginfo { WarningType = 19, IsStart = 1, WarningDuration = 600, Subject = "J19 subject", Content = "J19 content",
                TakeEffectDay = "1,2,3", TakeEffectStartTime = new DateTime(2024, 1, 1, 8, 0, 0) }, out msg));
            Warninginfo got = info.GetModel(19);
            // TakeEffectEndTime was never set on the added model, so null is expected back.
            Assert.Equal(new object[] { 1, 600, "J19 subject", "1,2,3", (DateTime?)new DateTime(2024, 1, 1, 8, 0, 0), null },
                new object[] { got.IsStart, got.WarningDuration, got.Subject, got.TakeEffectDay, got.TakeEffectStartTime, got.TakeEffectEndTime });

            WarningreceiverManager receivers = new WarningreceiverManager();
            Assert.Equal(0, receivers.Add(new Warningreceiver { WarningType = 19, OtherEmail = "j19@example.com" }, out msg));
            // Takes the first row matching the filter, so this needs the Add above to have stored
            // at least one type 19 receiver.
            Warningreceiver receiver = receivers.GetModelList("WarningType=19")[0];
            Assert.Equal("j19@example.com", receivers.GetModel(receiver.WarningReceiverID).OtherEmail);
            // AdminID was left unset, so the stored receiver should carry none.
            Assert.Null(receiver.AdminID);

            WarningsendsetManager sendset = new WarningsendsetManager();
            Assert.Equal(0, sendset.Add(new Warningsendset { ServerAddress = "smtp.j19", Port = 25, UserName = "j19", ProxyPort = 1080 }, out msg));
            // GetModel takes no key, so the test expects it to return the sending setting just
            // added.
            Warningsendset set = sendset.GetModel();
            Assert.Equal(new object[] { "smtp.j19", 25, "j19", 1080 }, new object[] { set.ServerAddress, set.Port, set.UserName, set.ProxyPort });
        }
    }
}
