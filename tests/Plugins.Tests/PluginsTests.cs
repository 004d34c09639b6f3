/*
 * Runs the example plug-in host's bank and web plug-ins against the trade server handler, through
 * an HttpListener front on a free loopback port. Each test gets its own front, server and host:
 * the constructor starts a background thread that passes each request body to TradeServer.Handle
 * and records the reply, and Dispose closes the listener, which ends that thread. LoadBank writes
 * a temporary bank configuration whose server lists point at chosen ports. The tests then check
 * logon, password change, logoff on dispose, fallback to the other server list, and the web
 * plug-in's home page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BankInterFacePlugin;
using PluginHostExample;
using PluginInterface;
using Xunit;

namespace Plugins.Tests
{
    /// <summary>
    /// The bank and web plug-ins loaded by the example host, the bank one against the trade server
    /// stand-in on a free loopback port. The stand-in is reached through a small front here that
    /// keeps each reply, so the logoff sent by Dispose can be seen. Forms need Xvfb.
    /// </summary>
    public class PluginsTests : IDisposable
    {
        /// <summary>
        /// The password the server accepts for the host's user; the tests show that "wrong" is
        /// refused.
        /// </summary>
        private const string Good = "PASSWORD_PLACEHOLDER";
        private readonly TradeServer.TradeServer m_oServer = new TradeServer.TradeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
        private readonly HttpListener m_oFront = new HttpListener();
        private readonly List<string> m_lstReply = new List<string>();
        /// <summary>
        /// A free port taken once per instance; the front listens on it and every bank
        /// configuration points at it.
        /// </summary>
        private readonly int m_iPort = FreePort();
        private readonly PluginHost m_oHost = new PluginHost();

        public PluginsTests()
        {
            m_oFront.Prefixes.Add("http://127.0.0.1:" + m_iPort + "/");
            m_oFront.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_oFront.Close();
        }

        private void Serve()
        {
            // Loops until GetContext throws, which happens once Dispose has closed the listener;
            // that exception ends the thread.
            while (true)
            {
                HttpListenerContext context;
                try { context = m_oFront.GetContext(); }
                catch (Exception) { return; }
                string reply = m_oServer.Handle(new StreamReader(context.Request.InputStream).ReadToEnd(), "127.0.0.1");
                // Replies are recorded in arrival order, so a test can read the last one, such as
                // the logoff sent during Dispose.
                lock (m_lstReply) m_lstReply.Add(reply);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Port 0 lets the system pick an unused port. The port is read and the listener stopped,
        /// so nothing listens there afterwards. Such a port therefore works as a server that never
        /// answers.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Servers(params int[] ports)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int port in ports)
                sb.Append("<Server><IPAddress>127.0.0.1</IPAddress><Port>" + port + "</Port></Server>");
            return sb.ToString();
        }

        /// <summary>
        /// Both current-server indexes start at -1. otherTelecom is raw Server XML appended after
        /// the generated telecom entries.
        /// </summary>
        private IPlugin LoadBank(int[] telecom, int[] netcom, string otherTelecom = "")
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<ConfigInfo><Enable>true</Enable><Text>银行接口</Text>"
                + "<CommunicationUrl>tradeweb/httpXmlServlet</CommunicationUrl>"
                + "<CurTelecomServer>-1</CurTelecomServer><CurNetcomServer>-1</CurNetcomServer>"
                + "<AllTelecomServer>" + Servers(telecom) + otherTelecom + "</AllTelecomServer>"
                + "<AllNetcomServer>" + Servers(netcom) + "</AllNetcomServer></ConfigInfo>");
            return m_oHost.Load("BankInterFacePlugin.dll", file);
        }

        [Fact]
        public void Bank_logon_refuses_a_bad_password_then_logs_on_and_opens_the_page_after_logon()
        {
            IPlugin bank = LoadBank(new[] { m_iPort }, new[] { m_iPort });
            string info = string.Empty;

            m_oHost.SysLogonInfo.Password = "wrong";
            Assert.False(bank.Logon(ref info));
            Assert.Equal("用户名或密码错误", info);
            // After a refused logon, GetForm returns no form.
            Assert.Null(bank.GetForm(true, ref info));

            m_oHost.SysLogonInfo.Password = Good;
            Assert.True(bank.Logon(ref info));
            Assert.Equal("登录成功！", info);
            // ChgPWD "0" is what the host records after this successful logon.
            Assert.Equal("0", m_oHost.SysLogonInfo.ChgPWD);
            Form form = bank.GetForm(true, ref info);
            Assert.Equal("http://127.0.0.1:" + m_iPort + "/money/main.jsp", form.Text);
            bank.Dispose();
        }

        [Fact]
        public void Bank_changes_the_password_and_logs_off_on_dispose()
        {
            IPlugin bank = LoadBank(new[] { m_iPort }, new[] { m_iPort });
            string info = string.Empty;
            Assert.NotNull(m_oHost.Open(bank, ref info));

            // The second argument is the old password and is checked against the server. After a
            // successful change, logon with the new password succeeds.
            Assert.False(((BankInterfacePlugin)bank).chgPWD("new-pwd", "wrong", ref info));
            Assert.Equal("修改密码失败：原密码不正确", info);
            Assert.True(((BankInterfacePlugin)bank).chgPWD("new-pwd", Good, ref info));
            m_oHost.SysLogonInfo.Password = "new-pwd";
            Assert.True(bank.Logon(ref info));

            bank.Dispose();
            // Dispose sends logoff, and its reply is the last one the front has recorded, with
            // return code 0.
            Assert.Contains("<REP name=\"logoff\"><RESULT><RETCODE>0</RETCODE>", m_lstReply[m_lstReply.Count - 1]);
        }

        [Fact]
        public void Bank_switches_to_the_other_list_when_no_server_answers_and_saves_CurServer()
        {
            // Shares the CurServer setting with the plug-in, so the test can read what the plug-in
            // saved.
            Configuration configuration = new Configuration();
            try
            {
                // A server whose host name does not resolve counts as not answering too.
                IPlugin bank = LoadBank(new[] { FreePort() }, new[] { FreePort(), m_iPort },
                    "<Server><IPAddress>no-such-host.invalid</IPAddress><Port>80</Port></Server>");
                string info = string.Empty;
                Form form = bank.GetForm(false, ref info);

                // Every telecom entry fails, so the plug-in moves to the netcom list. There the
                // first port is silent and m_iPort answers. The page name main_1.jsp and CurServer
                // "1" both reflect this switch to the second list.
                Assert.Equal("http://127.0.0.1:" + m_iPort + "/money/main_1.jsp", form.Text);
                Assert.Equal("1", configuration.getSection("Systems")["CurServer"]);
                Assert.True(bank.Logon(ref info));
            }
            finally
            {
                // Puts CurServer back to 0 so the saved choice does not carry into other tests.
                configuration.updateValue("Systems", "CurServer", "0");
            }
        }

        [Fact]
        public void Web_shows_its_configured_home_page()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Root><DefaultEnvironment><ConfigInfo><Enable>true</Enable><Text>主页</Text>"
                + "<CommunicationUrl>http://127.0.0.1:" + m_iPort + "/index.html</CommunicationUrl>"
                + "</ConfigInfo></DefaultEnvironment></Root>");
            IPlugin web = m_oHost.Load("WebPlugin.dll", file);
            string info = string.Empty;

            Form form = m_oHost.Open(web, ref info);
            form.Show();
            // Pumps pending messages so the shown form can load its page before the asserts run.
            Application.DoEvents();

            Assert.True(web.IsEnable);
            Assert.Equal("主页", web.Text);
            Assert.Equal("http://127.0.0.1:" + m_iPort + "/index.html", form.Text);
            web.Dispose();
            // Disposing the web plug-in also disposes the form it opened.
            Assert.True(form.IsDisposed);
        }
    }
}
