/*
 * Tests that the backup setting and a backup note come back with the values they were added with.
 * The setting is read through the parameterless GetModel. The note is read through its ID and
 * through GetModelList, while GetDataTable shows its type and result as text.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The backup setting and the backup notes.</summary>
    [Collection("db")]
    public class BackupTests
    {
        [Fact]
        public void BackupSettingAndNoteRoundTrip()
        {
            string msg;
            DateTime at = new DateTime(2024, 2, 22, 3, 0, 0);
            BackupsetManager sets = new BackupsetManager();
            Assert.Equal(0, sets.Add(new Backupset { BackupPath = "/var/backup/j22", ExecuteInterval = 7, ExecuteTime = at, DeleteInterval = 30, IsStart = 1, UpdateDateTime = at }, out msg));
            // GetModel takes no key, so the check is on the setting row it returns.
            Backupset set = sets.GetModel();
            Assert.Equal(new object[] { "/var/backup/j22", 7, at, 30, 1 }, new object[] { set.BackupPath, set.ExecuteInterval, set.ExecuteTime, set.DeleteInterval, set.IsStart });

            BackupnoteManager notes = new BackupnoteManager();
            Assert.Equal(0, notes.Add(new Backupnote { BackupDate = at, BackupPath = "/var/backup/j22", FileName = "j22.sql", BackupType = 1, BackupContent = "all", BackupResult = 1, BackupUser = "admin" }, out msg));
            // GetObject reads the BackupNoteID of the row with this FileName, and that ID is
            // converted and used as the key for GetModel.
            Backupnote note = notes.GetModel(Convert.ToInt32(notes.GetObject("BackupNoteID", "FileName='j22.sql'")));
            Assert.Equal(new object[] { at, 1, "all", 1, "admin" }, new object[] { note.BackupDate, note.BackupType, note.BackupContent, note.BackupResult, note.BackupUser });
            DataRow shown = notes.GetDataTable("FileName='j22.sql'").Rows[0];
            // GetDataTable turns type 1 and result 1 into the display text "手动" and "成功", while
            // the model and the list keep the numbers.
            Assert.Equal(new object[] { "手动", "成功" }, new object[] { shown["BackupType"], shown["BackupResult"] });
            Backupnote listed = Assert.Single(notes.GetModelList("FileName='j22.sql'"));
            Assert.Equal(new object[] { note.BackupNoteID, 1, 1 }, new object[] { listed.BackupNoteID, listed.BackupType, listed.BackupResult });
        }
    }
}
