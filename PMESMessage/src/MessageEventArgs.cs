/*
 * Wraps a message document with the routing data that a terminal hands to the transfer station and
 * that receivers then get in MessageReceived. A broadcast sets only IsBroadcast. A directed
 * notification leaves it false and sets Target and IsWaitForEnd, which stay internal because only
 * the station reads them. The same instance reaches every receiver.
 */
using System;

namespace PMESMessage
{
    /// <summary>
    /// 消息事件参数
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// Identity key that the station looks up in its terminal list, ignored when IsBroadcast is
        /// true.
        /// </summary>
        private string m_Target;
        private bool m_isbroad;
        /// <summary>
        /// When true, the station calls its delivery on the sending thread instead of starting it
        /// asynchronously.
        /// </summary>
        private bool m_iswait;
        private MessageDocument m_Message;

        /// <summary>
        /// 获取定向通知时的目标实例身份
        /// </summary>
        internal string Target
        {
            get
            {
                return m_Target;
            }
            set
            {
                m_Target = value;
            }
        }

        /// <summary>
        /// 获取事件是否为广播事件
        /// </summary>
        public bool IsBroadcast
        {
            get
            {
                return m_isbroad;
            }
            internal set
            {
                m_isbroad = value;
            }
        }

        /// <summary>
        /// 获取是否等待定向通知的处理结果
        /// </summary>
        internal bool IsWaitForEnd
        {
            get
            {
                return m_iswait;
            }
            set
            {
                m_iswait = value;
            }
        }

        /// <summary>
        /// 获取消息对象
        /// </summary>
        public MessageDocument Message
        {
            get
            {
                return m_Message;
            }
        }

        /// <summary>
        /// 初始化 MessageEventArgs 类的新实例
        /// </summary>
        /// <param name="message">消息对象</param>
        public MessageEventArgs(MessageDocument message)
        {
            // There is no null check here, but Terminal rejects a null document before it builds
            // these arguments.
            this.m_Message = message;
        }
    }
}
