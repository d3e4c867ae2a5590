/*
 * Drives a contact import from an in-memory sheet and checks the stored result. Each row's
 * directory path is split on "@" into a parent and a child directory, which are linked by parent
 * ID. The contact is given upper-case pinyin initials of its name, department and job title. A
 * second import with the same path must reuse the directories already stored.
 */
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Contacts imported from a sheet into their directories, with pinyin initials of both GB2312 levels.</summary>
    [Collection("db")]
    public class ContactsTests
    {
        /// <summary>
        /// The three rows cover a two-level directory path, a single level and an empty cell;
        /// InsertModel returns 0 and one rows entry per sheet row.
        /// </summary>
        [Fact]
        public void ImportMakesDirectoriesAndContactsWithInitials()
        {
            // Columns added by name alone have type string, so the phone numbers stay text and
            // keep every digit.
            DataTable sheet = new DataTable();
            foreach (string column in new[] { "目录名称", "联系人姓名", "部门名称", "职务名称", "移动电话" })
                sheet.Columns.Add(column);
            sheet.Rows.Add("J26总公司@销售部", "张三", "销售部", "经理", "13900002626");
            sheet.Rows.Add("J26总公司", "李昊", "", "", "13900002627");
            sheet.Rows.Add("", "王五", "", "", "13900002628");

            Dictionary<DataRow, Dictionary<string, string>> rows;
            ContactsListManager contacts = new ContactsListManager();
            Assert.Equal(0, contacts.InsertModel(sheet, "j26", out rows));
            Assert.Equal(3, rows.Count);

            ContactsDirectoryManager directories = new ContactsDirectoryManager();
            // A top-level directory has ParentContactsDirectoryID 0, and the part after "@"
            // becomes its child, found here by the parent's ID.
            ContactsDirectory top = directories.GetModelList(directories.GetDataTable("ContactsDirectoryName='J26总公司'"))[0];
            ContactsDirectory sales = directories.GetModelList(directories.GetDataTable("ParentContactsDirectoryID=" + top.ContactsDirectoryID))[0];
            Assert.Equal(0, top.ParentContactsDirectoryID);
            Assert.Equal("销售部", sales.ContactsDirectoryName);

            ContactsList zhang = contacts.GetModel("UserName='j26' and MobilePhone='13900002626'");
            Assert.Equal("张三", zhang.ContactName);
            Assert.Equal("ZS", zhang.ContactPinYin);
            Assert.Equal("XSB", zhang.DepartmentPinYin);
            Assert.Equal("JL", zhang.JobTitlePinYin);
            Assert.Equal(sales.ContactsDirectoryID, zhang.ContactsDirectoryID);
            ContactsList li = contacts.GetModel("UserName='j26' and MobilePhone='13900002627'");
            Assert.Equal("LH", li.ContactPinYin);   // 昊: GB2312 second level
            Assert.Equal(top.ContactsDirectoryID, li.ContactsDirectoryID);
            // An empty directory cell leaves the contact at directory 0 and creates no directory
            // with an empty name.
            Assert.Equal(0, contacts.GetModel("UserName='j26' and MobilePhone='13900002628'").ContactsDirectoryID);
            Assert.Equal(0, directories.GetDataTable("ContactsDirectoryName=''").Rows.Count);

            // a later import finds the directories made before and makes none again
            sheet.Rows.Clear();
            sheet.Rows.Add("J26总公司@销售部", "赵六", "", "", "13900002629");
            Assert.Equal(0, contacts.InsertModel(sheet, "j26", out rows));
            // Single fails if the second import created another top directory with the same name.
            Assert.Single(directories.GetDataTable("ContactsDirectoryName='J26总公司'").Rows);
            Assert.Equal(sales.ContactsDirectoryID, contacts.GetModel("UserName='j26' and MobilePhone='13900002629'").ContactsDirectoryID);
        }
    }
}
