namespace TradeClientApp
{
    partial class AgreementForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCel = new System.Windows.Forms.Button();
            this.webBrowserAgreement = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 339);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCel
            // 
            this.btnCel.Location = new System.Drawing.Point(360, 339);
            this.btnCel.Name = "btnCel";
            this.btnCel.Size = new System.Drawing.Size(75, 23);
            this.btnCel.TabIndex = 2;
            this.btnCel.Text = "取消";
            this.btnCel.UseVisualStyleBackColor = true;
            this.btnCel.Click += new System.EventHandler(this.btnCel_Click);
            // 
            // webBrowserAgreement
            // 
            this.webBrowserAgreement.Location = new System.Drawing.Point(12, 12);
            this.webBrowserAgreement.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserAgreement.Name = "webBrowserAgreement";
            this.webBrowserAgreement.Size = new System.Drawing.Size(562, 310);
            this.webBrowserAgreement.TabIndex = 3;
            // 
            // AgreementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 374);
            this.Controls.Add(this.webBrowserAgreement);
            this.Controls.Add(this.btnCel);
            this.Controls.Add(this.btnOK);
            this.Name = "AgreementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "协议";
            this.Load += new System.EventHandler(this.AgreementForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCel;
        private System.Windows.Forms.WebBrowser webBrowserAgreement;
    }
}
