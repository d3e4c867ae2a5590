/*
 * Maintains the s_SensitiveWords table, whose rows pair an ID with a Words text, through a MySQL
 * connection string kept in CnString. Add and Update bind their values as named MySqlParameter
 * objects and run them through MySqlExecuter.ExecuteSQL, returning its row count with a message in
 * strReturn. Delete and GetDataTable instead append a caller's SQL condition after "where".
 * GetModel reads a single row by ID with a data reader and maps it onto a SensitiveWords object.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{

    public class SensitiveWordsService : ISensitiveWordsService
    {
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public SensitiveWordsService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// ss is the word text. It is bound as the 50-length string parameter ?Words, and no other
        /// column is written.
        /// </summary>
        public int Add(string ss, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into s_SensitiveWords(");
            strSql.Append("Words");
            strSql.Append(") values (");
            strSql.Append("?Words");
            strSql.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?Words",MySqlDbType.String,50)};
            parameters[0].Value = ss;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// condition is a SQL predicate without the where keyword. When it is blank or only spaces,
        /// no where clause is added and the delete covers the whole table. A null condition throws
        /// at Trim.
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_SensitiveWords ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;

        }

        /// <summary>
        /// Returns null when no row has this ID. Otherwise it returns a new SensitiveWords in which
        /// each column is copied only if its text is non-empty. A DBNull column prints as an empty
        /// string, so it is skipped and the property keeps its default.
        /// </summary>
        public SensitiveWords GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, Words  ");
            strSql.Append("  from s_SensitiveWords ");
            strSql.Append(" where ID=?ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32)			};
            parameters[0].Value = ID;

            SensitiveWords model = new SensitiveWords();
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {

                if (dataReader["ID"] != null && dataReader["ID"].ToString() != "")
                {
                    // int.Parse throws if the ID text is not an integer.
                    model.Id = int.Parse(dataReader["ID"].ToString());
                }
                if (dataReader["Words"] != null && dataReader["Words"].ToString() != "")
                {
                    model.Words = dataReader["Words"].ToString();
                }
                // Returning from inside the using block still disposes the reader.
                return model;
            }
            else
            {
                return null;
            }
            }
        }
        /// <summary>
        /// Follows the same condition rule as Delete: blank or whitespace-only text means every row
        /// is returned.
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM s_SensitiveWords");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Recordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// Matches the row on model.Id and rewrites only its Words column.
        /// </summary>
        public int Update(SensitiveWords model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_SensitiveWords set ");
            strSql.Append(" Words = ?Words ");
            strSql.Append(" where ID=?ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID",  MySqlDbType.Int32,11),
					new MySqlParameter("?Words",  MySqlDbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.Words;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

    }
}
