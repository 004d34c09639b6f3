/*
 * Shows the account's holdings in a read-only grid and refreshes them through a holding service
 * object. A query starts in QueryHoldingInfoLoad. When it finishes, the service raises
 * CompleteQueryHolding. The handler waits for the window handle, then passes the service's
 * holdingDataSet to the UI thread, where the service fills the grid. Load must run before the
 * refresh button or menu item, since their handler reads and resets the idle counter on the main
 * form that Load resolves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ToolsLibrary.util;
using TradeClientApp.Library;

namespace TradeClientApp.Forms
{
    public class HoldingForm : Form
    {
        private IContainer components = null;
        private Button buttonHolding;
        private Button buttonAllOpen;
        private Button buttonFastOpen;
        private Button buttonLockOpen;
        private Button buttonFastHand;
        private Button buttonRefresh;
        private Button buttonPL;
        internal DataGridView dgHoldingCollect;
        private ContextMenuStrip MenuRefresh;
        private ToolStripMenuItem ToolStripMenuItem;

        /// <summary>
        /// Set once in Load and then used by the refresh handler, which both reads and resets its
        /// IdleRefreshButton counter.
        /// </summary>
        private IMainformBase parentMainform = null;

        TradeClientApp.TradeClientAppBLL.HoldingService holdingServiceBll = new TradeClientApp.TradeClientAppBLL.HoldingService();

        /// <summary>
        /// Lets Invoke pass the DataSet to DgHoldingFill on the UI thread; the field below holds
        /// one instance, built once in the constructor.
        /// </summary>
        private delegate void DateSetCallback(DataSet DataSet);
        DateSetCallback dgHoldingFill;

        public HoldingForm()
        {
            InitializeComponent();

            dgHoldingFill = new DateSetCallback(DgHoldingFill);

            // Subscribing in the constructor means any query that completes while this form
            // exists, including one started before the form is shown, reaches the handler.
            holdingServiceBll.CompleteQueryHolding += new TradeClientApp.TradeClientAppBLL.HoldingService.OverHoldingEventHander(holdingServiceBll_CompleteQueryHolding);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.buttonHolding = new Button();
            this.buttonAllOpen = new Button();
            this.buttonFastOpen = new Button();
            this.buttonLockOpen = new Button();
            this.buttonFastHand = new Button();
            this.buttonRefresh = new Button();
            this.buttonPL = new Button();
            this.dgHoldingCollect = new DataGridView();
            this.MenuRefresh = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dgHoldingCollect)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHolding
            // 
            this.buttonHolding.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonHolding.Enabled = false;
            this.buttonHolding.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.buttonHolding.ForeColor = SystemColors.ControlDarkDark;
            this.buttonHolding.Location = new Point(2, 0);
            this.buttonHolding.Name = "buttonHolding";
            this.buttonHolding.Size = new Size(31, 249);
            this.buttonHolding.TabIndex = 0;
            this.buttonHolding.Text = "持\r\n仓";
            this.buttonHolding.UseVisualStyleBackColor = true;
            // 
            // buttonAllOpen
            // 
            this.buttonAllOpen.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonAllOpen.Location = new Point(36, 0);
            this.buttonAllOpen.Name = "buttonAllOpen";
            this.buttonAllOpen.Size = new Size(65, 23);
            this.buttonAllOpen.TabIndex = 2;
            this.buttonAllOpen.Text = "全部平仓";
            this.buttonAllOpen.UseVisualStyleBackColor = true;
            this.buttonAllOpen.Visible = false;
            // 
            // buttonFastOpen
            // 
            this.buttonFastOpen.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonFastOpen.Location = new Point(108, 0);
            this.buttonFastOpen.Name = "buttonFastOpen";
            this.buttonFastOpen.Size = new Size(65, 23);
            this.buttonFastOpen.TabIndex = 3;
            this.buttonFastOpen.Text = "快速平仓";
            this.buttonFastOpen.UseVisualStyleBackColor = true;
            this.buttonFastOpen.Visible = false;
            // 
            // buttonLockOpen
            // 
            this.buttonLockOpen.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonLockOpen.Location = new Point(252, 0);
            this.buttonLockOpen.Name = "buttonLockOpen";
            this.buttonLockOpen.Size = new Size(65, 23);
            this.buttonLockOpen.TabIndex = 5;
            this.buttonLockOpen.Text = "快捷锁仓";
            this.buttonLockOpen.UseVisualStyleBackColor = true;
            this.buttonLockOpen.Visible = false;
            // 
            // buttonFastHand
            // 
            this.buttonFastHand.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonFastHand.Location = new Point(180, 0);
            this.buttonFastHand.Name = "buttonFastHand";
            this.buttonFastHand.Size = new Size(65, 23);
            this.buttonFastHand.TabIndex = 4;
            this.buttonFastHand.Text = "快捷反手";
            this.buttonFastHand.UseVisualStyleBackColor = true;
            this.buttonFastHand.Visible = false;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonRefresh.Location = new Point(396, 0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(51, 23);
            this.buttonRefresh.TabIndex = 7;
            this.buttonRefresh.Text = "刷新";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // 
            // buttonPL
            // 
            this.buttonPL.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonPL.Location = new Point(324, 0);
            this.buttonPL.Name = "buttonPL";
            this.buttonPL.Size = new Size(65, 23);
            this.buttonPL.TabIndex = 6;
            this.buttonPL.Text = "止盈止亏";
            this.buttonPL.UseVisualStyleBackColor = true;
            this.buttonPL.Visible = false;
            // 
            // dgHoldingCollect
            // 
            this.dgHoldingCollect.AllowUserToAddRows = false;
            this.dgHoldingCollect.AllowUserToDeleteRows = false;
            this.dgHoldingCollect.AllowUserToResizeRows = false;
            this.dgHoldingCollect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgHoldingCollect.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgHoldingCollect.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgHoldingCollect.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgHoldingCollect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHoldingCollect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHoldingCollect.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgHoldingCollect.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHoldingCollect.Location = new Point(36, 24);
            this.dgHoldingCollect.Name = "dgHoldingCollect";
            this.dgHoldingCollect.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgHoldingCollect.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgHoldingCollect.RowHeadersVisible = false;
            this.dgHoldingCollect.RowTemplate.Height = 20;
            this.dgHoldingCollect.ScrollBars = ScrollBars.Vertical;
            this.dgHoldingCollect.Size = new Size(702, 223);
            this.dgHoldingCollect.TabIndex = 23;
            this.dgHoldingCollect.TabStop = false;
            this.dgHoldingCollect.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgHoldingCollect_ColumnHeaderMouseClick);
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Items.AddRange(new ToolStripItem[] {
            this.ToolStripMenuItem});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new Size(119, 26);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new Size(118, 22);
            this.ToolStripMenuItem.Text = "刷新数据";
            this.ToolStripMenuItem.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // 
            // HoldingForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(740, 250);
            this.Controls.Add(this.dgHoldingCollect);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonPL);
            this.Controls.Add(this.buttonLockOpen);
            this.Controls.Add(this.buttonFastHand);
            this.Controls.Add(this.buttonFastOpen);
            this.Controls.Add(this.buttonAllOpen);
            this.Controls.Add(this.buttonHolding);
            this.Name = "HoldingForm";
            this.Text = "HoldingForm";
            this.Load += new EventHandler(this.HoldingForm_Load);
            ((ISupportInitialize)(this.dgHoldingCollect)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void HoldingForm_Load(object sender, EventArgs e)
        {
            // Resolved once; in tab mode the form sits in a tab page, so the main form is the
            // grandparent.
            if (parentMainform == null)
            {
                if (this.ParentForm is IMainformBase)
                {
                    parentMainform = this.ParentForm as IMainformBase;
                }
                else
                {
                    //多标签模式下容器为Business_TabPage
                    parentMainform = this.ParentForm.ParentForm as IMainformBase;
                }
            }

            SetControlText();
            // The refresh button moves to the first slot, which the hidden buttons leave empty.
            buttonRefresh.Location = buttonAllOpen.Location;
        }

        private void SetControlText()
        {
            // These resource strings replace the designer's literal captions, so the visible text
            // comes from the current resource set.
            this.buttonRefresh.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF2");
            this.buttonHolding.Text = Global.M_ResourceManager.GetString("TradeStr_T1MainForm_PageF4");
        }

        public void QueryHoldingInfoLoad()
        {
            // The flag is set on the service before the query starts, so the service sees it while
            // that query runs.
            holdingServiceBll.IsFTime = true;

            holdingServiceBll.QueryHoldingInfoLoad();
        }

        void holdingServiceBll_CompleteQueryHolding(object sender, EventArgs e)
        {
            // Invoke needs a window handle, so this blocks the calling thread, polling every 100
            // ms, until the handle exists or the form is disposed.
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            // The completion event can arrive off the UI thread; Invoke runs the grid fill on the
            // UI thread and waits for it.
            this.Invoke(dgHoldingFill, holdingServiceBll.holdingDataSet);
        }

        public void DgHoldingFill(DataSet ds)
        {
            // The service writes the rows into the grid; the two nulls and the 0 are passed
            // unchanged on every fill.
            holdingServiceBll.DgHoldingFill(ds, dgHoldingCollect, null, null, 0);
        }

        #region 解决快速登录，造成model asks to close的BUG

        private void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        #endregion

        private void dgHoldingCollect_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting comes first, so HjF5 then works on the grid rows in their new order.
            holdingServiceBll.columnHeaderClickSort(dgHoldingCollect, e);
            holdingServiceBll.HjF5(dgHoldingCollect);
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refresh runs only when the idle counter is above the configured limit, with 5 passed
            // as the default; a limit of 5 needs a count of 6.
            if (parentMainform.IdleRefreshButton > Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5))
            {
                QueryHoldingInfoLoad();
                // Resetting the counter makes the next refresh wait out a full idle period again.
                parentMainform.IdleRefreshButton = 0;
            }
        }
    }
}
