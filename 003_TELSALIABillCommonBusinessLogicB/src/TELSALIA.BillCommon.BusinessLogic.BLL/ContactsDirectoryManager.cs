/*
 * Reads and writes contact directories through the data service and rebuilds a directory's full
 * path from a flat list of nodes linked by ParentContactsDirectoryID. GetModelList turns a
 * DataTable into ContactsDirectory objects. GetContactsDirectorys then finds the chosen node,
 * walks up its ancestors through the recursive GetContactsDirectory, and returns the names root
 * first, joined by '@'. This is the same '@'-separated path form that
 * ContactsListManager.InsertModel splits and builds.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Collections.Generic;
using System.Text;
using System;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class ContactsDirectoryManager
    {
        /// <summary>
        /// Built by the factory when the manager is constructed. A returned object that does not
        /// implement IContactsDirectoryService makes the cast throw InvalidCastException.
        /// </summary>
        private readonly IContactsDirectoryService dal = (IContactsDirectoryService)FactoryClass.CreateDataAccess("ContactsDirectoryService");
        public ContactsDirectoryManager()
        { }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsDirectory model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 增加一条数据 返回自增加ID
        /// </summary>
        public int Add_GetID(ContactsDirectory model, out string strReturn)
        {
            // ContactsListManager.InsertModel treats a result above 0 from this call as the new
            // directory's ID and anything else as a failure.
            return dal.Add_GetID(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ContactsDirectory model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }


        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }

        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 将table转换成列表
        /// </summary>
        public List<ContactsDirectory> GetModelList(DataTable dt)
        {
            List<ContactsDirectory> modelList = new List<ContactsDirectory>();
            // A null table yields an empty list instead of an exception, and an empty table does
            // too.
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    ContactsDirectory model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new ContactsDirectory();
                        // A blank ID cell leaves the model default; other text must parse as an
                        // int or int.Parse throws FormatException.
                        if (dt.Rows[n]["ContactsDirectoryID"].ToString() != "")
                        {
                            model.ContactsDirectoryID = int.Parse(dt.Rows[n]["ContactsDirectoryID"].ToString());
                        }
                        model.ContactsDirectoryName = dt.Rows[n]["ContactsDirectoryName"].ToString();
                        // DataRow gives DBNull rather than null for an absent value, and DBNull's
                        // text is empty. So a top-level row with no parent leaves
                        // ParentContactsDirectoryID at the model's default.
                        if (dt.Rows[n]["ParentContactsDirectoryID"] != null && dt.Rows[n]["ParentContactsDirectoryID"].ToString() != "")
                        {
                            model.ParentContactsDirectoryID = int.Parse(dt.Rows[n]["ParentContactsDirectoryID"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion  BasicMethod

        public string GetContactsDirectorys(List<ContactsDirectory> ContactsDirectorys, int ContactsDirectoryID)
        {
            try
            {
                // Example: for nodes 1 "Root" (parent 0), 2 "Mid" (parent 1) and 3 "Leaf" (parent
                // 2), asking for ID 3 builds "@Leaf@Mid@Root" here. The reversal below turns that
                // into "Root@Mid@Leaf".
                StringBuilder strListSec = new StringBuilder();
                ContactsDirectory cs = ContactsDirectorys.Find(d => d.ContactsDirectoryID == ContactsDirectoryID);
                // An ID not in the list leaves strListSec empty, and the method returns an empty
                // string.
                if (cs != null)
                {
                    strListSec.AppendFormat("@{0}", cs.ContactsDirectoryName);
                    GetContactsDirectory(ContactsDirectorys, cs.ParentContactsDirectoryID, strListSec);
                }
                StringBuilder strListSec2 = new StringBuilder();
                if (strListSec.Length > 0)
                {
                    // Drop the leading '@' so Split yields no empty first element, then append the
                    // segments in reverse so the root comes first.
                    strListSec.Remove(0, 1);
                    string[] strdata = strListSec.ToString().Split('@');
                    for (int i = strdata.Length - 1; i >= 0; i--)
                    {
                        strListSec2.AppendFormat("@{0}", strdata[i]);
                    }
                    if (strListSec2.Length > 0)
                    {
                        // Strip the leading '@' added by the reversed appends.
                        strListSec2.Remove(0, 1);
                    }
                }
                return strListSec2.ToString();
            }
            catch (Exception)
            {
                // Any exception, such as from a null list, is swallowed and reported as an empty
                // path.
                return "";
            }
        }
        /// <summary>
        /// Appends each ancestor's name, nearest first, and stops at the first parent ID not found
        /// in the list, such as 0 for a top-level node. The parent links must not form a cycle, or
        /// the recursion never ends.
        /// </summary>
        private void GetContactsDirectory(List<ContactsDirectory> ContactsDirectorys, int ParentContactsDirectoryID, StringBuilder sbContactsDirectoryName)
        {
            ContactsDirectory cs = ContactsDirectorys.Find(d => d.ContactsDirectoryID == ParentContactsDirectoryID);
            if (cs != null)
            {
                sbContactsDirectoryName.AppendFormat("@{0}", cs.ContactsDirectoryName);
                GetContactsDirectory(ContactsDirectorys, cs.ParentContactsDirectoryID, sbContactsDirectoryName);
            }
        }
    }
}
