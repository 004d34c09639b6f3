using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PluginInterface;
using ToolsLibrary;

namespace PluginHostExample
{
    /// <summary>
    /// Example plug-in host: loads the plug-ins named in the Plugins section of its own config
    /// (assembly file = plug-in config file), logs each one on with the user of the Logon
    /// section, and shows each plug-in's form. Closing the last form disposes the plug-ins.
    /// The user's identity (IdentityType) is the Logon section's, "0" (client) when it has none.
    /// </summary>
    public class PluginHost : IPluginHost
    {
        private Hashtable m_htConfigInfo = new Hashtable();
        private Configuration m_oConfiguration = new Configuration();
        private SysLogonInfo m_oSysLogonInfo = new SysLogonInfo();
        private List<IPlugin> m_lstPlugin = new List<IPlugin>();
        private LogOffWindow m_oLogOffWindow;
        private bool m_bLoggedOff;

        public Hashtable HtConfigInfo
        {
            get { return m_htConfigInfo; }
        }

        public Configuration ConfigurationInfo
        {
            get { return m_oConfiguration; }
        }

        public SysLogonInfo SysLogonInfo
        {
            get { return m_oSysLogonInfo; }
        }

        public string IdentityType
        {
            get { return (string)m_oConfiguration.getSection("Logon")["IdentityType"] ?? "0"; }
        }

        public PluginHost()
        {
            Hashtable htLogon = m_oConfiguration.getSection("Logon");
            m_oSysLogonInfo.TraderID = (string)htLogon["TraderID"];
            m_oSysLogonInfo.Password = (string)htLogon["Password"];
            m_oLogOffWindow = new LogOffWindow(this);
            GlobalInfo.g_intptr = m_oLogOffWindow.Handle;
        }

        /// <summary>
        /// The host's own window (GlobalInfo.g_intptr): a plug-in sends it GlobalInfo.g_wm_userid to end the
        /// user's session, as the trade window's notice does when it is declined. The plug-ins are then logged off,
        /// once the sender's dialog has closed.
        /// </summary>
        private class LogOffWindow : Control
        {
            private PluginHost m_oHost;

            public LogOffWindow(PluginHost host)
            {
                m_oHost = host;
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == GlobalInfo.g_wm_userid)
                {
                    BeginInvoke(new MethodInvoker(m_oHost.LogOff));
                    return;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Logs each loaded plug-in off and closes its forms (IPlugin.Dispose)
        /// </summary>
        public void LogOff()
        {
            m_bLoggedOff = true;
            foreach (IPlugin plugin in m_lstPlugin)
            {
                plugin.Dispose();
            }
            m_lstPlugin.Clear();
        }

        /// <summary>
        /// Creates the IPlugin class of the assembly, hands it its config file through
        /// HtConfigInfo[plugin.Name] and initializes it. Paths are relative to the host's folder.
        /// </summary>
        public IPlugin Load(string szAssemblyFile, string szConfigFile)
        {
            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            IPlugin plugin = null;
            foreach (Type type in Assembly.LoadFrom(Path.Combine(szDir, szAssemblyFile)).GetTypes())
            {
                if (typeof(IPlugin).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    plugin = (IPlugin)Activator.CreateInstance(type);
                    break;
                }
            }
            PluginConfigInfo pluginConfigInfo = new PluginConfigInfo();
            pluginConfigInfo.XmlDoc = new XmlDocument();
            pluginConfigInfo.XmlDoc.Load(Path.Combine(szDir, szConfigFile));
            m_htConfigInfo[plugin.Name] = pluginConfigInfo;
            plugin.Host = this;
            plugin.Initialize();
            m_lstPlugin.Add(plugin);
            return plugin;
        }

        /// <summary>
        /// Takes the page shown before logon (the bank plug-in picks a reachable server here),
        /// logs on, and returns the page shown after logon; on a failed logon the page before
        /// logon. info holds the plug-in's last message.
        /// </summary>
        public Form Open(IPlugin plugin, ref string info)
        {
            Form form = plugin.GetForm(false, ref info);
            if (!plugin.Logon(ref info))
            {
                return form;
            }
            return plugin.GetForm(true, ref info);
        }

        /// <summary>
        /// Loads each plug-in of the list (assembly file = config file), logs it on and shows its form, until the
        /// plug-ins are logged off (a plug-in's dialog may have the host do so while its form is being shown);
        /// returns whether a form is open. Closing the last form ends the thread's message loop.
        /// </summary>
        public bool ShowPlugins(IDictionary plugins)
        {
            int iOpen = 0;
            foreach (DictionaryEntry entry in plugins)
            {
                if (m_bLoggedOff)
                {
                    break;
                }
                IPlugin plugin = Load((string)entry.Key, (string)entry.Value);
                if (!plugin.IsEnable)
                {
                    Console.WriteLine("{0}: disabled", plugin.Name);
                    continue;
                }
                string info = string.Empty;
                Form form = Open(plugin, ref info);
                Console.WriteLine("{0} ({1}): {2}", plugin.Name, plugin.Text, info);
                if (form == null)
                {
                    continue;
                }
                iOpen++;
                // A form closed by its plug-in's Dispose is disposed without FormClosed.
                form.Disposed += delegate
                {
                    if (--iOpen == 0)
                    {
                        Application.ExitThread();
                    }
                };
                form.Show();
            }
            return iOpen > 0;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            PluginHost host = new PluginHost();
            // The business service at the far end of the message bus: its stand-in (stubs/BizService).
            BizService.Service bizService = new BizService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizData.xml"));
            bizService.Start();
            if (host.ShowPlugins(host.ConfigurationInfo.getSection("Plugins")))
            {
                Application.Run();
            }
            host.LogOff();
            bizService.Stop();
        }
    }
}
