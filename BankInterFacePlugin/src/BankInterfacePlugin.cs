/*
 * Runs a bank interface as a plugin. Initialize loads language resources and the plugin's XML
 * configuration, picks a server from one of two server groups (Telecom or Netcom) by a configured
 * index or in random order, and builds a TradeLibrary aimed at that server's communication URL.
 * Logon, chgPWD, CheckUser and Logoff send the host's trader ID to that library and turn its
 * response codes into localized messages, returned through the info argument. GetForm returns a
 * browser form for the pre-login or logged-in page. To do so it probes servers over TCP with a
 * timeout thread, tries the other server group, and finally falls back to the first server chosen.
 * Initialize is expected to run first, because the other methods read SysResourceManager and
 * tradeLibrary, which it sets; Dispose closes the forms, logs off if a login succeeded, and then
 * disposes the library.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using PluginInterface;
using ToolsLibrary.util;
using ToolsLibrary.IO;
using HttpTrade.Zenvovel.MEBS.Lib;
using TradeInterface.Zenvovel.DataVO;

namespace BankInterFacePlugin
{
    /// <summary>
    /// All state lives in instance fields; the connection probe shares textConn, socket and hostEP
    /// with its worker thread.
    /// </summary>
    public class BankInterfacePlugin : IPlugin
    {
        /// <summary>
        /// IP和端口的创建
        /// </summary>
        private IPEndPoint hostEP;

        /// <summary>
        /// 超时线程
        /// </summary>
        private Thread timer;

        /// <summary>
        /// 连接线程
        /// </summary>
        private Thread thread;

        #region IPlugin 成员

        private int myPluginNO = 6;
        private string myName = "BankInterface";
        /// <summary>
        /// Only reported through ConfigFileName; Initialize takes its XML from the host's
        /// HtConfigInfo, keyed by myName, rather than opening this file.
        /// </summary>
        private string myConfigFileName = "BankInterface.xml";
        private string myDescription = "银行接口系统插件";
        private string myAuthor = "示例作者";
        private string myText = String.Empty;
        private bool myIsEnable = true;
        private bool myIsNeedLoad = true;
        private DisplayTypes myDisplayType = DisplayTypes.Self;
        private Form myPreLoginForm = null;
        private Form myLoginedForm = null;
        private string myIpAddress = String.Empty;
        private int myPort = 0;
        private string myCommunicationUrl = String.Empty;
        /// <summary>
        /// Milliseconds slept by TimerOut, so it sets the length of each reachability probe;
        /// Initialize fills it from Systems/TimeOut.
        /// </summary>
        private int timeout = 0;
        /// <summary>
        /// Scheme prefix put before every server address; the Http config node overrides it.
        /// </summary>
        private string strHttp = "http://";
        /// <summary>
        /// The pre-login and logged-in page paths are appended right after host:port with no
        /// separator, so they need their own leading slash, unlike CommunicationUrl.
        /// </summary>
        private string PreLoginUrl = "/money/main_1.jsp";
        private string LoginedUrl = "/money/main.jsp";

        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description
        {
            get
            {
                return myDescription;
            }
        }

        /// <summary>
        /// 插件作者
        /// </summary>
        public string Author
        {
            get
            {
                return myAuthor;
            }
        }

        /// <summary>
        /// 插件委托者
        /// </summary>
        public IPluginHost Host
        {
            get
            {
                return myHost;
            }
            set
            {
                myHost = value;
            }
        }

        /// <summary>
        /// 插件编号
        /// </summary>
        public int PluginNO
        {
            get
            {
                return myPluginNO;
            }
        }

        /// <summary>
        /// 插件名
        /// </summary>
        public string Name
        {
            get
            {
                return myName;
            }
        }

        /// <summary>
        /// 配置文件名
        /// </summary>
        public string ConfigFileName
        {
            get
            {
                return myConfigFileName;
            }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// 工具栏上的文本名称
        /// </summary>
        public string Text
        {
            get
            {
                return myText;
            }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsEnable
        {
            get
            {
                return myIsEnable;
            }
        }

        /// <summary>
        /// 是否是运行时加载
        /// </summary>
        public bool IsNeedLoad
        {
            get
            {
                return myIsNeedLoad;
            }
        }

        /// <summary>
        /// 插入位置
        /// </summary>
        public DisplayTypes DisplayType
        {
            get
            {
                return myDisplayType;
            }
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddress
        {
            get
            {
                return myIpAddress;
            }
        }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get
            {
                return myPort;
            }
        }

        /// <summary>
        /// 请求查次路径
        /// </summary>
        public string CommunicationUrl
        {
            get
            {
                // Rebuilt each time GetCommunicationUrl switches to another server.
                return myCommunicationUrl;
            }
        }

        public void Initialize()
        {
            // Language 1 selects the English file-based resources; any other value selects the
            // other resource set.
            string tempStr = new IniFile("Trade.ini").IniReadValue("Set", "Language");
            if (tempStr == "1")
            {
                SysResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.en", "", null);
            }
            else
            {
                SysResourceManager = ResourceManager.CreateFileBasedResourceManager("Zenvovel.ch", "", null);
            }

            XmlDocument xmlDoc = null;
            // The configuration comes from the host's table, keyed by the plugin name; without a
            // host or that table, xmlDoc stays null and the plugin is disabled below.
            if (myHost != null && myHost.HtConfigInfo != null)
            {
                PluginConfigInfo pci = (PluginConfigInfo)myHost.HtConfigInfo[myName];
                xmlDoc = pci.XmlDoc;
            }

            if (xmlDoc == null)
            {
                myIsEnable = false;
            }
            else
            {
                // Each optional node overrides its default or previous value only when present,
                // and its text is trimmed.
                XmlElement myConfigInfo = (XmlElement)xmlDoc.SelectSingleNode("ConfigInfo");
                if (myConfigInfo.SelectSingleNode("Enable") != null)
                    strEnable = myConfigInfo.SelectSingleNode("Enable").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("Text") != null)
                    strText = myConfigInfo.SelectSingleNode("Text").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("Http") != null)
                    strHttp = myConfigInfo.SelectSingleNode("Http").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("CommunicationUrl") != null)
                    strCommunicationUrl = myConfigInfo.SelectSingleNode("CommunicationUrl").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("PreLoginUrl") != null)
                    PreLoginUrl = myConfigInfo.SelectSingleNode("PreLoginUrl").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("LoginedUrl") != null)
                    LoginedUrl = myConfigInfo.SelectSingleNode("LoginedUrl").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("CurTelecomServer") != null)
                    strCurTelecomServer = myConfigInfo.SelectSingleNode("CurTelecomServer").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("CurNetcomServer") != null)
                    strCurNetcomServer = myConfigInfo.SelectSingleNode("CurNetcomServer").InnerText.Trim();
                if (myConfigInfo.SelectSingleNode("DisplayTypes") != null)
                {
                    // The DisplayTypes node must hold the enum's numeric value; int.Parse throws
                    // on anything else.
                    myDisplayType = (DisplayTypes)int.Parse(myConfigInfo.SelectSingleNode("DisplayTypes").InnerText.Trim());
                }

                myIsEnable = Tools.StrToBool(strEnable);
                myText = strText;

                // The Systems section of the host configuration supplies the probe timeout and the
                // preferred server group.
                Hashtable ht = myHost.ConfigurationInfo.getSection("Systems");
                timeout = Tools.StrToInt((string)ht["TimeOut"], -1);
                // StrToInt falls back to -1 here, so an unparsable TimeOut and a value of 0 both
                // end up as 300.
                if (timeout <= 0)
                {
                    timeout = 300;
                }

                // On a normal call the group comes from Systems/CurServer. When ConnServer re-runs
                // this method, it has set isconn, and the group becomes connServer, the alternate
                // recorded on the previous pass.
                if (!isconn)
                {
                    ServetType = Tools.StrToInt((string)ht["CurServer"]);
                }
                else
                {
                    ServetType = connServer;
                }
                int curServer = -1;
                // Group 0 reads the Telecom nodes and any other value reads the Netcom nodes;
                // connServer is set to the opposite group for a later switch. Example: CurServer 0
                // gives ServetType 0 and connServer 1; after ConnServer runs, ServetType is 1 and
                // connServer flips back to 0.
                if (ServetType == 0)
                {
                    connServer = 1;
                    curServer = Tools.StrToInt(strCurTelecomServer);
                    xnAllServer = myConfigInfo.SelectSingleNode("AllTelecomServer");
                }
                else
                {
                    connServer = 0;
                    curServer = Tools.StrToInt(strCurNetcomServer);
                    xnAllServer = myConfigInfo.SelectSingleNode("AllNetcomServer");
                }

                // An index of -1 asks for random selection. The loop fills NumList with every
                // child index in shuffled order, undoing the step (i--) whenever the drawn number
                // is already present, so each index ends up there once. Example with three
                // servers: draws 2, 2, 0, 1 give [2, 0, 1], and server 2 is applied first. An
                // empty group leaves NumList empty, and NumList[0] throws.
                if (curServer == -1)
                {
                    IsRandServer = true;
                    for (int i = 0; i < xnAllServer.ChildNodes.Count; i++)
                    {
                        System.Random rand = new Random();
                        RandNum = rand.Next(xnAllServer.ChildNodes.Count);
                        if (!NumList.Contains(RandNum))
                        {
                            NumList.Add(RandNum);
                        }
                        else
                        {
                            i--;
                        }
                    }
                    curServer = NumList[0];
                }

                // Applying the chosen server also creates the TradeLibrary that the login methods
                // use.
                GetCommunicationUrl(curServer);
            }
        }

        /// <summary>
        /// Points the plugin at child curServer of the group in xnAllServer, which must be a valid
        /// child index. It updates address and port and keeps the very first ones in the Fir_
        /// fields for GetForm's last fallback. It then replaces tradeLibrary with a new instance
        /// bound to the rebuilt URL.
        /// </summary>
        private void GetCommunicationUrl(int curServer)
        {
            XmlElement curNetcomServer = (XmlElement)xnAllServer.ChildNodes[curServer];

            // A missing IPAddress or Port node keeps the previous server's value.
            if (curNetcomServer.SelectSingleNode("IPAddress") != null)
                myIpAddress = curNetcomServer.SelectSingleNode("IPAddress").InnerText.Trim();
            if (curNetcomServer.SelectSingleNode("Port") != null)
                myPort = Tools.StrToInt(curNetcomServer.SelectSingleNode("Port").InnerText.Trim());

            if (first)
            {
                Fir_myIpAddress = myIpAddress;
                Fir_myPort = myPort.ToString();
                first = false;
            }

            // The URL is the scheme prefix, address, a colon, the port, a slash and the
            // CommunicationUrl path; for example, port 8080 and path p end in ":8080/p".
            myCommunicationUrl = strHttp + myIpAddress + ":" + myPort + "/" + strCommunicationUrl;
            // Each server switch creates a new library instance, replacing the earlier reference.
            tradeLibrary = new HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary();
            tradeLibrary.CommunicationUrl = myCommunicationUrl;
            tradeLibrary.Initialize();
        }

        /// <summary>
        /// 功能：通过三方接口登陆系统
        /// 参数：info传出参数，返回描述信息
        /// 返回：bool类型，代表是否成登陆
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Logon(ref string info)
        {
            // Credentials come from the host's SysLogonInfo, not from arguments; a null host or a
            // library not yet created returns false at once with a localized reason.
            bool retValue = false;
            if (myHost == null)
            {
                String noFoundPluginOwners = SysResourceManager.GetString("PluginStr_NoFoundPluginOwners");
                info = noFoundPluginOwners;
                return retValue;
            }

            if (tradeLibrary == null)
            {
                String noInitialize = SysResourceManager.GetString("PluginStr_NoInitialize");
                info = noInitialize;
                return retValue;
            }

            LogonRequestVO logonRequestVO = new LogonRequestVO();
            logonRequestVO.UserID = myHost.SysLogonInfo.TraderID;
            logonRequestVO.Password = myHost.SysLogonInfo.Password;
            try
            {
                LogonResponseVO responseVO = tradeLibrary.Logon(logonRequestVO);
                if (responseVO != null)
                {
                    // RetCode 0 means success. isLogin is set so that Dispose will log off, and
                    // the server's last login time, last IP and ChgPWD value are copied back to
                    // the host. Any other code passes the server's RetMessage through.
                    if (responseVO.RetCode == 0)
                    {
                        //登陆成功
                        retValue = true;
                        isLogin = true;

                        myHost.SysLogonInfo.LastTime = responseVO.LastTime;
                        myHost.SysLogonInfo.LastIP = responseVO.LastIP;
                        myHost.SysLogonInfo.ChgPWD = responseVO.ChgPWD;

                        string loginSuccess = SysResourceManager.GetString("PluginStr_LoginSuccess");
                        info = loginSuccess;
                    }
                    else
                    {
                        info = responseVO.RetMessage;
                    }
                }
                else
                {
                    string noResultBag = SysResourceManager.GetString("PluginStr_NoResultBag");
                    info = noResultBag;
                }
            }
            catch (Exception ex)
            {
                // Library exceptions are not rethrown; their message becomes info, and the result
                // stays false.
                info = ex.Message;
            }

            return retValue;
        }

        /// <summary>
        /// 功能：修改密码
        /// 参数：newPWD用户新密码，oldPWD原密码，info传出参数，返回描述信息
        /// 返回：bool类型，代表是否修改成功
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool chgPWD(string newPWD, string oldPWD, ref string info)
        {
            // Uses the same guard order as Logon with different resource keys; the user ID comes
            // from the host, while both passwords are arguments.
            bool retValue = false;
            if (myHost == null)
            {
                string noOwnersValidationFails = SysResourceManager.GetString("PluginStr_NoOwnersValidationFails");
                info = noOwnersValidationFails;
                return retValue;
            }

            if (tradeLibrary == null)
            {
                string noObjectValidationFails = SysResourceManager.GetString("PluginStr_NoObjectValidationFails");
                info = noObjectValidationFails;
                return retValue;
            }

            try
            {
                ChgPwdRequestVO chgPwdRequestVO = new ChgPwdRequestVO();
                chgPwdRequestVO.UserID = myHost.SysLogonInfo.TraderID;
                chgPwdRequestVO.OldPassword = oldPWD;
                chgPwdRequestVO.NewPassword = newPWD;
                ResponseVO responseVO = tradeLibrary.ChangePwd(chgPwdRequestVO);

                if (responseVO.RetCode == 0)
                {
                    retValue = true;
                    string pwdSuccess = SysResourceManager.GetString("PluginStr_PwdSuccess");
                    info = pwdSuccess;
                }
                else
                {
                    // On failure the localized prefix is followed by the server's own message.
                    string pwdFails = SysResourceManager.GetString("PluginStr_PwdFails");
                    info = pwdFails + responseVO.RetMessage;
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return retValue;
        }

        /// <summary>
        /// 检查用户是否已经登录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckUser(ref string info)
        {
            // Asks the server whether the host's trader ID has a live login; GetForm calls this
            // before showing the logged-in page.
            bool retValue = false;

            if (myHost == null)
            {
                string noOwnersValidationFails = SysResourceManager.GetString("PluginStr_NoOwnersValidationFails");
                info = noOwnersValidationFails;
                return retValue;
            }

            if (tradeLibrary == null)
            {
                string noObjectValidationFails = SysResourceManager.GetString("PluginStr_NoObjectValidationFails");
                info = noObjectValidationFails;
                return retValue;
            }

            try
            {
                ResponseVO responseVO = tradeLibrary.CheckUser(myHost.SysLogonInfo.TraderID);

                if (responseVO != null && responseVO.RetCode == 0)
                {
                    retValue = true;
                    // Success here also sets isLogin, so a session confirmed this way is logged
                    // off by Dispose.
                    isLogin = true;
                    string authenticated = SysResourceManager.GetString("PluginStr_Authenticated");
                    info = authenticated;
                }
                else
                {
                    // An empty RetMessage is reported as a lost connection, formatted with the
                    // plugin's toolbar text; a non-empty one is reported as an authentication
                    // failure with that message appended.
                    if (responseVO.RetMessage == String.Empty)
                    {
                        string disConnectServer = SysResourceManager.GetString("PluginStr_DisConnectServer");
                        info = String.Format(disConnectServer, myText);
                    }
                    else
                    {
                        string authenticationFailed = SysResourceManager.GetString("PluginStr_AuthenticationFailed");
                        info = authenticationFailed + responseVO.RetMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return retValue;
        }

        /// <summary>
        /// 功能：登出系统
        /// 参数：info传出参数，返回描述信息
        /// 返回：bool类型，代表是否成交易登出
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool Logoff(ref string info)
        {
            // Called only from Dispose, and only when isLogin is set; Dispose logs the info text
            // when this returns false.
            bool retValue = false;
            if (myHost == null)
            {
                string noOwnerLogoutFails = SysResourceManager.GetString("PluginStr_NoOwnerLogoutFails");
                info = noOwnerLogoutFails;
                return retValue;
            }

            if (tradeLibrary == null)
            {
                string noObjetLogoutFails = SysResourceManager.GetString("PluginStr_NoObjetLogoutFails");
                info = noObjetLogoutFails;
                return retValue;
            }

            try
            {
                ResponseVO responseVO = tradeLibrary.Logoff(myHost.SysLogonInfo.TraderID);
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    retValue = true;
                    string logoutSuccess = SysResourceManager.GetString("PluginStr_LogoutSuccess");
                    info = logoutSuccess;
                }
                else
                {
                    string logoutFails = SysResourceManager.GetString("PluginStr_LogoutFails");
                    info = logoutFails + responseVO.RetMessage;
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return retValue;
        }

        public Form GetForm(bool isLoad, ref string info)
        {
            // isLoad true asks for the logged-in page and requires CheckUser to pass; false asks
            // for the pre-login page. Both forms are cached and rebuilt only after being disposed.
            if (isLoad)
            {
                if (CheckUser(ref info))
                {
                    if (myLoginedForm == null || myLoginedForm.IsDisposed)
                    {
                        myLoginedForm = new BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + LoginedUrl));
                    }
                    return myLoginedForm;
                }
                else
                {
                    string noPermissionLogin = SysResourceManager.GetString("PluginStr_NoPermissionLogin");
                    string errorReason = SysResourceManager.GetString("PluginStr_ErrorReason");
                    // The returned text is the no-permission message, the toolbar text, the reason
                    // label and CheckUser's own info, in that order, and no form is returned.
                    info = noPermissionLogin + myText + errorReason + info;
                    return null;
                }
            }
            else
            {
                if (myPreLoginForm == null || myPreLoginForm.IsDisposed)
                {
                    // With a fixed server index, the page is built without probing the server.
                    if (!IsRandServer)
                    {
                        myPreLoginForm = new BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + PreLoginUrl));
                    }
                    else
                    {
                        // NumList[0] was already applied by Initialize, so only later entries call
                        // GetCommunicationUrl before their probe, and the first reachable server
                        // gets the form. Example: with order [2, 0, 1], server 2 down and server 0
                        // up, it probes 2, switches to 0, probes it and stops.
                        for (int i = 0; i < NumList.Count; i++)
                        {
                            if (i >= 1)
                            {
                                GetCommunicationUrl(NumList[i]);
                            }
                            if (IsConnection())
                            {
                                myPreLoginForm = new BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + PreLoginUrl));
                                break;
                            }
                        }
                        // No server in the group answered, so ConnServer tries the other group; on
                        // success its number is stored as Systems/CurServer so that later starts
                        // prefer it.
                        if (myPreLoginForm == null)
                        {
                            if (ConnServer())
                            {
                                PluginInterface.Configuration configuration = new PluginInterface.Configuration();
                                configuration.updateValue("Systems", "CurServer", ServetType.ToString());
                                myPreLoginForm = new BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + PreLoginUrl));
                            }
                            else
                            {
                                // Both groups failed, so the page falls back to the first server
                                // ever selected, kept in the Fir_ fields, without probing it
                                // again.
                                myPreLoginForm = new BrowseForm(new Uri(strHttp + Fir_myIpAddress + ":" + Fir_myPort + PreLoginUrl));
                            }
                        }
                    }
                }
                return myPreLoginForm;
            }
        }

        private bool ConnServer()
        {
            // Re-runs Initialize with isconn set so that it loads the alternate group; the random
            // state is reset first so the new group's shuffle is not mixed with the old one.
            bool isconnServer = false;
            isconn = true;
            IsRandServer = false;
            NumList.Clear();
            Initialize();
            // A fixed index in the new group is probed once. A random index leaves the shuffled
            // order in NumList, and the loop below probes each entry until one answers; otherwise
            // NumList stays empty and the loop does nothing.
            if (!IsRandServer)
            {
                if (IsConnection())
                {
                    isconnServer = true;
                }
            }
            for (int i = 0; i < NumList.Count; i++)
            {
                if (i >= 1)
                {
                    GetCommunicationUrl(NumList[i]);
                }
                if (IsConnection())
                {
                    isconnServer = true;
                    break;
                }
            }

            return isconnServer;
        }

        /// <summary>
        /// 判断IP可用否
        /// </summary>
        /// <returns></returns>
        private bool IsConnection()
        {
            // Resolves myIpAddress, takes the first address returned, and tries a TCP connect to
            // myPort on a worker thread while a second thread sleeps for timeout milliseconds.
            try
            {
                IPAddress[] hostentIp = Dns.GetHostAddresses(myIpAddress);
                IPAddress host_Ip = hostentIp[0];
                hostEP = new IPEndPoint(host_Ip, myPort);
                socket = new Socket(hostEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // textConn starts true and is cleared only by a failed connect, an abort or an
                // exception, so the probe reports success unless one of those happens.
                textConn = true;
                timer = new Thread(TimerOut);
                thread = new Thread(TextConnServer);
                thread.Start();
                timer.Start();
                // The loop spins until the timer thread ends, so each probe lasts at least the
                // full timeout even when the connect finishes early. A connect still running at
                // that point is aborted and counted as unreachable. Example: with timeout 300 and
                // a host that refuses at once, the result is false after about 300 ms.
                while (true)
                {
                    if (timer.ThreadState == ThreadState.Stopped)
                    {
                        if (thread.ThreadState != ThreadState.Stopped)
                        {
                            thread.Abort();
                            textConn = false;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // DNS errors or an empty address list land here; the message is logged and the
                // probe reports false.
                WriteLog.WriteMsg(ex.Message);
                textConn = false;
            }
            return textConn;
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        private void TextConnServer()
        {
            try
            {
                // Connects and closes at once, since only whether Connect succeeds matters; a
                // SocketException clears textConn for IsConnection to read.
                socket.Connect(hostEP);
                socket.Close();
            }
            catch (SocketException)
            {
                textConn = false;
            }
        }

        /// <summary>
        /// 超时
        /// </summary>
        private void TimerOut()
        {
            // Does nothing but sleep; its end is the signal that IsConnection waits for.
            Thread.Sleep(timeout);
        }

        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin)
        {

        }

        public void Dispose()
        {
            // The forms are closed before the logoff; a failed logoff is only logged, with the
            // toolbar text and the reason.
            if (myPreLoginForm != null && !myPreLoginForm.IsDisposed)
            {
                myPreLoginForm.Close();
            }
            if (myLoginedForm != null && !myLoginedForm.IsDisposed)
            {
                myLoginedForm.Close();
            }
            if (isLogin)
            {
                string info = string.Empty;
                bool r = Logoff(ref info);
                if (!r)
                    WriteLog.WriteMsg(myText + "注销用户时发生错误，错误信息：" + info);
            }
            // Disposed after the logoff, which still needs the library's session.
            if (tradeLibrary != null)
            {
                tradeLibrary.Dispose();
            }
        }

        #endregion IPlugin 成员
        /// <summary>
        /// Set through the Host property; the login, password and logoff methods check it before
        /// use.
        /// </summary>
        private IPluginHost myHost = null;
        private string strEnable = String.Empty;
        private string strText = String.Empty;
        private string strCurTelecomServer = String.Empty;
        private string strCurNetcomServer = String.Empty;
        /// <summary>
        /// Path appended after host:port and a slash when the communication URL is built.
        /// </summary>
        private string strCommunicationUrl = String.Empty;
        /// <summary>
        /// Node of the current server group; GetCommunicationUrl indexes its children.
        /// </summary>
        private XmlNode xnAllServer = null;
        /// <summary>
        /// Current group: 0 is the Telecom list and any other value the Netcom list; GetForm
        /// persists it after a successful switch.
        /// </summary>
        private int ServetType = -1;
        /// <summary>
        /// Last number drawn while shuffling the server indices.
        /// </summary>
        private int RandNum = -1;
        /// <summary>
        /// Shuffled server indices, used when IsRandServer is set; only ConnServer clears it.
        /// </summary>
        private List<int> NumList = new List<int>();

        /// <summary>
        /// Once ConnServer has run, this stays true, so every later Initialize takes the group from
        /// connServer instead of Systems/CurServer.
        /// </summary>
        private bool isconn = false;
        /// <summary>
        /// Group opposite to ServetType, set on each Initialize.
        /// </summary>
        private int connServer = -1;
        /// <summary>
        /// True when the current group's configured index was -1 and NumList holds the probing
        /// order.
        /// </summary>
        private bool IsRandServer = false;
        /// <summary>
        /// Cleared after the first GetCommunicationUrl call, so the Fir_ fields hold only the first
        /// server.
        /// </summary>
        private bool first = true;

        private HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary tradeLibrary = null;
        private ResourceManager SysResourceManager = null;
        private string Fir_myIpAddress = String.Empty;
        private string Fir_myPort = String.Empty;
        /// <summary>
        /// Set by a successful Logon or CheckUser and never cleared here; Dispose reads it to
        /// decide whether to log off.
        /// </summary>
        private bool isLogin = false;
        /// <summary>
        /// Probe result, written by both IsConnection and the TextConnServer thread.
        /// </summary>
        private bool textConn = true;
        /// <summary>
        /// A new socket is created for each probe and used by the connect thread.
        /// </summary>
        private Socket socket = null;
    }
}
