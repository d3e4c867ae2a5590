/*
 * Tests administrator management against the shared database. One test adds an administrator with
 * extension authorities, reads it back, updates it, narrows its authorities, pairs it with an
 * attendant phone and deletes it. The other test checks connection strings, connection tests and
 * adding a column to a table. Both are in the "db" collection, so xUnit does not run them in
 * parallel with the other tests of that collection.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Administrators through AdminManager and AdminAttendantManager.</summary>
    [Collection("db")]
    public class AdminTests
    {
        [Fact]
        public void AddWithAuthorityReadBackUpdateDelete()
        {
            // The two employees are inserted first, so the extension numbers "7001" and "7002"
            // given as authorities can be read back through AuthorityEmployeeData.
            DatabaseFixture.Exec("insert into d_employee(EmployeeID,ExtensionNum,EmployeeName) values (7001,'7001','管七'),(7002,'7002','管八')");
            AdminManager mgr = new AdminManager();
            string err;
            // Add takes the extension numbers the administrator is granted as well as the model,
            // and 0 is the expected result.
            Assert.Equal(0, mgr.Add(new Admin { UserName = "j7op", TrueName = "话务员", PassWord = "pw7", FunctionAuthority = "1,2" }, new List<string> { "7001" }, out err));
            Assert.True(mgr.ExistsUserName("j7op"));

            Admin admin = mgr.GetModel("UserName='j7op'");
            Assert.Equal("话务员", admin.TrueName);
            Assert.Equal("7001", admin.AuthorityEmployeeData.Rows[0]["ExtensionNum"].ToString());
            Assert.Equal(1, mgr.SelectCount("UserName='j7op'"));

            admin.TrueName = "值班员";
            // Update replaces the authority list with two extensions, so GetDataTableAuthority
            // then has two rows for this administrator.
            Assert.Equal(0, mgr.Update(admin, new List<string> { "7001", "7002" }, out err));
            Assert.Equal("值班员", mgr.GetModel(admin.AdminID).TrueName);
            Assert.Equal(2, mgr.GetDataTableAuthority("AdminID=" + admin.AdminID).Rows.Count);
            // Updates sets the traffic authority to "市话" and leaves only extension 7002, so one
            // authority row remains.
            Assert.True(mgr.Updates("3", "市话", admin.AdminID.ToString(), new List<string> { "7002" }));
            Assert.Equal("市话", Assert.Single(mgr.GetModelList("AdminID=" + admin.AdminID)).TelephoneTrafficAuthority);
            Assert.Single(mgr.GetDataTableAuthority("AdminID=" + admin.AdminID).Rows);

            AdminAttendantManager attendants = new AdminAttendantManager();
            Assert.Equal(0, attendants.Add(new AdminAttendant { AdminID = admin.AdminID, PhoneNum = "8001", PhoneIP = "10.0.0.8", CallMode = "SIP" }, out err));
            Assert.Equal(0, attendants.Update_Three(admin.AdminID, "备注", out err));
            DataRow row = attendants.GetDataTable("AdminID=" + admin.AdminID).Rows[0];
            Assert.Equal("8001", row["PhoneNum"]);
            Assert.Equal("备注", row["ReservedFile"]);
            Assert.Equal(0, attendants.Delete("AdminID=" + admin.AdminID, out err));

            // Authorities are deleted before the administrator row, and Exists then confirms that
            // the row is gone.
            Assert.Equal(0, mgr.DeleteAuthority("AdminID=" + admin.AdminID, out err));
            Assert.Equal(0, mgr.Delete("AdminID=" + admin.AdminID, out err));
            Assert.False(mgr.Exists(admin.AdminID));
        }

        [Fact]
        public void ConnectionTestAndAlterTable()
        {
            AdminManager mgr = new AdminManager();
            string db = ConfigurationManager.AppSettings["DataBaseName"];
            // GetConnString must include the configured database name in the form database=<name>.
            Assert.Contains("database=" + db, mgr.GetConnString("MySqlData", "127.0.0.1", db, "telsalia", "telsalia", "3306"));
            Assert.True(mgr.ConnectionTest("127.0.0.1", db, "telsalia", "telsalia", "3306"));
            // With a wrong password, the overload that takes a provider name must return false
            // rather than throw.
            Assert.False(mgr.ConnectionTest("MySQL", "127.0.0.1", db, "telsalia", "wrong", "3306"));

            DatabaseFixture.Exec("create table j7_scratch (id int)");
            string err;
            // AlterTable adds a Note column, and the insert that names Note proves the column
            // exists before the scratch table is dropped.
            Assert.Equal(0, mgr.AlterTable("j7_scratch", "Note", out err));
            DatabaseFixture.Exec("insert into j7_scratch(id,Note) values (1,'ok'); drop table j7_scratch");
            // On a missing table, AlterTable returns a non-zero result and passes the database's
            // error text back through err.
            Assert.NotEqual(0, mgr.AlterTable("j7_no_such_table", "Note", out err));
            Assert.Contains("doesn't exist", err);
        }
    }
}
