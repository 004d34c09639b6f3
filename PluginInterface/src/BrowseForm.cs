using System;
using System.Drawing;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// 显示网页的窗口：上方为地址，下方为浏览器控件
    /// </summary>
    public class BrowseForm : Form
    {
        private TextBox txtAddress;
        private WebBrowser webBrowser;

        public BrowseForm(Uri uri)
        {
            this.txtAddress = new TextBox();
            this.txtAddress.Dock = DockStyle.Top;
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Text = uri.ToString();
            this.webBrowser = new WebBrowser();
            this.webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.txtAddress);
            this.ClientSize = new Size(800, 600);
            this.Text = uri.ToString();
            this.webBrowser.Url = uri;
        }
    }
}
