namespace TradeClientApp.MyControl
{
    partial class MainFormPageF9
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormPageF9));
            this.groupBoxConOrder = new System.Windows.Forms.GroupBox();
            this.checkConditionAll = new System.Windows.Forms.CheckBox();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.btnRevoke = new System.Windows.Forms.Button();
            this.labComCode3 = new System.Windows.Forms.Label();
            this.labType2 = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.labBS2 = new System.Windows.Forms.Label();
            this.comboBSQuery = new System.Windows.Forms.ComboBox();
            this.labOL2 = new System.Windows.Forms.Label();
            this.comboCommodityQuery = new System.Windows.Forms.ComboBox();
            this.comboOLQuery = new System.Windows.Forms.ComboBox();
            this.comboState = new System.Windows.Forms.ComboBox();
            this.comboConTypeQuery = new System.Windows.Forms.ComboBox();
            this.dgAllConditionOrder = new System.Windows.Forms.DataGridView();
            this.SelectAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindNavConOrder = new System.Windows.Forms.BindingNavigator(this.components);
            this.tSBtnConOrderFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tSLblConOrderPage = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnConOrderNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderLast = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxConOrderCurP = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblConOrderP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnConOrderGO = new System.Windows.Forms.ToolStripButton();
            this.bdsConOrder = new System.Windows.Forms.BindingSource(this.components);
            this.timerCondition = new System.Windows.Forms.Timer(this.components);
            this.groupBoxConOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllConditionOrder)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavConOrder)).BeginInit();
            this.bindNavConOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxConOrder
            // 
            this.groupBoxConOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConOrder.Controls.Add(this.checkConditionAll);
            this.groupBoxConOrder.Controls.Add(this.BtnRefresh);
            this.groupBoxConOrder.Controls.Add(this.btnRevoke);
            this.groupBoxConOrder.Controls.Add(this.labComCode3);
            this.groupBoxConOrder.Controls.Add(this.labType2);
            this.groupBoxConOrder.Controls.Add(this.labState);
            this.groupBoxConOrder.Controls.Add(this.labBS2);
            this.groupBoxConOrder.Controls.Add(this.comboBSQuery);
            this.groupBoxConOrder.Controls.Add(this.labOL2);
            this.groupBoxConOrder.Controls.Add(this.comboCommodityQuery);
            this.groupBoxConOrder.Controls.Add(this.comboOLQuery);
            this.groupBoxConOrder.Controls.Add(this.comboState);
            this.groupBoxConOrder.Controls.Add(this.comboConTypeQuery);
            this.groupBoxConOrder.Controls.Add(this.dgAllConditionOrder);
            this.groupBoxConOrder.Controls.Add(this.bindNavConOrder);
            this.groupBoxConOrder.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBoxConOrder.Location = new System.Drawing.Point(5, 2);
            this.groupBoxConOrder.Name = "groupBoxConOrder";
            this.groupBoxConOrder.Size = new System.Drawing.Size(873, 272);
            this.groupBoxConOrder.TabIndex = 4;
            this.groupBoxConOrder.TabStop = false;
            this.groupBoxConOrder.Text = "查询条件下单";
            // 
            // checkConditionAll
            // 
            this.checkConditionAll.BackColor = System.Drawing.Color.Transparent;
            this.checkConditionAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkConditionAll.Location = new System.Drawing.Point(16, 50);
            this.checkConditionAll.Name = "checkConditionAll";
            this.checkConditionAll.Size = new System.Drawing.Size(14, 16);
            this.checkConditionAll.TabIndex = 0;
            this.checkConditionAll.UseVisualStyleBackColor = false;
            this.checkConditionAll.CheckedChanged += new System.EventHandler(this.checkConditionAll_CheckedChanged);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnRefresh.Location = new System.Drawing.Point(744, 15);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(50, 23);
            this.BtnRefresh.TabIndex = 37;
            this.BtnRefresh.Text = "刷新";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnRevoke
            // 
            this.btnRevoke.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRevoke.Location = new System.Drawing.Point(665, 15);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(75, 23);
            this.btnRevoke.TabIndex = 18;
            this.btnRevoke.Text = "撤所选单";
            this.btnRevoke.UseVisualStyleBackColor = true;
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // labComCode3
            // 
            this.labComCode3.AutoSize = true;
            this.labComCode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labComCode3.Location = new System.Drawing.Point(5, 21);
            this.labComCode3.Name = "labComCode3";
            this.labComCode3.Size = new System.Drawing.Size(53, 12);
            this.labComCode3.TabIndex = 0;
            this.labComCode3.Text = "品种代码";
            // 
            // labType2
            // 
            this.labType2.AutoSize = true;
            this.labType2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labType2.Location = new System.Drawing.Point(354, 21);
            this.labType2.Name = "labType2";
            this.labType2.Size = new System.Drawing.Size(65, 12);
            this.labType2.TabIndex = 0;
            this.labType2.Text = "条件类型：";
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labState.Location = new System.Drawing.Point(509, 21);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(65, 12);
            this.labState.TabIndex = 0;
            this.labState.Text = "委托状态：";
            // 
            // labBS2
            // 
            this.labBS2.AutoSize = true;
            this.labBS2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labBS2.Location = new System.Drawing.Point(150, 21);
            this.labBS2.Name = "labBS2";
            this.labBS2.Size = new System.Drawing.Size(29, 12);
            this.labBS2.TabIndex = 0;
            this.labBS2.Text = "买卖";
            // 
            // comboBSQuery
            // 
            this.comboBSQuery.FormattingEnabled = true;
            this.comboBSQuery.Items.AddRange(new object[] {
            "全部",
            "买入",
            "卖出"});
            this.comboBSQuery.Location = new System.Drawing.Point(182, 17);
            this.comboBSQuery.Name = "comboBSQuery";
            this.comboBSQuery.Size = new System.Drawing.Size(61, 20);
            this.comboBSQuery.TabIndex = 13;
            this.comboBSQuery.Text = "全部";
            this.comboBSQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // labOL2
            // 
            this.labOL2.AutoSize = true;
            this.labOL2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labOL2.Location = new System.Drawing.Point(249, 21);
            this.labOL2.Name = "labOL2";
            this.labOL2.Size = new System.Drawing.Size(29, 12);
            this.labOL2.TabIndex = 0;
            this.labOL2.Text = "订转";
            // 
            // comboCommodityQuery
            // 
            this.comboCommodityQuery.FormattingEnabled = true;
            this.comboCommodityQuery.Items.AddRange(new object[] {
            "全部"});
            this.comboCommodityQuery.Location = new System.Drawing.Point(60, 17);
            this.comboCommodityQuery.Name = "comboCommodityQuery";
            this.comboCommodityQuery.Size = new System.Drawing.Size(80, 20);
            this.comboCommodityQuery.TabIndex = 12;
            this.comboCommodityQuery.Text = "全部";
            this.comboCommodityQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboOLQuery
            // 
            this.comboOLQuery.FormattingEnabled = true;
            this.comboOLQuery.Items.AddRange(new object[] {
            "全部",
            "订立",
            "转让"});
            this.comboOLQuery.Location = new System.Drawing.Point(284, 17);
            this.comboOLQuery.Name = "comboOLQuery";
            this.comboOLQuery.Size = new System.Drawing.Size(61, 20);
            this.comboOLQuery.TabIndex = 14;
            this.comboOLQuery.Text = "全部";
            this.comboOLQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboState
            // 
            this.comboState.FormattingEnabled = true;
            this.comboState.Items.AddRange(new object[] {
            "全部",
            "未委托",
            "已过期",
            "委托成功",
            "委托失败",
            "已撤单"});
            this.comboState.Location = new System.Drawing.Point(580, 17);
            this.comboState.Name = "comboState";
            this.comboState.Size = new System.Drawing.Size(78, 20);
            this.comboState.TabIndex = 16;
            this.comboState.Text = "全部";
            this.comboState.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboConTypeQuery
            // 
            this.comboConTypeQuery.FormattingEnabled = true;
            this.comboConTypeQuery.Items.AddRange(new object[] {
            "全部",
            "申买价",
            "申卖价",
            "最新价"});
            this.comboConTypeQuery.Location = new System.Drawing.Point(425, 17);
            this.comboConTypeQuery.Name = "comboConTypeQuery";
            this.comboConTypeQuery.Size = new System.Drawing.Size(78, 20);
            this.comboConTypeQuery.TabIndex = 15;
            this.comboConTypeQuery.Text = "全部";
            this.comboConTypeQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // dgAllConditionOrder
            // 
            this.dgAllConditionOrder.AllowUserToAddRows = false;
            this.dgAllConditionOrder.AllowUserToDeleteRows = false;
            this.dgAllConditionOrder.AllowUserToOrderColumns = true;
            this.dgAllConditionOrder.AllowUserToResizeRows = false;
            this.dgAllConditionOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgAllConditionOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectAll});
            this.dgAllConditionOrder.ContextMenuStrip = this.MenuRefresh;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAllConditionOrder.DefaultCellStyle = defaultCellStyle;
            this.dgAllConditionOrder.Location = new System.Drawing.Point(6, 47);
            this.dgAllConditionOrder.Name = "dgAllConditionOrder";
            this.dgAllConditionOrder.RowHeadersVisible = false;
            this.dgAllConditionOrder.RowTemplate.Height = 20;
            this.dgAllConditionOrder.Size = new System.Drawing.Size(867, 219);
            this.dgAllConditionOrder.TabIndex = 39;
            this.dgAllConditionOrder.TabStop = false;
            this.dgAllConditionOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllConditionOrder_ColumnHeaderMouseClick);
            this.dgAllConditionOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgAllConditionOrder_DataBindingComplete);
            // 
            // SelectAll
            // 
            this.SelectAll.HeaderText = "\u3000";
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Width = 840;
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new System.Drawing.Size(153, 48);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem.Text = "刷新数据";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // bindNavConOrder
            // 
            this.bindNavConOrder.AddNewItem = null;
            this.bindNavConOrder.AutoSize = false;
            this.bindNavConOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavConOrder.CountItem = null;
            this.bindNavConOrder.DeleteItem = null;
            this.bindNavConOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavConOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtnConOrderFirst,
            this.tSBtnConOrderPrevious,
            this.toolStripLabel1,
            this.tSLblConOrderPage,
            this.tSBtnConOrderNext,
            this.tSBtnConOrderLast,
            this.tSBtnConOrderNum,
            this.tSTbxConOrderCurP,
            this.tSLblConOrderP,
            this.tSBtnConOrderGO});
            this.bindNavConOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavConOrder.Location = new System.Drawing.Point(3, 249);
            this.bindNavConOrder.MoveFirstItem = null;
            this.bindNavConOrder.MoveLastItem = null;
            this.bindNavConOrder.MoveNextItem = null;
            this.bindNavConOrder.MovePreviousItem = null;
            this.bindNavConOrder.Name = "bindNavConOrder";
            this.bindNavConOrder.PositionItem = null;
            this.bindNavConOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavConOrder.Size = new System.Drawing.Size(867, 20);
            this.bindNavConOrder.TabIndex = 38;
            this.bindNavConOrder.Text = "bindingNavigator1";
            this.bindNavConOrder.Visible = false;
            // 
            // tSBtnConOrderFirst
            // 
            this.tSBtnConOrderFirst.AutoSize = false;
            this.tSBtnConOrderFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderFirst.BackgroundImage")));
            this.tSBtnConOrderFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderFirst.Enabled = false;
            this.tSBtnConOrderFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderFirst.Name = "tSBtnConOrderFirst";
            this.tSBtnConOrderFirst.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderFirst.ToolTipText = "第一页";
            this.tSBtnConOrderFirst.Click += new System.EventHandler(this.tSBtnConOrderFirst_Click);
            // 
            // tSBtnConOrderPrevious
            // 
            this.tSBtnConOrderPrevious.AutoSize = false;
            this.tSBtnConOrderPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderPrevious.BackgroundImage")));
            this.tSBtnConOrderPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderPrevious.Enabled = false;
            this.tSBtnConOrderPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderPrevious.Image")));
            this.tSBtnConOrderPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderPrevious.Name = "tSBtnConOrderPrevious";
            this.tSBtnConOrderPrevious.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderPrevious.ToolTipText = "上一页";
            this.tSBtnConOrderPrevious.Click += new System.EventHandler(this.tSBtnConOrderPrevious_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 0);
            // 
            // tSLblConOrderPage
            // 
            this.tSLblConOrderPage.AutoSize = false;
            this.tSLblConOrderPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSLblConOrderPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSLblConOrderPage.Name = "tSLblConOrderPage";
            this.tSLblConOrderPage.Size = new System.Drawing.Size(95, 16);
            this.tSLblConOrderPage.Text = "toolStripLabel2";
            // 
            // tSBtnConOrderNext
            // 
            this.tSBtnConOrderNext.AutoSize = false;
            this.tSBtnConOrderNext.BackColor = System.Drawing.Color.Gainsboro;
            this.tSBtnConOrderNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderNext.BackgroundImage")));
            this.tSBtnConOrderNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderNext.Name = "tSBtnConOrderNext";
            this.tSBtnConOrderNext.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderNext.ToolTipText = "下一页";
            this.tSBtnConOrderNext.Click += new System.EventHandler(this.tSBtnConOrderNext_Click);
            // 
            // tSBtnConOrderLast
            // 
            this.tSBtnConOrderLast.AutoSize = false;
            this.tSBtnConOrderLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderLast.BackgroundImage")));
            this.tSBtnConOrderLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderLast.Name = "tSBtnConOrderLast";
            this.tSBtnConOrderLast.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderLast.Click += new System.EventHandler(this.tSBtnConOrderLast_Click);
            // 
            // tSBtnConOrderNum
            // 
            this.tSBtnConOrderNum.AutoSize = false;
            this.tSBtnConOrderNum.Name = "tSBtnConOrderNum";
            this.tSBtnConOrderNum.Size = new System.Drawing.Size(17, 16);
            this.tSBtnConOrderNum.Text = "第";
            // 
            // tSTbxConOrderCurP
            // 
            this.tSTbxConOrderCurP.AutoSize = false;
            this.tSTbxConOrderCurP.BackColor = System.Drawing.Color.Snow;
            this.tSTbxConOrderCurP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxConOrderCurP.Name = "tSTbxConOrderCurP";
            this.tSTbxConOrderCurP.Size = new System.Drawing.Size(50, 16);
            this.tSTbxConOrderCurP.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tSTbxConOrderCurP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNumber_KeyPress);
            // 
            // tSLblConOrderP
            // 
            this.tSLblConOrderP.AutoSize = false;
            this.tSLblConOrderP.Name = "tSLblConOrderP";
            this.tSLblConOrderP.Size = new System.Drawing.Size(17, 16);
            this.tSLblConOrderP.Text = "页";
            // 
            // tSBtnConOrderGO
            // 
            this.tSBtnConOrderGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderGO.Name = "tSBtnConOrderGO";
            this.tSBtnConOrderGO.Size = new System.Drawing.Size(23, 16);
            this.tSBtnConOrderGO.Text = "GO";
            this.tSBtnConOrderGO.Click += new System.EventHandler(this.tSBtnConOrderGO_Click);
            // 
            // timerCondition
            // 
            this.timerCondition.Enabled = true;
            this.timerCondition.Interval = 1000;
            this.timerCondition.Tick += new System.EventHandler(this.timerCondition_Tick);
            // 
            // MainFormPageF9
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxConOrder);
            this.Name = "MainFormPageF9";
            this.Size = new System.Drawing.Size(883, 277);
            this.Load += new System.EventHandler(this.MainFormPageF9_Load);
            this.groupBoxConOrder.ResumeLayout(false);
            this.groupBoxConOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllConditionOrder)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavConOrder)).EndInit();
            this.bindNavConOrder.ResumeLayout(false);
            this.bindNavConOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConOrder)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxConOrder;
        private System.Windows.Forms.CheckBox checkConditionAll;
        private System.Windows.Forms.Button BtnRefresh;
        private System.Windows.Forms.Button btnRevoke;
        private System.Windows.Forms.Label labComCode3;
        private System.Windows.Forms.Label labType2;
        private System.Windows.Forms.Label labState;
        private System.Windows.Forms.Label labBS2;
        private System.Windows.Forms.ComboBox comboBSQuery;
        private System.Windows.Forms.Label labOL2;
        internal System.Windows.Forms.ComboBox comboCommodityQuery;
        private System.Windows.Forms.ComboBox comboOLQuery;
        private System.Windows.Forms.ComboBox comboState;
        private System.Windows.Forms.ComboBox comboConTypeQuery;
        internal System.Windows.Forms.DataGridView dgAllConditionOrder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectAll;
        private System.Windows.Forms.BindingNavigator bindNavConOrder;
        private System.Windows.Forms.ToolStripButton tSBtnConOrderFirst;
        private System.Windows.Forms.ToolStripButton tSBtnConOrderPrevious;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel tSLblConOrderPage;
        private System.Windows.Forms.ToolStripButton tSBtnConOrderNext;
        private System.Windows.Forms.ToolStripButton tSBtnConOrderLast;
        private System.Windows.Forms.ToolStripLabel tSBtnConOrderNum;
        private System.Windows.Forms.ToolStripTextBox tSTbxConOrderCurP;
        private System.Windows.Forms.ToolStripLabel tSLblConOrderP;
        private System.Windows.Forms.ToolStripButton tSBtnConOrderGO;
        private System.Windows.Forms.BindingSource bdsConOrder;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.Timer timerCondition;
    }
}
