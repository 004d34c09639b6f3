// Stand-in for the business service at the far end of the PMESMessage bus. Started in the
// client's process, it connects a terminal named GlobalInfo.g_szBizServiceIdentity to
// TransferStation.ServerSite and answers each request message from its data file.
using System;
using System.Collections.Generic;
using PMESMessage;
using ToolsLibrary;

namespace BizService
{
    /// <summary>
    /// A failed request: the reply carries RetCode and the message in a ServiceMsgHead.
    /// </summary>
    public class BizException : Exception
    {
        public BizException(long lRetCode, string szMessage)
            : base(szMessage)
        {
            RetCode = lRetCode;
        }

        public long RetCode { get; private set; }
    }

    /// <summary>
    /// The business service: a terminal on the message bus that answers each request
    /// (MessageStruct with a Dictionary body) with a MyDictionary reply or, on failure, a
    /// ServiceMsgHead, addressed back to the sender.
    /// </summary>
    public class Service : IDisposable
    {
        /// <summary>The identity the service takes when the program has named none.</summary>
        public const string DefaultIdentity = "BizService";

        private BizData m_oData;
        private Terminal m_oTerminal;
        private Dictionary<int, Func<Dictionary<string, object>, MyDictionary<string, object>>> m_dirHandlers =
            new Dictionary<int, Func<Dictionary<string, object>, MyDictionary<string, object>>>();

        public Service(string szDataFile)
        {
            m_oData = BizData.Load(szDataFile);
            ReportQueries.Register(m_oData, m_dirHandlers);
            NoticeQueries.Register(szDataFile, m_dirHandlers);
            SettlementQueries.Register(szDataFile, m_dirHandlers);
        }

        /// <summary>
        /// Connects to the bus under GlobalInfo.g_szBizServiceIdentity (naming it when empty) and
        /// pushes "report link connected".
        /// </summary>
        public void Start()
        {
            if (GlobalInfo.g_szBizServiceIdentity.Length == 0)
            {
                GlobalInfo.g_szBizServiceIdentity = DefaultIdentity;
            }
            m_oTerminal = new Terminal();
            m_oTerminal.Identity = GlobalInfo.g_szBizServiceIdentity;
            m_oTerminal.MessageReceived += new EventHandler<MessageEventArgs>(Terminal_MessageReceived);
            m_oTerminal.Connect(TransferStation.ServerSite);
            Push(MessageID.ID_Report_Link_Connect);
        }

        /// <summary>
        /// Pushes "report link lost" and leaves the bus.
        /// </summary>
        public void Stop()
        {
            if (m_oTerminal != null)
            {
                Push(MessageID.ID_Report_Link_UnConnect);
                m_oTerminal.Disconnect();
                m_oTerminal = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Push(MessageID id)
        {
            MessageStruct msg = new MessageStruct();
            msg.Sign = string.Format(GlobalInfo.g_PushMsgFormat, (int)id, (int)enClientMessageType.PushMessageID);
            msg.Sender = m_oTerminal.Identity;
            m_oTerminal.Broadcast(msg.oMessageDocument);
        }

        private void Terminal_MessageReceived(object sender, MessageEventArgs e)
        {
            MessageStruct request = e.Message.Annex as MessageStruct;
            Terminal terminal = m_oTerminal;
            if (request == null || request.MsgType != enClientMessageType.Request || terminal == null)
            {
                return;
            }
            MessageStruct reply = new MessageStruct();
            reply.Sender = terminal.Identity;
            reply.Receiver = request.Sender;
            try
            {
                Func<Dictionary<string, object>, MyDictionary<string, object>> handler;
                if (!m_dirHandlers.TryGetValue(request.MsgId, out handler))
                {
                    throw new BizException(-1, "不支持的请求: " + request.MsgId);
                }
                reply.Content = handler(request.Content as Dictionary<string, object> ?? new Dictionary<string, object>());
                reply.Sign = string.Format(GlobalInfo.g_MsgFormat, request.MsgId, (int)enClientMessageType.ResponseMessageID, DateTime.Now.Ticks);
            }
            catch (Exception ex)
            {
                ServiceMsgHead head = new ServiceMsgHead();
                head.RetCode = ex is BizException ? ((BizException)ex).RetCode : -99;
                head.RetMessage = ex.Message;
                reply.Content = head;
                reply.Sign = string.Format(GlobalInfo.g_MsgFormat, request.MsgId, (int)enClientMessageType.UnSuccess, DateTime.Now.Ticks);
            }
            try
            {
                terminal.Notify(reply.Receiver, reply.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
    }
}
