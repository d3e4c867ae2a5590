/*
 * Tests that a balance log and a recharge log come back after Add with their dates, amounts and
 * names. The balance log is read through models and the recharge log through a DataTable row.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Balance logs and recharge logs.</summary>
    [Collection("db")]
    public class BalanceTests
    {
        [Fact]
        public void BalanceLogReadsBack()
        {
            BalancelogManager manager = new BalancelogManager();
            string msg;
            // The amounts agree: a balance of 20 minus a charge of 1.5 leaves 18.5. The test only
            // checks that the stored values come back.
            Assert.Equal(0, manager.Add(new Balancelog { LogDate = new DateTime(2024, 5, 15, 8, 30, 0), EmployeeID = 15, DepartmentID = 3,
                CallRecordID = 1500, EmployeeNumber = "E15", DepartmentName = "Dept15", BeforeBalance = 20m, Charge = 1.5m, AfterBalance = 18.5m }, out msg));
            // The log is found by its EmployeeNumber, and its generated BalanceLogID is then used
            // as the key for GetModel.
            Balancelog log = manager.GetModelList("EmployeeNumber='E15'")[0];
            Assert.Equal(new DateTime(2024, 5, 15, 8, 30, 0), log.LogDate);
            Assert.Equal(1500, log.CallRecordID);
            Assert.Equal(1.5m, log.Charge);
            Assert.Equal(18.5m, log.AfterBalance);
            Assert.Equal("Dept15", manager.GetModel(log.BalanceLogID).DepartmentName);
        }

        [Fact]
        public void RechargeLogReadsBack()
        {
            RechargeLogManager manager = new RechargeLogManager();
            string msg;
            Assert.Equal(0, manager.Add(new RechargeLog { EmployeeID = 15, DepartmentID = 3, ExtensionNum = "8015", EmployeeNumber = "R15",
                EmployeeName = "Li", RechargeDate = new DateTime(2024, 5, 16), RechargeCharge = 50m, CallCharge = 5m, BalanceCharge = 45m,
                RechargeUser = "admin", ReservedFile = "" }, out msg));
            DataRow row = manager.GetDataTable("EmployeeNumber='R15'").Rows[0];
            Assert.Equal("8015", row["ExtensionNum"]);
            // Convert.ToDecimal means the column's runtime type is not relied on; 45 is the
            // recharge of 50 minus the call charge of 5.
            Assert.Equal(45m, Convert.ToDecimal(row["BalanceCharge"]));
            // RechargeDate must come back as a DateTime equal to the date that was stored, with no
            // time part.
            Assert.Equal(new DateTime(2024, 5, 16), row["RechargeDate"]);
        }
    }
}
