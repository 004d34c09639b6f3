using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PluginInterface;

namespace PluginHostExample
{
    /// <summary>
    /// Example plug-in host: loads the plug-ins named in the Plugins section of its own config
    /// (assembly file = plug-in config file), logs each one on with the user of the Logon
    /// section, and shows each plug-in's form. Closing the last form disposes the plug-ins.
    /// </summary>
    public class PluginHost : IPluginHost
    {
        private Hashtable m_htConfigInfo = new Hashtable();
        private Configuration m_oConfiguration = new Configuration();
        private SysLogonInfo m_oSysLogonInfo = new SysLogonInfo();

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
            get { return "0"; }
        }

        public PluginHost()
        {
            Hashtable htLogon = m_oConfiguration.getSection("Logon");
            m_oSysLogonInfo.TraderID = (string)htLogon["TraderID"];
            m_oSysLogonInfo.Password = (string)htLogon["Password"];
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

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            PluginHost host = new PluginHost();
            // The business service at the far end of the message bus: its stand-in (stubs/BizService).
            BizService.Service bizService = new BizService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizData.xml"));
            bizService.Start();
            List<IPlugin> plugins = new List<IPlugin>();
            int iOpen = 0;
            foreach (DictionaryEntry entry in host.ConfigurationInfo.getSection("Plugins"))
            {
                IPlugin plugin = host.Load((string)entry.Key, (string)entry.Value);
                plugins.Add(plugin);
                if (!plugin.IsEnable)
                {
                    Console.WriteLine("{0}: disabled", plugin.Name);
                    continue;
                }
                string info = string.Empty;
                Form form = host.Open(plugin, ref info);
                Console.WriteLine("{0} ({1}): {2}", plugin.Name, plugin.Text, info);
                if (form == null)
                {
                    continue;
                }
                iOpen++;
                form.FormClosed += delegate
                {
                    if (--iOpen == 0)
                    {
                        Application.ExitThread();
                    }
                };
                form.Show();
            }
            if (iOpen > 0)
            {
                Application.Run();
            }
            foreach (IPlugin plugin in plugins)
            {
                plugin.Dispose();
            }
            bizService.Stop();
        }
    }
}
