namespace TradeClientApp
{
    partial class TradeProtocolStatisticForm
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

        private void InitializeComponent()
        {
            this.TradeProtocolStatisticGridView = new System.Windows.Forms.DataGridView();
            this.FileNameComBox = new System.Windows.Forms.ComboBox();
            this.FileName = new System.Windows.Forms.Label();
            this.EndTime = new System.Windows.Forms.Label();
            this.lable0 = new System.Windows.Forms.Label();
            this.BeginTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TradeProtocolStatisticGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // TradeProtocolStatisticGridView
            // 
            this.TradeProtocolStatisticGridView.AllowDrop = true;
            this.TradeProtocolStatisticGridView.AllowUserToAddRows = false;
            this.TradeProtocolStatisticGridView.AllowUserToDeleteRows = false;
            this.TradeProtocolStatisticGridView.AllowUserToResizeColumns = false;
            this.TradeProtocolStatisticGridView.AllowUserToResizeRows = false;
            this.TradeProtocolStatisticGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TradeProtocolStatisticGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.TradeProtocolStatisticGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TradeProtocolStatisticGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.TradeProtocolStatisticGridView.GridColor = System.Drawing.SystemColors.ControlText;
            this.TradeProtocolStatisticGridView.Location = new System.Drawing.Point(0, 54);
            this.TradeProtocolStatisticGridView.MultiSelect = false;
            this.TradeProtocolStatisticGridView.Name = "TradeProtocolStatisticGridView";
            this.TradeProtocolStatisticGridView.ReadOnly = true;
            this.TradeProtocolStatisticGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.TradeProtocolStatisticGridView.RowHeadersVisible = false;
            this.TradeProtocolStatisticGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.TradeProtocolStatisticGridView.RowTemplate.Height = 23;
            this.TradeProtocolStatisticGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TradeProtocolStatisticGridView.Size = new System.Drawing.Size(1007, 344);
            this.TradeProtocolStatisticGridView.TabIndex = 1;
            this.TradeProtocolStatisticGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.TradeProtocolStatisticGridView_Scroll);
            this.TradeProtocolStatisticGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.TradeProtocolStatisticGridView_CellMouseDown);
            // 
            // FileNameComBox
            // 
            this.FileNameComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileNameComBox.FormattingEnabled = true;
            this.FileNameComBox.Location = new System.Drawing.Point(93, 18);
            this.FileNameComBox.Name = "FileNameComBox";
            this.FileNameComBox.Size = new System.Drawing.Size(195, 20);
            this.FileNameComBox.TabIndex = 2;
            this.FileNameComBox.SelectedIndexChanged += new System.EventHandler(this.FileNameComBox_SelectedIndexChanged);
            // 
            // FileName
            // 
            this.FileName.AutoSize = true;
            this.FileName.Location = new System.Drawing.Point(21, 24);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(65, 12);
            this.FileName.TabIndex = 3;
            this.FileName.Text = "文件名称：";
            // 
            // EndTime
            // 
            this.EndTime.AutoSize = true;
            this.EndTime.Location = new System.Drawing.Point(618, 21);
            this.EndTime.Name = "EndTime";
            this.EndTime.Size = new System.Drawing.Size(41, 12);
            this.EndTime.TabIndex = 5;
            this.EndTime.Text = "label2";
            // 
            // lable0
            // 
            this.lable0.AutoSize = true;
            this.lable0.Location = new System.Drawing.Point(311, 21);
            this.lable0.Name = "lable0";
            this.lable0.Size = new System.Drawing.Size(53, 12);
            this.lable0.TabIndex = 5;
            this.lable0.Text = "起始时间";
            // 
            // BeginTime
            // 
            this.BeginTime.AutoSize = true;
            this.BeginTime.Location = new System.Drawing.Point(378, 21);
            this.BeginTime.Name = "BeginTime";
            this.BeginTime.Size = new System.Drawing.Size(41, 12);
            this.BeginTime.TabIndex = 5;
            this.BeginTime.Text = "label2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(555, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "结束时间";
            // 
            // TradeProtocolStatisticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1007, 398);
            this.Controls.Add(this.lable0);
            this.Controls.Add(this.BeginTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EndTime);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.FileNameComBox);
            this.Controls.Add(this.TradeProtocolStatisticGridView);
            this.DoubleBuffered = true;
            this.Name = "TradeProtocolStatisticForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "交易协议统计";
            this.Load += new System.EventHandler(this.TradeProtocolStatisticForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TradeProtocolStatisticForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TradeProtocolStatisticGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView TradeProtocolStatisticGridView;
        private System.Windows.Forms.ComboBox FileNameComBox;
        private System.Windows.Forms.Label FileName;
        private System.Windows.Forms.Label EndTime;
        private System.Windows.Forms.Label lable0;
        private System.Windows.Forms.Label BeginTime;
        private System.Windows.Forms.Label label4;
    }
}
