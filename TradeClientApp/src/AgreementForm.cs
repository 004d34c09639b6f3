/*
 * Shows the agreement dialog. On load it takes its icon and captions from the shared global
 * resources, then fills the browser either from a configured URL or from a local text file with
 * the signed-in account and name inserted. Local content is locked against further navigation and
 * shown in a small font. The buttons close the form with DialogResult.OK or DialogResult.No for
 * the caller to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TradeClientApp
{
    public partial class AgreementForm : Form
    {
        public AgreementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 协议窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AgreementForm_Load(object sender, EventArgs e)
        {
            SetControlText();
        }

        /// <summary>
        /// 按国际化资源设置界面显示文本
        /// </summary>
        private void SetControlText()
        {
            this.Icon = TradeClientApp.Library.Global.SystamIcon;
            // The window title set here is reused below as the fallback message when no agreement
            // file exists.
            this.Text = TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_AM_AGREEMENT");
            btnOK.Text = TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_AM_BTNOK");
            btnCel.Text = TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_AM_BTNCEL");

            //设置协议帮助显示
            webBrowserAgreement.Visible = true;
            string url = string.Empty;
            //有系统参数配置优先使用不为空的配置
            if (TradeClientApp.Library.Global.HTConfig != null && TradeClientApp.Library.Global.HTConfig.Contains("AgreementLicense"))
            {
                url = (string)TradeClientApp.Library.Global.HTConfig["AgreementLicense"];
            }
            // A non-empty AgreementLicense entry in HTConfig takes precedence; an absent or empty
            // one falls back to the local file.
            if (url.Length > 0)
            {
                // Remote pages keep normal navigation and styling, since the Navigating and
                // DocumentCompleted handlers are attached only in the local-file branch.
                webBrowserAgreement.Url = new Uri(url);
            }
            else
            {
                string strHelpText = string.Empty;
                // A relative path, so the file is looked up in the process's current working
                // directory.
                string strPath = "Agreement.txt";

                if (!System.IO.File.Exists(strPath))
                {
                    strHelpText = "暂无" + this.Text;
                }
                else
                {
                    // Read with Encoding.Default, so the file has to be saved in the encoding that
                    // setting yields on this machine.
                    System.IO.StreamReader sr = new System.IO.StreamReader(strPath, Encoding.Default);

                    String line;

                    // Lines are appended with no separator, so the file's line breaks do not reach
                    // the document text.
                    while ((line = sr.ReadLine()) != null)
                    {
                        strHelpText += line;
                    }
                    sr.Close();
                }
                strHelpText = AddUserIDandName(strHelpText);
                webBrowserAgreement.DocumentText = strHelpText;
                // Cancels every navigation raised after this point, such as link clicks, so the
                // inserted agreement text stays on screen.
                webBrowserAgreement.Navigating += new WebBrowserNavigatingEventHandler(webBrowserAgreement_Navigating);
                webBrowserAgreement.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowserAgreement_DocumentCompleted);
            }

        }

        /// <summary>
        /// 通用协议中添加登陆的帐号和姓名
        /// </summary>
        /// <param name="license">协议内容</param>
        /// <returns>返回替换后的协议内容</returns>
        private string AddUserIDandName(string license)
        {
            if (!string.IsNullOrEmpty(license))
            {
                // Only the first full-width colon '：' is used, and an ASCII ':' does not match.
                // For "AB：CD" the colon is at index 2, so the account label, UserID, two spaces,
                // the name label and UserName go in at index 3, right after it. Null, empty or
                // colon-free text comes back unchanged.
                int indexColon = license.IndexOf('：');
                if (indexColon > -1)
                {
                    license = license.Insert(indexColon + 1, TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_AM_USERID")
                        + TradeClientApp.Library.Global.UserID + "  " + TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_AM_NAME")
                        + TradeClientApp.Library.Global.UserName);
                }
            }
            return license;
        }

        /// <summary>
        /// 禁用Url跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowserAgreement_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// 设置协议内容样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowserAgreement_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Setting Body.Style replaces any inline style already on the body.
            webBrowserAgreement.Document.Body.Style = "font-size:x-small;";
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCel_Click(object sender, EventArgs e)
        {
            // Cancel reports DialogResult.No rather than DialogResult.Cancel, so callers have to
            // test for OK or No.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
