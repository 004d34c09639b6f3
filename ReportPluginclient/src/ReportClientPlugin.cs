using System;
using System.Resources;
using System.Windows.Forms;
using PluginInterface;
using ToolsLibrary;

namespace ReportPlugin.client
{
    /// <summary>
    /// 查询分析插件：给主程序客户报表窗口 ReportForm_Client
    /// </summary>
    public class ReportClientPlugin : IPlugin
    {
        private IPluginHost myHost;
        private ReportForm_Client myForm;

        public string Description
        {
            get { return "客户报表"; }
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
            get { return (int)enFunctionType.Report; }
        }

        public string Name
        {
            get { return "Report"; }
        }

        public string ConfigFileName
        {
            get { return "Config\\Report.xml"; }
        }

        public string Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string Text
        {
            get { return "查询分析"; }
        }

        public bool IsEnable
        {
            get { return true; }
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
            get { return string.Empty; }
        }

        public int Port
        {
            get { return 0; }
        }

        public string CommunicationUrl
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 报表窗口经 GlobalInfo.g_oMELNOTORResourceManager 读取买卖、平仓类型的文字和图片
        /// </summary>
        public void Initialize()
        {
            GlobalInfo.g_oMELNOTORResourceManager = new ResourceManager("ReportPlugin.client.MELNOTOR", typeof(ReportClientPlugin).Assembly);
        }

        /// <summary>
        /// 报表经消息总线向业务服务查询，插件自身无需登录
        /// </summary>
        public bool Logon(ref string info)
        {
            return true;
        }

        /// <summary>
        /// 登录后的窗口为客户报表，登录前没有窗口
        /// </summary>
        public Form GetForm(bool isLoad, ref string info)
        {
            if (!isLoad)
            {
                return null;
            }
            if (myForm == null || myForm.IsDisposed)
            {
                myForm = new ReportForm_Client(myHost);
            }
            return myForm;
        }

        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin)
        {
        }

        public void Dispose()
        {
            if (myForm != null)
            {
                myForm.Dispose();
            }
        }
    }
}
