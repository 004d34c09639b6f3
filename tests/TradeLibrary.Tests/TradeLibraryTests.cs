using System.Linq;
using System.Net;
using System.Net.Sockets;
using HttpTrade.Zenvovel.MEBS.Lib;
using HttpTrade.Zenvovel.MEBS.VO;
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

        private OrderRequestVO Buy(double price)
        {
            return new OrderRequestVO { UserID = "demo001", CommodityID = "AG01", BuySell = 1, SettleBasis = 1, Price = price, Quantity = 2 };
        }

        [Fact]
        public void Logon_GoodPasswordOpensSession_BadPasswordIsRefused()
        {
            Assert.NotEqual(0, Logon("wrong").RetCode);
            Assert.NotEqual(0, m_oLibrary.CheckUser("demo001").RetCode);

            Assert.Equal(0, Logon("PASSWORD_PLACEHOLDER").RetCode);
            Assert.Equal(0, m_oLibrary.CheckUser("demo001").RetCode);
        }

        [Fact]
        public void Order_BelowOfferStaysPending_AtOfferFillsIntoTradeAndHolding()
        {
            Logon("PASSWORD_PLACEHOLDER");

            ResponseVO pending = m_oLibrary.Order(Buy(5000));
            ResponseVO filled = m_oLibrary.Order(Buy(5001));

            Assert.Equal(0, pending.RetCode);
            Assert.True(pending.OrderNo > 0);
            OrderInfo live = Assert.Single(m_oLibrary.OrderQuery().OrderInfoList);
            Assert.Equal(pending.OrderNo, live.OrderNO);
            Assert.Equal(1, live.State);
            TradeInfo trade = Assert.Single(m_oLibrary.TradeQuery(new TradeQueryRequestVO { UserID = "demo001" }).TradeInfoList);
            Assert.Equal(filled.OrderNo, trade.OrderNO);
            Assert.Equal(5001, trade.TradePrice);
            HoldingInfo holding = Assert.Single(m_oLibrary.HoldingQuery(new HoldingQueryRequestVO { UserID = "demo001" }).HoldingInfoList);
            Assert.Equal(2, holding.BuyHolding);
            Assert.Equal(5001, holding.BuyAverage);
        }

        [Fact]
        public void FailedConnection_ComesBackAsNonZeroRetCodeWithMessage()
        {
            m_oLibrary.CommunicationUrl = "http://127.0.0.1:" + FreePort() + "/tradeweb/httpXmlServlet";

            LogonResponseVO res = Logon("PASSWORD_PLACEHOLDER");

            Assert.NotEqual(0, res.RetCode);
            Assert.False(string.IsNullOrEmpty(res.RetMessage));
        }

        [Fact]
        public void Wire_RequestFieldsAndReplyRecordsRoundTrip()
        {
            OrderReqVO req = new OrderReqVO { UserID = "demo001", SessionID = 7, BuySell = 2, Price = 4999.5, Quantity = 3 };
            string xml = HTTPCommunicate.ToXml(req);
            Assert.Contains("<MELNOTOR><REQ name=\"order\"><USER_ID>demo001</USER_ID><SESSION_ID>7</SESSION_ID>", xml);
            Assert.Contains("<BUY_SELL>2</BUY_SELL>", xml);
            Assert.Contains("<PRICE>4999.5</PRICE>", xml);
            Assert.DoesNotContain("CUSTOMER_ID", xml);

            ListRepVO<RepResult, M_CommodityInfo> rep = new ListRepVO<RepResult, M_CommodityInfo>();
            HTTPCommunicate.FromXml("<MELNOTOR><REP name=\"commodity_query\"><RESULT><RETCODE>-5</RETCODE><MESSAGE>m</MESSAGE></RESULT>"
                + "<RESULTLIST><REC><COMMODITY_ID>A</COMMODITY_ID><B_L_P>true</B_L_P></REC><REC><SPREAD>0.5</SPREAD></REC></RESULTLIST></REP></MELNOTOR>", rep);
            Assert.Equal(-5, rep.Result.RetCode);
            Assert.Equal("m", rep.Result.RetMessage);
            Assert.Equal(new[] { "A", null }, rep.RecList.Select(r => r.CommodityID));
            Assert.True(rep.RecList[0].B_L_P);
            Assert.Equal(0.5, rep.RecList[1].Spread);
        }
    }
}
