/*
 * Reads and writes rows of the d_ContactsDirectory table, each holding a directory name and a
 * parent directory ID. It works through the static MySqlExecuter helper and the MySqlRecordset
 * class, using the connection string kept in CnString. Add, Add_GetID and Update bind model fields
 * as typed parameters, while GetDataTable and Delete append caller-supplied SQL condition text
 * after a where keyword. CnString must be set, through the second constructor or the property,
 * before any call.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.Database;
using System.Text;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 数据访问类:ContactsDirectoryService。
    /// </summary>
    public class ContactsDirectoryService : IContactsDirectoryService
    {
        #region 数据库链接字符串

        /// <summary>
        /// 数据库链接字符串。
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Every query method passes this value on, and the parameterless constructor leaves it
        /// null until it is assigned here.
        /// </summary>
        public string CnString
        {
            get
            {
                return _CnString;
            }
            set
            {
                _CnString = value;
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ContactsDirectoryService()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString"></param>
        public ContactsDirectoryService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

        #region 存在方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsDirectory model, out string strReturn)
        {
            // An out parameter must be assigned on every path, so it starts empty and is
            // overwritten only in the branch below.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_ContactsDirectory(");
            strSql.Append("ContactsDirectoryName,ParentContactsDirectoryID");
            strSql.Append(") values (");
            strSql.Append("?ContactsDirectoryName,?ParentContactsDirectoryID");
            strSql.Append(") ");
            // p[0] and p[1] are filled by position, so reordering this array without reordering
            // the assignments below would swap the bound values.
            MySqlParameter[] p =  {
				new MySqlParameter("?ContactsDirectoryName", MySqlDbType.VarChar,50),
				 new MySqlParameter("?ParentContactsDirectoryID", MySqlDbType.Int32,11)};
            p[0].Value = model.ContactsDirectoryName;
            p[1].Value = model.ParentContactsDirectoryID;


            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), p);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 增加一条数据并返回编号
        /// </summary>
        public int Add_GetID(ContactsDirectory model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_ContactsDirectory(");
            strSql.Append("ContactsDirectoryName,ParentContactsDirectoryID");
            strSql.Append(") values (");
            strSql.Append("?ContactsDirectoryName,?ParentContactsDirectoryID");
            // The insert and select @@IDENTITY go out as one command string, so the scalar read
            // back is the identity produced by this insert.
            strSql.Append(");select @@IDENTITY ");
            MySqlParameter[] p =  {
				new MySqlParameter("?ContactsDirectoryName", MySqlDbType.VarChar,50),
				 new MySqlParameter("?ParentContactsDirectoryID", MySqlDbType.Int32,11)};
            p[0].Value = model.ContactsDirectoryName;
            p[1].Value = model.ParentContactsDirectoryID;


            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), p);
            // Starts at 0, so a null result or text that int.TryParse rejects leaves 0. A scalar
            // of 17 returns 17, while 0 or a negative value also copies the last exception message
            // into strReturn.
            int ContactsDirectoryID = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out ContactsDirectoryID);
            }
            if (ContactsDirectoryID <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return ContactsDirectoryID;
        }        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ContactsDirectory model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_ContactsDirectory set ");
            strSql.Append(" ContactsDirectoryName = ?ContactsDirectoryName , ");
            strSql.Append(" ParentContactsDirectoryID = ?ParentContactsDirectoryID  ");
            strSql.Append(" where ContactsDirectoryID=?ContactsDirectoryID ");
            // The ID parameter appears only in the where clause, so model.ContactsDirectoryID
            // picks the row to change and is never itself rewritten.
            MySqlParameter[] p =  {
					new MySqlParameter("?ContactsDirectoryID", MySqlDbType.Int32,11),
					new MySqlParameter("?ContactsDirectoryName", MySqlDbType.VarChar,50),
					 new MySqlParameter("?ParentContactsDirectoryID", MySqlDbType.Int32,11)};
            p[0].Value = model.ContactsDirectoryID;
            p[1].Value = model.ContactsDirectoryName;
            p[2].Value = model.ParentContactsDirectoryID;


            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), p);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public DataTable GetDataTable(string condition)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_ContactsDirectory");
            // condition is raw SQL text placed after where. A blank or whitespace-only string
            // returns the whole table, and a null string throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset is opened with the built statement and the connection string, and its
            // DataTable is handed back to the caller.
            MySqlRecordset m = new MySqlRecordset();

            m.Open(strSql.ToString(), CnString);
            return m.DataTable;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_ContactsDirectory ");
            // With a blank condition no where clause is added, so the statement removes every row
            // in the table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameter array is passed here, because the condition is already part of the SQL
            // text.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #endregion
    }
}
