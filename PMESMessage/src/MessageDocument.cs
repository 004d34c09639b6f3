/*
 * Carries one message between terminals: a required type code that the station matches against
 * each receiver's subscriptions, free text and an attachment, and the sender's identity, which
 * only the library sets. A broadcast hands this one instance to every receiver, so a change made
 * by one handler is seen by the others.
 */
using System;

namespace PMESMessage
{
    /// <summary>
    /// 消息文档
    /// </summary>
    public class MessageDocument
    {
        private object m_MessageType;
        private object m_Annex;
        private string m_Text;
        private string m_Author;

        /// <summary>
        /// 创建消息文档
        /// </summary>
        /// <param name="typeCode">消息类别</param>
        public MessageDocument(object typeCode)
        {
            // The type code is required because broadcast delivery matches it against
            // subscriptions, and it cannot be changed after construction.
            if (typeCode == null)
                throw new ArgumentNullException("typeCode");
            this.m_MessageType = typeCode;
        }

        /// <summary>
        /// 获取消息类别
        /// </summary>
        public object TypeCode
        {
            get
            {
                return m_MessageType;
            }
        }

        /// <summary>
        /// 获取作者信息（即消息发布者的实例身份）
        /// </summary>
        public string Author
        {
            get
            {
                return m_Author;
            }
            // Terminal.Broadcast and Notify overwrite this on every send, so reusing a document
            // from another terminal stamps it with the new sender.
            internal set
            {
                m_Author = value;
            }
        }

        /// <summary>
        /// 获取或设置文本
        /// </summary>
        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        /// <summary>
        /// 获取或设置附件
        /// </summary>
        public object Annex
        {
            get
            {
                return m_Annex;
            }
            set
            {
                m_Annex = value;
            }
        }
    }
}
