/*
 * Groups an ID and an index with an Employee, a list of Voicemail objects and a single Voicemail,
 * plus extension and language strings. All properties are plain get/set.
 */
using System.Collections.Generic;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class YXXXModel
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private Employee employee;

        public Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        /// <summary>
        /// No initializer, so the list is null until assigned, and the getter hands out the same
        /// list object the caller set.
        /// </summary>
        private List<Voicemail> voicemails;

        public List<Voicemail> Voicemails
        {
            get { return voicemails; }
            set { voicemails = value; }
        }
        /// <summary>
        /// Separate from the Voicemails list; nothing here requires it to be one of the list's
        /// items.
        /// </summary>
        private Voicemail voicemail;

        public Voicemail Voicemail
        {
            get { return voicemail; }
            set { voicemail = value; }
        }
        /// <summary>
        /// A second int, kept apart from ID; this class never links or compares the two.
        /// </summary>
        private int indexID;

        public int IndexID
        {
            get { return indexID; }
            set { indexID = value; }
        }
        private string extensionNum;
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            get { return extensionNum; }
            set { extensionNum = value; }
        }
        private string languageType;
        /// <summary>
        /// 语言类型
        /// </summary>
        public string LanguageType
        {
            get { return languageType; }
            set { languageType = value; }
        }
    }
}
