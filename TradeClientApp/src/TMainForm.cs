/*
 * Sets up the main trading window and loads its first data. The main constructor sets double
 * buffering and creates the per-loader guard events, grids, refresh handlers and saved
 * announcement IDs. It also configures four System.Timers.Timer instances and leaves all of them
 * stopped. A second constructor chains to it and then sets the agency flag, which decides whether
 * loaders use Global.AgencyCommodityData or Global.CommodityData. Most Init* loaders build a
 * request for Global.UserID, query through dataProcess, fill grids and return false on an error or
 * empty response. InitializationChecking runs a loader and, for must-succeed steps, retries it
 * through the shared RetryIndex counter before throwing InitAbortException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ToolsLibrary;
using ToolsLibrary.util;
using Identity = ToolsLibrary.Identity;
using TradeInterface.Zenvovel.Interface;
using System.Threading;
using TradeClientApp.Library;
using TradeClientApp.Notification;
using TradeControlLib;
using PluginInterface;
using HttpTrade.Zenvovel.MEBS.Lib;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    public partial class TMainForm : System.Windows.Forms.Form
    {
          /// <summary>
          /// Per-key TradeCtrl instances; m_iTradeCtrl below sets how many appear per page.
          /// </summary>
          private Dictionary<string, TradeCtrl> m_MyTradeCtrl = new Dictionary<string, TradeCtrl>();
          private int m_iTradeCtrl = 10; // 每页显示行数

          #region fromload控制是否允许使用的逻辑变量
          /// <summary>
          /// 刷新时间
          /// </summary>
          private bool refreshTimeFlag = true;
          /// <summary>
          /// 刷新公告
          /// </summary>
          private bool refreshGNFlag = true;
          #endregion

        /// <summary>
        /// Set once when the form object is built, so idle time is counted from construction until
        /// something resets it.
        /// </summary>
        private DateTime IdleStartTime = DateTime.Now;
        
        /// <summary>
        /// Public so other code can read or fill it; entries are keyed by an int index.
        /// </summary>
        public Dictionary<int, MultiServer> multiServerSource = new Dictionary<int, MultiServer>();
        private System.Timers.Timer timerLock = new System.Timers.Timer();     //锁定计时器
        private System.Timers.Timer timerHeartBeat = new System.Timers.Timer(); //心跳计时器
        private System.Timers.Timer timerHQ = new System.Timers.Timer();    //刷新行情计时器
        private System.Timers.Timer timerFirmInfoMember = new System.Timers.Timer(); //刷新账户资金计时器       
        public string marketID = string.Empty;
        /// <summary>
        /// Starts at -1, a value that no real row index can take.
        /// </summary>
        private int refreshHoldingDetailInfo = -1;
       
        private string messageInfomation = string.Empty;
        /// <summary>
        /// 持仓信息的右键菜单当前行号
        /// </summary>
        private int _HoldingDetailContextMenuRowIndex = -1;

        /// <summary>
        /// 限价买信息的右键菜单当前行号
        /// </summary>
        private int _XJGridContextMenuRowIndex = -1;

        /// <summary>
        /// 限价卖信息的右键菜单当前行号
        /// </summary>
        private int _YJGridContextMenuRowIndex = -1;

        /// <summary>
        /// 持仓信息的右键菜单是否可用
        /// </summary>
        private int _HoldingDetailMenuEnabled = -1;

        /// <summary>
        /// 限价买卖信息的右键菜单是否可用
        /// </summary>
        private int _XJGridMenuEnabled = -1;

        /// <summary>
        /// 是否连接，用于界面分析计算判断。
        /// </summary>
        private bool Connect = true;
        /// <summary>
        /// 定时刷新请求，防止重复
        /// </summary>
        private object lockColor = new object();
        #region F2 变量定义
        private bool F2Flag = true;//当前页面是否允许F2
        private bool F3Flag = true;//当前页面是否允许F3
        private bool F4Flag = true;//当前页面是否允许F4
        private bool F5Flag = true;//当前页面是否允许F5
        private bool F6Flag = true;//当前页面是否允许F6
        private bool F7Flag = true;//当前页面是否允许F7
        private bool F8Flag = true;//当前页面是否允许F8
        #endregion

        /// <summary>
        /// 空闲状态持续时间
        /// </summary>
        private int IdleOnMoudel = Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5);
        /// <summary>
        /// 系统状态变量，用于判断是否无法撤单
        /// </summary>
        private SystemStatus _CurrentSystemStatus = SystemStatus.Null;
        /// <summary>
        /// Lock object for every read or write of _CurrentSystemStatus, for example in the
        /// constructor and InitLoadHDI.
        /// </summary>
        private object _CurrentSystemStatusObject = new object();
        /// <summary>
        /// 关于窗口
        /// </summary>
        private AboutForm m_fAbout = new AboutForm();
        /// <summary>
        /// 是否显示系统时间
        /// </summary>
        private bool systemTime = true;
        /// <summary>
        /// 是否显示其他信息
        /// </summary>
        private bool displayInfo = true;
        /// <summary>
        /// 消息窗口
        /// </summary>
        TaskbarNotifier MessageNotifier = new TaskbarNotifier();
        /// <summary>
        /// 交易接口
        /// </summary>
        internal DataProcess dataProcess = new DataProcess();
        /// <summary>
        /// 当前客户端交易日期
        /// </summary>
        private string strcurTradeDay = string.Empty;
        /// <summary>
        /// Lock object kept apart from the other locks, so floating-price totals are serialized on
        /// their own.
        /// </summary>
        private object floatingPriceTotalLock = new object();
        /// <summary>
        /// 会员最小风险准备金
        /// </summary>
        private double _MemberMinRiskFund = 5000000;
        /// <summary>
        /// 通道单一数据源
        /// </summary>
        SimpleAlgorithmMultiServerController SimpleAlgorithm = new SimpleAlgorithmMultiServerController();
        /// <summary>
        /// Default of 3 extra attempts; the constructor replaces it with TradeLoadRetryTimes when
        /// that key exists. With 3, a must-succeed loader runs at most 4 times.
        /// </summary>
        private int RetryCount = 3;
        /// <summary>
        /// A 1-based attempt counter shared by every InitializationChecking call, not kept per
        /// loader; it is reset to 1 after a must-succeed step succeeds.
        /// </summary>
        private int RetryIndex = 1;
        /// <summary>
        /// 交易信号集合，防止线程重复进入，可更具情况扩充
        /// </summary>
        private Dictionary<string, WaitHandle> DictionarySemaphore = new Dictionary<string, WaitHandle>();
        /// <summary>
        /// 无数据时显示信息集合，可更具情况扩充
        /// </summary>
        private Dictionary<string, Label> DictionaryErrorMessage = new Dictionary<string, Label>();
        /// <summary>
        /// Lock object for tab selection work.
        /// </summary>
        private object iSelecttablock = new object();
        
        /// <summary>
        /// Filled in the constructor as Global.UserID + "Trade.ini", e.g. user "A1" gives
        /// "A1Trade.ini" under Global.UserOutPath.
        /// </summary>
        private string IniFileName = string.Empty;

        /// <summary>
        /// -1 until a version is stored; read and write it under productVersionLock.
        /// </summary>
        long productVersion = -1;
        object productVersionLock = new object();
        
        #region UpDataCommodityInfoCtrl 期权信息

        /// <summary>
        /// Starts true.
        /// </summary>
        bool bIsTrade = true;

        /// <summary>
        /// Starts true, so the first update still performs the one-time setup named in the comment.
        /// </summary>
        bool bInitLink = true;  //是否已经初始化了引用通道和通道显示名称
        private object m_olockUPDateCommodityInfo = new object();
        private object LockrefreshTime = new object();
        private object LockconnectStatus = new object();

        /// <summary>
        /// Millisecond interval for the lock refresh; LocktimerLockCount guards access to the
        /// related count.
        /// </summary>
        int timerLockRefresh = 1000;
        private object LocktimerLockCount = new object();

        //控制台服务器时间开关
        int timerQuerySys = 1000;
        /// <summary>
        /// Guards the server-time query count that goes with timerQuerySys (1000 ms).
        /// </summary>
        private object LockQuerySysCount = new object();


        #endregion
        /// <summary>
        /// 控制锁定一次
        /// </summary>
        private bool firstLockSet = true;
        /// <summary>
        /// 控制只锁定一次开关
        /// </summary>
        private bool lockset = true;
        /// <summary>
        /// -1 until a server is chosen; valid indexes are zero or above.
        /// </summary>
        private int serverIndex = -1;

        /// <summary>
        /// LockDIDataTableF10 guards _HDIDataTableF10 (see InitLoadCOF10), and LockHDIDataTable
        /// guards _HDIDataTable (see InitLoadHDI).
        /// </summary>
        private object LockDIDataTableF10 = new object();
        private Hashtable _CustomerOrderHashtable = new Hashtable();
        private object LockHDIDataTable = new object();

        /// <summary>
        /// Sort directions are tracked separately for loss and profit columns in three grids, so
        /// sorting one grid does not flip another. All start Ascending.
        /// </summary>
        private SortOrder _LossSortOrder = SortOrder.Ascending;
        private SortOrder _ProfitSortOrder = SortOrder.Ascending;
        private SortOrder _LossSortOrderOI = SortOrder.Ascending;
        private SortOrder _ProfitSortOrderOI = SortOrder.Ascending;
        private SortOrder _LossSortOrderOIF3 = SortOrder.Ascending;
        private SortOrder _ProfitSortOrderOIF3 = SortOrder.Ascending;

        /// <summary>
        /// Both events start signaled, so the first wait on each passes at once and resets it to
        /// unsignaled.
        /// </summary>
        WaitHandle[] waitHandles = { new AutoResetEvent(true), new AutoResetEvent(true) };

        /// <summary>
        /// Holding counts start at -1, which no real count can take.
        /// </summary>
        private int _ChiCangNum = -1;
        private int _ChiCangNum2 = -1;
        private object LockFirmInfoTable = new object();

        /// <summary>
        /// Used as a suffix: the preferences file is Global.UserID + "Preferences.Xml" in
        /// Global.UserOutPath (see InitCommodityData).
        /// </summary>
        string m_szGXXml = "Preferences.Xml";
        string m_szIdentity = string.Empty;
        /// <summary>
        /// Per-tab data: a DataTable and the DataGridView that shows it, each keyed by a string.
        /// </summary>
        Dictionary< string, DataTable > m_TabCardInfo  = new Dictionary< string, DataTable > ();
        Dictionary< string, DataGridView > m_TabDgv  = new Dictionary< string, DataGridView > ();

        string m_CardID = string.Empty;
        string m_Tab = string.Empty;
        private int _HQGridContextMenuRowIndex = -1;
        private SortOrder m_SortOrder = SortOrder.Ascending;

        /// <summary>
        /// Table behind the alert grid; _YuJingNum and _YuJingHH both start at 1.
        /// </summary>
        DataTable dtyj = new DataTable();
        private int _YuJingNum = 1;
        /// <summary>
        /// 期权服务器时间
        /// </summary>
        string _ServerTime = "";
        /// <summary>
        /// _DateTime and _dqz start empty and are filled later.
        /// </summary>
        string _DateTime = "";
        int _YuJingHH = 1;
        string _dqz = "";

        /// <summary>
        /// Per-user file names built when the form is constructed, e.g. user "A1" gives "yjA1.xml"
        /// and "yjmessageA1.xml".
        /// </summary>
        string YJFileName = "yj" + Global.UserID + ".xml";
        string YJMessageFileName = "yjmessage" + Global.UserID + ".xml";


        /// <summary>
        /// Two alarm maps with the same int key type: an original set and a working set. New
        /// entries are numbered from alarm_seq.
        /// </summary>
        Dictionary<int, AlarmInfo> m_alarmInfoListOrig = new Dictionary<int, AlarmInfo>();
        Dictionary<int, AlarmInfo> m_alarmInfoList = new Dictionary<int, AlarmInfo>();
        /// <summary>
        /// 报警提示信息自增加ID
        /// </summary>
        int alarm_seq = 1;

        #region 初始化界面冻结资金

        /// <summary>
        /// Table for the frozen-funds display; it starts with no columns.
        /// </summary>
        DataTable ZiJindt = new DataTable();

        #endregion

        #region Form Start

        /// <summary>
        /// 交易窗体构造函数
        /// </summary>
        /// <param name="tradeLibrary"></param>
        /// <param name="sIdentity"></param>
        public TMainForm(TradeInterface.Zenvovel.Interface.ITradeLibrary tradeLibrary, string sIdentity)
        {
            // Any exception escaping the steps below is logged by the outer catch. The form then
            // stays constructed, but the remaining steps are skipped.
            try
            {
                //设定双缓存。就是使控件擦除工作在改变任何像素之前。使控件不再需要维持“状态缓冲区”，同时还允许重绘实现跳过周期
                this.SetStyle(ControlStyles.UserPaint, true);
                // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make WinForms paint
                // into an off-screen buffer, so redraws flicker less.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                // Set before InitializeComponent, so the child controls are created after the
                // style is in place.
                this.SetStyle(ControlStyles.DoubleBuffer, true);

                // Runs before InitializeComponent; it only fills a dictionary, so it needs no
                // controls to exist.
                InitDictionarySemaphore();
                InitializeComponent();
                // Mono makes a bound grid's columns anew when the grid is first shown: they keep what the pages set
                foreach (DataGridView dg in new DataGridView[] { dvgTradeInfo, dgvHoldingInfoF6, dgvCommodityInfo, dgvOrderInfoF3, dvgYJInfoF9,
                    dgvCustomerOrderF10, dgvFirmFundsF10, dgv_firminfo })
                {
                    // Applies ControlLayout.KeepColumns to each grid in the list as soon as the
                    // designer has created it.
                    ControlLayout.KeepColumns(dg);
                }


                #region 事件订阅

                // Delegates with several targets call them in the order they were added, so
                // commodity info updates before holding detail and alerts. The two floating
                // handlers run as CalculateFirmInfoF7_NEW, then
                // InvokeFillHoldingInfoFloatingPrice.
                this.j += new RefreshHQHanlder(this.UpDataCommodityInfoCtrl);
                this.j += new RefreshHQHanlder(this.UpDataHoldingDetailInfoHQ);
                this.m_funFloatingHanlder += new CalculatefloatingHanlder(this.CalculateFirmInfoF7_NEW);
                this.j += new RefreshHQHanlder(this.YuJingNotifier);
                this.m_funFloatingHanlder += new CalculatefloatingHanlder(InvokeFillHoldingInfoFloatingPrice);
                #endregion
                Identity Identity;
                // Enum.Parse throws on a name or number that Identity does not define. The outer
                // catch then logs it and skips the rest, including the tradeLibrary assignment.
                Identity = (Identity)Enum.Parse(typeof(Identity), sIdentity);
				
                // 初始化系统公告变量 取上次关闭交易客户端时的公告ID
				
                Guid gd = Guid.NewGuid();
                // The GUID string is built here but not stored.
                string strGD = gd.ToString();


                IniFileName = Global.UserID + "Trade.ini";
                // The ini file holds the last-seen announcement IDs, so announcements already
                // shown before the client was closed can be told apart from new ones.
                IniFile iniFile = new IniFile(IniFileName, Global.UserOutPath);

                #region 交易
                try
                {
                    // long.Parse throws on a blank or non-numeric value, e.g. when the key does
                    // not exist yet. The catch then starts from 0.
                    LastID = long.Parse(iniFile.IniReadValue("SystemMessage", "LastIdControl"));
                }
                catch (Exception e)
                {
                    Logger.wirte(MsgType.Info, "系统公告读取失败！有可能是第一次安装");
                    LastID = 0;
                }
                #endregion

                #region 交易大厅
                try
                {
                    // Same pattern for trading-hall announcements: a parse failure gives
                    // LastTradeID = 0.
                    LastTradeID = long.Parse(iniFile.IniReadValue("SystemMessage", "LastTradeIdControl"));
                }
                catch (Exception e)
                {
                    Logger.wirte(MsgType.Info, "系统公告读取失败！有可能是第一次安装");
                    LastTradeID = 0;
                }
                #endregion

                // Both images come from the shared resource manager. The notifier is skinned only
                // when both are found (see below).
                Image imageBackGround = (Image)(Global.M_ResourceManager.GetObject("TradeImg_InfoPic"));
                Image imageClose = (Image)(Global.M_ResourceManager.GetObject("TradeImg_InfoClose"));

                lock (_CurrentSystemStatusObject)
                {
                    // Reads the status under its lock and shows its resource text. At this point
                    // it is still the initial SystemStatus.Null.
                    this.toolStripSystemStatus.Text = string.Format("系统状态：{0}", Global.GetEnumtoResourcesString("SYSTEMSTATUS", (int)_CurrentSystemStatus));
                }

                // Guards the lookup so a missing config table or key keeps RetryCount at 3.
                if (Global.HTConfig!=null && Global.HTConfig.ContainsKey("TradeLoadRetryTimes")) {
                    this.RetryCount =Tools.StrToInt((string)Global.HTConfig["TradeLoadRetryTimes"],3);
                }

                //订阅事件处理
                this.timerLock.Interval = 1000;
                // Setting Enabled to true and then calling Stop leaves each timer configured but
                // not running. The same pattern repeats for the other three timers, which are
                // started elsewhere.
                this.timerLock.Enabled = true;
                // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
                // SynchronizingObject is set. Handlers must therefore marshal to the UI thread
                // before touching controls.
                this.timerLock.Elapsed += new System.Timers.ElapsedEventHandler(this.timerLock_Tick);
                this.timerLock.Stop();

                // HqRefreshTime is in seconds; e.g. "2" gives 2000 ms, and 1 is the default passed
                // to StrToInt.
                this.timerHQ.Interval = Tools.StrToInt((string)Global.HTConfig["HqRefreshTime"],1) * 1000;
                this.timerHQ.Enabled = true;
                this.timerHQ.Elapsed += new System.Timers.ElapsedEventHandler(this.timerHQ_Tick);
                this.timerHQ.Stop();

                //要改成订阅账户终端刷新时间
                timerFirmInfoMember.Interval = GlobalInfo.g_AcctInfoRefreshTime * 1000;
                // Interval comes from GlobalInfo.g_AcctInfoRefreshTime in seconds; e.g. 5 gives
                // 5000 ms.
                this.timerFirmInfoMember.Enabled = true;
                this.timerFirmInfoMember.Elapsed += new System.Timers.ElapsedEventHandler(this.updataMember);
                this.timerFirmInfoMember.Stop();

                // MaxIdleRefreshButton in seconds, default 3, giving 3000 ms.
                this.timerHeartBeat.Interval = Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 3) * 1000;
                this.timerHeartBeat.Enabled = true;
                this.timerHeartBeat.Elapsed += new System.Timers.ElapsedEventHandler(this.timerHeartBeat_Tick);
                this.timerHeartBeat.Stop();
                //锁定后清算倒计时时间设置                        
                timerMember = Tools.StrToInt((string)Global.HTConfig["MemberRefreshtime"], 3);
                #region 消息框
                // If either resource is missing, the notifier keeps its default look.
                if (imageBackGround != null && imageClose != null)
                {
                    // New Bitmap copies of the resource images are handed to the notifier.
                    Bitmap image1 = new Bitmap(imageBackGround);
                    Bitmap image2 = new Bitmap(imageClose);
                    MessageNotifier.SetBackgroundBitmap(image1, Color.FromArgb(0, 0, 255));
                    MessageNotifier.SetCloseBitmap(image2, Color.FromArgb(0, 0, 255), new Point(180, 0));
                    MessageNotifier.TitleRectangle = new Rectangle(25, 0, 85, 22);
                    MessageNotifier.ContentRectangle = new Rectangle(30, 30, 150, 52);
                    // The title and content rectangles place text inside the background image;
                    // AutoHide makes the popup close by itself.
                    MessageNotifier.AutoHide = true;
                }
                #endregion

                // Without a library, dataProcess has no TradeLibrary, and later calls through it
                // such as GetFrimInfoDetail will fail.
                if (tradeLibrary!=null) {
                    dataProcess.TradeLibrary = tradeLibrary;
                    dataProcess.sIdentity = Identity;
                } else {
                    Logger.wirte(MsgType.Error, "tradeLibrary 为Null");
                }
            }
            catch (System.Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Builds a new Label with the source's bounds, colors and visibility. The text is set
        /// outside the try, so the label still gets its message even if copying a property throws.
        /// </summary>
        private Label copyLable(Label LabelSrc, string test)
        {
            Label ObjectLable = new Label();
            try
            {
                ObjectLable.SetBounds(LabelSrc.Bounds.X, LabelSrc.Bounds.Y, LabelSrc.Width, LabelSrc.Height);
                ObjectLable.BackColor = LabelSrc.BackColor;
                ObjectLable.ForeColor = LabelSrc.ForeColor;
                ObjectLable.Visible = LabelSrc.Visible;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            ObjectLable.Text = test;
            return ObjectLable;
        }

        /// <summary>
        /// Builds one error label per loader key from the ErrorMessage template and adds most of
        /// them to their grid's Controls, so they draw over the grid. The FillFirmInfoDataGrid
        /// label is only registered in the dictionary here. Dictionary.Add throws on a repeated
        /// key, so a second call stops at its first Add and logs.
        /// </summary>
        private void InitDictionaryErrorMessage()
        {
            try
            {
                // Each label copies ErrorMessage's position; SetErrorMessageBounds later moves it
                // to sit near the center of its grid.
                Label label = copyLable(this.ErrorMessage,"委托查询失败，请重新刷新列表。");
                this.dgvOrderInfo.Controls.Add(label);
                this.DictionaryErrorMessage.Add("FillOrderInfoDataGrid", label);

                label = copyLable(this.ErrorMessage, "持牌查询失败，请重新刷新列表。");
                this.dgvHoldingDetailInfo.Controls.Add(label);
                this.DictionaryErrorMessage.Add("FillHoldingDataGrid", label);

                label = copyLable(this.ErrorMessage, "账户查询失败，请重新刷新列表。");
                this.DictionaryErrorMessage.Add("FillFirmInfoDataGrid", label);

                label = copyLable(this.ErrorMessage, "持牌汇总查询失败，请重新刷新列表。");
                this.dgvHoldingInfoF6.Controls.Add(label);
                this.DictionaryErrorMessage.Add("FillHoldingInfoDataGridF6", label);

                label = copyLable(this.ErrorMessage, "账户查询失败，请重新刷新列表。");
                this.dgv_firminfo.Controls.Add(label);
                this.DictionaryErrorMessage.Add("FillFirmInfoDataGridF7", label);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Moves the label stored under errorMessageKey, if any, so it sits around the middle of
        /// obj. Right shift by 1 halves a non-negative value.
        /// </summary>
        private void SetErrorMessageBounds(string errorMessageKey, Control obj)
        {
            try
            {
                // Trace: obj X=10, Y=40, W=200, H=100 and ErrorMessage W=120, H=20. X = 100+10-60
                // = 50. Y = 50+20-10 = 60, since Y adds half of obj.Y rather than all of it.
                int X = (obj.Bounds.Width >> 1) + obj.Bounds.X;
                int Y = (obj.Bounds.Height >> 1) + (obj.Bounds.Y >> 1);
                int errorWidth = this.ErrorMessage.Bounds.Width >> 1;
                int errorHeight = this.ErrorMessage.Bounds.Height >> 1;
                X -= errorWidth;
                Y -= errorHeight;
                // An unknown key changes nothing, and no exception is raised for it.
                if (this.DictionaryErrorMessage.ContainsKey(errorMessageKey))
                {
                    this.DictionaryErrorMessage[errorMessageKey].SetBounds
                        (X
                        , Y
                        , this.ErrorMessage.Width
                        , this.ErrorMessage.Height);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 委托交易窗体构造函数
        /// </summary>
        /// <param name="Agency"></param>
        /// <param name="tradeLibrary"></param>
        /// <param name="sIdentity"></param>
        public TMainForm(bool Agency, TradeInterface.Zenvovel.Interface.ITradeLibrary tradeLibrary, string sIdentity)
            : this(tradeLibrary, sIdentity)
        {
            // The chained constructor has already run, so during it IsAgency still had its default
            // value. Anything there that depends on agency mode does not see this flag yet.
            try
            {
                dataProcess.IsAgency = Agency;

                #region 代理交易状态信息提示
                // The flag alone decides the log entry: Monitor level for agency mode, Info level
                // otherwise.
                if (dataProcess.IsAgency)
                {
                    Logger.wirte(MsgType.Monitor, "电话交易TMainForm()成功");
                }
                else
                {
                    Logger.wirte(MsgType.Info, "电话交易TMainForm()失败");
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void InitTaskbarNotifier()
        {

        }

        #endregion

        #region Log Out 交易退出
        public void TMainFormLogOut()
        {
            try
            {
                // Called only when set. Any exception raised during the call is logged and not
                // passed to the caller.
                if (p != null)
                {
                    p();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 代理交易退出后传入的函数
        /// </summary>
        public void TMainFormAgencyLogOut()
        {
            try
            {
                // Only runs if a handler is attached; the same logging rule applies.
                if (this.AgencyLogOut != null)
                {
                    this.AgencyLogOut();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        /// <summary>
        /// 初始化交易数据Form加载信号
        /// </summary>
        private void InitDictionarySemaphore()
        {
            // Each key gets an AutoResetEvent that starts signaled. The first WaitOne on a key
            // passes and blocks later callers until Set is called, so one refresh of each kind
            // runs at a time. Keys must be unique, because Dictionary.Add throws on a duplicate.
            try
            {
                this.DictionarySemaphore.Add("QuerySysTime", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("DelegateLoadCOF10_2", new AutoResetEvent(true));
                #region 持牌
                this.DictionarySemaphore.Add("DelegateLoadCOF10", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("DelegateLoadHDI", new AutoResetEvent(true));
              
                #endregion

                #region 委托
                this.DictionarySemaphore.Add("DelegateLoadOI", new AutoResetEvent(true));

                #endregion

                #region 账户
                this.DictionarySemaphore.Add("DelegateLoadFI", new AutoResetEvent(true));
                #endregion

                #region 委托交易快捷键页面
                // 账户资金
                this.DictionarySemaphore.Add("DelegateLoadOI_New", new AutoResetEvent(true));
                // 自动止盈止损撤单
                this.DictionarySemaphore.Add("WithdrawLossProfit", new AutoResetEvent(true));
                #endregion

                #region 委托查询
                this.DictionarySemaphore.Add("DelegateLoadOIF3", new AutoResetEvent(true));
                #region 委托撤单
                this.DictionarySemaphore.Add("WithdrawOrderX", new AutoResetEvent(true));
                #endregion
                #endregion
                #region 成交查询
                this.DictionarySemaphore.Add("DelegateLoadOIF4", new AutoResetEvent(true));
                #endregion

                #region 持牌汇总
                this.DictionarySemaphore.Add("DelegateLoadHIF6", new AutoResetEvent(true));
            #endregion

                #region 账户资金
                this.DictionarySemaphore.Add("DelegateLoadFIF7", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("DelegateLoadFIF7New", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("DelegateLoadFIF7Member", new AutoResetEvent(true));
                #endregion
                #region 商品信息
                this.DictionarySemaphore.Add("DelegateLoadCIF8", new AutoResetEvent(true));
                #endregion
                #region 预警
                this.DictionarySemaphore.Add("YuJingShowMessage", new AutoResetEvent(true));
                #endregion
                this.DictionarySemaphore.Add("UpDataCommodityInfoCtrl", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("FillTradeCtrl", new AutoResetEvent(true));
                this.DictionarySemaphore.Add("DelegateLoadCardInfo", new AutoResetEvent(true));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #region 界面方法
        

        #region 顶部边按钮区域
        /// <summary>
        /// 初始化账户锁定Panel
        /// </summary>
        private void InitPanelLock()
        {
            try
            {
                // Sizes the panel to its background image. If BackgroundImage is null this throws,
                // and the catch only logs it.
                panelLock.Width = panelLock.BackgroundImage.Width;
                panelLock.Height = panelLock.BackgroundImage.Height;
                buttonUnLock.BackgroundImage = (Image)(Global.M_ResourceManager.GetObject("TradeImg_UnlockButton"));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion


        #region Init Load Data

        /// <summary>
        /// 加载交易商品基本数据
        /// </summary>
        /// <returns></returns>
        private bool InitCommodityData()
        {
            try
            {             
                #region 增加交易商品基本数据，用于实时行情表
                // Agency sessions fill Global.AgencyCommodityData and skip the local preferences
                // file. Normal sessions fill Global.CommodityData and then create or load the
                // preferences.
                if (this.dataProcess.IsAgency)
                {
                    Global.AgencyCommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                    if (Global.AgencyCommodityData == null)
                    {
                        // A null result is the only case that returns false. An exception is
                        // logged and the method still returns true.
                        return false;
                    }
                }
                else
                {
                    Global.CommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                    if (Global.CommodityData == null)
                    {
                        return false;
                    }
                    //初始化或加载 完整几个模块信息
                    //注意文件路径需要判断
                    if (!System.IO.File.Exists(Global.UserOutPath))
                    {
                        // Directory.CreateDirectory does nothing when the folder already exists,
                        // so this is harmless when the path is present.
                        System.IO.Directory.CreateDirectory(Global.UserOutPath);
                    }


                    // First run for this user: the file is created and then initialised from the
                    // commodity list. Later runs load the existing file instead.
                    if (!System.IO.File.Exists(System.IO.Path.Combine(Global.UserOutPath, Global.UserID + m_szGXXml)))
                    {
                        NewFile_PreferencesXml(Global.CommodityData);
                        InitFile_PreferencesXml(Global.CommodityData);
                    }
                    else
                    {
                        LoadFile_PreferencesXml(Global.CommodityData);
                    }

                }
                #endregion
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            return true;
        }

        /// <summary>
        /// 加载特殊会员列表
        /// </summary>
        /// <returns></returns>
        private bool InitEspecialMemberList()
        {
            try
            {
                #region 特殊会员类型
                // Both lists must arrive; either one being null makes the step report failure.
                Global.EspecialMemberList = dataProcess.GetEspecialMemberList();
                Global.AllEspecialMemberList = dataProcess.GetAllEspecialMemberList();
                if (Global.EspecialMemberList == null || Global.AllEspecialMemberList == null)
                {
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

       
        /// <summary>
        /// 加载会员信息
        /// </summary>
        /// <returns></returns>
        private bool GetFrimInfoDetail()
        {
            try
            {
                TradeInterface.Zenvovel.Interface.ResponseReturnValue retVal = new TradeInterface.Zenvovel.Interface.ResponseReturnValue();
                TradeInterface.Zenvovel.DataVO.FirmInfoDetailRequestVO firmInfoDetailRequestVO = new TradeInterface.Zenvovel.DataVO.FirmInfoDetailRequestVO();
                firmInfoDetailRequestVO.UserID = Global.UserID;
                firmInfoDetailRequestVO.AgencyNo = Global.AgencyNo;
                firmInfoDetailRequestVO.AgencyPhonePassword = Global.AgencyPhonePassword;
                // The result is not used for the return value. A server error is only logged, and
                // the method always returns true, so InitializationChecking never retries it.
                this.dataProcess.TradeLibrary.GetFirmInfoDetail(firmInfoDetailRequestVO, ref retVal);
                if (retVal.IsError)
                {
                    Logger.wirte(MsgType.Error, retVal.RetMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载持牌信息
        /// </summary>
        /// <returns></returns>
        private bool InitLoadHDI()
        {
            try
            {
                TradeInterface.Zenvovel.DataVO.HoldingDetailRequestVO holdingDetailRequestVO = new TradeInterface.Zenvovel.DataVO.HoldingDetailRequestVO();
                holdingDetailRequestVO.UserID = Global.UserID;

                ResponseReturnValue queryHoldingDetailInfoDataGridResponseReturnValue = new ResponseReturnValue();
                SystemStatus status;
                // Takes a copy of the status under its lock, so the query uses one consistent
                // value even if the status changes meanwhile.
                lock (_CurrentSystemStatusObject)
                {
                    status = _CurrentSystemStatus;
                }
                // Replacing _HDIDataTable under LockHDIDataTable stops other readers of the table
                // from seeing it half-assigned.
                lock (LockHDIDataTable)
                {
                    //2.6.6  
                    _HDIDataTable = dataProcess.QueryHoldingDetailInfo_2_6_6(holdingDetailRequestVO, status, ref queryHoldingDetailInfoDataGridResponseReturnValue);
                }
                if (queryHoldingDetailInfoDataGridResponseReturnValue.IsError || queryHoldingDetailInfoDataGridResponseReturnValue.IsNull)
                {
                    // The grid is filled on failure too, passing the response, so
                    // FillHoldingDataGrid can react to the error. The method still returns false
                    // so the caller can retry.
                    FillHoldingDataGrid(_HDIDataTable, queryHoldingDetailInfoDataGridResponseReturnValue);
                    return false;
                }
                else
                {
                    FillHoldingDataGrid(_HDIDataTable, queryHoldingDetailInfoDataGridResponseReturnValue);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载委托购信息
        /// </summary>
        /// <returns></returns>
        private bool InitLoadOI()
        {
            try
            {
                TradeInterface.Zenvovel.Interface.ResponseReturnValue responseReturnValue = new TradeInterface.Zenvovel.Interface.ResponseReturnValue();

                TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();
                orderQueryRequestVO.UserID = Global.UserID;

                // _CurrentSystemStatus is read here directly, without taking
                // _CurrentSystemStatusObject.
                DataSet dt = dataProcess.QueryOrderInfo(orderQueryRequestVO, _CurrentSystemStatus, ref responseReturnValue);

                if (responseReturnValue.IsError || responseReturnValue.IsNull)
                {
                    // On failure only the main order grid is filled, passing the response. The F3
                    // query grid is filled only on success.
                    FillOrderInfoDataGrid(dt, responseReturnValue);
                    return false;
                }
                else
                {
                    FillOrderInfoDataGrid(dt, responseReturnValue);
                    FillOrderInfoDataGridF3(dt);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载委托查询信息
        /// </summary>
        /// <returns></returns>
        private bool InitLoadOIF3()
        {
            try
            {
                TradeInterface.Zenvovel.Interface.ResponseReturnValue responseReturnValue = new TradeInterface.Zenvovel.Interface.ResponseReturnValue();

                TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();
                orderQueryRequestVO.UserID = Global.UserID;

                // Same query as InitLoadOI, but it fills only the F3 grid and leaves the grid
                // untouched on failure.
                DataSet dt = dataProcess.QueryOrderInfo(orderQueryRequestVO, _CurrentSystemStatus, ref responseReturnValue);

                if (responseReturnValue.IsError || responseReturnValue.IsNull)
                {
                    return false;
                }
                else
                {
                    FillOrderInfoDataGridF3(dt);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载成交查询
        /// </summary>
        /// <returns></returns>
        private bool InitLoadTIF4()
        {
            try
            {
                TradeInterface.Zenvovel.Interface.ResponseReturnValue responseReturnValue = new TradeInterface.Zenvovel.Interface.ResponseReturnValue();

                TradeInterface.Zenvovel.DataVO.TradeQueryRequestVO requestVO = new TradeInterface.Zenvovel.DataVO.TradeQueryRequestVO();
                requestVO.UserID = Global.UserID;

                // Trade queries take no system status. Failure returns false without touching the
                // F4 grid.
                DataSet dt = dataProcess.QueryTradeInfo(requestVO, ref responseReturnValue);

                if (responseReturnValue.IsError || responseReturnValue.IsNull)
                {
                    return false;
                }
                else
                {
                    FillTradeInfoDataGridF4(dt);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载持牌汇总
        /// </summary>
        /// <returns></returns>
        private bool InitLoadHDISumF6()
        {
            try
            {
                TradeInterface.Zenvovel.DataVO.HoldingQueryRequestVO holdingQueryRequestVO = new TradeInterface.Zenvovel.DataVO.HoldingQueryRequestVO();
                holdingQueryRequestVO.UserID = Global.UserID;

                ResponseReturnValue queryHoldingInfoDataGridResponseReturnValue = new ResponseReturnValue();
                // The last argument is passed as null. On success the F6 grid receives both the
                // data and the response.
                DataSet dt = dataProcess.QueryHoldingInfo(holdingQueryRequestVO, _CurrentSystemStatus, ref queryHoldingInfoDataGridResponseReturnValue, null);

                if (queryHoldingInfoDataGridResponseReturnValue.IsError || queryHoldingInfoDataGridResponseReturnValue.IsNull)
                {
                    return false;
                }
                else
                {
                    FillHoldingInfoDataGridF6(dt, queryHoldingInfoDataGridResponseReturnValue);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载商品信息F8
        /// </summary>
        /// <returns></returns>
        private bool InitLoadCIF8()
        {
            try
            {
                // The commodity data for the current mode must already be loaded by
                // InitCommodityData, otherwise the step reports failure.
                if (this.dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData == null)
                    {
                        return false;
                    }
                }
                else
                {
                    if (Global.CommodityData == null)
                    {
                        return false;
                    }
                }

                // The selected combo text is the key into m_Commoditydata. If that lookup throws,
                // the exception is logged and the step still returns true.
                DataSet dt = dataProcess.GetCommodityInfo(m_Commoditydata[(string)cbCommodityInfo.SelectedItem]);
                FillCommodityInfoDataGridF8(dt);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载客户资金信息
        /// </summary>
        /// <returns></returns>
        private bool InitLoadCOF10()
        {
            try
            {
                TradeInterface.Zenvovel.DataVO.CustomerOrderQueryRequestVO customerOrderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.CustomerOrderQueryRequestVO();
                customerOrderQueryRequestVO.UserID = Global.UserID;

                ResponseReturnValue customerOrderResponseReturnValue = new ResponseReturnValue();
                // _HDIDataTableF10 is replaced under LockDIDataTableF10, but the grid is filled
                // outside the lock.
                lock (LockDIDataTableF10)
                {
                    _HDIDataTableF10 = dataProcess.GetCustomerOrder(customerOrderQueryRequestVO, ref customerOrderResponseReturnValue);
                }
                if (customerOrderResponseReturnValue.IsError || customerOrderResponseReturnValue.IsNull)
                {
                    return false;
                }
                else
                {
                    FillCustomerOrderDataGridF10(_HDIDataTableF10);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载客户资金及手续费
        /// </summary>
        /// <returns></returns>
        private bool InitLoadCOF10_2()
        {
            try
            {
                TradeInterface.Zenvovel.Interface.ResponseReturnValue responseReturnValue = new TradeInterface.Zenvovel.Interface.ResponseReturnValue();

                // Holding sums are fetched by user ID only; the F10 funds grid is filled only on
                // success.
                DataSet dt = dataProcess.GetFirmHoldSumQuery(Global.UserID, ref responseReturnValue);

                if (responseReturnValue.IsError || responseReturnValue.IsNull)
                {
                    return false;
                }
                else
                {
                    FillFirmFundsDataGridF10(dt);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 加载帐号风险度信息
        /// </summary>
        /// <returns></returns>
        private bool InitLoadFirmFundsInfo()
        {
            try
            {
                ResponseReturnValue firmFundResponseReturnValue = new ResponseReturnValue();
                // No query is made here. Both branches clear Member and set the mode's member type
                // to NoMemberType, so the method always returns true.
                if (this.dataProcess.IsAgency)
                {
                    Member = false;
                    Global.sAgencyMemberType = TradeInterface.Zenvovel.DataVO.MemberType.NoMemberType;
                }
                else
                {
                    Member = false;
                    Global.sMemberType = TradeInterface.Zenvovel.DataVO.MemberType.NoMemberType;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        /// <summary>
        /// 初始化，并 Invoke 该函数 和 InitSuccessOperate
        /// </summary>
        delegate bool InitFunction();

        /// <summary>
        /// 必须成功的加载重试达到最大次数时抛出
        /// </summary>
        private sealed class InitAbortException : Exception
        {
            /// <summary>
            /// Private and sealed: only InitializationChecking throws it, and its message is the
            /// step's info text.
            /// </summary>
            public InitAbortException(string message) : base(message) { }
        }

        /// <summary>
        /// 加载时检测是否加载成功，是否重试
        /// </summary>
        /// <param name="fun">加载函数</param>
        /// <param name="info">加载相关提示信息</param>
        /// <param name="val">显示提示进度条信息值</param>
        /// <param name="mustSuccess">函数失败后是否退出系统</param>
        private void InitializationChecking(InitFunction fun, string info, int val, bool mustSuccess)
        {
            // Flow: for a step that need not succeed, one call is made and a false result is only
            // logged. For a must-succeed step, a true result reports progress and resets
            // RetryIndex, and a false result retries by recursion until RetryIndex passes
            // RetryCount.
            try
            {

                if (fun != null)
                {
                    // A loader that catches its own exception and returns true counts as a success
                    // here.
                    bool funReturn = fun();
                    if (!mustSuccess)
                    {
                        if (funReturn == false)
                        {
                            Logger.wirte(MsgType.Error, string.Format("{0}({1})，数据加载失败！", info, fun.Method.Name));
                        }
                    }
                    else if (funReturn)
                    {
                        // Progress is reported only for must-succeed steps that succeed.
                        k.Invoke(info, val);
                        RetryIndex = 1;
                    }
                    else if (RetryIndex <= RetryCount)
                    {
                        Logger.wirte(MsgType.Warn, string.Format("{0}({2}),重试第{1}次！", info, RetryIndex, fun.Method.Name));
                        RetryIndex += 1;
                        // Trace with RetryCount 3: the first call fails and RetryIndex goes 1→2,
                        // then 2→3 and 3→4 on the next failures. The fourth call also fails, 4 >
                        // 3, so it logs 3 retries (RetryIndex - 1) and throws, after 4 calls in
                        // total.
                        InitializationChecking(fun, info, val, mustSuccess);
                    }
                    else
                    {
                        Logger.wirte(MsgType.Error, string.Format("{0}({2}),重试达到最大次数，共重试{1}次，数据加载失败！", info, RetryIndex - 1, fun.Method.Name));
                        if (mustSuccess)
                        {
                            // RetryIndex is left at RetryCount + 1 when this is thrown.
                            throw new InitAbortException(info);
                        }
                        else
                        {
                            RetryIndex = 1;
                        }
                    }
                }
            }
            catch (InitAbortException)
            {
                // Rethrown so a failed must-succeed step reaches the caller. Any other exception
                // is logged and swallowed by the catch below.
                throw;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion
        #endregion
    }
}
