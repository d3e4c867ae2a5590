/*
 * Hotel services are written and read back: wake-up records, wake cache records, the blacklist and
 * the WeChat company settings. The WeChat part also shows that the cached model is returned
 * unchanged after a delete.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Hotel services: wake-up calls, the blacklist, the WeChat integration.</summary>
    [Collection("db")]
    public class HotelServicesTests
    {
        [Fact]
        public void WakeRecordAndWakeCacheRoundTrip()
        {
            string s;
            DateTime when = new DateTime(2024, 2, 7, 6, 30, 0);
            WakeRecordManager wakes = new WakeRecordManager();
            // Add returns 0 on success, and s is shown as the message if it does not.
            Assert.True(wakes.Add(new WakeRecord { ExtensionNum = "2701", EmployeeName = "Room 2701", WakeDate = when, WakeResult = "waiting" }, out s) == 0, s);
            WakeRecord wake = wakes.GetModels("ExtensionNum='2701'")[0];
            Assert.Equal(when, wake.WakeDate);
            Assert.Equal("Room 2701", wakes.GetModel(wake.WakeRecordID).EmployeeName);

            WakeCacheRecordManager cache = new WakeCacheRecordManager();
            Assert.True(cache.Add(new WakeCacheRecord { ExtensionNum = "2702", WakeNum = 1, WakeDate = when, WakeState = 0 }, out s) == 0, s);
            Assert.True(cache.Add(new WakeCacheRecord { ExtensionNum = "2702", WakeNum = 2, WakeDate = when.AddMinutes(5), WakeState = 1 }, out s) == 0, s);
            // Two cache records share extension 2702, and the where-clause lookup must return the
            // second one (WakeNum 2, five minutes later).
            WakeCacheRecord last = cache.GetModel("ExtensionNum='2702'");
            Assert.Equal(2, last.WakeNum);
            Assert.Equal(when.AddMinutes(5), last.WakeDate);
        }

        [Fact]
        public void BlacklistAndWeiXinRoundTrip()
        {
            string s;
            BlacklistInfoManager blacklist = new BlacklistInfoManager();
            Assert.True(blacklist.Add(new BlacklistInfo { CallNumber = "4000002727", Remark = "spam" }, out s) == 0, s);
            Assert.Equal("spam", blacklist.GetDataTable("CallNumber='4000002727'").Rows[0]["Remark"]);

            WeiXinIntegrationManager weixin = new WeiXinIntegrationManager();
            // The return value of Add is not checked, and success is judged by the empty message.
            weixin.Add(new WeiXinIntegration { CompanyID = 2727, CompanyName = "Hotel 27", IsStart = 1, IsMissCall = 1 }, out s);
            Assert.Equal("", s);
            // Exists takes the company ID as a string.
            Assert.True(weixin.Exists("2727"));
            Assert.False(weixin.Exists("2728"));
            WeiXinIntegration model = weixin.GetModelByCache();
            Assert.Equal("Hotel 27", model.CompanyName);
            Assert.Equal(1, model.IsMissCall);
            weixin.Delete("CompanyID=2727", out s);
            // After the delete GetModelByCache still returns the same object, so it serves the
            // cached model instead of reading the table again.
            Assert.Same(model, weixin.GetModelByCache());
        }
    }
}
