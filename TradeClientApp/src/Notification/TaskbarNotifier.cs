/*
 * Shows a borderless, topmost popup in the bottom-right corner of the primary screen's working
 * area, painting an optional background bitmap, an optional close bitmap and word-wrapped title
 * and content text. Callers set the images, rectangles and click handler first, then call Show,
 * which repositions the window, repaints it and restarts one timer whose tick hides it. Releasing
 * the mouse over the close area hides the popup early; releasing it over the content rectangle
 * raises the registered handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Notification
{
    /// <summary>
    /// 屏幕右下角弹出的通知窗口：背景图、关闭按钮图、标题与内容区域；
    /// Show 后停留 timeToStay 毫秒，AutoHide 时自动隐藏。
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// Both rectangles are client coordinates read on every paint and mouse release, so callers
        /// can replace them between shows; ContentRectangle is also the hit area for the click
        /// handler.
        /// </summary>
        public Rectangle TitleRectangle = new Rectangle(10, 5, 200, 20);
        public Rectangle ContentRectangle = new Rectangle(10, 30, 200, 80);
        public bool AutoHide = true;

        private Bitmap m_bmpBackground;
        private Bitmap m_bmpClose;
        private Point m_ptClose;
        private string m_szTitle = string.Empty;
        private string m_szContent = string.Empty;
        private Timer m_timer = new Timer();
        private EventHandler m_evContentClick;

        public TaskbarNotifier()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(230, 130);
            this.BackColor = Color.LightSteelBlue;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// 背景图（transparencyColor 的部分透明），窗口大小随图
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            m_bmpBackground = new Bitmap(image);
            // Show places the window using its size, so call this before Show.
            this.Size = m_bmpBackground.Size;
            this.TransparencyKey = transparencyColor;
        }

        /// <summary>
        /// 关闭按钮图及其位置
        /// </summary>
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            m_bmpClose = new Bitmap(image);
            m_bmpClose.MakeTransparent(transparencyColor);
            m_ptClose = position;
        }

        /// <summary>
        /// 显示通知；timeToShow、timeToHide 为出现、消失的时长，timeToStay 为停留的毫秒数
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            m_szTitle = title ?? string.Empty;
            m_szContent = content ?? string.Empty;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Anchors the window's bottom-right corner to the working area: a 1920x1040 area and a
            // 230x130 window give (1690, 910).
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            this.Invalidate();
            base.Show();
            // Stopping first restarts the countdown when Show is called again while the popup is
            // still visible.
            m_timer.Stop();
            if (AutoHide)
            {
                // The three durations are only summed, e.g. 500 + 3000 + 500 hides the popup after
                // 4000 ms; Max keeps the interval at least 1 when the sum is zero or negative.
                m_timer.Interval = Math.Max(1, timeToShow + timeToStay + timeToHide);
                m_timer.Start();
            }
        }

        /// <summary>
        /// 单击内容区域时执行的事件
        /// </summary>
        public void SetContentClickEvent(EventHandler contentClick)
        {
            m_evContentClick = contentClick;
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            m_timer.Stop();
            this.Hide();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_bmpBackground != null)
            {
                e.Graphics.DrawImage(m_bmpBackground, 0, 0, m_bmpBackground.Width, m_bmpBackground.Height);
            }
            if (m_bmpClose != null)
            {
                e.Graphics.DrawImage(m_bmpClose, m_ptClose);
            }
            using (Font titleFont = new Font(this.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, m_szTitle, titleFont, TitleRectangle, Color.Black, TextFormatFlags.WordBreak);
            }
            TextRenderer.DrawText(e.Graphics, m_szContent, this.Font, ContentRectangle, Color.Black, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Without a close bitmap, the top-right 20x20 pixels act as the close area.
            Rectangle closeRect = m_bmpClose == null ? new Rectangle(this.Width - 20, 0, 20, 20) : new Rectangle(m_ptClose, m_bmpClose.Size);
            if (closeRect.Contains(e.Location))
            {
                m_timer.Stop();
                this.Hide();
            }
            else if (m_evContentClick != null && ContentRectangle.Contains(e.Location))
            {
                m_evContentClick(this, EventArgs.Empty);
            }
        }
    }
}
