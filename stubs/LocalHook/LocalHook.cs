// Stand-in for the Windows global mouse/keyboard hook (SetWindowsHookEx) that the trading
// client uses to notice user activity for its idle lock. A global hook cannot be had under
// Mono, so this one listens to the application's own input through an IMessageFilter: mouse
// and key messages of any window of this application raise the same events the hook raised.
// Input given to other applications is not seen.
using System;
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 鼠标、键盘活动钩子（应用程序内的替代实现）。构造即开始监听，Stop() 结束监听。
    /// 须在界面线程上创建，消息过滤器随该线程的消息循环工作。
    /// </summary>
    public class LocalHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_MOUSEFIRST = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_MOUSELAST = 0x020E;

        /// <summary>
        /// 鼠标移动、按键、滚轮
        /// </summary>
        public event MouseEventHandler OnMouseActivity;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public LocalHook()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Reports the message and always lets it through.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST)
            {
                MouseEventHandler handler = OnMouseActivity;
                if (handler != null)
                {
                    int iClicks = (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN) ? 1 : 0;
                    int iDelta = m.Msg == WM_MOUSEWHEEL ? (short)((long)m.WParam >> 16) : 0;
                    // Screen coordinates, as a global hook gives them.
                    handler(this, new MouseEventArgs(Control.MouseButtons, iClicks, Control.MousePosition.X, Control.MousePosition.Y, iDelta));
                }
            }
            else if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                KeyEventHandler handler = KeyDown;
                if (handler != null)
                {
                    handler(this, new KeyEventArgs((Keys)((long)m.WParam & 0xFFFF) | Control.ModifierKeys));
                }
            }
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                KeyEventHandler handler = KeyUp;
                if (handler != null)
                {
                    handler(this, new KeyEventArgs((Keys)((long)m.WParam & 0xFFFF) | Control.ModifierKeys));
                }
            }
            return false;
        }
    }
}
