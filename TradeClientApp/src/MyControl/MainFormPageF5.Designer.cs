using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using TradeClientApp.Library;
using ToolsLibrary;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.TradeClientAppBLL;

namespace TradeClientApp.MyControl
{
    public class MainFormPageF5 : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private GroupBox groupBoxF4;
        internal DataGridView dgHoldingDetail;
        private Panel groupBoxF4_1;
        internal RadioButton radioHdCollect;
        internal RadioButton radioHdDetail;
        internal Label labelB_SF5;
        internal ComboBox comboB_SF5;
        internal DataGridView dgHoldingCollect;
        internal ComboBox comboTrancF4;
        internal ComboBox comboCommodityF4;
        internal Label labelTrancF4;
        private Label labelCommodityF4;
        private Button buttonSelF4;
        private ContextMenuStrip MenuRefresh;
        private ToolStripMenuItem ToolStripMenuItem;
        private IMainformBase mainform;
        private DateSetCallback dgHoldingFill;
        private DateSetCallback dgHoldingDetailFill;
        private bool RefleshNewPriceFlag = false;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxF4 = new System.Windows.Forms.GroupBox();
            this.dgHoldingDetail = new System.Windows.Forms.DataGridView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxF4_1 = new System.Windows.Forms.Panel();
            this.radioHdCollect = new System.Windows.Forms.RadioButton();
            this.radioHdDetail = new System.Windows.Forms.RadioButton();
            this.labelB_SF5 = new System.Windows.Forms.Label();
            this.comboB_SF5 = new System.Windows.Forms.ComboBox();
            this.dgHoldingCollect = new System.Windows.Forms.DataGridView();
            this.comboTrancF4 = new System.Windows.Forms.ComboBox();
            this.comboCommodityF4 = new System.Windows.Forms.ComboBox();
            this.labelTrancF4 = new System.Windows.Forms.Label();
            this.labelCommodityF4 = new System.Windows.Forms.Label();
            this.buttonSelF4 = new System.Windows.Forms.Button();
            this.groupBoxF4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingDetail)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.groupBoxF4_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingCollect)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxF4
            // 
            this.groupBoxF4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxF4.Controls.Add(this.dgHoldingDetail);
            this.groupBoxF4.Controls.Add(this.groupBoxF4_1);
            this.groupBoxF4.Controls.Add(this.labelB_SF5);
            this.groupBoxF4.Controls.Add(this.comboB_SF5);
            this.groupBoxF4.Controls.Add(this.dgHoldingCollect);
            this.groupBoxF4.Controls.Add(this.comboTrancF4);
            this.groupBoxF4.Controls.Add(this.comboCommodityF4);
            this.groupBoxF4.Controls.Add(this.labelTrancF4);
            this.groupBoxF4.Controls.Add(this.labelCommodityF4);
            this.groupBoxF4.Controls.Add(this.buttonSelF4);
            this.groupBoxF4.Location = new System.Drawing.Point(-1, 3);
            this.groupBoxF4.Name = "groupBoxF4";
            this.groupBoxF4.Size = new System.Drawing.Size(687, 245);
            this.groupBoxF4.TabIndex = 21;
            this.groupBoxF4.TabStop = false;
            this.groupBoxF4.Text = "订货查询";
            // 
            // dgHoldingDetail
            // 
            this.dgHoldingDetail.AllowUserToAddRows = false;
            this.dgHoldingDetail.AllowUserToDeleteRows = false;
            this.dgHoldingDetail.AllowUserToResizeRows = false;
            this.dgHoldingDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgHoldingDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldingDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHoldingDetail.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHoldingDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHoldingDetail.Location = new System.Drawing.Point(6, 43);
            this.dgHoldingDetail.Name = "dgHoldingDetail";
            this.dgHoldingDetail.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldingDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgHoldingDetail.RowHeadersVisible = false;
            this.dgHoldingDetail.RowTemplate.Height = 20;
            this.dgHoldingDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgHoldingDetail.Size = new System.Drawing.Size(678, 199);
            this.dgHoldingDetail.TabIndex = 22;
            this.dgHoldingDetail.TabStop = false;
            this.dgHoldingDetail.Visible = false;
            this.dgHoldingDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHoldingDetail_CellClick);
            this.dgHoldingDetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHoldingDetail_CellFormatting);
            this.dgHoldingDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgHoldingDetail_ColumnHeaderMouseClick);
            this.dgHoldingDetail.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgHoldingDetail_DataBindingComplete);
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
            // groupBoxF4_1
            // 
            this.groupBoxF4_1.Controls.Add(this.radioHdCollect);
            this.groupBoxF4_1.Controls.Add(this.radioHdDetail);
            this.groupBoxF4_1.Location = new System.Drawing.Point(447, 12);
            this.groupBoxF4_1.Name = "groupBoxF4_1";
            this.groupBoxF4_1.Size = new System.Drawing.Size(154, 25);
            this.groupBoxF4_1.TabIndex = 27;
            // 
            // radioHdCollect
            // 
            this.radioHdCollect.AutoSize = true;
            this.radioHdCollect.Checked = true;
            this.radioHdCollect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioHdCollect.Location = new System.Drawing.Point(3, 4);
            this.radioHdCollect.Name = "radioHdCollect";
            this.radioHdCollect.Size = new System.Drawing.Size(71, 16);
            this.radioHdCollect.TabIndex = 25;
            this.radioHdCollect.TabStop = true;
            this.radioHdCollect.Text = "订货汇总";
            this.radioHdCollect.UseVisualStyleBackColor = true;
            this.radioHdCollect.CheckedChanged += new System.EventHandler(this.DtatViewIsVisible_SelectedIndexChanged);
            // 
            // radioHdDetail
            // 
            this.radioHdDetail.AutoSize = true;
            this.radioHdDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioHdDetail.Location = new System.Drawing.Point(80, 4);
            this.radioHdDetail.Name = "radioHdDetail";
            this.radioHdDetail.Size = new System.Drawing.Size(71, 16);
            this.radioHdDetail.TabIndex = 26;
            this.radioHdDetail.Text = "订货明细";
            this.radioHdDetail.UseVisualStyleBackColor = true;
            this.radioHdDetail.CheckedChanged += new System.EventHandler(this.DtatViewIsVisible_SelectedIndexChanged);
            // 
            // labelB_SF5
            // 
            this.labelB_SF5.AutoSize = true;
            this.labelB_SF5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelB_SF5.Location = new System.Drawing.Point(330, 19);
            this.labelB_SF5.Name = "labelB_SF5";
            this.labelB_SF5.Size = new System.Drawing.Size(35, 12);
            this.labelB_SF5.TabIndex = 24;
            this.labelB_SF5.Text = "买/卖";
            // 
            // comboB_SF5
            // 
            this.comboB_SF5.FormattingEnabled = true;
            this.comboB_SF5.Location = new System.Drawing.Point(371, 14);
            this.comboB_SF5.Name = "comboB_SF5";
            this.comboB_SF5.Size = new System.Drawing.Size(53, 20);
            this.comboB_SF5.TabIndex = 23;
            this.comboB_SF5.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF4_SelectedIndexChanged);
            // 
            // dgHoldingCollect
            // 
            this.dgHoldingCollect.AllowUserToAddRows = false;
            this.dgHoldingCollect.AllowUserToDeleteRows = false;
            this.dgHoldingCollect.AllowUserToResizeRows = false;
            this.dgHoldingCollect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgHoldingCollect.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldingCollect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgHoldingCollect.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHoldingCollect.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgHoldingCollect.Location = new System.Drawing.Point(4, 42);
            this.dgHoldingCollect.Name = "dgHoldingCollect";
            this.dgHoldingCollect.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldingCollect.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgHoldingCollect.RowHeadersVisible = false;
            this.dgHoldingCollect.RowTemplate.Height = 20;
            this.dgHoldingCollect.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgHoldingCollect.Size = new System.Drawing.Size(680, 200);
            this.dgHoldingCollect.TabIndex = 22;
            this.dgHoldingCollect.TabStop = false;
            this.dgHoldingCollect.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHoldingCollect_CellClick);
            this.dgHoldingCollect.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHoldingCollect_CellFormatting);
            this.dgHoldingCollect.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgHoldingCollect_ColumnHeaderMouseClick);
            this.dgHoldingCollect.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgHoldingCollect_DataBindingComplete);
            // 
            // comboTrancF4
            // 
            this.comboTrancF4.Location = new System.Drawing.Point(236, 15);
            this.comboTrancF4.Name = "comboTrancF4";
            this.comboTrancF4.Size = new System.Drawing.Size(88, 20);
            this.comboTrancF4.TabIndex = 20;
            this.comboTrancF4.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF4_SelectedIndexChanged);
            // 
            // comboCommodityF4
            // 
            this.comboCommodityF4.Location = new System.Drawing.Point(76, 15);
            this.comboCommodityF4.Name = "comboCommodityF4";
            this.comboCommodityF4.Size = new System.Drawing.Size(80, 20);
            this.comboCommodityF4.TabIndex = 19;
            this.comboCommodityF4.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF4_SelectedIndexChanged);
            // 
            // labelTrancF4
            // 
            this.labelTrancF4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTrancF4.Location = new System.Drawing.Point(164, 17);
            this.labelTrancF4.Name = "labelTrancF4";
            this.labelTrancF4.Size = new System.Drawing.Size(72, 16);
            this.labelTrancF4.TabIndex = 18;
            this.labelTrancF4.Text = "交易代码：";
            this.labelTrancF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCommodityF4
            // 
            this.labelCommodityF4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommodityF4.Location = new System.Drawing.Point(4, 17);
            this.labelCommodityF4.Name = "labelCommodityF4";
            this.labelCommodityF4.Size = new System.Drawing.Size(72, 16);
            this.labelCommodityF4.TabIndex = 17;
            this.labelCommodityF4.Text = "商品代码：";
            this.labelCommodityF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSelF4
            // 
            this.buttonSelF4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF4.Location = new System.Drawing.Point(604, 16);
            this.buttonSelF4.Name = "buttonSelF4";
            this.buttonSelF4.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF4.TabIndex = 14;
            this.buttonSelF4.Text = "刷新";
            this.buttonSelF4.UseVisualStyleBackColor = true;
            this.buttonSelF4.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // MainFormPageF5
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxF4);
            this.Name = "MainFormPageF5";
            this.Size = new System.Drawing.Size(686, 252);
            this.Load += new System.EventHandler(this.MainFormPageF5_Load);
            this.groupBoxF4.ResumeLayout(false);
            this.groupBoxF4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingDetail)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.groupBoxF4_1.ResumeLayout(false);
            this.groupBoxF4_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingCollect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private string All = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
        private TradeClientAppBLL.HoldingService holdingServiceBll = new HoldingService();



        private delegate void DateSetCallback(DataSet DataSet);
        private delegate void RFNewPriceLPCallback(Hashtable htCommodityData);
        private string DataSelecting = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
        private string DataSelected = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        private string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");

        public MainFormPageF5(Form mf)
        {
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            InitializeComponent();
            dgHoldingDetailFill = new DateSetCallback(DgHoldDetailFill);
            dgHoldingFill = new DateSetCallback(DgHoldingFill);
            holdingServiceBll.CompleteQueryHolding += new HoldingService.OverHoldingEventHander(holdingServiceBll_CompleteQueryHolding);
            holdingServiceBll.CompleteQueryHoldingDetail += new HoldingService.OverHoldingDetailEventHander(holdingServiceBll_CompleteQueryHoldingDetail);
        }

        private void holdingServiceBll_CompleteQueryHoldingDetail(object sender, EventArgs e)
        {
            mainform.HandleCreated();
            this.Invoke(dgHoldingDetailFill, new object[] { holdingServiceBll.holdingDetailDataSet });
        }

        private void holdingServiceBll_CompleteQueryHolding(object sender, EventArgs e)
        {
            mainform.HandleCreated();
            this.Invoke(dgHoldingFill, new object[] { holdingServiceBll.holdingDataSet });
        }

        #region 显示持仓信息。 dgHoldingCollect-持仓汇总数据 dgHoldingDetail-持仓明细数据

        /// <summary>
        /// 显示持仓明细。
        /// </summary>
        public void DgHoldDetailFill(DataSet ds)
        {
            holdingServiceBll.DgHoldDetailFill(ds, dgHoldingDetail, comboCommodityF4.Text, comboTrancF4.Text, comboB_SF5.SelectedIndex);
        }

        /// <summary>
        /// 显示持仓信息。 (1)在结算更新后;(2)当窗体激活且持订时。
        /// </summary>
        public void DgHoldingFill(DataSet ds)
        {
            holdingServiceBll.DgHoldingFill(ds, dgHoldingCollect, comboCommodityF4.Text, comboTrancF4.Text, comboB_SF5.SelectedIndex);
        }


        #endregion

        #region 查询持仓
        /// <summary>
        /// 执行查询持仓汇总。
        /// </summary>
        public void QueryHoldingInfoLoad()
        {
            holdingServiceBll.IsFTime = true;
            labelB_SF5.Visible = false;
            comboB_SF5.Visible = false;
            holdingServiceBll.QueryHoldingInfoLoad();
        }

        /// <summary>
        /// 刷新持仓F5页面。
        /// </summary>
        public void RefreshTabF5()
        {
            holdingServiceBll.RefreshTabF5();
        }

        /// <summary>
        /// 查询持仓明细数据
        /// </summary>
        public void QueryHoldingDetailInfoLoad()
        {
            string AllF3 = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
            string RadioB = Global.M_ResourceManager.GetString("TradeStr_RadioB");
            string RadioS = Global.M_ResourceManager.GetString("TradeStr_RadioS");
            comboB_SF5.Items.Clear();
            comboB_SF5.Items.Add(AllF3);
            comboB_SF5.Items.Add(RadioB);
            comboB_SF5.Items.Add(RadioS);
            comboB_SF5.SelectedIndex = 0;
            labelB_SF5.Visible = false;
            comboB_SF5.Visible = false;
            holdingServiceBll.QueryHoldingDetailInfoLoad();
        }

        #endregion
        #region 过滤数据
        /// <summary>
        /// 过滤持仓汇总
        /// </summary>
        private void QueryF4()
        {
            string strWhere = " 1=1 ";
            string strCommodityID = " and CommodityID <> '" + Total + "' ";

            if (comboCommodityF4.SelectedIndex != 0)
                strCommodityID = " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            strWhere = strWhere + strCommodityID;

            if (comboTrancF4.SelectedIndex != 0)
                strWhere = strWhere + " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";

            DataView dv = (DataView)(dgHoldingCollect.DataSource);
            if (dv == null)
                return;
            dv.RowFilter = strWhere;
            holdingServiceBll.DataViewAddHoldingSum(dv, dgHoldingCollect);
        }
        /// <summary>
        /// 过滤持仓明细
        /// </summary>
        private void QueryDetailF4()
        {
            string strWhere = " 1=1  and CommodityID <> '" + Total + "' ";
            if (comboCommodityF4.SelectedIndex != 0)
                strWhere = strWhere + " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            if (comboTrancF4.SelectedIndex != 0)
                strWhere = strWhere + " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";
            if (comboB_SF5.SelectedIndex == 1)
                strWhere = strWhere + " and B_S='" + Global.BuySellStrArr[1] + "' ";
            else if (comboB_SF5.SelectedIndex == 2)
                strWhere = strWhere + " and B_S='" + Global.BuySellStrArr[2] + "' ";
            DataView dv = (DataView)(dgHoldingDetail.DataSource);
            if (dv != null)
            {
                dv.RowFilter = strWhere;
                holdingServiceBll.DataViewAddDetailHoldingSum(dv, dgHoldingDetail);
            }
        }
        #endregion
        #region 下拉框改变事件

        /// <summary>
        /// 商品组合框改变事件：商品下拉表，交易代码下拉表
        /// </summary>
        private void comboCommodityF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainform.LoadFlag || mainform.QueryHoldingInfoFlag)
            { return; }
            if (radioHdCollect.Checked)
            {
                this.QueryF4();
            }
            else if (radioHdDetail.Checked)
            {
                this.QueryDetailF4();
            }
        }

        /// <summary>
        /// 视图改变事件
        /// </summary>
        private void DtatViewIsVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mainform.LoadFlag && !mainform.QueryHoldingInfoFlag)
            {
                if (radioHdCollect.Checked)
                {
                    comboCommodityF4.SelectedIndex = 0;
                    this.QueryF4();
                    dgHoldingCollect.Visible = true;
                    dgHoldingDetail.Visible = false;
                    labelB_SF5.Visible = false;
                    comboB_SF5.Visible = false;
                }
                else if (radioHdDetail.Checked)
                {
                    if (holdingServiceBll.IsFTime)
                    {//第一次显示持仓明细需查询数据
                        this.QueryHoldingDetailInfoLoad();
                        holdingServiceBll.IsFTime = false;
                    }
                    else
                    {
                        labelB_SF5.Visible = true;
                        comboB_SF5.Visible = true;
                        this.QueryDetailF4();
                    }
                    dgHoldingCollect.Visible = false;
                    dgHoldingDetail.Visible = true;
                }
            }
            if (radioHdCollect.Checked)
                refleshNewPriceLP();
        }


        #endregion
        public void refleshNewPriceLP()
        {
            #region


            if (RefleshNewPriceFlag == true)
                return;
            DataView dataview = (DataView)dgHoldingCollect.DataSource;
            if (dataview == null)
                return;
            int j = dataview.Count;
            if (j > 1)
                j = dataview.Count - 1;
            try
            {
                Hashtable htCommodityData = new Hashtable();
                for (int i = 0; i < j; i++)
                {
                    NewPriceLPData data = new NewPriceLPData();
                    data.MarketId = mainform.marketID;
                    data.CommodityID = dataview[i].Row["CommodityID"].ToString();
                    data.SellAvg = double.Parse(dataview[i].Row["SellAvg"].ToString());
                    data.SellHolding = double.Parse(dataview[i].Row["SellHolding"].ToString());
                    data.BuyAvg = double.Parse(dataview[i].Row["BuyAvg"].ToString());
                    data.BuyHolding = double.Parse(dataview[i].Row["BuyHolding"].ToString());
                    htCommodityData.Add(dataview[i].Row["CommodityID"].ToString(), data);
                }
                RefleshNewPriceFlag = true;
                WaitCallback newPriceLP=new WaitCallback(QueryAllCommData);
                System.Threading.ThreadPool.QueueUserWorkItem(newPriceLP,htCommodityData);
            }
            catch (Exception exp)
            {
                WriteLog.WriteMsg("刷新最新价盈亏 赋值持仓等信息出错！" + exp.Message + exp.StackTrace);
                return;
            }


            #endregion

        }

        private void QueryAllCommData(object oData)
        {
            try
            {
                Hashtable htCommodityData = (Hashtable)oData;
                foreach (DictionaryEntry dic in htCommodityData)
                {
                    CommodityInfo commdityInfo = mainform.GetCommodityInfo(dic.Key.ToString());
                    CommData comData = mainform.dataProcess.QueryGNCommodityInfo(mainform.marketID, dic.Key.ToString());
                    NewPriceLPData data = (NewPriceLPData)dic.Value;
                    data.Last = comData.Last;
                    data.CtrtSize = commdityInfo.CtrtSize;
                    data.Avg = comData.Avg;
                    double newPrice = comData.Last == 0 ? comData.Avg : comData.Last;
                    data.NewPriceLP = data.CtrtSize * ((data.SellAvg - newPrice) * data.SellHolding - (data.BuyAvg - newPrice) * data.BuyHolding);
                }
                RFNewPriceLPCallback lpCallback = new RFNewPriceLPCallback(UpdateNewPriceLP);
                this.Invoke(lpCallback, new object[] { htCommodityData });
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg("查询商品信息用于计算最新价盈亏出异常！" + e.Message + e.StackTrace);
            }
            finally
            {
                RefleshNewPriceFlag = false;
            }
        }

        private void UpdateNewPriceLP(Hashtable htCommodityData)
        {
            DataView dataview = (DataView)dgHoldingCollect.DataSource;
            if (dataview == null)
                return;
            int j = dataview.Count;
            if (j > 1)
                j = dataview.Count - 1;

            for (int i = 0; i < j; i++)
            {
                if (htCommodityData.ContainsKey(dataview[i].Row["CommodityID"].ToString()))
                {
                    NewPriceLPData newPriceData = (NewPriceLPData)htCommodityData[dataview[i].Row["CommodityID"].ToString()];
                    dataview[i].Row["NewPriceLP"] = newPriceData.NewPriceLP;
                }
            }

            for (int k = 0; k < dgHoldingCollect.Rows.Count; k++)
            {
                if (dgHoldingCollect.Rows[k].Cells["NewPriceLP"].Value.ToString().Contains("-"))//最新价盈亏
                    dgHoldingCollect.Rows[k].Cells["NewPriceLP"].Style.ForeColor = Color.Red;
                else
                    dgHoldingCollect.Rows[k].Cells["NewPriceLP"].Style.ForeColor = Color.Green;

            }
        }


        /// <summary>
        /// 刷新参考数据
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainform.ToolStripMenuItem_Click(mainform, e);
        }

        private void MainFormPageF5_Load(object sender, EventArgs e)
        {
            groupBoxF4.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF4");
            labelCommodityF4.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF4.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            buttonSelF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF4");
            buttonSelF4.TextAlign = ContentAlignment.TopCenter;
            labelB_SF5.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            radioHdCollect.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdCollect");
            radioHdDetail.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdDetail");
            buttonSelF4.TextAlign = ContentAlignment.TopCenter;
            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
        }
        private void dgHoldingCollect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessage1");
                    mainform.FillInfoText(info, Global.RightColor,mainform.displayInfo);
                }
                else if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessage2");
                    mainform.FillInfoText(info, Global.RightColor,mainform.displayInfo);
                }

                if (Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"], false))
                    if (e.RowIndex > -1 && e.RowIndex < dgHoldingCollect.RowCount - 1)
                        mainform.displayMinLine(dgHoldingCollect["Market", e.RowIndex].Value.ToString().Trim(),
                                            dgHoldingCollect[0, e.RowIndex].Value.ToString().Trim());
            }
        }

        private void dgHoldingCollect_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2 | e.ColumnIndex == 3)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessageMaxBuy");
                DataGridViewCell dgvc = dgHoldingCollect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dgvc.ToolTipText = info;
            }
            else if (e.ColumnIndex == 4 | e.ColumnIndex == 5)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessageMinSale");
                DataGridViewCell dgvc = dgHoldingCollect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dgvc.ToolTipText = info;
            }           
        }

        private void dgHoldingDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 3 | e.ColumnIndex == 4)
            {
                string RadioB = Global.M_ResourceManager.GetString("TradeStr_RadioB");
                string RadioS = Global.M_ResourceManager.GetString("TradeStr_RadioS");
                DataGridViewCell dgvc = dgHoldingDetail.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == RadioB)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessageMaxBuy");
                    dgvc.ToolTipText = info;
                }
                else if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == RadioS)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessageMinSale");
                    dgvc.ToolTipText = info;
                }                
            }
        }

        private void dgHoldingDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                if (e.ColumnIndex == dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].ColumnIndex || e.ColumnIndex == dgHoldingDetail.Rows[e.RowIndex].Cells["Price"].ColumnIndex)
                {
                    string RadioB = Global.M_ResourceManager.GetString("TradeStr_RadioB");
                    string RadioS = Global.M_ResourceManager.GetString("TradeStr_RadioS");
                    if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == RadioB)
                    {
                        string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessage1");
                        mainform.FillInfoText(info, Global.RightColor, mainform.displayInfo);
                    }
                    else if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == RadioS)
                    {
                        string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF5_DoubleClickInfoMessage2");
                        mainform.FillInfoText(info, Global.RightColor, mainform.displayInfo);
                    }
                }
        }

        private void dgHoldingCollect_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            holdingServiceBll.HjF5(dgHoldingCollect);
        }

        private void dgHoldingDetail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            holdingServiceBll.HjF5(dgHoldingDetail);
            Global.BSAlign(dgHoldingDetail);
        }
        private void dgHoldingCollect_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            holdingServiceBll.columnHeaderClickSort(dgHoldingCollect, e);
            holdingServiceBll.HjF5(dgHoldingCollect);
        }
        private void dgHoldingDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            holdingServiceBll.columnHeaderClickSort(dgHoldingDetail, e);
            if (holdingServiceBll.DgHoldingSortFld != dgHoldingDetail.Columns[e.ColumnIndex].Name.ToString())
            {
                holdingServiceBll.DgHoldingSortFld = dgHoldingDetail.Columns[e.ColumnIndex].Name.ToString();
            }
        }
    }
}
