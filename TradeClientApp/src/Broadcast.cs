/*
 * Keeps received broadcast messages newest first and shows the selected one's content.
 * m_broadcastList and the list box are inserted in step, so a list-box index also indexes the
 * message list. The form outlives user closes and is released only when the application closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// 广播消息窗口。主窗体取服务器时间时收到的广播经 broadCastBuffer 放入列表（最新的在最上），
    /// 并置 Global.broadcastFlag，主窗体的消息按钮随之闪烁，点击后显示本窗口。
    /// 用户关闭只隐藏，主窗体退出时释放。
    /// </summary>
    public class Broadcast : Form
    {
        private List<TradeInterface.Zenvovel.DataVO.Broadcast> m_broadcastList = new List<TradeInterface.Zenvovel.DataVO.Broadcast>();

        private System.Windows.Forms.SplitContainer splitBroadcast;
        private System.Windows.Forms.ListBox listBoxTitle;
        private System.Windows.Forms.TextBox textBoxContent;

        public Broadcast()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加入新收到的广播
        /// </summary>
        /// <param name="broadcastList">服务器返回的广播列表</param>
        public void broadCastBuffer(List<TradeInterface.Zenvovel.DataVO.Broadcast> broadcastList)
        {
            foreach (TradeInterface.Zenvovel.DataVO.Broadcast broadcast in broadcastList)
            {
                // Each item goes to the top, so a batch [A, B] ends up as B, then A, above older
                // messages.
                m_broadcastList.Insert(0, broadcast);
                listBoxTitle.Items.Insert(0, broadcast.Title);
            }
            // Only a non-empty batch selects the newest title and raises the flag; an empty batch
            // changes nothing.
            if (broadcastList.Count > 0)
            {
                listBoxTitle.SelectedIndex = 0;
                Global.broadcastFlag = true;
            }
        }

        private void listBoxTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so no content is loaded then.
            if (listBoxTitle.SelectedIndex >= 0)
            {
                textBoxContent.Text = m_broadcastList[listBoxTitle.SelectedIndex].Content;
            }
        }

        private void Broadcast_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 用户关闭只隐藏，消息留到下次查看
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as the owner or the application closing, let the form
                // close and be disposed.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.splitBroadcast = new System.Windows.Forms.SplitContainer();
            this.listBoxTitle = new System.Windows.Forms.ListBox();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.splitBroadcast.Panel1.SuspendLayout();
            this.splitBroadcast.Panel2.SuspendLayout();
            this.splitBroadcast.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitBroadcast
            // 
            this.splitBroadcast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBroadcast.Location = new System.Drawing.Point(0, 0);
            this.splitBroadcast.Name = "splitBroadcast";
            this.splitBroadcast.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitBroadcast.Panel1.Controls.Add(this.listBoxTitle);
            this.splitBroadcast.Panel2.Controls.Add(this.textBoxContent);
            this.splitBroadcast.Size = new System.Drawing.Size(400, 300);
            this.splitBroadcast.SplitterDistance = 120;
            this.splitBroadcast.TabIndex = 0;
            // 
            // listBoxTitle
            // 
            this.listBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTitle.Name = "listBoxTitle";
            this.listBoxTitle.TabIndex = 0;
            this.listBoxTitle.SelectedIndexChanged += new System.EventHandler(this.listBoxTitle_SelectedIndexChanged);
            // 
            // textBoxContent
            // 
            this.textBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.ReadOnly = true;
            this.textBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContent.TabIndex = 1;
            // 
            // Broadcast
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.splitBroadcast);
            this.Name = "Broadcast";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "广播消息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Broadcast_FormClosing);
            this.splitBroadcast.Panel1.ResumeLayout(false);
            this.splitBroadcast.Panel2.ResumeLayout(false);
            this.splitBroadcast.Panel2.PerformLayout();
            this.splitBroadcast.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
