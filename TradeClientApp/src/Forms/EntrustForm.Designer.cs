namespace TradeClientApp.Forms
{
    partial class EntrustForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntrustForm));
            this.splitContainerBt = new System.Windows.Forms.SplitContainer();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonVoid = new System.Windows.Forms.Button();
            this.buttonVoidTrade = new System.Windows.Forms.Button();
            this.buttonAllVoid = new System.Windows.Forms.Button();
            this.buttonChangeOrder = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.dgAllOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.splitContainerBt.Panel1.SuspendLayout();
            this.splitContainerBt.Panel2.SuspendLayout();
            this.splitContainerBt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavAllOrder)).BeginInit();
            this.bindNavAllOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerBt
            // 
            this.splitContainerBt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.splitContainerBt.IsSplitterFixed = true;
            this.splitContainerBt.Location = new System.Drawing.Point(1, 1);
            this.splitContainerBt.Name = "splitContainerBt";
            this.splitContainerBt.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerBt.Panel1
            // 
            this.splitContainerBt.Panel1.Controls.Add(this.buttonAll);
            // 
            // splitContainerBt.Panel2
            // 
            this.splitContainerBt.Panel2.Controls.Add(this.buttonVoid);
            this.splitContainerBt.Size = new System.Drawing.Size(31, 316);
            this.splitContainerBt.SplitterDistance = 157;
            this.splitContainerBt.TabIndex = 0;
            // 
            // buttonAll
            // 
            this.buttonAll.BackColor = System.Drawing.Color.LightGray;
            this.buttonAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAll.Enabled = false;
            this.buttonAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAll.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonAll.Location = new System.Drawing.Point(0, 0);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(31, 157);
            this.buttonAll.TabIndex = 0;
            this.buttonAll.Text = "全\r\n部";
            this.buttonAll.UseVisualStyleBackColor = false;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // buttonVoid
            // 
            this.buttonVoid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonVoid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonVoid.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonVoid.Location = new System.Drawing.Point(0, 0);
            this.buttonVoid.Name = "buttonVoid";
            this.buttonVoid.Size = new System.Drawing.Size(31, 155);
            this.buttonVoid.TabIndex = 1;
            this.buttonVoid.Text = "可\r\n撤";
            this.buttonVoid.UseVisualStyleBackColor = true;
            this.buttonVoid.Click += new System.EventHandler(this.buttonVoid_Click);
            // 
            // buttonVoidTrade
            // 
            this.buttonVoidTrade.Location = new System.Drawing.Point(38, 1);
            this.buttonVoidTrade.Name = "buttonVoidTrade";
            this.buttonVoidTrade.Size = new System.Drawing.Size(52, 23);
            this.buttonVoidTrade.TabIndex = 2;
            this.buttonVoidTrade.Text = "撤单";
            this.buttonVoidTrade.UseVisualStyleBackColor = true;
            this.buttonVoidTrade.Click += new System.EventHandler(this.buttonVoidTrade_Click);
            // 
            // buttonAllVoid
            // 
            this.buttonAllVoid.Location = new System.Drawing.Point(98, 1);
            this.buttonAllVoid.Name = "buttonAllVoid";
            this.buttonAllVoid.Size = new System.Drawing.Size(67, 23);
            this.buttonAllVoid.TabIndex = 3;
            this.buttonAllVoid.Text = "全部撤单";
            this.buttonAllVoid.UseVisualStyleBackColor = true;
            this.buttonAllVoid.Click += new System.EventHandler(this.buttonAllVoid_Click);
            // 
            // buttonChangeOrder
            // 
            this.buttonChangeOrder.Location = new System.Drawing.Point(172, 1);
            this.buttonChangeOrder.Name = "buttonChangeOrder";
            this.buttonChangeOrder.Size = new System.Drawing.Size(52, 23);
            this.buttonChangeOrder.TabIndex = 4;
            this.buttonChangeOrder.Text = "改单";
            this.buttonChangeOrder.UseVisualStyleBackColor = true;
            this.buttonChangeOrder.Visible = false;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(230, 1);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(52, 23);
            this.buttonRefresh.TabIndex = 5;
            this.buttonRefresh.Text = "刷新";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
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
            this.dgAllOrder.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAllOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgAllOrder.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAllOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgAllOrder.Location = new System.Drawing.Point(38, 26);
            this.dgAllOrder.Name = "dgAllOrder";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAllOrder.RowHeadersVisible = false;
            this.dgAllOrder.RowTemplate.Height = 18;
            this.dgAllOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgAllOrder.Size = new System.Drawing.Size(638, 288);
            this.dgAllOrder.TabIndex = 6;
            this.dgAllOrder.TabStop = false;
            this.dgAllOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellDoubleClick);
            this.dgAllOrder.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellMouseEnter);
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
            // bindNavAllOrder
            // 
            this.bindNavAllOrder.AddNewItem = null;
            this.bindNavAllOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bindNavAllOrder.AutoSize = false;
            this.bindNavAllOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavAllOrder.CountItem = null;
            this.bindNavAllOrder.DeleteItem = null;
            this.bindNavAllOrder.Dock = System.Windows.Forms.DockStyle.None;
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
            this.bindNavAllOrder.Location = new System.Drawing.Point(38, 295);
            this.bindNavAllOrder.MoveFirstItem = null;
            this.bindNavAllOrder.MoveLastItem = null;
            this.bindNavAllOrder.MoveNextItem = null;
            this.bindNavAllOrder.MovePreviousItem = null;
            this.bindNavAllOrder.Name = "bindNavAllOrder";
            this.bindNavAllOrder.PositionItem = null;
            this.bindNavAllOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavAllOrder.Size = new System.Drawing.Size(638, 20);
            this.bindNavAllOrder.TabIndex = 27;
            this.bindNavAllOrder.Text = "bindingNavigator3";
            this.bindNavAllOrder.Visible = false;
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
            // EntrustForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 317);
            this.Controls.Add(this.bindNavAllOrder);
            this.Controls.Add(this.dgAllOrder);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonChangeOrder);
            this.Controls.Add(this.buttonAllVoid);
            this.Controls.Add(this.buttonVoidTrade);
            this.Controls.Add(this.splitContainerBt);
            this.Name = "EntrustForm";
            this.Text = "EntrustForm";
            this.Load += new System.EventHandler(this.EntrustForm_Load);
            this.splitContainerBt.Panel1.ResumeLayout(false);
            this.splitContainerBt.Panel2.ResumeLayout(false);
            this.splitContainerBt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavAllOrder)).EndInit();
            this.bindNavAllOrder.ResumeLayout(false);
            this.bindNavAllOrder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerBt;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.Button buttonVoid;
        private System.Windows.Forms.Button buttonVoidTrade;
        private System.Windows.Forms.Button buttonAllVoid;
        private System.Windows.Forms.Button buttonChangeOrder;
        private System.Windows.Forms.Button buttonRefresh;
        internal System.Windows.Forms.DataGridView dgAllOrder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;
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
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
    }
}
