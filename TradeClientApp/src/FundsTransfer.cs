/*
 * Shows a small dialog containing the configured fund-transfer URL as a link and opens it when
 * clicked. The dialog removes its own entry from Global.HtForm when it closes, so the next request
 * creates a new window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// 资金划转窗口：给出划转网页（配置 AddressTransfer）的地址，点击后在浏览器中打开。
    /// 窗口登记在 Global.HtForm["fundsTransfer"]，关闭时注销，下次点击重新打开。
    /// </summary>
    public class FundsTransfer : Form
    {
        private string m_szUrl;
        private LinkLabel linkUrl;

        public FundsTransfer(string url)
        {
            // A null URL is stored as an empty string so the link text and Process.Start get a
            // non-null value.
            m_szUrl = url ?? string.Empty;

            // Falls back to a fixed title when no resource manager is loaded.
            this.Text = Global.M_ResourceManager == null ? "资金划转" : Global.M_ResourceManager.GetString("TradeStr_ButtonFundsTransfer");
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;

            linkUrl = new LinkLabel();
            linkUrl.Text = m_szUrl;
            linkUrl.Location = new Point(12, 30);
            linkUrl.Size = new Size(396, 30);
            linkUrl.TextAlign = ContentAlignment.MiddleCenter;
            linkUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(linkUrl_LinkClicked);
            this.Controls.Add(linkUrl);

            this.FormClosed += new FormClosedEventHandler(FundsTransfer_FormClosed);
        }

        private void linkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the URL to the shell, which opens the default handler. Failures, such as
                // an empty URL, are logged rather than shown.
                Process.Start(m_szUrl);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("打开资金划转页面失败：" + ex.Message);
            }
        }

        private void FundsTransfer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the entry under the same key the opener uses, so a closed window is not
            // reused.
            Global.HtForm.Remove("fundsTransfer");
        }
    }
}
