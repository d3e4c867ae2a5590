/*
 * MySQL data access built on MySql.Data. Every path gets its connection from MySqlDatabase.Connect
 * and its command from CreateCommand, so all of them share the same connection options and
 * null-parameter handling. MySqlExecuter and MySqlTrans report failure through return values and
 * keep the exception in LastException instead of throwing. GetDataReader, TestConnection's caller
 * and the recordset get other behaviour: the reader and Open let exceptions propagate. MySqlTrans
 * keeps one open connection from BeginTrans until CommitTrans or RollbackTrans, and either of
 * those closes it.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.DataAccess.Database
{
    /// <summary>
    /// 记录集基类
    /// </summary>
    public abstract class Recordset
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        public DataTable DataTable { get; protected set; }

        /// <summary>
        /// 执行查询，结果放入DataTable
        /// </summary>
        public abstract void Open(string sql, string connString);
    }

    /// <summary>
    /// MySql记录集
    /// </summary>
    public class MySqlRecordset : Recordset
    {
        /// <summary>
        /// Each call replaces DataTable with a new table. Fill opens the closed connection itself
        /// and closes it again when it finishes.
        /// </summary>
        public override void Open(string sql, string connString)
        {
            DataTable = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, MySqlDatabase.Connect(connString)))
            {
                adapter.Fill(DataTable);
            }
        }
    }

    /// <summary>
    /// 执行SQL语句：成功返回0，失败返回非0并记录LastException
    /// </summary>
    public static class MySqlExecuter
    {
        /// <summary>
        /// Thread-static, so each thread sees only its own last failure. A later success does not
        /// clear it, so read it only right after a failing call.
        /// </summary>
        [ThreadStatic]
        private static Exception _lastException;

        /// <summary>
        /// 最后一次执行的异常
        /// </summary>
        public static Exception LastException
        {
            get { return _lastException; }
            set { _lastException = value; }
        }

        /// <summary>
        /// Returns 0 on success and -1 on any exception. The affected-row count is discarded, so a
        /// statement that matches no rows still returns 0.
        /// </summary>
        public static int ExecuteSQL(string connString, string sql, params MySqlParameter[] parameters)
        {
            try
            {
                using (MySqlConnection conn = MySqlDatabase.Connect(connString))
                using (MySqlCommand cmd = MySqlDatabase.CreateCommand(conn, sql, parameters))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return -1;
            }
        }

        public static object ExecuteScalar(string connString, string sql, params MySqlParameter[] parameters)
        {
            try
            {
                using (MySqlConnection conn = MySqlDatabase.Connect(connString))
                using (MySqlCommand cmd = MySqlDatabase.CreateCommand(conn, sql, parameters))
                {
                    conn.Open();
                    object obj = cmd.ExecuteScalar();
                    // Both a SQL NULL and an empty result set come back as null, and so does a
                    // failure. Only LastException tells a failure apart.
                    return obj == DBNull.Value ? null : obj;
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return null;
            }
        }
    }

    /// <summary>
    /// MySql数据库访问
    /// </summary>
    public static class MySqlDatabase
    {
        /// <summary>
        /// 新建连接：DAL的语句用到用户变量（set @rownum），连接需允许
        /// </summary>
        internal static MySqlConnection Connect(string connString)
        {
            // The builder parses the caller's string and re-emits it with AllowUserVariables on.
            // Without that option, Connector/NET treats a name like @rownum as an undeclared
            // parameter and the command fails.
            return new MySqlConnection(new MySqlConnectionStringBuilder(connString) { AllowUserVariables = true }.ConnectionString);
        }

        internal static MySqlCommand CreateCommand(MySqlConnection conn, string sql, MySqlParameter[] parameters)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            if (parameters != null)
            {
                foreach (MySqlParameter parameter in parameters)
                {
                    // The DBNull is written back into the caller's parameter object, so that
                    // object still holds DBNull after the call.
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 返回DataReader，关闭Reader时关闭连接
        /// </summary>
        public static MySqlDataReader GetDataReader(string sql, string connString, params MySqlParameter[] parameters)
        {
            // If opening or executing fails, the connection is closed before the exception is
            // rethrown. On success, ownership passes to the reader, and closing or disposing the
            // reader closes the connection.
            MySqlConnection conn = MySqlDatabase.Connect(connString);
            try
            {
                conn.Open();
                return CreateCommand(conn, sql, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 按主键排序取上一条或下一条数据的主键值
        /// </summary>
        public static object GetUpDownPrimaryValue(string tableName, string primaryKey, string primaryValue, string strWhere, Enums.UpDownType type, string connString)
        {
            // Only primaryValue is sent as a parameter. tableName, primaryKey and strWhere are
            // placed into the SQL text, so they must already be valid SQL fragments. Example: UP,
            // "t", "id", where "a=1" gives "select id from t where id < ?PrimaryValue and (a=1)
            // order by id desc limit 1".
            bool prev = type == Enums.UpDownType.UP;
            string sql = string.Format("select {1} from {0} where {1} {2} ?PrimaryValue{3} order by {1} {4} limit 1",
                tableName, primaryKey, prev ? "<" : ">",
                string.IsNullOrEmpty(strWhere) ? "" : " and (" + strWhere + ")", prev ? "desc" : "asc");
            // Returns null at the first or last row, and also on error, because ExecuteScalar
            // swallows exceptions.
            return MySqlExecuter.ExecuteScalar(connString, sql, new MySqlParameter("?PrimaryValue", primaryValue));
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        public static bool TestConnection(string connString)
        {
            // Returns true only if Open succeeds. Any exception gives false, and the using block
            // disposes the connection either way.
            try
            {
                using (MySqlConnection conn = MySqlDatabase.Connect(connString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// MySql事务
    /// </summary>
    public class MySqlTrans
    {
        /// <summary>
        /// Both fields are null until BeginTrans. The required order is BeginTrans, then any number
        /// of ExecuteSQL calls, then exactly one of CommitTrans or RollbackTrans.
        /// </summary>
        private MySqlConnection _conn;
        private MySqlTransaction _trans;

        /// <summary>
        /// This is per instance, unlike MySqlExecuter's thread-static LastException.
        /// </summary>
        public Exception LastException { get; private set; }

        public void BeginTrans(string connString, IsolationLevel level)
        {
            _conn = MySqlDatabase.Connect(connString);
            // Exceptions from Open or BeginTransaction are not caught here and reach the caller.
            _conn.Open();
            _trans = _conn.BeginTransaction(level);
        }

        /// <summary>
        /// 事务中执行：成功返回0，失败返回非0
        /// </summary>
        public int ExecuteSQL(string sql, params MySqlParameter[] parameters)
        {
            try
            {
                using (MySqlCommand cmd = MySqlDatabase.CreateCommand(_conn, sql, parameters))
                {
                    cmd.Transaction = _trans;
                    // Every statement must be enlisted in the open transaction. A failing
                    // statement returns -1 but rolls nothing back; the caller decides whether to
                    // call RollbackTrans.
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return -1;
            }
        }

        public bool CommitTrans()
        {
            try
            {
                _trans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return false;
            }
            finally
            {
                // The connection closes whether or not the commit succeeded. After a failed commit
                // nothing is left to roll back through this object, and reuse needs a new
                // BeginTrans.
                _conn.Close();
            }
        }

        public void RollbackTrans()
        {
            try
            {
                // A Rollback exception still propagates to the caller, after the finally block has
                // closed the connection.
                _trans.Rollback();
            }
            finally
            {
                _conn.Close();
            }
        }
    }
}
