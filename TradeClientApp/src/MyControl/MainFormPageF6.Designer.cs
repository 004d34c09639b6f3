namespace TradeClientApp.MyControl
{
    partial class MainFormPageF6
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxMoney = new System.Windows.Forms.GroupBox();
            this.buttonFundsTransfer = new System.Windows.Forms.Button();
            this.buttonSelFundsF4 = new System.Windows.Forms.Button();
            this.lstVFunds = new System.Windows.Forms.ListView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxMoney.SuspendLayout();
            this.MenuRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMoney
            // 
            this.groupBoxMoney.AutoSize = true;
            this.groupBoxMoney.Controls.Add(this.buttonFundsTransfer);
            this.groupBoxMoney.Controls.Add(this.buttonSelFundsF4);
            this.groupBoxMoney.Controls.Add(this.lstVFunds);
            this.groupBoxMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMoney.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMoney.Name = "groupBoxMoney";
            this.groupBoxMoney.Size = new System.Drawing.Size(685, 230);
            this.groupBoxMoney.TabIndex = 3;
            this.groupBoxMoney.TabStop = false;
            this.groupBoxMoney.Text = "资金查询";
            // 
            // buttonFundsTransfer
            // 
            this.buttonFundsTransfer.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonFundsTransfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.buttonFundsTransfer.ForeColor = System.Drawing.Color.Maroon;
            this.buttonFundsTransfer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonFundsTransfer.Location = new System.Drawing.Point(176, 8);
            this.buttonFundsTransfer.Name = "buttonFundsTransfer";
            this.buttonFundsTransfer.Size = new System.Drawing.Size(100, 20);
            this.buttonFundsTransfer.TabIndex = 2;
            this.buttonFundsTransfer.Text = "资金划转";
            this.buttonFundsTransfer.UseVisualStyleBackColor = false;
            this.buttonFundsTransfer.Click += new System.EventHandler(this.buttonFundsTransfer_Click);
            // 
            // buttonSelFundsF4
            // 
            this.buttonSelFundsF4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelFundsF4.Location = new System.Drawing.Point(388, 8);
            this.buttonSelFundsF4.Name = "buttonSelFundsF4";
            this.buttonSelFundsF4.Size = new System.Drawing.Size(57, 20);
            this.buttonSelFundsF4.TabIndex = 1;
            this.buttonSelFundsF4.Text = "刷新";
            this.buttonSelFundsF4.UseVisualStyleBackColor = true;
            this.buttonSelFundsF4.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // lstVFunds
            // 
            this.lstVFunds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstVFunds.ContextMenuStrip = this.MenuRefresh;
            this.lstVFunds.FullRowSelect = true;
            this.lstVFunds.GridLines = true;
            this.lstVFunds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVFunds.Location = new System.Drawing.Point(4, 28);
            this.lstVFunds.Name = "lstVFunds";
            this.lstVFunds.Size = new System.Drawing.Size(676, 199);
            this.lstVFunds.TabIndex = 0;
            this.lstVFunds.TabStop = false;
            this.lstVFunds.UseCompatibleStateImageBehavior = false;
            this.lstVFunds.View = System.Windows.Forms.View.Details;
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
            // MainFormPageF6
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxMoney);
            this.Name = "MainFormPageF6";
            this.Size = new System.Drawing.Size(685, 230);
            this.Load += new System.EventHandler(this.MainFormPageF6_Load);
            this.groupBoxMoney.ResumeLayout(false);
            this.MenuRefresh.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMoney;
        private System.Windows.Forms.Button buttonFundsTransfer;
        private System.Windows.Forms.Button buttonSelFundsF4;
        private System.Windows.Forms.ListView lstVFunds;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
    }
}
