namespace PMESMessage
{
    /// <summary>
    /// 终端接口,需要发送广播或定向通知的类型，应该实现这个接口
    /// </summary>
    public interface ITerminal
    {
        /// <summary>
        /// 获取终端元素
        /// </summary>
        Terminal Terminal { get; }
    }
}
