namespace TradeClientApp.MyControl
{
    partial class MainFormPageF3
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormPageF3));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxF2 = new System.Windows.Forms.GroupBox();
            this.bindNavAllOrder = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnAllOrderFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnAllOrderPrevious = new System.Windows.Forms.ToolStripButton();
            this.tSLblAllOrderPage = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnAllOrderNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnAllOrderLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSLblAllOrderNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxAllOrderCurPage = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblAllOrderP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnAllOrderGO = new System.Windows.Forms.ToolStripButton();
            this.dgAllOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboB_SF3 = new System.Windows.Forms.ComboBox();
            this.labelB_SF3 = new System.Windows.Forms.Label();
            this.comboTrancF2 = new System.Windows.Forms.ComboBox();
            this.comboCommodityF2 = new System.Windows.Forms.ComboBox();
            this.labelTrancF2 = new System.Windows.Forms.Label();
            this.labelCommodityF2 = new System.Windows.Forms.Label();
            this.buttonCancelF2 = new System.Windows.Forms.Button();
            this.buttonAllF2 = new System.Windows.Forms.Button();
            this.buttonSelF2 = new System.Windows.Forms.Button();
            this.groupBoxF2_1 = new System.Windows.Forms.GroupBox();
            this.radioCancelF2 = new System.Windows.Forms.RadioButton();
            this.radioAllF2 = new System.Windows.Forms.RadioButton();
            this.bdsAllOrder = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxF2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavAllOrder)).BeginInit();
            this.bindNavAllOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.groupBoxF2_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsAllOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxF2
            // 
            this.groupBoxF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxF2.Controls.Add(this.bindNavAllOrder);
            this.groupBoxF2.Controls.Add(this.dgAllOrder);
            this.groupBoxF2.Controls.Add(this.comboB_SF3);
            this.groupBoxF2.Controls.Add(this.labelB_SF3);
            this.groupBoxF2.Controls.Add(this.comboTrancF2);
            this.groupBoxF2.Controls.Add(this.comboCommodityF2);
            this.groupBoxF2.Controls.Add(this.labelTrancF2);
            this.groupBoxF2.Controls.Add(this.labelCommodityF2);
            this.groupBoxF2.Controls.Add(this.buttonCancelF2);
            this.groupBoxF2.Controls.Add(this.buttonAllF2);
            this.groupBoxF2.Controls.Add(this.buttonSelF2);
            this.groupBoxF2.Controls.Add(this.groupBoxF2_1);
            this.groupBoxF2.Location = new System.Drawing.Point(5, 0);
            this.groupBoxF2.Name = "groupBoxF2";
            this.groupBoxF2.Size = new System.Drawing.Size(724, 244);
            this.groupBoxF2.TabIndex = 21;
            this.groupBoxF2.TabStop = false;
            this.groupBoxF2.Text = "委托查询";
            // 
            // bindNavAllOrder
            // 
            this.bindNavAllOrder.AddNewItem = null;
            this.bindNavAllOrder.AutoSize = false;
            this.bindNavAllOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavAllOrder.CountItem = null;
            this.bindNavAllOrder.DeleteItem = null;
            this.bindNavAllOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavAllOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorSeparator1,
            this.tSBtnAllOrderFirst,
            this.tSBtnAllOrderPrevious,
            this.tSLblAllOrderPage,
            this.tSBtnAllOrderNext,
            this.tSBtnAllOrderLast,
            this.toolStripSeparator1,
            this.tSLblAllOrderNum,
            this.tSTbxAllOrderCurPage,
            this.tSLblAllOrderP,
            this.tSBtnAllOrderGO});
            this.bindNavAllOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavAllOrder.Location = new System.Drawing.Point(3, 221);
            this.bindNavAllOrder.MoveFirstItem = null;
            this.bindNavAllOrder.MoveLastItem = null;
            this.bindNavAllOrder.MoveNextItem = null;
            this.bindNavAllOrder.MovePreviousItem = null;
            this.bindNavAllOrder.Name = "bindNavAllOrder";
            this.bindNavAllOrder.PositionItem = null;
            this.bindNavAllOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavAllOrder.Size = new System.Drawing.Size(718, 20);
            this.bindNavAllOrder.TabIndex = 26;
            this.bindNavAllOrder.Text = "bindingNavigator3";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tSBtnAllOrderFirst
            // 
            this.tSBtnAllOrderFirst.AutoSize = false;
            this.tSBtnAllOrderFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderFirst.BackgroundImage")));
            this.tSBtnAllOrderFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnAllOrderFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnAllOrderFirst.Name = "tSBtnAllOrderFirst";
            this.tSBtnAllOrderFirst.Size = new System.Drawing.Size(16, 16);
            this.tSBtnAllOrderFirst.Click += new System.EventHandler(this.tSBtnAllOrderFirst_Click);
            // 
            // tSBtnAllOrderPrevious
            // 
            this.tSBtnAllOrderPrevious.AutoSize = false;
            this.tSBtnAllOrderPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderPrevious.BackgroundImage")));
            this.tSBtnAllOrderPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnAllOrderPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderPrevious.Image")));
            this.tSBtnAllOrderPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnAllOrderPrevious.Name = "tSBtnAllOrderPrevious";
            this.tSBtnAllOrderPrevious.Size = new System.Drawing.Size(16, 16);
            this.tSBtnAllOrderPrevious.Click += new System.EventHandler(this.tSBtnAllOrderPrevious_Click);
            // 
            // tSLblAllOrderPage
            // 
            this.tSLblAllOrderPage.AutoSize = false;
            this.tSLblAllOrderPage.Name = "tSLblAllOrderPage";
            this.tSLblAllOrderPage.Size = new System.Drawing.Size(95, 16);
            this.tSLblAllOrderPage.Text = "toolStripLabel1";
            // 
            // tSBtnAllOrderNext
            // 
            this.tSBtnAllOrderNext.AutoSize = false;
            this.tSBtnAllOrderNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderNext.BackgroundImage")));
            this.tSBtnAllOrderNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnAllOrderNext.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderNext.Image")));
            this.tSBtnAllOrderNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnAllOrderNext.Name = "tSBtnAllOrderNext";
            this.tSBtnAllOrderNext.Size = new System.Drawing.Size(16, 16);
            this.tSBtnAllOrderNext.Click += new System.EventHandler(this.tSBtnAllOrderNext_Click);
            // 
            // tSBtnAllOrderLast
            // 
            this.tSBtnAllOrderLast.AutoSize = false;
            this.tSBtnAllOrderLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderLast.BackgroundImage")));
            this.tSBtnAllOrderLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnAllOrderLast.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderLast.Image")));
            this.tSBtnAllOrderLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnAllOrderLast.Name = "tSBtnAllOrderLast";
            this.tSBtnAllOrderLast.Size = new System.Drawing.Size(16, 16);
            this.tSBtnAllOrderLast.Click += new System.EventHandler(this.tSBtnAllOrderLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tSLblAllOrderNum
            // 
            this.tSLblAllOrderNum.AutoSize = false;
            this.tSLblAllOrderNum.Name = "tSLblAllOrderNum";
            this.tSLblAllOrderNum.Size = new System.Drawing.Size(17, 16);
            this.tSLblAllOrderNum.Text = "第";
            // 
            // tSTbxAllOrderCurPage
            // 
            this.tSTbxAllOrderCurPage.AutoSize = false;
            this.tSTbxAllOrderCurPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxAllOrderCurPage.Name = "tSTbxAllOrderCurPage";
            this.tSTbxAllOrderCurPage.Size = new System.Drawing.Size(50, 16);
            this.tSTbxAllOrderCurPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tSTbxAllOrderCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTbxAllOrderCurPage_KeyPress);
            // 
            // tSLblAllOrderP
            // 
            this.tSLblAllOrderP.AutoSize = false;
            this.tSLblAllOrderP.Name = "tSLblAllOrderP";
            this.tSLblAllOrderP.Size = new System.Drawing.Size(17, 16);
            this.tSLblAllOrderP.Text = "页";
            // 
            // tSBtnAllOrderGO
            // 
            this.tSBtnAllOrderGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnAllOrderGO.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnAllOrderGO.Image")));
            this.tSBtnAllOrderGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnAllOrderGO.Name = "tSBtnAllOrderGO";
            this.tSBtnAllOrderGO.Size = new System.Drawing.Size(23, 16);
            this.tSBtnAllOrderGO.Text = "GO";
            this.tSBtnAllOrderGO.Click += new System.EventHandler(this.tSBtnAllOrderGO_Click);
            // 
            // dgAllOrder
            // 
            this.dgAllOrder.AllowUserToAddRows = false;
            this.dgAllOrder.AllowUserToDeleteRows = false;
            this.dgAllOrder.AllowUserToResizeRows = false;
            this.dgAllOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAllOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAllOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgAllOrder.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAllOrder.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgAllOrder.Location = new System.Drawing.Point(3, 43);
            this.dgAllOrder.Name = "dgAllOrder";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgAllOrder.RowHeadersVisible = false;
            this.dgAllOrder.RowTemplate.Height = 18;
            this.dgAllOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgAllOrder.Size = new System.Drawing.Size(718, 198);
            this.dgAllOrder.TabIndex = 0;
            this.dgAllOrder.TabStop = false;
            this.dgAllOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellDoubleClick);
            this.dgAllOrder.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellMouseEnter);
            this.dgAllOrder.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellMouseLeave);
            this.dgAllOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllOrder_ColumnHeaderMouseClick);
            this.dgAllOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgAllOrder_DataBindingComplete);
            // 
            // SelectFlagF2
            // 
            this.SelectFlagF2.HeaderText = "选择";
            this.SelectFlagF2.Name = "SelectFlagF2";
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new System.Drawing.Size(119, 26);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItem.Text = "刷新数据";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // comboB_SF3
            // 
            this.comboB_SF3.FormattingEnabled = true;
            this.comboB_SF3.Location = new System.Drawing.Point(336, 16);
            this.comboB_SF3.Name = "comboB_SF3";
            this.comboB_SF3.Size = new System.Drawing.Size(57, 20);
            this.comboB_SF3.TabIndex = 25;
            this.comboB_SF3.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF2_SelectedIndexChanged);
            // 
            // labelB_SF3
            // 
            this.labelB_SF3.AutoSize = true;
            this.labelB_SF3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelB_SF3.Location = new System.Drawing.Point(302, 20);
            this.labelB_SF3.Name = "labelB_SF3";
            this.labelB_SF3.Size = new System.Drawing.Size(35, 12);
            this.labelB_SF3.TabIndex = 24;
            this.labelB_SF3.Text = "买/卖";
            // 
            // comboTrancF2
            // 
            this.comboTrancF2.Location = new System.Drawing.Point(210, 15);
            this.comboTrancF2.Name = "comboTrancF2";
            this.comboTrancF2.Size = new System.Drawing.Size(88, 20);
            this.comboTrancF2.TabIndex = 20;
            this.comboTrancF2.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF2_SelectedIndexChanged);
            // 
            // comboCommodityF2
            // 
            this.comboCommodityF2.Location = new System.Drawing.Point(67, 15);
            this.comboCommodityF2.Name = "comboCommodityF2";
            this.comboCommodityF2.Size = new System.Drawing.Size(80, 20);
            this.comboCommodityF2.TabIndex = 19;
            this.comboCommodityF2.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF2_SelectedIndexChanged);
            // 
            // labelTrancF2
            // 
            this.labelTrancF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTrancF2.Location = new System.Drawing.Point(147, 17);
            this.labelTrancF2.Name = "labelTrancF2";
            this.labelTrancF2.Size = new System.Drawing.Size(72, 16);
            this.labelTrancF2.TabIndex = 18;
            this.labelTrancF2.Text = "交易代码：";
            this.labelTrancF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCommodityF2
            // 
            this.labelCommodityF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommodityF2.Location = new System.Drawing.Point(1, 17);
            this.labelCommodityF2.Name = "labelCommodityF2";
            this.labelCommodityF2.Size = new System.Drawing.Size(72, 16);
            this.labelCommodityF2.TabIndex = 17;
            this.labelCommodityF2.Text = "商品代码：";
            this.labelCommodityF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelF2
            // 
            this.buttonCancelF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancelF2.Location = new System.Drawing.Point(627, 16);
            this.buttonCancelF2.Name = "buttonCancelF2";
            this.buttonCancelF2.Size = new System.Drawing.Size(53, 20);
            this.buttonCancelF2.TabIndex = 16;
            this.buttonCancelF2.Text = "撤单";
            this.buttonCancelF2.UseVisualStyleBackColor = true;
            this.buttonCancelF2.Click += new System.EventHandler(this.buttonCancelF2_Click);
            // 
            // buttonAllF2
            // 
            this.buttonAllF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAllF2.Location = new System.Drawing.Point(573, 16);
            this.buttonAllF2.Name = "buttonAllF2";
            this.buttonAllF2.Size = new System.Drawing.Size(53, 20);
            this.buttonAllF2.TabIndex = 15;
            this.buttonAllF2.Text = "全选";
            this.buttonAllF2.UseVisualStyleBackColor = true;
            this.buttonAllF2.Click += new System.EventHandler(this.buttonAllF2_Click);
            // 
            // buttonSelF2
            // 
            this.buttonSelF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF2.Location = new System.Drawing.Point(515, 16);
            this.buttonSelF2.Name = "buttonSelF2";
            this.buttonSelF2.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF2.TabIndex = 14;
            this.buttonSelF2.Text = "刷新";
            this.buttonSelF2.UseVisualStyleBackColor = true;
            this.buttonSelF2.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // groupBoxF2_1
            // 
            this.groupBoxF2_1.Controls.Add(this.radioCancelF2);
            this.groupBoxF2_1.Controls.Add(this.radioAllF2);
            this.groupBoxF2_1.Location = new System.Drawing.Point(395, 7);
            this.groupBoxF2_1.Name = "groupBoxF2_1";
            this.groupBoxF2_1.Size = new System.Drawing.Size(118, 30);
            this.groupBoxF2_1.TabIndex = 13;
            this.groupBoxF2_1.TabStop = false;
            // 
            // radioCancelF2
            // 
            this.radioCancelF2.AutoSize = true;
            this.radioCancelF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioCancelF2.Location = new System.Drawing.Point(64, 10);
            this.radioCancelF2.Name = "radioCancelF2";
            this.radioCancelF2.Size = new System.Drawing.Size(47, 16);
            this.radioCancelF2.TabIndex = 1;
            this.radioCancelF2.Text = "可撤";
            this.radioCancelF2.UseVisualStyleBackColor = true;
            this.radioCancelF2.CheckedChanged += new System.EventHandler(this.comboCommodityF2_SelectedIndexChanged);
            // 
            // radioAllF2
            // 
            this.radioAllF2.AutoSize = true;
            this.radioAllF2.Checked = true;
            this.radioAllF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioAllF2.Location = new System.Drawing.Point(9, 10);
            this.radioAllF2.Name = "radioAllF2";
            this.radioAllF2.Size = new System.Drawing.Size(47, 16);
            this.radioAllF2.TabIndex = 0;
            this.radioAllF2.TabStop = true;
            this.radioAllF2.Text = "全部";
            this.radioAllF2.UseVisualStyleBackColor = true;
            this.radioAllF2.CheckedChanged += new System.EventHandler(this.comboCommodityF2_SelectedIndexChanged);
            // 
            // MainFormPageF3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxF2);
            this.Name = "MainFormPageF3";
            this.Size = new System.Drawing.Size(734, 244);
            this.Load += new System.EventHandler(this.MainformPageF3_Load);
            this.groupBoxF2.ResumeLayout(false);
            this.groupBoxF2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavAllOrder)).EndInit();
            this.bindNavAllOrder.ResumeLayout(false);
            this.bindNavAllOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.groupBoxF2_1.ResumeLayout(false);
            this.groupBoxF2_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsAllOrder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxF2;
        internal System.Windows.Forms.BindingNavigator bindNavAllOrder;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton tSBtnAllOrderFirst;
        private System.Windows.Forms.ToolStripButton tSBtnAllOrderPrevious;
        private System.Windows.Forms.ToolStripLabel tSLblAllOrderPage;
        private System.Windows.Forms.ToolStripButton tSBtnAllOrderNext;
        private System.Windows.Forms.ToolStripButton tSBtnAllOrderLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tSLblAllOrderNum;
        private System.Windows.Forms.ToolStripTextBox tSTbxAllOrderCurPage;
        private System.Windows.Forms.ToolStripLabel tSLblAllOrderP;
        private System.Windows.Forms.ToolStripButton tSBtnAllOrderGO;
        internal System.Windows.Forms.DataGridView dgAllOrder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;
        internal System.Windows.Forms.ComboBox comboB_SF3;
        private System.Windows.Forms.Label labelB_SF3;
        internal System.Windows.Forms.ComboBox comboTrancF2;
        internal System.Windows.Forms.ComboBox comboCommodityF2;
        private System.Windows.Forms.Label labelTrancF2;
        private System.Windows.Forms.Label labelCommodityF2;
        private System.Windows.Forms.Button buttonCancelF2;
        private System.Windows.Forms.Button buttonAllF2;
        private System.Windows.Forms.Button buttonSelF2;
        private System.Windows.Forms.GroupBox groupBoxF2_1;
        private System.Windows.Forms.RadioButton radioCancelF2;
        private System.Windows.Forms.RadioButton radioAllF2;
        private System.Windows.Forms.BindingSource bdsAllOrder;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;

    }
}
