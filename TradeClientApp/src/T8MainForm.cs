/*
 * Part of the main trading form. It holds the page controls, the refresh flags and the data sets,
 * and exposes them as properties. It also polls the server clock on a thread-pool thread and
 * reflects the results in the UI. QuerySysTime queues refreshTime, which calls the trade library,
 * updates the shared connectStatus counter and Global.ServerTime, and then marshals every UI
 * change back to the form thread through Invoke: status bar, broadcasts, trade notices and
 * trade-day reloads. WithDrawOrder follows the same pattern, sending the request off the UI thread
 * and then invoking WithDrawMessage. Every marshalled call except the trade notice is preceded by
 * HandleCreated.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library.InterFace;

namespace TradeClientApp
{
    public partial class T8MainForm : Form, IMainformBase
    {  
        /// <summary>
        /// Page controls used directly in this file: MFF2 and MFF3 reload order lists after a
        /// withdrawal, MFF7 has its commodity table cleared on a trade-day change, MFF9 reloads
        /// condition orders, and MFF8 has its order button disabled on a network error.
        /// </summary>
        public MyControl.MainFormPageF2 MFF2;
        public MyControl.MainFormPageF3 MFF3;
        public MyControl.MainFormPageF4 MFF4;
        public MyControl.MainFormPageF5 MFF5;
        public MyControl.MainFormPageF6 MFF6;
        public MyControl.MainFormPageF7 MFF7;
        public MyControl.MainFormPageF8 MFF8;
        public MyControl.MainFormPageF9 MFF9;

        /// <summary>
        /// Set to true by refreshTime when new trade messages arrive, and reset to false by
        /// DelegateRefresh whether or not auto refresh is on.
        /// </summary>
        public bool refreshFlag
        {
            set { refresh_Flag = value; }
            get { return refresh_Flag; }
        }

        public bool QueryConditionFlag
        {
            get { return queryConditionFlag; }
            set { queryConditionFlag = value; }
        }

        public bool LoadFlag
        {
            get { return loadFlag; }
            set { loadFlag = value; }
        }

        public bool QueryConditionInfoFlag
        {
            get { return queryConditionInfoFlag; }
            set { queryConditionInfoFlag = value; }
        }

        /// <summary>
        /// This flag and the other Query…Flag properties mark data that must be queried again. They
        /// are set together before tabMain_SelectedIndexChanged is called (auto refresh, trade-day
        /// change), set in SetStatus when the connection is normal, and cleared there when it
        /// fails.
        /// </summary>
        public bool DelegateFlag
        {
            get { return delegateFlag; }
            set { delegateFlag = value; }
        }

        public bool QueryOrderInfoFlag
        {
            get { return queryOrderInfoFlag; }
            set { queryOrderInfoFlag = value; }
        }

        public bool QueryTradeInfoFlag
        {
            set { queryTradeInfoFlag = value; }
            get { return queryTradeInfoFlag; }
        }

        public bool QueryHoldingInfoFlag
        {
            set { queryHoldingInfoFlag = value; }
            get { return queryHoldingInfoFlag; }
        }

        public bool QueryFundsInfoFlag
        {
            set { queryFundsInfoFlag = value; }
            get { return queryFundsInfoFlag; }
        }

        public bool QueryCommodityInfoFlag
        {
            set { queryCommodityInfoFlag = value; }
            get { return queryCommodityInfoFlag; }
        }

        public bool PreDelegateFlag
        {
            set { preDelegateFlag = value; }
            get { return preDelegateFlag; }
        }

        /// <summary>
        /// Passed as the last argument of every FillInfoText call in this file.
        /// </summary>
        public bool displayInfo
        {
            get { return display_Info; }
            set { display_Info = value; }
        }

        public string marketID
        {
            get { return market_ID; }
            set { market_ID = value; }
        }

        public string queryMarketID
        {
            get { return query_MarketID; }
            set { query_MarketID = value; }
        }

        /// <summary>
        /// WithDrawOrder sends its request through this object, so it must be assigned before any
        /// withdrawal runs.
        /// </summary>
        public Library.DataProcess dataProcess
        {
            get { return data_Process; }
            set { data_Process = value; }
        }

        public Library.XmlDataSet XmlCommodity
        {
            get { return xmlCommodity; }
            set { xmlCommodity = value; }
        }

        public DataSet dsCommodity
        {
            get { return ds_Commodity; }
            set { ds_Commodity = value; }
        }

        public Library.XmlDataSet XmlTransactions
        {
            get { return xmlTransactions; }
            set { xmlTransactions = value; }
        }

        public DataSet dsTransactions
        {
            get { return ds_Transactions; }
            set { ds_Transactions = value; }
        }

        /// <summary>
        /// Custom accessors keep the subscribers in updateStyleHandler, which UpdateStyle raises
        /// with this form as the sender and null event arguments.
        /// </summary>
        public event EventHandler UpdateStyleEvent
        {
            add { updateStyleHandler += value; }
            remove { updateStyleHandler -= value; }
        }

        #region 私有字段
        /// <summary>
        /// Receives each non-empty broadcast list through broadCastBuffer in displayBroadcast, so
        /// it must be non-null before the first poll returns broadcasts.
        /// </summary>
        private Broadcast broadcast = null;

        private bool refresh_Flag = false;

        private bool queryConditionFlag = false;//查询条件刷新标志
        private bool queryConditionInfoFlag = false;//查询条件表刷新标志

        private EventHandler updateStyleHandler = null;
        bool ConnectHQ = false;             //默认链接到网关的行情服务器

        #endregion

        #region 自定义公共变量

        ////主窗体是否显示查询条件
        private bool isDirectfirm = false;
        /// <summary>
        /// When true, refreshTime calls displayIsHide on the UI thread whenever the server reports
        /// a non-zero RefreshMark.
        /// </summary>
        private bool isShow_Condition = false;//暂时保存提示条件信息
        public bool isShowCondition
        {
            get { return isShow_Condition; }
            set { isShow_Condition = value; }
        }

        //空闲时强制刷新静态模块
        private int IdleOnMoudel = 0;

        /// <summary>
        /// 闲置刷新买卖按钮
        /// </summary>
        private int idleRefreshButton = 0;
        public int IdleRefreshButton
        {
            get { return idleRefreshButton; }
            set { idleRefreshButton = value; }
        }
        
        //刷新价格
        private double sPrice = 0.0d;

        private double bPrice = 0.0d;

        /// <summary>
        /// 实时行情刷新计数器(秒)
        /// </summary>
        private int broadcastCount = 0;

        // 记录当前锁住软键盘另一侧的数字
        private int MeInfoNum = 0;

        #endregion

        #region 代理变量及方法
        PreOrder_CommdityInfoCallback preorder_commodityInfo;
        Order_CommdityInfoCallback butOrderComm;
        CommdityInfoCallback commdityInfo;
        #endregion

        #region 内部变量

        private Library.XmlDataSet xmlCommodity = null;
        private DataSet ds_Commodity = null;

        private Library.XmlDataSet xmlTransactions = null;
        private DataSet ds_Transactions = null;
                        
        #region 函数委托

        DateSetArrCallback dgOrderFill;

        #endregion

        #region 记数器

        /// <summary>
        /// 连接状态记数器
        /// </summary>
        private int connectStatus = 0;

        /// <summary>
        /// 广播信息列表框
        /// </summary>
        private ListBox lbmain = null;

        private int bottonHeight = 0;
        private int topPanelHeight = 0;// 顶端
        private int bottonY = 0;
        private int picBtPanelLocationY = 0;
        private Point pointSubmitBt;
        private bool buttonClick = false;  //记录委托按钮点击状态
        
        //一键交易委托数量
        private long querytimes = 10000;

        //给驻留GN品种Label赋值
        private StringObjCallback fillGNText;

        private int timerLockCount = 0;

        //GN品种执行线程计数器
        private int taskThreads = 0;

        //IO查询线程计数器
        private int ioTask = 0;

        private bool isRefreshTrade = false; //separateModel

        #region 监控锁定
        private Library.LocalHook hook = null;
        #endregion
        #endregion

        #region 界面初始化代理类
        private EventHandler styleChangedHandler = null;  //代理类UpdateStyle
        /// <summary>
        /// Invoked by refreshTime, with null sender and arguments, on the worker thread when
        /// connectStatus changes from 0 to 2.
        /// </summary>
        private EventHandler updateMyStyleHandler = null;  //代理类UpdateMyStyle
        private EventHandler refreshStyleHandler = null;  //代理类UpdateStyle
        private static EventHandler sharedHandler = null;
        #endregion

        #region 一键交易品种信息代理类
        private Library.InterFace.CommodityInfoEventHander commodityInfoHandler = null;

        private Library.InterFace.CommodityInfoEventHander preCommodityInfoHandler = null;
        #endregion

        #region 新闻警告提示代理
        private EventHandler newsWarningHandler = null;

        private bool updateNumInfo = false;
        #endregion

        #endregion 私有字段
        private Font font;

        private ButCondidionOrderCallback butConditionOrderComm;


        #region 定时器
        /// <summary>
        /// 刷新时间
        /// </summary>
        private int timerRefreshCount = 0;
        #endregion

        // 是否进入Price框
        private bool isEnterFocusePrc;
        // 是否进入Num框 
        private bool isEnterFocuseNum;

        // 是否在	QueryDateTime时，重置Price
        private bool IsChangePrice;


        /// <summary>
        /// 查询服务器时间
        /// </summary>
        private void QuerySysTime()
        {
            // The blocking GetSysTime call runs on a pool thread so the form stays responsive.
            // refreshTime returns to the UI thread through Invoke for every control update.
            WaitCallback callback = new WaitCallback(refreshTime);
            System.Threading.ThreadPool.QueueUserWorkItem(callback, null);
        }

        /// <summary>
        /// 信息提示可见时恢复控件
        /// </summary>
        public void displayMessageInfo()
        {
            // Controls are re-enabled with the DataSelected text only while MessageInfo is
            // visible. Otherwise nothing changes.
            if (MessageInfo.Visible)
            {
                this.EnableControls(true, DataSelected);
            }
        }

        /// <summary>
        /// 通知界面样式更新
        /// </summary>
        public void UpdateStyle()
        {
            // The delegate is null when nobody has subscribed, so the check keeps Invoke from
            // throwing.
            if (updateStyleHandler != null)
            {
                updateStyleHandler.Invoke(this, null);
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="_withDrawOrderRequestVO">撤单请求</param>
        public void WithDrawOrder(object _withDrawOrderRequestVO)
        {
            // The parameter is typed object so the method can be started as a thread or work-item
            // callback. Any argument that is not a WithDrawOrderRequestVO makes this cast throw.
            WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)_withDrawOrderRequestVO;
            ResponseVO responseVO = dataProcess.WithDrawOrder(withDrawOrderRequestVO);
            this.HandleCreated();
            ResponseVOCallback callback = new ResponseVOCallback(WithDrawMessage);
            // Invoke blocks this worker until WithDrawMessage has finished on the UI thread.
            this.Invoke(callback, new object[] { responseVO });
        }

        /// <summary>
        /// 显示撤单结果
        /// </summary>
        /// <param name="responseVO">撤单应答</param>
        private void WithDrawMessage(ResponseVO responseVO)
        {
            // The visible list is reloaded at once and the other one is only flagged. Tab 0
            // reloads MFF2 and flags order info, while any other tab reloads MFF3 and flags the
            // delegate list.
            if (tabMain.SelectedIndex == 0)
            {
                MFF2.DelegateLoad();
                QueryOrderInfoFlag = true;
            }
            else
            {
                MFF3.QueryOrderInfoLoad();
                DelegateFlag = true;
            }

            string message;
            // RetCode 0 shows the localized success text in RightColor. Any other code shows the
            // server's RetMessage in ErrorColor.
            if (responseVO.RetCode == 0)
            {
                message = Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSuccess");
                this.FillInfoText(message, Library.Global.RightColor, this.displayInfo);
            }
            else
            {
                this.FillInfoText(responseVO.RetMessage, Library.Global.ErrorColor, this.displayInfo);
            }
            string submitted = Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSubmited");
            // Controls are re-enabled with the submitted text whether the withdrawal succeeded or
            // not.
            this.EnableControls(true, submitted);
        }

        /// <summary>
        /// 自动刷新时重新查询
        /// </summary>
        internal void DelegateRefresh()
        {
            // All five query flags are set and the current tab reselected only when the
            // AutoRefresh setting is on.
            if (Library.IniData.GetInstance().AutoRefresh)
            {
                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                tabMain_SelectedIndexChanged(this, null);
            }
            refreshFlag = false;
        }

        /// <summary>
        /// 自动刷新时间方法
        /// </summary>
        /// <param name="obj">线程池格式</param>
        private void refreshTime(object obj)
        {
            // refreshTimeFlag works as a guard against overlapping polls. A call that finds it
            // false returns at once, the flag is cleared here, and it is set back to true only by
            // the last line of the method.
            if (!refreshTimeFlag)
            {
                return;
            }
            refreshTimeFlag = false;
            
            #region 获取服务器系统时间
            DateTime sTime;
            sTime = new DateTime();

            SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
            sysTimeQueryRequestVO.UserID = Library.Global.UserID;
            SysTimeQueryResponseVO sysTimeQueryResponseVO =
                Library.Global.TradeLibrary.GetSysTime(sysTimeQueryRequestVO);

            string data = string.Empty;
            string _time = string.Empty;
            // RetCode 0 means the server answered. If an earlier poll had marked the link as
            // failed (connectStatus 1 or 2), the counter returns to 0 and SetStatus restores the
            // normal display.
            if (sysTimeQueryResponseVO.RetCode == 0)
            {
                if (connectStatus != 0)
                {
                    connectStatus = 0;
                    WaitCallback setstatus = new WaitCallback(SetStatus);
                    this.HandleCreated();
                    this.Invoke(setstatus, new object[] { null });
                }

                // Server time and trade day are taken only when both date and time strings are
                // non-empty.
                if (!sysTimeQueryResponseVO.CurrentDate.Equals("") &&
                    !sysTimeQueryResponseVO.CurrentTime.Equals(""))
                {
                    // A trade-day change is detected only when a day is already stored and differs
                    // from the server's. For example, stored "A" and received "B" clears the MFF7
                    // commodity table, resets the new-order and new-trade markers, sets every
                    // query flag and reselects the current tab on the UI thread. On the first poll
                    // curTradeDay is empty, so the day is just stored.
                    if (Library.Global.curTradeDay != null && Library.Global.curTradeDay.Length > 0 && !Library.Global.curTradeDay.Equals(sysTimeQueryResponseVO.TradeDay))
                    {
                        MFF7.htCommodity.Clear();
                        TradeClientApp.TradeClientAppBLL.OrderService.IsOrderNew = false;
                        TradeClientApp.TradeClientAppBLL.TradeService.IsTradeNew = false;
                        IsQueryPaging();
                        DelegateFlag = true;
                        QueryOrderInfoFlag = true;
                        QueryTradeInfoFlag = true;
                        QueryHoldingInfoFlag = true;
                        QueryFundsInfoFlag = true;
                        QueryConditionInfoFlag = true;
                        ChangeTabMainSelectedIndex cSelectedIndex = new ChangeTabMainSelectedIndex(tabMain_SelectedIndexChanged);
                        this.HandleCreated();
                        this.Invoke(cSelectedIndex, new object[] { this, null });
                    }
                    // Stored after the comparison so that the next poll compares against this
                    // value.
                    TradeClientApp.Library.Global.curTradeDay = sysTimeQueryResponseVO.TradeDay;
                    data = sysTimeQueryResponseVO.CurrentDate;
                    _time = sysTimeQueryResponseVO.CurrentTime;
                    try
                    {
                        // Date and time are joined with a space and parsed. If parsing fails, the
                        // local clock is used instead.
                        sTime = DateTime.Parse(data + " " + _time);
                    }
                    catch
                    {
                        sTime = DateTime.Now;
                    }
                    TradeClientApp.Library.Global.ServerTime = sTime;
                }
                 
                if (isShowCondition)//如果第一次狂刷新 且有新单则强制刷新
                {
                    if (sysTimeQueryResponseVO.RefreshMark != 0)
                    {
                        StringObjCallback strObjCallback = new StringObjCallback(displayIsHide);
                        this.HandleCreated();
                        this.Invoke(strObjCallback, new object[] { null });
                    }
                }

                // Called on every successful poll. displayBroadcast ignores null or empty lists.
                StringObjCallback strObjCallbk = new StringObjCallback(displayBroadcast);
                this.HandleCreated();
                this.Invoke(strObjCallbk, new object[] { sysTimeQueryResponseVO.BroadcastList });

                // NewTrade == 1 builds one line per trade message. Messages with a commodity ID
                // put it in parentheses after the order number and the first label. If the list is
                // null or empty, tradeInfo stays empty, displayTradeInfo shows nothing, and the
                // refresh flags are left unchanged.
                if (sysTimeQueryResponseVO.NewTrade == 1)
                {
                    string tradeInfo = string.Empty;

                    if (sysTimeQueryResponseVO.TradeMessageList != null && sysTimeQueryResponseVO.TradeMessageList.Count > 0)
                    {
                        //系统
                        string n = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainnForm_TradeMessege1");
                        //成交
                        string nk = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_TradeMessege2");
                        for (int i = 0; i < sysTimeQueryResponseVO.TradeMessageList.Count; i++)
                        {
                            if (sysTimeQueryResponseVO.TradeMessageList[i].CommodityID == "")
                            {
                                tradeInfo += String.Format("{0}{1}{2}{3}\n",
                                                          sysTimeQueryResponseVO.TradeMessageList[i].OrderNO,
                                                          n, nk,
                                                          sysTimeQueryResponseVO.TradeMessageList[i].CommodityID,
                                                          sysTimeQueryResponseVO.TradeMessageList[i].TradeQuatity);
                            }
                            else
                            {
                                tradeInfo += String.Format("{0}{1}({2}){3}{4}\n",
                                                          sysTimeQueryResponseVO.TradeMessageList[i].OrderNO,
                                                          n,
                                                          sysTimeQueryResponseVO.TradeMessageList[i].CommodityID,
                                                          nk,
                                                          sysTimeQueryResponseVO.TradeMessageList[i].TradeQuatity);
                            }
                        }
                        isRefreshTrade = true;
                        refreshFlag = true;
                    }

                    StringObjCallback callback = new StringObjCallback(displayTradeInfo);
                    this.Invoke(callback, new object[] { tradeInfo });
                }                
            }
            else
            {
                // After logging, only the first failure following a normal state changes
                // connectStatus and calls SetStatus. For example, a failure with a message sets it
                // to 1, and a second failure leaves it at 1 with no further UI update. The next
                // success sets it back to 0.
                Library.WriteLog.WriteMsg("主窗体获取服务器系统时间错误：" + sysTimeQueryResponseVO.RetMessage);
                if (connectStatus == 0)
                {
                    // A non-empty RetMessage selects state 1, as the network-error comment says.
                    // An empty one selects state 2 and also notifies updateMyStyleHandler.
                    if (sysTimeQueryResponseVO.RetMessage != null && sysTimeQueryResponseVO.RetMessage.Length > 0)
                    {//与服务器网络连接异常
                        connectStatus = 1;
                    }
                    else
                    {//网关服务没有起动
                        connectStatus = 2;
                        //连接状态改变
                        if (updateMyStyleHandler != null)
                        {
                            updateMyStyleHandler.Invoke(null, null);
                        }
                    }
                    WaitCallback setstatus = new WaitCallback(SetStatus);
                    this.HandleCreated();
                    this.Invoke(setstatus, new object[] { null });
                }
            }

            #endregion
            // Reopens the guard so the next QuerySysTime call can poll again.
            refreshTimeFlag = true;
        }

        /// <summary>
        /// 是否显示查询条件表
        /// </summary>
        /// <param name="obj">判断字符串</param>
        private void displayIsHide(object obj)
        {
            //如果隐藏
            if (MFF9.isHideCondition)
            {
                // While the condition table is hidden, only the refresh flag is set instead of
                // loading now.
                QueryConditionInfoFlag = true;    //置位查询条件刷新标志
            }
            else
            {//如果显示
                // While the table is shown, it is loaded immediately with argument 0.
                MFF9.QueryConditionOrderInfoLoad(0);
            }
        }

        /// <summary>
        /// 显示广播信息
        /// </summary>
        /// <param name="obj">广播列表</param>
        private void displayBroadcast(object obj)
        {
            // The argument must be a List<Broadcast> or null. Any other type makes this cast throw
            // on the UI thread.
            System.Collections.Generic.List<TradeInterface.Zenvovel.DataVO.Broadcast> bcList = (System.Collections.Generic.List<TradeInterface.Zenvovel.DataVO.Broadcast>)obj;
            if (bcList != null && bcList.Count > 0)
            {
                broadcast.broadCastBuffer(bcList);
            }
        }

        /// <summary>
        /// 显示隐藏的委托成交信息
        /// </summary>
        /// <param name="obj">委托成交信息</param>
        private void displayTradeInfo(object obj)
        {
            // An empty string means the poll had no trade messages, so nothing is played or shown.
            string str = (string)obj;
            if (!str.Equals(""))
            {
                //播放声音
                Library.PlayWav.PlayWavResource("ring.wav", 0);
                // SuccessShowDialog chooses between a Notifier popup, which also activates the
                // form, and writing the text into the info area.
                if (Library.IniData.GetInstance().SuccessShowDialog)
                {
                    //信息窗口
                    string title = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_tredeInfoHead");
                    Notifier.Show(title, str, 500, 2000, 500);
                    this.Activate();
                }
                else
                {
                    //写入信息
                    str = str.Replace("\n", "\0");
                    this.FillInfoText(str, Library.Global.RightColor, this.displayInfo);
                }
            }           
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="o">空值</param>
        private void SetStatus(object o)
        {
            //网络故障
            string connectStatus1 = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus1");
            //网络正常
            string connectStatus2 = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus2");
            //重新连接
            string connectStatus3 = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus3");

            // connectStatus selects the display. State 2 shows red with the disconnect text,
            // clears all query flags and disables controls through EnableControls. State 1 shows
            // red with a time-stamped network error, clears the flags and disables only three
            // order buttons. State 0 shows lime, sets the flags and re-enables controls. Any other
            // value changes nothing.
            if (connectStatus == 2)
            {
                //状态栏显示
                status.BackColor = Color.Red;
                status.Text = connectStatus1;

                //消息区域信息
                textBoxInfo.ForeColor = Color.Red;
                string strCannot = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_DisConnectServer");
                textBoxInfo.Text = strCannot;

                //清空定时器
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                QueryConditionInfoFlag = false;

                this.EnableControls(false, connectStatus3);
                return;
            }
            else if (connectStatus == 1)
            {
                //状态栏显示
                status.BackColor = Color.Red;
                status.Text = connectStatus1;

                //消息区域信息
                textBoxInfo.ForeColor = Color.Red;
                string strNetwork = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_NetworkError");
                textBoxInfo.Text = time.Text + " " + strNetwork+connectStatus1;

                //清空定时器
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                QueryConditionInfoFlag = false;

                // In state 1 only the order-entry buttons are disabled, and the other controls
                // keep their state.
                buttonOrder.Enabled = false;
                MFF8.buttonOrder6.Enabled = false;
                buttonAddPre.Enabled = false;
                return;
            }
            else if (connectStatus == 0)
            {
                //状态栏显示
                status.BackColor = System.Drawing.Color.Lime;
                status.Text = connectStatus2;

                //消息区域信息
                textBoxInfo.ForeColor = Color.Lime;
                string strSystem = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_SystemNormal");
                textBoxInfo.Text = time.Text + " " + strSystem;

                //初始化定时器
                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                QueryConditionInfoFlag = true;
                               
                this.EnableControls(true, connectStatus3);
                return;
            }
        }
    }
}
