/*
 * Shows a top-most warning about the fund safety rate, held as one shared window. Instance()
 * creates the form lazily with a double-checked lock, and Dispose clears that cached reference so
 * a later call builds a new window. Callers set FundSafety and then call SetControlText to refresh
 * the message. Closing by button or by the window's close box runs CloseForm, which stores the
 * checkbox state in IsStopWarning, hides the window and clears IsShown so the caller can show it
 * again.
 */
namespace TradeClientApp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;

    using TradeClientApp.Library;

    public class FundWarningForm : System.Windows.Forms.Form
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.CheckBox checkBoxISStopWarning;

        #endregion

        #region Constructory

        /// <summary>
        /// Volatile so that a thread reading the reference outside the lock in Instance() sees the
        /// latest write.
        /// </summary>
        private static volatile FundWarningForm instance;

        protected override void Dispose(bool disposing)
        {
            // Dropping the cached reference here makes the next Instance() call build a fresh form
            // instead of returning a disposed one.
            if (instance != null) instance = null;

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.labMessage = new System.Windows.Forms.Label();
            this.checkBoxISStopWarning = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(104, 125);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.ForeColor = System.Drawing.Color.Red;
            this.labMessage.Location = new System.Drawing.Point(40, 37);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(203, 12);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "当前资金安全率为30%，低于预警值！";
            // 
            // checkBoxISStopWarning
            // 
            this.checkBoxISStopWarning.AutoSize = true;
            this.checkBoxISStopWarning.Location = new System.Drawing.Point(42, 81);
            this.checkBoxISStopWarning.Name = "checkBoxISStopWarning";
            this.checkBoxISStopWarning.Size = new System.Drawing.Size(180, 16);
            this.checkBoxISStopWarning.TabIndex = 2;
            this.checkBoxISStopWarning.Text = "资金安全率改变之前不再提醒";
            this.checkBoxISStopWarning.UseVisualStyleBackColor = true;
            // 
            // FundWarningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 175);
            this.Controls.Add(this.checkBoxISStopWarning);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FundWarningForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "预警提示";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FundWarningForm_FormClosing);
            this.Load += new System.EventHandler(this.FundWarningForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 单例模式实现
        /// </summary>
        /// <returns></returns>
        public static FundWarningForm Instance()
        {
            // The first check skips the lock once the form exists, and the second check inside the
            // lock stops two racing threads from each creating a form.
            if (instance == null)
            {
                lock (typeof(FundWarningForm))
                {
                    if (instance == null)
                    {
                        instance = new FundWarningForm();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 构造函数 -- 初始化控件
        /// </summary>
        public FundWarningForm()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
            // This runs while fundSafety is still 0, so the message shows 0 until FundSafety is
            // set and SetControlText is called.
            InitControlText();
        }
        #endregion

        #region Protperty


        /// <summary>
        /// 资金安全率低于预警值不提醒参数
        /// </summary>
        private bool isStopWarning = false;
        public bool IsStopWarning
        {
            get { return isStopWarning; }
            set { isStopWarning = value; }
        }
        /// <summary>
        /// 资金预警弹出窗体是否弹出的标志
        /// </summary>
        private bool isShown = false;
        public bool IsShown
        {
            get { return isShown; }
            set { isShown = value; }
        }

        private double fundSafety;

        public double FundSafety
        {
            get { return fundSafety; }
            set { fundSafety = value; }
        }

        #endregion

        private void FundWarningForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitControlText()
        {
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
            this.Text = Global.M_ResourceManager.GetString("TradeStr_Fund_FundWarningForm");
            string strWarningMessage = Global.M_ResourceManager.GetString("TradeStr_Fund_WarningMessage");
            // Without a resource string, the label keeps its designer text.
            if (strWarningMessage != null)
            {
                this.labMessage.Text = string.Format(strWarningMessage, FundSafety.ToString());
            }
            this.checkBoxISStopWarning.Text = Global.M_ResourceManager.GetString("TradeStr_Fund_StopWarning");
            //窗体指定重新定位
            int width;
            int height;
            {
                Rectangle rc = Screen.PrimaryScreen.WorkingArea;
                width = rc.Width;
                height = Screen.PrimaryScreen.WorkingArea.Height;
                // Puts the window in the bottom-right corner of the primary work area; for
                // example, a 1920×1040 work area and a 312×214 form give (1608, 826).
                this.Location = new System.Drawing.Point(width - this.Width, height - this.Height);
            }
        }

        /// <summary>
        ///  关闭按钮实现逻辑 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.CloseForm(); 
        }

        /// <summary>
        /// 窗体关闭执行的具体逻辑
        /// </summary>
        private void CloseForm()
        {
            // The checkbox is read only on close, so IsStopWarning changes only when the window is
            // dismissed, not as the box is ticked.
            if (this.checkBoxISStopWarning.Checked)
            {
                this.isStopWarning = true;
            }
            else
            {
                this.isStopWarning = false;
            }
            // Hiding rather than closing keeps the single instance and its controls alive for the
            // next warning.
            this.Hide();
            this.isShown = false;
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        public void SetControlText(bool isUpdateFlag)
        {
            string strWarningMessage = Global.M_ResourceManager.GetString("TradeStr_Fund_WarningMessage");
            this.labMessage.Text = string.Format(strWarningMessage, FundSafety.ToString());
            // A true flag clears the user's opt-out, so the warning shows again after the rate has
            // changed.
            if (isUpdateFlag)
            {
                this.checkBoxISStopWarning.Checked = false;
                this.isStopWarning = false;    
            }
        }
        /// <summary>
        /// 窗体关闭响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FundWarningForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm();
            // Cancelling a user's close keeps the single instance alive, so Instance() keeps
            // returning the same window; only Dispose clears the cached reference.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as application exit, are not cancelled, so the form
                // can then close and be disposed.
                e.Cancel = true;
            }
        }
    }
}
