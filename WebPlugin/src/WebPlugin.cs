/*
 * Shows a web page inside the host application as a plugin. Initialize reads the plugin's XML
 * settings from the host, picks an environment section, and takes Enable, Text and
 * CommunicationUrl from it. GetForm builds a BrowseForm for that URL and reuses it until it is
 * disposed, and Dispose closes it. Most other interface members do nothing or return fixed
 * answers. Host must be set before Initialize, and Initialize must run before GetForm, because the
 * form's URL comes only from the config.
 */
using System;
using System.Collections;
using PluginInterface;
using System.Windows.Forms;
using System.Xml;

namespace WebPlugin
{
    public class WebPlugin:IPlugin
    {
        private int myPluginNO = 5;
        /// <summary>
        /// Initialize also uses this name as the key into the host's HtConfigInfo table, so
        /// renaming it changes which config entry is loaded.
        /// </summary>
        private string myName = "Web";
        private string myConfigFileName = "Config\\Web.xml";
        private string myDescription = "交易公司主页";
        private string myAuthor = "王明";
        private string myText = string.Empty;

        private bool myIsload = true;

        public bool IsLoad
        {
            get { return myIsload; }
        }

        private string _LoadErrorInfo = string.Empty;
        public string LoadErrorInfo
        {
            get { return _LoadErrorInfo; }
        }
        public string Description
        {
            get { return myDescription; }
        }

        public void SetMessageEvent(EventHandler _messageEvent)
        {
        }

        public void KillThread()
        {
        }

        public void SetAgencyLogoutEvent(EventAgencyLogOut _AgencyLogoutEvent)
        {
        }

        public void SetLogoutEvent(EventLogOut _LogoutEvent)
        {
        }

        public void SetReLogon(EventReLogon _ReLogon)
        {
        }

        public void SetReLoad(EventReLoad _ReLoad)
        {
        }

