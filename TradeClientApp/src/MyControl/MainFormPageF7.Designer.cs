namespace TradeClientApp.MyControl {
    public partial class MainFormPageF7 : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.GroupBox groupBoxCommodity;
        internal System.Windows.Forms.ListView lstVCommodity;
        private System.Windows.Forms.Button buttonSelF5;
        private System.Windows.Forms.Label labelCommodityF5;
        internal System.Windows.Forms.ComboBox comboCommodityF5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxCommodity = new System.Windows.Forms.GroupBox();
            this.lstVCommodity = new System.Windows.Forms.ListView();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSelF5 = new System.Windows.Forms.Button();
            this.labelCommodityF5 = new System.Windows.Forms.Label();
            this.comboCommodityF5 = new System.Windows.Forms.ComboBox();
            this.groupBoxCommodity.SuspendLayout();
            this.MenuRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCommodity
            // 
            this.groupBoxCommodity.Controls.Add(this.lstVCommodity);
            this.groupBoxCommodity.Controls.Add(this.buttonSelF5);
            this.groupBoxCommodity.Controls.Add(this.labelCommodityF5);
            this.groupBoxCommodity.Controls.Add(this.comboCommodityF5);
            this.groupBoxCommodity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCommodity.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCommodity.Name = "groupBoxCommodity";
            this.groupBoxCommodity.Size = new System.Drawing.Size(729, 274);
            this.groupBoxCommodity.TabIndex = 22;
            this.groupBoxCommodity.TabStop = false;
            this.groupBoxCommodity.Text = "商品查询";
            // 
            // lstVCommodity
            // 
            this.lstVCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstVCommodity.ContextMenuStrip = this.MenuRefresh;
            this.lstVCommodity.GridLines = true;
            this.lstVCommodity.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVCommodity.Location = new System.Drawing.Point(5, 39);
            this.lstVCommodity.Name = "lstVCommodity";
            this.lstVCommodity.Size = new System.Drawing.Size(719, 233);
            this.lstVCommodity.TabIndex = 25;
            this.lstVCommodity.TabStop = false;
            this.lstVCommodity.UseCompatibleStateImageBehavior = false;
            this.lstVCommodity.View = System.Windows.Forms.View.Details;
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new System.Drawing.Size(153, 48);
            this.MenuRefresh.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem.Text = "刷新数据";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.buttonSelF5_Click);
            // 
            // buttonSelF5
            // 
            this.buttonSelF5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF5.Location = new System.Drawing.Point(195, 13);
            this.buttonSelF5.Name = "buttonSelF5";
            this.buttonSelF5.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF5.TabIndex = 24;
            this.buttonSelF5.Text = "刷新";
            this.buttonSelF5.UseVisualStyleBackColor = true;
            this.buttonSelF5.Click += new System.EventHandler(this.buttonSelF5_Click);
            // 
            // labelCommodityF5
            // 
            this.labelCommodityF5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommodityF5.Location = new System.Drawing.Point(20, 15);
            this.labelCommodityF5.Name = "labelCommodityF5";
            this.labelCommodityF5.Size = new System.Drawing.Size(72, 16);
            this.labelCommodityF5.TabIndex = 23;
            this.labelCommodityF5.Text = "商品代码：";
            this.labelCommodityF5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboCommodityF5
            // 
            this.comboCommodityF5.Location = new System.Drawing.Point(98, 14);
            this.comboCommodityF5.Name = "comboCommodityF5";
            this.comboCommodityF5.Size = new System.Drawing.Size(80, 20);
            this.comboCommodityF5.TabIndex = 22;
            this.comboCommodityF5.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF5_SelectedIndexChanged);
            // 
            // MainFormPageF7
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxCommodity);
            this.Name = "MainFormPageF7";
            this.Size = new System.Drawing.Size(729, 274);
            this.Load += new System.EventHandler(this.MainFormPageF7_Load);
            this.groupBoxCommodity.ResumeLayout(false);
            this.MenuRefresh.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
