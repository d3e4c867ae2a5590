/*
 * Reads and writes rows of the MySQL table d_ContactsList and maps them to and from the
 * ContactsList model. Each method builds its SQL text with a StringBuilder or string.Format. It
 * then passes that text, with the connection string held in CnString, to MySqlExecuter,
 * MySqlDatabase or MySqlRecordset to run it. Add, both Update overloads and Update_ReservedFile
 * bind their values through MySqlParameter arrays. Update_OrderByTop, Delete and the query methods
 * put caller-supplied ids, numbers, conditions or field lists straight into the SQL text. The
 * connection string is the only state the calls share, and it comes from the constructor or this
 * property.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 企业通讯录表
    /// </summary>
    public class ContactsListService : IContactsListService
    {
        #region 指令构造函数
        /// <summary>
        /// 数据库连接字符串属性
        /// </summary>
        private string _CnString;
        /// <summary>
        /// The connection string that every method here passes to the executer and reader helpers.
        /// The parameterless constructor leaves it null until it is assigned through this property.
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// 无参构造
        /// </summary>
        public ContactsListService()
        { 
        }
        /// <summary>
        /// 指定数据库的构造
        /// </summary>
        public ContactsListService(string CnString)
        {
            // Stores the given connection string so that every later call on this instance runs
            // against the same database.
            _CnString = CnString;
        }
        #endregion

        #region  成员方法
        #region  执行简单SQL语句
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsList model, out string strReturn)
        {
            // Starts empty so the out parameter is always assigned, even when nothing later
            // changes it.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            #region 组合插入sql字符串
            // The column list must stay in the same order as the values list below and as the
            // parameter array, because the two lists pair up only by position in the SQL text.
            strSql.Append("insert into d_ContactsList(");
            strSql.Append("UserName,ContactName,CompanyName,DepartmentName,JobTitle,OfficePhone,MobilePhone,Mail,ReservedFile,ContactPinYin,DepartmentPinYin,JobTitlePinYin,HomePhoneOne,HomePhoneTwo,MobilePhoneTwo,MobilePhoneThree,MobilePhoneFour,PortraitureOne,PortraitureTwo,MobileEmail,WorkEmail,Address,Remarks,ContactsDirectoryID,OfficesName,OrderByTop");
            strSql.Append(") values (");
            // OrderByTop has no parameter and is written as the literal 0, so a new contact always
            // starts with a pin value of zero. Update_OrderByTop changes it later.
            strSql.Append("?UserName,?ContactName,?CompanyName,?DepartmentName,?JobTitle,?OfficePhone,?MobilePhone,?Mail,?ReservedFile,?ContactPinYin,?DepartmentPinYin,?JobTitlePinYin,?HomePhoneOne,?HomePhoneTwo,?MobilePhoneTwo,?MobilePhoneThree,?MobilePhoneFour,?PortraitureOne,?PortraitureTwo,?MobileEmail,?WorkEmail,?Address,?Remarks,?ContactsDirectoryID,?OfficesName,0");
            strSql.Append(")");
            #endregion

            //构造参数对象并赋值
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CompanyName", MySqlDbType.VarChar,100),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,100),
					new MySqlParameter("?JobTitle", MySqlDbType.VarChar,100),
					new MySqlParameter("?OfficePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?MobilePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mail", MySqlDbType.VarChar,100),
                    new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactPinYin", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentPinYin", MySqlDbType.VarChar,50),
					new MySqlParameter("?JobTitlePinYin", MySqlDbType.VarChar,50),
                    
                    new MySqlParameter("?HomePhoneOne", MySqlDbType.VarChar,50),
                    new MySqlParameter("?HomePhoneTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneThree", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneFour", MySqlDbType.VarChar,50),
                    new MySqlParameter("?PortraitureOne", MySqlDbType.VarChar,50),
                    new MySqlParameter("?PortraitureTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobileEmail", MySqlDbType.VarChar,50),
                    new MySqlParameter("?WorkEmail", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Address", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Remarks", MySqlDbType.VarChar,50),

                    new MySqlParameter("?ContactsDirectoryID", MySqlDbType.Int32,11),

                    new MySqlParameter("?OfficesName", MySqlDbType.VarChar,50),
                                        };
            // Values are assigned by array index, not by parameter name, so index 0 through 24
            // must follow the order of the parameter array above. Inserting a parameter in the
            // middle shifts every later index.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.JobTitle);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OfficePhone);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhone);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.Mail);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ContactPinYin);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentPinYin);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.JobTitlePinYin);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneOne);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneTwo);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneTwo);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneThree);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneFour);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureOne);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureTwo);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.MobileEmail);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.WorkEmail);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Address);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.Remarks);

            // ContactsDirectoryID is the one integer column in this insert, declared as
            // MySqlDbType.Int32. It goes through the same ConvertEmptyOrNull call as the string
            // fields.
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.ContactsDirectoryID);

            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.OfficesName);

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            // Returns the count reported by MySqlExecuter.ExecuteSQL unchanged. The caller reads
            // strReturn together with this value.
            return rows;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ContactsList model, out string strReturn)
        {
            // Same pattern as Add: the out message starts empty and the full row is rebuilt from
            // the model.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            #region 组合sql字符串
            // Every column except ID and OrderByTop is overwritten. Fields left unset on the model
            // are written back as whatever ConvertEmptyOrNull produces, so they do not keep their
            // stored values. OrderByTop is left untouched here and changed only by
            // Update_OrderByTop.
            strSql.Append("update d_ContactsList set ");
            strSql.Append(" UserName = ?UserName , ");
            strSql.Append(" ContactName = ?ContactName , ");
            strSql.Append(" CompanyName = ?CompanyName , ");
            strSql.Append(" DepartmentName = ?DepartmentName , ");
            strSql.Append(" JobTitle = ?JobTitle , ");
            strSql.Append(" OfficePhone = ?OfficePhone , ");
            strSql.Append(" MobilePhone = ?MobilePhone , ");
            strSql.Append(" Mail = ?Mail , ");
            strSql.Append(" ReservedFile = ?ReservedFile , ");
            strSql.Append(" ContactPinYin = ?ContactPinYin , ");
            strSql.Append(" DepartmentPinYin = ?DepartmentPinYin , ");
            strSql.Append(" JobTitlePinYin = ?JobTitlePinYin , ");
            strSql.Append(" HomePhoneOne = ?HomePhoneOne , ");
            strSql.Append(" HomePhoneTwo = ?HomePhoneTwo , ");
            strSql.Append(" MobilePhoneTwo = ?MobilePhoneTwo , ");
            strSql.Append(" MobilePhoneThree = ?MobilePhoneThree , ");
            strSql.Append(" MobilePhoneFour = ?MobilePhoneFour , ");
            strSql.Append(" PortraitureOne = ?PortraitureOne , ");
            strSql.Append(" PortraitureTwo = ?PortraitureTwo , ");
            strSql.Append(" MobileEmail = ?MobileEmail , ");
            strSql.Append(" WorkEmail = ?WorkEmail , ");
            strSql.Append(" Address = ?Address , ");
            strSql.Append(" Remarks = ?Remarks , ");
            strSql.Append(" ContactsDirectoryID = ?ContactsDirectoryID , ");
            strSql.Append(" OfficesName = ?OfficesName ");
            // The row is chosen only by ID. A model whose ID matches no row updates nothing.
            strSql.Append(" where ID=?ID ");
            #endregion

            //构造参数对象并赋值
            MySqlParameter[] parameters = {					
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CompanyName", MySqlDbType.VarChar,100),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,100),
					new MySqlParameter("?JobTitle", MySqlDbType.VarChar,100),
					new MySqlParameter("?OfficePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?MobilePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mail", MySqlDbType.VarChar,100),
                    new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactPinYin", MySqlDbType.VarChar,50),
					new MySqlParameter("?DepartmentPinYin", MySqlDbType.VarChar,50),
					new MySqlParameter("?JobTitlePinYin", MySqlDbType.VarChar,50),
                    
                    new MySqlParameter("?HomePhoneOne", MySqlDbType.VarChar,50),
                    new MySqlParameter("?HomePhoneTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneThree", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobilePhoneFour", MySqlDbType.VarChar,50),
                    new MySqlParameter("?PortraitureOne", MySqlDbType.VarChar,50),
                    new MySqlParameter("?PortraitureTwo", MySqlDbType.VarChar,50),
                    new MySqlParameter("?MobileEmail", MySqlDbType.VarChar,50),
                    new MySqlParameter("?WorkEmail", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Address", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Remarks", MySqlDbType.VarChar,50),

                    new MySqlParameter("?ContactsDirectoryID", MySqlDbType.Int32,11),

                    new MySqlParameter("?OfficesName", MySqlDbType.VarChar,50),
                    
                                        };
            // In this array ?ID sits at index 0, so every field index is one higher than in Add.
            // For example, UserName is index 1 here but index 0 in Add.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.JobTitle);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.OfficePhone);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhone);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.Mail);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.ContactPinYin);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentPinYin);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.JobTitlePinYin);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneOne);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneTwo);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneTwo);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneThree);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneFour);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureOne);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureTwo);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.MobileEmail);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.WorkEmail);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.Address);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.Remarks);

            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.ContactsDirectoryID);

            // OfficesName is the last parameter, index 25, which gives 26 parameters for the 25
            // SET columns plus the ID in the WHERE clause.
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.OfficesName);

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 重命名联系人附件
        /// </summary>
        /// <param name="OldReservedFile"></param>
        /// <param name="NewReservedFile"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(string OldReservedFile, string NewReservedFile, out string strReturn)
        {
            // This overload renames an attachment reference across the whole table. Every row
            // whose ReservedFile equals the old value gets the new one, so one call can change
            // many contacts.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            #region 组合 sql字符串
            strSql.Append("update d_ContactsList set ");
            strSql.Append(" ReservedFile = ?NewReservedFile ");
            // This is an equality match. SQL '=' never matches NULL, so rows whose ReservedFile is
            // NULL are never renamed by this statement.
            strSql.Append(" where ReservedFile=?OldReservedFile ");
            #endregion

            // A null argument becomes an empty string. For example, OldReservedFile = null matches
            // rows that store '' but still skips rows that store NULL. NewReservedFile = null
            // writes '' rather than NULL.
            MySqlParameter[] parameters = {
                    new MySqlParameter("?NewReservedFile", NewReservedFile ?? string.Empty),
                    new MySqlParameter("?OldReservedFile", OldReservedFile ?? string.Empty),
                                        };

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新联系人附件
        /// </summary>
        /// <param name="ReservedFile"></param>
        /// <param name="ids"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update_ReservedFile(string ReservedFile, string ids, out string strReturn)
        {
            // Sets the same ReservedFile value on a set of contacts chosen by ID.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            #region 组合 sql字符串
            strSql.Append("update d_ContactsList set ");
            strSql.Append(" ReservedFile = ?ReservedFile ");
            // The ids text goes into the IN list unchanged. For example, "3,7,9" gives "where ID
            // in (3,7,9)". An empty string gives "in ()", which MySQL does not accept as valid
            // syntax, so the caller must pass at least one id.
            strSql.AppendFormat(" where ID in ({0}) ", ids);
            #endregion

            MySqlParameter[] parameters = {
                    new MySqlParameter("?ReservedFile", ReservedFile ?? string.Empty),
                                        };

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新通讯录置顶
        /// </summary>
        /// <param name="OrderByTop"></param>
        /// <param name="ids"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update_OrderByTop(int OrderByTop, string ids, out string strReturn)
        {
            // Marks or unmarks a set of contacts as pinned. GetDataTable and PageSelect sort by
            // OrderByTop descending, so a larger value moves rows toward the top.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            #region 组合 sql字符串
            strSql.Append("update d_ContactsList set ");
            // The integer is formatted straight into the SQL text, and no parameters are passed to
            // ExecuteSQL for this statement. For example, OrderByTop = 1 with ids "4,5" gives
            // "OrderByTop = 1 where ID in (4,5)".
            strSql.AppendFormat(" OrderByTop = {0} ", OrderByTop);
            strSql.AppendFormat(" where ID in ({0}) ", ids);
            #endregion

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition">删除条件,注意Sql注入</param>
        /// <param name="strReturn">返回语句</param>
        public int Delete(string condition, out string strReturn)
        {
            // The condition is a raw SQL fragment written after WHERE, such as "ID=12". It must
            // name real columns of d_ContactsList.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_ContactsList ");
            // A null condition throws on Trim. An empty or whitespace-only condition adds no WHERE
            // clause, so the statement deletes every row in the table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            //执行Execute SQL语句，并返回受影响的行数
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        #endregion  执行简单SQL语句

        /// <summary>
        ///得到一个对象实体
        /// </summary>
        /// <param name="strWhere">Sql条件语句,注意Sql注入,如"id=111"，未指定数据字段名。如果为空返回为null。</param>
        public ContactsList GetModel(string strWhere)
        {
            // The model is created before the query. If no row comes back it is discarded and null
            // is returned.
            ContactsList model = new ContactsList();
            #region 组合查询sql字符串
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, UserName, ContactName, CompanyName, DepartmentName, JobTitle, OfficePhone,MobilePhone,Mail,ReservedFile ,ContactPinYin,DepartmentPinYin,JobTitlePinYin,HomePhoneOne,HomePhoneTwo,MobilePhoneTwo,MobilePhoneThree,MobilePhoneFour,PortraitureOne,PortraitureTwo,MobileEmail,WorkEmail,Address,Remarks,ContactsDirectoryID,OfficesName,OrderByTop ");
            strSql.Append("  from d_ContactsList ");

            // Calling ToString on a null strWhere throws. An empty strWhere adds no WHERE clause,
            // and because the query has no ORDER BY, the row returned is whichever one the server
            // yields first.
            if (strWhere.ToString().Length > 0)
            {
                strSql.AppendFormat(" where {0}", strWhere);
            }
            #endregion

            //执行查询，返回MySqlDataReader对象
            using (MySqlDataReader myReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, new MySqlParameter[0]))
            {

                // Only the first row is read. If strWhere matches several contacts, the rest are
                // ignored.
                if (myReader.Read())
                {
                    // A NULL column comes back as DBNull, whose ToString is "". The check
                    // therefore skips both NULL and empty values and leaves the model's default in
                    // place. int.Parse then runs only on non-empty text.
                    if (myReader["ID"] != null && myReader["ID"].ToString() != "")
                    {
                        model.ID = int.Parse(myReader["ID"].ToString());
                    }
                    if (myReader["UserName"] != null && myReader["UserName"].ToString() != "")
                    {
                        model.UserName = myReader["UserName"].ToString();
                    }
                    if (myReader["ContactName"] != null && myReader["ContactName"].ToString() != "")
                    {
                        model.ContactName = myReader["ContactName"].ToString();
                    }
                    if (myReader["CompanyName"] != null && myReader["CompanyName"].ToString() != "")
                    {
                        model.CompanyName = myReader["CompanyName"].ToString();
                    }
                    if (myReader["DepartmentName"] != null && myReader["DepartmentName"].ToString() != "")
                    {
                        model.DepartmentName = myReader["DepartmentName"].ToString();
                    }
                    if (myReader["JobTitle"] != null && myReader["JobTitle"].ToString() != "")
                    {
                        model.JobTitle = myReader["JobTitle"].ToString();
                    }
                    if (myReader["OfficePhone"] != null && myReader["OfficePhone"].ToString() != "")
                    {
                        model.OfficePhone = myReader["OfficePhone"].ToString();
                    }
                    if (myReader["MobilePhone"] != null && myReader["MobilePhone"].ToString() != "")
                    {
                        model.MobilePhone = myReader["MobilePhone"].ToString();
                    }
                    if (myReader["Mail"] != null && myReader["Mail"].ToString() != "")
                    {
                        model.Mail = myReader["Mail"].ToString();
                    }
                    if (myReader["ReservedFile"] != null && myReader["ReservedFile"].ToString() != "")
                    {
                        model.ReservedFile = myReader["ReservedFile"].ToString();
                    }
                    if (myReader["ContactPinYin"] != null && myReader["ContactPinYin"].ToString() != "")
                    {
                        model.ContactPinYin = myReader["ContactPinYin"].ToString();
                    }
                    if (myReader["DepartmentPinYin"] != null && myReader["DepartmentPinYin"].ToString() != "")
                    {
                        model.DepartmentPinYin = myReader["DepartmentPinYin"].ToString();
                    }
                    if (myReader["JobTitlePinYin"] != null && myReader["JobTitlePinYin"].ToString() != "")
                    {
                        model.JobTitlePinYin = myReader["JobTitlePinYin"].ToString();
                    }
                    // These columns are assigned without the empty check. A NULL in the database
                    // becomes "" on the model here, unlike the guarded fields above, which keep
                    // their defaults.
                    model.HomePhoneOne = myReader["HomePhoneOne"].ToString();
                    model.HomePhoneTwo = myReader["HomePhoneTwo"].ToString();
                    model.MobilePhoneTwo = myReader["MobilePhoneTwo"].ToString();
                    model.MobilePhoneThree = myReader["MobilePhoneThree"].ToString();
                    model.MobilePhoneFour = myReader["MobilePhoneFour"].ToString();
                    model.PortraitureOne = myReader["PortraitureOne"].ToString();
                    model.PortraitureTwo = myReader["PortraitureTwo"].ToString();
                    model.MobileEmail = myReader["MobileEmail"].ToString();
                    model.WorkEmail = myReader["WorkEmail"].ToString();
                    model.Address = myReader["Address"].ToString();
                    model.Remarks = myReader["Remarks"].ToString();

                    // Guarded like ID, so a NULL directory id leaves the model default instead of
                    // failing in Convert.ToInt32 on an empty string.
                    if (myReader["ContactsDirectoryID"] != null && myReader["ContactsDirectoryID"].ToString() != "")
                    {
                        model.ContactsDirectoryID = Convert.ToInt32(myReader["ContactsDirectoryID"].ToString());
                    }
                    model.OfficesName = myReader["OfficesName"].ToString();

                    // OrderByTop is read back here even though Update never writes it. It is set
                    // to 0 by Add and changed through Update_OrderByTop.
                    if (myReader["OrderByTop"] != null && myReader["OrderByTop"].ToString() != "")
                    {
                        model.OrderByTop = Convert.ToInt32(myReader["OrderByTop"].ToString());
                    }

                    // Returning inside the using block still disposes the reader before the model
                    // reaches the caller.
                    return model;
                }
                else
                {
                    // Null signals that no row matched strWhere. Callers must check for it before
                    // using the result.
                    return null;
                }
            }
        }
        /// <summary>
        /// 只返回指定字段的数据集
        /// </summary>
        /// <param name="Fields"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string Fields, string condition)
        {
            #region 组合查询SQL
            // Fields is placed as the select list as given, for example
            // "ID,ContactName,MobilePhone". It must be a valid column list or "*", because nothing
            // checks it against the table.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} FROM d_ContactsList", Fields);
            // Same condition handling as Delete: a null condition throws on Trim, and empty or
            // whitespace text returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Pinned rows come first (OrderByTop descending), and rows with equal pin values are
            // ordered by ascending ID. Any Fields list therefore works with this ORDER BY, because
            // it uses the table's columns, not the selected ones.
            strSql.Append(" order by OrderByTop desc,ID");
            #endregion

            // The result is the DataTable exposed by the recordset after Open has run the query
            // with this instance's connection string.
            Database.MySqlRecordset dta = new Database.MySqlRecordset();
            dta.Open(strSql.ToString(), CnString);
            return dta.DataTable;
        }
        /// <summary>
        /// 分页数据返回
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 gives StartIndex
            // 40, so "limit 40,20" returns rows 41 to 60 in the sort order. PageIndex 0 gives a
            // negative offset, which MySQL rejects in LIMIT.
            int StartIndex = (PageIndex - 1) * PageSize;
            string strWhere = "";

            // A null or empty Where omits the clause. Otherwise the text is added after " Where "
            // unchanged, the same as the condition in GetDataTable.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // Within equal OrderByTop values, rows are sorted by ID descending, so newer IDs come
            // first here. GetDataTable sorts the same ties by ascending ID. All columns are
            // returned via select *.
            string strSql = string.Format("select * from d_ContactsList {0} order by OrderByTop desc,ID desc limit {1},{2}", strWhere, StartIndex, PageSize);
            Database.MySqlRecordset dta = new Database.MySqlRecordset();
            dta.Open(strSql, CnString);
            return dta.DataTable;
        }
        /// <summary>
        /// 统计
        /// </summary>
        public int SelectCount(string Where)
        {
            // Builds the same optional WHERE clause as PageSelect, so for the same Where text the
            // count covers exactly the rows the pages walk through.
            string strWhere = "";

            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strSql = "select count(ID) from d_ContactsList " + strWhere;
            // count(ID) ignores rows whose ID is NULL, and the scalar is converted with
            // Convert.ToInt32. For example, a count of 45 with PageSize 20 means PageSelect with
            // PageIndex 3 returns the last 5 rows.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, strSql, null));
        }

        #endregion  成员方法
    }
}
