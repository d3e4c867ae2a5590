namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// sys_Administrator映射对象
    /// </summary>
    public class AdministratorSet
    {
        #region 成员变量
        
        /// <summary>
        /// 主键
        /// </summary>
        private int _administratorid;
        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 旧用户名
        /// </summary>
        private string _oldUserName;
        /// <summary>
        /// 姓名
        /// </summary>
        private string _administratorname;
        /// <summary>
        /// 联系方式
        /// </summary>
        private string _contactinformation;
        /// <summary>
        /// 口令
        /// </summary>
        private string _password;
        /// <summary>
        /// 查询权限
        /// </summary>
        private string _queryright;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;

        #endregion

        #region 公共属性

        /// <summary>
        /// 主键
        /// </summary>
        public int AdministratorID
        {
            get { return _administratorid; }
            set { _administratorid = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }


        /// <summary>
        /// Nothing here fills OldUserName when UserName changes; it holds whatever the caller last
        /// set.
        /// </summary>
        public string OldUserName
        {
            get { return _oldUserName; }
            set { _oldUserName = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string AdministratorName
        {
            get { return _administratorname; }
            set { _administratorname = value; }
        }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string ContactInformation
        {
            get { return _contactinformation; }
            set { _contactinformation = value; }
        }

        /// <summary>
        /// 口令
        /// </summary>
        public string PassWord
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// 查询权限
        /// </summary>
        public string QueryRight
        {
            // QueryRight is free text with no format checked here.
            get { return _queryright; }
            set { _queryright = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        #endregion
    }



    /// <summary>
    /// sys_AdministratorRight映射对象
    /// </summary>
    public class AdministratorRight
    {        

        #region 成员变量
        
		/// <summary>
		/// 主键
		/// </summary>
		private int _administratorrightid;
		/// <summary>
		/// 用户名
		/// </summary>
		private string _username;
		/// <summary>
		/// 分公司
		/// </summary>
        private int _subfieldid;
		#endregion
		
		#region 公共属性
		
        /// <summary>
        /// 主键
        /// </summary>
        public int AdministratorRightID
        {
            get { return _administratorrightid; }
            set { _administratorrightid = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            // UserName ties a right to an AdministratorSet by value only, so renaming an
            // administrator does not touch these objects.
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 分公司
        /// </summary>
        public int SubfieldID
        {
            // An int here, while CallRecord and Chargewarninglog keep SubfieldID as a string.
            get { return _subfieldid; }
            set { _subfieldid = value; }
        }
		
		#endregion
		
	}


     /// <summary>
     /// Forms a tree through ParentContactsDirectoryID. Nothing here stops a directory from naming
     /// itself or a descendant as parent, so code that walks up the chain can loop.
     /// </summary>
     public class ContactsDirectory
     {
        #region 成员变量

		private int _contactsdirectoryid;
		private string _contactsdirectoryname;
		private int _parentcontactsdirectoryid;

		#endregion
		
		#region 公共属性

        /// <summary>
        /// 主键
        /// </summary>
        public int ContactsDirectoryID
        {
            get { return _contactsdirectoryid; }
            set { _contactsdirectoryid = value; }
        }

        /// <summary>
        /// 字典名称
        /// </summary>
        public string ContactsDirectoryName
        {
            get { return _contactsdirectoryname; }
            set { _contactsdirectoryname = value; }
        }

        /// <summary>
        /// 父字典
        /// </summary>
        public int ParentContactsDirectoryID
        {
            get { return _parentcontactsdirectoryid; }
            set { _parentcontactsdirectoryid = value; }
        }

		#endregion
     }


    /// <summary>
    /// pim_ContactsList映射对象
    /// </summary>
    public class ContactsList
    {        

        #region 成员变量
        
        /// <summary>
        /// 主键
        /// </summary>
        private int _id;
        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;
        /// <summary>
        /// 姓名
        /// </summary>
        private string _contactname;
        /// <summary>
        /// 公司
        /// </summary>
        private string _companyname;
        /// <summary>
        /// 部门
        /// </summary>
        private string _departmentname;
        /// <summary>
        /// 职务
        /// </summary>
        private string _jobtitle;
        /// <summary>
        /// 办公电话
        /// </summary>
        private string _officephone;
        /// <summary>
        /// 手机
        /// </summary>
        private string _mobilephone;
        /// <summary>
        /// Email
        /// </summary>
        private string _mail;
        /// <summary>
        /// 预留1
        /// </summary>
        private string _reservedfile;
        /// <summary>
        /// 联系人姓名拼音
        /// </summary>
        private string _contactPinYin;
        /// <summary>
        /// 部门拼音
        /// </summary>
        private string _departmentPinYin;
        /// <summary>
        /// 职务拼音
        /// </summary>
        private string _jobTitlePinYin;
        /// <summary>
        /// 家庭电话1
        /// </summary>
        private string _homephoneone;
        /// <summary>
        /// 家庭电话2
        /// </summary>
        private string _homephonetwo;
        /// <summary>
        /// 手机2
        /// </summary>
        private string _mobilephonetwo;
        /// <summary>
        /// 手机3
        /// </summary>
        private string _mobilephonethree;
        /// <summary>
        /// 手机4
        /// </summary>
        private string _mobilephonefour;
        /// <summary>
        /// 头像1
        /// </summary>
        private string _portraitureone;
        /// <summary>
        /// 头像2
        /// </summary>
        private string _portraituretwo;
        /// <summary>
        /// 个人邮箱
        /// </summary>
        private string _mobileemail;
        /// <summary>
        /// 工作邮箱
        /// </summary>
        private string _workemail;
        /// <summary>
        /// 地址
        /// </summary>
        private string _address;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remarks;
        /// <summary>
        /// 字典ID
        /// </summary>
        private int _contactsDirectoryID;
        /// <summary>
        /// 分支机构
        /// </summary>
        private string _officesName;

        /// <summary>
        /// Starts at 0 and is not computed in this class; any ordering it gives comes from the
        /// value the caller sets.
        /// </summary>
        private int _orderByTop;

        #endregion

        #region 公共属性

        /// <summary>
        /// 主键
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string ContactName
        {
            get { return _contactname; }
            set { _contactname = value; }
        }

        /// <summary>
        /// 公司
        /// </summary>
        public string CompanyName
        {
            get { return _companyname; }
            set { _companyname = value; }
        }

        /// <summary>
        /// 部门
        /// </summary>
        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }

        /// <summary>
        /// 职务
        /// </summary>
        public string JobTitle
        {
            get { return _jobtitle; }
            set { _jobtitle = value; }
        }

        /// <summary>
        /// 办公电话
        /// </summary>
        public string OfficePhone
        {
            get { return _officephone; }
            set { _officephone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            get { return _mobilephone; }
            set { _mobilephone = value; }
        }

        /// <summary>
        /// Email
        /// </summary>
        public string Mail
        {
            // Mail, MobileEmail and WorkEmail are three separate fields with no format check.
            get { return _mail; }
            set { _mail = value; }
        }

        /// <summary>
        /// 预留1
        /// </summary>
        public string ReservedFile
        {
            get { return _reservedfile; }
            set { _reservedfile = value; }
        }

        /// <summary>
        /// 联系人姓名拼音
        /// </summary>
        public string ContactPinYin
        {
            // The pinyin fields are stored apart from the names they spell and are never refreshed
            // here. Editing ContactName, DepartmentName or JobTitle leaves them stale until they
            // are set again.
            get { return _contactPinYin; }
            set { _contactPinYin = value; }
        }

        /// <summary>
        /// 部门拼音
        /// </summary>
        public string DepartmentPinYin
        {
            get { return _departmentPinYin; }
            set { _departmentPinYin = value; }
        }

        /// <summary>
        /// 职务拼音
        /// </summary>
        public string JobTitlePinYin
        {
            get { return _jobTitlePinYin; }
            set { _jobTitlePinYin = value; }
        }

        /// <summary>
        /// 家庭电话1
        /// </summary>
        public string HomePhoneOne
        {
            get { return _homephoneone; }
            set { _homephoneone = value; }
        }

        /// <summary>
        /// 家庭电话2
        /// </summary>
        public string HomePhoneTwo
        {
            get { return _homephonetwo; }
            set { _homephonetwo = value; }
        }

        /// <summary>
        /// 手机2
        /// </summary>
        public string MobilePhoneTwo
        {
            get { return _mobilephonetwo; }
            set { _mobilephonetwo = value; }
        }

        /// <summary>
        /// 手机3
        /// </summary>
        public string MobilePhoneThree
        {
            get { return _mobilephonethree; }
            set { _mobilephonethree = value; }
        }

        /// <summary>
        /// 手机4
        /// </summary>
        public string MobilePhoneFour
        {
            get { return _mobilephonefour; }
            set { _mobilephonefour = value; }
        }

        /// <summary>
        /// 头像1
        /// </summary>
        public string PortraitureOne
        {
            get { return _portraitureone; }
            set { _portraitureone = value; }
        }

        /// <summary>
        /// 头像2
        /// </summary>
        public string PortraitureTwo
        {
            get { return _portraituretwo; }
            set { _portraituretwo = value; }
        }

        /// <summary>
        /// 个人邮箱
        /// </summary>
        public string MobileEmail
        {
            get { return _mobileemail; }
            set { _mobileemail = value; }
        }

        /// <summary>
        /// 工作邮箱
        /// </summary>
        public string WorkEmail
        {
            get { return _workemail; }
            set { _workemail = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }

        /// <summary>
        /// 字典ID
        /// </summary>
        public int ContactsDirectoryID
        {
            // Refers to ContactsDirectory.ContactsDirectoryID by value. It defaults to 0, and
            // nothing checks that the directory exists.
            get { return _contactsDirectoryID; }
            set { _contactsDirectoryID = value; }
        }

        /// <summary>
        /// 分支机构
        /// </summary>
        public string OfficesName
        {
            get { return _officesName; }
            set { _officesName = value; }
        }

        /// <summary>
        /// 匹配筛选
        /// </summary>
        public int OrderByTop
        {
            get { return _orderByTop; }
            set { _orderByTop = value; }
        }
        #endregion
    }
}
