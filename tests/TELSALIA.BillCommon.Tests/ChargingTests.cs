/*
 * A charging scheme is added together with a favourable rate and a contained area, and the test
 * checks that one list query returns the scheme with both of them attached.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>A charging scheme with its favourable rate and contained area.</summary>
    [Collection("db")]
    public class ChargingTests
    {
        [Fact]
        public void SchemeReadsBackWithFavourableAndArea()
        {
            // The area gets a fixed TelephoneAreaID so the contained-area row below can point at
            // it.
            DatabaseFixture.Exec("insert into d_telephonearea(TelephoneAreaID,AreaCode,Area,AreaName) values (9131,'0731','Hunan','Changsha13')");
            string msg;
            // Add returns the new ChargeSchemeID, which the favourable and contained-area rows
            // then use as their link.
            int id = new ChargeschemeManager().Add(new Chargescheme { OperatorID = 13, CallDirection = "去电", HeadCode = "013", TargetNum = "13",
                StartDuration = 60, StartInterval = 60, StartRate = 0.13m, AfterInterval = 6, AfterRate = 0.02m, Remark = "J13" }, out msg);
            Assert.True(id > 0, msg);
            Assert.Equal(0, new ChargefavorableManager().Add(new Chargefavorable { ChargeSchemeID = id, StartDate = new DateTime(2024, 1, 1),
                EndDate = new DateTime(2024, 2, 1), StartRate = 0.1m, AfterRate = 0.01m, FavorableType = 1 }, out msg));
            Assert.Equal(0, new ChargecontainareaManager().Add(new Chargecontainarea { ChargeSchemeID = id, TelephoneAreaID = 9131 }, out msg));

            // GetModelList fills ChargeFavorables and Area from the linked tables, not only the
            // scheme's own columns.
            Chargescheme scheme = new ChargeschemeManager().GetModelList("ChargeSchemeID=" + id)[0];
            Assert.Equal("去电", scheme.CallDirection);
            Assert.Equal(0.13m, scheme.StartRate);
            Assert.Equal("013", scheme.HeadCode);
            Assert.Equal(0.01m, scheme.ChargeFavorables[0].AfterRate);
            Assert.Equal(new DateTime(2024, 2, 1), scheme.ChargeFavorables[0].EndDate);
            Assert.Equal("Changsha13", scheme.Area);
        }
    }
}
