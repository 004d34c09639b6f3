namespace TradeClientApp
{
    partial class SysMessageForm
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
            this.p_tool = new System.Windows.Forms.Panel();
            this.b_reset = new System.Windows.Forms.Button();
            this.b_search = new System.Windows.Forms.Button();
            this.tb_title = new System.Windows.Forms.TextBox();
            this.l_title = new System.Windows.Forms.Label();
            this.dtp_sx_end = new System.Windows.Forms.DateTimePicker();
            this.l_shixiao_2 = new System.Windows.Forms.Label();
            this.dtp_sx_begin = new System.Windows.Forms.DateTimePicker();
            this.dtp_fb_end = new System.Windows.Forms.DateTimePicker();
            this.l_fubu_2 = new System.Windows.Forms.Label();
            this.dtp_fb_begin = new System.Windows.Forms.DateTimePicker();
            this.l_shixiao_1 = new System.Windows.Forms.Label();
            this.l_fabu_1 = new System.Windows.Forms.Label();
            this.rb_failure = new System.Windows.Forms.RadioButton();
            this.rb_effective = new System.Windows.Forms.RadioButton();
            this.dgv_main = new System.Windows.Forms.DataGridView();
            this.lc_wait = new ToolsLibrary.LoadingCircle();
            this.p_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_main)).BeginInit();
            this.SuspendLayout();
            // 
            // p_tool
            // 
            this.p_tool.Controls.Add(this.b_reset);
            this.p_tool.Controls.Add(this.b_search);
            this.p_tool.Controls.Add(this.tb_title);
            this.p_tool.Controls.Add(this.l_title);
            this.p_tool.Controls.Add(this.dtp_sx_end);
            this.p_tool.Controls.Add(this.l_shixiao_2);
            this.p_tool.Controls.Add(this.dtp_sx_begin);
            this.p_tool.Controls.Add(this.dtp_fb_end);
            this.p_tool.Controls.Add(this.l_fubu_2);
            this.p_tool.Controls.Add(this.dtp_fb_begin);
            this.p_tool.Controls.Add(this.l_shixiao_1);
            this.p_tool.Controls.Add(this.l_fabu_1);
            this.p_tool.Controls.Add(this.rb_failure);
            this.p_tool.Controls.Add(this.rb_effective);
            this.p_tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_tool.Location = new System.Drawing.Point(0, 0);
            this.p_tool.MinimumSize = new System.Drawing.Size(755, 67);
            this.p_tool.Name = "p_tool";
            this.p_tool.Size = new System.Drawing.Size(897, 67);
            this.p_tool.TabIndex = 1;
            // 
            // b_reset
            // 
            this.b_reset.Location = new System.Drawing.Point(694, 23);
            this.b_reset.Name = "b_reset";
            this.b_reset.Size = new System.Drawing.Size(57, 23);
            this.b_reset.TabIndex = 13;
            this.b_reset.Text = "重置";
            this.b_reset.UseVisualStyleBackColor = true;
            // 
            // b_search
            // 
            this.b_search.Location = new System.Drawing.Point(631, 23);
            this.b_search.Name = "b_search";
            this.b_search.Size = new System.Drawing.Size(57, 23);
            this.b_search.TabIndex = 12;
            this.b_search.Text = "查询";
            this.b_search.UseVisualStyleBackColor = true;
            this.b_search.Click += new System.EventHandler(this.b_search_Click);
            // 
            // tb_title
            // 
            this.tb_title.Location = new System.Drawing.Point(486, 25);
            this.tb_title.Name = "tb_title";
            this.tb_title.Size = new System.Drawing.Size(131, 21);
            this.tb_title.TabIndex = 11;
            // 
            // l_title
            // 
            this.l_title.AutoSize = true;
            this.l_title.Location = new System.Drawing.Point(439, 28);
            this.l_title.Name = "l_title";
            this.l_title.Size = new System.Drawing.Size(41, 12);
            this.l_title.TabIndex = 10;
            this.l_title.Text = "主题：";
            // 
            // dtp_sx_end
            // 
            this.dtp_sx_end.Location = new System.Drawing.Point(316, 39);
            this.dtp_sx_end.Name = "dtp_sx_end";
            this.dtp_sx_end.Size = new System.Drawing.Size(106, 21);
            this.dtp_sx_end.TabIndex = 9;
            // 
            // l_shixiao_2
            // 
            this.l_shixiao_2.AutoSize = true;
            this.l_shixiao_2.Location = new System.Drawing.Point(296, 43);
            this.l_shixiao_2.Name = "l_shixiao_2";
            this.l_shixiao_2.Size = new System.Drawing.Size(17, 12);
            this.l_shixiao_2.TabIndex = 8;
            this.l_shixiao_2.Text = "至";
            // 
            // dtp_sx_begin
            // 
            this.dtp_sx_begin.Location = new System.Drawing.Point(187, 39);
            this.dtp_sx_begin.Name = "dtp_sx_begin";
            this.dtp_sx_begin.Size = new System.Drawing.Size(106, 21);
            this.dtp_sx_begin.TabIndex = 7;
            // 
            // dtp_fb_end
            // 
            this.dtp_fb_end.Location = new System.Drawing.Point(316, 9);
            this.dtp_fb_end.Name = "dtp_fb_end";
            this.dtp_fb_end.Size = new System.Drawing.Size(106, 21);
            this.dtp_fb_end.TabIndex = 6;
            // 
            // l_fubu_2
            // 
            this.l_fubu_2.AutoSize = true;
            this.l_fubu_2.Location = new System.Drawing.Point(296, 13);
            this.l_fubu_2.Name = "l_fubu_2";
            this.l_fubu_2.Size = new System.Drawing.Size(17, 12);
            this.l_fubu_2.TabIndex = 5;
            this.l_fubu_2.Text = "至";
            // 
            // dtp_fb_begin
            // 
            this.dtp_fb_begin.Location = new System.Drawing.Point(187, 9);
            this.dtp_fb_begin.Name = "dtp_fb_begin";
            this.dtp_fb_begin.Size = new System.Drawing.Size(106, 21);
            this.dtp_fb_begin.TabIndex = 4;
            // 
            // l_shixiao_1
            // 
            this.l_shixiao_1.AutoSize = true;
            this.l_shixiao_1.Location = new System.Drawing.Point(106, 43);
            this.l_shixiao_1.Name = "l_shixiao_1";
            this.l_shixiao_1.Size = new System.Drawing.Size(71, 12);
            this.l_shixiao_1.TabIndex = 3;
            this.l_shixiao_1.Text = "失效时间:从";
            // 
            // l_fabu_1
            // 
            this.l_fabu_1.AutoSize = true;
            this.l_fabu_1.Location = new System.Drawing.Point(106, 13);
            this.l_fabu_1.Name = "l_fabu_1";
            this.l_fabu_1.Size = new System.Drawing.Size(71, 12);
            this.l_fabu_1.TabIndex = 2;
            this.l_fabu_1.Text = "发布时间:从";
            // 
            // rb_failure
            // 
            this.rb_failure.AutoSize = true;
            this.rb_failure.Location = new System.Drawing.Point(12, 38);
            this.rb_failure.Name = "rb_failure";
            this.rb_failure.Size = new System.Drawing.Size(71, 16);
            this.rb_failure.TabIndex = 1;
            this.rb_failure.TabStop = true;
            this.rb_failure.Text = "失效公告";
            this.rb_failure.UseVisualStyleBackColor = true;
            // 
            // rb_effective
            // 
            this.rb_effective.AutoSize = true;
            this.rb_effective.Location = new System.Drawing.Point(12, 12);
            this.rb_effective.Name = "rb_effective";
            this.rb_effective.Size = new System.Drawing.Size(71, 16);
            this.rb_effective.TabIndex = 0;
            this.rb_effective.Text = "有效公告";
            this.rb_effective.UseVisualStyleBackColor = true;
            this.rb_effective.CheckedChanged += new System.EventHandler(this.rb_effective_CheckedChanged);
            // 
            // dgv_main
            // 
            this.dgv_main.BackgroundColor = System.Drawing.Color.White;
            this.dgv_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_main.Location = new System.Drawing.Point(0, 67);
            this.dgv_main.Name = "dgv_main";
            this.dgv_main.RowTemplate.Height = 23;
            this.dgv_main.Size = new System.Drawing.Size(897, 350);
            this.dgv_main.TabIndex = 2;
            // 
            // lc_wait
            // 
            this.lc_wait.Active = false;
            this.lc_wait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lc_wait.BackColor = System.Drawing.SystemColors.Control;
            this.lc_wait.Color = System.Drawing.Color.DarkOrange;
            this.lc_wait.InnerCircleRadius = 5;
            this.lc_wait.Location = new System.Drawing.Point(0, 68);
            this.lc_wait.Name = "lc_wait";
            this.lc_wait.NumberSpoke = 12;
            this.lc_wait.OuterCircleRadius = 11;
            this.lc_wait.RotationSpeed = 100;
            this.lc_wait.Size = new System.Drawing.Size(897, 350);
            this.lc_wait.SpokeThickness = 2;
            this.lc_wait.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.lc_wait.TabIndex = 3;
            this.lc_wait.Visible = false;
            // 
            // SysMessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(897, 417);
            this.Controls.Add(this.lc_wait);
            this.Controls.Add(this.dgv_main);
            this.Controls.Add(this.p_tool);
            this.Name = "SysMessageForm";
            this.Text = "SysMessageForm";
            this.Load += new System.EventHandler(this.SysMessageForm_Load);
            this.ParentChanged += new System.EventHandler(this.SysMessageForm_ParentChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SysMessageForm_FormClosing);
            this.p_tool.ResumeLayout(false);
            this.p_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel p_tool;
        private System.Windows.Forms.RadioButton rb_failure;
        private System.Windows.Forms.RadioButton rb_effective;
        private System.Windows.Forms.DateTimePicker dtp_fb_begin;
        private System.Windows.Forms.Label l_shixiao_1;
        private System.Windows.Forms.Label l_fabu_1;
        private System.Windows.Forms.Label l_fubu_2;
        private System.Windows.Forms.DateTimePicker dtp_sx_end;
        private System.Windows.Forms.Label l_shixiao_2;
        private System.Windows.Forms.DateTimePicker dtp_sx_begin;
        private System.Windows.Forms.DateTimePicker dtp_fb_end;
        private System.Windows.Forms.Label l_title;
        private System.Windows.Forms.Button b_search;
        private System.Windows.Forms.TextBox tb_title;
        private System.Windows.Forms.Button b_reset;
        private System.Windows.Forms.DataGridView dgv_main;
        private ToolsLibrary.LoadingCircle lc_wait;
    }
}
