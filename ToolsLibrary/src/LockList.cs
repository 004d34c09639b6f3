/*
 * Keeps items in a string-keyed dictionary guarded by one lock object, so derived lists can add,
 * fetch, clear and snapshot items from several threads. TList is the derived class itself, which
 * lets CopyLock return the derived type and fill its protected dictionary directly. Enumeration
 * reads the live dictionary without the lock, so callers iterate a CopyLock snapshot when other
 * threads may write.
 */
using System.Collections;
using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 线程安全的按键存放的列表，*List 类的共同基类（AddLock/GetLock/ClearLock/CopyLock）
    /// </summary>
    public class LockList<TList, T> : IEnumerable<T> where TList : LockList<TList, T>, new()
    {
        protected readonly object m_oLock = new object();
        protected readonly Dictionary<string, T> m_dicItems = new Dictionary<string, T>();

        public void AddLock(string key, T item)
        {
            // Adding an existing key replaces its item instead of throwing.
            lock (m_oLock)
                m_dicItems[key] = item;
        }

        /// <summary>
        /// 按键取一项，没有时返回默认值
        /// </summary>
        public T GetLock(string key)
        {
            T item;
            // A missing key returns default(T), which is null for reference types, so a stored
            // null looks the same as no entry.
            lock (m_oLock)
                return m_dicItems.TryGetValue(key, out item) ? item : default(T);
        }

        public void ClearLock()
        {
            lock (m_oLock)
                m_dicItems.Clear();
        }

        /// <summary>
        /// 复制一份，供遍历时不受其他线程修改的影响
        /// </summary>
        public TList CopyLock()
        {
            TList copy = new TList();
            lock (m_oLock)
            {
                // Add cannot meet a duplicate here, because the keys come from one dictionary into
                // a fresh one.
                foreach (KeyValuePair<string, T> item in m_dicItems)
                    copy.m_dicItems.Add(item.Key, item.Value);
            }
            return copy;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // This enumerates the live values without taking m_oLock; use CopyLock first when
            // other threads may change the list.
            return m_dicItems.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
