/*
 * Reads and writes rows of the d_RemotelyStorage table over MySQL, using the connection string
 * given to the constructor and kept in CnString, which every method passes on. Select and Delete
 * take a caller's SQL predicate and splice it after a fixed "where 1=1", so the fragment can
 * always begin with "and". Update joins its extra where argument to its own where clause in the
 * same way. Update and ADD bind the nine column values of a RemotelyStorage model as named
 * ?-prefixed MySqlParameter objects. The writing methods hand their statements to
 * MySqlExecuter.ExecuteSQL and return its row count, with a message passed out through strReturn.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// The only state is the connection string in _CnString, read by every method through CnString.
    /// </summary>
    public class RemotelyStorageService : IRemotelyStorageService
    {
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// The connection string is stored as given, with no check.
        /// </summary>
        public RemotelyStorageService(string CnString)
        {
            this._CnString = CnString;
        }

       

        /// <summary>
        /// where is a SQL predicate without a leading and, and a null where throws at .Length
        /// before any query runs. Example: where "ID=3" gives "select * from d_RemotelyStorage
        /// where 1=1  and ID=3", while "" leaves only 1=1 and returns every row.
        /// </summary>
        public DataTable Select(string where)
        {
            Recordset rs = new MySqlRecordset();
            if (where.Length > 0)
            {
                where = " and " + where;

            }
            string sql = string.Format("select * from d_RemotelyStorage where 1=1 {0}", where);
            // MySqlRecordset runs the statement against CnString, and its filled DataTable is
            // handed back as is.
            rs.Open(sql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// id holds a predicate, not a bare key: "ID=5" becomes "delete from d_RemotelyStorage
        /// where 1=1  and ID=5". An empty id leaves only 1=1, so every row matches.
        /// </summary>
        public int Delete(string id, out string strReturn)
        {
            strReturn = string.Empty;
            if (id.Length > 0)
            {
                id = " and " + id;

            }
            string sql = string.Format("delete from d_RemotelyStorage where 1=1 {0}", id);
            int rows = MySqlExecuter.ExecuteSQL(CnString, sql);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// where is prefixed with " and " and added to the end of the statement, as in Select. The
        /// model supplies all nine column values, so every listed column is overwritten on the
        /// matched rows.
        /// </summary>
        public int Update(RemotelyStorage remotelyStorage, out string strReturn, string where)
        {
            if (where.Length > 0)
            {
                where = " and " + where;

            }
            strReturn = string.Empty;
            string sql = @"update d_RemotelyStorage set ConnectionType=?ConnectionType,ServerAddress=?ServerAddress,StoragePath=?StoragePath,Port=?Port,UserName=?UserName,PassWord=?PassWord,SynMode=?SynMode,UploadCycle=?UploadCycle,UploadTime=?UploadTime where 1+1 " + where;

            // Values are assigned below by array index, so the index order here must stay in step
            // with those assignments.
            var parameters = new[]{
								new MySqlParameter("?ConnectionType",MySqlDbType.String,50),
								new MySqlParameter("?ServerAddress",MySqlDbType.String,50),
								new MySqlParameter("?StoragePath",MySqlDbType.String,50),
								new MySqlParameter("?Port",MySqlDbType.Int32,11),
								new MySqlParameter("?UserName",MySqlDbType.String,50),
								new MySqlParameter("?PassWord",MySqlDbType.String,50),
								new MySqlParameter("?SynMode",MySqlDbType.String,50),
								new MySqlParameter("?UploadCycle",MySqlDbType.Int32,11),
								new MySqlParameter("?UploadTime",MySqlDbType.Time)};
            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            // Only the TimeOfDay part of UploadTime is bound, to fit the MySqlDbType.Time
            // parameter, and the date part is dropped.
            parameters[8].Value = remotelyStorage.UploadTime.TimeOfDay;
            int rows = MySqlExecuter.ExecuteSQL(CnString, sql, parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// Inserts one row built from the model. No ID column is listed, so no key value is taken
        /// from the model.
        /// </summary>
        public int ADD(RemotelyStorage remotelyStorage, out string strReturn)
        {
            strReturn = string.Empty;
            const string sql = @"insert into d_RemotelyStorage(ConnectionType,ServerAddress,StoragePath,Port,UserName,PassWord,SynMode,UploadCycle,UploadTime) values(?ConnectionType,?ServerAddress,?StoragePath,?Port,?UserName,?PassWord,?SynMode,?UploadCycle,?UploadTime)";
            var parameters = new[]{
								new MySqlParameter("?ConnectionType",MySqlDbType.String,50),
								new MySqlParameter("?ServerAddress",MySqlDbType.String,50),
								new MySqlParameter("?StoragePath",MySqlDbType.String,50),
								new MySqlParameter("?Port",MySqlDbType.Int32,11),
								new MySqlParameter("?UserName",MySqlDbType.String,50),
								new MySqlParameter("?PassWord",MySqlDbType.String,50),
								new MySqlParameter("?SynMode",MySqlDbType.String,50),
								new MySqlParameter("?UploadCycle",MySqlDbType.Int32,11),
								new MySqlParameter("?UploadTime",MySqlDbType.Time)};
            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            parameters[8].Value = remotelyStorage.UploadTime.TimeOfDay;

            int rows = MySqlExecuter.ExecuteSQL(CnString, sql, parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }


    }
}
