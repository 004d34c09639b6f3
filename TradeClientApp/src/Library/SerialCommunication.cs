/*
 * Runs blocking request-reply queries against the business service on the message bus and turns
 * the result tables into institution, protocol and settlement lists. Each public method calls
 * Query, which opens a one-off terminal and sends one request. It then waits in WaitReply until
 * Message_MessageReceived stores a matching reply and signals the event, and finally disconnects.
 * The waited message id, the reply slot and the event are instance state shared by these steps, so
 * one instance handles one query at a time. Row fields are read through Text, which tolerates
 * absent columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using PMESMessage;
using ToolsLibrary;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 经消息总线向业务服务（GlobalInfo.g_szBizServiceIdentity）同步查询：发出请求后等待同一消息号的应答，
    /// 最长 GlobalInfo.g_iRequestOverTime 秒。业务服务不在总线上、超时或应答失败时返回空列表。
    /// </summary>
    public class SerialCommunication
    {
        /// <summary>
        /// An auto-reset event: one Set releases one WaitOne, and the event then returns to
        /// unsignalled.
        /// </summary>
        private readonly AutoResetEvent m_oReplied = new AutoResetEvent(false);
        private MessageStruct m_oReply;
        /// <summary>
        /// The message id that the handler compares incoming replies against, set just before each
        /// request is sent.
        /// </summary>
        private int m_iWaitMsgId;

        /// <summary>
        /// 登录后须阅知的制度
        /// </summary>
        public List<Institution> GetInstitutionData(string userId, string sessionId)
        {
            // Returns an empty list rather than null when the query fails.
            List<Institution> list = new List<Institution>();
            DataTable table = Query((int)MessageID.ID_Institution_Get, userId, sessionId);
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    Institution institution = new Institution();
                    institution.InstitutionID = Text(row, SystemKey.Key_Institution_ID);
                    institution.Title = Text(row, SystemKey.Key_Institution_Title);
                    institution.InstitutionContent = Text(row, SystemKey.Key_Institution_Content);
                    institution.Publish = Text(row, SystemKey.Key_Institution_Publish);
                    institution.SendTime = Text(row, SystemKey.Key_Institution_SendTime);
                    list.Add(institution);
                }
            }
            return list;
        }

        /// <summary>
        /// 交易商待签署的协议
        /// </summary>
        public List<ProtocalQ> GetProtocalQuery(string userId, string sessionId)
        {
            List<ProtocalQ> list = new List<ProtocalQ>();
            // Reads fixed column names instead of SystemKey constants and returns an empty list on
            // failure, like GetInstitutionData.
            DataTable table = Query((int)MessageID.ID_Client_Signturn_Agreement_Quey, userId, sessionId);
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    ProtocalQ protocal = new ProtocalQ();
                    protocal.ProtocalID = Text(row, "PROTOCAL_ID");
                    protocal.ProtocalName = Text(row, "PROTOCAL_NAME");
                    protocal.ProtocalContent = Text(row, "PROTOCAL_CONTENT");
                    protocal.ProtocalType = Text(row, "PROTOCAL_TYPE");
                    list.Add(protocal);
                }
            }
            return list;
        }

        /// <summary>
        /// 交收仓库（40001）存入 GlobalInfo.g_cWarehouseInfoList（键为仓库代码），可交收商品（40002）存入
        /// g_cSettlementCommodityList（键为商品代码加特别会员代码）
        /// </summary>
        public void GetSettlementInfo(string userId, string sessionId)
        {
            // The caches are cleared only after a table arrives, so a failed query keeps their
            // previous contents.
            DataTable table = Query((int)MessageID.ID_Settlement_Repertory_Get, userId, sessionId);
            if (table != null)
            {
                GlobalInfo.g_cWarehouseInfoList.ClearLock();
                foreach (DataRow row in table.Rows)
                {
                    string id = Text(row, SystemKey.Key_Settlement_Warehouse_WarehouseID);
                    // Rows that share a warehouse code merge into one entry, and later rows add
                    // only their commodity and firm pair.
                    WarehouseInfo warehouse = GlobalInfo.g_cWarehouseInfoList.GetLock(id);
                    if (warehouse == null)
                    {
                        warehouse = new WarehouseInfo();
                        warehouse.m_szWarehouseID = id;
                        warehouse.m_szWarehouseName = Text(row, SystemKey.Key_Settlement_Warehouse_WarehouseName);
                        warehouse.m_szWarehouseAddress = Text(row, SystemKey.Key_Settlement_Warehouse_WarehouseAddress);
                        warehouse.m_szWarehouseTel = Text(row, SystemKey.Key_Settlement_Warehouse_WarehouseTel);
                        warehouse.m_szWarehousePerson = Text(row, SystemKey.Key_Settlement_Warehouse_WarehousePerson);
                        GlobalInfo.g_cWarehouseInfoList.AddLock(id, warehouse);
                    }
                    // Every row appends its commodity, so a warehouse lists as many commodities as
                    // it has rows.
                    warehouse.m_SettlementCommodityList.Add(new CommodityID() { m_id = Text(row, SystemKey.Key_Settlement_Warehouse_WarehouseCommodity), m_firmId = Text(row, SystemKey.Key_Settlement_Warehouse_CommodityFirmId) });
                }
            }
            table = Query((int)MessageID.ID_Settlement_Commodity_Get, userId, sessionId);
            if (table != null)
            {
                GlobalInfo.g_cSettlementCommodityList.ClearLock();
                foreach (DataRow row in table.Rows)
                {
                    // The commodity code and firm code are joined directly, so A01 and F9 give the
                    // key A01F9.
                    string key = Text(row, SystemKey.Key_Settlement_Commodity_CommodityId) + Text(row, SystemKey.Key_Settlement_Commodity_FirmId);
                    SettlementCommodity commodity = GlobalInfo.g_cSettlementCommodityList.GetLock(key);
                    if (commodity == null)
                    {
                        commodity = new SettlementCommodity();
                        commodity.m_szCommodityID = Text(row, SystemKey.Key_Settlement_Commodity_CommodityId);
                        GlobalInfo.g_cSettlementCommodityList.AddLock(key, commodity);
                    }
                    // Each row adds one unit, one scale and one settlement date range to its
                    // commodity's list.
                    Norms norms = new Norms();
                    norms.m_unit = Text(row, SystemKey.Key_Settlement_Commodity_CommodityUnit);
                    // An empty or non-numeric scale throws FormatException, which is not caught
                    // here.
                    norms.m_scale = Convert.ToInt32(Text(row, SystemKey.Key_Settlement_Commodity_CommodityScale));
                    norms.m_sSettlementMinDate = Text(row, SystemKey.Key_Settlement_Commodity_MinDate);
                    norms.m_sSettlementMaxDate = Text(row, SystemKey.Key_Settlement_Commodity_MaxDate);
                    commodity.m_NormsList.Add(norms);
                }
            }
        }

        private static string Text(DataRow row, string column)
        {
            // A missing column yields an empty string, and a DBNull value also converts to an
            // empty string.
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : string.Empty;
        }

        /// <summary>
        /// 发出 msgId 请求（用户、会话），返回应答的结果表；失败时为 null
        /// </summary>
        private DataTable Query(int msgId, string userId, string sessionId)
        {
            string service = GlobalInfo.g_szBizServiceIdentity;
            TransferStation site = TransferStation.ServerSite;
            // Without a registered service identity, no terminal is created and nothing is sent.
            if (string.IsNullOrEmpty(service) || !site.ContainsTerminal(service))
            {
                Logger.wirte(MsgType.Warning, string.Format("业务服务不在消息总线上，未查询 {0}", msgId));
                return null;
            }
            Terminal terminal = new Terminal();
            try
            {
                // A new identity built from a GUID for each call makes every terminal distinct on
                // the bus.
                terminal.Identity = string.Format("SerialCommunication_{0}", Guid.NewGuid());
                terminal.ServiceSite = site;
                terminal.MessageReceived += Message_MessageReceived;
                terminal.Connect(site);

                Dictionary<string, object> content = new Dictionary<string, object>();
                content.Add(SystemKey.Key_Bulletin_req_UserID, userId);
                content.Add(SystemKey.Key_Bulletin_req_sessionid, sessionId);
                MessageStruct msg = new MessageStruct();
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, msgId, (int)enClientMessageType.Request, DateTime.Now.Ticks);
                msg.Sender = terminal.Identity;
                msg.Receiver = service;
                msg.Content = content;
                // The id and reply slot are reset before Notify, because the reply can arrive on
                // another thread as soon as the request leaves.
                m_iWaitMsgId = msgId;
                m_oReply = null;
                terminal.Notify(msg.Receiver, msg.oMessageDocument);

                if (!WaitReply())
                {
                    Logger.wirte(MsgType.Warning, string.Format("查询 {0} 超时", msgId));
                    return null;
                }
                // The handler fills m_oReply before it sets the event, so the reply is read only
                // after WaitReply returns true.
                MyDictionary<string, object> result = m_oReply.Content as MyDictionary<string, object>;
                // A reply counts as a success only when it has the success message type and a
                // dictionary holding the result-list key. Anything else is logged, using the
                // service's RetMessage when the content is a ServiceMsgHead.
                if (m_oReply.MsgType != enClientMessageType.Success || result == null || !result.ContainsKey(SystemKey.xml_resp_resultlist))
                {
                    ServiceMsgHead head = m_oReply.Content as ServiceMsgHead;
                    Logger.wirte(MsgType.Warning, string.Format("查询 {0} 失败：{1}", msgId, head == null ? Convert.ToString(m_oReply.Content) : head.RetMessage));
                    return null;
                }
                // The DataTable is taken from the result-list entry of the reply.
                return result.GetTypeData<DataTable>(SystemKey.xml_resp_resultlist);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                return null;
            }
            finally
            {
                // Runs on every path, including timeouts and exceptions, so each query's terminal
                // is always disconnected.
                terminal.Disconnect();
            }
        }

        /// <summary>
        /// 等待应答。在界面线程上调用时一边等一边处理窗口消息，交给界面线程的应答才能到达
        /// </summary>
        private bool WaitReply()
        {
            // With a timeout of 10 seconds, the loop polls about 200 times at 50 ms intervals
            // before giving up.
            DateTime end = DateTime.Now.AddSeconds(GlobalInfo.g_iRequestOverTime);
            while (!m_oReplied.WaitOne(50))
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                // DoEvents runs only when this thread owns a message loop, and worker threads just
                // keep polling.
                if (Application.MessageLoop)
                {
                    Application.DoEvents();
                }
            }
            return true;
        }

        private void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            MessageStruct msg = e.Message.Annex as MessageStruct;
            // Replies with any other message id are ignored, and so is an annex that is not a
            // MessageStruct.
            if (msg != null && msg.MsgId == m_iWaitMsgId)
            {
                m_oReply = msg;
                m_oReplied.Set();
            }
        }
    }
}
