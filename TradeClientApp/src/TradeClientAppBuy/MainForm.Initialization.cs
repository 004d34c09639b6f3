/*
 * Builds the buy-side trading main window. The constructor checks trading rights and available
 * items, caches market and firm data, and prepares a per-user pre-delegate XML file before the
 * form is shown. MainForm_Load then fills labels, combos and data sets in a fixed order, creates
 * the broadcast window and raises TradeLoadEvent. refreshTime polls the server for time,
 * broadcasts and trade notices on a worker callback and marshals every UI change through Invoke.
 * SetStatus turns connectStatus into an indicator colour and enabled controls, and CloseMainForm
 * disposes the child forms when the window closes.
 */
namespace TradeClientAppBuy
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Text;
	using System.Threading;
	using TradeClientAppBuy.Library;
	using TradeInterface;

	using TradeInterface.Zenvovel.ClientVO;
	using TradeInterface.Zenvovel.DAO;
	using TradeInterface.Zenvovel.DataVO;

	public partial class MainForm : System.Windows.Forms.Form
	{
        #region 变量和对象定义

        private List<string> idColumns = new List<string>();

        //排序
        private string m_order = " ASC ";

        /// <summary>
        /// 加载标识
        /// </summary>
        private bool LoadFlag = true;

        /// <summary>
        /// Cleared by SetStatus when connectStatus is 1 or 2 and set again when it returns to 0.
        /// </summary>
        private bool DelegateFlag = true;

        /// <summary>
        /// 查询委托订单标志
        /// </summary>
        private bool QueryOrderInfoFlag = true;

        /// <summary>
        /// 查询成交订单标志
        /// </summary>
        private bool QueryTradeInfoFlag = true;

        /// <summary>
        /// 查询持仓信息标志
        /// </summary>
        private bool QueryHoldingInfoFlag = true;

        /// <summary>
        /// 查询资金信息标志
        /// </summary>
        private bool QueryFundsInfoFlag = true;

        /// <summary>
        /// 刷新品种下拉框标志
        /// </summary>
        private bool QueryCommodityInfoFlag = true;

        /// <summary>
        /// 预埋单循环标志
        /// </summary>
        private bool PreDelegateFlag = true;

        /// <summary>
        /// 设置隔断数据刷新标志
        /// </summary>
        private bool InvestorFlag = true;

        /// <summary>
        /// 经纪会员席位的委托类型
        /// </summary>
        private TradeInterface.Zenvovel.DataVO.FirmbreedQueryResponseVO BreedRep = new TradeInterface.Zenvovel.DataVO.FirmbreedQueryResponseVO();

        /// <summary>
        /// IdleStartTime;
        /// </summary>
        private DateTime IdleStartTime = new DateTime();

        /// <summary>
        /// Passed to FillInfoText when a trade notice is written into the info area instead of
        /// shown as a popup.
        /// </summary>
        private bool displayInfo = true;

        /// <summary>
        /// Re-entrancy guard for refreshTime: a call that arrives while another poll is still
        /// running returns at once without querying the server.
        /// </summary>
        private bool refreshTimeFlag = true;

        private bool refreshGNFlag = true;

        private int broadcastNum = 1;

        /// <summary>
        /// Set in the constructor only when the server reports exactly one market; with several
        /// markets it stays empty and MainForm_Load fills the market combo instead.
        /// </summary>
        public string marketID = string.Empty;

        public string queryMarketID = string.Empty;

        /// <summary>
        /// 缓冲广播消息信息
        /// </summary>
        private string messageInfomation = string.Empty;
        private decimal screenWidthFl = 1M;

        /// <summary>
        /// 数据处理类
        /// </summary>
        internal DataProcess dataProcess = new DataProcess();

        /// <summary>
        /// 界面设置类
        /// </summary>
        private ControlLayout controlLayout = new ControlLayout();

         //声明TaskbarNotifier实例
        private TaskbarNotifier Notifier = new TaskbarNotifier();

        public string currentCommodity = string.Empty;
        private string curCommodityMode = "";

        /// <summary>
        /// 加锁刷新界面数据的时间间隔
        /// </summary>
        private double timerLockRefresh = 5000;
        //系统时间刷新间隔
        private double sysTimeRefresh = 5000;

        /// <summary>
        /// Wrapped with Hashtable.Synchronized so that each single read or write is serialized
        /// across threads; a sequence of calls is not made atomic by the wrapper.
        /// </summary>
        private System.Collections.Hashtable htCommodity = Hashtable.Synchronized(new Hashtable());

        //行情报价位
        private int decimals = 2;

        /// <summary>
        /// 刷新成交信息
        /// </summary>
        private bool refreshTradeFlag = true;
        /// <summary>
        /// 刷新成交汇总
        /// </summary>
        private bool refreshTradeSumFlag = true;
        private bool isFTradeSum = true;

        /// <summary>
        /// 成交异常状态开关
        /// </summary>
        private bool refreshOTFlag = true;
        #endregion


        /// <summary>
        /// Runs before the window is shown. Each failed check closes the form and returns early, so
        /// nothing after it (market lookup, firm breeds, pre-delegate file) is prepared in that
        /// case.
        /// </summary>
        public MainForm()
		{
            #region 窗体初始化
            InitializeComponent();

            // The list box is built here rather than in InitializeComponent and starts hidden; its
            // click and key handlers are wired before anything can show it.
            this.lbmain = new ListBox();
            this.lbmain.Click += new EventHandler(lbmain_click);
            this.lbmain.KeyDown += new KeyEventHandler(lbmain_keydown);
            this.lbmain.Visible = false;

            // Result codes: 1 means the user's trading rights are invalid, 2 means nothing is
            // currently tradable; any other value continues start-up.
            int tmpCode = dataProcess.GetCommodity();
            if (tmpCode == 1)
            {
                MessageBox.Show("对不起,您的交易权限有误！系统将退出！", "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            else if (tmpCode == 2)
            {
                MessageBox.Show("对不起,现在没有可交易藏品，无法进行交易！", "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }

            dataProcess.GetFirmInfoList();

            TradeInterface.Zenvovel.DataVO.MarketQueryRequestVO marketReq = new TradeInterface.Zenvovel.DataVO.MarketQueryRequestVO();
            marketReq.UserID = Global.UserID;
            // Global.MarketHT is kept for MainForm_Load, which loads the market combo only when it
            // holds more than one entry.
            Global.MarketHT = dataProcess.QueryMarketInfo(marketReq);
            // With exactly one market the loop runs once and takes its MarketID; a null entry
            // leaves marketID empty.
            if (Global.MarketHT != null && Global.MarketHT.Count == 1)
            {
                foreach (System.Collections.DictionaryEntry de in Global.MarketHT)
                {
                    TradeInterface.Zenvovel.DataVO.MarkeInfo mi = (TradeInterface.Zenvovel.DataVO.MarkeInfo)de.Value;
                    if (mi != null)
                    {
                        this.marketID = mi.MarketID;
                    }
                }
            }

            QuerySysTime();

            //加载经纪会员席位的委托类型
            this.BreedRep = dataProcess.QueryFirmbreed();

            // The data set is opened on the shared pre-delegate file and WriteNewXml is given that
            // name and a copy name prefixed with the user ID. MainForm_Load later reads
            // dsPreDelegate from the user-prefixed name, so this step has to run first.
            XmlDataSet xs = new XmlDataSet(Global.PreDelegateXml);
            xs.WriteNewXml(Global.PreDelegateXml, Global.UserID + Global.PreDelegateXml);
            #endregion
        }

        /// <summary>
        /// 刷新服务器时间、广播消息和成交回报
        /// </summary>
        private void refreshTime(object obj)
        {
            // The flag is reset only at the end of the method, so polls overlap only if one throws
            // before reaching it.
            if (!refreshTimeFlag)
            {
                return;
            }
            refreshTimeFlag = false;

            DateTime serverTime = new DateTime();
            SysTimeQueryRequestVO timeReq = new SysTimeQueryRequestVO();
            timeReq.UserID = Global.UserID;
            // A RetCode of 0 counts as a live connection; any other code is logged and may mark
            // the link as down.
            SysTimeQueryResponseVO timeRep = Global.TradeLibrary.GetSysTime(timeReq);

            if (timeRep.RetCode == 0)
            {
                // Status changes only on a transition: a successful poll after an outage sets
                // connectStatus to 0 and repaints the controls once, while repeated successes do
                // nothing here.
                if (connectStatus != 0)
                {
                    connectStatus = 0;
                    WaitCallback statusCallback = new WaitCallback(SetStatus);
                    HandleCreated();
                    // SetStatus touches controls, so it runs on the UI thread through Invoke; its
                    // argument is a one-element array holding null, which SetStatus ignores.
                    this.Invoke(statusCallback, new object[1]);
                }

                // Server time is updated only when both date and time strings are non-empty;
                // otherwise Global.ServerTime keeps its previous value.
                if (!timeRep.CurrentDate.Equals("") && !timeRep.CurrentTime.Equals(""))
                {
                    string currentDate = timeRep.CurrentDate;
                    string currentTime = timeRep.CurrentTime;
                    try
                    {
                        // Date and time are joined with a space, e.g. "2020-01-02" and "09:30:00"
                        // give "2020-01-02 09:30:00"; if the text cannot be parsed, local machine
                        // time is stored instead.
                        serverTime = DateTime.Parse(currentDate + " " + currentTime);
                    }
                    catch
                    {
                        serverTime = DateTime.Now;
                    }
                    Global.ServerTime = serverTime;
                }

                StringObjCallback broadcastCallback = new StringObjCallback(displayBroadcast);
                HandleCreated();
                // Called on every successful poll, even when the list is empty or null;
                // displayBroadcast is what skips those cases.
                this.Invoke(broadcastCallback, new object[] { timeRep.BroadcastList });

                if (timeRep.NewTrade == 1)
                {
                    string tradeInfo = string.Empty;
                    if (timeRep.TradeMessageList != null && timeRep.TradeMessageList.Count > 0)
                    {
                        for (int i = 0; i < timeRep.TradeMessageList.Count; i++)
                        {
                            // Each trade adds one line. For order 1001, item "A01" and quantity 5
                            // the line is "1001号委托(A01)成交5"; with an empty CommodityID the
                            // bracketed part is dropped and the format skips argument {1}, giving
                            // "1001号委托成交5".
                            if (timeRep.TradeMessageList[i].CommodityID == "")
                            {
                                tradeInfo += string.Format("{0}号委托成交{2}\n", timeRep.TradeMessageList[i].OrderNO,
                                    timeRep.TradeMessageList[i].CommodityID, timeRep.TradeMessageList[i].TradeQuatity);
                            }
                            else
                            {
                                tradeInfo += string.Format("{0}号委托({1})成交{2}\n", timeRep.TradeMessageList[i].OrderNO,
                                    timeRep.TradeMessageList[i].CommodityID, timeRep.TradeMessageList[i].TradeQuatity);
                            }
                        }
                        // refreshFlag is raised only when at least one trade message arrived, not
                        // merely because NewTrade is 1.
                        refreshFlag = true;
                    }
                    StringObjCallback tradeCallback = new StringObjCallback(displayTradeInfo);
                    // Invoked even when tradeInfo is still empty; displayTradeInfo returns without
                    // sound or text in that case.
                    this.Invoke(tradeCallback, new object[] { tradeInfo });
                }
            }
            else
            {
                WriteLog.WriteMsg("主窗体获取服务器系统时间错误：" + timeRep.RetMessage);
                // A failure changes the status only when the link was last known as connected;
                // further failures while already down leave connectStatus unchanged until a
                // success resets it.
                if (connectStatus == 0)
                {
                    if (timeRep.RetMessage != null && timeRep.RetMessage.Length > 0)
                    {
                        // A failure that carries a message becomes state 1 (order buttons off);
                        // one with no message becomes state 2, which disables all controls through
                        // EnableControls.
                        connectStatus = 1;
                    }
                    else
                    {
                        connectStatus = 2;
                    }
                    WaitCallback statusCallback = new WaitCallback(SetStatus);
                    HandleCreated();
                    this.Invoke(statusCallback, new object[1]);
                }
            }
            refreshTimeFlag = true;
        }

        /// <summary>
        /// 显示系统广播
        /// </summary>
        private void displayBroadcast(object obj)
        {
            // Runs on the UI thread via Invoke. Uses the broadcast window that MainForm_Load
            // creates, so it relies on the form having loaded.
            List<TradeInterface.Zenvovel.DataVO.Broadcast> broadcastList = (List<TradeInterface.Zenvovel.DataVO.Broadcast>)obj;
            if (broadcastList != null && broadcastList.Count > 0)
            {
                broadcast.broadCastBuffer(broadcastList);
            }
        }

        /// <summary>
        /// 显示成交回报
        /// </summary>
        private void displayTradeInfo(object obj)
        {
            string tradeInfo = (string)obj;
            // An empty string means no trades in this poll and produces neither sound nor text.
            if (!tradeInfo.Equals(""))
            {
                PlayWav.PlayWavResource("ring.wav", 0);
                // With SuccessShowDialog on, the notice goes to the taskbar popup only and the
                // method returns before the info text is written.
                if (IniData.GetInstance().SuccessShowDialog)
                {
                    Notifier.Show("成交回报", tradeInfo, 500, 2000, 500);
                    // When the form's Tag holds another form, that form is activated instead of
                    // this one.
                    if (this.Tag != null)
                    {
                        Form ownerForm = (Form)this.Tag;
                        ownerForm.Activate();
                        return;
                    }
                    Activate();
                    return;
                }
                // For the info area each newline becomes a NUL character before the text is handed
                // to FillInfoText with the success colour.
                tradeInfo = tradeInfo.Replace("\n", "\0");
                FillInfoText(tradeInfo, Global.RightColor, displayInfo);
            }
        }

        /// <summary>
        /// 设置连接状态
        /// </summary>
        private void SetStatus(object o)
        {
            // States: 2 disables all controls through EnableControls, 1 disables only refresh and
            // the order and bill buttons and leaves other controls usable, 0 re-enables
            // everything. The parameter is not used.
            if (connectStatus == 2)
            {
                status.BackColor = Color.Red;
                status.Text = "断开";
                // These query flags are set back to true only in the state 0 branch, so they stay
                // off for as long as the link is reported down.
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                MenuRefresh.Enabled = false;
                EnableControls(false, "设置连接状态中");
            }
            else if (connectStatus == 1)
            {
                status.BackColor = Color.Red;
                status.Text = "断开";
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                MenuRefresh.Enabled = false;
                buttonOrder.Enabled = false;
                buttonOrder6.Enabled = false;
                toolStripButtonOrder.Enabled = false;
                toolStripButtonBill.Enabled = false;
            }
            else if (connectStatus == 0)
            {
                status.BackColor = Color.Lime;
                status.Text = "连接";
                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                MenuRefresh.Enabled = true;
                EnableControls(true, "设置连接状态中");
            }
        }


        /// <summary>
        /// 当窗口加载时全部加载
        /// 初始化文字值
        /// 包括radio的list之类的
        /// 当配置文件变时要相应改变
        /// </summary>
        private void SetControlText()
        {
            // Sets labels, icons and visibility from the resource manager and Global.HTConfig.
            // Called first in MainForm_Load, so later setup steps see the final control set.
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
            // The help button is removed from the tool strip for good when the help file named in
            // helpProvider does not exist.
            if (!System.IO.File.Exists(helpProvider.HelpNamespace))
            {
                this.toolStrip.Items.Remove(this.toolStripButtonHelp);
            }

            string tmp;

            // If the BillType key is absent, the bill button stays; it is removed only when the
            // key exists and its value is null, empty or "0".
            if (Global.HTConfig.ContainsKey("BillType"))
            {
                tmp = (string)Global.HTConfig["BillType"];
                if (tmp == null || tmp.Length == 0 || tmp == "0")
                {
                    this.toolStrip.Items.Remove(this.toolStripButtonBill);
                }
            }

            string strConditionOrder;
            if (Global.HTConfig.ContainsKey("ConditionOrder"))
            {
                strConditionOrder = (string)Global.HTConfig["ConditionOrder"];
                // Only the value "true" in any letter case keeps the condition-order button
                // visible; a missing key also leaves it visible.
                if (strConditionOrder == null || strConditionOrder.ToLower() != "true")
                {
                    this.butConditionOrder.Visible = false;
                }
            }

            buttonUnLock.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_UnlockButton");


            TabPageF2.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF2");
            TabPageF3.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF3");
            TabPageF4.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF4");
            TabPageF5.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF5");
            TabPageF6.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF6");
            TabPageF8.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF8");

            #region 撤单
            groupBoxUnTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxUnTrade");
            groupBoxTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxTrade");

            groupBoxF2.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF2");
            labelCommodityF2.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF2.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");

            radioAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioAllF2");
            radioCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioCancelF2");
            buttonSelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF2");
            buttonAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAllF2");
            buttonCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");

            #endregion

            #region 委托查询
            groupBoxF3.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF3");

            labelCommodityF3.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF3.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            labelB_S.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            labelB_SF3.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");

            radioAllF3.Text = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
            radioOF3.Text = Global.M_ResourceManager.GetString("TradeStr_radioOF3");
            radioLF3.Text = Global.M_ResourceManager.GetString("TradeStr_RadioLF3");
            buttonSelF3.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF3");
            #endregion

            #region 成交查询
            groupBoxF4.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF4");
            labelCommodityF4.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF4.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            buttonSelF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF4");
            #endregion

            #region 持仓查询
            labelB_SF5.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            radioHdCollect.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdCollect");
            radioHdDetail.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdDetail");
            #endregion

            #region 资金查询
            groupBoxMoney.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxMoney"); ;
            buttonFundsTransfer.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonFundsTransfer");
            buttonSelFundsF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelFundsF4");
            #endregion

            #region 预埋单查询
            groupBoxF7.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF7");

            labelCommodityF6.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF6.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");

            buttonSel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSel");
            selAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelAll");
            buttonOrder6.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder6");
            buttonDel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonDel");

            #endregion

            #region 下单
            groupBoxOrder.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxOrderBuy");

            labTrancCode.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            labComCode.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");

            labelMarKet.Text = Global.M_ResourceManager.GetString("TradeStr_LabelMarKet");

            radioB.Text = Global.M_ResourceManager.GetString("TradeStr_RadioB");
            radioS.Text = Global.M_ResourceManager.GetString("TradeStr_RadioS");
            radioO.Text = Global.M_ResourceManager.GetString("TradeStr_RadioO");
            radioL.Text = Global.M_ResourceManager.GetString("TradeStr_RadioL");

            labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice");
            labQty.Text = Global.M_ResourceManager.GetString("TradeStr_LabQty");

            // StrToBool falls back to false, so an unreadable DisplaySwitch value keeps the
            // default price label and style.
            if (Global.HTConfig.ContainsKey("DisplaySwitch")
            && ToolsLibrary.util.Tools.StrToBool((string)Global.HTConfig["DisplaySwitch"], false))
            {
                // AutoAddBSPQ selects which of the two alternative price labels is shown; both get
                // the bold dark-orange style below.
                if (IniData.GetInstance().AutoAddBSPQ)
                {
                    labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
                }
                else
                {
                    labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
                }

                this.labPrice.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
                this.labPrice.ForeColor = Color.DarkOrange;
            }


            buttonOrder.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder");

            buttonAddPre.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAddPre");
            #endregion
            #region 分钟  K线显示
            butKLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButKLine");
            butMinLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButMinLine");
            #endregion

            #region 工具条
            toolStripButtonOrder.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonOrder");
            toolStripButtonSet.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
            toolStripButtonMsg.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
            toolStripButtonLock.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
            toolStripButtonHelp.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonHelp");
            toolStripButtonAbout.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonAbout");
            toolStripButtonExit.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonExit");


            #endregion

            //设置收市界面的标题
            this.rbCloseT.Text = Global.TimeFlagStrArr[0];
            // Global.TimeFlagStrArr must hold at least two entries for these two closing-screen
            // labels.
            this.rbCloseH.Text = Global.TimeFlagStrArr[1];

            this.user.Text = Global.M_ResourceManager.GetString("TradeStr_user");
            this.radioTradeDetail.Checked = true;

            this.Text = (string)Global.HTConfig["Title"];
            // Appends the user ID after the localized "user" caption loaded just above.
            this.user.Text += Global.UserID;

            tbTranc.Text = Global.FirmID;

            this.MessageInfo.Visible = false;
            this.MessageInfo.Size = new Size(200, 35);
            // The message box is placed left of centre and slightly up: for a 1000x700 form, Left
            // is (1000-200-300)/2 = 250 and Top is (700-35-100)/2 = 282 after integer division.
            this.MessageInfo.Left = (this.Width - MessageInfo.Width - 300) / 2;
            this.MessageInfo.Top = (this.Height - MessageInfo.Height - 100) / 2;

            panelLock.Left = (this.Width - panelLock.Width) / 2;
            // The lock panel is centred on the form and hidden until locking shows it.
            panelLock.Top = (this.Height - panelLock.Height) / 2;
            panelLock.Visible = false;

            comboTranc.Focus();

            this.labelSpread.Text = "";
            this.labelLargestTN.Text = "";

            #region 隐藏转账功能
            // Only a value of exactly "" hides the transfer button; a missing key casts to null,
            // which does not match, so the button stays visible.
            if ((string)Global.HTConfig["AddressTransfer"] == "")
            {
                this.buttonFundsTransfer.Visible = false;
            }
            #endregion

            #region 隐藏经纪会员的下拉框

            // With fewer than two customers the broker-seat selectors are hidden and the controls
            // to their right move left to close the gap.
            if (Global.CustomerCount < 2)
            {
                this.comboTranc.Visible = false;
                // tbTranc is widened to match comboCommodity because it now stands alone where the
                // combo and text box shared the row.
                this.tbTranc.Size = new Size(comboCommodity.Width, 20);

                this.labelTrancF2.Visible = false;
                this.comboTrancF2.Visible = false;
                this.labelTrancF3.Visible = false;
                this.comboTrancF3.Visible = false;
                this.labelTrancF4.Visible = false;
                this.comboTrancF4.Visible = false;
                this.labelTrancF6.Visible = false;
                this.comTranc.Visible = false;

                // Controls on the F2, F3 and F5 pages shift 150 pixels.
                this.labelB_SF3.Location = new Point(this.labelB_SF3.Location.X - 150, this.labelB_SF3.Location.Y);
                this.comboB_SF3.Location = new Point(this.comboB_SF3.Location.X - 150, this.comboB_SF3.Location.Y);
                this.labelB_SF5.Location = new Point(this.labelB_SF5.Location.X - 150, this.labelB_SF5.Location.Y);
                this.comboB_SF5.Location = new Point(this.comboB_SF5.Location.X - 150, this.comboB_SF5.Location.Y);

                this.groupBoxF2_1.Location = new Point(this.groupBoxF2_1.Location.X - 150, this.groupBoxF2_1.Location.Y);
                this.buttonSelF2.Location = new Point(this.buttonSelF2.Location.X - 150, this.buttonSelF2.Location.Y);
                this.buttonAllF2.Location = new Point(this.buttonAllF2.Location.X - 150, this.buttonAllF2.Location.Y);
                this.buttonCancelF2.Location = new Point(this.buttonCancelF2.Location.X - 150, this.buttonCancelF2.Location.Y);

                // These F3 controls shift 169 pixels instead of 150.
                this.labelB_S.Location = new Point(this.labelB_S.Location.X - 169, this.labelB_S.Location.Y);
                this.comboB_S.Location = new Point(this.comboB_S.Location.X - 169, this.comboB_S.Location.Y);

                this.groupBoxF3_1.Location = new Point(this.groupBoxF3_1.Location.X - 169, this.groupBoxF3_1.Location.Y);
                this.buttonSelF3.Location = new Point(this.buttonSelF3.Location.X - 169, this.buttonSelF3.Location.Y);
            }
            #endregion

            #region 加载MEMO里面的系统广播图片
            Image infoPic = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
            Image infoClose = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoClose");

            // The popup is customised only when both images load; otherwise the notifier keeps its
            // default look.
            if ((infoPic != null) && (infoClose != null))
            {
                Bitmap notifierPic = new Bitmap(infoPic);
                Bitmap notifierClose = new Bitmap(infoClose);

                // Pure blue is passed as the key colour for both bitmaps; the close-button point
                // and the title and content rectangles are pixel positions within the background
                // image.
                Notifier.SetBackgroundBitmap(notifierPic, Color.FromArgb(0, 0, 255));
                Notifier.SetCloseBitmap(notifierClose, Color.FromArgb(0, 0, 255), new Point(155, 88));
                Notifier.TitleRectangle = new Rectangle(70, 100, 85, 22);
                Notifier.ContentRectangle = new Rectangle(20, 120, 200, 80);
                Notifier.AutoHide = true;
            }

            #endregion
            #region 默认页面最小宽度
            if (Global.HTConfig.ContainsKey("AutoScrollMinSize"))
            {
                string autoScrollMinSize;
                int width;
                autoScrollMinSize = string.Empty;
                autoScrollMinSize = Global.HTConfig["AutoScrollMinSize"].ToString().Trim();
                // Only the width comes from configuration, with 695 used when the value is not a
                // number; the panel's current minimum height is kept.
                width = ToolsLibrary.util.Tools.StrToInt(autoScrollMinSize, 695);
                this.m_splitContainer.Panel1.AutoScrollMinSize = new Size(width, this.m_splitContainer.Panel1.AutoScrollMinSize.Height);
            }
            #endregion
        }
        /// <summary>
        /// 下单类型combobox加载
        /// </summary>
        /// <value></value>
        private void ComboBuysellLoad()
        {
            // Clearing first means repeated calls never duplicate entries; index 0 ("全部", all) is
            // selected by default.
            this.comboB_S.Items.Clear();
            this.comboB_S.Items.Add("全部");
            this.comboB_S.Items.Add("买入");
            this.comboB_S.Items.Add("卖出");
            this.comboB_S.SelectedIndex = 0;
        }

        /// <summary>
        /// 当关闭程序时会执行
        /// 可以在这里有一个提示框
        /// </summary>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is cancelled unless the user confirms in the message form.
            MessageForm frmMsg = new MessageForm("退出信息提示", "确定要退出交易客户端吗？", 0);

            frmMsg.Owner = this;
            frmMsg.ShowDialog();
            frmMsg.Dispose();
            if (!frmMsg.isOK)
            {
                e.Cancel = true;
            }

        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs once the form has actually closed, i.e. only after the confirmation in
            // MainForm_FormClosing was accepted.
            CloseMainForm();
        }

        /// <summary>
        /// Disposes the form and then each child window that exists. The fundsTransfer and
        /// conditionOrder branches also remove their keys from Global.HtForm and Global.HTConfig,
        /// and the hook is stopped last if one was created.
        /// </summary>
        public void CloseMainForm()
        {
            this.Dispose();

            this.broadcast.Dispose();
            this.broadcast.Close();

            if (this.fundsTransfer != null)
            {
                this.fundsTransfer.Dispose();
                this.fundsTransfer.Close();
                Library.Global.HtForm.Remove("fundsTransfer");
            }

            if (this.formOrder != null)
            {
                this.formOrder.Dispose();
                this.formOrder.Close();
            }

            if (this.billOrder != null)
            {
                this.billOrder.Dispose();
                this.billOrder.Close();
            }

            if (this.conditionOrder != null)
            {
                this.conditionOrder.Dispose();
                this.conditionOrder.Close();
                Library.Global.HTConfig.Remove("conditionOrder");
            }

            if (this.hook != null)
            {
                this.hook.Stop();
            }
        }
        /// <summary>
        /// The order matters: texts and layout come first, then the XML data sets, then combos that
        /// depend on Global.MarketHT and the commodity list. LoadFlag stays true until all of these
        /// have run.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            SetControlText();
            InitControlLayout();
            SetFormSize();
            InitFieldInfo();

            XmlCommodity = new XmlDataSet(Global.CommCodeXml);
            dsCommodity = this.XmlCommodity.GetDataSetByXml();

            XmlTransactions = new XmlDataSet(Global.TrancCodeXml);
            dsTransactions = this.XmlTransactions.GetDataSetByXml();

            // The market combo is loaded only when more than one market exists; with one market
            // the constructor has already stored its ID.
            if (Global.MarketHT != null && Global.MarketHT.Count > 1)
            {
                this.ComboMarKetLoad();
            }
            this.ComboCommodityLoad();
            string str = this.GetCommodityID(this.comboCommodity.Text);

            // Trade-mode radios are adjusted only when a mode is known for the selected item and
            // it is not "0".
            if (dataProcess.ht_TradeMode.Count != 0 && dataProcess.ht_TradeMode[str] != null && dataProcess.ht_TradeMode[str].ToString() != "0")
            {
                setRadioEnable(str);
            }
            this.ComboBuysellLoad();
            this.ComboTrancLoad();
            this.DelegateLoad();
            this.StartLock();

            // From here on LoadFlag is false, marking the initial setup as finished.
            this.LoadFlag = false;

            // Reads the per-user pre-delegate file prepared by the constructor.
            XmlPreDelegate = new XmlDataSet(Global.UserID + Global.PreDelegateXml);
            dsPreDelegate = XmlPreDelegate.GetDataSetByXml();

            broadcast = new Broadcast();

            // About is shown only when the form is a top-level window; the minute-line and K-line
            // buttons only when it is not.
            this.toolStripButtonAbout.Visible = InterFace.TopLevel; ;
            this.butMinLine.Visible = !InterFace.TopLevel; ;
            this.butKLine.Visible = !InterFace.TopLevel; ;
            if (TradeLoadEvent != null)
            {
                TradeLoadEvent(this, e);
            }

            // Buy and the radioO option are the defaults after load, set after TradeLoadEvent
            // handlers have run.
            this.radioB.Checked = true;
            this.radioO.Checked = true;

        }
    }
}
