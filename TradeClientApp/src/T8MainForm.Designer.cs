namespace TradeClientApp
{
    partial class T8MainForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(T8MainForm));
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.TabPageF2 = new System.Windows.Forms.TabPage();
            this.TabPageF3 = new System.Windows.Forms.TabPage();
            this.TabPageF4 = new System.Windows.Forms.TabPage();
            this.TabPageF5 = new System.Windows.Forms.TabPage();
            this.TabPageF6 = new System.Windows.Forms.TabPage();
            this.TabPageF7 = new System.Windows.Forms.TabPage();
            this.TabPageF8 = new System.Windows.Forms.TabPage();
            this.TabPageF9 = new System.Windows.Forms.TabPage();
            this.groupBoxGNCommodit = new System.Windows.Forms.GroupBox();
            this.butMinLine = new System.Windows.Forms.Button();
            this.butKLine = new System.Windows.Forms.Button();
            this.labelSpread = new System.Windows.Forms.Label();
            this.labelGNInfo = new System.Windows.Forms.Label();
            this.labelBidV = new System.Windows.Forms.Label();
            this.labelVolTodayV = new System.Windows.Forms.Label();
            this.labelOfferVolV = new System.Windows.Forms.Label();
            this.labelChangeV = new System.Windows.Forms.Label();
            this.labelOfferVol = new System.Windows.Forms.Label();
            this.labelChange = new System.Windows.Forms.Label();
            this.labelOfferV = new System.Windows.Forms.Label();
            this.labelPrevClearV = new System.Windows.Forms.Label();
            this.labelOffer = new System.Windows.Forms.Label();
            this.labelPrevClear = new System.Windows.Forms.Label();
            this.labelLowV = new System.Windows.Forms.Label();
            this.labelAvgV = new System.Windows.Forms.Label();
            this.labelLow = new System.Windows.Forms.Label();
            this.labelAvg = new System.Windows.Forms.Label();
            this.labelHighV = new System.Windows.Forms.Label();
            this.labelLastV = new System.Windows.Forms.Label();
            this.labelHigh = new System.Windows.Forms.Label();
            this.labelBidVolV = new System.Windows.Forms.Label();
            this.labelLast = new System.Windows.Forms.Label();
            this.labelBidVol = new System.Windows.Forms.Label();
            this.labelLiquidTodayV = new System.Windows.Forms.Label();
            this.labelBid = new System.Windows.Forms.Label();
            this.labelLiquidToday = new System.Windows.Forms.Label();
            this.labelVolToday = new System.Windows.Forms.Label();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.comboTranc = new System.Windows.Forms.ComboBox();
            this.tbTranc = new System.Windows.Forms.TextBox();
            this.labelLargestTN = new System.Windows.Forms.Label();
            this.buttonAddPre = new System.Windows.Forms.Button();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.numericQty = new System.Windows.Forms.NumericUpDown();
            this.labQty = new System.Windows.Forms.Label();
            this.labPrice = new System.Windows.Forms.Label();
            this.labComCode = new System.Windows.Forms.Label();
            this.groupBoxB_S = new System.Windows.Forms.GroupBox();
            this.gbCloseMode = new System.Windows.Forms.GroupBox();
            this.rbCloseH = new System.Windows.Forms.RadioButton();
            this.rbCloseT = new System.Windows.Forms.RadioButton();
            this.groupBoxO_L = new System.Windows.Forms.GroupBox();
            this.comboMarKet = new System.Windows.Forms.ComboBox();
            this.labTrancCode = new System.Windows.Forms.Label();
            this.labelMarKet = new System.Windows.Forms.Label();
            this.labelLPrice = new System.Windows.Forms.Label();
            this.numericLPrice = new System.Windows.Forms.NumericUpDown();
            this.comboCommodity = new System.Windows.Forms.ComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMsg = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.statusInfo = new System.Windows.Forms.StatusStrip();
            this.info = new System.Windows.Forms.ToolStripStatusLabel();
            this.user = new System.Windows.Forms.ToolStripStatusLabel();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.time = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.MessageInfo = new System.Windows.Forms.Label();
            this.tradeTime = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerLock = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.buttonUnLock = new System.Windows.Forms.Button();
            this.panelLock = new System.Windows.Forms.Panel();
            this.picSoftKey = new System.Windows.Forms.PictureBox();
            this.labelPwdInfo = new System.Windows.Forms.Label();
            this.labelPwd = new System.Windows.Forms.Label();
            this.textBoxPwd = new System.Windows.Forms.TextBox();
            this.label_BS = new System.Windows.Forms.Label();
            this.label_OG = new System.Windows.Forms.Label();
            this.numericUpDownPrice = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNum = new System.Windows.Forms.NumericUpDown();
            this.labelCanTransfer = new System.Windows.Forms.Label();
            this.textBoxCanNum = new System.Windows.Forms.TextBox();
            this.labelProject = new System.Windows.Forms.Label();
            this.txtConPrice = new System.Windows.Forms.TextBox();
            this.labPriceValue = new System.Windows.Forms.Label();
            this.comboConTypeOrder = new System.Windows.Forms.ComboBox();
            this.comboOperator = new System.Windows.Forms.ComboBox();
            this.labelSign = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.comboBoxBuyOrSall = new System.Windows.Forms.ComboBox();
            this.panelPicBt = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboConCommodity = new System.Windows.Forms.ComboBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.labelAnswer = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTiaoJian = new System.Windows.Forms.Panel();
            this.labComCode1 = new System.Windows.Forms.Label();
            this.labDate = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.comboBoxTransfer = new System.Windows.Forms.ComboBox();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.label_Qty = new System.Windows.Forms.Label();
            this.label_Price = new System.Windows.Forms.Label();
            this.labelPingZhong = new System.Windows.Forms.Label();
            this.timerSelectF5 = new System.Windows.Forms.Timer(this.components);
            this.timerCommodity = new System.Windows.Forms.Timer(this.components);
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.groupBoxGNCommodit.SuspendLayout();
            this.groupBoxOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).BeginInit();
            this.gbCloseMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLPrice)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.statusInfo.SuspendLayout();
            this.panelLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelPicBt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelTiaoJian.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitContainer
            // 
            resources.ApplyResources(this.m_splitContainer, "m_splitContainer");
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            resources.ApplyResources(this.m_splitContainer.Panel1, "m_splitContainer.Panel1");
            this.m_splitContainer.Panel1.Controls.Add(this.tabMain);
            this.helpProvider.SetShowHelp(this.m_splitContainer.Panel1, ((bool)(resources.GetObject("m_splitContainer.Panel1.ShowHelp"))));
            // 
            // m_splitContainer.Panel2
            // 
            resources.ApplyResources(this.m_splitContainer.Panel2, "m_splitContainer.Panel2");
            this.m_splitContainer.Panel2.Controls.Add(this.groupBoxGNCommodit);
            this.m_splitContainer.Panel2.Controls.Add(this.groupBoxOrder);
            this.helpProvider.SetShowHelp(this.m_splitContainer.Panel2, ((bool)(resources.GetObject("m_splitContainer.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.m_splitContainer, ((bool)(resources.GetObject("m_splitContainer.ShowHelp"))));
            this.m_splitContainer.TabStop = false;
            this.m_splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_splitContainer_SplitterMoved);
            // 
            // tabMain
            // 
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Controls.Add(this.TabPageF2);
            this.tabMain.Controls.Add(this.TabPageF3);
            this.tabMain.Controls.Add(this.TabPageF4);
            this.tabMain.Controls.Add(this.TabPageF5);
            this.tabMain.Controls.Add(this.TabPageF6);
            this.tabMain.Controls.Add(this.TabPageF7);
            this.tabMain.Controls.Add(this.TabPageF8);
            this.tabMain.Controls.Add(this.TabPageF9);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.tabMain, ((bool)(resources.GetObject("tabMain.ShowHelp"))));
            this.tabMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabMain_DrawItem);
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            this.tabMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMain_Selecting);
            // 
            // TabPageF2
            // 
            resources.ApplyResources(this.TabPageF2, "TabPageF2");
            this.TabPageF2.Name = "TabPageF2";
            this.helpProvider.SetShowHelp(this.TabPageF2, ((bool)(resources.GetObject("TabPageF2.ShowHelp"))));
            this.TabPageF2.UseVisualStyleBackColor = true;
            // 
            // TabPageF3
            // 
            resources.ApplyResources(this.TabPageF3, "TabPageF3");
            this.TabPageF3.Name = "TabPageF3";
            this.helpProvider.SetShowHelp(this.TabPageF3, ((bool)(resources.GetObject("TabPageF3.ShowHelp"))));
            this.TabPageF3.UseVisualStyleBackColor = true;
            // 
            // TabPageF4
            // 
            resources.ApplyResources(this.TabPageF4, "TabPageF4");
            this.TabPageF4.Name = "TabPageF4";
            this.helpProvider.SetShowHelp(this.TabPageF4, ((bool)(resources.GetObject("TabPageF4.ShowHelp"))));
            this.TabPageF4.UseVisualStyleBackColor = true;
            // 
            // TabPageF5
            // 
            resources.ApplyResources(this.TabPageF5, "TabPageF5");
            this.TabPageF5.Name = "TabPageF5";
            this.helpProvider.SetShowHelp(this.TabPageF5, ((bool)(resources.GetObject("TabPageF5.ShowHelp"))));
            this.TabPageF5.UseVisualStyleBackColor = true;
            // 
            // TabPageF6
            // 
            resources.ApplyResources(this.TabPageF6, "TabPageF6");
            this.TabPageF6.Name = "TabPageF6";
            this.helpProvider.SetShowHelp(this.TabPageF6, ((bool)(resources.GetObject("TabPageF6.ShowHelp"))));
            this.TabPageF6.UseVisualStyleBackColor = true;
            // 
            // TabPageF7
            // 
            resources.ApplyResources(this.TabPageF7, "TabPageF7");
            this.TabPageF7.Name = "TabPageF7";
            this.helpProvider.SetShowHelp(this.TabPageF7, ((bool)(resources.GetObject("TabPageF7.ShowHelp"))));
            this.TabPageF7.UseVisualStyleBackColor = true;
            // 
            // TabPageF8
            // 
            resources.ApplyResources(this.TabPageF8, "TabPageF8");
            this.TabPageF8.Name = "TabPageF8";
            this.helpProvider.SetShowHelp(this.TabPageF8, ((bool)(resources.GetObject("TabPageF8.ShowHelp"))));
            this.TabPageF8.UseVisualStyleBackColor = true;
            // 
            // TabPageF9
            // 
            resources.ApplyResources(this.TabPageF9, "TabPageF9");
            this.TabPageF9.Name = "TabPageF9";
            this.TabPageF9.UseVisualStyleBackColor = true;
            // 
            // groupBoxGNCommodit
            // 
            this.groupBoxGNCommodit.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.groupBoxGNCommodit, "groupBoxGNCommodit");
            this.groupBoxGNCommodit.CausesValidation = false;
            this.groupBoxGNCommodit.Controls.Add(this.butMinLine);
            this.groupBoxGNCommodit.Controls.Add(this.butKLine);
            this.groupBoxGNCommodit.Controls.Add(this.labelSpread);
            this.groupBoxGNCommodit.Controls.Add(this.labelGNInfo);
            this.groupBoxGNCommodit.Controls.Add(this.labelBidV);
            this.groupBoxGNCommodit.Controls.Add(this.labelVolTodayV);
            this.groupBoxGNCommodit.Controls.Add(this.labelOfferVolV);
            this.groupBoxGNCommodit.Controls.Add(this.labelChangeV);
            this.groupBoxGNCommodit.Controls.Add(this.labelOfferVol);
            this.groupBoxGNCommodit.Controls.Add(this.labelChange);
            this.groupBoxGNCommodit.Controls.Add(this.labelOfferV);
            this.groupBoxGNCommodit.Controls.Add(this.labelPrevClearV);
            this.groupBoxGNCommodit.Controls.Add(this.labelOffer);
            this.groupBoxGNCommodit.Controls.Add(this.labelPrevClear);
            this.groupBoxGNCommodit.Controls.Add(this.labelLowV);
            this.groupBoxGNCommodit.Controls.Add(this.labelAvgV);
            this.groupBoxGNCommodit.Controls.Add(this.labelLow);
            this.groupBoxGNCommodit.Controls.Add(this.labelAvg);
            this.groupBoxGNCommodit.Controls.Add(this.labelHighV);
            this.groupBoxGNCommodit.Controls.Add(this.labelLastV);
            this.groupBoxGNCommodit.Controls.Add(this.labelHigh);
            this.groupBoxGNCommodit.Controls.Add(this.labelBidVolV);
            this.groupBoxGNCommodit.Controls.Add(this.labelLast);
            this.groupBoxGNCommodit.Controls.Add(this.labelBidVol);
            this.groupBoxGNCommodit.Controls.Add(this.labelLiquidTodayV);
            this.groupBoxGNCommodit.Controls.Add(this.labelBid);
            this.groupBoxGNCommodit.Controls.Add(this.labelLiquidToday);
            this.groupBoxGNCommodit.Controls.Add(this.labelVolToday);
            this.groupBoxGNCommodit.Name = "groupBoxGNCommodit";
            this.helpProvider.SetShowHelp(this.groupBoxGNCommodit, ((bool)(resources.GetObject("groupBoxGNCommodit.ShowHelp"))));
            this.groupBoxGNCommodit.TabStop = false;
            // 
            // butMinLine
            // 
            this.butMinLine.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.butMinLine, "butMinLine");
            this.butMinLine.Name = "butMinLine";
            this.helpProvider.SetShowHelp(this.butMinLine, ((bool)(resources.GetObject("butMinLine.ShowHelp"))));
            this.butMinLine.TabStop = false;
            this.butMinLine.UseVisualStyleBackColor = false;
            this.butMinLine.Click += new System.EventHandler(this.butMinLine_Click);
            // 
            // butKLine
            // 
            this.butKLine.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.butKLine, "butKLine");
            this.butKLine.Name = "butKLine";
            this.helpProvider.SetShowHelp(this.butKLine, ((bool)(resources.GetObject("butKLine.ShowHelp"))));
            this.butKLine.TabStop = false;
            this.butKLine.UseVisualStyleBackColor = false;
            this.butKLine.Click += new System.EventHandler(this.butKLine_Click);
            // 
            // labelSpread
            // 
            resources.ApplyResources(this.labelSpread, "labelSpread");
            this.labelSpread.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelSpread.Name = "labelSpread";
            this.helpProvider.SetShowHelp(this.labelSpread, ((bool)(resources.GetObject("labelSpread.ShowHelp"))));
            // 
            // labelGNInfo
            // 
            resources.ApplyResources(this.labelGNInfo, "labelGNInfo");
            this.labelGNInfo.ForeColor = System.Drawing.Color.Blue;
            this.labelGNInfo.Name = "labelGNInfo";
            this.helpProvider.SetShowHelp(this.labelGNInfo, ((bool)(resources.GetObject("labelGNInfo.ShowHelp"))));
            // 
            // labelBidV
            // 
            resources.ApplyResources(this.labelBidV, "labelBidV");
            this.labelBidV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelBidV.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelBidV.Name = "labelBidV";
            this.helpProvider.SetShowHelp(this.labelBidV, ((bool)(resources.GetObject("labelBidV.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelBidV, resources.GetString("labelBidV.ToolTip"));
            this.labelBidV.Click += new System.EventHandler(this.labelBidV_Click);
            this.labelBidV.DoubleClick += new System.EventHandler(this.labelBidV_DoubleClick);
            // 
            // labelVolTodayV
            // 
            resources.ApplyResources(this.labelVolTodayV, "labelVolTodayV");
            this.labelVolTodayV.Name = "labelVolTodayV";
            this.helpProvider.SetShowHelp(this.labelVolTodayV, ((bool)(resources.GetObject("labelVolTodayV.ShowHelp"))));
            // 
            // labelOfferVolV
            // 
            resources.ApplyResources(this.labelOfferVolV, "labelOfferVolV");
            this.labelOfferVolV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOfferVolV.Name = "labelOfferVolV";
            this.helpProvider.SetShowHelp(this.labelOfferVolV, ((bool)(resources.GetObject("labelOfferVolV.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelOfferVolV, resources.GetString("labelOfferVolV.ToolTip"));
            this.labelOfferVolV.Click += new System.EventHandler(this.labelOfferVolV_Click);
            // 
            // labelChangeV
            // 
            resources.ApplyResources(this.labelChangeV, "labelChangeV");
            this.labelChangeV.Name = "labelChangeV";
            this.helpProvider.SetShowHelp(this.labelChangeV, ((bool)(resources.GetObject("labelChangeV.ShowHelp"))));
            // 
            // labelOfferVol
            // 
            resources.ApplyResources(this.labelOfferVol, "labelOfferVol");
            this.labelOfferVol.Name = "labelOfferVol";
            this.helpProvider.SetShowHelp(this.labelOfferVol, ((bool)(resources.GetObject("labelOfferVol.ShowHelp"))));
            // 
            // labelChange
            // 
            resources.ApplyResources(this.labelChange, "labelChange");
            this.labelChange.Name = "labelChange";
            this.helpProvider.SetShowHelp(this.labelChange, ((bool)(resources.GetObject("labelChange.ShowHelp"))));
            // 
            // labelOfferV
            // 
            resources.ApplyResources(this.labelOfferV, "labelOfferV");
            this.labelOfferV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOfferV.Name = "labelOfferV";
            this.helpProvider.SetShowHelp(this.labelOfferV, ((bool)(resources.GetObject("labelOfferV.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelOfferV, resources.GetString("labelOfferV.ToolTip"));
            this.labelOfferV.Click += new System.EventHandler(this.labelOfferV_Click);
            this.labelOfferV.DoubleClick += new System.EventHandler(this.labelOfferV_DoubleClick);
            // 
            // labelPrevClearV
            // 
            resources.ApplyResources(this.labelPrevClearV, "labelPrevClearV");
            this.labelPrevClearV.Name = "labelPrevClearV";
            this.helpProvider.SetShowHelp(this.labelPrevClearV, ((bool)(resources.GetObject("labelPrevClearV.ShowHelp"))));
            // 
            // labelOffer
            // 
            resources.ApplyResources(this.labelOffer, "labelOffer");
            this.labelOffer.Name = "labelOffer";
            this.helpProvider.SetShowHelp(this.labelOffer, ((bool)(resources.GetObject("labelOffer.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelOffer, resources.GetString("labelOffer.ToolTip"));
            // 
            // labelPrevClear
            // 
            resources.ApplyResources(this.labelPrevClear, "labelPrevClear");
            this.labelPrevClear.Name = "labelPrevClear";
            this.helpProvider.SetShowHelp(this.labelPrevClear, ((bool)(resources.GetObject("labelPrevClear.ShowHelp"))));
            // 
            // labelLowV
            // 
            resources.ApplyResources(this.labelLowV, "labelLowV");
            this.labelLowV.Name = "labelLowV";
            this.helpProvider.SetShowHelp(this.labelLowV, ((bool)(resources.GetObject("labelLowV.ShowHelp"))));
            // 
            // labelAvgV
            // 
            resources.ApplyResources(this.labelAvgV, "labelAvgV");
            this.labelAvgV.Name = "labelAvgV";
            this.helpProvider.SetShowHelp(this.labelAvgV, ((bool)(resources.GetObject("labelAvgV.ShowHelp"))));
            // 
            // labelLow
            // 
            resources.ApplyResources(this.labelLow, "labelLow");
            this.labelLow.Name = "labelLow";
            this.helpProvider.SetShowHelp(this.labelLow, ((bool)(resources.GetObject("labelLow.ShowHelp"))));
            // 
            // labelAvg
            // 
            resources.ApplyResources(this.labelAvg, "labelAvg");
            this.labelAvg.Name = "labelAvg";
            this.helpProvider.SetShowHelp(this.labelAvg, ((bool)(resources.GetObject("labelAvg.ShowHelp"))));
            // 
            // labelHighV
            // 
            resources.ApplyResources(this.labelHighV, "labelHighV");
            this.labelHighV.Name = "labelHighV";
            this.helpProvider.SetShowHelp(this.labelHighV, ((bool)(resources.GetObject("labelHighV.ShowHelp"))));
            // 
            // labelLastV
            // 
            resources.ApplyResources(this.labelLastV, "labelLastV");
            this.labelLastV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelLastV.Name = "labelLastV";
            this.helpProvider.SetShowHelp(this.labelLastV, ((bool)(resources.GetObject("labelLastV.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelLastV, resources.GetString("labelLastV.ToolTip"));
            this.labelLastV.Click += new System.EventHandler(this.labelLastV_Click);
            this.labelLastV.DoubleClick += new System.EventHandler(this.labelLastV_DoubleClick);
            // 
            // labelHigh
            // 
            resources.ApplyResources(this.labelHigh, "labelHigh");
            this.labelHigh.Name = "labelHigh";
            this.helpProvider.SetShowHelp(this.labelHigh, ((bool)(resources.GetObject("labelHigh.ShowHelp"))));
            // 
            // labelBidVolV
            // 
            resources.ApplyResources(this.labelBidVolV, "labelBidVolV");
            this.labelBidVolV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelBidVolV.Name = "labelBidVolV";
            this.helpProvider.SetShowHelp(this.labelBidVolV, ((bool)(resources.GetObject("labelBidVolV.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelBidVolV, resources.GetString("labelBidVolV.ToolTip"));
            this.labelBidVolV.Click += new System.EventHandler(this.labelBidVolV_Click);
            // 
            // labelLast
            // 
            resources.ApplyResources(this.labelLast, "labelLast");
            this.labelLast.Name = "labelLast";
            this.helpProvider.SetShowHelp(this.labelLast, ((bool)(resources.GetObject("labelLast.ShowHelp"))));
            // 
            // labelBidVol
            // 
            resources.ApplyResources(this.labelBidVol, "labelBidVol");
            this.labelBidVol.Name = "labelBidVol";
            this.helpProvider.SetShowHelp(this.labelBidVol, ((bool)(resources.GetObject("labelBidVol.ShowHelp"))));
            // 
            // labelLiquidTodayV
            // 
            resources.ApplyResources(this.labelLiquidTodayV, "labelLiquidTodayV");
            this.labelLiquidTodayV.Name = "labelLiquidTodayV";
            this.helpProvider.SetShowHelp(this.labelLiquidTodayV, ((bool)(resources.GetObject("labelLiquidTodayV.ShowHelp"))));
            // 
            // labelBid
            // 
            resources.ApplyResources(this.labelBid, "labelBid");
            this.labelBid.Name = "labelBid";
            this.helpProvider.SetShowHelp(this.labelBid, ((bool)(resources.GetObject("labelBid.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelBid, resources.GetString("labelBid.ToolTip"));
            // 
            // labelLiquidToday
            // 
            resources.ApplyResources(this.labelLiquidToday, "labelLiquidToday");
            this.labelLiquidToday.Name = "labelLiquidToday";
            this.helpProvider.SetShowHelp(this.labelLiquidToday, ((bool)(resources.GetObject("labelLiquidToday.ShowHelp"))));
            // 
            // labelVolToday
            // 
            resources.ApplyResources(this.labelVolToday, "labelVolToday");
            this.labelVolToday.Name = "labelVolToday";
            this.helpProvider.SetShowHelp(this.labelVolToday, ((bool)(resources.GetObject("labelVolToday.ShowHelp"))));
            // 
            // groupBoxOrder
            // 
            resources.ApplyResources(this.groupBoxOrder, "groupBoxOrder");
            this.groupBoxOrder.BackColor = System.Drawing.Color.LemonChiffon;
            this.groupBoxOrder.Controls.Add(this.comboTranc);
            this.groupBoxOrder.Controls.Add(this.tbTranc);
            this.groupBoxOrder.Controls.Add(this.labelLargestTN);
            this.groupBoxOrder.Controls.Add(this.buttonAddPre);
            this.groupBoxOrder.Controls.Add(this.buttonOrder);
            this.groupBoxOrder.Controls.Add(this.numericQty);
            this.groupBoxOrder.Controls.Add(this.labQty);
            this.groupBoxOrder.Controls.Add(this.labPrice);
            this.groupBoxOrder.Controls.Add(this.labComCode);
            this.groupBoxOrder.Controls.Add(this.groupBoxB_S);
            this.groupBoxOrder.Controls.Add(this.gbCloseMode);
            this.groupBoxOrder.Controls.Add(this.groupBoxO_L);
            this.groupBoxOrder.Controls.Add(this.comboMarKet);
            this.groupBoxOrder.Controls.Add(this.labTrancCode);
            this.groupBoxOrder.Controls.Add(this.labelMarKet);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.helpProvider.SetShowHelp(this.groupBoxOrder, ((bool)(resources.GetObject("groupBoxOrder.ShowHelp"))));
            this.groupBoxOrder.TabStop = false;
            // 
            // comboTranc
            // 
            resources.ApplyResources(this.comboTranc, "comboTranc");
            this.comboTranc.Name = "comboTranc";
            this.helpProvider.SetShowHelp(this.comboTranc, ((bool)(resources.GetObject("comboTranc.ShowHelp"))));
            this.comboTranc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboTranc_KeyPress);
            // 
            // tbTranc
            // 
            this.tbTranc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbTranc, "tbTranc");
            this.tbTranc.Name = "tbTranc";
            this.tbTranc.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.tbTranc, ((bool)(resources.GetObject("tbTranc.ShowHelp"))));
            this.tbTranc.TabStop = false;
            // 
            // labelLargestTN
            // 
            resources.ApplyResources(this.labelLargestTN, "labelLargestTN");
            this.labelLargestTN.Name = "labelLargestTN";
            this.helpProvider.SetShowHelp(this.labelLargestTN, ((bool)(resources.GetObject("labelLargestTN.ShowHelp"))));
            this.toolTip.SetToolTip(this.labelLargestTN, resources.GetString("labelLargestTN.ToolTip"));
            this.labelLargestTN.Click += new System.EventHandler(this.labelLargestTN_Click);
            // 
            // buttonAddPre
            // 
            this.buttonAddPre.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.buttonAddPre, "buttonAddPre");
            this.buttonAddPre.Name = "buttonAddPre";
            this.helpProvider.SetShowHelp(this.buttonAddPre, ((bool)(resources.GetObject("buttonAddPre.ShowHelp"))));
            this.buttonAddPre.UseVisualStyleBackColor = false;
            this.buttonAddPre.Click += new System.EventHandler(this.buttonAddPre_Click);
            // 
            // buttonOrder
            // 
            this.buttonOrder.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.buttonOrder, "buttonOrder");
            this.buttonOrder.Name = "buttonOrder";
            this.helpProvider.SetShowHelp(this.buttonOrder, ((bool)(resources.GetObject("buttonOrder.ShowHelp"))));
            this.buttonOrder.UseVisualStyleBackColor = false;
            this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // numericQty
            // 
            resources.ApplyResources(this.numericQty, "numericQty");
            this.numericQty.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericQty.Name = "numericQty";
            this.helpProvider.SetShowHelp(this.numericQty, ((bool)(resources.GetObject("numericQty.ShowHelp"))));
            this.numericQty.Enter += new System.EventHandler(this.numericQty_Enter);
            this.numericQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericQty_KeyUp);
            // 
            // labQty
            // 
            resources.ApplyResources(this.labQty, "labQty");
            this.labQty.Name = "labQty";
            this.helpProvider.SetShowHelp(this.labQty, ((bool)(resources.GetObject("labQty.ShowHelp"))));
            // 
            // labPrice
            // 
            resources.ApplyResources(this.labPrice, "labPrice");
            this.labPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labPrice.Name = "labPrice";
            this.helpProvider.SetShowHelp(this.labPrice, ((bool)(resources.GetObject("labPrice.ShowHelp"))));
            this.labPrice.DoubleClick += new System.EventHandler(this.labPrice_DoubleClick);
            // 
            // labComCode
            // 
            resources.ApplyResources(this.labComCode, "labComCode");
            this.labComCode.Name = "labComCode";
            this.helpProvider.SetShowHelp(this.labComCode, ((bool)(resources.GetObject("labComCode.ShowHelp"))));
            // 
            // groupBoxB_S
            // 
            this.groupBoxB_S.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.groupBoxB_S, "groupBoxB_S");
            this.groupBoxB_S.Name = "groupBoxB_S";
            this.helpProvider.SetShowHelp(this.groupBoxB_S, ((bool)(resources.GetObject("groupBoxB_S.ShowHelp"))));
            this.groupBoxB_S.TabStop = false;
            // 
            // gbCloseMode
            // 
            this.gbCloseMode.BackColor = System.Drawing.Color.LemonChiffon;
            this.gbCloseMode.Controls.Add(this.rbCloseH);
            this.gbCloseMode.Controls.Add(this.rbCloseT);
            resources.ApplyResources(this.gbCloseMode, "gbCloseMode");
            this.gbCloseMode.Name = "gbCloseMode";
            this.helpProvider.SetShowHelp(this.gbCloseMode, ((bool)(resources.GetObject("gbCloseMode.ShowHelp"))));
            this.gbCloseMode.TabStop = false;
            this.gbCloseMode.Enter += new System.EventHandler(this.gbCloseMode_Enter);
            // 
            // rbCloseH
            // 
            resources.ApplyResources(this.rbCloseH, "rbCloseH");
            this.rbCloseH.Checked = true;
            this.rbCloseH.Name = "rbCloseH";
            this.helpProvider.SetShowHelp(this.rbCloseH, ((bool)(resources.GetObject("rbCloseH.ShowHelp"))));
            this.rbCloseH.TabStop = true;
            this.rbCloseH.Enter += new System.EventHandler(this.gbCloseMode_Enter);
            // 
            // rbCloseT
            // 
            resources.ApplyResources(this.rbCloseT, "rbCloseT");
            this.rbCloseT.Name = "rbCloseT";
            this.helpProvider.SetShowHelp(this.rbCloseT, ((bool)(resources.GetObject("rbCloseT.ShowHelp"))));
            this.rbCloseT.Enter += new System.EventHandler(this.gbCloseMode_Enter);
            // 
            // groupBoxO_L
            // 
            this.groupBoxO_L.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.groupBoxO_L, "groupBoxO_L");
            this.groupBoxO_L.Name = "groupBoxO_L";
            this.helpProvider.SetShowHelp(this.groupBoxO_L, ((bool)(resources.GetObject("groupBoxO_L.ShowHelp"))));
            this.groupBoxO_L.TabStop = false;
            // 
            // comboMarKet
            // 
            this.comboMarKet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboMarKet, "comboMarKet");
            this.comboMarKet.Name = "comboMarKet";
            this.helpProvider.SetShowHelp(this.comboMarKet, ((bool)(resources.GetObject("comboMarKet.ShowHelp"))));
            this.comboMarKet.SelectedIndexChanged += new System.EventHandler(this.comboMarKet_SelectedIndexChanged);
            // 
            // labTrancCode
            // 
            resources.ApplyResources(this.labTrancCode, "labTrancCode");
            this.labTrancCode.Name = "labTrancCode";
            this.helpProvider.SetShowHelp(this.labTrancCode, ((bool)(resources.GetObject("labTrancCode.ShowHelp"))));
            // 
            // labelMarKet
            // 
            resources.ApplyResources(this.labelMarKet, "labelMarKet");
            this.labelMarKet.Name = "labelMarKet";
            this.helpProvider.SetShowHelp(this.labelMarKet, ((bool)(resources.GetObject("labelMarKet.ShowHelp"))));
            // 
            // labelLPrice
            // 
            resources.ApplyResources(this.labelLPrice, "labelLPrice");
            this.labelLPrice.Name = "labelLPrice";
            this.helpProvider.SetShowHelp(this.labelLPrice, ((bool)(resources.GetObject("labelLPrice.ShowHelp"))));
            // 
            // numericLPrice
            // 
            resources.ApplyResources(this.numericLPrice, "numericLPrice");
            this.numericLPrice.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericLPrice.Name = "numericLPrice";
            this.helpProvider.SetShowHelp(this.numericLPrice, ((bool)(resources.GetObject("numericLPrice.ShowHelp"))));
            this.numericLPrice.Enter += new System.EventHandler(this.numericUpDownPrice_Enter);
            this.numericLPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericLPrice_KeyUp);
            this.numericLPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericLPrice_MouseDown);
            // 
            // comboCommodity
            // 
            resources.ApplyResources(this.comboCommodity, "comboCommodity");
            this.comboCommodity.Name = "comboCommodity";
            this.helpProvider.SetShowHelp(this.comboCommodity, ((bool)(resources.GetObject("comboCommodity.ShowHelp"))));
            this.comboCommodity.DropDown += new System.EventHandler(this.comboCommodity_DropDown);
            this.comboCommodity.SelectedIndexChanged += new System.EventHandler(this.comboCommodity_SelectedIndexChanged);
            this.comboCommodity.TextChanged += new System.EventHandler(this.comboCommodity_TextChanged);
            this.comboCommodity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboCommodity_KeyDown);
            this.comboCommodity.Leave += new System.EventHandler(this.comboCommodity_Leave);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSet,
            this.toolStripButtonMsg,
            this.toolStripButtonLock,
            this.toolStripButtonHelp,
            this.toolStripButtonAbout,
            this.toolStripButtonExit});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider.SetShowHelp(this.toolStrip, ((bool)(resources.GetObject("toolStrip.ShowHelp"))));
            // 
            // toolStripButtonSet
            // 
            this.toolStripButtonSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSet, "toolStripButtonSet");
            this.toolStripButtonSet.Name = "toolStripButtonSet";
            this.toolStripButtonSet.Click += new System.EventHandler(this.toolStripButtonSet_Click);
            // 
            // toolStripButtonMsg
            // 
            this.toolStripButtonMsg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMsg, "toolStripButtonMsg");
            this.toolStripButtonMsg.Name = "toolStripButtonMsg";
            this.toolStripButtonMsg.Click += new System.EventHandler(this.toolStripButtonMsg_Click);
            // 
            // toolStripButtonLock
            // 
            this.toolStripButtonLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLock, "toolStripButtonLock");
            this.toolStripButtonLock.Name = "toolStripButtonLock";
            this.toolStripButtonLock.Click += new System.EventHandler(this.toolStripButtonLock_Click);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripButtonAbout
            // 
            this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
            this.toolStripButtonAbout.Name = "toolStripButtonAbout";
            this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonExit, "toolStripButtonExit");
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // comboBox7
            // 
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.Name = "comboBox7";
            this.helpProvider.SetShowHelp(this.comboBox7, ((bool)(resources.GetObject("comboBox7.ShowHelp"))));
            // 
            // statusInfo
            // 
            this.statusInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.info,
            this.user,
            this.status,
            this.time,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusInfo, "statusInfo");
            this.statusInfo.Name = "statusInfo";
            this.helpProvider.SetShowHelp(this.statusInfo, ((bool)(resources.GetObject("statusInfo.ShowHelp"))));
            this.statusInfo.SizeChanged += new System.EventHandler(this.statusInfo_SizeChanged);
            // 
            // info
            // 
            resources.ApplyResources(this.info, "info");
            this.info.ForeColor = System.Drawing.SystemColors.ControlText;
            this.info.Name = "info";
            // 
            // user
            // 
            resources.ApplyResources(this.user, "user");
            this.user.Name = "user";
            // 
            // status
            // 
            this.status.BackColor = System.Drawing.Color.Lime;
            this.status.DoubleClickEnabled = true;
            this.status.Name = "status";
            resources.ApplyResources(this.status, "status");
            this.status.DoubleClick += new System.EventHandler(this.status_DoubleClick);
            // 
            // time
            // 
            this.time.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.time.Name = "time";
            resources.ApplyResources(this.time, "time");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // MessageInfo
            // 
            this.MessageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.MessageInfo, "MessageInfo");
            this.MessageInfo.Name = "MessageInfo";
            this.helpProvider.SetShowHelp(this.MessageInfo, ((bool)(resources.GetObject("MessageInfo.ShowHelp"))));
            // 
            // tradeTime
            // 
            this.tradeTime.Enabled = true;
            this.tradeTime.Interval = 1000;
            this.tradeTime.Tick += new System.EventHandler(this.tradeTime_Tick);
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            // 
            // Column9
            // 
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.Name = "Column10";
            // 
            // timerLock
            // 
            this.timerLock.Tick += new System.EventHandler(this.timerLock_Tick);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // buttonUnLock
            // 
            this.buttonUnLock.BackColor = System.Drawing.Color.Transparent;
            this.buttonUnLock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonUnLock, "buttonUnLock");
            this.buttonUnLock.Name = "buttonUnLock";
            this.helpProvider.SetShowHelp(this.buttonUnLock, ((bool)(resources.GetObject("buttonUnLock.ShowHelp"))));
            this.buttonUnLock.UseVisualStyleBackColor = false;
            this.buttonUnLock.Click += new System.EventHandler(this.buttonUnlock_Click);
            // 
            // panelLock
            // 
            resources.ApplyResources(this.panelLock, "panelLock");
            this.panelLock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLock.Controls.Add(this.picSoftKey);
            this.panelLock.Controls.Add(this.labelPwdInfo);
            this.panelLock.Controls.Add(this.buttonUnLock);
            this.panelLock.Controls.Add(this.labelPwd);
            this.panelLock.Controls.Add(this.textBoxPwd);
            this.panelLock.Name = "panelLock";
            this.helpProvider.SetShowHelp(this.panelLock, ((bool)(resources.GetObject("panelLock.ShowHelp"))));
            // 
            // picSoftKey
            // 
            this.picSoftKey.BackColor = System.Drawing.Color.Transparent;
            this.picSoftKey.Image = global::TradeClientApp.Properties.Resources.keyboard;
            resources.ApplyResources(this.picSoftKey, "picSoftKey");
            this.picSoftKey.Name = "picSoftKey";
            this.helpProvider.SetShowHelp(this.picSoftKey, ((bool)(resources.GetObject("picSoftKey.ShowHelp"))));
            this.picSoftKey.TabStop = false;
            this.picSoftKey.Click += new System.EventHandler(this.picSoftKey_Click);
            this.picSoftKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSoftKey_MouseDown);
            this.picSoftKey.MouseEnter += new System.EventHandler(this.picSoftKey_MouseEnter);
            this.picSoftKey.MouseLeave += new System.EventHandler(this.picSoftKey_MouseLeave);
            this.picSoftKey.MouseHover += new System.EventHandler(this.picSoftKey_MouseHover);
            this.picSoftKey.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSoftKey_MouseUp);
            // 
            // labelPwdInfo
            // 
            resources.ApplyResources(this.labelPwdInfo, "labelPwdInfo");
            this.labelPwdInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelPwdInfo.Name = "labelPwdInfo";
            this.helpProvider.SetShowHelp(this.labelPwdInfo, ((bool)(resources.GetObject("labelPwdInfo.ShowHelp"))));
            // 
            // labelPwd
            // 
            this.labelPwd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelPwd, "labelPwd");
            this.labelPwd.Name = "labelPwd";
            this.helpProvider.SetShowHelp(this.labelPwd, ((bool)(resources.GetObject("labelPwd.ShowHelp"))));
            // 
            // textBoxPwd
            // 
            resources.ApplyResources(this.textBoxPwd, "textBoxPwd");
            this.textBoxPwd.Name = "textBoxPwd";
            this.helpProvider.SetShowHelp(this.textBoxPwd, ((bool)(resources.GetObject("textBoxPwd.ShowHelp"))));
            // 
            // label_BS
            // 
            resources.ApplyResources(this.label_BS, "label_BS");
            this.label_BS.BackColor = System.Drawing.Color.Transparent;
            this.label_BS.Name = "label_BS";
            this.helpProvider.SetShowHelp(this.label_BS, ((bool)(resources.GetObject("label_BS.ShowHelp"))));
            // 
            // label_OG
            // 
            resources.ApplyResources(this.label_OG, "label_OG");
            this.label_OG.BackColor = System.Drawing.Color.Transparent;
            this.label_OG.Name = "label_OG";
            this.helpProvider.SetShowHelp(this.label_OG, ((bool)(resources.GetObject("label_OG.ShowHelp"))));
            // 
            // numericUpDownPrice
            // 
            resources.ApplyResources(this.numericUpDownPrice, "numericUpDownPrice");
            this.numericUpDownPrice.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPrice.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownPrice.Name = "numericUpDownPrice";
            this.helpProvider.SetShowHelp(this.numericUpDownPrice, ((bool)(resources.GetObject("numericUpDownPrice.ShowHelp"))));
            this.numericUpDownPrice.ValueChanged += new System.EventHandler(this.numericUpDownPrice_ValueChanged_1);
            this.numericUpDownPrice.Enter += new System.EventHandler(this.numericUpDownPrice_Enter);
            this.numericUpDownPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownPrice_KeyUp);
            this.numericUpDownPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownPrice_MouseDown);
            // 
            // numericUpDownNum
            // 
            this.numericUpDownNum.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDownNum, "numericUpDownNum");
            this.numericUpDownNum.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownNum.Name = "numericUpDownNum";
            this.helpProvider.SetShowHelp(this.numericUpDownNum, ((bool)(resources.GetObject("numericUpDownNum.ShowHelp"))));
            this.numericUpDownNum.Enter += new System.EventHandler(this.numericUpDownNum_Enter);
            this.numericUpDownNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownNum_KeyUp);
            this.numericUpDownNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownNum_MouseDown);
            // 
            // labelCanTransfer
            // 
            resources.ApplyResources(this.labelCanTransfer, "labelCanTransfer");
            this.labelCanTransfer.BackColor = System.Drawing.Color.Transparent;
            this.labelCanTransfer.Name = "labelCanTransfer";
            this.helpProvider.SetShowHelp(this.labelCanTransfer, ((bool)(resources.GetObject("labelCanTransfer.ShowHelp"))));
            // 
            // textBoxCanNum
            // 
            resources.ApplyResources(this.textBoxCanNum, "textBoxCanNum");
            this.textBoxCanNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxCanNum.Name = "textBoxCanNum";
            this.textBoxCanNum.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.textBoxCanNum, ((bool)(resources.GetObject("textBoxCanNum.ShowHelp"))));
            // 
            // labelProject
            // 
            resources.ApplyResources(this.labelProject, "labelProject");
            this.labelProject.BackColor = System.Drawing.Color.Transparent;
            this.labelProject.Name = "labelProject";
            this.helpProvider.SetShowHelp(this.labelProject, ((bool)(resources.GetObject("labelProject.ShowHelp"))));
            // 
            // txtConPrice
            // 
            resources.ApplyResources(this.txtConPrice, "txtConPrice");
            this.txtConPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtConPrice.Name = "txtConPrice";
            this.helpProvider.SetShowHelp(this.txtConPrice, ((bool)(resources.GetObject("txtConPrice.ShowHelp"))));
            // 
            // labPriceValue
            // 
            resources.ApplyResources(this.labPriceValue, "labPriceValue");
            this.labPriceValue.BackColor = System.Drawing.Color.Transparent;
            this.labPriceValue.Name = "labPriceValue";
            this.helpProvider.SetShowHelp(this.labPriceValue, ((bool)(resources.GetObject("labPriceValue.ShowHelp"))));
            // 
            // comboConTypeOrder
            // 
            this.comboConTypeOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboConTypeOrder, "comboConTypeOrder");
            this.comboConTypeOrder.FormattingEnabled = true;
            this.comboConTypeOrder.Items.AddRange(new object[] {
            resources.GetString("comboConTypeOrder.Items"),
            resources.GetString("comboConTypeOrder.Items1"),
            resources.GetString("comboConTypeOrder.Items2")});
            this.comboConTypeOrder.Name = "comboConTypeOrder";
            this.helpProvider.SetShowHelp(this.comboConTypeOrder, ((bool)(resources.GetObject("comboConTypeOrder.ShowHelp"))));
            this.comboConTypeOrder.Enter += new System.EventHandler(this.comboConTypeOrder_Enter);
            this.comboConTypeOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboConTypeOrder_KeyDown);
            // 
            // comboOperator
            // 
            this.comboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboOperator, "comboOperator");
            this.comboOperator.FormattingEnabled = true;
            this.comboOperator.Items.AddRange(new object[] {
            resources.GetString("comboOperator.Items"),
            resources.GetString("comboOperator.Items1"),
            resources.GetString("comboOperator.Items2"),
            resources.GetString("comboOperator.Items3"),
            resources.GetString("comboOperator.Items4")});
            this.comboOperator.Name = "comboOperator";
            this.helpProvider.SetShowHelp(this.comboOperator, ((bool)(resources.GetObject("comboOperator.ShowHelp"))));
            this.comboOperator.Enter += new System.EventHandler(this.comboOperator_Enter);
            // 
            // labelSign
            // 
            resources.ApplyResources(this.labelSign, "labelSign");
            this.labelSign.BackColor = System.Drawing.Color.Transparent;
            this.labelSign.Name = "labelSign";
            this.helpProvider.SetShowHelp(this.labelSign, ((bool)(resources.GetObject("labelSign.ShowHelp"))));
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.helpProvider.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Tag = "预备指令";
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.helpProvider.SetShowHelp(this.pictureBox3, ((bool)(resources.GetObject("pictureBox3.ShowHelp"))));
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Tag = "条件委托";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.helpProvider.SetShowHelp(this.pictureBox4, ((bool)(resources.GetObject("pictureBox4.ShowHelp"))));
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Tag = "市价委托";
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // comboBoxBuyOrSall
            // 
            resources.ApplyResources(this.comboBoxBuyOrSall, "comboBoxBuyOrSall");
            this.comboBoxBuyOrSall.FormattingEnabled = true;
            this.comboBoxBuyOrSall.Items.AddRange(new object[] {
            resources.GetString("comboBoxBuyOrSall.Items"),
            resources.GetString("comboBoxBuyOrSall.Items1")});
            this.comboBoxBuyOrSall.Name = "comboBoxBuyOrSall";
            this.helpProvider.SetShowHelp(this.comboBoxBuyOrSall, ((bool)(resources.GetObject("comboBoxBuyOrSall.ShowHelp"))));
            this.comboBoxBuyOrSall.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBuyOrSall_DrawItem);
            this.comboBoxBuyOrSall.SelectedIndexChanged += new System.EventHandler(this.comboBoxBuyOrSall_SelectedIndexChanged);
            this.comboBoxBuyOrSall.TextChanged += new System.EventHandler(this.comboBoxBuyOrSall_TextChanged);
            this.comboBoxBuyOrSall.Enter += new System.EventHandler(this.comboBoxBuyOrSall_Enter);
            this.comboBoxBuyOrSall.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBuyOrSall_KeyDown);
            // 
            // panelPicBt
            // 
            resources.ApplyResources(this.panelPicBt, "panelPicBt");
            this.panelPicBt.Controls.Add(this.numericLPrice);
            this.panelPicBt.Controls.Add(this.labelLPrice);
            this.panelPicBt.Controls.Add(this.label6);
            this.panelPicBt.Controls.Add(this.pictureBox4);
            this.panelPicBt.Controls.Add(this.pictureBox3);
            this.panelPicBt.Controls.Add(this.pictureBox2);
            this.panelPicBt.Controls.Add(this.pictureBox1);
            this.panelPicBt.Name = "panelPicBt";
            this.helpProvider.SetShowHelp(this.panelPicBt, ((bool)(resources.GetObject("panelPicBt.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Name = "label6";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "正常委托";
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // comboConCommodity
            // 
            resources.ApplyResources(this.comboConCommodity, "comboConCommodity");
            this.comboConCommodity.FormattingEnabled = true;
            this.comboConCommodity.Name = "comboConCommodity";
            this.helpProvider.SetShowHelp(this.comboConCommodity, ((bool)(resources.GetObject("comboConCommodity.ShowHelp"))));
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.panelPicBt);
            this.panelTop.Controls.Add(this.toolStrip);
            this.panelTop.Controls.Add(this.textBoxInfo);
            this.panelTop.Controls.Add(this.labelAnswer);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Name = "panelTop";
            // 
            // textBoxInfo
            // 
            resources.ApplyResources(this.textBoxInfo, "textBoxInfo");
            this.textBoxInfo.ForeColor = System.Drawing.Color.Red;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.TabStop = false;
            // 
            // labelAnswer
            // 
            resources.ApplyResources(this.labelAnswer, "labelAnswer");
            this.labelAnswer.Name = "labelAnswer";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelTiaoJian);
            this.panel1.Controls.Add(this.textBoxCanNum);
            this.panel1.Controls.Add(this.labelCanTransfer);
            this.panel1.Controls.Add(this.comboCommodity);
            this.panel1.Controls.Add(this.numericUpDownNum);
            this.panel1.Controls.Add(this.numericUpDownPrice);
            this.panel1.Controls.Add(this.label_OG);
            this.panel1.Controls.Add(this.label_BS);
            this.panel1.Controls.Add(this.comboBoxTransfer);
            this.panel1.Controls.Add(this.comboBoxBuyOrSall);
            this.panel1.Controls.Add(this.buttonSubmit);
            this.panel1.Controls.Add(this.label_Qty);
            this.panel1.Controls.Add(this.label_Price);
            this.panel1.Controls.Add(this.labelPingZhong);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelTiaoJian
            // 
            this.panelTiaoJian.Controls.Add(this.comboConCommodity);
            this.panelTiaoJian.Controls.Add(this.labComCode1);
            this.panelTiaoJian.Controls.Add(this.labDate);
            this.panelTiaoJian.Controls.Add(this.dateTimePicker);
            this.panelTiaoJian.Controls.Add(this.comboOperator);
            this.panelTiaoJian.Controls.Add(this.labelSign);
            this.panelTiaoJian.Controls.Add(this.labelProject);
            this.panelTiaoJian.Controls.Add(this.labPriceValue);
            this.panelTiaoJian.Controls.Add(this.comboConTypeOrder);
            this.panelTiaoJian.Controls.Add(this.txtConPrice);
            resources.ApplyResources(this.panelTiaoJian, "panelTiaoJian");
            this.panelTiaoJian.Name = "panelTiaoJian";
            // 
            // labComCode1
            // 
            resources.ApplyResources(this.labComCode1, "labComCode1");
            this.labComCode1.Name = "labComCode1";
            // 
            // labDate
            // 
            resources.ApplyResources(this.labDate, "labDate");
            this.labDate.Name = "labDate";
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            // 
            // comboBoxTransfer
            // 
            resources.ApplyResources(this.comboBoxTransfer, "comboBoxTransfer");
            this.comboBoxTransfer.FormattingEnabled = true;
            this.comboBoxTransfer.Items.AddRange(new object[] {
            resources.GetString("comboBoxTransfer.Items"),
            resources.GetString("comboBoxTransfer.Items1"),
            resources.GetString("comboBoxTransfer.Items2"),
            resources.GetString("comboBoxTransfer.Items3")});
            this.comboBoxTransfer.Name = "comboBoxTransfer";
            this.comboBoxTransfer.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransfer_SelectedIndexChanged);
            this.comboBoxTransfer.Enter += new System.EventHandler(this.comboBoxTransfer_Enter);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.buttonSubmit, "buttonSubmit");
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.UseVisualStyleBackColor = false;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // label_Qty
            // 
            resources.ApplyResources(this.label_Qty, "label_Qty");
            this.label_Qty.BackColor = System.Drawing.Color.Transparent;
            this.label_Qty.Name = "label_Qty";
            // 
            // label_Price
            // 
            resources.ApplyResources(this.label_Price, "label_Price");
            this.label_Price.BackColor = System.Drawing.Color.Transparent;
            this.label_Price.Name = "label_Price";
            // 
            // labelPingZhong
            // 
            resources.ApplyResources(this.labelPingZhong, "labelPingZhong");
            this.labelPingZhong.BackColor = System.Drawing.Color.Transparent;
            this.labelPingZhong.Name = "labelPingZhong";
            // 
            // timerSelectF5
            // 
            this.timerSelectF5.Enabled = true;
            this.timerSelectF5.Interval = 1000;
            this.timerSelectF5.Tick += new System.EventHandler(this.timerSelectF5_Tick);
            // 
            // timerCommodity
            // 
            this.timerCommodity.Tick += new System.EventHandler(this.timerCommodity_Tick);
            // 
            // T8MainForm
            // 
            this.AcceptButton = this.buttonUnLock;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelLock);
            this.Controls.Add(this.MessageInfo);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "T8MainForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Tag = "正常委托";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.groupBoxGNCommodit.ResumeLayout(false);
            this.groupBoxGNCommodit.PerformLayout();
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).EndInit();
            this.gbCloseMode.ResumeLayout(false);
            this.gbCloseMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLPrice)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            this.panelLock.ResumeLayout(false);
            this.panelLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelPicBt.ResumeLayout(false);
            this.panelPicBt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelTiaoJian.ResumeLayout(false);
            this.panelTiaoJian.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLPrice;
        private System.Windows.Forms.NumericUpDown numericLPrice;
        public System.Windows.Forms.SplitContainer m_splitContainer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.Label labelSpread;
        private System.Windows.Forms.Button butMinLine;
        private System.Windows.Forms.Button butKLine;
        private System.Windows.Forms.Timer tradeTime;
        public System.Windows.Forms.GroupBox groupBoxGNCommodit;
        public System.Windows.Forms.GroupBox groupBoxOrder;
        public System.Windows.Forms.NumericUpDown numericQty;
        private System.Windows.Forms.Label labQty;
        public System.Windows.Forms.Label labPrice;
        public System.Windows.Forms.Label labComCode;
        private System.Windows.Forms.StatusStrip statusInfo;
        public System.Windows.Forms.ToolStripStatusLabel info;
        public System.Windows.Forms.ToolStripStatusLabel user;
        public System.Windows.Forms.ToolStripStatusLabel status;
        public System.Windows.Forms.ToolStripStatusLabel time;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.Label MessageInfo;
        public System.Windows.Forms.Label labelGNInfo;
        public System.Windows.Forms.Label labelBidV;
        public System.Windows.Forms.Label labelVolTodayV;
        public System.Windows.Forms.Label labelOfferVolV;
        public System.Windows.Forms.Label labelChangeV;
        public System.Windows.Forms.Label labelOfferVol;
        public System.Windows.Forms.Label labelChange;
        public System.Windows.Forms.Label labelOfferV;
        public System.Windows.Forms.Label labelPrevClearV;
        public System.Windows.Forms.Label labelOffer;
        public System.Windows.Forms.Label labelPrevClear;
        public System.Windows.Forms.Label labelLowV;
        public System.Windows.Forms.Label labelAvgV;
        public System.Windows.Forms.Label labelLow;
        public System.Windows.Forms.Label labelAvg;
        public System.Windows.Forms.Label labelHighV;
        public System.Windows.Forms.Label labelLastV;
        public System.Windows.Forms.Label labelHigh;
        public System.Windows.Forms.Label labelBidVolV;
        public System.Windows.Forms.Label labelLast;
        public System.Windows.Forms.Label labelBidVol;
        public System.Windows.Forms.Label labelLiquidTodayV;
        public System.Windows.Forms.Label labelBid;
        public System.Windows.Forms.Label labelLiquidToday;
        public System.Windows.Forms.Label labelVolToday;
        public System.Windows.Forms.GroupBox groupBoxB_S;
        public System.Windows.Forms.GroupBox gbCloseMode;
        public System.Windows.Forms.RadioButton rbCloseH;
        public System.Windows.Forms.RadioButton rbCloseT;
        public System.Windows.Forms.GroupBox groupBoxO_L;
        public System.Windows.Forms.ComboBox comboMarKet;
        public System.Windows.Forms.Label labTrancCode;
        public System.Windows.Forms.Label labelMarKet;
        public System.Windows.Forms.ComboBox comboCommodity;
        public System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripButton toolStripButtonSet;
        public System.Windows.Forms.ToolStripButton toolStripButtonMsg;
        public System.Windows.Forms.ToolStripButton toolStripButtonLock;
        public System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        public System.Windows.Forms.ToolStripButton toolStripButtonAbout;
        public System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.Button buttonAddPre;
        public System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.Timer timerLock;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabPage TabPageF2;
        private System.Windows.Forms.TabPage TabPageF3;
        private System.Windows.Forms.TabPage TabPageF4;
        private System.Windows.Forms.TabPage TabPageF5;
        private System.Windows.Forms.TabPage TabPageF6;
        private System.Windows.Forms.TabPage TabPageF7;
        private System.Windows.Forms.TabPage TabPageF8;
        private System.Windows.Forms.TabPage TabPageF9;
        public System.Windows.Forms.TabControl tabMain;
        public System.Windows.Forms.Button buttonUnLock;
        public System.Windows.Forms.Panel panelLock;
        public System.Windows.Forms.Label labelPwdInfo;
        private System.Windows.Forms.Label labelPwd;
        public System.Windows.Forms.TextBox textBoxPwd;
        public System.Windows.Forms.ComboBox comboTranc;
        public System.Windows.Forms.TextBox tbTranc;
        public System.Windows.Forms.Label labelLargestTN;
        public System.Windows.Forms.Label label_BS;
        public System.Windows.Forms.Label label_OG;
        public System.Windows.Forms.ComboBox comboBoxBuyOrSall;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Panel panelTop;
        public System.Windows.Forms.TextBox textBoxInfo;
        public System.Windows.Forms.Label labelAnswer;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Qty;
        private System.Windows.Forms.Label label_Price;
        private System.Windows.Forms.ComboBox comboConTypeOrder;
        public System.Windows.Forms.TextBox textBoxCanNum;
        private System.Windows.Forms.Label labelCanTransfer;
        public System.Windows.Forms.Label labelPingZhong;
        public System.Windows.Forms.ComboBox comboBoxTransfer;
        private System.Windows.Forms.Label labelProject;
        public System.Windows.Forms.TextBox txtConPrice;
        private System.Windows.Forms.Label labPriceValue;
        private System.Windows.Forms.Label labelSign;
        public System.Windows.Forms.Button buttonSubmit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panelPicBt;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Timer timerSelectF5;
        public System.Windows.Forms.NumericUpDown numericUpDownNum;
        public System.Windows.Forms.NumericUpDown numericUpDownPrice;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboConCommodity;
        public System.Windows.Forms.Panel panelTiaoJian;
        public System.Windows.Forms.ComboBox comboOperator;
        public System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label labDate;
        private System.Windows.Forms.Label labComCode1;
        private System.Windows.Forms.Timer timerCommodity;
        private System.Windows.Forms.PictureBox picSoftKey;
    }
}
