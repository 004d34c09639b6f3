/*
 * Shows the user's unfilled orders and filled orders in two stacked read-only grids, each with its
 * own paging toolbar, and lets a double-click on an unfilled order submit a withdrawal. An
 * OrderService instance does the querying, sorting and paging. It reports back through four events
 * whose handlers marshal onto the UI thread with Invoke and pass DataSets to DgOrderFill, which
 * redraws whichever grid received non-null data and shows or hides that grid's toolbar. Current
 * page numbers live in static OrderService fields, so every paging handler reads and writes shared
 * state. The IsOrderNew and IsTradeNew flags decide whether a page change re-queries through the
 * service or re-pages a cached DataSet locally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.TradeClientAppBLL;
using TradeClientApp.Library;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// The upper panel of splitOrder holds the unfilled-order grid and the lower panel holds the
    /// filled-order grid. Panel1 is the fixed panel, so resizing the control changes only the
    /// height of the filled-order area.
    /// </summary>
    public class MainFormPageF2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns the navigators, binding sources and context menu created with it, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitOrder;
        private GroupBox groupBoxUnTrade;
        /// <summary>
        /// InitializeComponent sets its built-in move, position, count, add and delete items to
        /// null. Paging therefore runs only through the tSBtnUnOrder click handlers below, not
        /// through a BindingSource position.
        /// </summary>
        internal System.Windows.Forms.BindingNavigator bindNavUnOrder;
        private System.Windows.Forms.ToolStripButton tSBtnUnOrderFirst;
        private System.Windows.Forms.ToolStripButton tSBtnUnOrderPrevious;
        private System.Windows.Forms.ToolStripLabel toolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel tSLblUnOrderPageNum;
        private System.Windows.Forms.ToolStripButton tSBtnUnOrderNext;
        private System.Windows.Forms.ToolStripButton tSBtnUnOrderLast;
        private System.Windows.Forms.ToolStripLabel tSLblUnOrderNum;
        /// <summary>
        /// Page-number entry for the GO button; its KeyPress goes to Global.TextBoxNumKeypress, and
        /// Load caps it at 10 characters.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox tSTbxUnOrderCurPage;
        private System.Windows.Forms.ToolStripLabel tSLblUnOrderP;
        private System.Windows.Forms.ToolStripButton tSBtnUnOrderGO;
        internal DataGridView dgUnTrade;
        internal GroupBox groupBoxTrade;
        internal System.Windows.Forms.BindingNavigator bindNavTradeOrder;
        private System.Windows.Forms.ToolStripButton tSBtnTradeOrderFirst;
        private System.Windows.Forms.ToolStripButton tSBtnTradeOrderPrevious;
        private System.Windows.Forms.ToolStripLabel tSLblTradeOrderPage;
        private System.Windows.Forms.ToolStripButton tSBtnTradeOrderNext;
        private System.Windows.Forms.ToolStripButton tSBtnTradeOrderLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tSLblTradeOrderNum;
        private System.Windows.Forms.ToolStripTextBox tSTbxTradeOrderCurPage;
        private System.Windows.Forms.ToolStripLabel tSLblTradeOrderP;
        private System.Windows.Forms.ToolStripButton tSBtnTradeOrderGO;
        internal DataGridView dgTradeOrder;
        private BindingSource bdsUnOrder;
        private BindingSource bdsTradeOrder;
        /// <summary>
        /// Both grids use this as their context menu; its only item forwards to the main form's
        /// refresh handler.
        /// </summary>
        private ContextMenuStrip MenuRefresh;
        private ToolStripMenuItem ToolStripMenuItem;

        /// 清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, so the managed components are
            // released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormPageF2));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.splitOrder = new System.Windows.Forms.SplitContainer();
            this.groupBoxUnTrade = new System.Windows.Forms.GroupBox();
            this.bindNavUnOrder = new System.Windows.Forms.BindingNavigator(this.components);
            this.tSBtnUnOrderFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnUnOrderPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripLabel();
            this.tSLblUnOrderPageNum = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnUnOrderNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnUnOrderLast = new System.Windows.Forms.ToolStripButton();
            this.tSLblUnOrderNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxUnOrderCurPage = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblUnOrderP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnUnOrderGO = new System.Windows.Forms.ToolStripButton();
            this.dgUnTrade = new System.Windows.Forms.DataGridView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxTrade = new System.Windows.Forms.GroupBox();
            this.bindNavTradeOrder = new System.Windows.Forms.BindingNavigator(this.components);
            this.tSBtnTradeOrderFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnTradeOrderPrevious = new System.Windows.Forms.ToolStripButton();
            this.tSLblTradeOrderPage = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnTradeOrderNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnTradeOrderLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tSLblTradeOrderNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxTradeOrderCurPage = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblTradeOrderP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnTradeOrderGO = new System.Windows.Forms.ToolStripButton();
            this.dgTradeOrder = new System.Windows.Forms.DataGridView();
            this.bdsUnOrder = new System.Windows.Forms.BindingSource(this.components);
            this.bdsTradeOrder = new System.Windows.Forms.BindingSource(this.components);
            this.splitOrder.Panel1.SuspendLayout();
            this.splitOrder.Panel2.SuspendLayout();
            this.splitOrder.SuspendLayout();
            this.groupBoxUnTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavUnOrder)).BeginInit();
            this.bindNavUnOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnTrade)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.groupBoxTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavTradeOrder)).BeginInit();
            this.bindNavTradeOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTradeOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUnOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTradeOrder)).BeginInit();
            this.SuspendLayout();
            // splitOrder
            this.splitOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOrder.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitOrder.Location = new System.Drawing.Point(0, 0);
            this.splitOrder.Name = "splitOrder";
            this.splitOrder.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // splitOrder.Panel1
            this.splitOrder.Panel1.AutoScroll = true;
            this.splitOrder.Panel1.AutoScrollMinSize = new System.Drawing.Size(0, 70);
            this.splitOrder.Panel1.Controls.Add(this.groupBoxUnTrade);
            // splitOrder.Panel2
            this.splitOrder.Panel2.AutoScroll = true;
            this.splitOrder.Panel2.AutoScrollMinSize = new System.Drawing.Size(0, 75);
            this.splitOrder.Panel2.Controls.Add(this.groupBoxTrade);
            this.splitOrder.Size = new System.Drawing.Size(699, 245);
            this.splitOrder.SplitterDistance = 120;
            this.splitOrder.SplitterWidth = 1;
            this.splitOrder.TabIndex = 3;
            // groupBoxUnTrade
            this.groupBoxUnTrade.Controls.Add(this.bindNavUnOrder);
            this.groupBoxUnTrade.Controls.Add(this.dgUnTrade);
            this.groupBoxUnTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUnTrade.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUnTrade.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxUnTrade.Name = "groupBoxUnTrade";
            this.groupBoxUnTrade.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxUnTrade.Size = new System.Drawing.Size(699, 120);
            this.groupBoxUnTrade.TabIndex = 0;
            this.groupBoxUnTrade.TabStop = false;
            this.groupBoxUnTrade.Text = "未成交委托";
            // bindNavUnOrder
            this.bindNavUnOrder.AddNewItem = null;
            this.bindNavUnOrder.AutoSize = false;
            this.bindNavUnOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavUnOrder.CountItem = null;
            this.bindNavUnOrder.DeleteItem = null;
            this.bindNavUnOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavUnOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtnUnOrderFirst,
            this.tSBtnUnOrderPrevious,
            this.toolStripTextBox1,
            this.tSLblUnOrderPageNum,
            this.tSBtnUnOrderNext,
            this.tSBtnUnOrderLast,
            this.tSLblUnOrderNum,
            this.tSTbxUnOrderCurPage,
            this.tSLblUnOrderP,
            this.tSBtnUnOrderGO});
            this.bindNavUnOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavUnOrder.Location = new System.Drawing.Point(3, 97);
            this.bindNavUnOrder.MoveFirstItem = null;
            this.bindNavUnOrder.MoveLastItem = null;
            this.bindNavUnOrder.MoveNextItem = null;
            this.bindNavUnOrder.MovePreviousItem = null;
            this.bindNavUnOrder.Name = "bindNavUnOrder";
            this.bindNavUnOrder.PositionItem = null;
            this.bindNavUnOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavUnOrder.Size = new System.Drawing.Size(693, 20);
            this.bindNavUnOrder.TabIndex = 2;
            this.bindNavUnOrder.Text = "bindingNavigator1";
            // tSBtnUnOrderFirst
            this.tSBtnUnOrderFirst.AutoSize = false;
            this.tSBtnUnOrderFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnUnOrderFirst.BackgroundImage")));
            this.tSBtnUnOrderFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnUnOrderFirst.Enabled = false;
            this.tSBtnUnOrderFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnUnOrderFirst.Name = "tSBtnUnOrderFirst";
            this.tSBtnUnOrderFirst.Size = new System.Drawing.Size(16, 16);
            this.tSBtnUnOrderFirst.ToolTipText = "第一页";
            this.tSBtnUnOrderFirst.Click += new System.EventHandler(this.tSBtnUnOrderFirst_Click);
            // tSBtnUnOrderPrevious
            this.tSBtnUnOrderPrevious.AutoSize = false;
            this.tSBtnUnOrderPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnUnOrderPrevious.BackgroundImage")));
            this.tSBtnUnOrderPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnUnOrderPrevious.Enabled = false;
            this.tSBtnUnOrderPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnUnOrderPrevious.Image")));
            this.tSBtnUnOrderPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnUnOrderPrevious.Name = "tSBtnUnOrderPrevious";
            this.tSBtnUnOrderPrevious.Size = new System.Drawing.Size(16, 16);
            this.tSBtnUnOrderPrevious.ToolTipText = "上一页";
            this.tSBtnUnOrderPrevious.Click += new System.EventHandler(this.tSBtnUnOrderPrevious_Click);
            // toolStripTextBox1
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(0, 0);
            // tSLblUnOrderPageNum
            this.tSLblUnOrderPageNum.AutoSize = false;
            this.tSLblUnOrderPageNum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSLblUnOrderPageNum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSLblUnOrderPageNum.Name = "tSLblUnOrderPageNum";
            this.tSLblUnOrderPageNum.Size = new System.Drawing.Size(95, 16);
            this.tSLblUnOrderPageNum.Text = "toolStripLabel2";
            // tSBtnUnOrderNext
            this.tSBtnUnOrderNext.AutoSize = false;
            this.tSBtnUnOrderNext.BackColor = System.Drawing.Color.Gainsboro;
            this.tSBtnUnOrderNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnUnOrderNext.BackgroundImage")));
            this.tSBtnUnOrderNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnUnOrderNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnUnOrderNext.Name = "tSBtnUnOrderNext";
            this.tSBtnUnOrderNext.Size = new System.Drawing.Size(16, 16);
            this.tSBtnUnOrderNext.ToolTipText = "下一页";
            this.tSBtnUnOrderNext.Click += new System.EventHandler(this.tSBtnUnOrderNext_Click);
            // tSBtnUnOrderLast
            this.tSBtnUnOrderLast.AutoSize = false;
            this.tSBtnUnOrderLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnUnOrderLast.BackgroundImage")));
            this.tSBtnUnOrderLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnUnOrderLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnUnOrderLast.Name = "tSBtnUnOrderLast";
            this.tSBtnUnOrderLast.Size = new System.Drawing.Size(16, 16);
            this.tSBtnUnOrderLast.Click += new System.EventHandler(this.tSBtnUnOrderLast_Click);
            // tSLblUnOrderNum
            this.tSLblUnOrderNum.AutoSize = false;
            this.tSLblUnOrderNum.Name = "tSLblUnOrderNum";
            this.tSLblUnOrderNum.Size = new System.Drawing.Size(17, 16);
            this.tSLblUnOrderNum.Text = "第";
            // tSTbxUnOrderCurPage
            this.tSTbxUnOrderCurPage.AcceptsReturn = true;
            this.tSTbxUnOrderCurPage.AutoSize = false;
            this.tSTbxUnOrderCurPage.BackColor = System.Drawing.Color.Snow;
            this.tSTbxUnOrderCurPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxUnOrderCurPage.Name = "tSTbxUnOrderCurPage";
            this.tSTbxUnOrderCurPage.Size = new System.Drawing.Size(50, 16);
            this.tSTbxUnOrderCurPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tSTbxUnOrderCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTbxUnOrderCurPage_KeyPress);
            // tSLblUnOrderP
            this.tSLblUnOrderP.AutoSize = false;
            this.tSLblUnOrderP.Name = "tSLblUnOrderP";
            this.tSLblUnOrderP.Size = new System.Drawing.Size(17, 16);
            this.tSLblUnOrderP.Text = "页";
            // tSBtnUnOrderGO
            this.tSBtnUnOrderGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnUnOrderGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnUnOrderGO.Name = "tSBtnUnOrderGO";
            this.tSBtnUnOrderGO.Size = new System.Drawing.Size(23, 16);
            this.tSBtnUnOrderGO.Text = "GO";
            this.tSBtnUnOrderGO.Click += new System.EventHandler(this.tSBtnUnOrderGO_Click);
            // dgUnTrade
            this.dgUnTrade.AllowUserToAddRows = false;
            this.dgUnTrade.AllowUserToDeleteRows = false;
            this.dgUnTrade.AllowUserToResizeRows = false;
            this.dgUnTrade.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUnTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgUnTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgUnTrade.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgUnTrade.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgUnTrade.Location = new System.Drawing.Point(3, 11);
            this.dgUnTrade.Name = "dgUnTrade";
            this.dgUnTrade.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgUnTrade.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgUnTrade.RowHeadersVisible = false;
            this.dgUnTrade.RowTemplate.Height = 16;
            this.dgUnTrade.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgUnTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgUnTrade.Size = new System.Drawing.Size(693, 106);
            this.dgUnTrade.TabIndex = 1;
            this.dgUnTrade.TabStop = false;
            this.dgUnTrade.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUnTrade_CellDoubleClick);
            this.dgUnTrade.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUnTrade_CellMouseEnter);
            this.dgUnTrade.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUnTrade_CellMouseLeave);
            this.dgUnTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgUnTrade_ColumnHeaderMouseClick);
            this.dgUnTrade.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgUnTrade_DataBindingComplete);
            // MenuRefresh
            this.MenuRefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new System.Drawing.Size(119, 26);
            // ToolStripMenuItem
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItem.Text = "刷新数据";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // groupBoxTrade
            this.groupBoxTrade.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTrade.Controls.Add(this.bindNavTradeOrder);
            this.groupBoxTrade.Controls.Add(this.dgTradeOrder);
            this.groupBoxTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTrade.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTrade.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxTrade.Name = "groupBoxTrade";
            this.groupBoxTrade.Size = new System.Drawing.Size(699, 124);
            this.groupBoxTrade.TabIndex = 1;
            this.groupBoxTrade.TabStop = false;
            this.groupBoxTrade.Text = "已成交委托";
            // bindNavTradeOrder
            this.bindNavTradeOrder.AddNewItem = null;
            this.bindNavTradeOrder.AutoSize = false;
            this.bindNavTradeOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavTradeOrder.CountItem = null;
            this.bindNavTradeOrder.DeleteItem = null;
            this.bindNavTradeOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavTradeOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtnTradeOrderFirst,
            this.tSBtnTradeOrderPrevious,
            this.tSLblTradeOrderPage,
            this.tSBtnTradeOrderNext,
            this.tSBtnTradeOrderLast,
            this.toolStripSeparator4,
            this.tSLblTradeOrderNum,
            this.tSTbxTradeOrderCurPage,
            this.tSLblTradeOrderP,
            this.tSBtnTradeOrderGO});
            this.bindNavTradeOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavTradeOrder.Location = new System.Drawing.Point(3, 101);
            this.bindNavTradeOrder.MoveFirstItem = null;
            this.bindNavTradeOrder.MoveLastItem = null;
            this.bindNavTradeOrder.MoveNextItem = null;
            this.bindNavTradeOrder.MovePreviousItem = null;
            this.bindNavTradeOrder.Name = "bindNavTradeOrder";
            this.bindNavTradeOrder.PositionItem = null;
            this.bindNavTradeOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavTradeOrder.Size = new System.Drawing.Size(693, 20);
            this.bindNavTradeOrder.TabIndex = 15;
            this.bindNavTradeOrder.Text = "bindingNavigator2";
            // tSBtnTradeOrderFirst
            this.tSBtnTradeOrderFirst.AutoSize = false;
            this.tSBtnTradeOrderFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnTradeOrderFirst.BackgroundImage")));
            this.tSBtnTradeOrderFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeOrderFirst.Enabled = false;
            this.tSBtnTradeOrderFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnTradeOrderFirst.Name = "tSBtnTradeOrderFirst";
            this.tSBtnTradeOrderFirst.Size = new System.Drawing.Size(16, 16);
            this.tSBtnTradeOrderFirst.ToolTipText = "第一页";
            this.tSBtnTradeOrderFirst.Click += new System.EventHandler(this.tSBtnTradeOrderFirst_Click);
            // tSBtnTradeOrderPrevious
            this.tSBtnTradeOrderPrevious.AutoSize = false;
            this.tSBtnTradeOrderPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnTradeOrderPrevious.BackgroundImage")));
            this.tSBtnTradeOrderPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeOrderPrevious.Enabled = false;
            this.tSBtnTradeOrderPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnTradeOrderPrevious.Name = "tSBtnTradeOrderPrevious";
            this.tSBtnTradeOrderPrevious.Size = new System.Drawing.Size(16, 16);
            this.tSBtnTradeOrderPrevious.ToolTipText = "上一页";
            this.tSBtnTradeOrderPrevious.Click += new System.EventHandler(this.tSBtnTradeOrderPrevious_Click);
            // tSLblTradeOrderPage
            this.tSLblTradeOrderPage.AutoSize = false;
            this.tSLblTradeOrderPage.Name = "tSLblTradeOrderPage";
            this.tSLblTradeOrderPage.Size = new System.Drawing.Size(95, 16);
            this.tSLblTradeOrderPage.Text = "toolStripLabel6";
            // tSBtnTradeOrderNext
            this.tSBtnTradeOrderNext.AutoSize = false;
            this.tSBtnTradeOrderNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnTradeOrderNext.BackgroundImage")));
            this.tSBtnTradeOrderNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeOrderNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnTradeOrderNext.Name = "tSBtnTradeOrderNext";
            this.tSBtnTradeOrderNext.Size = new System.Drawing.Size(16, 16);
            this.tSBtnTradeOrderNext.ToolTipText = "下一页";
            this.tSBtnTradeOrderNext.Click += new System.EventHandler(this.tSBtnTradeOrderNext_Click);
            // tSBtnTradeOrderLast
            this.tSBtnTradeOrderLast.AutoSize = false;
            this.tSBtnTradeOrderLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnTradeOrderLast.BackgroundImage")));
            this.tSBtnTradeOrderLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeOrderLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnTradeOrderLast.Name = "tSBtnTradeOrderLast";
            this.tSBtnTradeOrderLast.Size = new System.Drawing.Size(16, 16);
            this.tSBtnTradeOrderLast.ToolTipText = "最后页";
            this.tSBtnTradeOrderLast.Click += new System.EventHandler(this.tSBtnTradeOrderLast_Click);
            // toolStripSeparator4
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // tSLblTradeOrderNum
            this.tSLblTradeOrderNum.AutoSize = false;
            this.tSLblTradeOrderNum.Name = "tSLblTradeOrderNum";
            this.tSLblTradeOrderNum.Size = new System.Drawing.Size(17, 16);
            this.tSLblTradeOrderNum.Text = "第";
            // tSTbxTradeOrderCurPage
            this.tSTbxTradeOrderCurPage.AutoSize = false;
            this.tSTbxTradeOrderCurPage.BackColor = System.Drawing.Color.Snow;
            this.tSTbxTradeOrderCurPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxTradeOrderCurPage.ForeColor = System.Drawing.Color.Black;
            this.tSTbxTradeOrderCurPage.Name = "tSTbxTradeOrderCurPage";
            this.tSTbxTradeOrderCurPage.Size = new System.Drawing.Size(50, 16);
            this.tSTbxTradeOrderCurPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tSTbxTradeOrderCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTbxTradeOrderCurPage_KeyPress);
            // tSLblTradeOrderP
            this.tSLblTradeOrderP.AutoSize = false;
            this.tSLblTradeOrderP.Name = "tSLblTradeOrderP";
            this.tSLblTradeOrderP.Size = new System.Drawing.Size(17, 16);
            this.tSLblTradeOrderP.Text = "页";
            // tSBtnTradeOrderGO
            this.tSBtnTradeOrderGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnTradeOrderGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnTradeOrderGO.Name = "tSBtnTradeOrderGO";
            this.tSBtnTradeOrderGO.Size = new System.Drawing.Size(23, 16);
            this.tSBtnTradeOrderGO.Text = "GO";
            this.tSBtnTradeOrderGO.Click += new System.EventHandler(this.tSBtnTradeOrderGO_Click);
            // dgTradeOrder
            this.dgTradeOrder.AllowUserToAddRows = false;
            this.dgTradeOrder.AllowUserToDeleteRows = false;
            this.dgTradeOrder.AllowUserToResizeRows = false;
            this.dgTradeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTradeOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTradeOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgTradeOrder.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTradeOrder.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgTradeOrder.Location = new System.Drawing.Point(3, 13);
            this.dgTradeOrder.Name = "dgTradeOrder";
            this.dgTradeOrder.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTradeOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgTradeOrder.RowHeadersVisible = false;
            this.dgTradeOrder.RowTemplate.Height = 16;
            this.dgTradeOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgTradeOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTradeOrder.Size = new System.Drawing.Size(693, 108);
            this.dgTradeOrder.TabIndex = 2;
            this.dgTradeOrder.TabStop = false;
            this.dgTradeOrder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTradeOrder_CellClick);
            this.dgTradeOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTradeOrder_ColumnHeaderMouseClick);
            this.dgTradeOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgTradeOrder_DataBindingComplete);
            // MainFormPageF2
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitOrder);
            this.Name = "MainFormPageF2";
            this.Size = new System.Drawing.Size(699, 245);
            this.Load += new System.EventHandler(this.MainFormPageF2_Load);
            this.splitOrder.Panel1.ResumeLayout(false);
            this.splitOrder.Panel2.ResumeLayout(false);
            this.splitOrder.ResumeLayout(false);
            this.groupBoxUnTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavUnOrder)).EndInit();
            this.bindNavUnOrder.ResumeLayout(false);
            this.bindNavUnOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnTrade)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.groupBoxTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavTradeOrder)).EndInit();
            this.bindNavTradeOrder.ResumeLayout(false);
            this.bindNavTradeOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTradeOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUnOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTradeOrder)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Each control gets its own OrderService. The constructor subscribes to its four
        /// completion events, and its paging members (OrderAllPag, TradeAllPag, the isReset height
        /// flags, the cached DataSets) are read and written throughout this class.
        /// </summary>
        private OrderService orderBLL = new OrderService();
        /// <summary>
        /// Holds the main form; status text, withdrawal submission, refresh and the HandleCreated
        /// call in every completion handler all go through it.
        /// </summary>
        private IMainformBase mainform;
        private ShowMessageCallback showMessage;
        /// <summary>
        /// Both callback fields target DgOrderFill; they hold ready-made delegates that the
        /// completion handlers pass to Invoke.
        /// </summary>
        private DateSetArrCallback dgOrderFill;
        private DateSetArrCallback dgRefreshOrderF2;
        /// <summary>
        /// Localized prompt texts are read from the shared resource manager once per instance, when
        /// the control is constructed.
        /// </summary>
        private string DataSelecting = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
        private string DataSelected = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        private string RevokeOrders = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrders");
        private string RevokeOrdersSubmiting = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSubmiting");
        private string Total = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        private string InputRightPageNum = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPageNum");
        private string PageNumError = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");
        private string InputPageNum = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
        private string Prompt = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainForm_Prompt");
        public bool isConditionOrder;
        /// <summary>
        /// Delegates and event subscriptions are set up before InitializeComponent, so the grids do
        /// not exist yet at that point. The handlers only reach the grids when the service raises
        /// an event.
        /// </summary>
        public MainFormPageF2(Form mf)
        {
            dgOrderFill = new DateSetArrCallback(DgOrderFill);
            dgRefreshOrderF2 = new DateSetArrCallback(DgOrderFill);
            orderBLL.CompletePageData += new OrderService.OverPageEventHander(this.OrderQueryPage);
            orderBLL.CompleteQueryData += new OrderService.OverEventHander(this.CompleteQueryData);
            orderBLL.CompleteSortData += new OrderService.OverSortEventHander(this.CompleteSortData);
            orderBLL.CompleteRefreshData += new OrderService.OverRefreshOrder(this.CompleteRefreshData);
            // Callers must pass a form that implements IMainformBase; otherwise mainform stays
            // null for every handler that uses it.
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            InitializeComponent();
        }
        /// <summary>
        /// Passes the untyped request object to the service; the grids are filled only when the
        /// service raises one of the events hooked in the constructor.
        /// </summary>
        public void QueryOrderInfo(object _orderQueryRequestVO)
        {
            orderBLL.QueryOrderInfo(_orderQueryRequestVO);
        }

        /// <summary>
        /// Delegates the refresh to the service; the grids change only once CompleteRefreshData
        /// receives new DataSets.
        /// </summary>
        public void RefreshDgOrderFill()
        {
            orderBLL.RefreshDgOrderFill();
        }
        /// <summary>
        /// Parameter order shared by DgOrderFill and the callback fields: the unfilled-order
        /// DataSet comes first, then the filled-order DataSet, and either may be null.
        /// </summary>
        private delegate void DateSetArrCallback(DataSet orderDataSet, DataSet tradeOrderDataSet);
        /// <summary>
        /// Type of the showMessage field: an enable flag plus a status message.
        /// </summary>
        private delegate void ShowMessageCallback(bool enable, string message);

        /// 委托单成交控件可操作性设置
        private void TradeOrderSetEnable(bool isEnable)
        {
            //如果当前页面为首页，则上翻页和第一页设置为不可用
            if (OrderService.TradeCurrentPagNum == 1)
            {
                // isEnable is applied as-is to one pair of buttons and inverted for the other. On
                // page 1 with isEnable true, First and Previous are disabled and Next and Last are
                // enabled; with false, the pattern flips.
                tSBtnTradeOrderFirst.Enabled = !isEnable;
                tSBtnTradeOrderPrevious.Enabled = !isEnable;
                tSBtnTradeOrderNext.Enabled = isEnable;
                tSBtnTradeOrderLast.Enabled = isEnable;
            }
            else if (OrderService.TradeCurrentPagNum == orderBLL.TradeAllPag)//如果当前页为末页，则下翻页和最后一页设置为不可用
            {
                // Reached only when the current page is not 1. With a single page (TradeAllPag 1),
                // the page-1 branch above wins, and Next and Last take isEnable.
                tSBtnTradeOrderFirst.Enabled = isEnable;
                tSBtnTradeOrderPrevious.Enabled = isEnable;
                tSBtnTradeOrderNext.Enabled = !isEnable;
                tSBtnTradeOrderLast.Enabled = !isEnable;
            }
            else//上下都有翻页设置
            {
                // Middle pages give all four buttons the same state.
                tSBtnTradeOrderFirst.Enabled = isEnable;
                tSBtnTradeOrderPrevious.Enabled = isEnable;
                tSBtnTradeOrderNext.Enabled = isEnable;
                tSBtnTradeOrderLast.Enabled = isEnable;
            }
        }
        /// 委托单未成交控件可操作性设置
        private void UnOrderSetEnable(bool isEnable)
        {
            //如果当前页面为首页，则上翻页和第一页设置为不可用
            if (OrderService.OrderCurrentPagNum == 1)
            {
                // Same rule as TradeOrderSetEnable, applied to the unfilled-order buttons using
                // OrderCurrentPagNum and OrderAllPag.
                tSBtnUnOrderFirst.Enabled = !isEnable;
                tSBtnUnOrderPrevious.Enabled = !isEnable;
                tSBtnUnOrderNext.Enabled = isEnable;
                tSBtnUnOrderLast.Enabled = isEnable;
            }
            else if (OrderService.OrderCurrentPagNum == orderBLL.OrderAllPag)//如果当前页为末页，则下翻页和最后一页设置为不可用
            {
                tSBtnUnOrderFirst.Enabled = isEnable;
                tSBtnUnOrderPrevious.Enabled = isEnable;
                tSBtnUnOrderNext.Enabled = !isEnable;
                tSBtnUnOrderLast.Enabled = !isEnable;
            }
            else//上下都有翻页设置
            {
                tSBtnUnOrderFirst.Enabled = isEnable;
                tSBtnUnOrderPrevious.Enabled = isEnable;
                tSBtnUnOrderNext.Enabled = isEnable;
                tSBtnUnOrderLast.Enabled = isEnable;
            }
        }
        /// 委托单数据填充到界面DateGrid并实现控件可操作性设置
        public void DgOrderFill(DataSet orderDataSet, DataSet tradeOrderDataSet)
        {
            // A null DataSet skips its grid entirely, which lets the sort and page handlers redraw
            // one grid and leave the other untouched.
            if (orderDataSet != null)//委托单数据不为空,就显示出来
            {
                // The toolbar and page label are updated from the service's counts first; then the
                // service fills the grid.
                OrderF2();
                orderBLL.FillUnTrade(orderDataSet, this.dgUnTrade);
            }
            if (tradeOrderDataSet != null)//成交委托不为空,则显示出来
            {
                TradeF2();
                orderBLL.FillTrade(tradeOrderDataSet, this.dgTradeOrder);
            }
            // Runs whichever grids were filled, including when both DataSets are null.
            mainform.displayMessageInfo();
        }

        private void OrderF2()
        {
            // The paging toolbar is shown only when the total exceeds one page. For example, with
            // a page size of 20, 21 orders show it and exactly 20 hide it.
            if (orderBLL.OrderAllNum > Global.PagNum)
            {
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
                // isResetUnOrderHeight, kept on orderBLL, is true while the grid has its full
                // height. It pairs this shrink with the grow below, so the height changes only
                // once per show or hide: with a 20-pixel navigator the grid goes from 106 to 86
                // and later back to 106.
                if (!bindNavUnOrder.Visible && orderBLL.isResetUnOrderHeight)
                {
                    // 添加状态栏信息
                    bindNavUnOrder.Dock = DockStyle.Bottom;
                    dgUnTrade.Height -= bindNavUnOrder.Height;

                    bindNavUnOrder.Visible = true;
                    orderBLL.isResetUnOrderHeight = false;
                }
            }
            else
            {
                if (bindNavUnOrder.Visible && !orderBLL.isResetUnOrderHeight)
                {
                    dgUnTrade.Height += bindNavUnOrder.Height;
                    orderBLL.isResetUnOrderHeight = true;
                }
                // The toolbar is hidden even when the grow branch was skipped, so it never stays
                // visible for a single page.
                bindNavUnOrder.Visible = false;
                // The label is still written while hidden, so it is current when the toolbar
                // reappears.
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
            }
        }
        private void TradeF2()
        {
            // The item count comes from TradeService.TradeAllNum while the page count comes from
            // orderBLL.TradeAllPag. Otherwise this mirrors OrderF2, using the
            // isResetTradeOrderHeight flag.
            if (TradeService.TradeAllNum > Global.PagNum)
            {
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
                if (!bindNavTradeOrder.Visible && orderBLL.isResetTradeOrderHeight)
                {
                    // 添加状态栏信息
                    bindNavTradeOrder.Dock = DockStyle.Bottom;
                    dgTradeOrder.Height -= bindNavTradeOrder.Height;
                    bindNavTradeOrder.Visible = true;
                    orderBLL.isResetTradeOrderHeight = false;
                }
            }
            else
            {
                if (bindNavTradeOrder.Visible && !orderBLL.isResetTradeOrderHeight)
                {
                    dgTradeOrder.Height += bindNavTradeOrder.Height;
                    orderBLL.isResetTradeOrderHeight = true;
                }
                bindNavTradeOrder.Visible = false;
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
            }
        }
        /// 双击未成交DataGrid控件实现撮消委托
        protected void dgUnTrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, so double-clicking a header (which also sorts)
            // does not start a withdrawal.
            if (e.RowIndex == -1)
            {
                return;
            }
            // The order number is read through CurrentRow rather than e.RowIndex; the OrderNo cell
            // text is trimmed and converted by Tools.StrToLong.
            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
            withDrawOrderRequestVO.UserID = Global.UserID;
            // 委托单号
            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgUnTrade.Rows[dgUnTrade.CurrentRow.Index].Cells["OrderNo"].Value.ToString().Trim());
            // A result of -1 from Tools.StrToLong ends the handler without any prompt.
            if (withDrawOrderRequestVO.OrderNo == -1)
            {
                return;
            }

            // The order number is formatted into the resource text as argument 0.
            string message = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersMessge");
            string tips = string.Format(message, withDrawOrderRequestVO.OrderNo);
            MessageForm revokeOrders = new MessageForm(RevokeOrders, tips, 0);
            revokeOrders.Owner = (Form)mainform;
            // ShowDialog blocks until the user answers; isOK is read afterwards to decide whether
            // to submit.
            revokeOrders.ShowDialog();
            revokeOrders.Dispose();
            if (revokeOrders.isOK)
            {
                // The main form's controls are disabled with a submitting status before the work
                // is queued, so the user cannot act on orders while the withdrawal runs. This
                // control does not re-enable them.
                mainform.EnableControls(false, RevokeOrdersSubmiting);//撤销委托中....
                //创建线程池,撤销委托
                WaitCallback threadPoolMethod = new WaitCallback(mainform.WithDrawOrder);
                // mainform.WithDrawOrder runs on a thread-pool thread with the request as its
                // state object, so the UI thread stays free during the call.
                ThreadPool.QueueUserWorkItem(threadPoolMethod, withDrawOrderRequestVO);
            }
        }
        /// 鼠标移上DataGrid未成交委托单控件，显示状态栏双击撤销说明
        protected void dgUnTrade_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (RowIndex -1) are ignored, so the hint appears only over data rows.
            if (e.RowIndex > -1)
            {
                string doubleClick = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DoubleClickCancellation");
                mainform.FillInfoText(doubleClick, Global.RightColor, mainform.displayInfo);
            }
        }
        /// 鼠标离开DataGrid未成交委托单控件，显示状态栏双击撤销提示消失
        protected void dgUnTrade_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // The empty string clears the hint set on mouse enter.
                mainform.FillInfoText("", Global.RightColor, mainform.displayInfo);
            }
        }
        /// 把未成交委托单统计函数加载到DataGridView绑定函数里
        private void dgUnTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind of this grid, whether from DgOrderFill or from a paging
            // handler setting DataSource. orderBLL.HjF2 and Global.BSAlign are therefore reapplied
            // to each new page.
            orderBLL.HjF2(this.dgUnTrade);
            Global.BSAlign(this.dgUnTrade);
        }
        /// 把委托单成交统计函数加载到DataGridView绑定函数里
        private void dgTradeOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Same post-bind steps for the filled-order grid.
            orderBLL.HjF2(this.dgTradeOrder);
            Global.BSAlign(this.dgTradeOrder);
        }
        /// 选中委托单成交DataGrid控件行
        private void dgTradeOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// 委托单未成交排序
        private void dgUnTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting is left entirely to the service, which receives the grid and the clicked
            // column's event args.
            orderBLL.ClickHeadUnTradeSort(this.dgUnTrade, e);
        }
        /// 委托单成交排序
        private void dgTradeOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            orderBLL.ClickHeadTradeSort(this.dgTradeOrder, e);
        }
        /// 委托单未成交首页按钮
        private void tSBtnUnOrderFirst_Click(object sender, EventArgs e)
        {
            // The new page goes into the static field first. The re-query passes it explicitly,
            // while the local re-paging call takes no page argument.
            OrderService.OrderCurrentPagNum = 1;

            //如果“首页”和“上翻”按钮在使用状态，则设置为不可用
            if (tSBtnUnOrderFirst.Enabled && tSBtnUnOrderPrevious.Enabled)
            {
                // Buttons are toggled in pairs, and only when both buttons of a pair are in the
                // opposite state; a pair with mixed states is left as it is.
                tSBtnUnOrderFirst.Enabled = false;
                tSBtnUnOrderPrevious.Enabled = false;
            }
            //如果“下翻”和“末页”按钮不在使用状态，则设置为使用
            if (!tSBtnUnOrderNext.Enabled && !tSBtnUnOrderLast.Enabled)
            {
                tSBtnUnOrderNext.Enabled = true;
                tSBtnUnOrderLast.Enabled = true;
            }
            // IsOrderNew selects a fresh query for this page using the current sort field and
            // direction. Otherwise the cached orderDataSet is re-paged locally with Global.m_order
            // and bound straight to the grid.
            if (OrderService.IsOrderNew)
            {
                orderBLL.SelectOrderInfo(orderBLL.OrderSortFld, orderBLL.OrderIsDesc, OrderService.OrderCurrentPagNum);
            }
            else
            {
                // This branch writes the page label itself. The query branch leaves the label to
                // OrderF2, which rewrites it whenever DgOrderFill receives an unfilled-order
                // DataSet.
                dgUnTrade.DataSource = orderBLL.OrderF2(orderBLL.orderDataSet, orderBLL.OrderSortFld, Global.m_order);
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
            }
        }
        /// 委托单未成交上一页按钮
        private void tSBtnUnOrderPrevious_Click(object sender, EventArgs e)
        {
            //如果“下翻”和“末页”按钮不在使用状态，则设置为使用
            if (!tSBtnUnOrderNext.Enabled && !tSBtnUnOrderLast.Enabled)
            {
                tSBtnUnOrderNext.Enabled = true;
                tSBtnUnOrderLast.Enabled = true;
            }

            // Decrement, then clamp. From page 2 the result is 1, and First and Previous are
            // disabled; a page already at 1 would drop to 0 and be clamped back to 1.
            OrderService.OrderCurrentPagNum -= 1;
            //如果当前页为第一页，则设置为第一页，并设置“首页”和“上翻”按钮为不可用
            if (OrderService.OrderCurrentPagNum <= 1)
            {
                OrderService.OrderCurrentPagNum = 1;
                tSBtnUnOrderFirst.Enabled = false;
                tSBtnUnOrderPrevious.Enabled = false;
            }
            if (OrderService.IsOrderNew)
            {
                orderBLL.SelectOrderInfo(orderBLL.OrderSortFld, orderBLL.OrderIsDesc, OrderService.OrderCurrentPagNum);
            }
            else
            {
                dgUnTrade.DataSource = orderBLL.OrderF2(orderBLL.orderDataSet, orderBLL.OrderSortFld, Global.m_order);
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
            }
        }
        /// 委托单未成交下一页按钮
        private void tSBtnUnOrderNext_Click(object sender, EventArgs e)
        {
            //如果“首页”和“上翻”按钮不在使用状态，则设置为使用
            if (!tSBtnUnOrderFirst.Enabled && !tSBtnUnOrderPrevious.Enabled)
            {
                tSBtnUnOrderFirst.Enabled = true;
                tSBtnUnOrderPrevious.Enabled = true;
            }

            // Increment, then clamp. With OrderAllPag 5, page 4 becomes 5 and Next and Last are
            // disabled; the clamp also holds if the page count shrank below the current page.
            OrderService.OrderCurrentPagNum += 1;
            //如果当前页为末页，则设置为末页，并设置“下翻”和“末页”按钮为不可用
            if (OrderService.OrderCurrentPagNum >= orderBLL.OrderAllPag)
            {
                OrderService.OrderCurrentPagNum = orderBLL.OrderAllPag;
                tSBtnUnOrderNext.Enabled = false;
                tSBtnUnOrderLast.Enabled = false;
            }
            if (OrderService.IsOrderNew)
            {
                orderBLL.SelectOrderInfo(orderBLL.OrderSortFld, orderBLL.OrderIsDesc, OrderService.OrderCurrentPagNum);
            }
            else
            {
                dgUnTrade.DataSource = orderBLL.OrderF2(orderBLL.orderDataSet, orderBLL.OrderSortFld, Global.m_order);
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
            }
        }
        /// 委托单未成交末页按钮
        private void tSBtnUnOrderLast_Click(object sender, EventArgs e)
        {
            // Jumps straight to OrderAllPag; the paired toggles below then disable Next and Last
            // and enable First and Previous.
            OrderService.OrderCurrentPagNum = orderBLL.OrderAllPag;

            //如果“下翻”和“末页”按钮在使用状态，则设置为不可用
            if (tSBtnUnOrderNext.Enabled && tSBtnUnOrderLast.Enabled)
            {
                tSBtnUnOrderNext.Enabled = false;
                tSBtnUnOrderLast.Enabled = false;
            }
            //如果“首页”和“上翻”按钮不在使用状态，则设置为使用
            if (!tSBtnUnOrderFirst.Enabled && !tSBtnUnOrderPrevious.Enabled)
            {
                tSBtnUnOrderFirst.Enabled = true;
                tSBtnUnOrderPrevious.Enabled = true;
            }
            if (OrderService.IsOrderNew)
            {
                orderBLL.SelectOrderInfo(orderBLL.OrderSortFld, orderBLL.OrderIsDesc, OrderService.OrderCurrentPagNum);
            }
            else
            {
                dgUnTrade.DataSource = orderBLL.OrderF2(orderBLL.orderDataSet, orderBLL.OrderSortFld, Global.m_order);
                tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
            }
        }
        /// 委托单未成交GO按钮
        private void tSBtnUnOrderGO_Click(object sender, EventArgs e)
        {
            // Empty input shows a prompt and returns focus to the box without loading anything.
            if (this.tSTbxUnOrderCurPage.Text.Trim().Length == 0)
            {
                MessageBox.Show(InputPageNum, Prompt);
                tSTbxUnOrderCurPage.Focus();
                return;
            }
            // The trimmed text is parsed as an int; the box's KeyPress handler passes each key
            // through Global.TextBoxNumKeypress.
            int inputPages = int.Parse(tSTbxUnOrderCurPage.Text.Trim());

            if (inputPages > 0)
            {
                // Entering the page already shown returns without reloading or touching the
                // buttons.
                if (inputPages == OrderService.OrderCurrentPagNum)
                {
                    return;
                }
                else if (inputPages <= orderBLL.OrderAllPag)
                {
                    // The valid range is 1 to OrderAllPag. For example, with 3 pages, input 3
                    // loads the last page and leaves only First and Previous enabled, while 7
                    // falls through to the error branch.
                    OrderService.OrderCurrentPagNum = inputPages;
                    if (OrderService.IsOrderNew)
                    {
                        orderBLL.SelectOrderInfo(orderBLL.OrderSortFld, orderBLL.OrderIsDesc, OrderService.OrderCurrentPagNum);
                    }
                    else
                    {
                        dgUnTrade.DataSource = orderBLL.OrderF2(orderBLL.orderDataSet, orderBLL.OrderSortFld, Global.m_order);
                        tSLblUnOrderPageNum.Text = OrderService.OrderCurrentPagNum.ToString() + "/" + orderBLL.OrderAllPag.ToString();
                    }
                    // Unlike the paired toggles of the arrow handlers, this sets all four button
                    // states outright.
                    if (inputPages == 1) //首先按钮可操作性
                    {
                        tSBtnUnOrderFirst.Enabled = false;
                        tSBtnUnOrderPrevious.Enabled = false;
                        tSBtnUnOrderNext.Enabled = true;
                        tSBtnUnOrderLast.Enabled = true;
                    }
                    else if (inputPages == orderBLL.OrderAllPag) //末页按钮可操作性
                    {
                        tSBtnUnOrderFirst.Enabled = true;
                        tSBtnUnOrderPrevious.Enabled = true;
                        tSBtnUnOrderNext.Enabled = false;
                        tSBtnUnOrderLast.Enabled = false;
                    }
                    else //全部按钮可操作性
                    {
                        tSBtnUnOrderFirst.Enabled = true;
                        tSBtnUnOrderPrevious.Enabled = true;
                        tSBtnUnOrderNext.Enabled = true;
                        tSBtnUnOrderLast.Enabled = true;
                    }
                }
                else
                {
                    // Numbers above the page count show an error and select the text for retyping;
                    // the current page stays unchanged.
                    MessageBox.Show(InputRightPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tSTbxUnOrderCurPage.Focus();
                    tSTbxUnOrderCurPage.SelectAll();
                }
            }
            else
            {
                // Zero lands here, because only positive numbers pass the first check.
                MessageBox.Show(InputRightPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxUnOrderCurPage.Focus();
                tSTbxUnOrderCurPage.SelectAll();
            }
        }
        /// 委托单查询页面加载
        public void DelegateLoad()
        {
            // Thin forward to the service; nothing on this control changes until a completion
            // event fires.
            orderBLL.DelegateLoad();
        }
        /// 主页面第二页委托页面未使用状态时刷新
        public void RefreshTabF2()
        {
            // Thin forward to the service, like DelegateLoad.
            orderBLL.RefreshTabF2();
        }
        /// 委托单成交首页按钮
        private void tSBtnTradeOrderFirst_Click(object sender, EventArgs e)
        {
            // Mirrors the unfilled First button, but the fresh-query flag is
            // TradeService.IsTradeNew while the page number stays on OrderService.
            OrderService.TradeCurrentPagNum = 1;

            //如果“首页”和“上翻”按钮在使用状态，则设置为不可用
            if (tSBtnTradeOrderFirst.Enabled && tSBtnTradeOrderPrevious.Enabled)
            {
                tSBtnTradeOrderFirst.Enabled = false;
                tSBtnTradeOrderPrevious.Enabled = false;
            }
            //如果“下翻”和“末页”按钮不在使用状态，则设置为使用
            if (!tSBtnTradeOrderNext.Enabled && !tSBtnTradeOrderLast.Enabled)
            {
                tSBtnTradeOrderNext.Enabled = true;
                tSBtnTradeOrderLast.Enabled = true;
            }
            //筛选新对象分页
            if (TradeService.IsTradeNew)
            {
                orderBLL.SelectTradeOrderInfo(orderBLL.TradeSortFld, orderBLL.TradeIsDesc, OrderService.TradeCurrentPagNum);
            }
            else
            {
                // Re-pages the cached tradeOrderDataSet locally and updates the label here, as the
                // unfilled handlers do.
                dgTradeOrder.DataSource = orderBLL.TradeOrderF2(orderBLL.tradeOrderDataSet, orderBLL.TradeSortFld, Global.m_order);
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
            }
        }
        /// 委托单成交上一页按钮
        private void tSBtnTradeOrderPrevious_Click(object sender, EventArgs e)
        {
            //如果“下翻”和“末页”按钮不在使用状态，则设置为使用
            if (!tSBtnTradeOrderNext.Enabled && !tSBtnTradeOrderLast.Enabled)
            {
                tSBtnTradeOrderNext.Enabled = true;
                tSBtnTradeOrderLast.Enabled = true;
            }

            // Same decrement-then-clamp as the unfilled Previous button, on TradeCurrentPagNum.
            OrderService.TradeCurrentPagNum -= 1;
            //如果当前页为第一页，则设置为第一页，并设置“首页”和“上翻”按钮为不可用
            if (OrderService.TradeCurrentPagNum <= 1)
            {
                OrderService.TradeCurrentPagNum = 1;
                tSBtnTradeOrderFirst.Enabled = false;
                tSBtnTradeOrderPrevious.Enabled = false;
            }

            if (TradeService.IsTradeNew)
            {
                orderBLL.SelectTradeOrderInfo(orderBLL.TradeSortFld, orderBLL.TradeIsDesc, OrderService.TradeCurrentPagNum);
            }
            else
            {
                dgTradeOrder.DataSource = orderBLL.TradeOrderF2(orderBLL.tradeOrderDataSet, orderBLL.TradeSortFld, Global.m_order);
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
            }
        }
        /// 委托单成交下一页按钮
        private void tSBtnTradeOrderNext_Click(object sender, EventArgs e)
        {
            //如果“首页”和“上翻”按钮不在使用状态，则设置为使用
            if (!tSBtnTradeOrderFirst.Enabled && !tSBtnTradeOrderPrevious.Enabled)
            {
                tSBtnTradeOrderFirst.Enabled = true;
                tSBtnTradeOrderPrevious.Enabled = true;
            }

            // Clamped to TradeAllPag, exactly as the unfilled Next button clamps to OrderAllPag.
            OrderService.TradeCurrentPagNum += 1;
            //如果当前页为末页，则设置为末页，并设置“下翻”和“末页”按钮为不可用
            if (OrderService.TradeCurrentPagNum >= orderBLL.TradeAllPag)
            {
                OrderService.TradeCurrentPagNum = orderBLL.TradeAllPag;
                tSBtnTradeOrderNext.Enabled = false;
                tSBtnTradeOrderLast.Enabled = false;
            }

            if (TradeService.IsTradeNew)
            {
                orderBLL.SelectTradeOrderInfo(orderBLL.TradeSortFld, orderBLL.TradeIsDesc, OrderService.TradeCurrentPagNum);
            }
            else
            {
                dgTradeOrder.DataSource = orderBLL.TradeOrderF2(orderBLL.tradeOrderDataSet, orderBLL.TradeSortFld, Global.m_order);
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
            }
        }
        /// 委托单成交末页按钮
        private void tSBtnTradeOrderLast_Click(object sender, EventArgs e)
        {
            // Jumps to TradeAllPag; the paired toggles below then flip both button pairs.
            OrderService.TradeCurrentPagNum = orderBLL.TradeAllPag;

            //如果“下翻”和“末页”按钮在使用状态，则设置为不可用
            if (tSBtnTradeOrderNext.Enabled && tSBtnTradeOrderLast.Enabled)
            {
                tSBtnTradeOrderNext.Enabled = false;
                tSBtnTradeOrderLast.Enabled = false;
            }
            //如果“首页”和“上翻”按钮不在使用状态，则设置为使用
            if (!tSBtnTradeOrderFirst.Enabled && !tSBtnTradeOrderPrevious.Enabled)
            {
                tSBtnTradeOrderFirst.Enabled = true;
                tSBtnTradeOrderPrevious.Enabled = true;
            }

            if (TradeService.IsTradeNew)
            {
                orderBLL.SelectTradeOrderInfo(orderBLL.TradeSortFld, orderBLL.TradeIsDesc, OrderService.TradeCurrentPagNum);
            }
            else
            {
                dgTradeOrder.DataSource = orderBLL.TradeOrderF2(orderBLL.tradeOrderDataSet, orderBLL.TradeSortFld, Global.m_order);
                tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
            }
        }
        /// 委托单成交GO按钮
        private void tSBtnTradeOrderGO_Click(object sender, EventArgs e)
        {
            // Unlike the unfilled GO button, the empty-input prompt here shows with an error icon.
            if (this.tSTbxTradeOrderCurPage.Text.Trim().Length == 0)
            {
                MessageBox.Show(InputPageNum, Prompt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxTradeOrderCurPage.Focus();
                return;
            }
            int inputPages = int.Parse(tSTbxTradeOrderCurPage.Text.Trim());

            if (inputPages > 0)
            {
                if (inputPages == OrderService.TradeCurrentPagNum)
                {
                    return;
                }
                else if (inputPages <= orderBLL.TradeAllPag)
                {
                    // Same range rule and outright button states as the unfilled GO handler,
                    // checked against TradeAllPag.
                    OrderService.TradeCurrentPagNum = inputPages;
                    if (TradeService.IsTradeNew)
                    {
                        orderBLL.SelectTradeOrderInfo(orderBLL.TradeSortFld, orderBLL.TradeIsDesc, OrderService.TradeCurrentPagNum);
                    }
                    else
                    {
                        dgTradeOrder.DataSource = orderBLL.TradeOrderF2(orderBLL.tradeOrderDataSet, orderBLL.TradeSortFld, Global.m_order);
                        tSLblTradeOrderPage.Text = OrderService.TradeCurrentPagNum.ToString() + "/" + orderBLL.TradeAllPag.ToString();
                    }
                    if (inputPages == 1) //首先按钮可操作性
                    {
                        tSBtnTradeOrderFirst.Enabled = false;
                        tSBtnTradeOrderPrevious.Enabled = false;
                        tSBtnTradeOrderNext.Enabled = true;
                        tSBtnTradeOrderLast.Enabled = true;
                    }
                    else if (inputPages == orderBLL.TradeAllPag) //末页按钮可操作性
                    {
                        tSBtnTradeOrderFirst.Enabled = true;
                        tSBtnTradeOrderPrevious.Enabled = true;
                        tSBtnTradeOrderNext.Enabled = false;
                        tSBtnTradeOrderLast.Enabled = false;
                    }
                    else //全部按钮可操作性
                    {
                        tSBtnTradeOrderFirst.Enabled = true;
                        tSBtnTradeOrderPrevious.Enabled = true;
                        tSBtnTradeOrderNext.Enabled = true;
                        tSBtnTradeOrderLast.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show(InputRightPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tSTbxTradeOrderCurPage.Focus();
                    tSTbxTradeOrderCurPage.SelectAll();
                }
            }
            else
            {
                MessageBox.Show(InputRightPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxTradeOrderCurPage.Focus();
                tSTbxTradeOrderCurPage.SelectAll();
            }
        }

        private void tSTbxUnOrderCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is left entirely to Global.TextBoxNumKeypress, which both page boxes
            // share.
            Global.TextBoxNumKeypress(e);
        }

        private void tSTbxTradeOrderCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxNumKeypress(e);
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards the refresh request to the main form's own handler, passing the main form
            // as sender instead of this menu item.
            mainform.ToolStripMenuItem_Click(mainform, e);
        }

        private void MainFormPageF2_Load(object sender, EventArgs e)
        {
            // Caps both page boxes at 10 characters and replaces the designer's fixed captions
            // with localized texts.
            tSTbxUnOrderCurPage.MaxLength = 10;
            tSTbxTradeOrderCurPage.MaxLength = 10;
            groupBoxUnTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxUnTrade");
            groupBoxTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxTrade");
            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
        }

        private void CompleteRefreshData(System.Data.DataSet unOrderData, System.Data.DataSet TradeOrderData)
        {
            // Each completion handler calls mainform.HandleCreated() before marshalling.
            this.mainform.HandleCreated();
            // Invoke runs DgOrderFill synchronously on the thread that owns this control, so the
            // grids are touched only from the UI thread, whichever thread raised the event.
            this.Invoke(dgRefreshOrderF2, unOrderData, TradeOrderData);
        }
        private void CompleteQueryData(object sender, EventArgs e)
        {
            mainform.HandleCreated();
            // Each grid gets the paging DataSet when its new flag is set and the full cached
            // DataSet otherwise. When both flags are set both paging sets are passed; when only
            // IsOrderNew is set, orderPagingDataSet goes with tradeOrderDataSet.
            if (OrderService.IsOrderNew && TradeService.IsTradeNew)
            {
                this.Invoke(dgOrderFill, orderBLL.orderPagingDataSet, orderBLL.tradeOrderPagingDataSet);
            }
            else if (OrderService.IsOrderNew)
            {
                this.Invoke(dgOrderFill, orderBLL.orderPagingDataSet, orderBLL.tradeOrderDataSet);
            }
            else if (TradeService.IsTradeNew)
            {
                this.Invoke(dgOrderFill, orderBLL.orderDataSet, orderBLL.tradeOrderPagingDataSet);
            }
            else
            {
                this.Invoke(dgOrderFill, orderBLL.orderDataSet, orderBLL.tradeOrderDataSet);
            }
        }
        private void CompleteSortData(object sender, EventArgs e)
        {
            mainform.HandleCreated();
            // The object array supplies one slot per DgOrderFill parameter. The null first slot
            // leaves the unfilled grid alone, so a sort result redraws only the filled-order grid
            // from tradeQueryPaging.
            this.Invoke(dgOrderFill, new object[] { null, orderBLL.tradeQueryPaging });
        }
        private void OrderQueryPage(object sender, EventArgs e)
        {
            mainform.HandleCreated();
            // The reverse of the sort handler: only the unfilled grid is redrawn, from
            // orderQueryPaging.
            this.Invoke(dgOrderFill, new object[] { orderBLL.orderQueryPaging, null });
        }
    }
}
