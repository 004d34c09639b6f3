/*
 * Passes each message unchanged to ToolsLibrary.IO.WriteLog.WriteMsg, adding no formatting or
 * buffering of its own.
 */
namespace TradeClientApp.Library
{
    /// <summary>
    /// 客户端文本日志，写入 ToolsLibrary 的同一个日志文件
    /// </summary>
    public static class WriteLog
    {
        public static void WriteMsg(string msg)
        {
            ToolsLibrary.IO.WriteLog.WriteMsg(msg);
        }
    }
}
