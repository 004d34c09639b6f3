/*
 * About dialog that shows the configured Title and the running assembly's version. Its single
 * button closes it with OK, through Enter or Esc.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// 关于：客户端标题（配置 Title）和程序版本
    /// </summary>
    public class AboutForm : Form
    {
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Button buttonOK;

        public AboutForm()
        {
            InitializeComponent();

            labTitle.Text = (string)Global.HTConfig["Title"];
            // The version prints as four dotted parts, for example 1.0.0.0.
            labVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.labTitle.Location = new System.Drawing.Point(12, 15);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(296, 25);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "交易客户端";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labVersion
            // 
            this.labVersion.Location = new System.Drawing.Point(12, 50);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(296, 20);
            this.labVersion.TabIndex = 1;
            this.labVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(122, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(320, 122);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
