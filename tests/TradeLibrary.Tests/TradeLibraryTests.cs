/*
 * Runs TradeLibrary against a TradeServer that is started on a free loopback port for each test
 * and stopped in Dispose. The constructor starts the server before it points the library's
 * CommunicationUrl at it and calls Initialize. The tests check logon and session checks, and that
 * an unreachable server comes back as a result code rather than an exception.
 */
using System.Net;
using System.Net.Sockets;
using HttpTrade.Zenvovel.MEBS.Lib;
using TradeInterface.Zenvovel.DataVO;
using Xunit;

namespace TradeLibrary.Tests
{
    /// <summary>
    /// TradeLibrary against the trade server stand-in, started here on a free loopback port.
    /// </summary>
    public class TradeLibraryTests : System.IDisposable
    {
        private readonly TradeServer.TradeServer m_oServer = new TradeServer.TradeServer(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
        private readonly HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary m_oLibrary = new HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary();

        /// <summary>
        /// xUnit builds a new instance per test, so each test has its own server, port and library.
        /// </summary>
        public TradeLibraryTests()
        {
            int port = FreePort();
            m_oServer.Start(port);
            m_oLibrary.CommunicationUrl = "http://127.0.0.1:" + port + "/tradeweb/httpXmlServlet";
            m_oLibrary.Initialize();
        }

        public void Dispose()
        {
            m_oServer.Stop();
        }

        /// <summary>
        /// Binds port 0 so the system assigns a free port, reads that port and releases it for the
        /// server or for a deliberately dead URL.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private LogonResponseVO Logon(string password)
        {
            return m_oLibrary.Logon(new LogonRequestVO { UserID = "demo001", Password = password });
        }

        [Fact]
        public void Logon_GoodPasswordOpensSession_BadPasswordIsRefused()
        {
            // A refused logon must leave demo001 without a session, so CheckUser also fails until
            // the good logon.
            Assert.NotEqual(0, Logon("wrong").RetCode);
            Assert.NotEqual(0, m_oLibrary.CheckUser("demo001").RetCode);

            Assert.Equal(0, Logon("PASSWORD_PLACEHOLDER").RetCode);
            Assert.Equal(0, m_oLibrary.CheckUser("demo001").RetCode);
        }

        [Fact]
        public void FailedConnection_ComesBackAsNonZeroRetCodeWithMessage()
        {
            // A second free port with nothing listening on it makes the connection fail.
            m_oLibrary.CommunicationUrl = "http://127.0.0.1:" + FreePort() + "/tradeweb/httpXmlServlet";

            LogonResponseVO res = Logon("PASSWORD_PLACEHOLDER");

            // The failure is reported through RetCode and a non-empty RetMessage, not thrown.
            Assert.NotEqual(0, res.RetCode);
            Assert.False(string.IsNullOrEmpty(res.RetMessage));
        }
    }
}
