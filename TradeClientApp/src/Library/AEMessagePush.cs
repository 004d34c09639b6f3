/*
 * Connects a messaging terminal to the service site and turns operation-command replies into a
 * signal on AESemaphores. Each incoming message is unwrapped to a MessageStruct and handled
 * synchronously on the thread that raised the event. A successful submission, when the DataProcess
 * is not an agency and its identity is Unkown, also reloads holdings before the signal is set.
 * Errors are logged, and errors inside the handler still set the signal.
 */
#region 命名空间
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using HttpTrade;
using ToolsLibrary;
using TradeInterface;
using PMESMessage;
using System.Net.Sockets;
using System.Threading;
#endregion
namespace TradeClientApp.Library
{
    public class AEMessagePush
    {
        /// <summary>
        /// 操作命令消息ID
        /// </summary>
        private const int OperCommandMsgId = 40002;

        private Terminal m_oTerminal;
        private DataProcess m_odp;
        private string m_szIdentity = string.Empty;
        /// <summary>
        /// 接受到信号后执行Set
        /// </summary>
        public AutoResetEvent AESemaphores = new AutoResetEvent(false);
        public AEMessagePush(DataProcess dp)
        {
            // The receiver identity is built from the event's OS handle, which differs between
            // instances alive at the same time.
            m_szIdentity = "DataProcess" + this.AESemaphores.Handle.ToString();
            m_oTerminal = new Terminal();
            m_oTerminal.Identity = m_szIdentity;//客户端接收消息ID
            m_oTerminal.ServiceSite = TransferStation.ServerSite;//PM专服
            m_oTerminal.MessageReceived += Message_MessageReceived;
            m_oTerminal.Connect(TransferStation.ServerSite);
            // m_odp is assigned after Connect, so a message handled before this line sees null,
            // skips the holdings reload, and still sets the signal.
            m_odp = dp;
        }
        /// <summary>
        /// 消息从AE
        /// 接收AE发来的消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                MessageStruct msg = (MessageStruct)e.Message.Annex;
                GlobalInfo.Del_MessageResponse Del = new GlobalInfo.Del_MessageResponse(MsgResponse);
                Del(msg);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
            }
        }
        private void MsgResponse(MessageStruct msg)
        {
            try
            {
                // Only message ID 40002 is acted on; any other ID returns without setting the
                // signal.
                switch (msg.MsgId)
                {
                    case OperCommandMsgId:
                        if (msg.MsgType == enClientMessageType.SubmitSuccess)
                            if (m_odp != null && !m_odp.IsAgency && m_odp.sIdentity == Identity.Unkown)//[单]合同数据创建/修改／删除成功后一起刷新持仓
                                m_odp.GetLoadholdhedging();
                        this.AESemaphores.Set();//直接设置信号,没有等待返回MsgTradeCapitalRefreshed/MsgHoldingPositionRefreshed
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
                // Setting the event here too releases any thread waiting on it even when handling
                // fails.
                this.AESemaphores.Set();
            }
        }

        #region 获取商品信息
        public bool GetSettlementCommodityInfo()
        {
            try
            {
                // Always reports success without fetching anything.
                return true;
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
                return false;
            }
        }
        #endregion
    }
}
