/*
 * Reads and writes rows of the d_LocalStorage table through MySqlExecuter and MySqlRecordset,
 * using the connection string given to the constructor. ADD and Update bind the same five columns
 * as typed MySqlParameters and report failure through the out string. Select builds its query by
 * appending condition text supplied by the caller. Apart from the connection string, no state is
 * kept between calls.
 */
using System;
using System.Data;
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.Database;
using MySql.Data.MySqlClient;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class LocalStorageService : ILocalStorageService
    {
        /// <summary>
        /// Connection string passed to every MySqlExecuter and MySqlRecordset call. The only
        /// constructor takes it as an argument, and the property can replace it later.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public LocalStorageService(string CnString)
        {
            this._CnString = CnString;
        }

        public int ADD(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn)
        {
            strReturn = string.Empty;
            string cmdText = "insert into d_LocalStorage(StorageHardDisk,DateDelete,HardDiskDelete,StorageStatus,DefaultPath) values(?StorageHardDisk,?DateDelete,?HardDiskDelete,?StorageStatus,?DefaultPath)";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("?StorageHardDisk",MySqlDbType.VarString,50),
					new MySqlParameter("?DateDelete",MySqlDbType.Int32,11),
                    new MySqlParameter("?HardDiskDelete",MySqlDbType.Int32,11),
                    new MySqlParameter("?StorageStatus",MySqlDbType.Int32,11),
                    new MySqlParameter("?DefaultPath",MySqlDbType.Text)
							};
            parameters[0].Value = localStorage.StorageHardDisk1;
            parameters[1].Value = localStorage.DateDelete1;
            parameters[2].Value = localStorage.HardDiskDelete1;
            parameters[3].Value = localStorage.StorageStatus1;
            parameters[4].Value = localStorage.DefaultPath1;
            int count = MySqlExecuter.ExecuteSQL(CnString, cmdText, parameters);
            // Any nonzero value from ExecuteSQL is read as a failure. In that case strReturn takes
            // the message of MySqlExecuter.LastException, and the same number is still returned,
            // so callers compare the result with 0.
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }

        public DataTable Select(string where)
        {
            MySqlRecordset mySqlRecordset = new MySqlRecordset();
            // The "where 1=1" prefix lets a condition be appended after " and ": StorageStatus=1
            // gives "select * from d_LocalStorage where 1=1  and StorageStatus=1", while an empty
            // string returns every row. The condition is inserted as SQL text, and a null argument
            // throws on Length.
            if (where.Length > 0)
            {
                where = " and " + where;
            }
            string cmdText = "select * from d_LocalStorage where 1=1 " + where;
            mySqlRecordset.Open(cmdText.ToString(), CnString);
            return mySqlRecordset.DataTable;
        }

        public int Update(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn)
        {
            strReturn = string.Empty;
            // The statement has no WHERE clause, so the five values are written to every row of
            // d_LocalStorage.
            string cmdText = "update d_LocalStorage set StorageHardDisk=?StorageHardDisk, DateDelete=?DateDelete,HardDiskDelete=?HardDiskDelete,StorageStatus=?StorageStatus,DefaultPath=?DefaultPath";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("?StorageHardDisk",MySqlDbType.VarString,50),
					new MySqlParameter("?DateDelete",MySqlDbType.Int32,11),
                    new MySqlParameter("?HardDiskDelete",MySqlDbType.Int32,11),
                    new MySqlParameter("?StorageStatus",MySqlDbType.Int32,11),
                    new MySqlParameter("?DefaultPath",MySqlDbType.Text)
							};
            parameters[0].Value = localStorage.StorageHardDisk1;
            parameters[1].Value = localStorage.DateDelete1;
            parameters[2].Value = localStorage.HardDiskDelete1;
            parameters[3].Value = localStorage.StorageStatus1;
            parameters[4].Value = localStorage.DefaultPath1;
            int count = MySqlExecuter.ExecuteSQL(CnString, cmdText, parameters);
            if (count != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return count;
        }

    }
}
