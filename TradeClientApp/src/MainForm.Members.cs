using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ToolsLibrary.util;
using TradeClientApp.Library;
using TradeClientApp.Library.InterFace;
using TradeClientApp.MyControl;
using TradeClientApp.TradeClientAppBLL;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    /* 主窗体的侧边窗口显示主窗体的信息提示及新消息提醒 */
    using TradeClientApp.Notification;

    /// <summary>
    /// 主窗体：页面、状态字段、窗体控件、构造及IMainformBase成员
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form, IMainformBase
    {
        #region 页面
        /// <summary>
        /// The seven pages are created in LoadPageAll during construction and exist from then on.
        /// MFF2 also receives the condition-order paging marker in QueryDataQty, so LoadPageAll
        /// must run before IsQueryPaging. WithDrawMessage reloads either MFF2 or MFF3, depending on
        /// the selected tab.
        /// </summary>
        public MyControl.MainFormPageF2 MFF2;
        public MyControl.MainFormPageF3 MFF3;
        public MyControl.MainFormPageF4 MFF4;
        public MyControl.MainFormPageF5 MFF5;
        public MyControl.MainFormPageF6 MFF6;
        public MyControl.MainFormPageF7 MFF7;
        public MyControl.MainFormPageF8 MFF8;
        #endregion

        #region 变量
        /// <summary>
        /// Stays true from construction until the last steps of MainForm_Load, where LoadFlag is
        /// set to false.
        /// </summary>
        private bool loadFlag = true;
        /// <summary>
        /// Cleared at the end of MainForm_Load, right after MFF2 loads its orders. It is raised
        /// again by DelegateRefresh, by a trade-day change in refreshTime, by a withdrawal made
        /// from a tab other than index 0, and by SetStatus when the connection returns to state 0.
        /// </summary>
        private bool delegateFlag = true;
        /// <summary>
        /// Like delegateFlag, these query flags start true. SetStatus clears all of them when the
        /// connection fails (states 1 and 2) and raises all of them when it returns to 0.
        /// </summary>
        private bool queryOrderInfoFlag = true;
        private bool queryTradeInfoFlag = true;
        private bool queryHoldingInfoFlag = true;
        private bool queryFundsInfoFlag = true;
        private bool queryCommodityInfoFlag = true;
        private bool preDelegateFlag = true;
        private bool queryConditionFlag = false;//查询条件刷新标志
        /// <summary>
        /// displayIsHide raises this flag when no condition-order window exists or that window is
        /// hidden, so the condition query is postponed instead of run at once. SetStatus and a
        /// trade-day change also set it.
        /// </summary>
        private bool queryConditionInfoFlag = false;//查询条件表刷新标志
        /// <summary>
        /// Set by RefreshData and by refreshTime when a poll reports new trades; DelegateRefresh
        /// clears it whether or not auto refresh is on.
        /// </summary>
        private bool refresh_Flag = false;
        /// <summary>
        /// Passed as the last argument of every FillInfoText call in this part of the form.
        /// </summary>
        private bool display_Info = true;
        /// <summary>
        /// Starts true so the first refreshTime call can run. refreshTime clears it on entry and
        /// sets it again when it ends, so overlapping calls return at once.
        /// </summary>
        private bool refreshTimeFlag = true;
        private bool refreshGNFlag = true;
        /// <summary>
        /// Chosen in the constructor only when the user trades in exactly one market. With several
        /// markets it stays empty there and MainForm_Load fills the market combo instead.
        /// dgHoldingCollect_CellDoubleClick passes it to QueryGNCommodityInfo.
        /// </summary>
        private string market_ID = string.Empty;
        private string query_MarketID = string.Empty;
        private string messageInfomation = string.Empty;
        public List<FirmBreedInfo> firmbreedInfoList = new List<FirmBreedInfo>();
        private DateTime IdleStartTime = new DateTime();
        /// <summary>
        /// Names of the four paged queries, sent comma-separated in one Querydateqty request.
        /// QueryDataQty compares each returned TotalRow.ResponseName with these same literals, so a
        /// name changed here must be changed there too.
        /// </summary>
        private string queryName = "my_order_pagingquery,my_weekorder_pagingquery,tradepagingquery,conditionorder_query";
        /// <summary>
        /// Replaced as a whole on every IsQueryPaging call; QueryDataQty accepts a null or empty
        /// list and then changes no marker.
        /// </summary>
        private List<TotalRow> totalRowList = new List<TotalRow>();
        /// <summary>
        /// Starts as the DataProcess.Instance() object, but the public dataProcess property can
        /// replace it. CloseMainForm calls the static DataProcess.Dispose.
        /// </summary>
        private DataProcess data_Process = DataProcess.Instance();
        /// <summary>
        /// SetSkin puts its grid cell and header styles on the seven grids. While its
        /// groupBoxOrder_Width is still zero, m_splitContainer_SplitterMoved leaves every control
        /// as it is.
        /// </summary>
        internal ControlLayout controlLayout = new ControlLayout();  //控制界面控件布局的类变量
        /// <summary>
        /// Shows the trade-report pop-up in displayTradeInfo when the SuccessShowDialog setting is
        /// on; otherwise the report goes to the status text.
        /// </summary>
        private TaskbarNotifier Notifier = new TaskbarNotifier();

        /// <summary>
        /// These resource strings are read once per form instance by the field initialisers, which
        /// run before the constructor body. DataSelected is the message displayMessageInfo gives to
        /// EnableControls.
        /// </summary>
        private string DataSelected = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        private string MessegeTransfer = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeTransfer");
        private string MessegeConclude = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeConclude");
        private string StrAll = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
        private string StrBuy = Global.M_ResourceManager.GetString("TradeStr_RadioB");
        private string StrSale = Global.M_ResourceManager.GetString("TradeStr_RadioS");
        private string OneTwoInfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_OneTwoInfo");
        //报错
        private string UnlawfulPrice = Global.M_ResourceManager.GetString("TradeStr_MainForm_UnlawfulPrice");
        private string UnlawfulNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_UnlawfulNum");
        private string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");

        /// <summary>
        /// Public. dgHoldingCollect_CellDoubleClick reads it, together with marketID, to fetch the
        /// quote it uses for a quick closing order.
        /// </summary>
        public string currentCommodity = string.Empty;
        private String curCommodityMode = "";
        private double timerLockRefresh = 5000;                         //自动锁定时钟控制时间

        bool ConnectHQ = false;             //默认链接到网关的行情服务器
        private bool isDirectfirm = false;
        private bool isShow_Condition = false;//暂时保存提示条件信息

        //空闲时强制刷新静态模块
        private int IdleOnMoudel = 0;
        /// <summary>
        /// 闲置刷新买卖按钮
        /// </summary>
        private int idleRefreshButton = 0;
        //刷新价格
        private double sPrice = 0.0d;
        private double bPrice = 0.0d;
        /// <summary>
        /// 实时行情刷新计数器(秒)
        /// </summary>
        private int broadcastCount = 0;
        // 记录当前锁住软键盘另一侧的数字
        private int MeInfoNum = 0;
        /// <summary>
        /// 连接状态记数器
        /// </summary>
        private int connectStatus = 0;
        /// <summary>
        /// 商品代码提示列表框
        /// </summary>
        private ListBox lbmain = null;
        private bool buttonClick = false;  //记录委托按钮点击状态
        //最大可下单数量查询次数
        private long querytimes = 10000;
        private int timerLockCount = 0;

        /// <summary>
        /// Filled in MainForm_Load from Global.CommCodeXml, and dsCommodity holds the DataSet read
        /// from it. The transaction pair below is loaded the same way from Global.TrancCodeXml,
        /// before the combos are loaded.
        /// </summary>
        private XmlDataSet xmlCommodity = null;
        private DataSet ds_Commodity = null;
        private XmlDataSet xmlTransactions = null;
        private DataSet ds_Transactions = null;

        #region 监控锁定
        /// <summary>
        /// CloseMainForm calls Stop on it only when it is not null.
        /// </summary>
        private LocalHook hook = null;
        #endregion

        #region 子窗口
        /// <summary>
        /// Created on the first picSoftKey_Click and reused afterwards; later clicks only show or
        /// hide it.
        /// </summary>
        private SoftKeyboard.SoftKey softKeyBoard = null; //软键盘
        /// <summary>
        /// Created near the end of MainForm_Load. Until then displayBroadcast ignores incoming
        /// lists, and CloseMainForm disposes it only when it exists.
        /// </summary>
        private Broadcast broadcast = null;
        /// <summary>
        /// CloseMainForm disposes and closes each of these order windows when the field is not
        /// null.
        /// </summary>
        private BillOrder billOrder = null;
        private FormOrder formOrder = null;
        private CrazyOrder crazyOrder = null;
        private ConditionOrder conditionOrder = null;
        #endregion

        #region 事件
        /// <summary>
        /// Backing delegate of UpdateStyleEvent. UpdateStyle invokes it with a null EventArgs, so
        /// handlers must not read the second argument.
        /// </summary>
        private EventHandler updateStyleHandler = null;
        /// <summary>
        /// 事件 mainFormLoad, MinLineEvent, KLineEvent, LockFormEvent, CloseFormEvent,
        /// ChangeServerEvent, FloatFormEvent 的委托
        /// </summary>
        private static EventHandler au = null;
        private CommodityInfoEventHander av = null;
        private CommodityInfoEventHander aw = null;
        private EventHandler ax = null;
        private EventHandler ay = null;
        private EventHandler az = null;
        private EventHandler ba = null;
        #endregion

        #region 代理变量
        /// <summary>
        /// Each delegate type matches one UI-thread method, so that code running off the form's
        /// thread can pass it to Control.Invoke with a single argument array. StringObjCallback
        /// carries an object and serves displayIsHide, displayBroadcast and displayTradeInfo.
        /// </summary>
        private delegate void StringObjCallback(object _commodityItem);
        private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);
        private delegate void Order_CommdityInfoCallback(CommodityInfo commodityInfo);
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);
        private delegate void ResponseVOCallback(ResponseVO resultMessage);
        private delegate void PreOrder_CommdityInfoCallback(CommodityInfo commodityInfo);

        PreOrder_CommdityInfoCallback preorder_commodityInfo;
        Order_CommdityInfoCallback butOrderComm;
        CommdityInfoCallback commdityInfo;
        NumericQtyInfoCallback numericQtyInfo;
        //给驻留GN品种Label赋值
        private StringObjCallback fillGNText;
        #endregion
        #endregion

        #region 属性 (IMainformBase)
        /// <summary>
        /// The IMainformBase properties read and write the private fields directly and have no side
        /// effects, so setting one only records a value that other code checks later.
        /// </summary>
        public bool LoadFlag
        {
            get { return loadFlag; }
            set { loadFlag = value; }
        }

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

        public bool QueryConditionFlag
        {
            get { return queryConditionFlag; }
            set { queryConditionFlag = value; }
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

        public bool QueryConditionInfoFlag
        {
            get { return queryConditionInfoFlag; }
            set { queryConditionInfoFlag = value; }
        }

        public bool PreDelegateFlag
        {
            set { preDelegateFlag = value; }
            get { return preDelegateFlag; }
        }

        public bool refreshFlag
        {
            set { refresh_Flag = value; }
            get { return refresh_Flag; }
        }

        public bool displayInfo
        {
            get { return display_Info; }
            set { display_Info = value; }
        }

        public bool isShowCondition
        {
            get { return isShow_Condition; }
            set { isShow_Condition = value; }
        }

        public int IdleRefreshButton
        {
            get { return idleRefreshButton; }
            set { idleRefreshButton = value; }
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
        /// Because this property is settable, the DataProcess.Instance() value given to the field
        /// is only the starting object; all calls here go through this property.
        /// </summary>
        public DataProcess dataProcess
        {
            get { return data_Process; }
            set { data_Process = value; }
        }

        public XmlDataSet XmlCommodity
        {
            get { return xmlCommodity; }
            set { xmlCommodity = value; }
        }

        public DataSet dsCommodity
        {
            get { return ds_Commodity; }
            set { ds_Commodity = value; }
        }

        public XmlDataSet XmlTransactions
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
        /// Explicit add and remove accessors collect subscribers on updateStyleHandler, which
        /// UpdateStyle raises.
        /// </summary>
        public event EventHandler UpdateStyleEvent
        {
            add { updateStyleHandler += value; }
            remove { updateStyleHandler -= value; }
        }
        #endregion

        /// <summary>
        /// The order of the steps matters: pages before grid hooks, the commodity query before
        /// anything that depends on it, and MaxCount before the paging check.
        /// </summary>
        public MainForm()
        {
            // InitializeComponent must run first, because LoadPageAll adds the pages to the
            // designer-created TabPageF2 to TabPageF8 and reads their grids.
            InitializeComponent();

            // The suggestion list box is created and given its click and key handlers here and
            // starts hidden. This constructor does not put it into any container.
            lbmain = new ListBox();
            Global.GetArrItems();

            #region 页面加载
            // The grids exist only after LoadPageAll has created the pages, so KeepColumns can be
            // hooked only after it.
            this.LoadPageAll();
            foreach (DataGridView dg in new DataGridView[] { MFF2.dgUnTrade, MFF2.dgTradeOrder, MFF3.dgAllOrder, MFF4.dgTrade, MFF5.dgHoldingCollect, MFF5.dgHoldingDetail, MFF8.dgPreDelegate })
            {
                // These are the same seven grids that SetSkin later gives the shared cell and
                // header styles.
                ControlLayout.KeepColumns(dg);
            }
            #endregion

            lbmain.Click += new EventHandler(lbmain_click);
            lbmain.KeyDown += new KeyEventHandler(lbmain_keydown);
            lbmain.Visible = false;
            Global.isShowOrder = true;

            //智能选品种
            int flg = dataProcess.GetCommodity();
            // GetCommodity returns 0 on success; any other code means the commodity query failed.
            if (flg != 0)
            {
                // When the commodity query returns a non-zero code, the error box is shown, the
                // form is closed, and the return skips all later start-up queries.
                string errTitle = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
                string errContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_SystemErrorContent");
                MessageBox.Show(errContent, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            dataProcess.GetFirmInfoList();
            //查询交易商交易的市场
            MarketQueryRequestVO mkVO = new MarketQueryRequestVO();
            // The market query is made for the logged-in user, and its table is kept globally in
            // Global.MarketHT.
            mkVO.UserID = Global.UserID;
            Global.MarketHT = dataProcess.QueryMarketInfo(mkVO);
            // A market is chosen automatically only when exactly one is returned. With a null
            // table, no markets or several markets, marketID stays empty, and MainForm_Load loads
            // the market combo when there is more than one.
            if (Global.MarketHT != null && Global.MarketHT.Count == 1)
            {
                foreach (DictionaryEntry mDE in Global.MarketHT)
                {
                    MarkeInfo mInfo = (MarkeInfo)mDE.Value;
                    if (mInfo != null)
                    {
                        //选中市场
                        this.marketID = mInfo.MarketID;
                    }
                }
            }
            // Global.ServerTime starts from the local clock; each successful refreshTime poll
            // later replaces it with the server's date and time.
            Global.ServerTime = System.DateTime.Now;

            // 查询FirmBreed信息
            this.firmbreedInfoList = dataProcess.QueryFirmbreed();

            //委托表格设置每次返回最大记录数及分页行数
            Global.MaxCount = Tools.StrToInt((string)Global.HTConfig["MaxCount"], 1000);
            Global.PagNum = Tools.StrToInt((string)Global.HTConfig["PageNum"], 300);
            // This must follow the MaxCount line above, because QueryDataQty compares every total
            // with Global.MaxCount.
            IsQueryPaging();

            // WriteNewXml receives the shared file name and the per-user name UserID +
            // PreDelegateXml. MainForm_Load later opens that per-user name into MainFormPageF8.
            XmlDataSet PreDelegate_XMLDS = new XmlDataSet(Global.PreDelegateXml);
            PreDelegate_XMLDS.WriteNewXml(Global.PreDelegateXml, Global.UserID + Global.PreDelegateXml);
        }

        /// <summary>
        /// Puts a page on its tab. Mono runs a shown control's Load inside the creation of its handle, before it
        /// records the handle's thread, so the workers that Load starts would Invoke on themselves: the page gets
        /// its handle while hidden, and its Load runs when its tab is first shown.
        /// </summary>
        private static void AddPage(TabPage tab, UserControl page)
        {
            // Made invisible first, so that creating the handle below does not happen as a shown
            // control.
            page.Visible = false;
            // Reading Handle forces the page's handle to be created now, on this thread, before
            // the page has a parent.
            IntPtr handle = page.Handle;
            // The page already has its handle when it is added, so adding it to the tab does not
            // create the handle in the shown state.
            tab.Controls.Add(page);
            page.Visible = true;
        }

        /// <summary>
        /// Each page receives this form in its constructor, is placed on its own tab through
        /// AddPage, and is then docked to fill that tab.
        /// </summary>
        private void LoadPageAll()
        {
            #region F2
            this.MFF2 = new MyControl.MainFormPageF2(this);
            AddPage(TabPageF2, MFF2);
            MFF2.Location = new Point(0, 0);
            MFF2.Dock = DockStyle.Fill;
            #endregion
            #region F3
            this.MFF3 = new MyControl.MainFormPageF3(this);
            AddPage(TabPageF3, MFF3);
            MFF3.Location = new Point(0, 0);
            MFF3.Dock = DockStyle.Fill;
            #endregion
            #region F4
            this.MFF4 = new MyControl.MainFormPageF4(this);
            AddPage(TabPageF4, MFF4);
            MFF4.Location = new Point(0, 0);
            MFF4.Dock = DockStyle.Fill;
            #endregion
            #region F5
            this.MFF5 = new MyControl.MainFormPageF5(this);
            AddPage(TabPageF5, MFF5);
            MFF5.Location = new Point(0, 0);
            // Only the F5 holding grids get double-click handlers; both handlers pre-fill the
            // order panel from the clicked holding row.
            MFF5.dgHoldingCollect.CellDoubleClick += new DataGridViewCellEventHandler(dgHoldingCollect_CellDoubleClick);
            MFF5.dgHoldingDetail.CellDoubleClick += new DataGridViewCellEventHandler(dgHoldingDetail_CellDoubleClick);
            MFF5.Dock = DockStyle.Fill;
            #endregion
            #region F6
            this.MFF6 = new MyControl.MainFormPageF6(this);
            AddPage(TabPageF6, MFF6);
            MFF6.Location = new Point(0, 0);
            MFF6.Dock = DockStyle.Fill;
            #endregion
            #region F7
            this.MFF7 = new MyControl.MainFormPageF7(this);
            AddPage(TabPageF7, MFF7);
            MFF7.Location = new Point(0, 0);
            MFF7.Dock = DockStyle.Fill;
            #endregion
            #region F8
            this.MFF8 = new MyControl.MainFormPageF8(this);
            AddPage(TabPageF8, MFF8);
            MFF8.Location = new Point(0, 0);
            MFF8.Dock = DockStyle.Fill;
            #endregion
        }

        /// <summary>
        /// 查询高级交易是否需要换页
        /// </summary>
        private void IsQueryPaging()
        {
            // 初始化查询对象
            QuerydateqtyRequestVO qPagVO = new QuerydateqtyRequestVO();
            qPagVO.UserID = Global.UserID;
            qPagVO.QueryName = this.queryName;
            // The returned totals replace totalRowList, and QueryDataQty then sets the paging
            // markers from them. This code only ever sets the markers to true; refreshTime clears
            // the order and trade markers before it calls this method again on a new trading day.
            this.totalRowList = dataProcess.Querydateqty(qPagVO);
            QueryDataQty();
        }

        /// <summary>
        /// 获取后台高级交易查询的总笔数
        /// </summary>
        private void QueryDataQty()
        {
            // Example: with MaxCount 1000, a my_order_pagingquery total of 1500 sets
            // OrderService.IsOrderNew, while a total of exactly 1000 does not, because the test is
            // strictly greater than.
            if (this.totalRowList != null && this.totalRowList.Count > 0)
            {
                for (int i = 0; i < this.totalRowList.Count; i++)
                {
                    TotalRow tr = this.totalRowList[i];
                    // The regular and the weekly order queries share one marker, so either one
                    // alone can set it.
                    if (tr.ResponseName == "my_order_pagingquery" || tr.ResponseName == "my_weekorder_pagingquery")
                    {
                        if (tr.TotalNum > Global.MaxCount)
                        {
                            OrderService.IsOrderNew = true;
                        }
                    }
                    else if (tr.ResponseName == "tradepagingquery")
                    {
                        if (tr.TotalNum > Global.MaxCount)
                        {
                            TradeService.IsTradeNew = true;
                        }
                    }
                    else if (tr.ResponseName == "conditionorder_query")
                    {
                        if (tr.TotalNum > Global.MaxCount)
                        {
                            // The condition-order marker is a field of the F2 page, so MFF2 must
                            // already exist when this runs.
                            this.MFF2.isConditionOrder = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the constructor has finished its queries; it uses Global.MarketHT, firm data
        /// and the per-user pre-order file that the constructor prepared.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //页面加载时引用当前页码为1
            OrderService.TradeCurrentPagNum = 1;
            // Both page counters are reset to 1 on every load, so paged queries start again from
            // the first page.
            SelectOrder.AllOrderCurrentPagNum = 1;

            //初始化字符串内容（条件单按钮随配置 IsEnableCon 显示）
            this.isShowCondition = Tools.StrToBool((string)Global.HTConfig["IsEnableCon"], false);
            // isShowCondition is set from the config before the text setup runs, so that setup and
            // later refreshTime polls see the configured value.
            this.SetControlText();

            this.InitControlLayout();

            //设定界面显示
            this.SetFormSize();

            //初始化皮肤设置
            this.SetSkin();

            // 读取商品代码列表
            XmlCommodity = new XmlDataSet(Global.CommCodeXml);
            // The commodity and transaction XML files are read into DataSets before
            // ComboMarKetLoad, ComboCommodityLoad and ComboTrancLoad run below.
            dsCommodity = XmlCommodity.GetDataSetByXml();

            XmlTransactions = new XmlDataSet(Global.TrancCodeXml);
            dsTransactions = XmlTransactions.GetDataSetByXml();

            // The market combo is filled only when there is more than one market. With exactly
            // one, the constructor has already set marketID.
            if (Global.MarketHT.Count > 1)
            {
                //加载市场
                this.ComboMarKetLoad();
            }

            // 加载商品代码列表
            this.ComboCommodityLoad();
            //设置报价界面上委托RadioButton的Enable
            if (dataProcess.ht_TradeMode.Count != 0)
            {
                // The radio buttons are adjusted only when the trade-mode table has an entry for
                // the selected commodity whose text is not "0". A missing entry or "0" leaves them
                // as they are.
                if ((dataProcess.ht_TradeMode[this.comboCommodity.Text] != null) && (dataProcess.ht_TradeMode[this.comboCommodity.Text].ToString() != "0"))
                {
                    setRadioEnable(this.comboCommodity.Text.ToString());
                }
            }

            this.ComBSLoad();
            // 加载交易代码列表
            this.ComboTrancLoad();

            // MFF2 loads its orders once here, and DelegateFlag is cleared straight afterwards;
            // the code paths listed at the field raise it again later.
            this.MFF2.DelegateLoad();

            DelegateFlag = false;

            // 启动锁定服务，开启锁定线程
            StartLock();

            //加载结束
            this.LoadFlag = false;

            //预委托信息
            MainFormPageF8.XmlPreDelegate = new XmlDataSet(Global.UserID + Global.PreDelegateXml);
            MainFormPageF8.dsPreDelegate = MainFormPageF8.XmlPreDelegate.GetDataSetByXml();

            //加载交易窗口广播
            this.broadcast = new Broadcast();

            // Subscribers to mainFormLoad are notified only after the form and its data are fully
            // set up.
            if (au != null)
            {
                au(this, e);
            }
        }

        /// <summary>
        /// 根据界面类型设置界面控件的显示样式
        /// </summary>
        private void SetSkin()
        {
            // Transparent backgrounds let the parent's background show through the order, side,
            // open/close and close-mode boxes and the labels inside them.
            groupBoxOrder.BackColor = Color.Transparent;
            groupBoxB_S.BackColor = Color.Transparent;
            groupBoxO_L.BackColor = Color.Transparent;
            gbCloseMode.BackColor = Color.Transparent;

            rbCloseT.BackColor = Color.Transparent;
            rbCloseH.BackColor = Color.Transparent;

            foreach (Control c in groupBoxOrder.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }

            groupBoxGNCommodit.BackColor = Color.Transparent;
            foreach (Control c in groupBoxGNCommodit.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }
            // Only the Normal draw mode is switched, so a mode that is already owner-drawn stays
            // as it is. Owner drawing makes the tab control raise DrawItem, where tabMain_DrawItem
            // paints the headers through DrawTab.
            if (this.tabMain.DrawMode == TabDrawMode.Normal)
            {
                this.tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            }

            for (int i = 0; i < tabMain.TabCount; i++)
            {
                // The page's back colour is set inside the control loop, so a page with no
                // controls keeps its colour. Only GroupBoxes placed directly on a page turn
                // Gainsboro.
                foreach (Control c in tabMain.TabPages[i].Controls)
                {
                    tabMain.TabPages[i].BackColor = Color.Transparent;
                    if (c is GroupBox)
                    {
                        c.BackColor = Color.Gainsboro;
                    }
                }
            }

            // All seven grids get the explicit colours and font from controlLayout, which
            // ControlLayout keeps so that Mono paints their text.
            MFF2.dgUnTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF2.dgTradeOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF3.dgAllOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF4.dgTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF5.dgHoldingCollect.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF5.dgHoldingDetail.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF8.dgPreDelegate.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            // Mono paints no text in a row lower than the font's line: 9-point 宋体 needs 18 pixels there (F2 has 16).
            MFF2.dgUnTrade.RowTemplate.Height = 18;
            MFF2.dgTradeOrder.RowTemplate.Height = 18;

            MFF2.dgUnTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF2.dgTradeOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF3.dgAllOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF4.dgTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF5.dgHoldingCollect.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF5.dgHoldingDetail.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF8.dgPreDelegate.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            // The grid backgrounds use the same Gainsboro as the GroupBoxes on the tab pages
            // above.
            MFF2.dgUnTrade.BackgroundColor = Color.Gainsboro;
            MFF2.dgTradeOrder.BackgroundColor = Color.Gainsboro;
            MFF3.dgAllOrder.BackgroundColor = Color.Gainsboro;
            MFF4.dgTrade.BackgroundColor = Color.Gainsboro;
            MFF5.dgHoldingCollect.BackgroundColor = Color.Gainsboro;
            MFF5.dgHoldingDetail.BackgroundColor = Color.Gainsboro;
            MFF8.dgPreDelegate.BackgroundColor = Color.Gainsboro;
        }

        #region 退出
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出
            string caption = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessageFormTitle");  //消息窗口标题
            string content = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessageFormContent"); //确认退出
            // The last argument 0 is MessageType.Q, the question form with OK and Cancel.
            MessageForm messageForm = new MessageForm(caption, content, 0);
            messageForm.Owner = this;
            messageForm.ShowDialog();
            messageForm.Dispose();

            // Any answer but confirmation cancels the close. FormClosed, and with it
            // CloseMainForm, therefore runs only after the user has agreed.
            if (!messageForm.isOK)
            {
                e.Cancel = true;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CloseMainForm();
        }

        /// <summary>
        /// Releases the broadcast window, the order windows this form opened, any open
        /// funds-transfer window and its HtForm entry, the shared data process, and the hook.
        /// </summary>
        public void CloseMainForm()
        {
            // Public, so it can be called from other code as well as from MainForm_FormClosed.
            // Each child window is disposed and closed only when its field is not null.
            this.Dispose();

            if (this.broadcast != null)
            {
                this.broadcast.Dispose();
                this.broadcast.Close();
            }

            // The funds-transfer window belongs to MFF6; its "fundsTransfer" entry in
            // Global.HtForm is removed together with it.
            if (this.MFF6.fundsTransfer != null)
            {
                this.MFF6.fundsTransfer.Dispose();
                this.MFF6.fundsTransfer.Close();
                Global.HtForm.Remove("fundsTransfer");
            }

            if (this.formOrder != null)
            {
                this.formOrder.Dispose();
                this.formOrder.Close();
            }

            if (this.crazyOrder != null)
            {
                this.crazyOrder.Dispose();
                this.crazyOrder.Close();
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
            }

            // Called through the type, not through the dataProcess property of this form.
            DataProcess.Dispose();
            //开启热键
            if (hook != null)
            {
                hook.Stop();
            }
        }
        #endregion

        #region IMainformBase 方法
        /// <summary>
        /// 信息提示可见时恢复控件
        /// </summary>
        public void displayMessageInfo()
        {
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
            if (updateStyleHandler != null)
            {
                // Passes null as the EventArgs; every UpdateStyleEvent subscriber receives this
                // form as sender.
                updateStyleHandler.Invoke(this, null);
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="_withDrawOrderRequestVO">撤单请求</param>
        public void WithDrawOrder(object _withDrawOrderRequestVO)
        {
            // The parameter is an object so that the method fits a one-object callback such as
            // WaitCallback. An argument of another type throws InvalidCastException here, before
            // any request is sent.
            WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)_withDrawOrderRequestVO;
            // The withdrawal request is sent on the calling thread; only the display of its result
            // moves to the form's thread.
            ResponseVO responseVO = dataProcess.WithDrawOrder(withDrawOrderRequestVO);
            this.HandleCreated();
            ResponseVOCallback callback = new ResponseVOCallback(WithDrawMessage);
            // Invoke blocks until WithDrawMessage has finished on the form's thread, so this
            // method returns only after the result is shown.
            this.Invoke(callback, new object[] { responseVO });
        }

        /// <summary>
        /// 显示撤单结果
        /// </summary>
        /// <param name="responseVO">撤单应答</param>
        private void WithDrawMessage(ResponseVO responseVO)
        {
            // On tab index 0, MFF2 reloads now and the order-info query is flagged for later. On
            // any other tab, MFF3 reloads now and DelegateFlag is raised for the F2 list.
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
            // RetCode 0 shows the localized success text in the right colour; any other code shows
            // the server's RetMessage in the error colour.
            if (responseVO.RetCode == 0)
            {
                message = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSuccess");
                this.FillInfoText(message, Global.RightColor, this.displayInfo);
            }
            else
            {
                this.FillInfoText(responseVO.RetMessage, Global.ErrorColor, this.displayInfo);
            }
            string submitted = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSubmited");
            // The controls are re-enabled with the submitted message whether the withdrawal
            // succeeded or failed.
            this.EnableControls(true, submitted);
        }
        #endregion

        #region 定时刷新
        /// <summary>
        /// 请求在下一次计时时刷新委托、成交、持仓与资金（同本窗口下单成功后）
        /// </summary>
        internal void RefreshData()
        {
            refreshFlag = true;
        }

        /// <summary>
        /// 自动刷新时重新查询
        /// </summary>
        internal void DelegateRefresh()
        {
            // With AutoRefresh off nothing is reloaded, but refreshFlag is still cleared below, so
            // the pending request is dropped instead of kept.
            if (IniData.GetInstance().AutoRefresh)
            {
                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                // The tab-change handler is called directly with a null EventArgs, so it must not
                // read its second argument.
                tabMain_SelectedIndexChanged(this, null);
            }
            refreshFlag = false;
        }

        /// <summary>
        /// 自动刷新时间方法：服务器时间、连接状态、广播与成交回报
        /// </summary>
        /// <param name="obj">线程池格式</param>
        private void refreshTime(object obj)
        {
            // refreshTimeFlag works as a simple re-entrancy guard: while one poll is running,
            // later polls return at once.
            if (!refreshTimeFlag)
            {
                return;
            }
            refreshTimeFlag = false;

            #region 获取服务器系统时间
            DateTime sTime;

            SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
            sysTimeQueryRequestVO.UserID = Global.UserID;
            // The one server-time response also carries the trade day, the refresh mark, the
            // broadcasts and the new-trade reports that are handled below.
            SysTimeQueryResponseVO sysTimeQueryResponseVO = Global.TradeLibrary.GetSysTime(sysTimeQueryRequestVO);

            if (sysTimeQueryResponseVO.RetCode == 0)
            {
                // The status is repainted only when it changes back to 0 from a failure state; in
                // a steady normal state there is no Invoke.
                if (connectStatus != 0)
                {
                    connectStatus = 0;
                    WaitCallback setstatus = new WaitCallback(SetStatus);
                    this.HandleCreated();
                    this.Invoke(setstatus, new object[] { null });
                }

                if (!sysTimeQueryResponseVO.CurrentDate.Equals("") &&
                    !sysTimeQueryResponseVO.CurrentTime.Equals(""))
                {
                    // A trade-day change is only detected once a previous trade day is known.
                    if (Global.curTradeDay != null && Global.curTradeDay.Length > 0 && !Global.curTradeDay.Equals(sysTimeQueryResponseVO.TradeDay))
                    {
                        // On a new trading day the cached commodity table and the new-order and
                        // new-trade markers are reset, and every view reloads when next shown.
                        MFF7.htCommodity.Clear();
                        OrderService.IsOrderNew = false;
                        TradeService.IsTradeNew = false;
                        // Called here, before the UI is touched, so the new day's totals set the
                        // paging markers again after the markers were cleared above.
                        IsQueryPaging();
                        DelegateFlag = true;
                        QueryOrderInfoFlag = true;
                        QueryTradeInfoFlag = true;
                        QueryHoldingInfoFlag = true;
                        QueryFundsInfoFlag = true;
                        QueryConditionInfoFlag = true;
                        // The tab handler is Invoked on the form's thread with a null EventArgs,
                        // so the raised flags are handled the same way as after a real tab change.
                        EventHandler cSelectedIndex = new EventHandler(tabMain_SelectedIndexChanged);
                        this.HandleCreated();
                        this.Invoke(cSelectedIndex, new object[] { this, null });
                    }
                    // The trade day is stored after the comparison, so the first successful poll
                    // only records the day and never triggers the reset above.
                    Global.curTradeDay = sysTimeQueryResponseVO.TradeDay;
                    // If the server's date and time strings do not parse together, the local clock
                    // is used for Global.ServerTime.
                    try
                    {
                        sTime = DateTime.Parse(sysTimeQueryResponseVO.CurrentDate + " " + sysTimeQueryResponseVO.CurrentTime);
                    }
                    catch
                    {
                        sTime = DateTime.Now;
                    }
                    Global.ServerTime = sTime;
                }

                // The condition orders are reconsidered only while they are shown and the server
                // reports a non-zero RefreshMark.
                if (isShowCondition && sysTimeQueryResponseVO.RefreshMark != 0)
                {
                    StringObjCallback strObjCallback = new StringObjCallback(displayIsHide);
                    this.HandleCreated();
                    this.Invoke(strObjCallback, new object[] { null });
                }

                // The broadcast list is passed to the form's thread on every successful poll, even
                // when it is empty or null; displayBroadcast ignores those cases.
                StringObjCallback strObjCallbk = new StringObjCallback(displayBroadcast);
                this.HandleCreated();
                this.Invoke(strObjCallbk, new object[] { sysTimeQueryResponseVO.BroadcastList });

                // NewTrade 1 reports new fills. Each entry of TradeMessageList becomes one line of
                // the report text, and a non-empty list also raises refreshFlag.
                if (sysTimeQueryResponseVO.NewTrade == 1)
                {
                    string tradeInfo = string.Empty;
                    if (sysTimeQueryResponseVO.TradeMessageList != null && sysTimeQueryResponseVO.TradeMessageList.Count > 0)
                    {
                        //系统
                        string n = Global.M_ResourceManager.GetString("TradeStr_MainnForm_TradeMessege1");
                        //成交
                        string nk = Global.M_ResourceManager.GetString("TradeStr_MainForm_TradeMessege2");
                        for (int i = 0; i < sysTimeQueryResponseVO.TradeMessageList.Count; i++)
                        {
                            // Example: order 123 with quantity 5 and no commodity gives 123, the
                            // two resource words and 5 with a newline. With commodity AU the line
                            // becomes 123, the first word, (AU), the second word, 5.
                            if (sysTimeQueryResponseVO.TradeMessageList[i].CommodityID == "")
                            {
                                tradeInfo += String.Format("{0}{1}{2}{3}\n",
                                                          sysTimeQueryResponseVO.TradeMessageList[i].OrderNO,
                                                          n, nk,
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
                        // A new trade asks for the views to be refreshed.
                        refreshFlag = true;
                    }

                    // displayTradeInfo is Invoked whenever NewTrade is 1, even with an empty or
                    // null list; in that case it receives an empty string and shows nothing.
                    StringObjCallback callback = new StringObjCallback(displayTradeInfo);
                    this.HandleCreated();
                    this.Invoke(callback, new object[] { tradeInfo });
                }
            }
            else
            {
                // On failure, connectStatus is only changed from the normal state 0.
                WriteLog.WriteMsg("主窗体获取服务器系统时间错误：" + sysTimeQueryResponseVO.RetMessage);
                if (connectStatus == 0)
                {
                    // A non-empty RetMessage is treated as a network fault (1). An empty one means
                    // the gateway service is not running (2).
                    if (sysTimeQueryResponseVO.RetMessage != null && sysTimeQueryResponseVO.RetMessage.Length > 0)
                    {//与服务器网络连接异常
                        connectStatus = 1;
                    }
                    else
                    {//网关服务没有起动
                        connectStatus = 2;
                    }
                    // SetStatus runs only on the change out of state 0, so a lasting outage writes
                    // the log on every poll but repaints the status once.
                    WaitCallback setstatus = new WaitCallback(SetStatus);
                    this.HandleCreated();
                    this.Invoke(setstatus, new object[] { null });
                }
            }
            #endregion
            // Reopening the guard at the end lets the next poll run.
            refreshTimeFlag = true;
        }

        /// <summary>
        /// 条件单窗口隐藏时只置刷新标志，显示时立即重查
        /// </summary>
        /// <param name="obj">判断字符串</param>
        private void displayIsHide(object obj)
        {
            if (conditionOrder == null || conditionOrder.isHideCondition)
            {
                QueryConditionInfoFlag = true;    //置位查询条件刷新标志
            }
            else
            {
                conditionOrder.QueryConditionOrderInfoLoad(0);
            }
        }

        /// <summary>
        /// 显示广播信息
        /// </summary>
        /// <param name="obj">广播列表</param>
        private void displayBroadcast(object obj)
        {
            // The cast must match the type of BroadcastList from the poll. This is the DataVO
            // Broadcast, not the Broadcast window type of the broadcast field, so the full name is
            // needed.
            List<TradeInterface.Zenvovel.DataVO.Broadcast> bcList = (List<TradeInterface.Zenvovel.DataVO.Broadcast>)obj;
            // The broadcast window is created in MainForm_Load; a list that arrives before that
            // is left for the next poll.
            if (bcList != null && bcList.Count > 0 && broadcast != null)
            {
                broadcast.broadCastBuffer(bcList);
            }
        }

        /// <summary>
        /// 显示成交回报
        /// </summary>
        /// <param name="obj">委托成交信息</param>
        private void displayTradeInfo(object obj)
        {
            // refreshTime always passes the report text built from TradeMessageList here.
            string str = (string)obj;
            // An empty string means there is nothing to announce.
            if (!str.Equals(""))
            {
                if (IniData.GetInstance().SuccessShowDialog)
                {
                    //信息窗口
                    string title = Global.M_ResourceManager.GetString("TradeStr_MainForm_tredeInfoHead");
                    Notifier.Show(title, str, 500, 2000, 500);
                    this.Activate();
                }
                else
                {
                    //写入信息
                    str = str.Replace("\n", "\0");
                    // The newlines were turned into NUL characters just above, so the multi-line
                    // report reaches the status text as one string.
                    this.FillInfoText(str, Global.RightColor, this.displayInfo);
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
            string connectStatus1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus1");
            //网络正常
            string connectStatus2 = Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus2");
            //重新连接
            string connectStatus3 = Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus3");

            // Codes: 2 = gateway not running, which disables all controls; 1 = network error,
            // which disables only the order entry points; 0 = normal, which re-enables controls
            // and raises all query flags.
            if (connectStatus == 2)
            {
                // States 1 and 2 show the same red text and clear the same query flags; they
                // differ only in which controls are disabled.
                status.BackColor = Color.Red;
                status.Text = connectStatus1;

                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                QueryConditionInfoFlag = false;

                this.EnableControls(false, connectStatus3);
            }
            else if (connectStatus == 1)
            {
                status.BackColor = Color.Red;
                status.Text = connectStatus1;

                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                QueryConditionInfoFlag = false;

                // The order entry points are turned off until status_DoubleClick logs on again
                // and turns the same set back on.
                buttonOrder.Enabled = false;
                MFF8.buttonOrder6.Enabled = false;
                buttonAddPre.Enabled = false;
                toolStripButtonOrder.Enabled = false;
                toolStripButtonCO.Enabled = false;
                toolStripButtonBill.Enabled = false;
                toolStripButtonCon.Enabled = false;
            }
            else if (connectStatus == 0)
            {
                // Back in state 0, every query flag is raised at once, and EnableControls is
                // called with the reconnect text.
                status.BackColor = System.Drawing.Color.Lime;
                status.Text = connectStatus2;

                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                QueryConditionInfoFlag = true;

                this.EnableControls(true, connectStatus3);
            }
        }
        #endregion

        #region 界面事件
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // The lock panel and the message label are centred when they are shown (LockSet,
            // SetControlText); a resize moves nothing.
        }

        private void panelOrderHQ_SizeChanged(object sender, EventArgs e)
        {
            // The order and quote boxes keep their own layout (m_splitContainer_SplitterMoved).
        }

        private void tabMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Every tab is repainted on each DrawItem event, whatever index the event names.
            for (int i = 0; i < tabMain.TabCount; i++)
            {
                DrawTab(e.Graphics, tabMain.TabPages[i], i);
            }
        }

        /// <summary>
        /// Draws one tab header as a polygon with 3 px corner cuts, filled with the skin image.
        /// </summary>
        public void DrawTab(Graphics g, TabPage tabPage, int nIndex)
        {
            // recBounds supplies the corner points of the polygon; tabTextArea is the same
            // rectangle as floats, used to centre the text.
            Rectangle recBounds = this.tabMain.GetTabRect(nIndex);
            RectangleF tabTextArea = (RectangleF)this.tabMain.GetTabRect(nIndex);
            bool bSelected = (this.tabMain.SelectedIndex == nIndex);
            Point[] pt = new Point[7];
            // Example with Top alignment and bounds Left 10, Top 0, Right 80, Bottom 20: the
            // points run (10,20), (10,3), (13,0), (77,0), (80,3), (80,20) and back to (10,20),
            // which cuts 3 px off both upper corners.
            if (this.tabMain.Alignment == TabAlignment.Top)
            {
                pt[0] = new Point(recBounds.Left, recBounds.Bottom);
                pt[1] = new Point(recBounds.Left, recBounds.Top + 3);
                pt[2] = new Point(recBounds.Left + 3, recBounds.Top);
                pt[3] = new Point(recBounds.Right - 3, recBounds.Top);
                pt[4] = new Point(recBounds.Right, recBounds.Top + 3);
                pt[5] = new Point(recBounds.Right, recBounds.Bottom);
                pt[6] = new Point(recBounds.Left, recBounds.Bottom);
            }
            else
            {
                // Every alignment other than Top, including Left and Right, uses this shape, which
                // cuts the two lower corners.
                pt[0] = new Point(recBounds.Left, recBounds.Top);
                pt[1] = new Point(recBounds.Right, recBounds.Top);
                pt[2] = new Point(recBounds.Right, recBounds.Bottom - 3);
                pt[3] = new Point(recBounds.Right - 3, recBounds.Bottom);
                pt[4] = new Point(recBounds.Left + 3, recBounds.Bottom);
                pt[5] = new Point(recBounds.Left, recBounds.Bottom - 3);
                pt[6] = new Point(recBounds.Left, recBounds.Top);
            }
            // Without a skin image the header is filled with the plain control colour.
            Brush br = ControlLayout.SkinImage != null ? (Brush)new TextureBrush(ControlLayout.SkinImage) : new SolidBrush(SystemColors.Control);
            // The border is drawn after the fill with the button-highlight pen, and the fill brush
            // is disposed only after both are done.
            g.FillPolygon(br, pt);
            g.DrawPolygon(SystemPens.ButtonHighlight, pt);
            br.Dispose();
            // For the selected tab, lines in the page's back colour are drawn over the edge next
            // to the page, so the tab looks joined to its page.
            if (bSelected)
            {
                // The Top case paints two rows just below the tab and the Bottom case three rows
                // just above it. Left and Right alignments get no joining lines.
                Pen p2 = new Pen(tabPage.BackColor);

                switch (this.tabMain.Alignment)
                {
                    case TabAlignment.Top:
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Bottom, recBounds.Right - 1, recBounds.Bottom);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Bottom + 1, recBounds.Right - 1, recBounds.Bottom + 1);
                        break;
                    case TabAlignment.Bottom:
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top, recBounds.Right - 1, recBounds.Top);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top - 1, recBounds.Right - 1, recBounds.Top - 1);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top - 2, recBounds.Right - 1, recBounds.Top - 2);
                        break;
                }

                p2.Dispose();
            }
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Unselected tabs use the page's ForeColor for their text; the brush is replaced with
            // red for the selected tab.
            br = new SolidBrush(tabPage.ForeColor);
            if (bSelected)
            {
                br.Dispose();
                br = new SolidBrush(Color.Red);
            }
            // The text is drawn in the form's Font, not in the tab control's.
            g.DrawString(tabPage.Text, this.Font, br, tabTextArea, stringFormat);
            br.Dispose();
        }

        private void m_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // offset is how much wider Panel2 is than its AutoScrollMinSize. A negative value
            // resets every control to its base size.
            int offset = m_splitContainer.Panel2.Width - m_splitContainer.Panel2.AutoScrollMinSize.Width;
            // Example bands: offset 20 adds 20 to both the order box and its inputs. Offset 40
            // adds 40 to the order box and 30 to the inputs. Offset 100 adds 50 and 30, widens the
            // quote box by 50 and shifts its labels by 50. Offset 150 widens the quote box by 100
            // and caps the label shift at 70.
            int groupBoxOrderOffset = 0; int buysellgapOffset = 0; int panelLeftOffset = 0; int panelRightOffset = 0;
            // An offset of zero returns before any control is touched, so the sizes from the last
            // move stay as they are.
            if (offset == 0)
                return;
            // A negative offset means the panel is below its minimum size, so every control goes
            // back to its base size.
            if (offset < 0)
            {
                groupBoxOrderOffset = 0;
                buysellgapOffset = 0;
                panelRightOffset = 0;
                panelLeftOffset = 0;
            }
            else if (offset > 0 && offset <= 30)
            {
                groupBoxOrderOffset = offset;
                buysellgapOffset = offset;
            }
            else if (offset > 30 && offset <= 50)
            {
                groupBoxOrderOffset = offset;
                buysellgapOffset = 30;
            }
            else if (offset > 50 && offset <= 120)
            {
                groupBoxOrderOffset = 50;
                buysellgapOffset = 30;
                panelRightOffset = offset - 50;
                panelLeftOffset = offset - 50;
            }
            else
            {
                groupBoxOrderOffset = 50;
                buysellgapOffset = 30;
                panelRightOffset = offset - 50;
                panelLeftOffset = 70;
            }
            // A zero base width means controlLayout has no recorded base sizes yet.
            if (0 == controlLayout.groupBoxOrder_Width)
                return;
            // Each size is the recorded base plus the offset, never added to the current size, so
            // repeated splitter moves do not add up.
            groupBoxOrder.Width = controlLayout.groupBoxOrder_Width + groupBoxOrderOffset;                            // 交易模块宽度
            comboMarKet.Width = controlLayout.comboMarKet_Width + buysellgapOffset;
            comboTranc.Width = controlLayout.comboTranc_Width + buysellgapOffset;
            comboCommodity.Width = controlLayout.comboCommodity_Width + buysellgapOffset;
            groupBoxB_S.Width = controlLayout.groupBoxB_S_Width + buysellgapOffset;                                    // 买卖方向
            radioS.Left = controlLayout.radioS_Left + buysellgapOffset;
            groupBoxO_L.Width = controlLayout.groupBoxO_L_Width + buysellgapOffset;                                    // 开平方式
            radioL.Left = controlLayout.radioL_Left + buysellgapOffset;
            numericPrice.Width = controlLayout.numericPrice_Width + buysellgapOffset;
            numericQty.Width = controlLayout.numericQty_Width + buysellgapOffset;
            numericLPrice.Width = controlLayout.numericLPrice_Width + buysellgapOffset;
            buttonAddPre.Left = controlLayout.buttonAddPre_Left + buysellgapOffset;                            // 加入预埋单按钮

            gbCloseMode.Width = controlLayout.groupBoxCloseMode_Width + buysellgapOffset;
            rbCloseH.Left = controlLayout.radioCloseH_Left + buysellgapOffset;
            groupBoxGNCommodit.Width = controlLayout.groupBoxGNCommodit_Width + panelRightOffset;                    // 合约模块宽度
            // The quote box moves right by the same amount that the order box grows.
            groupBoxGNCommodit.Left = controlLayout.groupBoxGNCommodit_Left + groupBoxOrderOffset;

            // Only these twelve labels and butMinLine move with panelLeftOffset; the other quote
            // labels keep their designer positions.
            labelAvg.Left = controlLayout.labelAvg_Left + panelLeftOffset;                                              // 均价
            labelAvgV.Left = controlLayout.labelAvgV_Left + panelLeftOffset;
            labelLiquidToday.Left = controlLayout.labelLiquidToday_Left + panelLeftOffset;                              // 今日平仓盈亏
            labelLiquidTodayV.Left = controlLayout.labelLiquidTodayV_Left + panelLeftOffset;
            labelChange.Left = controlLayout.labelChange_Left + panelLeftOffset;                                        // 涨幅
            labelChangeV.Left = controlLayout.labelChangeV_Left + panelLeftOffset;
            labelLow.Left = controlLayout.labelLow_Left + panelLeftOffset;                                              // 当日最低
            labelLowV.Left = controlLayout.labelLowV_Left + panelLeftOffset;
            labelBidVol.Left = controlLayout.labelBidVol_Left + panelLeftOffset;                                        // 买盘挂单总数
            labelBidVolV.Left = controlLayout.labelBidVolV_Left + panelLeftOffset;
            labelOfferVol.Left = controlLayout.labelOfferVol_Left + panelLeftOffset;                                    // 卖盘挂单总数
            labelOfferVolV.Left = controlLayout.labelOfferVolV_Left + panelLeftOffset;

            butMinLine.Left = controlLayout.butMinLine_Left + panelLeftOffset;                                          // 分时按钮
        }
        #endregion

        #region 下单面板设置
        private void radioO_CheckedChanged(object sender, EventArgs e)
        {
            // Opening needs neither a close price nor a close mode, so both are hidden;
            // radioL_CheckedChanged shows them again by IniData.CloseMode.
            if (this.radioO.Checked)
            {
                labelLPrice.Visible = false;
                numericLPrice.Visible = false;
                gbCloseMode.Visible = false;
            }
        }

        private void radioS_CheckedChanged(object sender, EventArgs e)
        {
            // The allowed radio choices depend on the commodity currently chosen.
            setRadioEnable(comboCommodity.Text.ToString());
        }

        /// <summary>
        /// 双击价格标签切换自动填入买卖价
        /// </summary>
        private void labPrice_DoubleClick(object sender, EventArgs e)
        {
            // SetDoubleClick switches the feature on or off; when it is off, a double-click
            // changes nothing.
            if (!IniData.GetInstance().SetDoubleClick)
            {
                return;
            }
            // The label text is picked from the flag's value before it is toggled on the line
            // below, so while AutoAddBSPQ is still on, TradeStr_LabPrice2 is shown.
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
            }
            else
            {
                labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
            }
            IniData.GetInstance().AutoAddBSPQ = !IniData.GetInstance().AutoAddBSPQ;
            // IniData writes the new flag to Trade.ini under [Set], so it survives a restart.
            // The price is typed by hand only while it is not filled automatically.
            numericPrice.Enabled = !IniData.GetInstance().AutoAddBSPQ;
        }

        private void numericLPrice_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects, from the start, as many characters as the Value's string form has, so that
            // typing replaces the number.
            numericLPrice.Select(0, numericLPrice.Value.ToString().Length);
        }

        /// <summary>
        /// 限制平仓价格输入
        /// </summary>
        private void numericLPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // More than six integer digits, e.g. "1234567" or "1234567.5", clamps the value to
            // Maximum.
            if (numericLPrice.Text.ToString().IndexOf('.') > 6 || numericLPrice.Text.ToString().IndexOf('.') < 0 && numericLPrice.Text.ToString().Length > 6)
            {
                // && binds tighter than ||, so the test is a dot at index 7 or later, or no dot
                // with more than six characters. For example "123456.5" passes, while "1234567" is
                // set to Maximum.
                numericLPrice.Text = numericLPrice.Maximum.ToString();
                e.Handled = true;
            }

            // With no decimal places, a decimal-point key only moves the caret to the end of the
            // value.
            if (numericLPrice.DecimalPlaces == 0)
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    numericLPrice.Select(numericLPrice.Value.ToString().Length, 0);
                    e.Handled = true;
                }

                // Top-row keys are 48–57 and keypad keys 96–105, so % 48 gives the digit.
                if ((e.KeyValue % 48) == numericLPrice.Value)//输入Key值与小键盘吻合时动作
                {
                    // When the typed digit equals the whole value, the caret moves to the end so
                    // that the next digit is appended. Example: keypad 5 is 101 and 101 % 48 is 5;
                    // top-row 5 is 53, also 5.
                    numericLPrice.Select(numericLPrice.Value.ToString().Length, 0);
                }
            }
        }
        #endregion

        #region 软键盘
        /// <summary>
        /// The soft keyboard is created once, bound to the unlock password box, and each click
        /// toggles it. It is repositioned before every show.
        /// </summary>
        private void picSoftKey_Click(object sender, EventArgs e)
        {
            if (softKeyBoard == null)
            {
                softKeyBoard = new SoftKeyboard.SoftKey(this.textBoxPwd);                ///软键盘初始化
            }
            if (softKeyBoard.Visible)                                               ///软键盘显示隐藏控制
            {
                softKeyBoard.Hide();
                return;
            }
            softKeyBoard.SoftKeyLocation();
            softKeyBoard.Show();
        }

        private void picSoftKey_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picSoftKey_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void picSoftKey_MouseHover(object sender, EventArgs e)
        {
            picSoftKey.Cursor = Cursors.Hand;
        }

        private void picSoftKey_MouseEnter(object sender, EventArgs e)
        {
            // Entering and leaving the picture swap between two resource images.
            picSoftKey.Image = (Image)Global.M_ResourceManager.GetObject("TradeImg_enterKeyBoard");
        }

        private void picSoftKey_MouseLeave(object sender, EventArgs e)
        {
            picSoftKey.Image = (Image)Global.M_ResourceManager.GetObject("TradeImg_defalutKeyBoard");
        }
        #endregion

        #region 持仓窗口
        /// <summary>
        /// Double-clicking a buy or sell column of a holding summary pre-fills a closing order for
        /// that side: a buy holding is closed by a sell at the best bid, a sell holding by a buy at
        /// the best offer. Any other column only selects the commodity.
        /// </summary>
        private void dgHoldingCollect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // When setValue returns false, the not-exist message is shown and the order panel is
            // left unchanged.
            if (setValue(MFF5.dgHoldingCollect, e))
            {
                string getCommInfoFalid = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_QuickOrderFailed");
                // The quote is fetched before the column is checked, so a click on any other
                // column of a found row still queries it.
                CommData commData = dataProcess.QueryGNCommodityInfo(marketID, currentCommodity);

                if (e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyVHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyAvg"].Index)
                {
                    // radioL is the close side of the open/close pair; radioO_CheckedChanged
                    // handles the open side.
                    radioS.Checked = true;
                    radioL.Checked = true;
                    // A missing quote or an out-of-range value ends with the quick-order failure
                    // message.
                    try
                    {
                        // commData.Bid + "" turns the quote into a string for ToDecimal. A null
                        // commData throws here and ends in the catch below.
                        numericPrice.Value = ToDecimal(commData.Bid + "");
                        // The quantity comes from BuyVHolding even when the click was on
                        // BuyHolding or BuyAvg.
                        numericQty.Value = ToDecimal(MFF5.dgHoldingCollect["BuyVHolding", e.RowIndex].Value.ToString());
                    }
                    catch (Exception)
                    {
                        // The side radios set before the failure stay checked; only the price and
                        // quantity may be left unset.
                        FillInfoText(getCommInfoFalid, Global.ErrorColor, displayInfo);
                        return;
                    }
                }
                else if (e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellAvg"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellVHolding"].Index)
                {
                    radioB.Checked = true;
                    radioL.Checked = true;
                    try
                    {
                        numericPrice.Value = ToDecimal(commData.Offer + "");
                        // Mirrors the buy side, using the offer price and the SellVHolding
                        // quantity.
                        numericQty.Value = ToDecimal(MFF5.dgHoldingCollect["SellVHolding", e.RowIndex].Value.ToString());
                    }
                    catch (Exception)
                    {
                        FillInfoText(getCommInfoFalid, Global.ErrorColor, displayInfo);
                        return;
                    }
                }
            }
            else
            {
                string getCommInfoFalid = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_NotExistGoods");
                FillInfoText(getCommInfoFalid, Global.ErrorColor, displayInfo);
            }
        }

        /// <summary>
        /// 持仓明细窗体双击事件：按该笔持仓的反方向平仓
        /// </summary>
        private void dgHoldingDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // As in the summary grid, when setValue returns false only the not-exist message is
            // shown.
            if (setValue(MFF5.dgHoldingDetail, e))
            {
                // Price steps and quantity steps of the new commodity are applied first.
                numericPrice_Enter(null, null);
                // Only the Price and B_S columns fill the order; a click on another column of a
                // found row changes nothing after numericPrice_Enter.
                if (e.ColumnIndex == MFF5.dgHoldingDetail.Columns["Price"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingDetail.Columns["B_S"].Index)
                {
                    // A buy position is closed by a sell and a sell position by a buy. Any other
                    // value leaves the side unchanged.
                    if (MFF5.dgHoldingDetail["B_S", e.RowIndex].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        radioS.Checked = true;
                    }
                    else if (MFF5.dgHoldingDetail["B_S", e.RowIndex].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        radioB.Checked = true;
                    }
                    // radioL is checked even when B_S matched neither buy-sell text.
                    radioL.Checked = true;
                    try
                    {
                        // The row's price is copied to the close price only while that input is
                        // shown. The quantity always comes from Cur_Open.
                        if (labelLPrice.Visible && numericLPrice.Visible)
                        {
                            // decimal.Parse is used here instead of ToDecimal; a parse failure
                            // ends in the same catch and message.
                            numericLPrice.Value = decimal.Parse(MFF5.dgHoldingDetail["Price", e.RowIndex].Value.ToString());
                        }
                        numericQty.Value = ToDecimal(MFF5.dgHoldingDetail["Cur_Open", e.RowIndex].Value.ToString());
                    }
                    catch (Exception)
                    {
                        string getCommInfoFalid = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_QuickOrderFailed");
                        FillInfoText(getCommInfoFalid, Global.ErrorColor, displayInfo);
                        return;
                    }
                }
            }
            else
            {
                string getCommInfoFalid = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_NotExistGoods");
                FillInfoText(getCommInfoFalid, Global.ErrorColor, displayInfo);
            }
        }
        #endregion

        #region 清理资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true and it exists;
            // base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体控件
        /// <summary>
        /// Designer container for components; Dispose(bool) disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The width of its Panel2 compared with Panel2's AutoScrollMinSize drives
        /// m_splitContainer_SplitterMoved.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_splitContainer;
        public System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// SetStatus state 1 disables the Bill, Con, Order and CO buttons together with
        /// buttonOrder, buttonAddPre and MFF8.buttonOrder6.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonBill;
        private System.Windows.Forms.ToolStripButton toolStripButtonCon;
        private System.Windows.Forms.ToolStripButton toolStripButtonOrder;
        private System.Windows.Forms.ToolStripButton toolStripButtonCO;
        private System.Windows.Forms.ToolStripButton toolStripButtonSet;
        private System.Windows.Forms.ToolStripButton toolStripButtonMsg;
        private System.Windows.Forms.ToolStripButton toolStripButtonLock;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        /// <summary>
        /// SetSkin makes it owner-drawn; WithDrawMessage chooses between MFF2 and MFF3 by whether
        /// its SelectedIndex is 0.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage TabPageF2;
        private System.Windows.Forms.TabPage TabPageF3;
        private System.Windows.Forms.TabPage TabPageF4;
        private System.Windows.Forms.TabPage TabPageF5;
        private System.Windows.Forms.TabPage TabPageF6;
        private System.Windows.Forms.TabPage TabPageF7;
        private System.Windows.Forms.TabPage TabPageF8;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private System.Windows.Forms.ComboBox comboTranc;
        private System.Windows.Forms.TextBox tbTranc;
        private System.Windows.Forms.Label labelLargestTN;
        private System.Windows.Forms.ComboBox comboCommodity;
        private System.Windows.Forms.Button buttonAddPre;
        public System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.NumericUpDown numericQty;
        /// <summary>
        /// Disabled while AutoAddBSPQ fills the price automatically, as toggled in
        /// labPrice_DoubleClick.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericPrice;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label labPrice;
        private System.Windows.Forms.Label labComCode;
        private System.Windows.Forms.GroupBox groupBoxB_S;
        private System.Windows.Forms.RadioButton radioS;
        private System.Windows.Forms.RadioButton radioB;
        private System.Windows.Forms.GroupBox gbCloseMode;
        private System.Windows.Forms.RadioButton rbCloseH;
        private System.Windows.Forms.RadioButton rbCloseT;
        private System.Windows.Forms.GroupBox groupBoxO_L;
        private System.Windows.Forms.RadioButton radioL;
        private System.Windows.Forms.RadioButton radioO;
        /// <summary>
        /// Close-price input, hidden together with its label and gbCloseMode while radioO is
        /// checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericLPrice;
        private System.Windows.Forms.Label labelLPrice;
        private System.Windows.Forms.ComboBox comboMarKet;
        private System.Windows.Forms.Label labTrancCode;
        private System.Windows.Forms.Label labelMarKet;
        private System.Windows.Forms.GroupBox groupBoxGNCommodit;
        private System.Windows.Forms.Button butMinLine;
        private System.Windows.Forms.Button butKLine;
        private System.Windows.Forms.Label labelSpread;
        private System.Windows.Forms.Label labelGNInfo;
        private System.Windows.Forms.Label labelBidV;
        private System.Windows.Forms.Label labelVolTodayV;
        private System.Windows.Forms.Label labelOfferVolV;
        private System.Windows.Forms.Label labelChangeV;
        private System.Windows.Forms.Label labelOfferVol;
        private System.Windows.Forms.Label labelChange;
        private System.Windows.Forms.Label labelOfferV;
        private System.Windows.Forms.Label labelPrevClearV;
        private System.Windows.Forms.Label labelOffer;
        private System.Windows.Forms.Label labelPrevClear;
        private System.Windows.Forms.Label labelLowV;
        private System.Windows.Forms.Label labelAvgV;
        private System.Windows.Forms.Label labelLow;
        private System.Windows.Forms.Label labelAvg;
        private System.Windows.Forms.Label labelHighV;
        private System.Windows.Forms.Label labelLastV;
        private System.Windows.Forms.Label labelHigh;
        private System.Windows.Forms.Label labelBidVolV;
        private System.Windows.Forms.Label labelLast;
        private System.Windows.Forms.Label labelBidVol;
        private System.Windows.Forms.Label labelLiquidTodayV;
        private System.Windows.Forms.Label labelBid;
        private System.Windows.Forms.Label labelLiquidToday;
        private System.Windows.Forms.Label labelVolToday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlag;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.StatusStrip statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel info;
        private System.Windows.Forms.ToolStripStatusLabel user;
        /// <summary>
        /// SetStatus colours it red for states 1 and 2 and lime for state 0.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripStatusLabel time;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Its visibility decides whether displayMessageInfo re-enables the controls.
        /// </summary>
        private System.Windows.Forms.Label MessageInfo;
        private System.Windows.Forms.Timer tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.Timer timerLock;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Button buttonUnLock;
        private System.Windows.Forms.Panel panelLock;
        private System.Windows.Forms.PictureBox picSoftKey;
        private System.Windows.Forms.Label labelPwdInfo;
        private System.Windows.Forms.Label labelPwd;
        /// <summary>
        /// The soft keyboard is bound to this box when picSoftKey_Click first creates it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPwd;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelOrderHQ;
        private System.Windows.Forms.Splitter splitter1;
        #endregion
    }
}
