/*
 * Imports contact rows from a DataTable into the contacts store, creating any missing directory
 * hierarchy first, and otherwise passes calls straight through to a data-access service.
 * InsertModel first builds a map from directory ID to "@"-joined path by walking the directory
 * table recursively from parent ID 0. It then creates every path segment named in the 目录名称 column
 * that is not yet in the map. Each row's recognised Chinese-named columns are then copied into a
 * ContactsList, with pinyin initials added, and stored one row at a time through dal.Add.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Collections.Generic;
using System;
using System.Text;
using NPinyin;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class ContactsListManager
    {
        /// <summary>
        /// Every data call in this class goes through this service, which the factory creates by
        /// the key "ContactsListService" and which is cast to IContactsListService.
        /// </summary>
        private readonly IContactsListService dal = (IContactsListService)FactoryClass.CreateDataAccess("ContactsListService");
        public ContactsListManager()
        { }

        /// <summary>
        /// 向数据库表插入数据
        /// </summary>
        /// <param name="dt">插入数据集合</param>
        public int InsertModel(DataTable dt, string UserName, out Dictionary<DataRow, Dictionary<string, string>> rowResult, string strC = "")
        {
            // Returns 0 when every row is added or when dt is null, and -1 at the first row whose
            // Add fails. Rows added before that failure stay added, and rowResult holds exactly
            // those rows, each with a null value.
            ContactsDirectoryManager cManager = new ContactsDirectoryManager();
            string strReturn = "";
            rowResult = new Dictionary<DataRow, Dictionary<string, string>>();

            if (dt != null)
            {
                Dictionary<int, string> dicContactsDirectory = new Dictionary<int, string>();
                // Seeds the path map from the roots, the directories whose parent ID is 0.
                // Example: A (ID 5, parent 0) with child B (ID 9, parent 5) gives {5:"A",
                // 9:"A@B"}.
                GetdicContactsDirectory(cManager.GetDataTable(""), dicContactsDirectory, 0);

                ContactsList model;
                // The directory-creation pass runs only when the import has a 目录名称 column; without
                // one, every contact gets directory ID 0.
                if (dt.Columns.Contains("目录名称"))
                {
                    string[] vs;
                    string s = "";
                    string ss = "";
                    foreach (DataRow item in dt.Rows)
                    {
                        s = "";
                        string ss2 = item["目录名称"].ToString().Trim();
                        int j = GetContactsDirectoryID(dicContactsDirectory, ss2);
                        // Nothing is created for an empty name or for a path that already exists
                        // in full.
                        if (j == 0 && ss2 != "")
                        {

                            // Walks growing prefixes of the path. For "A@B@C", ss takes the values
                            // "A", "A@B" and "A@B@C" in turn. Each missing prefix is created under
                            // the ID found for the previous prefix s. For the first segment s is
                            // "", which looks up 0 unless some entry has an empty path.
                            vs = ss2.Split('@');
                            foreach (string item2 in vs)
                            {
                                ss = "";
                                if (s == "")
                                {
                                    ss = item2;
                                }
                                else
                                {
                                    ss = s + "@" + item2;
                                }
                                j = GetContactsDirectoryID(dicContactsDirectory, ss);
                                if (j == 0)
                                {
                                    ContactsDirectory cmodel = new ContactsDirectory();
                                    cmodel.ContactsDirectoryName = item2;
                                    cmodel.ParentContactsDirectoryID = GetContactsDirectoryID(dicContactsDirectory, s);
                                    // Only a positive returned ID is recorded, so later rows and
                                    // deeper segments can find this directory without another
                                    // database call.
                                    j = cManager.Add_GetID(cmodel, out strReturn);
                                    if (j > 0)
                                    {
                                        if (!dicContactsDirectory.ContainsKey(j))
                                        {
                                            dicContactsDirectory.Add(j, ss);
                                        }
                                    }
                                }
                                // s advances even when creation failed. Deeper segments then look
                                // up an unrecorded parent path and get parent ID 0.
                                s = ss;
                            }
                        }
                    }
                }

                // Each name is converted from UTF-8 to GB2312, and GetInitials is given that same
                // encoding.
                Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
                string strscl;
                foreach (DataRow item in dt.Rows)
                {
                    // A fresh model per row. Each field below is set only when its column exists
                    // and the cell text is non-empty. DBNull.ToString() returns "", so null cells
                    // are skipped and the model's defaults remain.
                    model = new ContactsList();
                    model.UserName = UserName;

                    //目录ID
                    if (dt.Columns.Contains("目录名称"))
                    {
                        // Gives 0 when the path is empty or could not be found or created.
                        model.ContactsDirectoryID = GetContactsDirectoryID(dicContactsDirectory, item["目录名称"].ToString().Trim());
                    }
                    else
                    {
                        model.ContactsDirectoryID = 0;
                    }

                    //联系人名称
                    if (dt.Columns.Contains("联系人姓名") && item["联系人姓名"] != null && item["联系人姓名"].ToString() != "")
                    {
                        // The contact name is the only field whose initials also go through
                        // Pinyin.StrReplace.
                        model.ContactName = item["联系人姓名"].ToString();
                        strscl = Pinyin.ConvertEncoding(model.ContactName, Encoding.UTF8, gb2312);
                        model.ContactPinYin = Pinyin.GetInitials(strscl, gb2312);
                        model.ContactPinYin = Pinyin.StrReplace(model.ContactPinYin);
                    }

                    //公司名称
                    if (dt.Columns.Contains("单位名称") && item["单位名称"] != null && item["单位名称"].ToString() != "")
                    {
                        model.CompanyName = item["单位名称"].ToString();
                    }

                    //公司名称
                    if (dt.Columns.Contains("公司名称") && item["公司名称"] != null && item["公司名称"].ToString() != "")
                    {
                        // This comes after 单位名称, so when both columns are non-empty 公司名称 wins.
                        model.CompanyName = item["公司名称"].ToString();
                    }

                    //部门名称
                    if (dt.Columns.Contains("部门名称") && item["部门名称"] != null && item["部门名称"].ToString() != "")
                    {
                        model.DepartmentName = item["部门名称"].ToString();
                        // "长" is replaced by "Z" before taking initials. The same is done for job
                        // titles, but not for contact names.
                        strscl = Pinyin.ConvertEncoding(model.DepartmentName.Replace("长", "Z"), Encoding.UTF8, gb2312);
                        model.DepartmentPinYin = Pinyin.GetInitials(strscl, gb2312);
                    }

                    //科室名称
                    if (dt.Columns.Contains("科室名称") && item["科室名称"] != null && item["科室名称"].ToString() != "")
                    {
                        model.OfficesName = item["科室名称"].ToString();
                    }

                    //职务名称
                    if (dt.Columns.Contains("职务名称") && item["职务名称"] != null && item["职务名称"].ToString() != "")
                    {
                        model.JobTitle = item["职务名称"].ToString();
                        strscl = Pinyin.ConvertEncoding(model.JobTitle.Replace("长", "Z"), Encoding.UTF8, gb2312);
                        model.JobTitlePinYin = Pinyin.GetInitials(strscl, gb2312);
                    }

                    //办公电话
                    if (dt.Columns.Contains("办公电话") && item["办公电话"] != null && item["办公电话"].ToString() != "")
                    {
                        model.OfficePhone = item["办公电话"].ToString();
                    }

                    //住宅电话1
                    if (dt.Columns.Contains("住宅电话1") && item["住宅电话1"] != null && item["住宅电话1"].ToString() != "")
                    {
                        model.HomePhoneOne = item["住宅电话1"].ToString();
                    }

                    //住宅电话2
                    if (dt.Columns.Contains("住宅电话2") && item["住宅电话2"] != null && item["住宅电话2"].ToString() != "")
                    {
                        model.HomePhoneTwo = item["住宅电话2"].ToString();
                    }

                    //移动电话1
                    if (dt.Columns.Contains("移动电话1") && item["移动电话1"] != null && item["移动电话1"].ToString() != "")
                    {
                        model.MobilePhone = item["移动电话1"].ToString();
                    }

                    //移动电话
                    if (dt.Columns.Contains("移动电话") && item["移动电话"] != null && item["移动电话"].ToString() != "")
                    {
                        // This overrides 移动电话1 when both columns hold a value.
                        model.MobilePhone = item["移动电话"].ToString();
                    }

                    //移动电话2
                    if (dt.Columns.Contains("移动电话2") && item["移动电话2"] != null && item["移动电话2"].ToString() != "")
                    {
                        model.MobilePhoneTwo = item["移动电话2"].ToString();
                    }

                    //移动电话3
                    if (dt.Columns.Contains("移动电话3") && item["移动电话3"] != null && item["移动电话3"].ToString() != "")
                    {
                        model.MobilePhoneThree = item["移动电话3"].ToString();
                    }

                    //移动电话4
                    if (dt.Columns.Contains("移动电话4") && item["移动电话4"] != null && item["移动电话4"].ToString() != "")
                    {
                        model.MobilePhoneFour = item["移动电话4"].ToString();
                    }
                    //传真1
                    if (dt.Columns.Contains("传真1") && item["传真1"] != null && item["传真1"].ToString() != "")
                    {
                        model.PortraitureOne = item["传真1"].ToString();
                    }

                    //传真2
                    if (dt.Columns.Contains("传真2") && item["传真2"] != null && item["传真2"].ToString() != "")
                    {
                        model.PortraitureTwo = item["传真2"].ToString();
                    }

                    //个人邮箱
                    if (dt.Columns.Contains("个人邮箱") && item["个人邮箱"] != null && item["个人邮箱"].ToString() != "")
                    {
                        model.Mail = item["个人邮箱"].ToString();
                    }
                    //电子邮箱
                    if (dt.Columns.Contains("电子邮箱") && item["电子邮箱"] != null && item["电子邮箱"].ToString() != "")
                    {
                        // This overrides 个人邮箱 when both columns hold a value.
                        model.Mail = item["电子邮箱"].ToString();
                    }

                    //手机邮箱
                    if (dt.Columns.Contains("手机邮箱") && item["手机邮箱"] != null && item["手机邮箱"].ToString() != "")
                    {
                        model.MobileEmail = item["手机邮箱"].ToString();
                    }

                    //单位邮箱
                    if (dt.Columns.Contains("单位邮箱") && item["单位邮箱"] != null && item["单位邮箱"].ToString() != "")
                    {
                        model.WorkEmail = item["单位邮箱"].ToString();
                    }

                    //地址
                    if (dt.Columns.Contains("地址") && item["地址"] != null && item["地址"].ToString() != "")
                    {
                        model.Address = item["地址"].ToString();
                    }

                    //备注
                    if (dt.Columns.Contains("备注") && item["备注"] != null && item["备注"].ToString() != "")
                    {
                        model.Remarks = item["备注"].ToString();
                    }

                    //备用文本字段
                    if (strC.Length > 0)
                    {
                        // A non-empty strC is applied to every row and replaces any per-row 排队权重
                        // value. strC must not be null, because its Length is read directly.
                        model.ReservedFile = strC;
                    }
                    else
                    {
                        if (dt.Columns.Contains("排队权重") && item["排队权重"] != null && item["排队权重"].ToString() != "")
                        {
                            model.ReservedFile = item["排队权重"].ToString();
                        }
                    }

                    // Any non-zero result from Add counts as failure. strReturn is overwritten by
                    // each call and is not returned to the caller.
                    if (dal.Add(model, out strReturn) != 0)
                    {
                        return -1;
                    }
                    else
                    {
                        // The DataRow itself is the key; adding the same row twice would throw,
                        // but each row is visited once.
                        rowResult.Add(item, null);
                    }

                }
            }
            // A null dt also reaches here, with rowResult empty.
            return 0;
        }

        /// <summary>
        /// Depth-first fill of ID → path. A child is selected only after its parent's entry exists,
        /// so the parent's path is always available for prefixing. A row whose ID or parent ID does
        /// not parse as an int is skipped together with its whole subtree.
        /// </summary>
        private void GetdicContactsDirectory(DataTable dtC, Dictionary<int, string> dicContactsDirectory, int ContactsDirectoryID)
        {
            // DataTable.Select filter expression; it matches only the direct children of the given
            // parent ID.
            DataRow[] rows = dtC.Select(string.Format("ParentContactsDirectoryID={0}", ContactsDirectoryID));
            foreach (var row in rows)
            {
                int j = 0;
                int k = 0;
                if (int.TryParse(row["ContactsDirectoryID"].ToString(), out j) && int.TryParse(row["ParentContactsDirectoryID"].ToString(), out k))
                {
                    // An ID already in the map keeps its first path, but its children are still
                    // walked.
                    if (!dicContactsDirectory.ContainsKey(j))
                    {
                        string s = "";
                        if (dicContactsDirectory.ContainsKey(k))
                        {
                            // Example: the parent maps to "A" and this row is named "B", so the
                            // entry becomes "A@B".
                            s = dicContactsDirectory[k] + "@" + row["ContactsDirectoryName"].ToString();
                        }
                        else
                        {
                            s = row["ContactsDirectoryName"].ToString();
                        }
                        dicContactsDirectory.Add(j, s);
                    }
                    GetdicContactsDirectory(dtC, dicContactsDirectory, j);
                }
            }
        }

        /// <summary>
        /// A linear scan comparing whole paths, case-sensitive, returning the first key whose path
        /// matches. It returns 0 when nothing matches, so 0 means both "not found" and the root
        /// level.
        /// </summary>
        private int GetContactsDirectoryID(Dictionary<int, string> dicContactsDirectory, string names)
        {
            foreach (int key in dicContactsDirectory.Keys)
            {
                if (dicContactsDirectory[key] == names)
                {
                    return key;
                }
            }
            return 0;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsList model, out string strReturn)
        {
            // This and the following methods forward their arguments and results to the service
            // unchanged. Nothing is checked or translated here.
            return dal.Add(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ContactsList model, out string strReturn)
        {
            return dal.Update(model, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(string OldReservedFile, string NewReservedFile, out string strReturn)
        {
            // Overload that works on reserved-field values (old and new) instead of a model.
            return dal.Update(OldReservedFile, NewReservedFile, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update_ReservedFile(string ReservedFile, string ids, out string strReturn)
        {
            // ids is forwarded as a single string; its format is whatever the service expects.
            return dal.Update_ReservedFile(ReservedFile, ids, out strReturn);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update_OrderByTop(int OrderByTop, string ids, out string strReturn)
        {
            return dal.Update_OrderByTop(OrderByTop, ids, out strReturn);
        }

        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // The condition string is passed to the service as given.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ContactsList GetModel(string strWhere)
        {
            // Returns whatever the service produces for the filter, including its behaviour when
            // no row matches.
            return dal.GetModel(strWhere);
        }

        public DataTable GetDataTable(string Fields, string condition)
        {
            return dal.GetDataTable(Fields, condition);
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging arguments go through untouched; their base (from 0 or from 1) is decided by
            // the service.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        public int SelectCount(string Where)
        {
            // Count for the same kind of where text accepted by PageSelect.
            return dal.SelectCount(Where);
        }
        #endregion  BasicMethod


    }
}
