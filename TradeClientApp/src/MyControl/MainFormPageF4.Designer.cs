namespace TradeClientApp.MyControl
{
    partial class MainFormPageF4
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxF3 = new System.Windows.Forms.GroupBox();
            this.bindNavTrade = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnTradeFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnTradePrevious = new System.Windows.Forms.ToolStripButton();
            this.tSLblTradePage = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnTradeNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnTradeLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSLblTradeNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxTradeCurPage = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblTradeP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnTradeGO = new System.Windows.Forms.ToolStripButton();
            this.dgTrade = new System.Windows.Forms.DataGridView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboTrancF3 = new System.Windows.Forms.ComboBox();
            this.comboCommodityF3 = new System.Windows.Forms.ComboBox();
            this.labelTrancF3 = new System.Windows.Forms.Label();
            this.labelCommodityF3 = new System.Windows.Forms.Label();
            this.buttonSelF3 = new System.Windows.Forms.Button();
            this.groupBoxF3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavTrade)).BeginInit();
            this.bindNavTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxF3
            // 
            this.groupBoxF3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxF3.Controls.Add(this.bindNavTrade);
            this.groupBoxF3.Controls.Add(this.dgTrade);
            this.groupBoxF3.Controls.Add(this.comboTrancF3);
            this.groupBoxF3.Controls.Add(this.comboCommodityF3);
            this.groupBoxF3.Controls.Add(this.labelTrancF3);
            this.groupBoxF3.Controls.Add(this.labelCommodityF3);
            this.groupBoxF3.Controls.Add(this.buttonSelF3);
            this.groupBoxF3.Location = new System.Drawing.Point(5, 0);
            this.groupBoxF3.Name = "groupBoxF3";
            this.groupBoxF3.Size = new System.Drawing.Size(724, 244);
            this.groupBoxF3.TabIndex = 21;
            this.groupBoxF3.TabStop = false;
            this.groupBoxF3.Text = "成交查询";
            // 
            // bindNavTrade
            // 
            this.bindNavTrade.AddNewItem = null;
            this.bindNavTrade.AutoSize = false;
            this.bindNavTrade.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavTrade.CountItem = null;
            this.bindNavTrade.DeleteItem = null;
            this.bindNavTrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavTrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorSeparator1,
            this.tSBtnTradeFirst,
            this.tSBtnTradePrevious,
            this.tSLblTradePage,
            this.tSBtnTradeNext,
            this.tSBtnTradeLast,
            this.toolStripSeparator1,
            this.tSLblTradeNum,
            this.tSTbxTradeCurPage,
            this.tSLblTradeP,
            this.tSBtnTradeGO});
            this.bindNavTrade.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavTrade.Location = new System.Drawing.Point(3, 221);
            this.bindNavTrade.MoveFirstItem = null;
            this.bindNavTrade.MoveLastItem = null;
            this.bindNavTrade.MoveNextItem = null;
            this.bindNavTrade.MovePreviousItem = null;
            this.bindNavTrade.Name = "bindNavTrade";
            this.bindNavTrade.PositionItem = null;
            this.bindNavTrade.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavTrade.Size = new System.Drawing.Size(718, 20);
            this.bindNavTrade.TabIndex = 26;
            this.bindNavTrade.Text = "bindingNavigator4";
            this.bindNavTrade.Visible = false;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tSBtnTradeFirst
            // 
            this.tSBtnTradeFirst.AutoSize = false;
            this.tSBtnTradeFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeFirst.Name = "tSBtnTradeFirst";
            this.tSBtnTradeFirst.Size = new System.Drawing.Size(20, 16);
            this.tSBtnTradeFirst.Text = "|<";
            this.tSBtnTradeFirst.Click += new System.EventHandler(this.tSBtnTradeFirst_Click);
            // 
            // tSBtnTradePrevious
            // 
            this.tSBtnTradePrevious.AutoSize = false;
            this.tSBtnTradePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradePrevious.Name = "tSBtnTradePrevious";
            this.tSBtnTradePrevious.Size = new System.Drawing.Size(20, 16);
            this.tSBtnTradePrevious.Text = "<";
            this.tSBtnTradePrevious.Click += new System.EventHandler(this.tSBtnTradePrevious_Click);
            // 
            // tSLblTradePage
            // 
            this.tSLblTradePage.AutoSize = false;
            this.tSLblTradePage.Name = "tSLblTradePage";
            this.tSLblTradePage.Size = new System.Drawing.Size(95, 16);
            this.tSLblTradePage.Text = "1/1";
            // 
            // tSBtnTradeNext
            // 
            this.tSBtnTradeNext.AutoSize = false;
            this.tSBtnTradeNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeNext.Name = "tSBtnTradeNext";
            this.tSBtnTradeNext.Size = new System.Drawing.Size(20, 16);
            this.tSBtnTradeNext.Text = ">";
            this.tSBtnTradeNext.Click += new System.EventHandler(this.tSBtnTradeNext_Click);
            // 
            // tSBtnTradeLast
            // 
            this.tSBtnTradeLast.AutoSize = false;
            this.tSBtnTradeLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeLast.Name = "tSBtnTradeLast";
            this.tSBtnTradeLast.Size = new System.Drawing.Size(20, 16);
            this.tSBtnTradeLast.Text = ">|";
            this.tSBtnTradeLast.Click += new System.EventHandler(this.tSBtnTradeLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tSLblTradeNum
            // 
            this.tSLblTradeNum.AutoSize = false;
            this.tSLblTradeNum.Name = "tSLblTradeNum";
            this.tSLblTradeNum.Size = new System.Drawing.Size(17, 16);
            this.tSLblTradeNum.Text = "第";
            // 
            // tSTbxTradeCurPage
            // 
            this.tSTbxTradeCurPage.AutoSize = false;
            this.tSTbxTradeCurPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxTradeCurPage.MaxLength = 9;
            this.tSTbxTradeCurPage.Name = "tSTbxTradeCurPage";
            this.tSTbxTradeCurPage.Size = new System.Drawing.Size(50, 16);
            this.tSTbxTradeCurPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tSTbxTradeCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTbxTradeCurPage_KeyPress);
            // 
            // tSLblTradeP
            // 
            this.tSLblTradeP.AutoSize = false;
            this.tSLblTradeP.Name = "tSLblTradeP";
            this.tSLblTradeP.Size = new System.Drawing.Size(17, 16);
            this.tSLblTradeP.Text = "页";
            // 
            // tSBtnTradeGO
            // 
            this.tSBtnTradeGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeGO.Name = "tSBtnTradeGO";
            this.tSBtnTradeGO.Size = new System.Drawing.Size(23, 16);
            this.tSBtnTradeGO.Text = "GO";
            this.tSBtnTradeGO.Click += new System.EventHandler(this.tSBtnTradeGO_Click);
            // 
            // dgTrade
            // 
            this.dgTrade.AllowUserToAddRows = false;
            this.dgTrade.AllowUserToDeleteRows = false;
            this.dgTrade.AllowUserToResizeRows = false;
            this.dgTrade.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTrade.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTrade.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgTrade.Location = new System.Drawing.Point(3, 43);
            this.dgTrade.Name = "dgTrade";
            this.dgTrade.ReadOnly = true;
            this.dgTrade.RowHeadersVisible = false;
            this.dgTrade.RowTemplate.Height = 18;
            this.dgTrade.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgTrade.Size = new System.Drawing.Size(718, 198);
            this.dgTrade.TabIndex = 0;
            this.dgTrade.TabStop = false;
            this.dgTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTrade_ColumnHeaderMouseClick);
            this.dgTrade.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgTrade_DataBindingComplete);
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
            // comboTrancF3
            // 
            this.comboTrancF3.Location = new System.Drawing.Point(210, 15);
            this.comboTrancF3.Name = "comboTrancF3";
            this.comboTrancF3.Size = new System.Drawing.Size(88, 20);
            this.comboTrancF3.TabIndex = 20;
            this.comboTrancF3.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF3_SelectedIndexChanged);
            // 
            // comboCommodityF3
            // 
            this.comboCommodityF3.Location = new System.Drawing.Point(67, 15);
            this.comboCommodityF3.Name = "comboCommodityF3";
            this.comboCommodityF3.Size = new System.Drawing.Size(80, 20);
            this.comboCommodityF3.TabIndex = 19;
            this.comboCommodityF3.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF3_SelectedIndexChanged);
            // 
            // labelTrancF3
            // 
            this.labelTrancF3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTrancF3.Location = new System.Drawing.Point(147, 17);
            this.labelTrancF3.Name = "labelTrancF3";
            this.labelTrancF3.Size = new System.Drawing.Size(72, 16);
            this.labelTrancF3.TabIndex = 18;
            this.labelTrancF3.Text = "交易代码：";
            this.labelTrancF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCommodityF3
            // 
            this.labelCommodityF3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommodityF3.Location = new System.Drawing.Point(1, 17);
            this.labelCommodityF3.Name = "labelCommodityF3";
            this.labelCommodityF3.Size = new System.Drawing.Size(72, 16);
            this.labelCommodityF3.TabIndex = 17;
            this.labelCommodityF3.Text = "商品代码：";
            this.labelCommodityF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSelF3
            // 
            this.buttonSelF3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF3.Location = new System.Drawing.Point(302, 16);
            this.buttonSelF3.Name = "buttonSelF3";
            this.buttonSelF3.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF3.TabIndex = 14;
            this.buttonSelF3.Text = "刷新";
            this.buttonSelF3.UseVisualStyleBackColor = true;
            this.buttonSelF3.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // MainFormPageF4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxF3);
            this.Name = "MainFormPageF4";
            this.Size = new System.Drawing.Size(734, 244);
            this.Load += new System.EventHandler(this.MainFormPageF4_Load);
            this.groupBoxF3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavTrade)).EndInit();
            this.bindNavTrade.ResumeLayout(false);
            this.bindNavTrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxF3;
        internal System.Windows.Forms.BindingNavigator bindNavTrade;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton tSBtnTradeFirst;
        private System.Windows.Forms.ToolStripButton tSBtnTradePrevious;
        private System.Windows.Forms.ToolStripLabel tSLblTradePage;
        private System.Windows.Forms.ToolStripButton tSBtnTradeNext;
        private System.Windows.Forms.ToolStripButton tSBtnTradeLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tSLblTradeNum;
        private System.Windows.Forms.ToolStripTextBox tSTbxTradeCurPage;
        private System.Windows.Forms.ToolStripLabel tSLblTradeP;
        private System.Windows.Forms.ToolStripButton tSBtnTradeGO;
        internal System.Windows.Forms.DataGridView dgTrade;
        internal System.Windows.Forms.ComboBox comboTrancF3;
        internal System.Windows.Forms.ComboBox comboCommodityF3;
        internal System.Windows.Forms.Label labelTrancF3;
        private System.Windows.Forms.Label labelCommodityF3;
        private System.Windows.Forms.Button buttonSelF3;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;

    }
}