        public string Author
        {
            get { return myAuthor; }
        }
        private IPluginHost myHost;
        public IPluginHost Host
        {
            get { return myHost; }
            set { myHost = value; }
        }
        public int PluginNO
        {
            get { return myPluginNO; }
        }
        public string Name
        {
            get { return myName; }
        }
        public string ConfigFileName
        {
            get { return myConfigFileName; }
        }
        public string Version
        {
            get
            {
                // Read from the executing assembly's metadata on every call rather than stored, so
                // it always matches the built assembly's version.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        public string Text
        {
            get { return myText; }
        }
        private bool myIsEnable = true;
        public bool IsEnable
        {
            get { return myIsEnable; }
        }
        private bool myIsNeedLoad = false;
        public bool IsNeedLoad
        {
            get { return myIsNeedLoad; }
        }
        private DisplayTypes myDisplayType = DisplayTypes.Other; 
        public DisplayTypes DisplayType
        {
            get { return myDisplayType; }
        }

        private string myIpAddress = string.Empty;
        public string IpAddress
        {
            get { return myIpAddress; }
        }

        private int myPort;
        public int Port
        {
            get { return myPort; }
        }

        private string myCommunicationUrl = string.Empty;
        public string CommunicationUrl
        {
            get { return myCommunicationUrl; }
        }

        public void SetProgressEvent(EventInitData _initDataMainForm)
        { 
        }

        public void SetUnLock(bool _UnLock)
        { 
        }

        public void SetPlayMessage(EventPlayMessage _PlayMessage)
        {
        }

        public void CloseForm()
        {
        }

        public void SetLockTree(EventLockTree _LogoutEvent)
        {
        }

        public void Initialize()
        {
            XmlDocument xmlDoc = null;
            // Without a host or a config table, xmlDoc stays null and the plugin disables itself
            // below.
            if (this.myHost!=null&&this.myHost.HtConfigInfo!=null)
            {
                PluginConfigInfo pluginConfigInfo = (PluginConfigInfo)this.myHost.HtConfigInfo[this.myName];
                xmlDoc = pluginConfigInfo.XmlDoc;
            }
              
            if (xmlDoc == null)
            {
                myIsEnable = false;
                return;
            }
            string enable = string.Empty;
            string text = string.Empty;  
            // Assumes the document's top-level element is named Root.
            XmlElement xeRoot = (XmlElement)xmlDoc.SelectSingleNode("Root");

            // The active environment key comes from the host's Systems section, falling back to
            // DefaultEnvironment when CurEnvironmentKey is absent.
            Hashtable sysHt = this.myHost.ConfigurationInfo.getSection("Systems");
            string curEnvironmentKey = "DefaultEnvironment";
            if (sysHt["CurEnvironmentKey"] != null)
            {
                curEnvironmentKey = (string)sysHt["CurEnvironmentKey"];
            }
            bool myFind = false;
            // Entries are separated by '|' with empty ones dropped, and the part after the first
            // ':' is the key; for example "Test:T1|Prod:P1" with CurEnvironmentKey "P1" matches
            // the second entry, while "X" matches none.
            string[] envrionments = sysHt["Envrionment"].ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string env in envrionments)
            {
                string key = env.Split(new char[] { ':' })[1];
                if (curEnvironmentKey.Equals(key))
                {
                    myFind = true;
                    break;
                }
            } 
            // A key not listed in Envrionment is replaced so the XML lookup below reads the
            // default section.
            if (!myFind)
            {
                curEnvironmentKey = "DefaultEnvironment";
            }
            // The settings live under Root/<environmentKey>/ConfigInfo. If that node is missing,
            // IsEnable, Text and the home page keep their previous values (true and empty on first run).
            XmlElement xeConfigInfo =   (XmlElement)xeRoot.SelectSingleNode(string.Format("{0}/ConfigInfo", curEnvironmentKey));
            if (xeConfigInfo != null)
            {

                if (xeConfigInfo.SelectSingleNode("Enable") != null)
                {
                    enable = xeConfigInfo.SelectSingleNode("Enable").InnerText.Trim();
                }
                if (xeConfigInfo.SelectSingleNode("Text") != null)
                {
                    text = xeConfigInfo.SelectSingleNode("Text").InnerText.Trim();
                }
                if (xeConfigInfo.SelectSingleNode("CommunicationUrl") != null)
                {
                    myCommunicationUrl = xeConfigInfo.SelectSingleNode("CommunicationUrl").InnerText.Trim();
                }
                // enable is empty when the Enable element is absent, and that value still goes to
                // StrToBool; CommunicationUrl is only overwritten when its element exists.
                myIsEnable = ToolsLibrary.util.Tools.StrToBool(enable);
                myText = text; 
            } 
        }

        /// <summary>
        /// The plugin keeps no credentials, so both logon methods always succeed with a fixed
        /// message.
        /// </summary>
        public bool AgencyLogon(ref string info)
        {
            info = "登录成功！";
            return true;
        }

        public bool Logon(ref string info)
        {
            info = "登录成功！";
            return true;
        }

        /// <summary>
        /// Always refuses a password change, setting a fixed message and returning false.
        /// </summary>
        public bool chgPWD(ChgPWD chgpwd, string newPWD, string oldPWD, ref string info)
        {
            info = "此插件不支持修改密码！";
            return false;
        }
        private Form myPreLoginForm;
        private Form myLoginedForm;
        /// <summary>
        /// With isLoad false it returns the cached form, creating one only when none exists or the
        /// old one was disposed. With isLoad true it delegates to that branch, so myLoginedForm and
        /// myPreLoginForm end up referring to the same form. new Uri throws when CommunicationUrl
        /// is empty or not an absolute URI, so Initialize must have read a valid URL first; info is
        /// never changed.
        /// </summary>
        public Form GetForm(bool isLoad,ref string info)
        {      
            if (!isLoad)
            {
                if (myPreLoginForm == null || myPreLoginForm.IsDisposed)
                {
                    myPreLoginForm = new BrowseForm(new Uri(myCommunicationUrl));
                }
                return myPreLoginForm;
            }
            myLoginedForm = GetForm(false,ref info);
            return myLoginedForm;
        }

        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin)
        { 
        }

        /// <summary>
        /// Always returns false and leaves info untouched.
        /// </summary>
        public bool CheckUser(ref string info)
        {
            return false;
        }

        private string strHttp = "http://";
        /// <summary>
        /// The IsDisposed checks skip forms the user has already closed, so only live forms are
        /// closed here.
        /// </summary>
        public void Dispose()
        {
            if (myPreLoginForm != null && !myPreLoginForm.IsDisposed)
            {
                myPreLoginForm.Close();
            }
            if (myLoginedForm != null && !myLoginedForm.IsDisposed)
            {
                myLoginedForm.Close();
            }
        }
        public void LoadPluginConfigInfo(string identity)
        {            
        }
    }
}
