/*
 * Holds one bus message's routing fields and content, and parses the message number and type out
 * of the '|'-separated Sign.
 */
using System;
using PMESMessage;

namespace ToolsLibrary
{
    /// <summary>
    /// PMESMessage 总线上的一条请求或应答。Sign 按 GlobalInfo.g_MsgFormat（消息号|消息类型|时间）
    /// 或 g_PushMsgFormat（消息号|消息类型）组成
    /// </summary>
    public class MessageStruct
    {
        public string Sign = string.Empty;
        public string Sender = string.Empty;
        public string Receiver = string.Empty;
        public object Content;

        public int MsgId
        {
            // A non-numeric first segment gives -1; an empty Sign splits into one empty segment
            // and also gives -1.
            get { return util.Tools.StrToInt(Sign.Split('|')[0], -1); }
        }

        public enClientMessageType MsgType
        {
            get
            {
                string[] parts = Sign.Split('|');
                // A Sign with no second segment maps to UnKnow; a non-numeric second segment is
                // cast from -1.
                return parts.Length > 1 ? (enClientMessageType)util.Tools.StrToInt(parts[1], -1) : enClientMessageType.UnKnow;
            }
        }

        /// <summary>
        /// 装着本消息的消息文档，类别为 Sign
        /// </summary>
        public MessageDocument oMessageDocument
        {
            get
            {
                // Each read builds a new document whose Annex points back to this message.
                MessageDocument doc = new MessageDocument(Sign);
                doc.Annex = this;
                return doc;
            }
        }
    }
}
