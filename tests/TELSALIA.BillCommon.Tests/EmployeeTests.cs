/*
 * An employee is added, found by extension, renamed with a new extension, and deleted through
 * EmployeeManager, and each step is checked by reading back from the table.
 */
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Employees through EmployeeManager.</summary>
    [Collection("db")]
    public class EmployeeTests
    {
        [Fact]
        public void AddFindByExtensionUpdateDelete()
        {
            EmployeeManager mgr = new EmployeeManager();
            string err;
            Assert.Equal(0, mgr.Add(new Employee { DepartmentID = 6, ExtensionNum = "6601", EmployeeNumber = "J6-1", EmployeeName = "张三", IsRecording = "1" }, out err));
            // The lookup is by extension number, not by EmployeeID.
            Assert.True(mgr.ExistByExtensionNum("6601"));

            Employee e = Assert.Single(mgr.GetModelList("ExtensionNum='6601'"));
            Assert.Equal("张三", e.EmployeeName);
            Assert.Equal(6, e.DepartmentID);
            Assert.Equal("J6-1", mgr.GetModel(e.EmployeeID).EmployeeNumber);

            e.EmployeeName = "李四";
            e.ExtensionNum = "6602";
            // Update writes the new extension, so the old extension 6601 no longer matches any
            // row.
            Assert.Equal(0, mgr.Update(e, out err));
            Assert.Empty(mgr.GetModelList("ExtensionNum='6601'"));
            Assert.Equal("李四", Assert.Single(mgr.GetModelList("ExtensionNum='6602'")).EmployeeName);

            // Delete takes a where-clause, and Exists checks by ID that the row is gone.
            Assert.Equal(0, mgr.Delete("EmployeeID=" + e.EmployeeID, out err));
            Assert.False(mgr.Exists(e.EmployeeID));
        }
    }
}
