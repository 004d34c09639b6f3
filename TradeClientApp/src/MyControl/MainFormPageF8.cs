/*
 * Shows the locally stored pre-placed orders held in the static XmlPreDelegate store in a grid,
 * and lets the user filter them, delete them or send them as real orders. PreDelegateLoad fills
 * the filter combos, then reloads the store on a pool thread and marshals back through Invoke to
 * bind the grid. Every binding path passes the table through DataViewAddQueryF8Sum, which replaces
 * the pink read-only sum row marked by the Total text. Sending collects the checked rows into
 * OrderRequestVO objects and submits them on a pool thread. The results come back on the UI
 * thread, where only the accepted rows are removed from the store, keyed by the idColumns array
 * shared between the two steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;
using ToolsLibrary.util;
using System.Threading;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 预埋选项卡
    /// </summary>
    public class MainFormPageF8 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox groupBoxF7;
        internal System.Windows.Forms.DataGridView dgPreDelegate;
        private System.Windows.Forms.Button buttonDel;
        public System.Windows.Forms.Button buttonOrder6;
        private System.Windows.Forms.Button selAll;
        private System.Windows.Forms.Button buttonSel;
        internal System.Windows.Forms.ComboBox comTranc;
        private System.Windows.Forms.ComboBox comCommodity;
        internal System.Windows.Forms.Label labelTrancF6;
        private System.Windows.Forms.Label labelCommodityF6;
        private DataGridViewCheckBoxColumn SelectFlag;
        private ContextMenuStrip MenuRefresh;
        private ToolStripMenuItem ToolStripMenuItem;
        /// <summary>
        /// Column setup for the grid: m_htItemInfo maps a column name to its caption, width, format
        /// and sort flag, and m_strItems lists the columns to show.
        /// </summary>
        PreOrderItemInfo preOrderItemInfo = new PreOrderItemInfo();
        private string AllCheck = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllCheck");
        private string AllNotCheck = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllNotCheck");
        /// <summary>
        /// Marks the sum row: any row whose TransactionsCode equals this text is treated as the
        /// total row rather than an order.
        /// </summary>
        private string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        /// <summary>
        /// Stays null when the form passed to the constructor does not implement IMainformBase, and
        /// most handlers here call members on it.
        /// </summary>
        private IMainformBase mainform;
        /// <summary>
        /// Static, so every instance of this control reads and writes the same store and the same
        /// loaded data set.
        /// </summary>
        public static XmlDataSet XmlPreDelegate;
        public static DataSet dsPreDelegate;
        /// <summary>
        /// Keeps the host form only through IMainformBase, because the handlers need its data
        /// process, flags and message area.
        /// </summary>
        public MainFormPageF8(System.Windows.Forms.Form mf)
        {
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.groupBoxF7 = new System.Windows.Forms.GroupBox();
            this.dgPreDelegate = new System.Windows.Forms.DataGridView();
            this.SelectFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonOrder6 = new System.Windows.Forms.Button();
            this.selAll = new System.Windows.Forms.Button();
            this.buttonSel = new System.Windows.Forms.Button();
            this.comTranc = new System.Windows.Forms.ComboBox();
            this.comCommodity = new System.Windows.Forms.ComboBox();
            this.labelTrancF6 = new System.Windows.Forms.Label();
            this.labelCommodityF6 = new System.Windows.Forms.Label();
            this.groupBoxF7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxF7
            // 
            this.groupBoxF7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxF7.Controls.Add(this.dgPreDelegate);
            this.groupBoxF7.Controls.Add(this.buttonDel);
            this.groupBoxF7.Controls.Add(this.buttonOrder6);
            this.groupBoxF7.Controls.Add(this.selAll);
            this.groupBoxF7.Controls.Add(this.buttonSel);
            this.groupBoxF7.Controls.Add(this.comTranc);
            this.groupBoxF7.Controls.Add(this.comCommodity);
            this.groupBoxF7.Controls.Add(this.labelTrancF6);
            this.groupBoxF7.Controls.Add(this.labelCommodityF6);
            this.groupBoxF7.Location = new System.Drawing.Point(7, 2);
            this.groupBoxF7.Name = "groupBoxF7";
            this.groupBoxF7.Size = new System.Drawing.Size(682, 246);
            this.groupBoxF7.TabIndex = 21;
            this.groupBoxF7.TabStop = false;
            this.groupBoxF7.Text = "预埋查询";
            // 
            // dgPreDelegate
            // 
            this.dgPreDelegate.AllowUserToAddRows = false;
            this.dgPreDelegate.AllowUserToDeleteRows = false;
            this.dgPreDelegate.AllowUserToResizeRows = false;
            this.dgPreDelegate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPreDelegate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPreDelegate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPreDelegate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlag});
            this.dgPreDelegate.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPreDelegate.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgPreDelegate.Location = new System.Drawing.Point(4, 41);
            this.dgPreDelegate.Name = "dgPreDelegate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPreDelegate.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgPreDelegate.RowHeadersVisible = false;
            this.dgPreDelegate.RowTemplate.Height = 18;
            this.dgPreDelegate.Size = new System.Drawing.Size(674, 200);
            this.dgPreDelegate.TabIndex = 9;
            this.dgPreDelegate.TabStop = false;
            this.dgPreDelegate.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgPreDelegate_DataBindingComplete);
            this.dgPreDelegate.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPreDelegate_ColumnHeaderMouseClick);
            // 
            // SelectFlag
            // 
            this.SelectFlag.HeaderText = "";
            this.SelectFlag.Name = "SelectFlag";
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
            // buttonDel
            // 
            this.buttonDel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonDel.Location = new System.Drawing.Point(539, 16);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(53, 20);
            this.buttonDel.TabIndex = 8;
            this.buttonDel.Text = "删除";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonOrder6
            // 
            this.buttonOrder6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOrder6.Location = new System.Drawing.Point(477, 16);
            this.buttonOrder6.Name = "buttonOrder6";
            this.buttonOrder6.Size = new System.Drawing.Size(53, 20);
            this.buttonOrder6.TabIndex = 7;
            this.buttonOrder6.Text = "委托";
            this.buttonOrder6.Click += new System.EventHandler(this.buttonOrder6_Click);
            // 
            // selAll
            // 
            this.selAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.selAll.Location = new System.Drawing.Point(418, 16);
            this.selAll.Name = "selAll";
            this.selAll.Size = new System.Drawing.Size(53, 20);
            this.selAll.TabIndex = 6;
            this.selAll.Text = "全选";
            this.selAll.Click += new System.EventHandler(this.selAll_Click);
            // 
            // buttonSel
            // 
            this.buttonSel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSel.Location = new System.Drawing.Point(356, 16);
            this.buttonSel.Name = "buttonSel";
            this.buttonSel.Size = new System.Drawing.Size(53, 20);
            this.buttonSel.TabIndex = 5;
            this.buttonSel.Text = "查询";
            this.buttonSel.Click += new System.EventHandler(this.buttonSel_Click);
            // 
            // comTranc
            // 
            this.comTranc.Location = new System.Drawing.Point(236, 15);
            this.comTranc.Name = "comTranc";
            this.comTranc.Size = new System.Drawing.Size(88, 20);
            this.comTranc.TabIndex = 4;
            this.comTranc.SelectedIndexChanged += new System.EventHandler(this.comTranc_SelectedIndexChanged);
            // 
            // comCommodity
            // 
            this.comCommodity.Location = new System.Drawing.Point(76, 15);
            this.comCommodity.Name = "comCommodity";
            this.comCommodity.Size = new System.Drawing.Size(80, 20);
            this.comCommodity.TabIndex = 3;
            this.comCommodity.SelectedIndexChanged += new System.EventHandler(this.comCommodity_SelectedIndexChanged);
            // 
            // labelTrancF6
            // 
            this.labelTrancF6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTrancF6.Location = new System.Drawing.Point(164, 17);
            this.labelTrancF6.Name = "labelTrancF6";
            this.labelTrancF6.Size = new System.Drawing.Size(72, 18);
            this.labelTrancF6.TabIndex = 2;
            this.labelTrancF6.Text = "交易代码：";
            this.labelTrancF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCommodityF6
            // 
            this.labelCommodityF6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommodityF6.Location = new System.Drawing.Point(4, 17);
            this.labelCommodityF6.Name = "labelCommodityF6";
            this.labelCommodityF6.Size = new System.Drawing.Size(72, 16);
            this.labelCommodityF6.TabIndex = 1;
            this.labelCommodityF6.Text = "商品代码：";
            this.labelCommodityF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainFormPageF8
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxF7);
            this.Name = "MainFormPageF8";
            this.Size = new System.Drawing.Size(696, 251);
            this.Load += new System.EventHandler(this.MainFormPageF8_Load);
            this.groupBoxF7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 预埋业务初始化方法
        /// </summary>
        internal void PreDelegateLoad()
        {
            // Errors raised while filling the combos or queuing the reload are only logged, so the
            // grid keeps its earlier contents.
            try
            {
                // Reads the rows already held in dsPreDelegate, so that field must be set before
                // the first call. The reload queued next does not refill these lists.
                comboLoad();
                WaitCallback wcb = PreDelegate;
                // The store is read off the UI thread, and the grid is bound later through Invoke
                // in PreDelegate.
                ThreadPool.QueueUserWorkItem(wcb, null);
            }
            catch (Exception exception)
            {
                WriteLog.WriteMsg(exception.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It replaces the shared dsPreDelegate with a fresh read of
        /// the store, calls mainform.HandleCreated, then blocks in Invoke until dgPreDelegateLoad
        /// has bound the grid on the UI thread.
        /// </summary>
        public void PreDelegate(object obj)
        {
            dsPreDelegate = XmlPreDelegate.GetDataSetByXml();
            PreDeletageCallback call = new PreDeletageCallback(dgPreDelegateLoad);
            mainform.HandleCreated();
            Invoke(call);
        }

        /// <summary>
        /// Parameterless callback type used to marshal dgPreDelegateLoad onto the UI thread.
        /// </summary>
        private delegate void PreDeletageCallback();

        /// <summary>
        /// Binds the grid on the UI thread and then applies the per-column captions, widths,
        /// formats and visibility from preOrderItemInfo.
        /// </summary>
        private void dgPreDelegateLoad()
        {
            DataTable tb;
            // With more than one market, the rows are read again filtered by the host's current
            // market, in ID order. With one market, the shared dsPreDelegate table itself is
            // bound, so the sum row is added into that table.
            if (Global.MarketHT.Count > 1)
            {
                string strCondition = string.Empty;
                // 市场类型
                if (mainform.queryMarketID != null && mainform.queryMarketID.Length > 0)
                {
                    // Single quotes are doubled so a market id containing a quote cannot break the
                    // filter expression.
                    strCondition += " MarKet= '" + mainform.queryMarketID.Replace("'", "''") + "'";
                }
                tb = XmlPreDelegate.GetDataViewByXml(strCondition, " ID asc").ToTable();
            }
            else
            {
                tb = dsPreDelegate.Tables[0];
            }
            DataViewAddQueryF8Sum(tb.DefaultView);
            dgPreDelegate.DataSource = tb;
            // Columns without an entry in m_htItemInfo keep the defaults they were created with.
            for (int i = 0; i < dgPreDelegate.Columns.Count; i++)
            {
                ColItemInfo item = (ColItemInfo)preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[i].Name];
                if (item != null)
                {
                    dgPreDelegate.Columns[i].HeaderText = item.name;
                    dgPreDelegate.Columns[i].MinimumWidth = item.width;
                    // In Fill mode FillWeight sets each column's share of the spare width. Using
                    // the width for both values keeps the configured width as the smallest size.
                    dgPreDelegate.Columns[i].FillWeight = item.width;
                    dgPreDelegate.Columns[i].DefaultCellStyle.Format = item.format;
                    dgPreDelegate.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                    if (item.sortID == 1)
                    {
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    if (!preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[i].Name))
                    {
                        dgPreDelegate.Columns[i].Visible = false;
                    }
                    // Only the first column, the SelectFlag check box, stays editable, so the user
                    // can tick rows but not change order data.
                    if (i == 0)
                    {
                        dgPreDelegate.Columns[i].ReadOnly = false;
                    }
                    else
                    {
                        dgPreDelegate.Columns[i].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// 查询条件初始化
        /// </summary>
        private void comboLoad()
        {
            // Index 0 of both combos is always the resource text meaning "all", and QueryF8 treats
            // index 0 as no filter.
            string all = Global.M_ResourceManager.GetString("TradeStr_RadioAllF2");
            comCommodity.Items.Clear();
            comTranc.Items.Clear();
            comCommodity.Items.Add(all);
            comTranc.Items.Add(all);
            comCommodity.SelectedIndex = 0;
            comTranc.SelectedIndex = 0;
            bool flagFirCommodity;
            bool flagFirorder;
            // Adds each distinct code once. For example, rows with commodity codes A, A and B give
            // the list all, A, B.
            foreach (DataRow myrow in dsPreDelegate.Tables[0].Rows)
            {
                flagFirCommodity = true;
                flagFirorder = true;
                for (int i = 0; i < comCommodity.Items.Count; i++)
                {
                    // With several markets and a market chosen on the host, rows from other
                    // markets add no commodity code. Transaction codes are collected from every
                    // row.
                    if (Global.MarketHT.Count > 1 && mainform.queryMarketID != null && mainform.queryMarketID.Length > 0 && !myrow["MarKet"].ToString().Equals(mainform.queryMarketID))
                    {
                        flagFirCommodity = false;
                        break;
                    }
                    if (myrow["commodityCode"].ToString().Equals(comCommodity.Items[i].ToString()))
                    {
                        flagFirCommodity = false;
                    }
                }
                for (int i = 0; i < comTranc.Items.Count; i++)
                {
                    if (myrow["TransactionsCode"].ToString().Equals(comTranc.Items[i].ToString()))
                    {
                        flagFirorder = false;
                    }
                }
                if (flagFirCommodity)
                {
                    comCommodity.Items.Add(myrow["commodityCode"].ToString());
                }
                if (flagFirorder)
                {
                    comTranc.Items.Add(myrow["TransactionsCode"].ToString());
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selAll_Click(object sender, System.EventArgs e)
        {
            // The button caption holds the toggle state. When checking, the sum row is skipped;
            // when clearing, every row is cleared.
            if (selAll.Text.Equals(AllCheck))
            {
                for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
                {
                    if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString() == Total)
                    {
                        continue;
                    }
                    dgPreDelegate.Rows[i].Cells[0].Value = true;
                }
                selAll.Text = AllNotCheck;
            }
            else
            {
                for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
                {
                    dgPreDelegate.Rows[i].Cells[0].Value = false;
                }
                selAll.Text = AllCheck;
            }
        }

        /// <summary>
        /// Changing the commodity re-runs the query. A change of transaction code is applied only
        /// by the query button or the next commodity change.
        /// </summary>
        private void comCommodity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            QueryF8();
        }

        private void comTranc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void buttonSel_Click(object sender, System.EventArgs e)
        {
            QueryF8();
        }

        /// <summary>
        /// Builds a row filter starting with "1=1", so each condition can be appended with "and".
        /// For example, commodity A with transaction code T gives " 1=1  and TransactionsCode= 'T'
        /// and  commodityCode = 'A'".
        /// </summary>
        private void QueryF8()
        {
            string sf = @" 1=1 ";
            // 市场类型
            if (Global.MarketHT.Count > 1 && mainform.queryMarketID != null && mainform.queryMarketID.Length > 0)
            {
                sf += " and MarKet= '" + mainform.queryMarketID.Replace("'", "''") + "'";
            }
            if (comTranc.SelectedIndex != 0)
            {
                sf = sf + " and TransactionsCode= '" + comTranc.Text.Replace("'", "''") + "'";
            }
            if (comCommodity.SelectedIndex != 0)
            {
                sf = sf + " and  commodityCode = '" + comCommodity.Text.Replace("'", "''") + "'";
            }
            DataTable tb = XmlPreDelegate.GetDataViewByXml(sf, " ID asc").ToTable();
            DataViewAddQueryF8Sum(tb.DefaultView);
            dgPreDelegate.DataSource = tb;
            // The grid is rebound here, so the toggle is reset and the next click checks every
            // row.
            selAll.Text = AllCheck;
        }

        /// <summary>
        /// 删除按钮请求处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDel_Click(object sender, System.EventArgs e)
        {
            MessageForm MyMessageBoxForm;
            string ret = "true";
            string msg = string.Empty;
            string delID = string.Empty;
            // Column 1 holds the stored id. The ids of checked rows are joined with "_", so rows
            // with ids 3 and 7 give "7_3_" when read bottom-up.
            for (int i = (dgPreDelegate.Rows.Count - 1); i >= 0; i--)
            {
                if ((dgPreDelegate["SelectFlag", i].Value != null) && ((bool)dgPreDelegate["SelectFlag", i].Value))
                {
                    delID = delID + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            // An empty id string means nothing was ticked, and the user is told to pick at least
            // one record.
            if (!delID.Equals(""))
            {
                string msgTitle = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DeleteOrderInfoTitle");
                string deleteStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DeleteOrderInfoContent");
                MyMessageBoxForm = new MessageForm(msgTitle, deleteStr, 0);
                MyMessageBoxForm.Owner = this.ParentForm;
                MyMessageBoxForm.ShowDialog();
                MyMessageBoxForm.Dispose();
                // If the user cancels, msg stays empty and no result box is shown.
                if (MyMessageBoxForm.isOK)
                {
                    // Drops the trailing "_" so that Split yields no empty id; "7_3_" becomes the
                    // ids "7" and "3".
                    delID = delID.Remove(delID.Length - 1);

                    string[] arrayDelID = delID.Split(new char[] { '_' });
                    // The store reports success as the string "true". Either way the page is
                    // reloaded afterwards so the grid matches the store.
                    ret = XmlPreDelegate.DeleteXmlRows("id", arrayDelID);
                    if (ret.Equals("true"))
                    {
                        string tmpStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DeleteSuccess");
                        msg = tmpStr;
                    }
                    else
                    {
                        string tmpStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DeleteFail");
                        msg = tmpStr;
                    }
                    PreDelegateLoad();
                }
            }
            else
            {
                string tmpStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_MustSelectOneRecord");
                msg = tmpStr;
            }

            /*删除记录提示窗口*/
            if (!msg.Equals(""))
            {
                // One result box is shown for the delete outcome or for the "must select one
                // record" notice.
                string msgTitle = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DeleteOrderResult");
                MyMessageBoxForm = new MessageForm(msgTitle, msg, 1);
                MyMessageBoxForm.Owner = this.ParentForm;
                MyMessageBoxForm.ShowDialog();
                MyMessageBoxForm.Dispose();
            }
        }

        /// <summary>
        /// 委托按钮请求处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOrder6_Click(object sender, System.EventArgs e)
        {
            // Rows are read top-down, and each checked row's order and id are appended in the same
            // order, so position i in alOrder matches position i in idColumns.
            MessageForm MyMessageBoxForm;
            ArrayList alOrder = new ArrayList();
            string delID = string.Empty;
            // Text from the B_S and O_L cells is mapped to codes through Global's string arrays,
            // and numeric cells are parsed through Tools.
            for (int i = 0; i <= (dgPreDelegate.Rows.Count - 1); i++)
            {
                if ((dgPreDelegate["SelectFlag", i].Value != null) && ((bool)dgPreDelegate["SelectFlag", i].Value))
                {
                    OrderRequestVO orderVO = new OrderRequestVO();
                    orderVO.UserID = Global.UserID;
                    orderVO.CustomerID = dgPreDelegate["TransactionsCode", i].Value.ToString();
                    orderVO.BuySell = Global.StrToShort(Global.BuySellStrArr, dgPreDelegate["B_S", i].Value.ToString());
                    orderVO.MarketID = dgPreDelegate["MarKet", i].Value.ToString();
                    orderVO.CommodityID = dgPreDelegate["commodityCode", i].Value.ToString();
                    orderVO.Price = Tools.StrToDouble(dgPreDelegate["price", i].Value.ToString());
                    orderVO.Quantity = Tools.StrToLong(dgPreDelegate["qty", i].Value.ToString());
                    orderVO.SettleBasis = Global.StrToShort(Global.SettleBasisStrArr, dgPreDelegate["O_L", i].Value.ToString());
                    orderVO.LPrice = Tools.StrToDouble(dgPreDelegate["LPrice", i].Value.ToString());
                    orderVO.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", i].Value.ToString());
                    orderVO.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", i].Value.ToString());
                    orderVO.BillType = 0;
                    alOrder.Add(orderVO);
                    delID = delID + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            if (!delID.Equals(""))
            {
                string msgTitle = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_EntrustOperationTitle");
                string deleteStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_EntrustOperationContent");
                MyMessageBoxForm = new MessageForm(msgTitle, deleteStr, 0);
                MyMessageBoxForm.Owner = this.ParentForm;
                MyMessageBoxForm.ShowDialog();
                MyMessageBoxForm.Dispose();
                if (MyMessageBoxForm.isOK)
                {
                    string tips = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmiting");
                    mainform.EnableControls(false, tips);
                    buttonOrder6.Enabled = false;
                    delID = delID.Remove(delID.Length - 1);
                    // Kept in a field so that OrderMessage6 can name and remove the stored rows
                    // that match each response by position.
                    this.idColumns = delID.Split(new char[] { '_' });
                    WaitCallback wcb = Order6;
                    // Host controls and this button stay disabled until OrderMessage6 runs on the
                    // UI thread and enables them again.
                    ThreadPool.QueueUserWorkItem(wcb, alOrder);
                }
            }
            else
            {
                string tmpStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_MustSelectOneRecord");
                string title = Global.M_ResourceManager.GetString("TradeStr_GroupBoxOrder");
                MyMessageBoxForm = new MessageForm(title, tmpStr, 1);
                MyMessageBoxForm.Owner = this.ParentForm;
                MyMessageBoxForm.ShowDialog();
                MyMessageBoxForm.Dispose();
            }
        }

        private string[] idColumns;
        /// <summary>
        /// Runs on a thread-pool thread and submits the orders one at a time through
        /// mainform.dataProcess.Order. It keeps response i for order i, then hands the whole array
        /// to the UI thread.
        /// </summary>
        private void Order6(object _orderArr)
        {
            ArrayList orderArr = _orderArr as ArrayList;
            ResponseVO[] responseVOArr = new ResponseVO[orderArr.Count];
            for (int i = 0; i < orderArr.Count; i++)
            {
                OrderRequestVO orderVO = orderArr[i] as OrderRequestVO;
                responseVOArr[i] = mainform.dataProcess.Order(orderVO);
            }
            if (orderArr.Count > 0)
            {
                ResponseVOArrCallback callback = OrderMessage6;
                mainform.HandleCreated();
                // The array is wrapped in an object[] so that Invoke passes it as the single
                // argument instead of spreading it into separate arguments.
                Invoke(callback, new object[] { responseVOArr });
            }
        }

        /// <summary>
        /// Callback type used to deliver the response array to OrderMessage6 on the UI thread.
        /// </summary>
        private delegate void ResponseVOArrCallback(ResponseVO[] responseVOArr);
        /// <summary>
        /// Sorts the responses: a nonzero RetCode is a rejected order, and any other value is an
        /// accepted order.
        /// </summary>
        private void OrderMessage6(ResponseVO[] responseVOArr)
        {
            bool allSuccess = true;
            string strOrderMsg = string.Empty;
            ArrayList delIDs = new ArrayList();
            for (int i = 0; i < responseVOArr.Length; i++)
            {
                ResponseVO responseOrder = responseVOArr[i];
                if (responseOrder.RetCode != 0)
                {
                    allSuccess = false;
                    string strEntrust = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_EmbeddedOrder");
                    // Rejected orders are reported with their stored id. For example, if the
                    // second of three orders fails, the text is one bracketed entry holding the
                    // label, that id and the server message.
                    strOrderMsg += "[" + strEntrust + this.idColumns[i] + "：" + responseOrder.RetMessage.Trim() + ']';
                }
                else
                {
                    // Only accepted ids are collected, so rejected pre-placed orders remain in the
                    // store for another attempt.
                    delIDs.Add(idColumns[i]);
                }
            }
            if (!allSuccess)
            {
                mainform.FillInfoText(strOrderMsg, Global.ErrorColor, mainform.displayInfo);
            }
            string tips = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmited");
            mainform.EnableControls(true, tips);
            buttonOrder6.Enabled = true;

            // Cleared after use so that a later batch cannot match responses to stale ids.
            this.idColumns = null;
            if (delIDs.Count > 0)
            {
                // The count grows by the number of accepted orders, and the host's query flags are
                // raised so its other pages refresh orders, trades, holdings and funds.
                Global.orderCount += delIDs.Count;
                mainform.DelegateFlag = true;
                mainform.QueryOrderInfoFlag = true;
                mainform.QueryTradeInfoFlag = true;
                mainform.QueryHoldingInfoFlag = true;
                mainform.QueryFundsInfoFlag = true;
                // Removes the accepted rows from the store before reloading the page.
                XmlPreDelegate.DeleteXmlRows("id", (string[])delIDs.ToArray(typeof(string)));
                PreDelegateLoad();
            }
        }

        /// <summary>
        /// Colours each sum row pink and locks it against edits, then lets Global.BSAlign format
        /// the grid.
        /// </summary>
        private void dgPreDelegate_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString().Trim() == Total)
                {
                    dgPreDelegate.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                    dgPreDelegate.Rows[i].ReadOnly = true;
                }
            }
            Global.BSAlign(dgPreDelegate);
        }

        /// <summary>
        /// Removes any earlier sum row from the view before adding a fresh one. A sum row is added
        /// only when more than one row remains.
        /// </summary>
        private void DataViewAddQueryF8Sum(DataView dataView)
        {
            // The usual case is a sum row sitting last, which is deleted directly. Otherwise every
            // row is scanned for the Total marker.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["TransactionsCode"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["TransactionsCode"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int qty = 0;
                // AutoID is added once per table. Only the sum row gets a value, and the header
                // sort orders by it first, so the sum row stays last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Sums Qty over the order rows. int.Parse throws if a Qty cell is not a whole
                    // number. For example, quantities 10, 20 and 5 give 35.
                    qty += int.Parse(dataView[i].Row["Qty"].ToString());
                }
                string platform = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                DataRowView DR = dataView.AddNew();
                DR["TransactionsCode"] = Total;
                // After AddNew the view also counts the new row, so Count - 1 is the number of
                // order rows inserted into the resource format.
                DR["CommodityCode"] = string.Format(platform, dataView.Count - 1);
                DR["Qty"] = qty;
                DR["AutoID"] = 1000000;
                // Hidden mapping keeps AutoID out of the column mapping used for XML output.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// Sorts the bound table's default view by the clicked column, with AutoID first so that
        /// empty AutoID values sort ahead of the sum row's 1000000.
        /// </summary>
        private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is the check-box column, which has no field to sort by.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            DataTable tbDelegate = (DataTable)(dgPreDelegate.DataSource);
            try
            {
                // Global.m_order supplies the direction text, such as " ASC ", and is shared with
                // the application's other grids.
                tbDelegate.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            catch (Exception)
            {
                // Used when the sort with AutoID fails, for example on a table that never got the
                // column because it had at most one row.
                tbDelegate.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            finally
            {
                // The shared direction flips after every click whatever the column, so repeated
                // clicks alternate between ascending and descending.
                if (Global.m_order == " ASC ")
                    Global.m_order = " Desc ";
                else Global.m_order = " ASC ";
                if (Global.isShowOrder)
                    Global.AddAscOrDescStr(dgPreDelegate, e.ColumnIndex);
            }
        }
        /// <summary>
        /// Replaces the designer captions with localized resource strings when the control loads.
        /// </summary>
        private void MainFormPageF8_Load(object sender, EventArgs e)
        {
            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
            groupBoxF7.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF7");
            labelCommodityF6.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");

            labelTrancF6.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");

            buttonSel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSel");

            selAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelAll");

            buttonOrder6.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder6");

            buttonDel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonDel");

            //按钮文本对正
            buttonSel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonOrder6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonDel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refreshing is handed to the host form's own menu handler, with the host as sender.
            mainform.ToolStripMenuItem_Click(this.mainform, e);
        }
    }
}
