/*
 * Entry point that runs TestForm as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace TradeControlLib
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new TestForm());
        }
    }
}
