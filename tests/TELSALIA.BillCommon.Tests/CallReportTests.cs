/*
 * Rows are put straight into m_calldayrecord, and the call statistics reports of the calendar-day
 * service built by FactoryClass are checked against totals worked out by hand. Every report takes
 * a SQL where-clause and returns a DataTable whose columns are read by name.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The statistics reports of CalldayrecordService, reached through FactoryClass, on m_calldayrecord rows.</summary>
    [Collection("db")]
    public class CallReportTests
    {
        /// <summary>
        /// Converts the cell to decimal so counts, durations and charges compare alike whatever
        /// their database type, and it throws on a DBNull cell.
        /// </summary>
        static decimal Value(DataRow row, string column)
        {
            return Convert.ToDecimal(row[column]);
        }

        [Fact]
        public void ReportsByEmployeeDepartmentHourRankingMonthAndPeriod()
        {
            // Employee 111 has one row in May and one in June, and employee 112 has one in June,
            // all in department 11.
            DatabaseFixture.Exec("insert into m_calldayrecord(EmployeeID,ExtensionNum,EmployeeName,DepartmentName,DepartmentID,RecordDate,RecordYear,RecordMonth,"
                + "LocalCount,LocalDuration,LocalCharge,InternalCount,InternalDuration,InternalCharge,InternationalCount,InternationalDuration,InternationalCharge,TotalCount,TotalDuration,TotalCharge,Nine,Ten) values "
                + "(111,'1101','甲','J11部',11,'2023-05-10',2023,5, 2,120,0.4, 1,60,1.0, 0,0,0, 3,180,1.4, 3,0),"
                + "(111,'1101','甲','J11部',11,'2023-06-10',2023,6, 1,30,0.2, 0,0,0, 0,0,0, 1,30,0.2, 0,1),"
                + "(112,'1102','乙','J11部',11,'2023-06-11',2023,6, 4,400,0.8, 0,0,0, 1,60,5.0, 5,460,5.8, 5,0)");
            ICalldayrecordService reports = (ICalldayrecordService)FactoryClass.CreateDataAccess("CalldayrecordService");
            string dept = "DepartmentID=11";

            // The empty filter with the sort on ExtensionNum puts 1101 first and 1102 second.
            DataRow[] byEmployee = reports.GetEmployeeCallCountDataTable(dept).Select("", "ExtensionNum");
            Assert.Equal(2, byEmployee.Length);
            // Employee 111 gets 2 + 1 = 3 local calls, summed over both months.
            Assert.Equal(3, Value(byEmployee[0], "LocalCount"));
            Assert.Equal(1, Value(byEmployee[0], "InternalCount"));
            Assert.Equal(1, Value(byEmployee[1], "InternationalCount"));
            // The department total is 2 + 1 + 4 = 7 local calls.
            Assert.Equal(7, Value(reports.GetDepartmentCallCountDataTable(dept).Rows[0], "LocalCount"));

            // Employee 112 (5.8) ranks above 111, whose rows sum to 0.2 + 1.4 = 1.6 in charge and
            // 30 + 180 = 210 in duration.
            DataTable ranking = reports.GetCallChargeRanking(dept, "EmployeeID", " order by TotalCharge desc");
            Assert.Equal("112", ranking.Rows[0]["EmployeeID"].ToString());
            Assert.Equal(5.8m, Value(ranking.Rows[0], "TotalCharge"));
            Assert.Equal(1.6m, Value(ranking.Rows[1], "TotalCharge"));
            Assert.Equal(210, Value(ranking.Rows[1], "TotalDuration"));

            // The hour columns of 1101 sum to Nine = 3 + 0 and Ten = 0 + 1.
            DataRow hours = reports.GetEmployeeCallTimeDataTable("ExtensionNum='1101'").Rows[0];
            Assert.Equal(3, Value(hours, "Nine"));
            Assert.Equal(1, Value(hours, "Ten"));

            // May is 1.4, June is 0.2 + 5.8 = 6.0, and the year is 1.4 + 6.0 = 7.4.
            DataRow months = reports.GetDepartmentMonthChargeDataTable(dept + " and RecordYear=2023").Rows[0];
            Assert.Equal(1.4m, Value(months, "MayCharge"));
            Assert.Equal(6.0m, Value(months, "JunCharge"));
            Assert.Equal(7.4m, Value(months, "YearCharge"));

            // With the 市话 type only the Local columns count for June: 1 + 4 = 5 calls, 30 + 400 =
            // 430 seconds and 0.2 + 0.8 = 1.0 charge.
            DataRow june = reports.GetHuanbiCalculation(Enums.TELEPHONETRAFFICTYPE_CHINESE.市话, dept + " and RecordMonth=6").Rows[0];
            Assert.Equal(5, Value(june, "COUNTS"));
            Assert.Equal(430, Value(june, "DURATIONS"));
            Assert.Equal(1.0m, Value(june, "CHARGES"));
        }
    }
}
