using System;

namespace MELNOTOR.Log
{
    /// <summary>
    /// Message kinds of this log namespace; each has the value of its ToolsLibrary.MsgType namesake.
    /// </summary>
    public enum MsgType
    {
        Unknown = ToolsLibrary.MsgType.Unknown,
        Information = ToolsLibrary.MsgType.Information,
        Warning = ToolsLibrary.MsgType.Warning,
        Error = ToolsLibrary.MsgType.Error,
        Success = ToolsLibrary.MsgType.Success
    }

    /// <summary>
    /// Writes through ToolsLibrary.Logger, the one log writer.
    /// </summary>
    public static class Logger
    {
        public static void wirte(Exception e)
        {
            ToolsLibrary.Logger.wirte(e);
        }

        public static void wirte(MsgType msgType, string msg)
        {
            ToolsLibrary.Logger.wirte((ToolsLibrary.MsgType)msgType, msg);
        }
    }
}
