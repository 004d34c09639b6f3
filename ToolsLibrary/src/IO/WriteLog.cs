namespace ToolsLibrary.IO
{
    /// <summary>
    /// 文本日志，写入 ToolsLibrary.Logger 的日志文件
    /// </summary>
    public static class WriteLog
    {
        public static void WriteMsg(string msg)
        {
            Logger.wirte(MsgType.Information, msg);
        }
    }
}
