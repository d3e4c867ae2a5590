/*
 * Tests administrator settings and administrator rights against the shared database. Each is
 * added, read back, changed and deleted. The settings test also renames the user through
 * Update_New.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Administrator settings and rights through AdministratorSetManager and AdministratorRightManager.</summary>
    [Collection("db")]
    public class AdministratorSettingTests
    {
        [Fact]
        public void SettingAddReadRenameDelete()
        {
            AdministratorSetManager mgr = new AdministratorSetManager();
            string err;
            Assert.Equal(0, mgr.Add(new AdministratorSet { UserName = "j8set", AdministratorName = "设置员", PassWord = "p8", QueryRight = "1,2,3" }, out err));
            AdministratorSet set = mgr.GetModel("j8set");
            Assert.Equal("设置员", set.AdministratorName);
            Assert.Equal("1,2,3", set.QueryRight);

            set.Remark = "改";
            Assert.Equal(0, mgr.Update(set, out err));
            Assert.Equal("改", Assert.Single(mgr.GetModelList("UserName='j8set'")).Remark);
            // Update_New is given the old name in OldUserName and the new name in UserName, so
            // afterwards the old name finds nothing and the new one finds the row.
            set.OldUserName = "j8set";
            set.UserName = "j8set2";
            Assert.Equal(0, mgr.Update_New(set, out err));
            Assert.Null(mgr.GetModel("j8set"));
            Assert.True(mgr.Exists(mgr.GetModel("j8set2").AdministratorID));
            Assert.Equal(0, mgr.Delete("UserName='j8set2'", out err));
            Assert.Empty(mgr.GetModelList("UserName='j8set2'"));
        }

        [Fact]
        public void RightAddReadUpdateDelete()
        {
            AdministratorRightManager mgr = new AdministratorRightManager();
            string err;
            // This Add returns the new row's ID, not 0, so success is checked as id > 0, with err
            // as the failure message.
            int id = mgr.Add(new AdministratorRight { UserName = "j8right", SubfieldID = 3 }, out err);
            Assert.True(id > 0, err);
            Assert.True(mgr.Exists("j8right", 3));
            AdministratorRight right = mgr.GetModel("j8right", 3);
            Assert.Equal(id, right.AdministratorRightID);

            // Changing SubfieldID through Update moves the right, so the pair (j8right, 3) no
            // longer exists and the only row left has 4.
            right.SubfieldID = 4;
            Assert.Equal(0, mgr.Update(right, out err));
            Assert.False(mgr.Exists("j8right", 3));
            Assert.Equal(4, Assert.Single(mgr.GetModelList("UserName='j8right'")).SubfieldID);
            // Delete's result is not asserted; the empty list afterwards is the check.
            mgr.Delete("UserName='j8right'", out err);
            Assert.Empty(mgr.GetModelList("UserName='j8right'"));
        }
    }
}
