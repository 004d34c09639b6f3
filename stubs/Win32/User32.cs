// Stand-in for the user32.dll functions the trading client imports (SystemParametersInfo,
// MoveWindow, SendMessage). Mono has no user32, so each one does the same work through
// Windows Forms: the work area comes from Screen, a window of this application is found by
// its handle and moved or handed the message. Windows of other applications are not reached.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Win32
{
    public static class User32
    {
        /// <summary>
        /// SystemParametersInfo action: the work area of the primary screen
        /// </summary>
        public const int SPI_GETWORKAREA = 0x0030;

        /// <summary>
        /// Only SPI_GETWORKAREA is served: the work area (screen less task bars) goes to pvParam.
        /// </summary>
        public static bool SystemParametersInfo(int uiAction, int uiParam, ref Rectangle pvParam, int fWinIni)
        {
            if (uiAction != SPI_GETWORKAREA)
            {
                return false;
            }
            pvParam = Screen.PrimaryScreen.WorkingArea;
            return true;
        }

        /// <summary>
        /// Moves and sizes the window of this application whose handle is hWnd.
        /// </summary>
        public static bool MoveWindow(int hWnd, int x, int y, int nWidth, int nHeight, int bRepaint)
        {
            Control control = Control.FromHandle(new IntPtr(hWnd));
            if (control == null)
            {
                return false;
            }
            control.SetBounds(x, y, nWidth, nHeight);
            if (bRepaint != 0)
            {
                control.Invalidate();
            }
            return true;
        }

        /// <summary>
        /// Hands the message to the window procedure of this application's window hWnd and returns
        /// its result, as SendMessage does; 0 when no such window exists.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, uint wParam, uint lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return 0;
            }
            Message m = Message.Create(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam));
            object[] args = { m };
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            if (control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(delegate { wndProc.Invoke(control, args); }));
            }
            else
            {
                wndProc.Invoke(control, args);
            }
            return ((Message)args[0]).Result.ToInt32();
        }
    }
}
