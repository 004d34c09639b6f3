/*
 * Unit tests cover the update-URL walk, line selection over encoded server lists, XML server-info
 * parsing and proxy settings read from an ini file. Each test builds its input in a temporary
 * file, a TCP listener or an in-memory document, then checks what comes back.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using AppUpdate;
using PreventAttack;
using ToolsLibrary;
using TradePlugin;
using Xunit;

namespace Parts.Tests
{
    public class PartsTests
    {
        /// <summary>
        /// Writes the text to a new temporary file and returns its path, so the classes that load
        /// XML files can read test content.
        /// </summary>
        static string TempFile(string content)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, content);
            return file;
        }

        [Fact]
        public void UpdateUrl_walks_TelUrl_then_numbered_urls_and_stops_at_a_missing_one()
        {
            UpdateUrl updateUrl = new UpdateUrl(new XmlFiles(TempFile(
                "<L><TelUrl>http://a</TelUrl><TelUrl_1>http://b</TelUrl_1><TelUrl_3>http://d</TelUrl_3></L>")));
            string url;
            Assert.True(updateUrl.GetNextUpdateUrl(out url));
            Assert.Equal("http://a", url);
            Assert.True(updateUrl.GetNextUpdateUrl(out url));
            Assert.Equal("http://b", url);
            // TelUrl_2 is absent, so the walk ends here even though TelUrl_3 exists, and the out
            // value is set to an empty string.
            Assert.False(updateUrl.GetNextUpdateUrl(out url));
            Assert.Equal("", url);
        }

        static void WriteList(string file, string servers)
        {
            char[] chars = new char[servers.Length];
            for (int i = 0; i < servers.Length; i++)
                chars[i] = (char)(servers[i] + 12 - i * 2);
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                writer.Write(new string(chars));
        }

        [Fact]
        public void ChooseLine_skips_refused_lines_and_falls_back_to_the_standby_list()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string main = Path.GetTempFileName(), standby = Path.GetTempFileName();
            WriteList(main, "127.0.0.2;127.0.0.3;");
            WriteList(standby, "127.0.0.1;");
            try
            {
                ChooseLine chooseLine = new ChooseLine();
                chooseLine.Initialization(main, standby, port);
                // Neither main-list address connects, so the expected line comes from the standby
                // list.
                Assert.Equal("127.0.0.1", chooseLine.GainLine());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ServerInfoOperation_reads_both_server_lists_and_rejects_other_indexes()
        {
            XmlDocument doc = new XmlDocument();
            // The first telecom entry has no Port, the second pads its IP with spaces, and the
            // netcom Port is not a number.
            doc.LoadXml("<C><AllTelecomServer><S><IPAddress>127.0.0.9</IPAddress></S><S><IPAddress> 127.0.0.1 </IPAddress><Port>80</Port><SafePort>443</SafePort></S></AllTelecomServer>"
                + "<AllNetcomServer><S><IPAddress>127.0.0.2</IPAddress><Port>x</Port><SafePort>8443</SafePort></S></AllNetcomServer></C>");
            ServerInfoOperation operation = new ServerInfoOperation(doc.DocumentElement);
            ServerInfo telecom = operation.GetServerInfo(0);
            // The expected telecom values are the second entry's, with the spaces around its IP
            // trimmed.
            Assert.Equal("127.0.0.1", telecom.ipAdreesss);
            Assert.Equal(80, telecom.port);
            Assert.Equal(443, telecom.saftPort);
            ServerInfo netcom = operation.GetServerInfo(1);
            Assert.Equal("127.0.0.2", netcom.ipAdreesss);
            // A Port that does not parse as a number comes back as 0.
            Assert.Equal(0, netcom.port);
            // Only indexes 0 and 1 map to a server list.
            Assert.Null(operation.GetServerInfo(2));
        }

        [Fact]
        public void GlobalInfo_builds_the_web_proxy_from_Proxy_ini_only_when_enabled_with_type_2()
        {
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Proxy.ini is given as a relative path, so switching to a fresh temporary folder
            // keeps the test away from any existing file.
            Directory.SetCurrentDirectory(dir);
            try
            {
                IniFile ini = new IniFile("Proxy.ini");
                ini.IniWriteValue("ProxyServer", "Enable", "true");
                ini.IniWriteValue("ProxyServer", "Type", "1");
                ini.IniWriteValue("ProxyServer", "ProxyIP", "127.0.0.1");
                ini.IniWriteValue("ProxyServer", "ProxyPort", "3128");
                // Enabled with Type 1 gives no proxy. Setting Type to 2 below gives a WebProxy
                // built from ProxyIP and ProxyPort.
                Assert.Null(GlobalInfo.GetWebProxy());
                ini.IniWriteValue("ProxyServer", "Type", "2");
                WebProxy proxy = (WebProxy)GlobalInfo.GetWebProxy();
                Assert.Equal(3128, proxy.Address.Port);
                Assert.Equal("127.0.0.1", proxy.Address.Host);
            }
            finally
            {
                // Restores the working directory so later tests resolve relative paths as before.
                Directory.SetCurrentDirectory(old);
            }
        }
    }
}
