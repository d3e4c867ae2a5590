/*
 * Checks whether a server can be reached, either by opening a TCP connection within a time limit
 * or, privately, by opening and closing a SQL Server connection.
 */
using System;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Diagnostics;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Data.Sql;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class MainManager
    {
        public MainManager()
        {
        }

        /// <summary>
        /// 测试数据库连接是否正常
        /// </summary>
        public static bool TestConnection(string host, int port, int millisecondsTimeout)
        {
            TcpClient client = new TcpClient();
            try
            {
                // The connect attempt starts asynchronously, and the wait returns after at most
                // millisecondsTimeout. Connected then reports whether the connection finished in
                // time.
                IAsyncResult ar = client.BeginConnect(host, port, null, null);
                ar.AsyncWaitHandle.WaitOne(millisecondsTimeout);
                return client.Connected;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The client is closed whether the probe succeeded, timed out or threw.
                client.Close();

            }
        }
        /// <summary>
        /// 测试数据库连接是否正常
        /// </summary>
        private static bool TestConnection(string ConnectionString)
        {
            // Any failure to open is written to the debug output and reported as false rather than
            // thrown.
            bool successfulConnection = true;
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);
                cn.Open();
                cn.Close();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                successfulConnection = false;
            }
            return successfulConnection;
        }
    }
}
