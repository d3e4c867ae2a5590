/*
 * Each bill-setting kind is written through its manager and read back, and the tests check that
 * the stored fields come out unchanged. Both tests belong to the "db" collection, so they share
 * one database with the other test classes.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Bill settings: bill info and types, filters, software, subfield, print and application settings.</summary>
    [Collection("db")]
    public class BillSettingTests
    {
        [Fact]
        public void SettingsReadBack()
        {
            string msg;
            // The return value of Add is not checked here, so only the read-back below shows that
            // the write took effect.
            new BillinfoManager().Add(new Billinfo { BillType = 17, IsStart = 1, IsAdminReceive = 1, Subject = "Bill 17", Content = "monthly", IsSendAffix = 1 }, out msg);
            // The argument 17 is the same value given as BillType to Add above.
            Billinfo info = new BillinfoManager().GetModel(17);
            Assert.Equal("Bill 17", info.Subject);
            Assert.Equal("monthly", info.Content);

            Assert.Equal(0, new BilltypeManager().Add(new Billtype { LocalCalls = 1, InternalLong = 1, IPLong = 1, BillType = 2, LocalCallIn = 1 }, out msg));
            // GetModel takes no filter, so these asserts hold only if the row it returns is the
            // one just added.
            Billtype type = new BilltypeManager().GetModel();
            Assert.Equal(2, type.BillType);
            Assert.Equal(1, type.LocalCallIn);

            // Like the other settings Adds, Add returns 0 on success and leaves any error text in
            // msg.
            Assert.Equal(0, new SoftsetManager().Add(new Softset { LoginName = "admin17" }, out msg));
            Assert.Equal("admin17", new SoftsetManager().GetModel().LoginName);

            Assert.Equal(0, new PrintsettingManager().Add(new Printsetting { HeaderContent = "Head17", HeaderFontfamily = "SimSun", HeaderFontsize = 12,
                FooterContent = "Foot17", FooterFontsize = 9 }, out msg));
            // This GetModel also has no filter and must return the print setting just written.
            Printsetting print = new PrintsettingManager().GetModel();
            Assert.Equal("Foot17", print.FooterContent);
            Assert.Equal(12, print.HeaderFontsize);

            Assert.Equal(0, new SubfieldSetManager().Add(new SubfieldSet { SubfieldName = "Branch17", IPAddress = "10.0.0.17", Port = 3306, DatabaseName = "bill17" }, out msg));
            // GetModel takes a raw SQL where-clause, so the quotes around the name are part of the
            // SQL.
            Assert.Equal("10.0.0.17", new SubfieldSetManager().GetModel("SubfieldName='Branch17'").IPAddress);

            Assert.Equal(0, new AppConfigManager().Add(new AppConfig { ItemKey = "J17Key", ItemValue = "J17Value" }, out msg));
            // For AppConfig, GetModel looks up the key and returns the value string, not a model
            // object.
            Assert.Equal("J17Value", new AppConfigManager().GetModel("J17Key"));
        }

        [Fact]
        public void FiltersReadBack()
        {
            string msg;
            Assert.Equal(0, new BillFilterManager().Add(new BillFilter { CallDirection = "1", ExtensionNum = "8017", CallNumber = "95017", TrunkNum = "T17" }, out msg));
            // GetModelList takes a SQL where-clause, and [0] throws if the insert did not land.
            BillFilter filter = new BillFilterManager().GetModelList("ExtensionNum='8017'")[0];
            Assert.Equal("95017", filter.CallNumber);
            Assert.Equal("T17", filter.TrunkNum);
            // BillFilterID is set by the database on insert, so a positive value shows the row was
            // read back from the table.
            Assert.True(filter.BillFilterID > 0);

            NumberfilterManager numbers = new NumberfilterManager();
            Assert.Equal(0, numbers.Add(new Numberfilter { HeadNum = "17951", NumLength = 16, DelLength = 5 }, out msg));
            // The list lookup supplies the generated NumberFilterID, which the by-id GetModel then
            // uses.
            Numberfilter number = numbers.GetModelList("HeadNum='17951'")[0];
            Assert.Equal(5, numbers.GetModel(number.NumberFilterID).DelLength);
            Assert.Equal(16, number.NumLength);
        }
    }
}
