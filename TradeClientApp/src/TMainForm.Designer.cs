// TMainForm's layout: the controls, grid columns and event wiring its code uses, in a plain working
// layout in place of the missing one.
namespace TradeClientApp
{
    partial class TMainForm
    {
        // Dispose(bool) is in TMainForm.Layout.cs.

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TMenuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuTrade = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCreatWareHouse = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPWareHouse = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsTMFToolBar = new System.Windows.Forms.ToolStrip();
            this.tbCreatWareHouse = new System.Windows.Forms.ToolStripButton();
            this.tbPWareHouse = new System.Windows.Forms.ToolStripButton();
            this.tbDeliveryXH = new System.Windows.Forms.ToolStripButton();
            this.tbCardUp = new System.Windows.Forms.ToolStripButton();
            this.tbCustomQuery = new System.Windows.Forms.ToolStripButton();
            this.tbAlarm = new System.Windows.Forms.ToolStripButton();
            this.tbSetUp = new System.Windows.Forms.ToolStripButton();
            this.tbLock = new System.Windows.Forms.ToolStripButton();
            this.tbCalc = new System.Windows.Forms.ToolStripButton();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tbMultiLine = new System.Windows.Forms.ToolStripButton();
            this.tbHelp = new System.Windows.Forms.ToolStripButton();
            this.tb_About = new System.Windows.Forms.ToolStripButton();
            this.tb_DownloadInfo = new System.Windows.Forms.ToolStripButton();
            this.tblogOut = new System.Windows.Forms.ToolStripButton();
            this.tscbMultiServerList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelAgency = new System.Windows.Forms.ToolStripLabel();
            this.statusInfo = new System.Windows.Forms.StatusStrip();
            this.info = new System.Windows.Forms.ToolStripStatusLabel();
            this.user = new System.Windows.Forms.ToolStripStatusLabel();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlb_time = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSystemStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEnvironment = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerAll = new System.Windows.Forms.SplitContainer();
            this.splitContainerHQ = new System.Windows.Forms.SplitContainer();
            this.tabTMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.gbHoldingDetailInfo = new System.Windows.Forms.GroupBox();
            this.gbOrderInfo = new System.Windows.Forms.GroupBox();
            this.gbTradeInfo = new System.Windows.Forms.GroupBox();
            this.gbCommodityInfo = new System.Windows.Forms.GroupBox();
            this.gbOrderInfoF3 = new System.Windows.Forms.GroupBox();
            this.dgvHoldingDetailInfo = new System.Windows.Forms.DataGridView();
            this.dgvOrderInfo = new System.Windows.Forms.DataGridView();
            this.dvgTradeInfo = new System.Windows.Forms.DataGridView();
            this.dgvHoldingInfoF6 = new System.Windows.Forms.DataGridView();
            this.dgvCommodityInfo = new System.Windows.Forms.DataGridView();
            this.dgvOrderInfoF3 = new System.Windows.Forms.DataGridView();
            this.dvgYJInfoF9 = new System.Windows.Forms.DataGridView();
            this.dgvCustomerOrderF10 = new System.Windows.Forms.DataGridView();
            this.dgvFirmFundsF10 = new System.Windows.Forms.DataGridView();
            this.dgv_firminfo = new System.Windows.Forms.DataGridView();
            this.dgvHDIHoldingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDICardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDISeller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDICommodityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIBuySellText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIOpenQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIHoldingQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIOpenPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIHoldPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIClosePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIStopLossShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIStopLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIStopProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIStopProfitShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIFloatingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIAgio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDICCBail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDICommPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIOrderTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIBail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIOtherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDILastApplyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIAgentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDITraderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDICommodityID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIBuySell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHDIUnitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOIOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOICommodityID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOICommodityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOISeller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOISellBuy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOITradeQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOIOrderPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOIOrderInfoState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOITime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLock = new System.Windows.Forms.Panel();
            this.cbCommodity = new System.Windows.Forms.ComboBox();
            this.cbSeller = new System.Windows.Forms.ComboBox();
            this.cbOrderInfoType = new System.Windows.Forms.ComboBox();
            this.cbStatic = new System.Windows.Forms.ComboBox();
            this.cbBuySell = new System.Windows.Forms.ComboBox();
            this.cbSettleBasis = new System.Windows.Forms.ComboBox();
            this.cbCommodityF4 = new System.Windows.Forms.ComboBox();
            this.cbSellerF4 = new System.Windows.Forms.ComboBox();
            this.cbSettleBasisF4 = new System.Windows.Forms.ComboBox();
            this.cbBuySellF4 = new System.Windows.Forms.ComboBox();
            this.cbCommodityInfo = new System.Windows.Forms.ComboBox();
            this.LableCommodity = new System.Windows.Forms.Label();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.lbSeller = new System.Windows.Forms.Label();
            this.lbSettleBasis = new System.Windows.Forms.Label();
            this.lbOrderInfoType = new System.Windows.Forms.Label();
            this.lbStatic = new System.Windows.Forms.Label();
            this.lbCommodityF4 = new System.Windows.Forms.Label();
            this.lbSellerF4 = new System.Windows.Forms.Label();
            this.lbSettleBasisF4F4 = new System.Windows.Forms.Label();
            this.lbBuySellF4 = new System.Windows.Forms.Label();
            this.MessageInfo = new System.Windows.Forms.Label();
            this.ErrorMessage = new System.Windows.Forms.Label();
            this.labelPwdInfo = new System.Windows.Forms.Label();
            this.textBoxPwd = new System.Windows.Forms.TextBox();
            this.buttonUnLock = new System.Windows.Forms.Button();
            this.Selectbt = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.btSelectF4 = new System.Windows.Forms.Button();
            this.butReset = new System.Windows.Forms.Button();
            this.contextMenuStripHQ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHQCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripXJ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemWithdrawOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXJRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXJCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHoldingDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStopLoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStopProfit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripF6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemF6SP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemF6Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemF6JS = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripF7 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemF7Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFirmInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemFirmInfoRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripF9YJ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NEWToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.MODToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.DELToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ONOFFToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.IMPORTToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.EXPORTToolStripMenuItemYJF9 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMultiServer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).BeginInit();
            this.splitContainerAll.Panel1.SuspendLayout();
            this.splitContainerAll.Panel2.SuspendLayout();
            this.splitContainerAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHQ)).BeginInit();
            this.splitContainerHQ.Panel1.SuspendLayout();
            this.splitContainerHQ.Panel2.SuspendLayout();
            this.splitContainerHQ.SuspendLayout();
            this.TMenuStrip.SuspendLayout();
            this.m_tsTMFToolBar.SuspendLayout();
            this.statusInfo.SuspendLayout();
            this.tabTMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.gbHoldingDetailInfo.SuspendLayout();
            this.gbOrderInfo.SuspendLayout();
            this.gbTradeInfo.SuspendLayout();
            this.gbCommodityInfo.SuspendLayout();
            this.gbOrderInfoF3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLock.SuspendLayout();
            this.contextMenuStripHQ.SuspendLayout();
            this.contextMenuStripXJ.SuspendLayout();
            this.contextMenuStripHoldingDetail.SuspendLayout();
            this.contextMenuStripF6.SuspendLayout();
            this.contextMenuStripF7.SuspendLayout();
            this.contextMenuStripFirmInfo.SuspendLayout();
            this.contextMenuStripF9YJ.SuspendLayout();
            this.contextMenuStripMultiServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingDetailInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgTradeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingInfoF6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderInfoF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgYJInfoF9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerOrderF10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirmFundsF10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_firminfo)).BeginInit();
            this.SuspendLayout();
            // 
            // TMenuStrip
            // 
            this.TMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.MenuTrade, this.MenuTool, this.MenuSetup, this.MenuView, this.MenuHelp});
            this.TMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.TMenuStrip.Name = "TMenuStrip";
            this.TMenuStrip.Size = new System.Drawing.Size(1016, 25);
            this.TMenuStrip.TabIndex = 0;
            // 
            // MenuTrade
            // 
            this.MenuTrade.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.MenuCreatWareHouse, this.MenuPWareHouse});
            this.MenuTrade.Name = "MenuTrade";
            this.MenuTrade.Text = "交易";
            // 
            // MenuCreatWareHouse
            // 
            this.MenuCreatWareHouse.Name = "MenuCreatWareHouse";
            this.MenuCreatWareHouse.Text = "建仓";
            this.MenuCreatWareHouse.Click += new System.EventHandler(this.tbCreatWareHouse_Click);
            // 
            // MenuPWareHouse
            // 
            this.MenuPWareHouse.Name = "MenuPWareHouse";
            this.MenuPWareHouse.Text = "回购";
            this.MenuPWareHouse.Click += new System.EventHandler(this.toolStripMenuItemSP_Click);
            // 
            // MenuTool
            // 
            this.MenuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.MenuAlarm, this.MenuCalc});
            this.MenuTool.Name = "MenuTool";
            this.MenuTool.Text = "工具";
            // 
            // MenuAlarm
            // 
            this.MenuAlarm.Name = "MenuAlarm";
            this.MenuAlarm.Text = "预警";
            this.MenuAlarm.Click += new System.EventHandler(this.MenuAlarm_Click);
            // 
            // MenuCalc
            // 
            this.MenuCalc.Name = "MenuCalc";
            this.MenuCalc.Text = "计算器";
            this.MenuCalc.Click += new System.EventHandler(this.tbCalc_Click);
            // 
            // MenuSetup
            // 
            this.MenuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.MenuItemSetup});
            this.MenuSetup.Name = "MenuSetup";
            this.MenuSetup.Text = "设置";
            // 
            // MenuItemSetup
            // 
            this.MenuItemSetup.Name = "MenuItemSetup";
            this.MenuItemSetup.Text = "设置";
            this.MenuItemSetup.Click += new System.EventHandler(this.tbSetUp_Click);
            // 
            // MenuView
            // 
            this.MenuView.Name = "MenuView";
            this.MenuView.Text = "查看";
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.MenuItemHelp, this.DownloadInfo, this.MenuAbout});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Text = "帮助";
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Text = "帮助";
            this.MenuItemHelp.Click += new System.EventHandler(this.tbHelp_Click);
            // 
            // DownloadInfo
            // 
            this.DownloadInfo.Name = "DownloadInfo";
            this.DownloadInfo.Text = "下载升级内容";
            this.DownloadInfo.Click += new System.EventHandler(this.DownloadInfo_Click);
            // 
            // MenuAbout
            // 
            this.MenuAbout.Name = "MenuAbout";
            this.MenuAbout.Text = "关于";
            this.MenuAbout.Click += new System.EventHandler(this.MenuAbout_Click);
            // 
            // m_tsTMFToolBar
            // 
            this.m_tsTMFToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.tbCreatWareHouse, this.tbPWareHouse, this.tbDeliveryXH, this.tbCardUp, this.tbCustomQuery, this.tbAlarm, this.tbSetUp, this.tbLock, this.tbCalc, this.tbRefresh, this.tbMultiLine,
                        this.tscbMultiServerList, this.tbHelp, this.tb_About, this.tb_DownloadInfo, this.tblogOut, this.toolStripLabelAgency});
            this.m_tsTMFToolBar.Location = new System.Drawing.Point(0, 25);
            this.m_tsTMFToolBar.Name = "m_tsTMFToolBar";
            this.m_tsTMFToolBar.Size = new System.Drawing.Size(1016, 25);
            this.m_tsTMFToolBar.TabIndex = 1;
            // 
            // tbCreatWareHouse
            // 
            this.tbCreatWareHouse.Name = "tbCreatWareHouse";
            this.tbCreatWareHouse.Text = "建仓";
            this.tbCreatWareHouse.Click += new System.EventHandler(this.tbCreatWareHouse_Click);
            this.tbCreatWareHouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbPWareHouse
            // 
            this.tbPWareHouse.Name = "tbPWareHouse";
            this.tbPWareHouse.Text = "回购";
            this.tbPWareHouse.Click += new System.EventHandler(this.toolStripMenuItemSP_Click);
            this.tbPWareHouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbDeliveryXH
            // 
            this.tbDeliveryXH.Name = "tbDeliveryXH";
            this.tbDeliveryXH.Text = "交收";
            this.tbDeliveryXH.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            this.tbDeliveryXH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbCardUp
            // 
            this.tbCardUp.Name = "tbCardUp";
            this.tbCardUp.Text = "挂牌";
            this.tbCardUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbCustomQuery
            // 
            this.tbCustomQuery.Name = "tbCustomQuery";
            this.tbCustomQuery.Text = "查询";
            this.tbCustomQuery.Click += new System.EventHandler(this.tbCustomQuery_Click);
            this.tbCustomQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbAlarm
            // 
            this.tbAlarm.Name = "tbAlarm";
            this.tbAlarm.Text = "预警";
            this.tbAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbAlarm.Click += new System.EventHandler(this.tbAlarm_Click);
            // 
            // tbSetUp
            // 
            this.tbSetUp.Name = "tbSetUp";
            this.tbSetUp.Text = "设置";
            this.tbSetUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbSetUp.Click += new System.EventHandler(this.tbSetUp_Click);
            // 
            // tbLock
            // 
            this.tbLock.Name = "tbLock";
            this.tbLock.Text = "锁定";
            this.tbLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbLock.Click += new System.EventHandler(this.tbLock_Click);
            // 
            // tbCalc
            // 
            this.tbCalc.Name = "tbCalc";
            this.tbCalc.Text = "计算器";
            this.tbCalc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbCalc.Click += new System.EventHandler(this.tbCalc_Click);
            // 
            // tbRefresh
            // 
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Text = "刷新";
            this.tbRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // tbMultiLine
            // 
            this.tbMultiLine.Name = "tbMultiLine";
            this.tbMultiLine.Text = "线路";
            this.tbMultiLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbMultiLine.Click += new System.EventHandler(this.tbMultiLine_Click);
            // 
            // tbHelp
            // 
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Text = "帮助";
            this.tbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
            // 
            // tb_About
            // 
            this.tb_About.Name = "tb_About";
            this.tb_About.Text = "关于";
            this.tb_About.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tb_About.Click += new System.EventHandler(this.tb_About_Click);
            // 
            // tb_DownloadInfo
            // 
            this.tb_DownloadInfo.Name = "tb_DownloadInfo";
            this.tb_DownloadInfo.Text = "下载升级内容";
            this.tb_DownloadInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tb_DownloadInfo.Click += new System.EventHandler(this.tb_DownloadInfo_Click);
            // 
            // tblogOut
            // 
            this.tblogOut.Name = "tblogOut";
            this.tblogOut.Text = "注销";
            this.tblogOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tblogOut.Click += new System.EventHandler(this.tblogOut_Click);
            // 
            // tscbMultiServerList
            // 
            this.tscbMultiServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbMultiServerList.Name = "tscbMultiServerList";
            this.tscbMultiServerList.Size = new System.Drawing.Size(121, 25);
            this.tscbMultiServerList.SelectedIndexChanged += new System.EventHandler(this.tscbMultiServerList_SelectedIndexChanged_1);
            // 
            // toolStripLabelAgency
            // 
            this.toolStripLabelAgency.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelAgency.Name = "toolStripLabelAgency";
            this.toolStripLabelAgency.Text = "经纪商";
            this.toolStripLabelAgency.Visible = false;
            // 
            // statusInfo
            // 
            this.statusInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.info, this.user, this.status, this.tlb_time, this.toolStripSystemStatus, this.toolStripStatusEnvironment});
            this.statusInfo.Location = new System.Drawing.Point(0, 708);
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(1016, 22);
            this.statusInfo.TabIndex = 3;
            this.statusInfo.Resize += new System.EventHandler(this.statusInfo_Resize);
            // 
            // info
            // 
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(400, 17);
            this.info.Text = "信息提示：";
            this.info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // user
            // 
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(140, 17);
            this.user.Text = "登陆账号:";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(40, 17);
            this.status.Text = "连接";
            this.status.BackColor = System.Drawing.Color.Lime;
            this.status.Click += new System.EventHandler(this.status_Click);
            this.status.DoubleClick += new System.EventHandler(this.status_DoubleClick);
            // 
            // tlb_time
            // 
            this.tlb_time.Name = "tlb_time";
            this.tlb_time.Size = new System.Drawing.Size(140, 17);
            this.tlb_time.Text = "";
            // 
            // toolStripSystemStatus
            // 
            this.toolStripSystemStatus.Name = "toolStripSystemStatus";
            this.toolStripSystemStatus.Size = new System.Drawing.Size(140, 17);
            this.toolStripSystemStatus.Text = "系统状态：";
            // 
            // toolStripStatusEnvironment
            // 
            this.toolStripStatusEnvironment.Name = "toolStripStatusEnvironment";
            this.toolStripStatusEnvironment.Size = new System.Drawing.Size(80, 17);
            this.toolStripStatusEnvironment.Text = "";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerAll);
            this.splitContainer1.Panel2.Controls.Add(this.panelLock);
            this.splitContainer1.Panel2.Controls.Add(this.tabTMain);
            this.splitContainer1.Panel2.Controls.Add(this.dgv_firminfo);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 658);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainerAll
            // 
            this.splitContainerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAll.Location = new System.Drawing.Point(0, 0);
            this.splitContainerAll.Name = "splitContainerAll";
            this.splitContainerAll.Panel1.Controls.Add(this.splitContainerHQ);
            this.splitContainerAll.Panel2.AutoScroll = true;
            this.splitContainerAll.Panel2.Resize += new System.EventHandler(this.splitContainerAll_Panel2_Resize);
            this.splitContainerAll.Size = new System.Drawing.Size(1016, 330);
            this.splitContainerAll.SplitterDistance = 560;
            this.splitContainerAll.TabIndex = 0;
            // 
            // splitContainerHQ
            // 
            this.splitContainerHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerHQ.Location = new System.Drawing.Point(0, 0);
            this.splitContainerHQ.Name = "splitContainerHQ";
            this.splitContainerHQ.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerHQ.Panel1Collapsed = true;
            this.splitContainerHQ.Panel2.Resize += new System.EventHandler(this.splitContainerHQ_Panel2_Resize);
            this.splitContainerHQ.Size = new System.Drawing.Size(560, 330);
            this.splitContainerHQ.SplitterDistance = 25;
            this.splitContainerHQ.TabIndex = 0;
            // 
            // tabTMain
            // 
            this.tabTMain.Controls.Add(this.tabPage1);
            this.tabTMain.Controls.Add(this.tabPage2);
            this.tabTMain.Controls.Add(this.tabPage3);
            this.tabTMain.Controls.Add(this.tabPage4);
            this.tabTMain.Controls.Add(this.tabPage5);
            this.tabTMain.Controls.Add(this.tabPage6);
            this.tabTMain.Controls.Add(this.tabPage8);
            this.tabTMain.Controls.Add(this.tabPage11);
            this.tabTMain.Controls.Add(this.tabPage12);
            this.tabTMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTMain.Location = new System.Drawing.Point(0, 0);
            this.tabTMain.Name = "tabTMain";
            this.tabTMain.SelectedIndex = 0;
            this.tabTMain.Size = new System.Drawing.Size(756, 324);
            this.tabTMain.TabIndex = 0;
            this.tabTMain.SelectedIndexChanged += new System.EventHandler(this.tabTMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbHoldingDetailInfo);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(748, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "持牌明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbOrderInfo);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(748, 298);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "指价摘牌单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbTradeInfo);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(748, 298);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "成交查询";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvHoldingInfoF6);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(748, 298);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "持牌汇总";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.gbCommodityInfo);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(748, 298);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "产品信息";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.gbOrderInfoF3);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(748, 298);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "委托查询";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.dvgYJInfoF9);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(748, 298);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "预警信息";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.dgvCustomerOrderF10);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(748, 298);
            this.tabPage11.TabIndex = 7;
            this.tabPage11.Text = "客户下单情况";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.dgvFirmFundsF10);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(748, 298);
            this.tabPage12.TabIndex = 8;
            this.tabPage12.Text = "会员资金";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // gbHoldingDetailInfo
            // 
            this.gbHoldingDetailInfo.Controls.Add(this.dgvHoldingDetailInfo);
            this.gbHoldingDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHoldingDetailInfo.Location = new System.Drawing.Point(0, 0);
            this.gbHoldingDetailInfo.Name = "gbHoldingDetailInfo";
            this.gbHoldingDetailInfo.Size = new System.Drawing.Size(748, 298);
            this.gbHoldingDetailInfo.TabIndex = 0;
            this.gbHoldingDetailInfo.TabStop = false;
            this.gbHoldingDetailInfo.Text = "持牌明细";
            // 
            // gbOrderInfo
            // 
            this.gbOrderInfo.Controls.Add(this.dgvOrderInfo);
            this.gbOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOrderInfo.Location = new System.Drawing.Point(0, 0);
            this.gbOrderInfo.Name = "gbOrderInfo";
            this.gbOrderInfo.Size = new System.Drawing.Size(748, 298);
            this.gbOrderInfo.TabIndex = 0;
            this.gbOrderInfo.TabStop = false;
            this.gbOrderInfo.Text = "指价摘牌单";
            // 
            // gbTradeInfo
            // 
            this.gbTradeInfo.Controls.Add(this.dvgTradeInfo);
            this.gbTradeInfo.Controls.Add(this.panel2);
            this.gbTradeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTradeInfo.Location = new System.Drawing.Point(0, 0);
            this.gbTradeInfo.Name = "gbTradeInfo";
            this.gbTradeInfo.Size = new System.Drawing.Size(748, 298);
            this.gbTradeInfo.TabIndex = 0;
            this.gbTradeInfo.TabStop = false;
            this.gbTradeInfo.Text = "成交信息";
            this.gbTradeInfo.SizeChanged += new System.EventHandler(this.gbTradeInfo_SizeChanged);
            // 
            // gbCommodityInfo
            // 
            this.gbCommodityInfo.Controls.Add(this.dgvCommodityInfo);
            this.gbCommodityInfo.Controls.Add(this.cbCommodityInfo);
            this.gbCommodityInfo.Controls.Add(this.LableCommodity);
            this.gbCommodityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCommodityInfo.Location = new System.Drawing.Point(0, 0);
            this.gbCommodityInfo.Name = "gbCommodityInfo";
            this.gbCommodityInfo.Size = new System.Drawing.Size(748, 298);
            this.gbCommodityInfo.TabIndex = 0;
            this.gbCommodityInfo.TabStop = false;
            this.gbCommodityInfo.Text = "产品信息";
            this.gbCommodityInfo.SizeChanged += new System.EventHandler(this.gbCommodityInfo_SizeChanged);
            // 
            // gbOrderInfoF3
            // 
            this.gbOrderInfoF3.Controls.Add(this.dgvOrderInfoF3);
            this.gbOrderInfoF3.Controls.Add(this.panel1);
            this.gbOrderInfoF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOrderInfoF3.Location = new System.Drawing.Point(0, 0);
            this.gbOrderInfoF3.Name = "gbOrderInfoF3";
            this.gbOrderInfoF3.Size = new System.Drawing.Size(748, 298);
            this.gbOrderInfoF3.TabIndex = 0;
            this.gbOrderInfoF3.TabStop = false;
            this.gbOrderInfoF3.Text = "委托信息";
            this.gbOrderInfoF3.SizeChanged += new System.EventHandler(this.gbOrderInfoF3_SizeChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbBuySell);
            this.panel1.Controls.Add(this.cbCommodity);
            this.panel1.Controls.Add(this.cbBuySell);
            this.panel1.Controls.Add(this.lbSeller);
            this.panel1.Controls.Add(this.lbSettleBasis);
            this.panel1.Controls.Add(this.cbSeller);
            this.panel1.Controls.Add(this.cbSettleBasis);
            this.panel1.Controls.Add(this.lbOrderInfoType);
            this.panel1.Controls.Add(this.lbStatic);
            this.panel1.Controls.Add(this.cbOrderInfoType);
            this.panel1.Controls.Add(this.cbStatic);
            this.panel1.Controls.Add(this.Selectbt);
            this.panel1.Controls.Add(this.btReset);
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 48);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbCommodityF4);
            this.panel2.Controls.Add(this.cbCommodityF4);
            this.panel2.Controls.Add(this.lbSellerF4);
            this.panel2.Controls.Add(this.cbSellerF4);
            this.panel2.Controls.Add(this.lbSettleBasisF4F4);
            this.panel2.Controls.Add(this.cbSettleBasisF4);
            this.panel2.Controls.Add(this.lbBuySellF4);
            this.panel2.Controls.Add(this.cbBuySellF4);
            this.panel2.Controls.Add(this.btSelectF4);
            this.panel2.Controls.Add(this.butReset);
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(742, 40);
            this.panel2.TabIndex = 0;
            // 
            // LableCommodity
            // 
            this.LableCommodity.AutoSize = true;
            this.LableCommodity.Location = new System.Drawing.Point(6, 20);
            this.LableCommodity.Name = "LableCommodity";
            this.LableCommodity.Size = new System.Drawing.Size(53, 12);
            this.LableCommodity.TabIndex = 0;
            this.LableCommodity.Text = "产品：";
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Location = new System.Drawing.Point(3, 3);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(53, 12);
            this.lbBuySell.TabIndex = 0;
            this.lbBuySell.Text = "买卖：";
            // 
            // lbSeller
            // 
            this.lbSeller.AutoSize = true;
            this.lbSeller.Location = new System.Drawing.Point(160, 3);
            this.lbSeller.Name = "lbSeller";
            this.lbSeller.Size = new System.Drawing.Size(53, 12);
            this.lbSeller.TabIndex = 0;
            this.lbSeller.Text = "挂牌方：";
            // 
            // lbSettleBasis
            // 
            this.lbSettleBasis.AutoSize = true;
            this.lbSettleBasis.Location = new System.Drawing.Point(160, 26);
            this.lbSettleBasis.Name = "lbSettleBasis";
            this.lbSettleBasis.Size = new System.Drawing.Size(53, 12);
            this.lbSettleBasis.TabIndex = 0;
            this.lbSettleBasis.Text = "类型：";
            // 
            // lbOrderInfoType
            // 
            this.lbOrderInfoType.AutoSize = true;
            this.lbOrderInfoType.Location = new System.Drawing.Point(330, 3);
            this.lbOrderInfoType.Name = "lbOrderInfoType";
            this.lbOrderInfoType.Size = new System.Drawing.Size(53, 12);
            this.lbOrderInfoType.TabIndex = 0;
            this.lbOrderInfoType.Text = "指令：";
            // 
            // lbStatic
            // 
            this.lbStatic.AutoSize = true;
            this.lbStatic.Location = new System.Drawing.Point(330, 26);
            this.lbStatic.Name = "lbStatic";
            this.lbStatic.Size = new System.Drawing.Size(53, 12);
            this.lbStatic.TabIndex = 0;
            this.lbStatic.Text = "状态：";
            // 
            // lbCommodityF4
            // 
            this.lbCommodityF4.AutoSize = true;
            this.lbCommodityF4.Location = new System.Drawing.Point(3, 10);
            this.lbCommodityF4.Name = "lbCommodityF4";
            this.lbCommodityF4.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityF4.TabIndex = 0;
            this.lbCommodityF4.Text = "商品：";
            // 
            // lbSellerF4
            // 
            this.lbSellerF4.AutoSize = true;
            this.lbSellerF4.Location = new System.Drawing.Point(160, 10);
            this.lbSellerF4.Name = "lbSellerF4";
            this.lbSellerF4.Size = new System.Drawing.Size(53, 12);
            this.lbSellerF4.TabIndex = 0;
            this.lbSellerF4.Text = "挂牌方：";
            // 
            // lbSettleBasisF4F4
            // 
            this.lbSettleBasisF4F4.AutoSize = true;
            this.lbSettleBasisF4F4.Location = new System.Drawing.Point(330, 10);
            this.lbSettleBasisF4F4.Name = "lbSettleBasisF4F4";
            this.lbSettleBasisF4F4.Size = new System.Drawing.Size(53, 12);
            this.lbSettleBasisF4F4.TabIndex = 0;
            this.lbSettleBasisF4F4.Text = "类型：";
            // 
            // lbBuySellF4
            // 
            this.lbBuySellF4.AutoSize = true;
            this.lbBuySellF4.Location = new System.Drawing.Point(480, 10);
            this.lbBuySellF4.Name = "lbBuySellF4";
            this.lbBuySellF4.Size = new System.Drawing.Size(53, 12);
            this.lbBuySellF4.TabIndex = 0;
            this.lbBuySellF4.Text = "买卖：";
            // 
            // MessageInfo
            // 
            // 
            // ErrorMessage
            // 
            // 
            // labelPwdInfo
            // 
            // 
            // cbCommodity
            // 
            this.cbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommodity.FormattingEnabled = true;
            this.cbCommodity.Location = new System.Drawing.Point(60, 0);
            this.cbCommodity.Name = "cbCommodity";
            this.cbCommodity.Size = new System.Drawing.Size(100, 20);
            this.cbCommodity.TabIndex = 1;
            // 
            // cbSeller
            // 
            this.cbSeller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeller.FormattingEnabled = true;
            this.cbSeller.Location = new System.Drawing.Point(220, 0);
            this.cbSeller.Name = "cbSeller";
            this.cbSeller.Size = new System.Drawing.Size(100, 20);
            this.cbSeller.TabIndex = 1;
            // 
            // cbOrderInfoType
            // 
            this.cbOrderInfoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderInfoType.FormattingEnabled = true;
            this.cbOrderInfoType.Location = new System.Drawing.Point(390, 0);
            this.cbOrderInfoType.Name = "cbOrderInfoType";
            this.cbOrderInfoType.Size = new System.Drawing.Size(100, 20);
            this.cbOrderInfoType.TabIndex = 1;
            // 
            // cbStatic
            // 
            this.cbStatic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatic.FormattingEnabled = true;
            this.cbStatic.Location = new System.Drawing.Point(390, 23);
            this.cbStatic.Name = "cbStatic";
            this.cbStatic.Size = new System.Drawing.Size(100, 20);
            this.cbStatic.TabIndex = 1;
            // 
            // cbBuySell
            // 
            this.cbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuySell.FormattingEnabled = true;
            this.cbBuySell.Location = new System.Drawing.Point(60, 23);
            this.cbBuySell.Name = "cbBuySell";
            this.cbBuySell.Size = new System.Drawing.Size(100, 20);
            this.cbBuySell.TabIndex = 1;
            // 
            // cbSettleBasis
            // 
            this.cbSettleBasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettleBasis.FormattingEnabled = true;
            this.cbSettleBasis.Location = new System.Drawing.Point(220, 23);
            this.cbSettleBasis.Name = "cbSettleBasis";
            this.cbSettleBasis.Size = new System.Drawing.Size(100, 20);
            this.cbSettleBasis.TabIndex = 1;
            // 
            // cbCommodityF4
            // 
            this.cbCommodityF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommodityF4.FormattingEnabled = true;
            this.cbCommodityF4.Location = new System.Drawing.Point(60, 7);
            this.cbCommodityF4.Name = "cbCommodityF4";
            this.cbCommodityF4.Size = new System.Drawing.Size(100, 20);
            this.cbCommodityF4.TabIndex = 1;
            // 
            // cbSellerF4
            // 
            this.cbSellerF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellerF4.FormattingEnabled = true;
            this.cbSellerF4.Location = new System.Drawing.Point(220, 7);
            this.cbSellerF4.Name = "cbSellerF4";
            this.cbSellerF4.Size = new System.Drawing.Size(100, 20);
            this.cbSellerF4.TabIndex = 1;
            // 
            // cbSettleBasisF4
            // 
            this.cbSettleBasisF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettleBasisF4.FormattingEnabled = true;
            this.cbSettleBasisF4.Location = new System.Drawing.Point(390, 7);
            this.cbSettleBasisF4.Name = "cbSettleBasisF4";
            this.cbSettleBasisF4.Size = new System.Drawing.Size(100, 20);
            this.cbSettleBasisF4.TabIndex = 1;
            // 
            // cbBuySellF4
            // 
            this.cbBuySellF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuySellF4.FormattingEnabled = true;
            this.cbBuySellF4.Location = new System.Drawing.Point(540, 7);
            this.cbBuySellF4.Name = "cbBuySellF4";
            this.cbBuySellF4.Size = new System.Drawing.Size(100, 20);
            this.cbBuySellF4.TabIndex = 1;
            // 
            // cbCommodityInfo
            // 
            this.cbCommodityInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommodityInfo.FormattingEnabled = true;
            this.cbCommodityInfo.Location = new System.Drawing.Point(65, 16);
            this.cbCommodityInfo.Name = "cbCommodityInfo";
            this.cbCommodityInfo.Size = new System.Drawing.Size(100, 20);
            this.cbCommodityInfo.TabIndex = 1;
            this.cbCommodityInfo.SelectedIndexChanged += new System.EventHandler(this.cbCommodityInfo_SelectedIndexChanged_1);
            // 
            // buttonUnLock
            // 
            this.buttonUnLock.Location = new System.Drawing.Point(210, 100);
            this.buttonUnLock.Name = "buttonUnLock";
            this.buttonUnLock.Size = new System.Drawing.Size(60, 23);
            this.buttonUnLock.TabIndex = 2;
            this.buttonUnLock.Text = "解锁";
            this.buttonUnLock.UseVisualStyleBackColor = true;
            this.buttonUnLock.Click += new System.EventHandler(this.buttonUnLock_Click_1);
            // 
            // Selectbt
            // 
            this.Selectbt.Location = new System.Drawing.Point(560, 0);
            this.Selectbt.Name = "Selectbt";
            this.Selectbt.Size = new System.Drawing.Size(60, 23);
            this.Selectbt.TabIndex = 2;
            this.Selectbt.Text = "查询";
            this.Selectbt.UseVisualStyleBackColor = true;
            this.Selectbt.Click += new System.EventHandler(this.Selectbt_Click);
            // 
            // btReset
            // 
            this.btReset.Location = new System.Drawing.Point(640, 0);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(60, 23);
            this.btReset.TabIndex = 2;
            this.btReset.Text = "重置";
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // btSelectF4
            // 
            this.btSelectF4.Location = new System.Drawing.Point(660, 6);
            this.btSelectF4.Name = "btSelectF4";
            this.btSelectF4.Size = new System.Drawing.Size(60, 23);
            this.btSelectF4.TabIndex = 2;
            this.btSelectF4.Text = "查询";
            this.btSelectF4.UseVisualStyleBackColor = true;
            this.btSelectF4.Click += new System.EventHandler(this.btSelectF4_Click);
            // 
            // butReset
            // 
            this.butReset.Location = new System.Drawing.Point(740, 6);
            this.butReset.Name = "butReset";
            this.butReset.Size = new System.Drawing.Size(60, 23);
            this.butReset.TabIndex = 2;
            this.butReset.Text = "重置";
            this.butReset.UseVisualStyleBackColor = true;
            this.butReset.Click += new System.EventHandler(this.butReset_Click);
            // 
            // dgvHoldingDetailInfo
            // 
            this.dgvHoldingDetailInfo.AllowUserToAddRows = false;
            this.dgvHoldingDetailInfo.AllowUserToDeleteRows = false;
            this.dgvHoldingDetailInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvHoldingDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldingDetailInfo.AutoGenerateColumns = false;
            this.dgvHoldingDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.dgvHDIHoldingID, this.dgvHDICardID, this.dgvHDISeller, this.dgvHDICommodityName, this.dgvHDIBuySellText, this.dgvHDIOpenQuantity, this.dgvHDIHoldingQuantity, this.dgvHDIOpenPrice, this.dgvHDIHoldPrice, this.dgvHDIClosePrice, this.dgvHDIStopLossShow, this.dgvHDIStopLoss, this.dgvHDIStopProfit, this.dgvHDIStopProfitShow, this.dgvHDIFloatingPrice, this.dgvHDIAgio, this.dgvHDICCBail, this.dgvHDICommPrice, this.dgvHDIOrderTime, this.dgvHDIBail, this.dgvHDIOtherID, this.dgvHDILastApplyDate, this.dgvHDIAgentID, this.dgvHDITraderID, this.dgvHDICommodityID, this.dgvHDIBuySell, this.dgvHDIUnitQty});
            this.dgvHoldingDetailInfo.ContextMenuStrip = this.contextMenuStripHoldingDetail;
            this.dgvHoldingDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldingDetailInfo.Location = new System.Drawing.Point(3, 17);
            this.dgvHoldingDetailInfo.Name = "dgvHoldingDetailInfo";
            this.dgvHoldingDetailInfo.Size = new System.Drawing.Size(742, 278);
            this.dgvHoldingDetailInfo.TabIndex = 0;
            this.dgvHoldingDetailInfo.ReadOnly = true;
            this.dgvHoldingDetailInfo.RowTemplate.Height = 23;
            this.dgvHoldingDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoldingDetailInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvHoldingDetailInfo_Scroll);
            // 
            // dgvOrderInfo
            // 
            this.dgvOrderInfo.AllowUserToAddRows = false;
            this.dgvOrderInfo.AllowUserToDeleteRows = false;
            this.dgvOrderInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderInfo.AutoGenerateColumns = false;
            this.dgvOrderInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.dgvOIOrderNo, this.dgvOICommodityID, this.dgvOICommodityName, this.dgvOISeller, this.dgvOISellBuy, this.dgvOITradeQuantity, this.dgvOIOrderPrice, this.dgvOIOrderInfoState, this.dgvOITime});
            this.dgvOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderInfo.Location = new System.Drawing.Point(3, 17);
            this.dgvOrderInfo.Name = "dgvOrderInfo";
            this.dgvOrderInfo.Size = new System.Drawing.Size(742, 278);
            this.dgvOrderInfo.TabIndex = 0;
            this.dgvOrderInfo.ReadOnly = true;
            this.dgvOrderInfo.RowTemplate.Height = 23;
            this.dgvOrderInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvOrderInfo_Scroll);
            this.dgvOrderInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderInfo_CellMouseClick);
            // 
            // dvgTradeInfo
            // 
            this.dvgTradeInfo.AllowUserToAddRows = false;
            this.dvgTradeInfo.AllowUserToDeleteRows = false;
            this.dvgTradeInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvgTradeInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgTradeInfo.Location = new System.Drawing.Point(3, 59);
            this.dvgTradeInfo.Name = "dvgTradeInfo";
            this.dvgTradeInfo.Size = new System.Drawing.Size(742, 236);
            this.dvgTradeInfo.TabIndex = 1;
            this.dvgTradeInfo.ReadOnly = true;
            this.dvgTradeInfo.RowTemplate.Height = 23;
            this.dvgTradeInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvgTradeInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dvgTradeInfo_Scroll);
            this.dvgTradeInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dvgTradeInfo_CellFormatting);
            // 
            // dgvHoldingInfoF6
            // 
            this.dgvHoldingInfoF6.AllowUserToAddRows = false;
            this.dgvHoldingInfoF6.AllowUserToDeleteRows = false;
            this.dgvHoldingInfoF6.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvHoldingInfoF6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldingInfoF6.ContextMenuStrip = this.contextMenuStripF6;
            this.dgvHoldingInfoF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldingInfoF6.Location = new System.Drawing.Point(3, 17);
            this.dgvHoldingInfoF6.Name = "dgvHoldingInfoF6";
            this.dgvHoldingInfoF6.Size = new System.Drawing.Size(742, 278);
            this.dgvHoldingInfoF6.TabIndex = 0;
            this.dgvHoldingInfoF6.ReadOnly = true;
            this.dgvHoldingInfoF6.RowTemplate.Height = 23;
            this.dgvHoldingInfoF6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoldingInfoF6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvHoldingInfoF6_Scroll);
            // 
            // dgvCommodityInfo
            // 
            this.dgvCommodityInfo.AllowUserToAddRows = false;
            this.dgvCommodityInfo.AllowUserToDeleteRows = false;
            this.dgvCommodityInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCommodityInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommodityInfo.Location = new System.Drawing.Point(3, 40);
            this.dgvCommodityInfo.Name = "dgvCommodityInfo";
            this.dgvCommodityInfo.Size = new System.Drawing.Size(742, 255);
            this.dgvCommodityInfo.TabIndex = 2;
            this.dgvCommodityInfo.ReadOnly = true;
            this.dgvCommodityInfo.RowTemplate.Height = 23;
            this.dgvCommodityInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommodityInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvCommodityInfo_Scroll);
            // 
            // dgvOrderInfoF3
            // 
            this.dgvOrderInfoF3.AllowUserToAddRows = false;
            this.dgvOrderInfoF3.AllowUserToDeleteRows = false;
            this.dgvOrderInfoF3.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderInfoF3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderInfoF3.Location = new System.Drawing.Point(3, 67);
            this.dgvOrderInfoF3.Name = "dgvOrderInfoF3";
            this.dgvOrderInfoF3.Size = new System.Drawing.Size(742, 228);
            this.dgvOrderInfoF3.TabIndex = 1;
            this.dgvOrderInfoF3.ReadOnly = true;
            this.dgvOrderInfoF3.RowTemplate.Height = 23;
            this.dgvOrderInfoF3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderInfoF3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvOrderInfoF3_Scroll);
            this.dgvOrderInfoF3.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderInfoF3_CellMouseClick);
            this.dgvOrderInfoF3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderInfoF3_ColumnHeaderMouseClick);
            // 
            // dvgYJInfoF9
            // 
            this.dvgYJInfoF9.AllowUserToAddRows = false;
            this.dvgYJInfoF9.AllowUserToDeleteRows = false;
            this.dvgYJInfoF9.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvgYJInfoF9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgYJInfoF9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvgYJInfoF9.Location = new System.Drawing.Point(3, 17);
            this.dvgYJInfoF9.Name = "dvgYJInfoF9";
            this.dvgYJInfoF9.Size = new System.Drawing.Size(742, 278);
            this.dvgYJInfoF9.TabIndex = 0;
            this.dvgYJInfoF9.ReadOnly = true;
            this.dvgYJInfoF9.RowTemplate.Height = 23;
            this.dvgYJInfoF9.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvgYJInfoF9.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dvgYJInfoF9_Scroll);
            this.dvgYJInfoF9.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dvgYJInfoF9_CellMouseClick);
            this.dvgYJInfoF9.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dvgYJInfoF9_CellMouseDoubleClick);
            this.dvgYJInfoF9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dvgYJInfoF9_MouseClick);
            // 
            // dgvCustomerOrderF10
            // 
            this.dgvCustomerOrderF10.AllowUserToAddRows = false;
            this.dgvCustomerOrderF10.AllowUserToDeleteRows = false;
            this.dgvCustomerOrderF10.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCustomerOrderF10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerOrderF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomerOrderF10.Location = new System.Drawing.Point(3, 17);
            this.dgvCustomerOrderF10.Name = "dgvCustomerOrderF10";
            this.dgvCustomerOrderF10.Size = new System.Drawing.Size(742, 278);
            this.dgvCustomerOrderF10.TabIndex = 0;
            this.dgvCustomerOrderF10.ReadOnly = true;
            this.dgvCustomerOrderF10.RowTemplate.Height = 23;
            this.dgvCustomerOrderF10.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerOrderF10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvCustomerOrderF10_MouseClick);
            // 
            // dgvFirmFundsF10
            // 
            this.dgvFirmFundsF10.AllowUserToAddRows = false;
            this.dgvFirmFundsF10.AllowUserToDeleteRows = false;
            this.dgvFirmFundsF10.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFirmFundsF10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirmFundsF10.ContextMenuStrip = this.contextMenuStripF7;
            this.dgvFirmFundsF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFirmFundsF10.Location = new System.Drawing.Point(3, 17);
            this.dgvFirmFundsF10.Name = "dgvFirmFundsF10";
            this.dgvFirmFundsF10.Size = new System.Drawing.Size(742, 278);
            this.dgvFirmFundsF10.TabIndex = 0;
            this.dgvFirmFundsF10.ReadOnly = true;
            this.dgvFirmFundsF10.RowTemplate.Height = 23;
            this.dgvFirmFundsF10.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgv_firminfo
            // 
            this.dgv_firminfo.AllowUserToAddRows = false;
            this.dgv_firminfo.AllowUserToDeleteRows = false;
            this.dgv_firminfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_firminfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_firminfo.ContextMenuStrip = this.contextMenuStripFirmInfo;
            this.dgv_firminfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.dgv_firminfo.Location = new System.Drawing.Point(756, 0);
            this.dgv_firminfo.Name = "dgv_firminfo";
            this.dgv_firminfo.Size = new System.Drawing.Size(260, 324);
            this.dgv_firminfo.TabIndex = 1;
            this.dgv_firminfo.ColumnHeadersVisible = false;
            this.dgv_firminfo.RowHeadersVisible = false;
            this.dgv_firminfo.ReadOnly = true;
            this.dgv_firminfo.RowTemplate.Height = 23;
            this.dgv_firminfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_firminfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgv_firminfo_Scroll);
            this.dgv_firminfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_firminfo_DataBindingComplete);
            // 
            // dgvHDIHoldingID
            // 
            this.dgvHDIHoldingID.DataPropertyName = "HoldingID";
            this.dgvHDIHoldingID.HeaderText = "HoldingID";
            this.dgvHDIHoldingID.Name = "HoldingID";
            this.dgvHDIHoldingID.ReadOnly = true;
            // 
            // dgvHDICardID
            // 
            this.dgvHDICardID.DataPropertyName = "CardID";
            this.dgvHDICardID.HeaderText = "CardID";
            this.dgvHDICardID.Name = "CardID";
            this.dgvHDICardID.ReadOnly = true;
            // 
            // dgvHDISeller
            // 
            this.dgvHDISeller.DataPropertyName = "Seller";
            this.dgvHDISeller.HeaderText = "Seller";
            this.dgvHDISeller.Name = "Seller";
            this.dgvHDISeller.ReadOnly = true;
            // 
            // dgvHDICommodityName
            // 
            this.dgvHDICommodityName.DataPropertyName = "CommodityName";
            this.dgvHDICommodityName.HeaderText = "CommodityName";
            this.dgvHDICommodityName.Name = "CommodityName";
            this.dgvHDICommodityName.ReadOnly = true;
            // 
            // dgvHDIBuySellText
            // 
            this.dgvHDIBuySellText.DataPropertyName = "BuySellText";
            this.dgvHDIBuySellText.HeaderText = "BuySellText";
            this.dgvHDIBuySellText.Name = "BuySellText";
            this.dgvHDIBuySellText.ReadOnly = true;
            // 
            // dgvHDIOpenQuantity
            // 
            this.dgvHDIOpenQuantity.DataPropertyName = "OpenQuantity";
            this.dgvHDIOpenQuantity.HeaderText = "OpenQuantity";
            this.dgvHDIOpenQuantity.Name = "OpenQuantity";
            this.dgvHDIOpenQuantity.ReadOnly = true;
            // 
            // dgvHDIHoldingQuantity
            // 
            this.dgvHDIHoldingQuantity.DataPropertyName = "HoldingQuantity";
            this.dgvHDIHoldingQuantity.HeaderText = "HoldingQuantity";
            this.dgvHDIHoldingQuantity.Name = "HoldingQuantity";
            this.dgvHDIHoldingQuantity.ReadOnly = true;
            // 
            // dgvHDIOpenPrice
            // 
            this.dgvHDIOpenPrice.DataPropertyName = "OpenPrice";
            this.dgvHDIOpenPrice.HeaderText = "OpenPrice";
            this.dgvHDIOpenPrice.Name = "OpenPrice";
            this.dgvHDIOpenPrice.ReadOnly = true;
            // 
            // dgvHDIHoldPrice
            // 
            this.dgvHDIHoldPrice.DataPropertyName = "HoldPrice";
            this.dgvHDIHoldPrice.HeaderText = "HoldPrice";
            this.dgvHDIHoldPrice.Name = "HoldPrice";
            this.dgvHDIHoldPrice.ReadOnly = true;
            // 
            // dgvHDIClosePrice
            // 
            this.dgvHDIClosePrice.DataPropertyName = "ClosePrice";
            this.dgvHDIClosePrice.HeaderText = "ClosePrice";
            this.dgvHDIClosePrice.Name = "ClosePrice";
            this.dgvHDIClosePrice.ReadOnly = true;
            // 
            // dgvHDIStopLossShow
            // 
            this.dgvHDIStopLossShow.DataPropertyName = "StopLossShow";
            this.dgvHDIStopLossShow.HeaderText = "StopLossShow";
            this.dgvHDIStopLossShow.Name = "StopLossShow";
            this.dgvHDIStopLossShow.ReadOnly = true;
            // 
            // dgvHDIStopLoss
            // 
            this.dgvHDIStopLoss.DataPropertyName = "StopLoss";
            this.dgvHDIStopLoss.HeaderText = "StopLoss";
            this.dgvHDIStopLoss.Name = "StopLoss";
            this.dgvHDIStopLoss.ReadOnly = true;
            // 
            // dgvHDIStopProfit
            // 
            this.dgvHDIStopProfit.DataPropertyName = "StopProfit";
            this.dgvHDIStopProfit.HeaderText = "StopProfit";
            this.dgvHDIStopProfit.Name = "StopProfit";
            this.dgvHDIStopProfit.ReadOnly = true;
            // 
            // dgvHDIStopProfitShow
            // 
            this.dgvHDIStopProfitShow.DataPropertyName = "StopProfitShow";
            this.dgvHDIStopProfitShow.HeaderText = "StopProfitShow";
            this.dgvHDIStopProfitShow.Name = "StopProfitShow";
            this.dgvHDIStopProfitShow.ReadOnly = true;
            // 
            // dgvHDIFloatingPrice
            // 
            this.dgvHDIFloatingPrice.DataPropertyName = "FloatingPrice";
            this.dgvHDIFloatingPrice.HeaderText = "FloatingPrice";
            this.dgvHDIFloatingPrice.Name = "FloatingPrice";
            this.dgvHDIFloatingPrice.ReadOnly = true;
            // 
            // dgvHDIAgio
            // 
            this.dgvHDIAgio.DataPropertyName = "Agio";
            this.dgvHDIAgio.HeaderText = "Agio";
            this.dgvHDIAgio.Name = "Agio";
            this.dgvHDIAgio.ReadOnly = true;
            // 
            // dgvHDICCBail
            // 
            this.dgvHDICCBail.DataPropertyName = "CCBail";
            this.dgvHDICCBail.HeaderText = "CCBail";
            this.dgvHDICCBail.Name = "CCBail";
            this.dgvHDICCBail.ReadOnly = true;
            // 
            // dgvHDICommPrice
            // 
            this.dgvHDICommPrice.DataPropertyName = "CommPrice";
            this.dgvHDICommPrice.HeaderText = "CommPrice";
            this.dgvHDICommPrice.Name = "CommPrice";
            this.dgvHDICommPrice.ReadOnly = true;
            // 
            // dgvHDIOrderTime
            // 
            this.dgvHDIOrderTime.DataPropertyName = "OrderTime";
            this.dgvHDIOrderTime.HeaderText = "OrderTime";
            this.dgvHDIOrderTime.Name = "OrderTime";
            this.dgvHDIOrderTime.ReadOnly = true;
            // 
            // dgvHDIBail
            // 
            this.dgvHDIBail.DataPropertyName = "Bail";
            this.dgvHDIBail.HeaderText = "Bail";
            this.dgvHDIBail.Name = "Bail";
            this.dgvHDIBail.ReadOnly = true;
            // 
            // dgvHDIOtherID
            // 
            this.dgvHDIOtherID.DataPropertyName = "OtherID";
            this.dgvHDIOtherID.HeaderText = "OtherID";
            this.dgvHDIOtherID.Name = "OtherID";
            this.dgvHDIOtherID.ReadOnly = true;
            // 
            // dgvHDILastApplyDate
            // 
            this.dgvHDILastApplyDate.DataPropertyName = "LastApplyDate";
            this.dgvHDILastApplyDate.HeaderText = "LastApplyDate";
            this.dgvHDILastApplyDate.Name = "LastApplyDate";
            this.dgvHDILastApplyDate.ReadOnly = true;
            // 
            // dgvHDIAgentID
            // 
            this.dgvHDIAgentID.DataPropertyName = "AgentID";
            this.dgvHDIAgentID.HeaderText = "AgentID";
            this.dgvHDIAgentID.Name = "AgentID";
            this.dgvHDIAgentID.ReadOnly = true;
            // 
            // dgvHDITraderID
            // 
            this.dgvHDITraderID.DataPropertyName = "TraderID";
            this.dgvHDITraderID.HeaderText = "TraderID";
            this.dgvHDITraderID.Name = "TraderID";
            this.dgvHDITraderID.ReadOnly = true;
            // 
            // dgvHDICommodityID
            // 
            this.dgvHDICommodityID.DataPropertyName = "CommodityID";
            this.dgvHDICommodityID.HeaderText = "CommodityID";
            this.dgvHDICommodityID.Name = "CommodityID";
            this.dgvHDICommodityID.ReadOnly = true;
            // 
            // dgvHDIBuySell
            // 
            this.dgvHDIBuySell.DataPropertyName = "BuySell";
            this.dgvHDIBuySell.HeaderText = "BuySell";
            this.dgvHDIBuySell.Name = "BuySell";
            this.dgvHDIBuySell.ReadOnly = true;
            // 
            // dgvHDIUnitQty
            // 
            this.dgvHDIUnitQty.DataPropertyName = "UnitQty";
            this.dgvHDIUnitQty.HeaderText = "UnitQty";
            this.dgvHDIUnitQty.Name = "UnitQty";
            this.dgvHDIUnitQty.ReadOnly = true;
            // 
            // dgvOIOrderNo
            // 
            this.dgvOIOrderNo.DataPropertyName = "OrderNo";
            this.dgvOIOrderNo.HeaderText = "单号";
            this.dgvOIOrderNo.Name = "OrderNo";
            this.dgvOIOrderNo.ReadOnly = true;
            // 
            // dgvOICommodityID
            // 
            this.dgvOICommodityID.DataPropertyName = "CommodityID";
            this.dgvOICommodityID.HeaderText = "CommodityID";
            this.dgvOICommodityID.Name = "CommodityID";
            this.dgvOICommodityID.ReadOnly = true;
            this.dgvOICommodityID.Visible = false;
            // 
            // dgvOICommodityName
            // 
            this.dgvOICommodityName.DataPropertyName = "CommodityName";
            this.dgvOICommodityName.HeaderText = "商品";
            this.dgvOICommodityName.Name = "CommodityName";
            this.dgvOICommodityName.ReadOnly = true;
            // 
            // dgvOISeller
            // 
            this.dgvOISeller.DataPropertyName = "Seller";
            this.dgvOISeller.HeaderText = "挂牌方";
            this.dgvOISeller.Name = "Seller";
            this.dgvOISeller.ReadOnly = true;
            // 
            // dgvOISellBuy
            // 
            this.dgvOISellBuy.DataPropertyName = "SellBuy";
            this.dgvOISellBuy.HeaderText = "买卖";
            this.dgvOISellBuy.Name = "SellBuy";
            this.dgvOISellBuy.ReadOnly = true;
            // 
            // dgvOITradeQuantity
            // 
            this.dgvOITradeQuantity.DataPropertyName = "TradeQuantity";
            this.dgvOITradeQuantity.HeaderText = "数量";
            this.dgvOITradeQuantity.Name = "TradeQuantity";
            this.dgvOITradeQuantity.ReadOnly = true;
            // 
            // dgvOIOrderPrice
            // 
            this.dgvOIOrderPrice.DataPropertyName = "OrderPrice";
            this.dgvOIOrderPrice.HeaderText = "价格";
            this.dgvOIOrderPrice.Name = "OrderPrice";
            this.dgvOIOrderPrice.ReadOnly = true;
            // 
            // dgvOIOrderInfoState
            // 
            this.dgvOIOrderInfoState.DataPropertyName = "OrderInfoState";
            this.dgvOIOrderInfoState.HeaderText = "状态";
            this.dgvOIOrderInfoState.Name = "OrderInfoState";
            this.dgvOIOrderInfoState.ReadOnly = true;
            // 
            // dgvOITime
            // 
            this.dgvOITime.DataPropertyName = "Time";
            this.dgvOITime.HeaderText = "时间";
            this.dgvOITime.Name = "Time";
            this.dgvOITime.ReadOnly = true;
            // 
            // panelLock
            // 
            this.panelLock.BackgroundImage = new System.Drawing.Bitmap(300, 160);
            this.panelLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLock.Controls.Add(this.labelPwdInfo);
            this.panelLock.Controls.Add(this.textBoxPwd);
            this.panelLock.Controls.Add(this.buttonUnLock);
            this.panelLock.Location = new System.Drawing.Point(358, 82);
            this.panelLock.Name = "panelLock";
            this.panelLock.Size = new System.Drawing.Size(300, 160);
            this.panelLock.TabIndex = 3;
            this.panelLock.Visible = false;
            // 
            // labelPwdInfo
            // 
            this.labelPwdInfo.AutoSize = true;
            this.labelPwdInfo.Location = new System.Drawing.Point(40, 40);
            this.labelPwdInfo.Name = "labelPwdInfo";
            this.labelPwdInfo.Size = new System.Drawing.Size(101, 12);
            this.labelPwdInfo.TabIndex = 0;
            this.labelPwdInfo.Text = "请输入登录密码！";
            // 
            // textBoxPwd
            // 
            this.textBoxPwd.Location = new System.Drawing.Point(40, 70);
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.Size = new System.Drawing.Size(220, 21);
            this.textBoxPwd.TabIndex = 1;
            this.textBoxPwd.PasswordChar = '*';
            // 
            // MessageInfo
            // 
            this.MessageInfo.BackColor = System.Drawing.SystemColors.Info;
            this.MessageInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MessageInfo.Location = new System.Drawing.Point(408, 340);
            this.MessageInfo.Name = "MessageInfo";
            this.MessageInfo.Size = new System.Drawing.Size(200, 40);
            this.MessageInfo.TabIndex = 4;
            this.MessageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MessageInfo.Visible = false;
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.BackColor = System.Drawing.SystemColors.Window;
            this.ErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.ErrorMessage.Location = new System.Drawing.Point(408, 400);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new System.Drawing.Size(200, 20);
            this.ErrorMessage.TabIndex = 5;
            this.ErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ErrorMessage.Visible = false;
            // 
            // contextMenuStripHQ
            // 
            this.contextMenuStripHQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemSO, this.toolStripMenuItemSC, this.toolStripMenuItemXO, this.toolStripMenuItem6, this.toolStripMenuItem7, this.toolStripMenuItemHQCancel});
            this.contextMenuStripHQ.Name = "contextMenuStripHQ";
            this.contextMenuStripHQ.Size = new System.Drawing.Size(137, 136);
            // 
            // toolStripMenuItemSO
            // 
            this.toolStripMenuItemSO.Name = "toolStripMenuItemSO";
            this.toolStripMenuItemSO.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemSO.Text = "摘牌";
            this.toolStripMenuItemSO.Click += new System.EventHandler(this.toolStripMenuItemSO_Click);
            // 
            // toolStripMenuItemSC
            // 
            this.toolStripMenuItemSC.Name = "toolStripMenuItemSC";
            this.toolStripMenuItemSC.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemSC.Text = "市价摘牌";
            this.toolStripMenuItemSC.Click += new System.EventHandler(this.toolStripMenuItemSC_Click);
            // 
            // toolStripMenuItemXO
            // 
            this.toolStripMenuItemXO.Name = "toolStripMenuItemXO";
            this.toolStripMenuItemXO.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemXO.Text = "指价摘牌";
            this.toolStripMenuItemXO.Click += new System.EventHandler(this.toolStripMenuItemXO_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem6.Text = "新建预警";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.NEWToolStripMenuItemYJF9_Click_1);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem7.Text = "交收";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItemHQCancel
            // 
            this.toolStripMenuItemHQCancel.Name = "toolStripMenuItemHQCancel";
            this.toolStripMenuItemHQCancel.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemHQCancel.Text = "取消";
            this.toolStripMenuItemHQCancel.Click += new System.EventHandler(this.toolStripMenuItemHQCancel_Click);
            // 
            // contextMenuStripXJ
            // 
            this.contextMenuStripXJ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemWithdrawOrder, this.toolStripMenuItemXJRefresh, this.toolStripMenuItemXJCancel});
            this.contextMenuStripXJ.Name = "contextMenuStripXJ";
            this.contextMenuStripXJ.Size = new System.Drawing.Size(137, 70);
            // 
            // toolStripMenuItemWithdrawOrder
            // 
            this.toolStripMenuItemWithdrawOrder.Name = "toolStripMenuItemWithdrawOrder";
            this.toolStripMenuItemWithdrawOrder.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemWithdrawOrder.Text = "撤销指价摘牌";
            this.toolStripMenuItemWithdrawOrder.Click += new System.EventHandler(this.toolStripMenuItemWithdrawOrder_Click);
            // 
            // toolStripMenuItemXJRefresh
            // 
            this.toolStripMenuItemXJRefresh.Name = "toolStripMenuItemXJRefresh";
            this.toolStripMenuItemXJRefresh.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemXJRefresh.Text = "刷新";
            this.toolStripMenuItemXJRefresh.Click += new System.EventHandler(this.toolStripMenuItemXJRefresh_Click);
            // 
            // toolStripMenuItemXJCancel
            // 
            this.toolStripMenuItemXJCancel.Name = "toolStripMenuItemXJCancel";
            this.toolStripMenuItemXJCancel.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemXJCancel.Text = "取消";
            this.toolStripMenuItemXJCancel.Click += new System.EventHandler(this.toolStripMenuItemXJCancel_Click);
            // 
            // contextMenuStripHoldingDetail
            // 
            this.contextMenuStripHoldingDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItem5, this.toolStripMenuItemSP, this.toolStripMenuItemXP, this.toolStripMenuItemStopLoss, this.toolStripMenuItemStopProfit, this.toolStripMenuItemRefresh});
            this.contextMenuStripHoldingDetail.Name = "contextMenuStripHoldingDetail";
            this.contextMenuStripHoldingDetail.Size = new System.Drawing.Size(137, 136);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem5.Text = "交收";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItemSP
            // 
            this.toolStripMenuItemSP.Name = "toolStripMenuItemSP";
            this.toolStripMenuItemSP.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemSP.Text = "市价回购";
            this.toolStripMenuItemSP.Click += new System.EventHandler(this.toolStripMenuItemSP_Click);
            // 
            // toolStripMenuItemXP
            // 
            this.toolStripMenuItemXP.Name = "toolStripMenuItemXP";
            this.toolStripMenuItemXP.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemXP.Text = "指价回购";
            this.toolStripMenuItemXP.Click += new System.EventHandler(this.toolStripMenuItemXP_Click);
            // 
            // toolStripMenuItemStopLoss
            // 
            this.toolStripMenuItemStopLoss.Name = "toolStripMenuItemStopLoss";
            this.toolStripMenuItemStopLoss.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemStopLoss.Text = "止损";
            this.toolStripMenuItemStopLoss.Click += new System.EventHandler(this.toolStripMenuItemXP_Click);
            // 
            // toolStripMenuItemStopProfit
            // 
            this.toolStripMenuItemStopProfit.Name = "toolStripMenuItemStopProfit";
            this.toolStripMenuItemStopProfit.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemStopProfit.Text = "止盈";
            this.toolStripMenuItemStopProfit.Click += new System.EventHandler(this.toolStripMenuItemXP_Click);
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            this.toolStripMenuItemRefresh.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemRefresh.Text = "刷新";
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // contextMenuStripF6
            // 
            this.contextMenuStripF6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemF6SP, this.toolStripMenuItemF6Refresh, this.toolStripMenuItemF6JS});
            this.contextMenuStripF6.Name = "contextMenuStripF6";
            this.contextMenuStripF6.Size = new System.Drawing.Size(137, 70);
            // 
            // toolStripMenuItemF6SP
            // 
            this.toolStripMenuItemF6SP.Name = "toolStripMenuItemF6SP";
            this.toolStripMenuItemF6SP.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemF6SP.Text = "市价回购";
            this.toolStripMenuItemF6SP.Click += new System.EventHandler(this.toolStripMenuItemF6SP_Click);
            // 
            // toolStripMenuItemF6Refresh
            // 
            this.toolStripMenuItemF6Refresh.Name = "toolStripMenuItemF6Refresh";
            this.toolStripMenuItemF6Refresh.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemF6Refresh.Text = "刷新";
            this.toolStripMenuItemF6Refresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // toolStripMenuItemF6JS
            // 
            this.toolStripMenuItemF6JS.Name = "toolStripMenuItemF6JS";
            this.toolStripMenuItemF6JS.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemF6JS.Text = "交收";
            this.toolStripMenuItemF6JS.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // contextMenuStripF7
            // 
            this.contextMenuStripF7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemF7Refresh});
            this.contextMenuStripF7.Name = "contextMenuStripF7";
            this.contextMenuStripF7.Size = new System.Drawing.Size(137, 26);
            // 
            // toolStripMenuItemF7Refresh
            // 
            this.toolStripMenuItemF7Refresh.Name = "toolStripMenuItemF7Refresh";
            this.toolStripMenuItemF7Refresh.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemF7Refresh.Text = "刷新";
            this.toolStripMenuItemF7Refresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // contextMenuStripFirmInfo
            // 
            this.contextMenuStripFirmInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItemFirmInfoRefresh});
            this.contextMenuStripFirmInfo.Name = "contextMenuStripFirmInfo";
            this.contextMenuStripFirmInfo.Size = new System.Drawing.Size(137, 26);
            // 
            // toolStripMenuItemFirmInfoRefresh
            // 
            this.toolStripMenuItemFirmInfoRefresh.Name = "toolStripMenuItemFirmInfoRefresh";
            this.toolStripMenuItemFirmInfoRefresh.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemFirmInfoRefresh.Text = "刷新";
            this.toolStripMenuItemFirmInfoRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // contextMenuStripF9YJ
            // 
            this.contextMenuStripF9YJ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.NEWToolStripMenuItemYJF9, this.MODToolStripMenuItemYJF9, this.DELToolStripMenuItemYJF9, this.ONOFFToolStripMenuItemYJF9, this.IMPORTToolStripMenuItemYJF9, this.EXPORTToolStripMenuItemYJF9});
            this.contextMenuStripF9YJ.Name = "contextMenuStripF9YJ";
            this.contextMenuStripF9YJ.Size = new System.Drawing.Size(137, 136);
            this.contextMenuStripF9YJ.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripF9YJ_Closed);
            // 
            // NEWToolStripMenuItemYJF9
            // 
            this.NEWToolStripMenuItemYJF9.Name = "NEWToolStripMenuItemYJF9";
            this.NEWToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.NEWToolStripMenuItemYJF9.Text = "新建";
            this.NEWToolStripMenuItemYJF9.Click += new System.EventHandler(this.NEWToolStripMenuItemYJF9_Click_1);
            // 
            // MODToolStripMenuItemYJF9
            // 
            this.MODToolStripMenuItemYJF9.Name = "MODToolStripMenuItemYJF9";
            this.MODToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.MODToolStripMenuItemYJF9.Text = "修改";
            this.MODToolStripMenuItemYJF9.Click += new System.EventHandler(this.MODToolStripMenuItemYJF9_Click);
            // 
            // DELToolStripMenuItemYJF9
            // 
            this.DELToolStripMenuItemYJF9.Name = "DELToolStripMenuItemYJF9";
            this.DELToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.DELToolStripMenuItemYJF9.Text = "删除";
            this.DELToolStripMenuItemYJF9.Click += new System.EventHandler(this.DELToolStripMenuItemYJF9_Click);
            // 
            // ONOFFToolStripMenuItemYJF9
            // 
            this.ONOFFToolStripMenuItemYJF9.Name = "ONOFFToolStripMenuItemYJF9";
            this.ONOFFToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.ONOFFToolStripMenuItemYJF9.Text = "启用/停用";
            this.ONOFFToolStripMenuItemYJF9.Click += new System.EventHandler(this.ONOFFToolStripMenuItemYJF9_Click);
            // 
            // IMPORTToolStripMenuItemYJF9
            // 
            this.IMPORTToolStripMenuItemYJF9.Name = "IMPORTToolStripMenuItemYJF9";
            this.IMPORTToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.IMPORTToolStripMenuItemYJF9.Text = "导入";
            this.IMPORTToolStripMenuItemYJF9.Click += new System.EventHandler(this.IMPORTToolStripMenuItemYJF9_Click);
            // 
            // EXPORTToolStripMenuItemYJF9
            // 
            this.EXPORTToolStripMenuItemYJF9.Name = "EXPORTToolStripMenuItemYJF9";
            this.EXPORTToolStripMenuItemYJF9.Size = new System.Drawing.Size(136, 22);
            this.EXPORTToolStripMenuItemYJF9.Text = "导出";
            this.EXPORTToolStripMenuItemYJF9.Click += new System.EventHandler(this.EXPORTToolStripMenuItemYJF9_Click);
            // 
            // contextMenuStripMultiServer
            // 
            this.contextMenuStripMultiServer.Name = "contextMenuStripMultiServer";
            this.contextMenuStripMultiServer.Size = new System.Drawing.Size(137, 26);
            // 
            // TMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 730);
            this.Controls.Add(this.ErrorMessage);
            this.Controls.Add(this.MessageInfo);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.m_tsTMFToolBar);
            this.Controls.Add(this.TMenuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.TMenuStrip;
            this.Name = "TMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "现货挂牌交易";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TMainForm_FormClosed);
            this.Load += new System.EventHandler(this.TMainForm_Load);
            this.Shown += new System.EventHandler(this.TMainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.TMainForm_VisibleChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TMainForm_KeyUp);
            this.Resize += new System.EventHandler(this.TMainForm_Resize);
            this.contextMenuStripMultiServer.ResumeLayout(false);
            this.contextMenuStripF9YJ.ResumeLayout(false);
            this.contextMenuStripFirmInfo.ResumeLayout(false);
            this.contextMenuStripF7.ResumeLayout(false);
            this.contextMenuStripF6.ResumeLayout(false);
            this.contextMenuStripHoldingDetail.ResumeLayout(false);
            this.contextMenuStripXJ.ResumeLayout(false);
            this.contextMenuStripHQ.ResumeLayout(false);
            this.panelLock.ResumeLayout(false);
            this.panelLock.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbOrderInfoF3.ResumeLayout(false);
            this.gbOrderInfoF3.PerformLayout();
            this.gbCommodityInfo.ResumeLayout(false);
            this.gbCommodityInfo.PerformLayout();
            this.gbTradeInfo.ResumeLayout(false);
            this.gbTradeInfo.PerformLayout();
            this.gbOrderInfo.ResumeLayout(false);
            this.gbOrderInfo.PerformLayout();
            this.gbHoldingDetailInfo.ResumeLayout(false);
            this.gbHoldingDetailInfo.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabTMain.ResumeLayout(false);
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            this.m_tsTMFToolBar.ResumeLayout(false);
            this.m_tsTMFToolBar.PerformLayout();
            this.TMenuStrip.ResumeLayout(false);
            this.TMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingDetailInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgTradeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingInfoF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderInfoF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgYJInfoF9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerOrderF10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirmFundsF10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_firminfo)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerAll.Panel1.ResumeLayout(false);
            this.splitContainerAll.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).EndInit();
            this.splitContainerAll.ResumeLayout(false);
            this.splitContainerHQ.Panel1.ResumeLayout(false);
            this.splitContainerHQ.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHQ)).EndInit();
            this.splitContainerHQ.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip TMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuTrade;
        private System.Windows.Forms.ToolStripMenuItem MenuCreatWareHouse;
        private System.Windows.Forms.ToolStripMenuItem MenuPWareHouse;
        private System.Windows.Forms.ToolStripMenuItem MenuTool;
        private System.Windows.Forms.ToolStripMenuItem MenuAlarm;
        private System.Windows.Forms.ToolStripMenuItem MenuCalc;
        private System.Windows.Forms.ToolStripMenuItem MenuSetup;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSetup;
        private System.Windows.Forms.ToolStripMenuItem MenuView;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem DownloadInfo;
        private System.Windows.Forms.ToolStripMenuItem MenuAbout;
        private System.Windows.Forms.ToolStrip m_tsTMFToolBar;
        private System.Windows.Forms.ToolStripButton tbCreatWareHouse;
        private System.Windows.Forms.ToolStripButton tbPWareHouse;
        private System.Windows.Forms.ToolStripButton tbDeliveryXH;
        private System.Windows.Forms.ToolStripButton tbCardUp;
        private System.Windows.Forms.ToolStripButton tbCustomQuery;
        private System.Windows.Forms.ToolStripButton tbAlarm;
        private System.Windows.Forms.ToolStripButton tbSetUp;
        private System.Windows.Forms.ToolStripButton tbLock;
        private System.Windows.Forms.ToolStripButton tbCalc;
        private System.Windows.Forms.ToolStripButton tbRefresh;
        private System.Windows.Forms.ToolStripButton tbMultiLine;
        private System.Windows.Forms.ToolStripButton tbHelp;
        private System.Windows.Forms.ToolStripButton tb_About;
        private System.Windows.Forms.ToolStripButton tb_DownloadInfo;
        private System.Windows.Forms.ToolStripButton tblogOut;
        private System.Windows.Forms.ToolStripComboBox tscbMultiServerList;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAgency;
        private System.Windows.Forms.StatusStrip statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel info;
        private System.Windows.Forms.ToolStripStatusLabel user;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripStatusLabel tlb_time;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSystemStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEnvironment;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainerAll;
        private System.Windows.Forms.SplitContainer splitContainerHQ;
        private System.Windows.Forms.TabControl tabTMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.GroupBox gbHoldingDetailInfo;
        private System.Windows.Forms.GroupBox gbOrderInfo;
        private System.Windows.Forms.GroupBox gbTradeInfo;
        private System.Windows.Forms.GroupBox gbCommodityInfo;
        private System.Windows.Forms.GroupBox gbOrderInfoF3;
        private System.Windows.Forms.DataGridView dgvHoldingDetailInfo;
        private System.Windows.Forms.DataGridView dgvOrderInfo;
        private System.Windows.Forms.DataGridView dvgTradeInfo;
        private System.Windows.Forms.DataGridView dgvHoldingInfoF6;
        private System.Windows.Forms.DataGridView dgvCommodityInfo;
        private System.Windows.Forms.DataGridView dgvOrderInfoF3;
        private System.Windows.Forms.DataGridView dvgYJInfoF9;
        private System.Windows.Forms.DataGridView dgvCustomerOrderF10;
        private System.Windows.Forms.DataGridView dgvFirmFundsF10;
        private System.Windows.Forms.DataGridView dgv_firminfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIHoldingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDICardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDISeller;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDICommodityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIBuySellText;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIOpenQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIHoldingQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIOpenPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIHoldPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIClosePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIStopLossShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIStopLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIStopProfit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIStopProfitShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIFloatingPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIAgio;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDICCBail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDICommPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIOrderTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIBail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIOtherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDILastApplyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIAgentID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDITraderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDICommodityID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIBuySell;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHDIUnitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOIOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOICommodityID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOICommodityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOISeller;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOISellBuy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOITradeQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOIOrderPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOIOrderInfoState;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOITime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelLock;
        private System.Windows.Forms.ComboBox cbCommodity;
        private System.Windows.Forms.ComboBox cbSeller;
        private System.Windows.Forms.ComboBox cbOrderInfoType;
        private System.Windows.Forms.ComboBox cbStatic;
        private System.Windows.Forms.ComboBox cbBuySell;
        private System.Windows.Forms.ComboBox cbSettleBasis;
        private System.Windows.Forms.ComboBox cbCommodityF4;
        private System.Windows.Forms.ComboBox cbSellerF4;
        private System.Windows.Forms.ComboBox cbSettleBasisF4;
        private System.Windows.Forms.ComboBox cbBuySellF4;
        private System.Windows.Forms.ComboBox cbCommodityInfo;
        private System.Windows.Forms.Label LableCommodity;
        private System.Windows.Forms.Label lbBuySell;
        private System.Windows.Forms.Label lbSeller;
        private System.Windows.Forms.Label lbSettleBasis;
        private System.Windows.Forms.Label lbOrderInfoType;
        private System.Windows.Forms.Label lbStatic;
        private System.Windows.Forms.Label lbCommodityF4;
        private System.Windows.Forms.Label lbSellerF4;
        private System.Windows.Forms.Label lbSettleBasisF4F4;
        private System.Windows.Forms.Label lbBuySellF4;
        private System.Windows.Forms.Label MessageInfo;
        private System.Windows.Forms.Label ErrorMessage;
        private System.Windows.Forms.Label labelPwdInfo;
        private System.Windows.Forms.TextBox textBoxPwd;
        private System.Windows.Forms.Button buttonUnLock;
        private System.Windows.Forms.Button Selectbt;
        private System.Windows.Forms.Button btReset;
        private System.Windows.Forms.Button btSelectF4;
        private System.Windows.Forms.Button butReset;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHQ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemXO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHQCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripXJ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWithdrawOrder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemXJRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemXJCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHoldingDetail;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemXP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStopLoss;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStopProfit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripF6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemF6SP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemF6Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemF6JS;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripF7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemF7Refresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFirmInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirmInfoRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripF9YJ;
        private System.Windows.Forms.ToolStripMenuItem NEWToolStripMenuItemYJF9;
        private System.Windows.Forms.ToolStripMenuItem MODToolStripMenuItemYJF9;
        private System.Windows.Forms.ToolStripMenuItem DELToolStripMenuItemYJF9;
        private System.Windows.Forms.ToolStripMenuItem ONOFFToolStripMenuItemYJF9;
        private System.Windows.Forms.ToolStripMenuItem IMPORTToolStripMenuItemYJF9;
        private System.Windows.Forms.ToolStripMenuItem EXPORTToolStripMenuItemYJF9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMultiServer;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
