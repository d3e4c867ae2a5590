/*
 * Departments are tested through DepartmentManager: a parent and a child are added, then read
 * back, browsed to the next and previous row, paged, renamed and deleted. All the rows are named
 * J5 so that one where-clause selects them.
 */
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Departments through DepartmentManager.</summary>
    [Collection("db")]
    public class DepartmentTests
    {
        [Fact]
        public void AddReadBackBrowseAndPage()
        {
            DepartmentManager mgr = new DepartmentManager();
            string err;
            // Add_GetID returns the new ID, while Add below returns 0 as a status.
            int parent = mgr.Add_GetID(new Department { DepartmentName = "J5总部" }, out err);
            Assert.True(parent > 0, err);
            Assert.Equal(0, mgr.Add(new Department { DepartmentName = "J5销售部", ParentDepartmentID = parent, MonthChargeLimit = 100m }, out err));

            List<Department> kids = mgr.GetModelList("ParentDepartmentID=" + parent);
            Department child = Assert.Single(kids);
            Assert.Equal("J5销售部", child.DepartmentName);
            Assert.Equal(100m, child.MonthChargeLimit);
            Assert.Equal("J5总部", mgr.GetModel(parent).DepartmentName);

            string where = "DepartmentName like 'J5%'";
            // Within the where-clause the next row after the parent is the child, and the previous
            // row before the child is the parent.
            Assert.Equal(child.DepartmentID.ToString(), mgr.GetNextDataDepartmentID(parent.ToString(), where, "", Enums.UpDownType.Next));
            Assert.Equal(parent.ToString(), mgr.GetPrevDataDepartmentID(child.DepartmentID.ToString(), where, "", Enums.UpDownType.Prev));
            Assert.Equal(2, mgr.SelectCount(where));
            // Page 2 of size 1 is the child, and its ParentDepartmentName is filled from the
            // parent row.
            Assert.Equal("J5总部", mgr.PageSelect(2, 1, where).Rows[0]["ParentDepartmentName"]);

            child.DepartmentName = "J5市场部";
            Assert.Equal(0, mgr.Update(child, out err));
            Assert.Equal("J5市场部", mgr.GetModel(child.DepartmentID).DepartmentName);
            // Delete takes a where-clause, so this one removes both J5 departments.
            Assert.Equal(0, mgr.Delete(where, out err));
            Assert.Empty(mgr.GetModelList(where));
        }
    }
}
