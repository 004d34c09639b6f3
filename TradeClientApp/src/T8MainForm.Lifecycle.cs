/*
 * Sets up and tears down the main trading form. The constructor creates the tab pages, stops with
 * an error box when GetCommodity reports a failure, fetches firm, market and breed data, reads
 * paging limits, fetches row totals to decide which lists page, and copies the pre-order template
 * for this user. MainForm_Load then scales fonts, fills localized text, layout, skin and combo
 * boxes, loads the delegate page, starts the lock service, reads the per-user pre-order file and
 * raises init. Much state passes through Library.Global and static members on other types. A close
 * needs confirmation, and FormClosed releases shared resources through CloseMainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.MyControl;
using TradeVersionInfo;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;
using System.IO;
using TradeClientApp.Library;
using System.Collections;
using TradeClientApp.TradeClientAppBLL;
using TradeClientApp.Notification;

namespace TradeClientApp
{
    public partial class T8MainForm : Form, IMainformBase
    {
        #region 变量
        private int startKeyNum = 1;
        private bool loadFlag = true;
        private bool delegateFlag = true;
        private bool queryOrderInfoFlag = true;
        private bool queryTradeInfoFlag = true;
        private bool queryHoldingInfoFlag = true;
        private bool queryFundsInfoFlag = true;
        private bool queryCommodityInfoFlag = true;
        private bool preDelegateFlag = true;
        public List<FirmBreedInfo> firmbreedInfoList = new List<FirmBreedInfo>();
        private DateTime IdleStartTime = new DateTime();
        private bool display_Info = true;
        private bool refreshTimeFlag = true;
        private bool refreshGNFlag = true;
        private string market_ID = string.Empty;
        private string query_MarketID = string.Empty;
        private string messageInfomation = string.Empty;
        /// <summary>
        /// Comma-separated query names sent to Querydateqty. QueryDataQty recognises exactly these
        /// four response names.
        /// </summary>
        private string queryName = "my_order_pagingquery,my_weekorder_pagingquery,tradepagingquery,conditionorder_query";
        /// <summary>
        /// IsQueryPaging replaces this list with the Querydateqty result; QueryDataQty then reads
        /// it to turn paging flags on.
        /// </summary>
        private List<TotalRow> totalRowList = new List<TotalRow>();
        private DataProcess data_Process = DataProcess.Instance();
        internal Library.ControlLayout controlLayout = new Library.ControlLayout();  //控制界面控件布局的类变量

        /// <summary>
        /// Field initializers like this run before the constructor body, so
        /// Library.Global.M_ResourceManager must already be set when the form is created.
        /// </summary>
        private string DataSelected = Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        /// <summary>
        /// MainForm_Load stores the window's Graphics and horizontal DPI here.
        /// </summary>
        private Library.ScaleForm scaleForm = new Library.ScaleForm();
        /// <summary>
        /// Starts with its default look; SetControlText gives it bitmaps and text areas when both
        /// images load.
        /// </summary>
        private TaskbarNotifier Notifier = new TaskbarNotifier();
        private int aotuHeight = 45;                //界面高度自动变化的额定变化量

        private string MessegeTransfer = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeTransfer");
        private string MessegeConclude = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeConclude");

        private string StrAll = Library.Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
        private string StrBuy = Library.Global.M_ResourceManager.GetString("TradeStr_RadioB");
        private string StrSale = Library.Global.M_ResourceManager.GetString("TradeStr_RadioS");

        private string OneTwoInfo = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_OneTwoInfo");
        public string currentCommodity = string.Empty;

        private String curCommodityMode = "";

        //报错
        private string UnlawfulPrice = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_UnlawfulPrice");
        private string UnlawfulNum = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_UnlawfulNum");

        /// <summary>
        /// Both order times start at the moment the form is created.
        /// </summary>
        private DateTime preOrderTime = DateTime.Now;                   //上一次委托时间
        private DateTime curOrderTime = DateTime.Now;
        /// <summary>
        /// Time in milliseconds between priority tab refreshes.
        /// </summary>
        private int timerRefreshTab = 3000;                             //优先刷新时间
        /// <summary>
        /// A value of -1 means no priority refresh count is running.
        /// </summary>
        private int timerRefreshTabCount = -1;                          //优先刷新计数
        private int maxOrderCount = 20;                                 //委托笔数
        /// <summary>
        /// Lock timer interval, in milliseconds.
        /// </summary>
        private double timerLockRefresh = 5000;                         //自动锁定时钟控制时间
        private string Total = Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");

        private Brush PicClickBrush = Brushes.Black;
        private bool isRunOnceDraw = true;

        private int clickNum = 1;                                       //标识选择的按钮
        private string ConditionOrderStr = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_ConditionOrder");

        private string PleaseSelect = Library.Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_PleaseSelect");
        /// <summary>
        /// Priority refresh interval for the quote panel, in milliseconds.
        /// </summary>
        private double timerRefreshGN = 3000;                   //优先刷新计数
        #endregion
        /// <summary>
        /// Builds the pages, checks that a commodity exists, loads firm, market and breed data,
        /// sets paging limits, and prepares this user's pre-order file before the form is shown.
        /// </summary>
        public T8MainForm()
        {
            // Runs first so the tab pages and tool strip that LoadPageAll fills exist.
            InitializeComponent();

            // The list box is created in code, wired to its click and key handlers and kept hidden
            // until used.
            lbmain = new ListBox();
            Library.Global.GetArrItems();

            #region 页面加载
            this.LoadPageAll();
            #endregion

            lbmain.Click += new EventHandler(lbmain_click);
            lbmain.KeyDown += new KeyEventHandler(lbmain_keydown);
            lbmain.Visible = false;
            Library.Global.isShowOrder = true;

            //智能选品种
            int flg = dataProcess.GetCommodity();
            // One localized title serves both error boxes.
            string errTitle = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
            // GetCommodity reports failure as 1 or 2, each with its own localized message before
            // the form closes; any other value lets loading continue. The return after Close skips
            // all remaining setup.
            if (flg == 1)
            {
                string errContent = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_SystemErrorContent");
                MessageBox.Show(errContent, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            else if (flg == 2)
            {
                string errContent = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_NoCommodityErrorContent");
                MessageBox.Show(errContent, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            dataProcess.GetFirmInfoList();
            //查询交易商交易的市场
            MarketQueryRequestVO mkVO = new MarketQueryRequestVO();
            // Markets are queried for the logged-in user and the result is stored globally, where
            // MainForm_Load reads its count again.
            mkVO.UserID = Library.Global.UserID;
            Library.Global.MarketHT = dataProcess.QueryMarketInfo(mkVO);
            // A market is preselected only when the user trades in exactly one market. With
            // several markets, marketID stays empty and MainForm_Load fills the market combo
            // instead.
            if (Library.Global.MarketHT != null && Library.Global.MarketHT.Count == 1)
            {
                foreach (DictionaryEntry mDE in Library.Global.MarketHT)
                {
                    // With Count == 1 the loop body runs once; a null entry leaves marketID
                    // unchanged.
                    MarkeInfo mInfo = (MarkeInfo)mDE.Value;
                    if (mInfo != null)
                    {
                        //选中市场
                        this.marketID = mInfo.MarketID;
                    }
                }
            }
            // ServerTime starts from the local clock here.
            Library.Global.ServerTime = System.DateTime.Now;

            // 查询FirmBreed信息
            this.firmbreedInfoList = dataProcess.QueryFirmbreed();

            //委托表格设置每次返回最大记录数及分页行数
            Library.Global.MaxCount = Tools.StrToInt((string)Library.Global.HTConfig["MaxCount"], 1000);
            // The second argument of StrToInt is the fallback, so missing or unreadable config
            // gives MaxCount 1000 and PagNum 300.
            Library.Global.PagNum = Tools.StrToInt((string)Library.Global.HTConfig["PageNum"], 300);
            // This must run after MaxCount is set, because QueryDataQty compares each server total
            // against MaxCount to decide which lists need paging.
            IsQueryPaging();

            // Copies the shared pre-order template into a file prefixed with the user ID.
            // MainForm_Load later reads that per-user file into MainFormPageF8, so this copy has
            // to exist first.
            Library.XmlDataSet PreDelegate_XMLDS = new Library.XmlDataSet(Library.Global.PreDelegateXml);
            PreDelegate_XMLDS.WriteNewXml(Library.Global.PreDelegateXml, Library.Global.UserID + Library.Global.PreDelegateXml);
        }

        /// <summary>
        /// Each F-key tab gets one page control that fills it. F5 also forwards double-clicks on
        /// its holding grids to this form.
        /// </summary>
        private void LoadPageAll()
        {
            #region F2
            // Each page is handed this form and docked to fill its tab page, so it resizes with
            // the tab.
            this.MFF2 = new MyControl.MainFormPageF2(this);
            TabPageF2.Controls.Add(MFF2);
            MFF2.Location = new Point(0, 0);
            MFF2.Dock = DockStyle.Fill;
            #endregion
            #region F3
            this.MFF3 = new MyControl.MainFormPageF3(this);
            TabPageF3.Controls.Add(MFF3);
            MFF3.Location = new Point(0, 0);
            MFF3.Dock = DockStyle.Fill;
            #endregion
            #region F4
            this.MFF4 = new MyControl.MainFormPageF4(this);
            TabPageF4.Controls.Add(MFF4);
            MFF4.Location = new Point(0, 0);
            MFF4.Dock = DockStyle.Fill;
            #endregion
            #region F5
            this.MFF5 = new MyControl.MainFormPageF5(this);
            TabPageF5.Controls.Add(MFF5);
            MFF5.Location = new Point(0, 0);
            // The holding grids' double-click handlers live on this form, so they are hooked up
            // here after the page is created.
            MFF5.dgHoldingCollect.CellDoubleClick += new DataGridViewCellEventHandler(dgHoldingCollect_CellDoubleClick);
            MFF5.dgHoldingDetail.CellDoubleClick += new DataGridViewCellEventHandler(dgHoldingDetail_CellDoubleClick);
            MFF5.Dock = DockStyle.Fill;
            #endregion
            #region F6
            this.MFF6 = new MyControl.MainFormPageF6(this);
            TabPageF6.Controls.Add(MFF6);
            MFF6.Location = new Point(0, 0);
            MFF6.Dock = DockStyle.Fill;
            #endregion
            #region F7
            this.MFF7 = new MyControl.MainFormPageF7(this);
            TabPageF7.Controls.Add(MFF7);
            MFF7.Location = new Point(0, 0);
            MFF7.Dock = DockStyle.Fill;
            #endregion
            #region F8
            this.MFF8 = new MyControl.MainFormPageF8(this);
            TabPageF8.Controls.Add(MFF8);
            MFF8.Location = new Point(0, 0);
            MFF8.Dock = DockStyle.Fill;

            #endregion
            #region F9
            this.MFF9 = new MyControl.MainFormPageF9(this);
            TabPageF9.Controls.Add(MFF9);
            MFF9.Location = new Point(0, 0);
            MFF9.Dock = DockStyle.Fill;

            #endregion

            // 删除底层的伸缩条
            this.toolStrip.Items.RemoveAt(this.toolStrip.Items.Count - 1);
        }

        /// <summary>
        /// 查询高级交易是否需要换页
        /// </summary>
        private void IsQueryPaging()
        {
            // 初始化查询对象
            QuerydateqtyRequestVO qPagVO = new QuerydateqtyRequestVO();
            // One request carries the user ID and all four query names; its reply replaces
            // totalRowList before QueryDataQty reads it.
            qPagVO.UserID = Library.Global.UserID;
            qPagVO.QueryName = this.queryName;
            this.totalRowList = dataProcess.Querydateqty(qPagVO);
            QueryDataQty();
        }

        /// <summary>
        /// Order matters here: the commodity list must be loaded before its trade mode is checked,
        /// and the loading flags are cleared only after the delegate page and the lock service have
        /// started.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //页面加载时引用当前页码为1
            OrderService.TradeCurrentPagNum = 1;
            // Both paging counters go back to page 1 on every load.
            SelectOrder.AllOrderCurrentPagNum = 1;
            // Scaling problems are only logged, so the form still opens with default fonts and row
            // heights.
            try
            {
                // The base font comes from ParentForm, the form hosting this one, and
                // MainFormScale pushes it to labels, navigators and grids.
                Font font = ParentForm.Font;
                MainFormScale(font);
                // Reading DpiX needs a Graphics from the window handle, which exists once Load
                // fires.
                scaleForm.Graphic = System.Drawing.Graphics.FromHwnd(this.Handle);
                scaleForm.DPI = scaleForm.Graphic.DpiX;
                // Above the standard 96 DPI, order rows are made taller so the larger text fits.
                if (scaleForm.DPI > 96)//120dpi
                {
                    MFF3.dgAllOrder.RowTemplate.Height = 25;
                }
            }
            catch (Exception err)
            {
                Library.WriteLog.WriteMsg(Name + "获取系统DPI并缩放字体出错：" + err.ToString());
            }

            //初始化字符串内容
            this.SetControlText();

            this.InitControlLayout();

            //设定界面显示
            this.SetFormSize();

            //初始化皮肤设置
            this.SetSkin();

            // 读取商品代码列表
            XmlCommodity = new Library.XmlDataSet(Library.Global.CommCodeXml);
            // The commodity and transaction code DataSets are filled before any combo box below is
            // loaded.
            dsCommodity = XmlCommodity.GetDataSetByXml();

            XmlTransactions = new Library.XmlDataSet(Library.Global.TrancCodeXml);
            dsTransactions = XmlTransactions.GetDataSetByXml();

            if (Library.Global.MarketHT.Count > 1)
            {
                //加载市场
                this.ComboMarKetLoad();
            }

            // 加载商品代码列表
            this.ComboCommodityLoad();
            //设置报价界面上委托RadioButton的Enable
            if (dataProcess.ht_TradeMode.Count != 0)
            {
                // ht_TradeMode is keyed by the selected commodity's text; a missing entry or a
                // mode of "0" leaves the radio buttons as they are, and any other mode hands the
                // commodity to setRadioEnable.
                if ((dataProcess.ht_TradeMode[this.comboCommodity.Text] != null) && (dataProcess.ht_TradeMode[this.comboCommodity.Text].ToString() != "0"))
                {
                    setRadioEnable(this.comboCommodity.Text.ToString());
                }
            }

            this.ComBSLoad();
            // 加载交易代码列表
            this.ComboTrancLoad();

            this.MFF2.DelegateLoad();

            DelegateFlag = false;

            // 启动锁定服务，开启锁定线程
            StartLock();

            //加载结束
            this.LoadFlag = false;

            //预委托信息
            MyControl.MainFormPageF8.XmlPreDelegate = new Library.XmlDataSet(Library.Global.UserID + Library.Global.PreDelegateXml);
            // The file name is the user ID followed by the template name, the same copy the
            // constructor wrote; the reader and DataSet are static on MainFormPageF8, so every
            // page instance shares them.
            MyControl.MainFormPageF8.dsPreDelegate = MyControl.MainFormPageF8.XmlPreDelegate.GetDataSetByXml();

            //加载交易窗口广播
            this.broadcast = new Broadcast();

            // As a top-level window the form shows About and hides the two chart buttons; embedded
            // in another form, it does the reverse.
            this.toolStripButtonAbout.Visible = this.TopLevel;
            this.butMinLine.Visible = !this.TopLevel;
            this.butKLine.Visible = !this.TopLevel;
            // Subscribers to init are notified only after the form and its data are fully set up.
            if (init != null)
            {
                init(this, e);
            }

            // Stops conditional orders from being given a date earlier than when the form loaded.
            this.dateTimePicker.MinDate = System.DateTime.Now;
            //检测实盈
            selectRealFund();
        }

        /// <summary>
        /// Applies one font to the form, status bar, page navigators and the dgUnTrade grid;
        /// labelGNInfo gets a fixed bold face in blue and takes only the size.
        /// </summary>
        private void MainFormScale(Font font)
        {
            this.Font = font;
            this.labelGNInfo.Font = new Font("宋体", font.Size, FontStyle.Bold);   //角色信息
            this.labelGNInfo.ForeColor = Color.Blue;
            this.statusInfo.Font = font;                        //StatusBar
            this.MFF3.bindNavAllOrder.Font = font;
            this.MFF4.bindNavTrade.Font = font;
            this.MFF2.bindNavTradeOrder.Font = font;
            this.MFF2.bindNavUnOrder.Font = font;
            this.MFF2.dgUnTrade.ColumnHeadersDefaultCellStyle.Font = font;
            this.MFF2.dgUnTrade.DefaultCellStyle.Font = font;
        }

        /// <summary>
        /// A real fund of zero or less only shows an information box. Trading is not blocked and
        /// the form stays open.
        /// </summary>
        private void selectRealFund()
        {
            //实盈检测。登录时检测，交易过程中此数据一直不变化，仅在页面加载时调用，加载成功则不执行（主要应用于重启交易过程及重新交易功能时）
            FirmInfoResponseVO vo = this.dataProcess.QueryFundsInfo();
            // Called once at the end of MainForm_Load; RealFund is read from a fresh funds query.
            double realFund = vo.RealFund;
            if (realFund <= 0)
            {
                string caption = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_RealFundMessegeTitle");  //消息窗口标题
                string content = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_RealFundMessegeContent"); //确认退出
                MessageBox.Show(content, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 退出
        /// <summary>
        /// Closing goes ahead only when the user confirms in the message form. Any other answer
        /// cancels the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出
            string caption = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_MessageFormTitle");  //消息窗口标题
            string content = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_MessageFormContent"); //确认退出
            MessageForm messageForm = new MessageForm(caption, content, 0);
            messageForm.Owner = this;
            // ShowDialog blocks until the user answers, and setting Owner first keeps the box
            // above this form; isOK is read afterwards.
            messageForm.ShowDialog();
            messageForm.Dispose();

            if (!messageForm.isOK)
            {
                e.Cancel = true;
            }
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires only when FormClosing was not cancelled, so every confirmed close
            // ends in CloseMainForm.
            this.CloseMainForm();
        }
        /// <summary>
        /// Releases the broadcast window, any open funds-transfer window and its HtForm entry, the
        /// shared data process, and the keyboard hook.
        /// </summary>
        public void CloseMainForm()
        {
            this.Dispose();

            this.broadcast.Dispose();
            this.broadcast.Close();

            // The funds-transfer window exists only if it has been opened. Removing its key lets a
            // later session open a new one.
            if (this.MFF6.fundsTransfer != null)
            {
                this.MFF6.fundsTransfer.Dispose();
                this.MFF6.fundsTransfer.Close();
                Library.Global.HtForm.Remove("fundsTransfer");
            }

            // Dispose is called on Library.DataProcess itself rather than on an instance held by
            // this form.
            Library.DataProcess.Dispose();
            //开启热键
            if (hook != null)
            {
                hook.Stop();
            }
        }
        #endregion

        /// <summary>
        /// 获取后台高级交易查询的总笔数
        /// </summary>
        private void QueryDataQty()
        {
            // A null or empty result changes nothing. Flags are only ever set to true here, never
            // reset.
            if (this.totalRowList != null && this.totalRowList.Count > 0)
            {
                // Each row is matched on ResponseName, and only a total strictly above MaxCount
                // turns paging on. Both order queries share OrderService.IsOrderNew, so either one
                // is enough. For example, with MaxCount 1000 a tradepagingquery total of 1500 sets
                // TradeService.IsTradeNew, while a total of exactly 1000 does not.
                for (int i = 0; i < this.totalRowList.Count; i++)
                {
                    TotalRow tr = this.totalRowList[i];
                    if (tr.ResponseName == "my_order_pagingquery")
                    {
                        if (tr.TotalNum > Library.Global.MaxCount)
                        {
                            OrderService.IsOrderNew = true;
                        }
                    }
                    else if (tr.ResponseName == "my_weekorder_pagingquery")
                    {
                        if (tr.TotalNum > Library.Global.MaxCount)
                        {
                            OrderService.IsOrderNew = true;
                        }
                    }
                    else if (tr.ResponseName == "tradepagingquery")
                    {
                        if (tr.TotalNum > Library.Global.MaxCount)
                        {
                            TradeService.IsTradeNew = true;
                        }
                    }
                    else if (tr.ResponseName == "conditionorder_query")
                    {
                        if (tr.TotalNum > Library.Global.MaxCount)
                        {
                            this.MFF2.isConditionOrder = true;
                        }
                    }
                    else
                    {
                        // An unknown name shows the prompt once per such row, and the loop goes on
                        // with the remaining rows.
                        string prompt = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_InvalidReturnPackageName");
                        MessageBox.Show(prompt);
                    }
                }
            }
        }

        /// <summary>
        /// 设置字符串内容
        /// </summary>
        private void SetControlText()
        {
            // Called from MainForm_Load before InitControlLayout, SetFormSize and SetSkin, so
            // sizes and positions computed here use the form's size at that moment.
            this.numericUpDownNum.Text = "";
            this.comboBoxBuyOrSall.DrawMode = DrawMode.OwnerDrawVariable; ;

            //委托界面
            this.labelAnswer.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Answer");
            this.labelPingZhong.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Variety");
            this.label_BS.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_BS");
            this.label_OG.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_OG");
            this.label_Price.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Price");
            this.labelCanTransfer.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_CanGrantAmount");
            this.label_Qty.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Qty");
            this.buttonSubmit.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Order-Normal");
            this.labComCode1.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_ConditionCode");
            this.labelProject.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Project");
            this.labelSign.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Sign");
            this.labPriceValue.Text = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Value");
            this.labDate.Text = Library.Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labDate");
            labelLPrice.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelLPrice");

            // The picture boxes keep their captions in Tag rather than Text.
            this.pictureBox1.Tag = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Order-Normal");
            this.pictureBox2.Tag = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_embed");
            this.pictureBox3.Tag = ConditionOrderStr;
            this.pictureBox4.Tag = Library.Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Order-market");

            this.Icon = (Icon)Library.Global.M_ResourceManager.GetObject("Logo.ico");

            // The help button is shown only when the help file exists on disk.
            if (!File.Exists(helpProvider.HelpNamespace))
            {
                this.toolStrip.Items.Remove(this.toolStripButtonHelp);
            }
            this.picSoftKey.Image = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_defalutKeyBoard");

            //锁定界面
            this.buttonUnLock.BackgroundImage = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_UnlockButton");

            //各页title
            this.TabPageF2.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF2");
            this.TabPageF3.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF3");
            this.TabPageF4.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF4");
            this.TabPageF5.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF5");
            this.TabPageF6.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF6");
            this.TabPageF7.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF7");
            this.TabPageF8.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TabPageF8");


            //报价界面
            this.groupBoxOrder.Text = Library.Global.M_ResourceManager.GetString("TradeStr_GroupBoxOrder");
            this.labTrancCode.Text = Library.Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            this.labComCode.Text = Library.Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labelMarKet.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelMarKet");
            this.labPrice.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabPrice");
            this.labQty.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabQty");
            this.labelPwd.Text = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_labelPwd");
            this.labelPwdInfo.Text = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPassword");
            // A new ToolTip is created on every call to attach the price hint.
            ToolTip tip = new ToolTip();
            string strTip = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_tipLabPrice");
            tip.SetToolTip(this.labPrice, strTip);
            bool IsDisplaySwitch = false;
            // DisplaySwitch defaults to false when the key is missing or its value cannot be
            // parsed.
            if (Library.Global.HTConfig.ContainsKey("DisplaySwitch"))
            {
                IsDisplaySwitch = Tools.StrToBool((string)Library.Global.HTConfig["DisplaySwitch"], false);
            }
            //切换外汇显示
            if (IsDisplaySwitch && Library.Global.HTConfig.ContainsKey("DisplaySwitch"))
            {
                // The price label wording follows the AutoAddBSPQ setting, and it is highlighted
                // so the switched display stands out.
                if (Library.IniData.GetInstance().AutoAddBSPQ)
                {
                    this.labPrice.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
                }
                else
                {
                    this.labPrice.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
                }
                // The highlighted label uses a fixed 10.5-point bold font, regardless of the
                // scaled form font.
                this.labPrice.Font = new Font("宋体", (float)10.5, FontStyle.Bold);
                this.labPrice.ForeColor = Color.DarkOrange;
            }

            this.buttonOrder.TextAlign = ContentAlignment.TopCenter;
            this.buttonAddPre.TextAlign = ContentAlignment.TopCenter;
            this.buttonOrder.Text = Library.Global.M_ResourceManager.GetString("TradeStr_ButtonOrder");
            this.buttonAddPre.Text = Library.Global.M_ResourceManager.GetString("TradeStr_ButtonAddPre");
            //报价界面
            this.groupBoxGNCommodit.Text = Library.Global.M_ResourceManager.GetString("TradeStr_GroupBoxGNCommodit");
            this.labelLast.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelLast");
            this.labelAvg.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelAvg");
            this.labelVolToday.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelVolToday");
            this.labelLiquidToday.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelLiquidToday");
            this.labelPrevClear.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelPrevClear");
            this.labelChange.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelChange");
            this.labelHigh.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelHigh");
            this.labelLow.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelLow");
            this.labelBid.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelBid");
            this.labelBidVol.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelBidVol");
            this.labelOffer.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelOffer");
            this.labelOfferVol.Text = Library.Global.M_ResourceManager.GetString("TradeStr_LabelOfferVol");

            this.butKLine.Text = Library.Global.M_ResourceManager.GetString("TradeStr_ButKLine");
            this.butMinLine.Text = Library.Global.M_ResourceManager.GetString("TradeStr_ButMinLine");
            this.butKLine.TextAlign = ContentAlignment.TopCenter;
            this.butMinLine.TextAlign = ContentAlignment.TopCenter;

            //工具栏
            this.toolStripButtonSet.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
            this.toolStripButtonMsg.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
            this.toolStripButtonLock.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
            this.toolStripButtonHelp.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonHelp");
            this.toolStripButtonAbout.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonAbout");
            this.toolStripButtonExit.ToolTipText = Library.Global.M_ResourceManager.GetString("TradeStr_toolStripButtonExit");
            //时间类型
            this.rbCloseT.Text = Library.Global.TimeFlagStrArr[0];
            // TimeFlagStrArr must hold at least two entries, one per radio button.
            this.rbCloseH.Text = Library.Global.TimeFlagStrArr[1];

            //状态栏
            this.user.Text = Library.Global.M_ResourceManager.GetString("TradeStr_user");
            this.info.Text = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoMessege");
            this.status.Text = Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus2");

            //标题和提示
            this.Text = (string)Library.Global.HTConfig["Title"];
            this.panelLock.BackgroundImage = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_panelLockImage");
            // Appends the user ID to the localized label set a few lines above, so that assignment
            // has to come first.
            this.user.Text += Library.Global.UserID;

            // The transaction code box starts with the firm ID.
            this.tbTranc.Text = Library.Global.FirmID;

            this.MessageInfo.Visible = false;
            // The size is set before the centring below because both offsets subtract the message
            // box's own size.
            this.MessageInfo.Size = new Size(200, 35);
            // Places the message box near the middle with an offset. For example, with a form 1000
            // wide: (1000 - 200 - 300) / 2 = 250.
            this.MessageInfo.Left = (this.Width - this.MessageInfo.Width - 300) / 2;
            // The vertical offset works the same way: a form 700 high gives (700 - 35 - 100) / 2 =
            // 282 with integer division.
            this.MessageInfo.Top = (this.Height - this.MessageInfo.Height - 100) / 2;

            // The lock panel is centred exactly, e.g. a 400-wide panel on a 1000-wide form gets
            // Left 300, and it starts hidden.
            this.panelLock.Left = (this.Width - panelLock.Width) / 2;
            this.panelLock.Top = (this.Height - panelLock.Height) / 2;
            this.panelLock.Visible = false;

            //高级交易导航条
            this.MFF2.bindNavUnOrder.Visible = false;
            // Both order pages start with their paging navigators hidden.
            this.MFF2.bindNavTradeOrder.Visible = false;
            //我的委托导航条
            this.MFF3.bindNavAllOrder.Visible = false;

            this.comboTranc.Focus();

            this.labelSpread.Text = "";
            this.labelLargestTN.Text = "";

            //客户代码
            if (Library.Global.CustomerCount<2)
            {
                // With fewer than two customers, the customer code selectors on the main form,
                // MFF5 and MFF8 are hidden, and MFF5's buy/sell label and combo shift 150 pixels
                // left into the space.
                this.comboTranc.Visible = false;
                this.tbTranc.Size = new System.Drawing.Size(70, 20);
                MFF5.labelTrancF4.Visible = false;
                MFF5.comboTrancF4.Visible = false;
                MFF8.labelTrancF6.Visible = false;
                MFF8.comTranc.Visible = false;
                MFF5.labelB_SF5.Location = new System.Drawing.Point(MFF5.labelB_SF5.Location.X - 150, MFF5.labelB_SF5.Location.Y);
                MFF5.comboB_SF5.Location = new System.Drawing.Point(MFF5.comboB_SF5.Location.X - 150, MFF5.comboB_SF5.Location.Y);
            }
            Image picInfo = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
            Image picClose = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoClose");

            // The notifier is set up only when both images load. Otherwise it keeps its default
            // look.
            if (picInfo != null && picClose != null)
            {
                // SetBackgroundBitmap and SetCloseBitmap each make their own Bitmap copy of these
                // images.
                Bitmap bmp = new Bitmap(picInfo);
                Bitmap bmpX = new Bitmap(picClose);
                //初始气球窗口属性

                Notifier.SetBackgroundBitmap(bmp, Color.FromArgb(0, 0, 255));
                // Pure blue is the transparency colour for both images; the close image at (210,
                // 5) is also the notifier's close hit area, and the background image sets the
                // popup size.
                Notifier.SetCloseBitmap(bmpX, Color.FromArgb(0, 0, 255), new Point(210, 5));
                //气球窗口标题文字区域
                Notifier.TitleRectangle = new Rectangle(88, 30, 100, 22);
                //气球窗口通知文字区域
                Notifier.ContentRectangle = new Rectangle(20, 37, 200, 80);
                Notifier.AutoHide = true;
            }
            string width = String.Empty;
            int autoMinSize;
            // Only the width comes from config, defaulting to 695 if it cannot be parsed. The
            // existing minimum height is kept.
            if (Library.Global.HTConfig.ContainsKey("AutoScrollMinSize"))
            {
                // The config value is trimmed before parsing, so surrounding spaces are accepted.
                width = Library.Global.HTConfig["AutoScrollMinSize"].ToString().Trim();
                autoMinSize = Tools.StrToInt(width, 695);
                this.m_splitContainer.Panel1.AutoScrollMinSize = new Size(autoMinSize, this.m_splitContainer.Panel1.AutoScrollMinSize.Height);
            }

            // Hiding the quote panel collapses the right-hand side of the split container.
            if (Library.IniData.GetInstance().HideHQ)
            {
                //关闭合约查询窗口
                this.m_splitContainer.Panel2Collapsed = true;
            }
            this.AddItemBuySale();
        }
    }
}
