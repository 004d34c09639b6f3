using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using TradeClientApp;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TradeClientApp.Tests
{
    /// <summary>
    /// The client as Program.Main sets it up (resources, settings, logon), against the trade server
    /// stand-in on a free loopback port, which the program's setting CommunicationUrl points at.
    /// Forms need Xvfb.
    /// </summary>
    internal static class Client
    {
        internal static TradeServer.TradeServer Server;
        private static System.Windows.Forms.Timer s_oAnswer;
        internal static string Url;

        internal static void Start()
        {
            if (Server != null)
            {
                return;
            }
            // The program reads its resources and data files from the working folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Server = new TradeServer.TradeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server.Start(port);
            Url = "http://127.0.0.1:" + port + "/tradeweb/httpXmlServlet";
            new Configuration().updateValue("Trade", "CommunicationUrl", Url);

            Global.M_ResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.ch", "", null);
            Global.HTConfig = new Configuration().getSection("Trade");
            Session();
        }

        /// <summary>A new logon, as at the program's start (broadcasts come once a session).</summary>
        internal static void Session()
        {
            Global.TradeLibrary = new HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary();
            Global.TradeLibrary.CommunicationUrl = (string)Global.HTConfig["CommunicationUrl"];
            Global.TradeLibrary.Initialize();
            LogonRequestVO logon = new LogonRequestVO { UserID = "demo001", Password = "PASSWORD_PLACEHOLDER" };
            Global.UserID = logon.UserID;
            Global.Password = logon.Password;
            Assert.Equal(0, Global.TradeLibrary.Logon(logon).RetCode);
        }

        /// <summary>A shown main window, its Load done.</summary>
        internal static MainForm Open()
        {
            Start();
            // The fonts of the windows earlier tests disposed are freed now, while no window paints: libgdiplus
            // frees them on the finalizer thread, and beside painting that crashed the test host now and then.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Answer("\0");
            // As Program.Main: the handle first, so that Load runs once the window's thread is known.
            MainForm form = new MainForm();
            IntPtr handle = form.Handle;
            form.Show();
            Pump(50);
            return form;
        }

        /// <summary>Lets the form's queued work and messages run, until the test holds or time runs out.</summary>
        internal static void Pump(Func<bool> done, int timeoutMs = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        internal static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            Pump(() => DateTime.Now > end, ms + 1000);
        }

        /// <summary>
        /// Answers the next dialog that shows (a window other than the main one with a button whose text
        /// starts with <paramref name="button"/>), after <paramref name="before"/>; gives the dialog's texts.
        /// </summary>
        internal static Func<string> Answer(string button, Action<Form> before = null)
        {
            string text = null;
            // Only the newest answer waits; one whose dialog never came (a refused order) is dropped.
            if (s_oAnswer != null)
            {
                s_oAnswer.Dispose();
            }
            System.Windows.Forms.Timer timer = s_oAnswer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm) && f.Visible).ToArray())
                {
                    Button ok = All(dialog).OfType<Button>()
                        .FirstOrDefault(b => b.Text.StartsWith(button));
                    if (ok != null)
                    {
                        timer.Stop();
                        text = dialog.Text + "|" + string.Join("|", All(dialog).Select(c => c.Text));
                        if (before != null)
                        {
                            before(dialog);
                        }
                        ok.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            return () => text;
        }

        internal static Func<string> Answer(bool ok)
        {
            return Answer(ok ? "确定" : "取消");
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        internal static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        /// <summary>The status bar's message (FillInfoText).</summary>
        internal static string Info(MainForm form)
        {
            return Get<ToolStripStatusLabel>(form, "info").Text;
        }
    }
}
