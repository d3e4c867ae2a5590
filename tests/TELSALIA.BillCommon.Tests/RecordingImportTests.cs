/*
 * Drives one pass of RecordingService's import over seeded orktape rows and checks what it
 * produces: call records, daily and area statistics, recording log rows and an MP3 made from the
 * WAV on disk. The seed data sets the local area code and the area lookups that the import uses to
 * name areas and classify traffic. Reflection calls the private ThreadAction once, so no timer or
 * thread is involved.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NAudio.Wave;
using SIPRecordingService;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.DataAccess.Database;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>One run of RecordingService's import on orktape rows and a WAV as OrkAudio writes them;
    /// an incoming call to an employee after an outgoing call from one whose WAV is missing.</summary>
    [Collection("db")]
    public class RecordingImportTests
    {
        /// <summary>
        /// Reads straight from the database with the fixture's connection string, bypassing the
        /// managers, so the assertions see exactly what the import wrote.
        /// </summary>
        private static DataTable Query(string sql)
        {
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(sql, DatabaseFixture.ConnString);
            return rs.DataTable;
        }

        [Fact]
        public void ImportMakesCallRecordsStatisticsAndMp3()
        {
            // The five orktape rows are as follows. An outgoing call from 97001 to a 0571 number
            // has no WAV on disk. An incoming call from a mobile to 6999 has no matching employee.
            // A direction-3 row goes to 025111. An outgoing call from 97001 goes to a 025 number.
            // An incoming call to 97002 has a WAV.
            DatabaseFixture.Exec("insert into d_department(DepartmentID,DepartmentName) values (9701,'录音部');"
                + "insert into d_Employee(EmployeeID,DepartmentID,ExtensionNum,EmployeeName) values (97001,9701,'97001','张三'),(97002,9701,'97002','李四');"
                + "insert into d_telephonearea(AreaCode,Area,AreaName) values ('0571','浙江','杭州'),('025','江苏','南京');"
                + "insert into d_mobilarea(HeadCode,Area,AreaName,ISP) values ('1397001','浙江','杭州','移动');"
                + "insert into s_AppConfig(ItemKey,ItemValue) values ('LocalAreaNum','0571');"
                + "insert into orktape(direction,duration,`timestamp`,expiryTimestamp,filename,localParty,remoteParty) values"
                + " (1,30,'2026-12-09 10:00:00','2026-12-09 10:00:30','2026/12/09/missing.wav','97001','057187654321'),"
                + " (0,10,'2026-12-09 09:10:00','2026-12-09 09:10:10','','13970011234','6999'),"
                + " (3,10,'2026-12-09 09:20:00','2026-12-09 09:20:10','','97001','025111'),"
                + " (1,90,'2026-12-09 11:00:00','2026-12-09 11:01:30','','97001','02587654321'),"
                + " (0,65,'2026-12-09 09:00:00','2026-12-09 09:01:05','2026/12/09/in-97002.wav','13970011234','97002');");
            // The audio folder is the startup path with "SIPRecordingService" removed, plus
            // OrkAudio/Audio and the "2026/12/09" prefix taken from the orktape filename.
            string dir = Application.StartupPath.Replace("SIPRecordingService", "") + "OrkAudio/Audio/2026/12/09";
            Directory.CreateDirectory(dir);
            // Writes 8000 zero samples at 8000 Hz, 16-bit mono, which is one second of silence for
            // the import to convert.
            using (WaveFileWriter writer = new WaveFileWriter(Path.Combine(dir, "in-97002.wav"), new WaveFormat(8000, 16, 1)))
            {
                writer.WriteSamples(new short[8000], 0, 8000);
            }
            // These static area caches are cleared so the import reloads them and sees the area
            // rows seeded above.
            TelephoneareaManager.telphoneDic.Clear();
            MobilareaManager.mobileDic.Clear();

            RecordingService service = new RecordingService();
            // ThreadAction has an event-handler-like signature. It is invoked with null for both
            // arguments to run a single import pass.
            typeof(RecordingService).GetMethod("ThreadAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { null, null });

            // Ordered by CallDate, the three records are: the 09:00 call into 97002, the 10:00
            // call from 97001 to 0571, and the 11:00 call from 97001 to 025.
            DataTable calls = Query("select * from d_callrecord where EmployeeID in (97001,97002) order by CallDate");
            Assert.Equal(3, calls.Rows.Count);
            Assert.Equal("97002", calls.Rows[0]["ExtensionNum"]);
            Assert.Equal("97002", calls.Rows[0]["EmployeeID"].ToString());
            Assert.Equal("0", calls.Rows[0]["CallDirection"].ToString());
            Assert.Equal("录音部", calls.Rows[0]["DepartmentName"]);
            // The caller's number 13970011234 matches mobile prefix 1397001, which gives 杭州. The
            // 65 seconds are formatted as "00:01:05".
            Assert.Equal("杭州", calls.Rows[0]["AreaName"]);
            Assert.Equal("00:01:05", calls.Rows[0]["CallDuration"]);
            Assert.Equal("1", calls.Rows[1]["CallDirection"].ToString());
            // The 0571 number is in the configured local area, so the call is classed 市话. The 025
            // number on the next record is classed 国内长途.
            Assert.Equal("市话", CommonTrafficType(calls.Rows[1]));
            Assert.Equal("南京", calls.Rows[2]["AreaName"]);
            Assert.Equal("国内长途", CommonTrafficType(calls.Rows[2]));

            // Every row except the direction-3 one is marked 'ls' in localEntryPoint. The next
            // check shows the direction-3 row left with ''.
            Assert.Equal(0, Query("select * from orktape where localEntryPoint<>'ls' and direction<>3").Rows.Count);
            Assert.Equal(1, Query("select * from orktape where localEntryPoint='' and remoteParty='025111'").Rows.Count);
            // The row for extension 6999 has no employee, so no call record is written for it.
            Assert.Equal(0, Query("select * from d_callrecord where ExtensionNum='6999'").Rows.Count);
            DataRow day = Query("select sum(TotalCount),sum(TotalDuration),sum(LocalCount),sum(InternalCount) from m_calldayrecord where EmployeeID=97001").Rows[0];
            // For 97001 the day totals are 2 calls, 30+90=120 seconds, 1 local call and 1 internal
            // call.
            Assert.Equal("2,120,1,1", string.Join(",", day.ItemArray));
            Assert.Equal(3, Query("select * from m_areadayrecord where RecordDate like '2026-12-09%'").Rows.Count);

            // For the call that had a WAV, the log row names the converted MP3, and the MP3 file
            // exists with content.
            DataTable logs = Query("select * from d_recordlog where CallRecordID=" + calls.Rows[0]["CallRecordID"]);
            Assert.Equal("in-97002.mp3", logs.Rows[0]["FileName"]);
            Assert.True(new FileInfo(Path.Combine(dir, "in-97002.mp3")).Length > 0);
            // When the WAV is absent, the log row keeps the .wav name from orktape.
            Assert.Equal("missing.wav", Query("select FileName from d_recordlog where CallRecordID=" + calls.Rows[1]["CallRecordID"]).Rows[0][0]);
            // Removes the audio tree so later runs start without files from this one.
            Directory.Delete(Application.StartupPath.Replace("SIPRecordingService", "") + "OrkAudio", true);
        }

        private static string CommonTrafficType(DataRow row)
        {
            // Turns the stored TelephoneTrafficType code into its display text through CommMethod.
            return TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetTelephoneTrafficType_String(row["TelephoneTrafficType"].ToString());
        }
    }
}
