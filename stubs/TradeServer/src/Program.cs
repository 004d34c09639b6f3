// Stand-in for the trade server that HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary talks to over HTTP.
// Usage: mono TradeServer.exe [port] [data file]; the port defaults to the PORT of the data file,
// the data file to TradeServer.xml beside the program. It listens on 127.0.0.1 until it is stopped.
using System;
using System.IO;
using System.Threading;

namespace TradeServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml");
            TradeServer server = new TradeServer(dataFile);
            int port = args.Length > 0 ? int.Parse(args[0]) : server.Port;
            server.Start(port);
            Console.WriteLine("Trade server stand-in on http://127.0.0.1:" + port + "/tradeweb/httpXmlServlet (data: " + dataFile + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
