namespace TradeClientApp.Library
{
    /// <summary>
    /// MessageForm 的类型：Q 询问（确定/取消），OK 提示（确定）
    /// </summary>
    public class MessageType
    {
        public const int Q = 0;
        public const int OK = 1;
    }
}
