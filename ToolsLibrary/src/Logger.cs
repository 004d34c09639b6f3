/*
 * Appends time-stamped lines to a log file for the current day under the application's Log folder,
 * one writer at a time. The exception overload writes the exception's full ToString as an Error
 * entry.
 */
using System;
using System.IO;

namespace ToolsLibrary
{
    /// <summary>
    /// 日志：按天追加写入程序目录下的 Log\yyyy-MM-dd.log
    /// </summary>
    public static class Logger
    {
        private static readonly object m_oLock = new object();

        public static void wirte(Exception e)
        {
            wirte(MsgType.Error, e.ToString());
        }

        public static void wirte(MsgType msgType, string msg)
        {
            try
            {
                string szPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // The lock serialises folder creation and appends from all threads, so lines from
                // different callers do not mix.
                lock (m_oLock)
                {
                    Directory.CreateDirectory(szPath);
                    // Each line reads, for example, HH:mm:ss.fff [Error] text, followed by a
                    // newline.
                    File.AppendAllText(Path.Combine(szPath, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        string.Format("{0:HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, msgType, msg, Environment.NewLine));
                }
            }
            catch (Exception)
            {
                // 日志写不进去时不影响调用方
            }
        }
    }
}
