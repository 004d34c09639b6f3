/*
 * Counts disconnects, and after RetryCount in a row it runs every registered action once and
 * resets the count. The count and the action list share one lock. The actions are copied out and
 * run after the lock is released, so a slow action does not block other threads that are counting
 * or registering.
 */
using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 断线重试的简单算法：连续断线达到 RetryCount 次时，依次执行登记的动作（切换到下一条线路），
    /// 然后重新计数。EnableAlgorithm 为 false 时什么也不做。
    /// </summary>
    public class SimpleAlgorithmMultiServerController : IAlgorithmMultiServerController
    {
        private readonly object m_oLock = new object();
        private readonly List<ActionEvent> m_lActions = new List<ActionEvent>();
        private int m_iFailCount = 0;

        /// <summary>
        /// 是否在断线时切换线路
        /// </summary>
        public bool EnableAlgorithm = false;

        /// <summary>
        /// 切换线路前允许的连续断线次数
        /// </summary>
        public int RetryCount = 5;

        /// <summary>
        /// 记一次断线；达到 RetryCount 次时执行登记的动作
        /// </summary>
        public void Algorithm()
        {
            ActionEvent[] actions;
            lock (m_oLock)
            {
                if (!EnableAlgorithm)
                {
                    return;
                }
                m_iFailCount++;
                // With RetryCount 5, the first four calls only count; the fifth resets the count
                // to 0 and runs the actions. A RetryCount of 1 or less fires on every call.
                if (m_iFailCount < RetryCount)
                {
                    return;
                }
                m_iFailCount = 0;
                actions = m_lActions.ToArray();
            }
            foreach (ActionEvent action in actions)
            {
                action();
            }
        }

        /// <summary>
        /// 登记切换线路时执行的动作；同一动作只登记一次
        /// </summary>
        public void RegistrationAction(ActionEvent e)
        {
            lock (m_oLock)
            {
                // Delegate equality compares target and method, so the same handler registered
                // twice is stored once; null is ignored.
                if (e != null && !m_lActions.Contains(e))
                {
                    m_lActions.Add(e);
                }
            }
        }
    }
}
