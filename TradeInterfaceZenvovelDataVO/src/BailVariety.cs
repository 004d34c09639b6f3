using Microsoft.Win32;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 对于合作会员
    /// </summary>
    public enum Identity
    {
        /// <summary>
        /// 客户
        /// </summary>
        Client = 0,

        /// <summary>
        /// 会员
        /// </summary>
        Member = 1,
    }


    /// <summary>
    /// 模式
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// Zero is the default, so an unset RunMode value reads as Safe.
        /// </summary>
        Safe = 0,
        Unsafe = 1

    }
}
