/*
 * Checks MainManager.TestConnection against a local TCP listener: true while the port is
 * listening, false once it has stopped.
 */
using System.Net;
using System.Net.Sockets;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Server reachability through MainManager.TestConnection.</summary>
    [Collection("db")]
    public class ServerReachabilityTests
    {
        [Fact]
        public void ListeningPortReachedClosedPortNot()
        {
            // Port 0 lets the system choose a free port, which is then read from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.True(MainManager.TestConnection("127.0.0.1", port, 2000));
            }
            finally
            {
                listener.Stop();
            }
            // After Stop nothing listens on that port, so the same call with the same 2000 limit
            // must return false.
            Assert.False(MainManager.TestConnection("127.0.0.1", port, 2000));
        }
    }
}
