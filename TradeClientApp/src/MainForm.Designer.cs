namespace TradeClientApp
{
    public partial class MainForm : System.Windows.Forms.Form, IMainformBase
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBill = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCon = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMsg = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.TabPageF2 = new System.Windows.Forms.TabPage();
            this.TabPageF3 = new System.Windows.Forms.TabPage();
            this.TabPageF4 = new System.Windows.Forms.TabPage();
            this.TabPageF5 = new System.Windows.Forms.TabPage();
            this.TabPageF6 = new System.Windows.Forms.TabPage();
            this.TabPageF7 = new System.Windows.Forms.TabPage();
            this.TabPageF8 = new System.Windows.Forms.TabPage();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.comboTranc = new System.Windows.Forms.ComboBox();
            this.tbTranc = new System.Windows.Forms.TextBox();
            this.labelLargestTN = new System.Windows.Forms.Label();
            this.comboCommodity = new System.Windows.Forms.ComboBox();
            this.buttonAddPre = new System.Windows.Forms.Button();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.numericQty = new System.Windows.Forms.NumericUpDown();
            this.numericPrice = new System.Windows.Forms.NumericUpDown();
            this.labQty = new System.Windows.Forms.Label();
            this.labPrice = new System.Windows.Forms.Label();
            this.labComCode = new System.Windows.Forms.Label();
            this.groupBoxB_S = new System.Windows.Forms.GroupBox();
            this.radioS = new System.Windows.Forms.RadioButton();
            this.radioB = new System.Windows.Forms.RadioButton();
            this.gbCloseMode = new System.Windows.Forms.GroupBox();
            this.rbCloseH = new System.Windows.Forms.RadioButton();
            this.rbCloseT = new System.Windows.Forms.RadioButton();
            this.groupBoxO_L = new System.Windows.Forms.GroupBox();
            this.radioL = new System.Windows.Forms.RadioButton();
            this.radioO = new System.Windows.Forms.RadioButton();
            this.numericLPrice = new System.Windows.Forms.NumericUpDown();
            this.labelLPrice = new System.Windows.Forms.Label();
            this.comboMarKet = new System.Windows.Forms.ComboBox();
            this.labTrancCode = new System.Windows.Forms.Label();
            this.labelMarKet = new System.Windows.Forms.Label();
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
            this.SelectFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelOrderHQ = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.m_splitContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.groupBoxOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).BeginInit();
            this.groupBoxB_S.SuspendLayout();
            this.gbCloseMode.SuspendLayout();
            this.groupBoxO_L.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLPrice)).BeginInit();
            this.groupBoxGNCommodit.SuspendLayout();
            this.statusInfo.SuspendLayout();
            this.panelLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftKey)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelOrderHQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            resources.ApplyResources(this.m_splitContainer, "m_splitContainer");
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            resources.ApplyResources(this.m_splitContainer.Panel1, "m_splitContainer.Panel1");
            this.helpProvider.SetShowHelp(this.m_splitContainer.Panel1, ((bool)(resources.GetObject("m_splitContainer.Panel1.ShowHelp"))));
            // 
            // m_splitContainer.Panel2
            // 
            resources.ApplyResources(this.m_splitContainer.Panel2, "m_splitContainer.Panel2");
            this.helpProvider.SetShowHelp(this.m_splitContainer.Panel2, ((bool)(resources.GetObject("m_splitContainer.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.m_splitContainer, ((bool)(resources.GetObject("m_splitContainer.ShowHelp"))));
            this.m_splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_splitContainer_SplitterMoved);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBill,
            this.toolStripButtonCon,
            this.toolStripButtonOrder,
            this.toolStripButtonCO,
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
            // toolStripButtonBill
            // 
            this.toolStripButtonBill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBill, "toolStripButtonBill");
            this.toolStripButtonBill.Name = "toolStripButtonBill";
            this.toolStripButtonBill.Click += new System.EventHandler(this.toolStripButtonBill_Click);
            // 
            // toolStripButtonCon
            // 
            this.toolStripButtonCon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCon, "toolStripButtonCon");
            this.toolStripButtonCon.Name = "toolStripButtonCon";
            this.toolStripButtonCon.Click += new System.EventHandler(this.toolStripButtonCon_Click);
            // 
            // toolStripButtonOrder
            // 
            this.toolStripButtonOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonOrder, "toolStripButtonOrder");
            this.toolStripButtonOrder.Name = "toolStripButtonOrder";
            this.toolStripButtonOrder.Click += new System.EventHandler(this.toolStripButtonOrder_Click);
            // 
            // toolStripButtonCO
            // 
            this.toolStripButtonCO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCO, "toolStripButtonCO");
            this.toolStripButtonCO.Name = "toolStripButtonCO";
            this.toolStripButtonCO.Click += new System.EventHandler(this.toolStripButtonCO_Click);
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
            // tabMain
            // 
            this.tabMain.Controls.Add(this.TabPageF2);
            this.tabMain.Controls.Add(this.TabPageF3);
            this.tabMain.Controls.Add(this.TabPageF4);
            this.tabMain.Controls.Add(this.TabPageF5);
            this.tabMain.Controls.Add(this.TabPageF6);
            this.tabMain.Controls.Add(this.TabPageF7);
            this.tabMain.Controls.Add(this.TabPageF8);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.tabMain, ((bool)(resources.GetObject("tabMain.ShowHelp"))));
            this.tabMain.TabStop = false;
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
            // groupBoxOrder
            // 
            this.groupBoxOrder.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.groupBoxOrder, "groupBoxOrder");
            this.groupBoxOrder.Controls.Add(this.comboTranc);
            this.groupBoxOrder.Controls.Add(this.tbTranc);
            this.groupBoxOrder.Controls.Add(this.labelLargestTN);
            this.groupBoxOrder.Controls.Add(this.comboCommodity);
            this.groupBoxOrder.Controls.Add(this.buttonAddPre);
            this.groupBoxOrder.Controls.Add(this.buttonOrder);
            this.groupBoxOrder.Controls.Add(this.numericQty);
            this.groupBoxOrder.Controls.Add(this.numericPrice);
            this.groupBoxOrder.Controls.Add(this.labQty);
            this.groupBoxOrder.Controls.Add(this.labPrice);
            this.groupBoxOrder.Controls.Add(this.labComCode);
            this.groupBoxOrder.Controls.Add(this.groupBoxB_S);
            this.groupBoxOrder.Controls.Add(this.gbCloseMode);
            this.groupBoxOrder.Controls.Add(this.groupBoxO_L);
            this.groupBoxOrder.Controls.Add(this.numericLPrice);
            this.groupBoxOrder.Controls.Add(this.labelLPrice);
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
            // comboCommodity
            // 
            resources.ApplyResources(this.comboCommodity, "comboCommodity");
            this.comboCommodity.Name = "comboCommodity";
            this.helpProvider.SetShowHelp(this.comboCommodity, ((bool)(resources.GetObject("comboCommodity.ShowHelp"))));
            this.comboCommodity.DropDown += new System.EventHandler(this.comboCommodity_DropDown);
            this.comboCommodity.SelectedIndexChanged += new System.EventHandler(this.comboCommodity_SelectedIndexChanged);
            this.comboCommodity.TextChanged += new System.EventHandler(this.comboCommodity_TextChanged);
            this.comboCommodity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboCommodity_KeyDown);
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
            // numericPrice
            // 
            this.numericPrice.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericPrice, "numericPrice");
            this.numericPrice.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericPrice.Name = "numericPrice";
            this.helpProvider.SetShowHelp(this.numericPrice, ((bool)(resources.GetObject("numericPrice.ShowHelp"))));
            this.numericPrice.Enter += new System.EventHandler(this.numericPrice_Enter);
            this.numericPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericPrice_KeyUp);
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
            this.groupBoxB_S.Controls.Add(this.radioS);
            this.groupBoxB_S.Controls.Add(this.radioB);
            resources.ApplyResources(this.groupBoxB_S, "groupBoxB_S");
            this.groupBoxB_S.Name = "groupBoxB_S";
            this.helpProvider.SetShowHelp(this.groupBoxB_S, ((bool)(resources.GetObject("groupBoxB_S.ShowHelp"))));
            this.groupBoxB_S.TabStop = false;
            // 
            // radioS
            // 
            resources.ApplyResources(this.radioS, "radioS");
            this.radioS.ForeColor = System.Drawing.Color.Green;
            this.radioS.Name = "radioS";
            this.helpProvider.SetShowHelp(this.radioS, ((bool)(resources.GetObject("radioS.ShowHelp"))));
            this.radioS.CheckedChanged += new System.EventHandler(this.radioS_CheckedChanged);
            this.radioS.Enter += new System.EventHandler(this.radioS_Enter);
            // 
            // radioB
            // 
            resources.ApplyResources(this.radioB, "radioB");
            this.radioB.Checked = true;
            this.radioB.ForeColor = System.Drawing.Color.Red;
            this.radioB.Name = "radioB";
            this.helpProvider.SetShowHelp(this.radioB, ((bool)(resources.GetObject("radioB.ShowHelp"))));
            this.radioB.TabStop = true;
            this.radioB.CheckedChanged += new System.EventHandler(this.radioB_CheckedChanged);
            this.radioB.Enter += new System.EventHandler(this.radioB_Enter);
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
            this.groupBoxO_L.Controls.Add(this.radioL);
            this.groupBoxO_L.Controls.Add(this.radioO);
            resources.ApplyResources(this.groupBoxO_L, "groupBoxO_L");
            this.groupBoxO_L.Name = "groupBoxO_L";
            this.helpProvider.SetShowHelp(this.groupBoxO_L, ((bool)(resources.GetObject("groupBoxO_L.ShowHelp"))));
            this.groupBoxO_L.TabStop = false;
            // 
            // radioL
            // 
            resources.ApplyResources(this.radioL, "radioL");
            this.radioL.Name = "radioL";
            this.helpProvider.SetShowHelp(this.radioL, ((bool)(resources.GetObject("radioL.ShowHelp"))));
            this.radioL.CheckedChanged += new System.EventHandler(this.radioL_CheckedChanged);
            // 
            // radioO
            // 
            resources.ApplyResources(this.radioO, "radioO");
            this.radioO.Checked = true;
            this.radioO.Name = "radioO";
            this.helpProvider.SetShowHelp(this.radioO, ((bool)(resources.GetObject("radioO.ShowHelp"))));
            this.radioO.TabStop = true;
            this.radioO.CheckedChanged += new System.EventHandler(this.radioO_CheckedChanged);
            this.radioO.Enter += new System.EventHandler(this.radioO_Enter);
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
            this.numericLPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericLPrice_KeyUp);
            this.numericLPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericLPrice_MouseDown);
            // 
            // labelLPrice
            // 
            resources.ApplyResources(this.labelLPrice, "labelLPrice");
            this.labelLPrice.Name = "labelLPrice";
            this.helpProvider.SetShowHelp(this.labelLPrice, ((bool)(resources.GetObject("labelLPrice.ShowHelp"))));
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
            // SelectFlag
            // 
            this.SelectFlag.Name = "SelectFlag";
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
            this.timerLock.Interval = 1000;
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
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelOrderHQ);
            this.panelMain.Controls.Add(this.toolStrip);
            this.panelMain.Controls.Add(this.splitter1);
            this.panelMain.Controls.Add(this.tabMain);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // panelOrderHQ
            // 
            this.panelOrderHQ.Controls.Add(this.groupBoxGNCommodit);
            this.panelOrderHQ.Controls.Add(this.groupBoxOrder);
            resources.ApplyResources(this.panelOrderHQ, "panelOrderHQ");
            this.panelOrderHQ.Name = "panelOrderHQ";
            this.panelOrderHQ.SizeChanged += new System.EventHandler(this.panelOrderHQ_SizeChanged);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // MainForm
            // 
            this.AcceptButton = this.buttonUnLock;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.MessageInfo);
            this.Controls.Add(this.panelLock);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.m_splitContainer.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).EndInit();
            this.groupBoxB_S.ResumeLayout(false);
            this.groupBoxB_S.PerformLayout();
            this.gbCloseMode.ResumeLayout(false);
            this.gbCloseMode.PerformLayout();
            this.groupBoxO_L.ResumeLayout(false);
            this.groupBoxO_L.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLPrice)).EndInit();
            this.groupBoxGNCommodit.ResumeLayout(false);
            this.groupBoxGNCommodit.PerformLayout();
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            this.panelLock.ResumeLayout(false);
            this.panelLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftKey)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelOrderHQ.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
