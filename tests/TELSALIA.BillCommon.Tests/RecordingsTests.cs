/*
 * Round-trips recording-related records through their managers and the data-access factory:
 * recording logs and CDRs, local and remote storage settings, recording and output integrations,
 * and voicemail. Each test uses its own marker values, and several also check that an update
 * changes only the targeted row.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Recordings, their storage, the recording and output integrations, voicemail.</summary>
    [Collection("db")]
    public class RecordingsTests
    {
        [Fact]
        public void RecordlogAndRecordCdrRoundTrip()
        {
            string s;
            RecordlogManager logs = new RecordlogManager();
            // This Add returns the new ID, so success is id > 0.
            int id = logs.Add(new Recordlog { CallRecordID = 2401, SavePath = "/rec/24", FileName = "j24.mp3", RecordText = "hi" }, out s);
            Assert.True(id > 0, s);
            Assert.Equal(new[] { "j24.mp3", "hi" }, new[] { logs.GetModel(id).FileName, logs.GetModel(id).RecordText });
            Assert.Equal("hi", logs.GetModelList("CallRecordID=2401")[0].RecordText);
            // Update takes the ID as a string plus the new recording text, and returns the
            // affected row count, 1 here.
            Assert.Equal(1, logs.Update(id.ToString(), "你好"));
            Assert.Equal("你好", logs.GetModel(id).RecordText);

            RecordCDRManager cdrs = new RecordCDRManager();
            DateTime start = new DateTime(2024, 2, 4, 9, 0, 0);
            // ADD returns a positive value on success. The end time is one minute after the start,
            // matching CallDuration 60.
            Assert.True(cdrs.ADD(new RecordCDRInfo { CallNumber = "13800002424", ExtensionNum = "2424", StartTime = start, EndTime = start.AddMinutes(1), CallDuration = 60, RecordingPath = "/rec/24.wav" }, out s) > 0, s);
            RecordCDRInfo cdr = cdrs.GetModeListCDR("ExtensionNum='2424'")[0];
            Assert.Equal("13800002424", cdr.CallNumber);
            Assert.Equal(start, cdr.StartTime);
        }

        [Fact]
        public void StorageSettingsRoundTrip()
        {
            string s;
            // The model's properties end in 1, but the table columns read below have no suffix,
            // for example StorageHardDisk and HardDiskDelete.
            Assert.True(new LocalStorageManmager().ADD(new LocalStorage { StorageHardDisk1 = "J24:", DateDelete1 = 30, HardDiskDelete1 = 90, StorageStatus1 = 1, DefaultPath1 = "/rec" }, out s) == 0, s);
            DataRow local = new LocalStorageManmager().Select("StorageHardDisk='J24:'").Rows[0];
            Assert.Equal(90, Convert.ToInt32(local["HardDiskDelete"]));

            RemotelyStorageManager remote = new RemotelyStorageManager();
            // UploadTime is given as a full DateTime, but the stored value comes back as a
            // TimeSpan of 3:30:00, so only the time of day is kept.
            Assert.True(remote.add(new RemotelyStorage { ConnectionType = "FTP", ServerAddress = "127.0.24.1", StoragePath = "/j24", Port = 21, UserName = "u", PassWord = "p", SynMode = "1", UploadCycle = 2, UploadTime = new DateTime(2024, 1, 1, 3, 30, 0) }, out s) == 0, s);
            DataRow row = remote.Select("ServerAddress='127.0.24.1'").Rows[0];
            Assert.Equal("/j24", row["StoragePath"]);
            Assert.Equal(new TimeSpan(3, 30, 0), row["UploadTime"]);
        }

        [Fact]
        public void IntegrationsAndVoicemailRoundTrip()
        {
            string s;
            RecordintegrationManager rec = new RecordintegrationManager();
            // DataBaseType is a numeric code and Port an integer. Success is a return value of 0.
            Assert.True(rec.Add(new Recordintegration { BrandName = "J24PBX", DataBaseType = 2, Port = 3306, TableNameField = "cdr", IsStart = 1 }, out s) == 0, s);
            Recordintegration ri = rec.GetModelList("BrandName='J24PBX'")[0];
            Assert.Equal("cdr", ri.TableNameField);
            Assert.Equal(3306, ri.Port);

            // The as-cast yields null if the factory's object does not implement the interface.
            IOutputintegrationService output = FactoryClass.CreateDataAccess("OutputintegrationService") as IOutputintegrationService;
            Assert.True(output.Add(new Outputintegration { OutputPath = "/out/j24", RecordRemoteIP = "127.0.24.2", Port = 2424, State = 1 }, out s) == 0, s);
            DataRow o = output.GetDataTable("RecordRemoteIP='127.0.24.2'").Rows[0];
            Assert.Equal(2424, Convert.ToInt32(o["Port"]));
            Outputintegration first = output.GetModel(Convert.ToInt32(o["OutputIntegrationID"]));
            Assert.Equal(2424, first.Port);
            // A second row is added before the update, so the check can show that Update changes
            // only the row with first's ID: that row becomes 2426 while the other stays 2525.
            Assert.True(output.Add(new Outputintegration { OutputPath = "/out/j24b", RecordRemoteIP = "127.0.24.3", Port = 2525, State = 1 }, out s) == 0, s);
            first.Port = 2426;
            Assert.True(output.Update(first, out s) == 0, s);
            Assert.Equal(2525, Convert.ToInt32(output.GetDataTable("RecordRemoteIP='127.0.24.3'").Rows[0]["Port"]));
            Assert.Equal(2426, output.GetModel(first.OutputIntegrationID).Port);

            VoicemailManager mail = new VoicemailManager();
            DateTime when = new DateTime(2024, 2, 4, 10, 0, 0);
            Assert.True(mail.Add(new Voicemail { VoiceDate = when, CallNumber = "2400", ExtensionNum = "2425", EmployeeName = "Room 2425", ReservedFile = "/vm/2425.wav", ListenStatus = "0" }, out s) == 0, s);
            Voicemail vm = mail.GetModelList("ExtensionNum='2425'")[0];
            Assert.Equal(when, vm.VoiceDate);
            Assert.Equal("/vm/2425.wav", vm.ReservedFile);
            // Update takes the whole model and matches the row by the ID it carries.
            vm.ReservedFile = "/vm/2425b.wav";
            Assert.True(mail.Update(vm, out s) == 0, s);
            Assert.Equal("/vm/2425b.wav", mail.GetModelList("ExtensionNum='2425'")[0].ReservedFile);
        }
    }
}
