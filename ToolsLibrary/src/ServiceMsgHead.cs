/*
 * Carries a failed service reply's return code and message text.
 */
using System;

namespace ToolsLibrary
{
    /// <summary>
    /// 业务服务失败应答的消息头：返回码与返回信息
    /// </summary>
    public class ServiceMsgHead
    {
        public long RetCode;
        public string RetMessage = string.Empty;
    }
}
