/*
 * Round-trips SMS records through their managers: templates, hang-up SMS send records with update
 * and delete, goodbye SMS warning logs, and sensitive words. Several managers share a pattern of
 * SelectCount, PageSelect and DataTableToList for filtered, paged reads.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>SMS templates, hang-up SMS send records, goodbye SMS warning logs and sensitive words.</summary>
    [Collection("db")]
    public class SmsTests
    {
        [Fact]
        public void SmsTemplateRoundTrip()
        {
            SmstemplateManager manager = new SmstemplateManager();
            string msg;
            // The property is spelled TemeplateName, and the filter and key below use
            // temeplateName and temeplateId as they stand. DepartmentId is a comma-separated
            // string.
            Assert.Equal(0, manager.Add(new Smstemplate { TemeplateName = "J21 template", DepartmentId = "1,2", CallInMsg = 1, MsgSendType = 2, SignName = "Telsalia", MsgContent = "Thanks for calling", MsgWordsCount = 18 }, out msg));
            Smstemplate got = manager.GetModel(manager.GetModelList("temeplateName='J21 template'")[0].temeplateId);
            Assert.Equal(new object[] { "1,2", 1, 2, "Telsalia", "Thanks for calling", 18 }, new object[] { got.DepartmentId, got.CallInMsg, got.MsgSendType, got.SignName, got.MsgContent, got.MsgWordsCount });
        }

        [Fact]
        public void HangUpSmsSendRecordAddUpdateDelete()
        {
            HangUpSmsSendRecordManager manager = new HangUpSmsSendRecordManager();
            string msg;
            // SendDate and SendTime are stored as strings, not as a DateTime.
            Assert.Equal(0, manager.Add(new HangUpSmsSendRecord { SendDate = "2024-02-21", SendTime = "10:15:00", ReceiveNumber = "13900021021", MsgContent = "Goodbye", MsgCount = 1, CallDirection = "1" }, out msg));
            Assert.Equal(1, manager.SelectCount("ReceiveNumber='13900021021'"));
            // PageSelect(1, 10, filter) returns the first page of up to 10 rows as a table, which
            // DataTableToList turns into models.
            HangUpSmsSendRecord row = manager.DataTableToList(manager.PageSelect(1, 10, "ReceiveNumber='13900021021'"))[0];
            row.SendResult = 1;
            Assert.Equal(0, manager.Update(row, out msg));
            // UpdateContent writes the given text into ExamineContent for that MsgID. Its result
            // is 0 on success.
            Assert.Equal(0, manager.UpdateContent("checked", row.MsgID));
            HangUpSmsSendRecord got = manager.GetModel(row.MsgID);
            Assert.Equal(new object[] { "2024-02-21", "10:15:00", "Goodbye", 1, "checked", "1" }, new object[] { got.SendDate, got.SendTime, got.MsgContent, got.SendResult, got.ExamineContent, got.CallDirection });
            // Delete takes a SQL condition, not an ID. Exists confirms the row is gone.
            Assert.Equal(0, manager.Delete("MsgID=" + row.MsgID, out msg));
            Assert.False(manager.Exists(row.MsgID));
        }

        [Fact]
        public void GoodbyeSmsWarningLogRoundTrip()
        {
            GoodbyeSMSWarningLogManager manager = new GoodbyeSMSWarningLogManager();
            string msg;
            DateTime sent = new DateTime(2024, 2, 21, 11, 0, 0);
            // IsSend 1 marks the warning as sent when it is stored.
            Assert.Equal(0, manager.Add(new GoodbyeSMSWarningLog { Receiver = "J21 admin", ReceiveEmail = "a@j21", SendTime = sent, SendSubject = "SMS down", IsSend = 1 }, out msg));
            Assert.Equal(1, manager.SelectCount("Receiver='J21 admin'"));
            GoodbyeSMSWarningLog got = manager.DataTableToList(manager.PageSelect(1, 10, "Receiver='J21 admin'"))[0];
            Assert.Equal(new object[] { "a@j21", sent, "SMS down", 1 }, new object[] { got.ReceiveEmail, got.SendTime, got.SendSubject, got.IsSend });
        }

        [Fact]
        public void SensitiveWordRoundTrip()
        {
            SensitiveWordsManager manager = new SensitiveWordsManager();
            string msg;
            // Add takes only the word itself. The generated ID is read back from the table's ID
            // column.
            Assert.Equal(0, manager.Add("j21word", out msg));
            DataTable table = manager.GetDataTable("Words='j21word'");
            Assert.Equal("j21word", manager.GetModel(Convert.ToInt32(table.Rows[0]["ID"])).Words);
        }
    }
}
