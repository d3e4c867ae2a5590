/*
 * Covers PBX configuration records. The first test builds a chain: a common parameter row, a
 * default PBX that points to it by PbxParamID, and a communication row that points to that PBX by
 * DefaultPbxID. Each step reads back the ID the next step needs, so the order matters. The other
 * tests write special parameters and a PBX in use together with one of its trunks.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>PBX configuration: default PBXs with their common parameters and communication, special parameters, the PBX in use and its trunks.</summary>
    [Collection("db")]
    public class PbxTests
    {
        [Fact]
        public void DefaultPbxReadsBackWithCommonParamAndCommun()
        {
            string msg;
            CommonpbxparamManager common = new CommonpbxparamManager();
            // Callin_bill is a bool on this model. Useless_rows is a string even though it holds a
            // number.
            Assert.Equal(0, common.Add(new Commonpbxparam { Target_location = "16-30", AmTag = "AM16", Callin_bill = true, Useless_rows = "3" }, out msg));
            // The generated CommonPbxParamID is only known after this read, and the PBX below
            // needs it.
            Commonpbxparam param = common.GetModelList("AmTag='AM16'")[0];
            Assert.Equal("16-30", param.Target_location);
            Assert.True(param.Callin_bill);

            DefaultpbxManager pbxs = new DefaultpbxManager();
            Assert.Equal(0, pbxs.Add(new Defaultpbx { Brand = "Brand16", Mode = "M16", PbxParamID = param.CommonPbxParamID, IsCommon = 1 }, out msg));
            // The second argument is the full list of common parameters; an empty filter returns
            // them all. The assertion on CommonPbxParam.AmTag shows that each PBX gets its
            // matching parameter object attached from that list.
            Defaultpbx pbx = pbxs.GetModelList("Brand='Brand16'", common.GetModelList(""))[0];
            Assert.Equal("M16", pbx.Mode);
            Assert.Equal("AM16", pbx.CommonPbxParam.AmTag);

            DefaultcommunManager communs = new DefaultcommunManager();
            Assert.Equal(0, communs.Add(new Defaultcommun { DefaultPbxID = pbx.DefaultPbxID, CommunName = "Serial16", CommunDll = "com.dll", CommunParam = "COM1,9600" }, out msg));
            // GetModelListByID is passed a condition on Brand, the brand of the default PBX this
            // communication row points to through DefaultPbxID.
            Defaultcommun commun = communs.GetModelListByID("Brand='Brand16'")[0];
            Assert.Equal("Serial16", commun.CommunName);
            Assert.Equal("COM1,9600", commun.CommunParam);
        }

        [Fact]
        public void SpecialParamsReadBack()
        {
            string msg;
            SpecialpbxparamManager pbxParams = new SpecialpbxparamManager();
            // PbxParam holds markup-like text and must come back unchanged.
            Assert.Equal(0, pbxParams.Add(new Specialpbxparam { Brand = "Sp16", Mode = "X", PbxParam = "<p>16</p>" }, out msg));
            Assert.Equal("<p>16</p>", pbxParams.GetModelList("Brand='Sp16'")[0].PbxParam);

            SpecialcommunparamManager communParams = new SpecialcommunparamManager();
            Assert.Equal(0, communParams.Add(new Specialcommunparam { Brand = "Sc16", Mode = "Y", CommunName = "Net16", CommunDll = "net.dll", CommunParam = "10.0.0.16:2000" }, out msg));
            Specialcommunparam p = communParams.GetModelList("Brand='Sc16'")[0];
            Assert.Equal("Net16", p.CommunName);
            // The same row is read by ID as well as by Brand filter, and CommunParam must match in
            // both.
            Assert.Equal("10.0.0.16:2000", communParams.GetModel(p.SpecialCommunParamID).CommunParam);
        }

        [Fact]
        public void UsingPbxReadsBackWithTrunk()
        {
            string msg;
            // AddUsingPbx returns the new ID, unlike the Add methods that return 0.
            int id = new UsingpbxManager().AddUsingPbx(new Usingpbx { Brand = "Use16", Mode = "Z", CommunName = "Serial", CommunDll = "c.dll", CommunParam = "COM2",
                PbxDll = "p.dll", PbxParam = "pp", PbxState = true, PBXNAME = "Front16" }, out msg);
            Assert.True(id > 0, msg);
            // A fresh manager is used for the read, so the result does not depend on the instance
            // that did the insert.
            Usingpbx pbx = new UsingpbxManager().GetModel(id);
            Assert.Equal("Front16", pbx.PBXNAME);
            Assert.True(pbx.PbxState);

            TrunkManager trunks = new TrunkManager();
            // The trunk refers to the PBX in use through UsingPbxID. FixedCallRate is stored as
            // the string "0.1".
            Assert.Equal(0, trunks.Add(new Trunk { OperatorID = 16, UsingPbxID = id, TrunkPort = "P16", TrunkNum = "T16", CallOutNum = "88001616", FixedCallRate = "0.1" }, out msg));
            Trunk trunk = trunks.GetModelList("TrunkNum='T16'")[0];
            Assert.Equal(id, trunk.UsingPbxID);
            Assert.Equal("0.1", trunk.FixedCallRate);
            Trunk back = trunks.GetModel(trunk.TrunkID);
            Assert.Equal(new object[] { "88001616", id, "0.1" }, new object[] { back.CallOutNum, back.UsingPbxID, back.FixedCallRate });
        }
    }
}
