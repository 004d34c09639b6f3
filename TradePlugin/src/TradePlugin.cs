/*
 * Plugs trading into the host program. Initialize reads the plugin's XML settings, Logon picks a
 * server and logs the host's user on through a new TradeLibrary, GetForm builds the trading window
 * on that library, and Dispose tears both down. The calls must come in that order: Logon uses the
 * ServerInfoOperation made in Initialize, and GetForm returns null until Logon has set the
 * library. Settings and logon results reach the window through the static Global and GlobalInfo
 * fields rather than as arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using HttpTrade.Zenvovel.MEBS.Lib;
using PluginInterface;
using ToolsLibrary;
using ToolsLibrary.util;
using TradeClientApp;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradePlugin
{
    /// <summary>
    /// 交易插件：从配置的服务器列表（AllTelecomServer/AllNetcomServer）选一台交易服务器，以主程序的用户登录，
    /// 登录后的窗口为现货挂牌交易主窗口 TMainForm
    /// </summary>
    public class TradePlugin : IPlugin
    {
        private IPluginHost myHost;
        private TradeLibrary m_oTradeLibrary;
        private TMainForm myForm;
        private ServerInfoOperation m_oServerInfoOperation;
        private XmlElement m_xeConfig;
        private bool myIsEnable = true;
        private string myText = "交易";
        private string m_szHttp = "http://";
        private string m_szCommunicationUrl = "tradeweb/httpXmlServlet";
        /// <summary>
        /// m_oServerInfo is chosen in Logon; until then IpAddress is empty and Port is 0.
        /// </summary>
        private ServerInfo m_oServerInfo;

        public string Description
        {
            get { return "现货挂牌交易"; }
        }

        public string Author
        {
            get { return string.Empty; }
        }

        public IPluginHost Host
        {
            get { return myHost; }
            set { myHost = value; }
        }

        public int PluginNO
        {
            get { return (int)enFunctionType.Trade; }
        }

        public string Name
        {
            get { return "Trade"; }
        }

        public string ConfigFileName
        {
            get { return "Config\\Trade.xml"; }
        }

        public string Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string Text
        {
            get { return myText; }
        }

        public bool IsEnable
        {
            get { return myIsEnable; }
        }

        public bool IsNeedLoad
        {
            get { return false; }
        }

        public DisplayTypes DisplayType
        {
            get { return DisplayTypes.Self; }
        }

        public string IpAddress
        {
            get { return m_oServerInfo == null ? string.Empty : m_oServerInfo.ipAdreesss; }
        }

        public int Port
        {
            get { return m_oServerInfo == null ? 0 : m_oServerInfo.port; }
        }

        public string CommunicationUrl
        {
            get { return m_szCommunicationUrl; }
        }

        /// <summary>
        /// 读取插件配置（服务器列表、交易设置 Trade），设置交易窗口的文字资源
        /// </summary>
        public void Initialize()
        {
            // The host keys plugin settings by Name, so this reads the entry for "Trade".
            PluginConfigInfo config = (PluginConfigInfo)myHost.HtConfigInfo[Name];
            m_xeConfig = config.XmlDoc.DocumentElement;
            m_oServerInfoOperation = new ServerInfoOperation(m_xeConfig);
            myIsEnable = Tools.StrToBool(NodeText("Enable"), true);
            // NodeText gives null for a missing element, so ?? keeps the field's default. An
            // element that is present but blank yields an empty string and replaces the default.
            myText = NodeText("Text") ?? myText;
            m_szHttp = NodeText("Http") ?? m_szHttp;
            m_szCommunicationUrl = NodeText("CommunicationUrl") ?? m_szCommunicationUrl;
            // A new table is made on each call, so keys from an earlier Initialize do not survive.
            // Within one pass, a repeated key keeps the value of the last add.
            Global.HTConfig = new Hashtable();
            XmlNode trade = m_xeConfig.SelectSingleNode("Trade");
            if (trade != null)
            {
                foreach (XmlNode add in trade.SelectNodes("add"))
                {
                    // Every add needs both a key and a value attribute: a missing one makes the
                    // indexer give null, and reading Value then throws.
                    Global.HTConfig[add.Attributes["key"].Value] = add.Attributes["value"].Value;
                }
            }
            // One manager over the TradePlugin.Trade resources in this assembly serves both Global
            // slots.
            ResourceManager resources = new ResourceManager("TradePlugin.Trade", typeof(TradePlugin).Assembly);
            Global.M_ResourceManager = resources;
            Global.m_PMESResourceManager = resources;
        }

        private string NodeText(string name)
        {
            XmlNode node = m_xeConfig == null ? null : m_xeConfig.SelectSingleNode(name);
            return node == null ? null : node.InnerText.Trim();
        }

        /// <summary>
        /// 在主程序选定的列表（Systems/CurServer：0 全网通，1 网通）中选一台服务器，以 Host.SysLogonInfo 登录
        /// </summary>
        public bool Logon(ref string info)
        {
            try
            {
                // The CurServer text goes through Tools.StrToInt with 0 as the second argument.
                // The result, 0 or 1 per the summary, selects which server list GetServerInfo
                // uses.
                int curServer = Tools.StrToInt((string)myHost.ConfigurationInfo.getSection("Systems")["CurServer"], 0);
                m_oServerInfo = m_oServerInfoOperation.GetServerInfo(curServer);
                if (m_oServerInfo == null)
                {
                    info = "没有可用的交易服务器";
                    return false;
                }
                m_oTradeLibrary = new TradeLibrary();
                m_oTradeLibrary.CommunicationUrl = string.Format("{0}{1}:{2}/{3}", m_szHttp, m_oServerInfo.ipAdreesss, m_oServerInfo.port, m_szCommunicationUrl);
                m_oTradeLibrary.Initialize();
                LogonRequestVO logon = new LogonRequestVO();
                logon.UserID = myHost.SysLogonInfo.TraderID;
                logon.Password = myHost.SysLogonInfo.Password;
                LogonResponseVO res = m_oTradeLibrary.Logon(logon);
                // The server's message goes back to the caller whether or not the logon succeeded.
                info = res.RetMessage;
                if (res.RetCode != ErrorCode.SUCCESS)
                {
                    return false;
                }
                // The host's logon info and the Global fields are updated only after a zero
                // RetCode.
                myHost.SysLogonInfo.LastTime = res.LastTime;
                myHost.SysLogonInfo.LastIP = res.LastIP;
                myHost.SysLogonInfo.ChgPWD = res.ChgPWD;
                Global.UserID = logon.UserID;
                Global.Password = logon.Password;
                Global.RegisterWord = logon.RegisterWord;
                GlobalInfo.g_FirmID = logon.UserID;
                GlobalInfo.g_oServerVersion.Version = m_oTradeLibrary.VerifyVersion(new VerifyVersionRequestVO() { UserID = logon.UserID }).ServerVersion;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from the network or from the host's configuration, is logged and
                // turned into a false return carrying its message, so callers see only the bool
                // and info.
                Logger.wirte(ex);
                info = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 登录前没有窗口；登录后为交易窗口，创建时加载登录数据（Initdata）
        /// </summary>
        public Form GetForm(bool isLoad, ref string info)
        {
            if (!isLoad || m_oTradeLibrary == null)
            {
                return null;
            }
            // The window is built once and reused; a new one is made only after the old one has
            // been disposed.
            if (myForm == null || myForm.IsDisposed)
            {
                myForm = new TMainForm(m_oTradeLibrary, myHost.IdentityType);
                myForm.LoadingProcessForm = delegate(string text, int value)
                {
                    Logger.wirte(MsgType.Info, string.Format("{0} {1}", text, value));
                };
                myForm.multiServerSource.Clear();
                // The window's server list gets the one server chosen in Logon, under key 0, named
                // ip:port.
                myForm.multiServerSource.Add(0, new MultiServer() { ServerName = string.Format("{0}:{1}", m_oServerInfo.ipAdreesss, m_oServerInfo.port) });
                try
                {
                    myForm.Initdata();
                }
                catch (Exception ex)
                {
                    // A failing Initdata leaves its message in info, but the window is still
                    // returned.
                    info = ex.Message;
                }
            }
            return myForm;
        }

        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin)
        {
        }

        /// <summary>
        /// 停止交易窗口的线程、关闭窗口，退出登录
        /// </summary>
        public void Dispose()
        {
            // The window is stopped and disposed before Logoff, so its threads end before the
            // library it was built on is logged off and disposed.
            if (myForm != null && !myForm.IsDisposed)
            {
                myForm.KillThread();
                // What the ended threads posted to the window runs while it still has its handle: Mono would run
                // it after the window is gone, where the window's HandleCreated waits for a handle for ever.
                Application.DoEvents();
                myForm.Dispose();
            }
            // The fields are cleared, so a second Dispose does nothing and GetForm returns null
            // until Logon runs again.
            myForm = null;
            if (m_oTradeLibrary != null)
            {
                m_oTradeLibrary.Logoff(Global.UserID);
                m_oTradeLibrary.Dispose();
                m_oTradeLibrary = null;
            }
        }
    }
}
