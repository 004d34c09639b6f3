namespace TradeClientApp.Forms
{
    partial class FundsForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlSelect = new System.Windows.Forms.TabControl();
            this.tabPageFunds = new System.Windows.Forms.TabPage();
            this.tabPageGoodInfo = new System.Windows.Forms.TabPage();
            this.tabPageHoldingDetail = new System.Windows.Forms.TabPage();
            this.dgHoldingDetail = new System.Windows.Forms.DataGridView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPagePwd = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelNewNext = new System.Windows.Forms.Label();
            this.labelNewPW2 = new System.Windows.Forms.Label();
            this.labelOldPwd = new System.Windows.Forms.Label();
            this.labelNewPW = new System.Windows.Forms.Label();
            this.labelNewPwd = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.textOldPW = new System.Windows.Forms.TextBox();
            this.textConfirmPW = new System.Windows.Forms.TextBox();
            this.textNewPW = new System.Windows.Forms.TextBox();
            this.tabControlSelect.SuspendLayout();
            this.tabPageHoldingDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingDetail)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            this.tabPagePwd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSelect
            // 
            this.tabControlSelect.Controls.Add(this.tabPageFunds);
            this.tabControlSelect.Controls.Add(this.tabPageGoodInfo);
            this.tabControlSelect.Controls.Add(this.tabPageHoldingDetail);
            this.tabControlSelect.Controls.Add(this.tabPagePwd);
            this.tabControlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSelect.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlSelect.Font = new System.Drawing.Font("宋体", 10F);
            this.tabControlSelect.ItemSize = new System.Drawing.Size(60, 22);
            this.tabControlSelect.Location = new System.Drawing.Point(0, 0);
            this.tabControlSelect.Name = "tabControlSelect";
            this.tabControlSelect.SelectedIndex = 0;
            this.tabControlSelect.Size = new System.Drawing.Size(754, 295);
            this.tabControlSelect.TabIndex = 2;
            this.tabControlSelect.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlSelect_DrawItem);
            // 
            // tabPageFunds
            // 
            this.tabPageFunds.BackColor = System.Drawing.Color.White;
            this.tabPageFunds.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageFunds.Location = new System.Drawing.Point(4, 26);
            this.tabPageFunds.Name = "tabPageFunds";
            this.tabPageFunds.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFunds.Size = new System.Drawing.Size(746, 265);
            this.tabPageFunds.TabIndex = 0;
            this.tabPageFunds.Text = "资金信息";
            // 
            // tabPageGoodInfo
            // 
            this.tabPageGoodInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageGoodInfo.Location = new System.Drawing.Point(4, 26);
            this.tabPageGoodInfo.Name = "tabPageGoodInfo";
            this.tabPageGoodInfo.Size = new System.Drawing.Size(746, 265);
            this.tabPageGoodInfo.TabIndex = 3;
            this.tabPageGoodInfo.Text = "商品信息";
            this.tabPageGoodInfo.UseVisualStyleBackColor = true;
            // 
            // tabPageHoldingDetail
            // 
            this.tabPageHoldingDetail.BackColor = System.Drawing.Color.White;
            this.tabPageHoldingDetail.Controls.Add(this.dgHoldingDetail);
            this.tabPageHoldingDetail.Location = new System.Drawing.Point(4, 26);
            this.tabPageHoldingDetail.Name = "tabPageHoldingDetail";
            this.tabPageHoldingDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHoldingDetail.Size = new System.Drawing.Size(746, 265);
            this.tabPageHoldingDetail.TabIndex = 1;
            this.tabPageHoldingDetail.Text = "持仓明细";
            // 
            // dgHoldingDetail
            // 
            this.dgHoldingDetail.AllowUserToAddRows = false;
            this.dgHoldingDetail.AllowUserToDeleteRows = false;
            this.dgHoldingDetail.AllowUserToResizeRows = false;
            this.dgHoldingDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgHoldingDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgHoldingDetail.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldingDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgHoldingDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHoldingDetail.ContextMenuStrip = this.MenuRefresh;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHoldingDetail.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgHoldingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHoldingDetail.  Location = new System.Drawing.Point(3, 3);
            this.dgHoldingDetail.Name = "dgHoldingDetail";
            this.dgHoldingDetail.ReadOnly = true;
            this.dgHoldingDetail.RowHeadersVisible = false;
            this.dgHoldingDetail.RowTemplate.Height = 20;
            this.dgHoldingDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgHoldingDetail.Size = new System.Drawing.Size(740, 259);
            this.dgHoldingDetail.TabIndex = 23;
            this.dgHoldingDetail.TabStop = false;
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
            // tabPagePwd
            // 
            this.tabPagePwd.BackColor = System.Drawing.Color.White;
            this.tabPagePwd.Controls.Add(this.panel1);
            this.tabPagePwd.Location = new System.Drawing.Point(4, 26);
            this.tabPagePwd.Name = "tabPagePwd";
            this.tabPagePwd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePwd.Size = new System.Drawing.Size(746, 265);
            this.tabPagePwd.TabIndex = 2;
            this.tabPagePwd.Text = "修改密码";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelNewNext);
            this.panel1.Controls.Add(this.labelNewPW2);
            this.panel1.Controls.Add(this.labelOldPwd);
            this.panel1.Controls.Add(this.labelNewPW);
            this.panel1.Controls.Add(this.labelNewPwd);
            this.panel1.Controls.Add(this.buttonUpdate);
            this.panel1.Controls.Add(this.textOldPW);
            this.panel1.Controls.Add(this.textConfirmPW);
            this.panel1.Controls.Add(this.textNewPW);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 259);
            this.panel1.TabIndex = 9;
            // 
            // labelNewNext
            // 
            this.labelNewNext.AutoSize = true;
            this.labelNewNext.Location = new System.Drawing.Point(33, 108);
            this.labelNewNext.Name = "labelNewNext";
            this.labelNewNext.Size = new System.Drawing.Size(119, 14);
            this.labelNewNext.TabIndex = 2;
            this.labelNewNext.Text = "再次输入新密码：";
            // 
            // labelNewPW2
            // 
            this.labelNewPW2.AutoSize = true;
            this.labelNewPW2.ForeColor = System.Drawing.Color.Red;
            this.labelNewPW2.Location = new System.Drawing.Point(34, 132);
            this.labelNewPW2.Name = "labelNewPW2";
            this.labelNewPW2.Size = new System.Drawing.Size(49, 14);
            this.labelNewPW2.TabIndex = 8;
            this.labelNewPW2.Text = "label2";
            this.labelNewPW2.Visible = false;
            // 
            // labelOldPwd
            // 
            this.labelOldPwd.AutoSize = true;
            this.labelOldPwd.Location = new System.Drawing.Point(33, 20);
            this.labelOldPwd.Name = "labelOldPwd";
            this.labelOldPwd.Size = new System.Drawing.Size(77, 14);
            this.labelOldPwd.TabIndex = 0;
            this.labelOldPwd.Text = "当前密码：";
            // 
            // labelNewPW
            // 
            this.labelNewPW.AutoSize = true;
            this.labelNewPW.ForeColor = System.Drawing.Color.Red;
            this.labelNewPW.Location = new System.Drawing.Point(34, 84);
            this.labelNewPW.Name = "labelNewPW";
            this.labelNewPW.Size = new System.Drawing.Size(49, 14);
            this.labelNewPW.TabIndex = 7;
            this.labelNewPW.Text = "label1";
            this.labelNewPW.Visible = false;
            // 
            // labelNewPwd
            // 
            this.labelNewPwd.AutoSize = true;
            this.labelNewPwd.Location = new System.Drawing.Point(33, 62);
            this.labelNewPwd.Name = "labelNewPwd";
            this.labelNewPwd.Size = new System.Drawing.Size(63, 14);
            this.labelNewPwd.TabIndex = 1;
            this.labelNewPwd.Text = "新密码：";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(184, 151);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 6;
            this.buttonUpdate.Text = "修改";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // textOldPW
            // 
            this.textOldPW.Location = new System.Drawing.Point(159, 16);
            this.textOldPW.Name = "textOldPW";
            this.textOldPW.PasswordChar = '*';
            this.textOldPW.Size = new System.Drawing.Size(100, 23);
            this.textOldPW.TabIndex = 3;
            // 
            // textConfirmPW
            // 
            this.textConfirmPW.Location = new System.Drawing.Point(159, 104);
            this.textConfirmPW.Name = "textConfirmPW";
            this.textConfirmPW.PasswordChar = '*';
            this.textConfirmPW.Size = new System.Drawing.Size(100, 23);
            this.textConfirmPW.TabIndex = 5;
            this.textConfirmPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textNewPW_KeyPress);
            this.textConfirmPW.Leave += new System.EventHandler(this.textConfirmPW_Leave);
            // 
            // textNewPW
            // 
            this.textNewPW.Location = new System.Drawing.Point(159, 58);
            this.textNewPW.Name = "textNewPW";
            this.textNewPW.PasswordChar = '*';
            this.textNewPW.Size = new System.Drawing.Size(100, 23);
            this.textNewPW.TabIndex = 4;
            this.textNewPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textNewPW_KeyPress);
            this.textNewPW.Leave += new System.EventHandler(this.textNewPW_Leave);
            // 
            // FundsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(754, 295);
            this.Controls.Add(this.tabControlSelect);
            this.Name = "FundsForm";
            this.Text = "FundsForm";
            this.Load += new System.EventHandler(this.FundsForm_Load);
            this.tabControlSelect.ResumeLayout(false);
            this.tabPageHoldingDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldingDetail)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            this.tabPagePwd.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSelect;
        public System.Windows.Forms.TabPage tabPageFunds;
        private System.Windows.Forms.TabPage tabPageHoldingDetail;
        private System.Windows.Forms.TabPage tabPagePwd;
        private System.Windows.Forms.Label labelNewNext;
        private System.Windows.Forms.Label labelNewPwd;
        private System.Windows.Forms.Label labelOldPwd;
        private System.Windows.Forms.TextBox textConfirmPW;
        private System.Windows.Forms.TextBox textNewPW;
        private System.Windows.Forms.TextBox textOldPW;
        private System.Windows.Forms.Button buttonUpdate;
        internal System.Windows.Forms.DataGridView dgHoldingDetail;
        private System.Windows.Forms.Label labelNewPW2;
        private System.Windows.Forms.Label labelNewPW;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageGoodInfo;
    }
}
