using System.Collections.ObjectModel;

namespace PMESMessage
{
    /// <summary>
    /// 终端对象列表
    /// </summary>
    public sealed class TerminalCollection : KeyedCollection<string, Terminal>
    {
        /// <summary>
        /// 重写 KeyedCollection 类的这个方法，实现自己的 item 的键值
        /// </summary>
        protected override string GetKeyForItem(Terminal item)
        {
            // The key is read when an item is added, so Identity must not change while listed,
            // which the Terminal setter enforces.
            return item.Identity;
        }

    }
}
