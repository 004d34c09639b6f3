using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using PluginInterface;

using TradeClientApp.Library;
namespace TradeClientApp
{
    using TradeInterface.Zenvovel.DataVO;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Global.IsWriteLog = true;

            #region 语言资源文件

            if (TradeClientApp.Library.IniData.GetInstance().Language == "0" || string.IsNullOrEmpty(IniData.GetInstance().Language))
            {
                if (File.Exists("Zenvovel.ch.resources"))
                {
                    TradeClientApp.Library.Global.M_ResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.ch", "", null);
                }
            }
            else
            {
                if (File.Exists("Zenvovel.en.resources"))
                {
                    TradeClientApp.Library.Global.M_ResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.en", "", null);
                }
                else
                {
                    TradeClientApp.Library.Global.M_ResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.ch", "", null);
                }
            }

            // The spot listing screens read their PMESStr_* texts from the same language file (as the trade plugin sets them).
            Global.m_PMESResourceManager = Global.M_ResourceManager;

            #endregion 语言资源文件

            Configuration cfg      = new Configuration();
            Global.HTConfig = cfg.getSection("Trade");

            // 实例化通讯组件对象
            TradeClientApp.Library.Global.TradeLibrary = new HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary();

            TradeClientApp.Library.Global.TradeLibrary.IsWriteLog = true;
            TradeClientApp.Library.Global.TradeLibrary.CommunicationUrl = "http://trade.example:17924/tradeweb/httpXmlServlet";
            TradeClientApp.Library.Global.TradeLibrary.CommunicationUrl = "http://trade.example:18924/tradeweb/httpXmlServlet";
            if (Global.HTConfig.ContainsKey("CommunicationUrl"))
            {
                TradeClientApp.Library.Global.TradeLibrary.CommunicationUrl = (string)Global.HTConfig["CommunicationUrl"];
            }

            TradeClientApp.Library.Global.TradeLibrary.Initialize();

            // 登录
            LogonRequestVO logonVO = new LogonRequestVO();
            logonVO.UserID = "demo001";
            logonVO.Password = "PASSWORD_PLACEHOLDER";

            Global.UserID     = logonVO.UserID;
            Global.Password   = logonVO.Password;
            Global.RegisterWord = logonVO.RegisterWord;
            
            TradeClientApp.Library.Global.TradeLibrary.Logon(logonVO);
            TradeClientApp.Library.Global.TradeLibrary.CheckUser(logonVO.UserID);            

            // 运行应用程序主窗口
            // Its handle is made before it shows: Mono runs Load inside the creation of a visible
            // window's handle, before it records the window's thread, and until then Invoke from
            // the workers Load starts runs their UI updates on the workers' own threads.
            MainForm mainForm = new MainForm();
            IntPtr handle = mainForm.Handle;
            Application.Run(mainForm);
        }
    }
}
