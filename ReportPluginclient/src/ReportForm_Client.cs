/*
 * Builds a trader's account report: the user picks a date range and report sections, one request
 * per checked section goes to the business service over a messaging Terminal, and each reply is
 * reshaped into a local DataTable bound to an embedded RDLC ReportViewer. On load the form
 * connects, subscribes to two push patterns and requests the report protocol version, whose reply
 * sets the interest flag and the function keys in GlobalInfo. Replies reach MsgResponse on the UI
 * thread and decrement m_iQueryCount, which b_search_Click raised once per request sent. When it
 * reaches zero the search button is re-enabled and the report refreshed.
 */
namespace ReportPlugin.client
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Reflection;
    using PMESMessage;
    using Microsoft.Reporting.WinForms;
    using ToolsLibrary;
    // The form compares the server version with the names of a newer ToolsLibrary (v2_0, v3_0).
    using ProtocolVersion = ToolsLibrary.emServerProtocolVersion;

    /// <summary>
    /// 报表客户端
    /// </summary>
    public class ReportForm_Client : System.Windows.Forms.Form
    {
        #region 字段
        /// <summary>
        /// Messaging endpoint created in ReportForm_Client_Load; outgoing requests leave through
        /// its Notify, and replies and push messages come back through its MessageReceived event.
        /// </summary>
        private Terminal m_oTerminal;

        /// <summary>
        /// Set in Load from the form's ToString plus its window handle, then used as the terminal
        /// Identity and as the Sender of each request this form sends.
        /// </summary>
        private string m_szIdentity = string.Empty;

        /// <summary>
        /// 重新生成报表次数
        /// </summary>
        int ReportErrorRetryCount = 1;
        /// <summary>
        /// 平仓明细
        /// </summary>
        private DataTable m_dtCloseOrderTable;
        /// <summary>
        /// Lazily built table for the close-order section; its column names are the same SystemKey
        /// constants InitCloseOrderData uses to read the server rows and to fill the local rows.
        /// </summary>
        private DataTable CloseOrderTable
        {
            get
            {
                // A table that already has columns is reused; the Init methods only clear its
                // rows, so one instance is rebound on each search.
                if (m_dtCloseOrderTable != null && m_dtCloseOrderTable.Columns.Count > 0)
                {
                    return m_dtCloseOrderTable;
                }
                else
                {
                    // Rebuilt when the field is null or has lost its columns, for example after
                    // the setter assigned an empty table.
                    m_dtCloseOrderTable = new DataTable();
                    // The index column takes the 1-based row counter written by
                    // InitCloseOrderData, not a value from the server.
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_ClearDate);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_CloseTime);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_CommodityName);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_TradeNo);
                    // Columns added with typeof(decimal) hold the values parsed by TryGetDecimal;
                    // the columns added without a type default to string.
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_Quantity, typeof(decimal));
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_Price, typeof(decimal));
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_HoldPrice, typeof(decimal));
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_ClosePL, typeof(decimal));
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_TradeFee, typeof(decimal));
                    // Holds the server's open trade number as is; it is not parsed or looked up.
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_OpenTradeNo);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_OpenPrice, typeof(decimal));
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_HoldTime);
                    // Trade type, operate type and buy/sell flag hold display text resolved from
                    // the resource manager rather than raw codes.
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_TradeType);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_OperateType);
                    m_dtCloseOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_CloseOrder_BSFlag);
                    return m_dtCloseOrderTable;
                }
            }
            set
            {
                m_dtCloseOrderTable = value;
            }
        }

        /// <summary>
        /// 成交明细
        /// </summary>
        private DataTable m_dtOrdersTable;
        /// <summary>
        /// Lazily built table for the trade-detail section, with the same reuse rule as
        /// CloseOrderTable: rebuilt only when null or without columns.
        /// </summary>
        private DataTable OrdersTable
        {
            get
            {
                if (m_dtOrdersTable != null && m_dtOrdersTable.Columns.Count > 0)
                {
                    return m_dtOrdersTable;
                }
                else
                {
                    // Schema for the orders section; the four money and quantity columns are
                    // decimal, the rest are strings.
                    m_dtOrdersTable = new DataTable();
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_ClearDate);
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_TradeNo);
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_CommodityName);
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_Quantity, typeof(decimal));
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_Price, typeof(decimal));
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_TradeFunds, typeof(decimal));
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_TradeFee, typeof(decimal));
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_HoldTime);
                    m_dtOrdersTable.Columns.Add(SystemKey.Key_ClientRepoet_Orders_BSFlag);
                    return m_dtOrdersTable;
                }
            }
            set
            {
                m_dtOrdersTable = value;
            }
        }

        /// <summary>
        /// 持仓明细
        /// </summary>
        private DataTable m_dtHoldOrderTable;
        /// <summary>
        /// Lazily built table for the position-detail section; once built it keeps its columns for
        /// the life of the form.
        /// </summary>
        private DataTable HoldOrderTable
        {
            get
            {
                if (m_dtHoldOrderTable != null && m_dtHoldOrderTable.Columns.Count > 0)
                {
                    return m_dtHoldOrderTable;
                }
                else
                {
                    m_dtHoldOrderTable = new DataTable();
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_ClearDate);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_CommodityName);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldNo);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldQTY, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldPrice, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_OpenPrice, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_ClearPrice, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldPL, typeof(decimal));
                    // Left untyped because InitHoldOrderData writes a formatted "n2" or "n4"
                    // string into it, not a number.
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_DelayFee, typeof(decimal));
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_HoldTime);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_OpenTradeNo);
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_BSFlag);
                    // Storage fee column exists whatever the server version; InitHoldOrderData
                    // writes storage fee values only when the server version is at least v3_0.
                    m_dtHoldOrderTable.Columns.Add(SystemKey.Key_ClientRepoet_HoldOrders_STORAGE_FEE, typeof(decimal));
                    return m_dtHoldOrderTable;
                }
            }
            set
            {
                m_dtHoldOrderTable = value;
            }
        }

        /// <summary>
        /// 资金流水
        /// </summary>
        private DataTable m_dtFundsFlowTable;
        /// <summary>
        /// Lazily built table for the funds-flow section; amount and balance are decimal, the rest
        /// hold server values or converted times.
        /// </summary>
        private DataTable FundsFlowTable
        {
            get
            {
                if (m_dtFundsFlowTable != null && m_dtFundsFlowTable.Columns.Count > 0)
                {
                    return m_dtFundsFlowTable;
                }
                else
                {
                    m_dtFundsFlowTable = new DataTable();
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_ClearDate);
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_FundFlow);
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_Amount, typeof(decimal));
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_Balance, typeof(decimal));
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_VoucherNo);
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_OprCode);
                    m_dtFundsFlowTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsFlow_CreateTime);
                    return m_dtFundsFlowTable;
                }
            }
            set
            {
                m_dtFundsFlowTable = value;
            }
        }

        /// <summary>
        /// 资金状况
        /// </summary>
        private DataTable m_dtFundsStatTable;
        /// <summary>
        /// Lazily built table for the funds-status section; its column set is fixed by the interest
        /// flag at the moment it is first built.
        /// </summary>
        private DataTable FundsStatTable
        {
            get
            {
                if (m_dtFundsStatTable != null && m_dtFundsStatTable.Columns.Count > 0)
                {
                    return m_dtFundsStatTable;
                }
                else
                {
                    m_dtFundsStatTable = new DataTable();
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_ClearDate);
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_FundIO, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_LastCapital, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_ClosePL, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_HoldPL, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_TradeFee, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_DelayFee, typeof(decimal));
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_Margin, typeof(decimal));
                    // The interest column is added only if the flag is true at first build;
                    // because the table is reused afterwards, a later change of the flag does not
                    // add or remove it.
                    if (GlobalInfo.g_bIsShowReportInterest)
                    {
                        m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_Interest, typeof(decimal));
                    }
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_Capital, typeof(decimal));
                    // Risk rate is a string because InitFundsStatData stores either a status label
                    // or a percentage text in it.
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_RiskRate);
                    m_dtFundsStatTable.Columns.Add(SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE, typeof(decimal));
                    return m_dtFundsStatTable;
                }
            }
            set
            {
                m_dtFundsStatTable = value;
            }
        }

        /// <summary>
        /// 客户资金计息表
        /// </summary>
        private DataTable m_dtCustomerInterest;
        /// <summary>
        /// Lazily built table for the customer interest section, filled by InitCustomerInterest
        /// from 25012 replies.
        /// </summary>
        private DataTable CustomerInterestTable
        {
            get
            {
                if (m_dtCustomerInterest != null && m_dtCustomerInterest.Columns.Count > 0)
                {
                    return m_dtCustomerInterest;
                }
                else
                {
                    // Bank name and rate scheme name stay strings; capital, margin, principal and
                    // interest are decimal.
                    m_dtCustomerInterest = new DataTable();
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_index);
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Clear_Date);
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Name);
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Capital, typeof(decimal));
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Occupy_Margin, typeof(decimal));
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Principal, typeof(decimal));
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_RateschemeName);
                    m_dtCustomerInterest.Columns.Add(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Interest, typeof(decimal));
                    return m_dtCustomerInterest;
                }
            }
            set
            {
                m_dtCustomerInterest = value;
            }
        }

        /// <summary>
        /// Plugin host supplying the trader ID used in requests, report parameters and the status
        /// bar, and the IdentityType checked when the version reply arrives.
        /// </summary>
        PluginInterface.IPluginHost myhost;
        #endregion

        /// <summary>
        /// Takes the plugin host that later supplies the logon information; controls are created by
        /// InitializeComponent before the host is stored.
        /// </summary>
        public ReportForm_Client(PluginInterface.IPluginHost host)
        {
            InitializeComponent();
            myhost = host;
            // Turns on user painting and double buffering for the form itself to reduce flicker
            // while the report redraws.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic and Instance flags on the report viewer and the search panel.
            cb_tradeinterest.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cb_tradeinterest, true, null);
            p_search.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p_search, true, null);
        }

        /// <summary>
        /// Startup sequence: build identity, create and wire the terminal, connect, subscribe, show
        /// the spinner, then request the protocol version and fill the status bar and link menu.
        /// </summary>
        private void ReportForm_Client_Load(object sender, EventArgs e)
        {
            // Reading Handle here forces the window handle to exist, so the identity includes a
            // concrete handle value.
            m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
            m_oTerminal = new Terminal();
            m_oTerminal.Identity = m_szIdentity;
            m_oTerminal.ServiceSite = TransferStation.ServerSite;

            // The reply handler is attached before Connect and Subscibe are called on the
            // terminal.
            m_oTerminal.MessageReceived += new EventHandler<MessageEventArgs>(Message_MessageReceived);
            m_oTerminal.Connect(TransferStation.ServerSite);
            // The two subscriptions format the push pattern with 4 and 3; MsgResponse handles push
            // ids 4 and 3 to turn the connection label red or green.
            m_oTerminal.Subscibe(string.Format(GlobalInfo.g_PushMsgFormat, 4, 6));
            m_oTerminal.Subscibe(string.Format(GlobalInfo.g_PushMsgFormat, 3, 6));
            // The spinner and the disabled viewer stay until the 25011 version reply reaches
            // MsgResponse, which calls LoadPlay(false); without that reply the form stays in its
            // loading state.
            LoadPlay(true);
            // Sent after the subscriptions; its reply decides the interest flag and calls
            // SetProtocolVersion.
            GetProtocolVersion();
            InitMultiServerMenu();
            // Both pickers start on the day before the trade date, a one-day range that passes
            // every check in CheckData.
            dtpStart.Value = GlobalInfo.g_dtTradeDate.AddDays(-1);
            dtpEnd.Value = GlobalInfo.g_dtTradeDate.AddDays(-1);
        }

        #region GetMessage
        /// <summary>
        /// 获取平仓明细
        /// </summary>
        private void GetCloseOrderData()
        {
            // Any exception while building or sending is logged and swallowed; the caller has
            // already counted this request in m_iQueryCount.
            try
            {
                // Request body keyed by SystemKey names: user, session, UTC start and end dates,
                // start index "0", and empty strings for count, sort field and sort direction.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_SessionId, GlobalInfo.g_szSessionID);
                // Only the Date part of each picker is sent, converted to UTC by TransToUTCTime,
                // so times of day picked by the control are dropped.
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_CloseOrder_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // The sign carries id 25001, the case MsgResponse uses for the close-order reply,
                // plus 0 and the current tick count.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25001, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;
                // Sending returns at once; the reply arrives later through
                // Message_MessageReceived.
                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 获取成交明细
        /// </summary>
        private void GetOrdersData()
        {
            // Same pattern as GetCloseOrderData; failures are logged and not rethrown.
            try
            {
                // Trade-detail request body with the same user, session, date and paging keys
                // under the Orders prefix.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_SessionId, GlobalInfo.g_szSessionID);
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_Orders_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // Id 25002 is matched by the trade-detail case in MsgResponse.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25002, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;
                // Sent without waiting; MsgResponse later fills OrdersTable from the reply.
                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 获取持仓明细
        /// </summary>
        private void GetHoldOrdersData()
        {
            // Failures here are logged like the other request builders.
            try
            {
                // Position-detail request body with the HoldOrders keys; dates are the pickers'
                // dates in UTC.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_SessionId, GlobalInfo.g_szSessionID);
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_HoldOrders_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // Id 25003 is the position-detail case in MsgResponse and one of the two ids
                // SetProtocolVersion remaps in g_dirTradeFunKey.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25003, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;
                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 获取资金流水
        /// </summary>
        private void GetFundsFlowData()
        {
            // Failures here are logged like the other request builders.
            try
            {
                // Funds-flow request body with the FundsFlow keys and the same paging defaults.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_SessionId, GlobalInfo.g_szSessionID);
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_FundsFlow_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // Id 25004 is matched by the funds-flow case in MsgResponse.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25004, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;

                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 获取资金状况
        /// </summary>
        private void GetFundsStatData()
        {
            // Failures here are logged like the other request builders.
            try
            {
                // Funds-status request body with the FundsStat keys and the same paging defaults.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_SessionId, GlobalInfo.g_szSessionID);
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_FundsStat_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // Id 25005 is the funds-status case in MsgResponse; its function key in
                // g_dirTradeFunKey depends on the server version and the interest flag.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25005, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;

                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 获取客户资金计息表
        /// </summary>
        private void GetCustomerInterestData()
        {
            // Sent by b_search_Click only when the interest checkbox is checked and the interest
            // flag is on.
            try
            {
                // Interest request body with the CustomerInterest keys and the same date and
                // paging values.
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_UserId, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_SessionId, GlobalInfo.g_szSessionID);

                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_StartTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpStart.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_EndTime, GlobalInfo.TransToUTCTime(Convert.ToDateTime(dtpEnd.Value.Date)));
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_StartNum, "0");
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_RequireNum, "");
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_SortFiled, "");
                req.Add(SystemKey.Key_ClientRepoet_CustomerInterest_req_IsDesc, "");

                MessageStruct msg = new MessageStruct();
                // Id 25012; MsgResponse processes this reply only while the interest flag is true.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25012, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;

                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion
        /// <summary>
        /// 接收消息/响应
        /// </summary>
        private void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            // Runs on whatever thread the terminal raises the event on; the actual handling is
            // posted to the UI thread.
            try
            {
                // The terminal message's Annex is cast to MessageStruct; a different type throws
                // and is logged below.
                MessageStruct _msg = (MessageStruct)e.Message.Annex;
                GlobalInfo.Del_MessageResponse del = MsgResponse;

                // Posted with BeginInvoke so MsgResponse touches controls on the UI thread; when
                // the handle does not exist the message is dropped.
                if(this.IsHandleCreated)
                    this.BeginInvoke(del, _msg);

            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #region 消息处理
        /// <summary>
        /// Dispatches one reply or push message by MsgId; report replies decrement the pending
        /// counter, rebuild their table and set the section's error parameter, and other ids return
        /// early.
        /// </summary>
        private void MsgResponse(MessageStruct msg)
        {
            try
            {
                // Ids 25001 to 25005 and 25012 are report replies; everything else falls to the
                // nested switch in default.
                switch (msg.MsgId)
                {
                    case 25001://平仓明细
                        // Decremented for success and error replies alike, so each answered
                        // request brings the search one step closer to re-enabling.
                        m_iQueryCount--;
                        DataTable data = null;
                        // Success replies carry the rows under xml_resp_resultlist; when the key
                        // or table is missing, data stays null and the section is shown empty.
                        if (msg.MsgType == enClientMessageType.ResponseMessageID)
                        {
                            MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                            if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                data = result[SystemKey.xml_resp_resultlist] as DataTable;
                            }
                            // An empty message clears the CloseOrderMsg report parameter, removing
                            // any error text from a previous search.
                            ReportUnSuccessMsg("", "", "CloseOrderMsg");
                        }
                        else
                        {
                            // Error replies carry a ServiceMsgHead; its message and code go into
                            // the section's error parameter, otherwise the content's ToString is
                            // used.
                            ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                            if (errorMsg != null)
                            {
                                ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "CloseOrderMsg");
                            }
                            else
                            {
                                ReportUnSuccessMsg(msg.Content.ToString(), "", "CloseOrderMsg");
                            }
                        }
                        // Called in both branches, so after an error the section is still rebound,
                        // with its table cleared.
                        InitCloseOrderData(data);
                        break;
                    case 25002://成交明细
                        // Same handling as 25001 for the trade-detail section and its OrdersMsg
                        // parameter.
                        m_iQueryCount--;
                        DataTable data1 = null;
                        if (msg.MsgType == enClientMessageType.ResponseMessageID)
                        {
                            MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                            if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                data1 = result[SystemKey.xml_resp_resultlist] as DataTable;
                            }
                            ReportUnSuccessMsg("", "", "OrdersMsg");
                        }
                        else
                        {
                            ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                            if (errorMsg != null)
                            {
                                ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "OrdersMsg");
                            }
                            else
                            {
                                ReportUnSuccessMsg(msg.Content.ToString(), "", "OrdersMsg");
                            }
                        }
                        InitOrdersData(data1);
                        break;
                    case 25003://持仓明细
                        // Same handling for the position-detail section and its HoldOrderMsg
                        // parameter.
                        m_iQueryCount--;
                        DataTable data2 = null;
                        if (msg.MsgType == enClientMessageType.ResponseMessageID)
                        {
                            MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                            if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                data2 = result[SystemKey.xml_resp_resultlist] as DataTable;
                            }
                            ReportUnSuccessMsg("", "", "HoldOrderMsg");
                        }
                        else
                        {
                            ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                            if (errorMsg != null)
                            {
                                ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "HoldOrderMsg");
                            }
                            else
                            {
                                ReportUnSuccessMsg(msg.Content.ToString(), "", "HoldOrderMsg");
                            }
                        }
                        InitHoldOrderData(data2);
                        break;
                    case 25004://资金流水
                        // Same handling for the funds-flow section and its FundsFlowMsg parameter.
                        m_iQueryCount--;
                        DataTable data3 = null;
                        if (msg.MsgType == enClientMessageType.ResponseMessageID)
                        {
                            MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                            if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                data3 = result[SystemKey.xml_resp_resultlist] as DataTable;
                            }
                            ReportUnSuccessMsg("", "", "FundsFlowMsg");
                        }
                        else
                        {
                            ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                            if (errorMsg != null)
                            {
                                ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "FundsFlowMsg");
                            }
                            else
                            {
                                ReportUnSuccessMsg(msg.Content.ToString(), "", "FundsFlowMsg");
                            }
                        }
                        InitFundsFlowData(data3);
                        break;
                    case 25005://资金状况
                        // Same handling for the funds-status section and its FundsStatMsg
                        // parameter.
                        m_iQueryCount--;
                        DataTable data4 = null;
                        if (msg.MsgType == enClientMessageType.ResponseMessageID)
                        {
                            MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                            if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                data4 = result[SystemKey.xml_resp_resultlist] as DataTable;
                            }
                            ReportUnSuccessMsg("", "", "FundsStatMsg");
                        }
                        else
                        {
                            ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                            if (errorMsg != null)
                            {
                                ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "FundsStatMsg");
                            }
                            else
                            {
                                ReportUnSuccessMsg(msg.Content.ToString(), "", "FundsStatMsg");
                            }
                        }
                        InitFundsStatData(data4);
                        break;
                    case 25012://客户资金计息表
                        // With the flag off the reply is ignored and not counted, matching
                        // b_search_Click, which counts this request only when the flag is on.
                        if (GlobalInfo.g_bIsShowReportInterest)
                        {
                            m_iQueryCount--;
                            DataTable data5 = null;
                            if (msg.MsgType == enClientMessageType.ResponseMessageID)
                            {
                                MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                                if (result != null && result.ContainsKey(SystemKey.xml_resp_resultlist))
                                {
                                    data5 = result[SystemKey.xml_resp_resultlist] as DataTable;
                                }
                                ReportUnSuccessMsg("", "", "CustomerInterestMsg");
                            }
                            else
                            {
                                ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                                if (errorMsg != null)
                                {
                                    ReportUnSuccessMsg(errorMsg.RetMessage.ToString(), errorMsg.RetCode.ToString(), "CustomerInterestMsg");
                                }
                                else
                                {
                                    ReportUnSuccessMsg(msg.Content.ToString(), "", "CustomerInterestMsg");
                                }
                            }
                            InitCustomerInterest(data5);
                        }
                        break;
                    default:
                        // Non-report ids: connection push messages and the protocol version reply;
                        // this branch returns, so the counter check below is skipped.
                        switch (msg.MsgId)
                        {
                            case 4://连接失效
                                // Push id 4 marks the connection as lost by setting the status
                                // label text and a red background.
                                if (msg.MsgType == enClientMessageType.PushMessageID)//连接失效
                                {
                                    tssl_connect.Text = "断开";
                                    tssl_connect.BackColor = Color.Red;
                                }
                                break;
                            // Push id 3 marks the connection as restored with a lime background.
                            case 3://连接生效
                                if (msg.MsgType == enClientMessageType.PushMessageID)//连接生效
                                {
                                    tssl_connect.Text = "连接";
                                    tssl_connect.BackColor = Color.Lime;
                                }
                                break;
                            // Reply to GetProtocolVersion: stores the version string and reads the
                            // interest setting from the returned rows.
                            case 25011://报表协议版本
                                if (msg.MsgType == enClientMessageType.ResponseMessageID)
                                {
                                    MyDictionary<string, object> result = msg.Content as MyDictionary<string, object>;
                                    if (result != null && result.ContainsKey(SystemKey.Key_Bulletin_Version))
                                    {
                                        GlobalInfo.g_szReportVersion = result[SystemKey.Key_Bulletin_Version] as string;
                                        // The returned rows are the bulletin settings scanned by
                                        // SetIsInterest.
                                        DataTable data5 = result[SystemKey.xml_resp_resultlist] as DataTable;
                                        try
                                        {
                                            if (data5 != null)
                                            {
                                                // IdentityType "0" reads rows of the customer type
                                                // and "1" rows of the member type; any other value
                                                // leaves the interest flag unchanged.
                                                if (myhost.IdentityType.Equals("0"))
                                                {
                                                    SetIsInterest(data5, SystemKey.Key_Def_C_Customer);
                                                }
                                                else if (myhost.IdentityType.Equals("1"))
                                                {
                                                    SetIsInterest(data5, SystemKey.Key_Def_C_Member);
                                                }
                                            }
                                            else
                                            {
                                                // A missing list is logged and the interest flag
                                                // keeps its previous value.
                                                Logger.wirte(MsgType.Error, "报表协议版本未返回列表数据");
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            Logger.wirte(MsgType.Error, "报表协议版本未返回列表数据");
                                        }

                                    }
                                    else
                                    {
                                        // A success reply without the version key is logged and
                                        // the flag is left as it was.
                                        Logger.wirte(MsgType.Error, "返回非版本信息");
                                    }
                                }
                                else
                                {
                                    ServiceMsgHead errorMsg = msg.Content as ServiceMsgHead;
                                    if (errorMsg != null)
                                    {
                                        Logger.wirte(MsgType.Error, string.Format("{0}: {1} [{2}]",
                                                                                "查询失败",
                                                                                errorMsg.RetMessage,
                                                                                errorMsg.RetCode));
                                    }
                                    else
                                    {
                                        Logger.wirte(MsgType.Error, string.Format("{0}: {1}",
                                                                                  "查询失败",
                                                                                  msg.Content.ToString()));
                                    }
                                    // A failed version query turns the interest section off.
                                    GlobalInfo.g_bIsShowReportInterest = false;
                                }
                                // Both success and failure end the spinner and apply
                                // SetProtocolVersion, so the form becomes usable either way.
                                LoadPlay(false);
                                SetProtocolVersion();
                                break;
                        }
                        return;
                }

                // Refreshes once every counted reply has arrived; for example, with three sections
                // checked the counter goes 3, 2, 1, 0 and the third reply triggers the refresh.
                if (m_iQueryCount <= 0)
                {
                    b_search.Enabled = true;
                    tssl_connect.Enabled = true;
                    //刷新报表
                    cb_tradeinterest.RefreshReport();
                }
            }
            catch (Exception ex)
            {
                // On any exception the counter is reset and the controls re-enabled so the user
                // can search again.
                b_search.Enabled = true;
                tssl_connect.Enabled = true;
                m_iQueryCount = 0;
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// 初始化平仓明细
        /// </summary>
        /// <param name="dt"></param>
        private void InitCloseOrderData(DataTable dt)
        {
            // Rebuilds CloseOrderTable from the server rows and binds it to the viewer; a null or
            // empty table binds the table with no rows.
            try
            {
                // Rows from a previous search are cleared first, because the property returns the
                // same table instance.
                CloseOrderTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Row numbers restart at 1 for each reply.
                    int id = 1;
                    string str = "";
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = CloseOrderTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        // The clear date is converted from UTC and reduced to yyyy-MM-dd; when the
                        // conversion returns an empty string the cell stays DBNull.
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_CloseOrder_ClearDate].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_ClearDate] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        // Close and hold times are stored as the converted time strings without
                        // reformatting.
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_CloseTime] = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_CloseOrder_CloseTime].ToString());
                        // Commodity codes found in g_dirCommodityInfo are replaced by the mapped
                        // value; unknown codes are shown as received.
                        if (GlobalInfo.g_dirCommodityInfo.ContainsKey(d[SystemKey.Key_ClientRepoet_CloseOrder_CommodityName].ToString()))
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_CommodityName] = GlobalInfo.g_dirCommodityInfo[d[SystemKey.Key_ClientRepoet_CloseOrder_CommodityName].ToString()];
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_CommodityName] = d[SystemKey.Key_ClientRepoet_CloseOrder_CommodityName];
                        }
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_TradeNo] = d[SystemKey.Key_ClientRepoet_CloseOrder_TradeNo];
                        // TryGetDecimal turns empty or unparsable text into 0, so bad numeric
                        // fields display as zero instead of throwing.
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_Quantity] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_Quantity].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_Price] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_Price].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_HoldPrice] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_HoldPrice].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_ClosePL] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_ClosePL].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_TradeFee] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_TradeFee].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_OpenTradeNo] = d[SystemKey.Key_ClientRepoet_CloseOrder_OpenTradeNo];
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_OpenPrice] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CloseOrder_OpenPrice].ToString());
                        dr[SystemKey.Key_ClientRepoet_CloseOrder_HoldTime] = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_CloseOrder_HoldTime].ToString());
                        // The trimmed trade type code selects a resource string with the CLOSETYPE
                        // prefix; the raw code is shown when no resource exists.
                        str = d[SystemKey.Key_ClientRepoet_CloseOrder_TradeType].ToString().Trim();
                        if (GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_REPORT_CLOSEORDER_CLOSETYPE_" + str) != null)
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_TradeType] = GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_REPORT_CLOSEORDER_CLOSETYPE_" + str);
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_TradeType] = str;
                        }

                        // Operate type is filled only for servers at v2_0 or later; unknown codes
                        // become an empty string, and older servers leave the cell DBNull while
                        // ReportSetParameter hides it.
                        if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v2_0)
                        {
                            string item = d[SystemKey.Key_ClientRepoet_CloseOrder_OperateType].ToString().Trim();
                            if (GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_REPORT_CLOSEORDER_OPERATETYPE_" + item) != null)
                            {
                                dr[SystemKey.Key_ClientRepoet_CloseOrder_OperateType] = GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_REPORT_CLOSEORDER_OPERATETYPE_" + item);
                            }
                            else
                            {
                                dr[SystemKey.Key_ClientRepoet_CloseOrder_OperateType] = "";
                            }
                        }
                        // Buy/sell codes map to a resource string, with "未知" as the fallback for
                        // unknown codes.
                        str = d[SystemKey.Key_ClientRepoet_CloseOrder_BSFlag].ToString();
                        if (GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str) != null)
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_BSFlag] = GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str);
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_CloseOrder_BSFlag] = "未知";
                        }
                        CloseOrderTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Registers the table under the dataset name Report_Client_dt_closeorder, the same
                // name the designer and b_search_Click use.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_closeorder", CloseOrderTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化成交明细
        /// </summary>
        /// <param name="dt"></param>
        private void InitOrdersData(DataTable dt)
        {
            // Rebuilds OrdersTable with the same steps as InitCloseOrderData: clear, number,
            // convert dates, map commodity, parse numbers, resolve buy/sell.
            try
            {
                OrdersTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    int id = 1;
                    string str = "";
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = OrdersTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_Orders_ClearDate].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            // Clear date reduced to yyyy-MM-dd when the UTC conversion yields
                            // text; otherwise left empty.
                            dr[SystemKey.Key_ClientRepoet_Orders_ClearDate] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        dr[SystemKey.Key_ClientRepoet_Orders_TradeNo] = d[SystemKey.Key_ClientRepoet_Orders_TradeNo];
                        if (GlobalInfo.g_dirCommodityInfo.ContainsKey(d[SystemKey.Key_ClientRepoet_Orders_CommodityName].ToString()))
                        {
                            dr[SystemKey.Key_ClientRepoet_Orders_CommodityName] = GlobalInfo.g_dirCommodityInfo[d[SystemKey.Key_ClientRepoet_Orders_CommodityName].ToString()];
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_Orders_CommodityName] = d[SystemKey.Key_ClientRepoet_Orders_CommodityName];
                        }
                        // Quantity, price, trade funds and fee go through TryGetDecimal, so empty
                        // values become 0.
                        dr[SystemKey.Key_ClientRepoet_Orders_Quantity] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_Orders_Quantity].ToString());
                        dr[SystemKey.Key_ClientRepoet_Orders_Price] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_Orders_Price].ToString());
                        dr[SystemKey.Key_ClientRepoet_Orders_TradeFunds] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_Orders_TradeFunds].ToString());
                        dr[SystemKey.Key_ClientRepoet_Orders_TradeFee] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_Orders_TradeFee].ToString());
                        // Hold time is the converted time string, stored as text.
                        dr[SystemKey.Key_ClientRepoet_Orders_HoldTime] = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_Orders_HoldTime].ToString());
                        str = d[SystemKey.Key_ClientRepoet_Orders_BSFlag].ToString();
                        if (GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str) != null)
                        {
                            dr[SystemKey.Key_ClientRepoet_Orders_BSFlag] = GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str);
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_Orders_BSFlag] = "未知";
                        }
                        OrdersTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Bound under Report_Client_dt_orders whether or not any rows were added.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_orders", OrdersTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化持仓明细
        /// </summary>
        /// <param name="dt"></param>
        private void InitHoldOrderData(DataTable dt)
        {
            // Rebuilds HoldOrderTable; storage fee and margin rate depend on the server protocol
            // version.
            try
            {
                // Clears rows left from the previous search before adding new ones.
                HoldOrderTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    int id = 1;
                    string str = "";
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = HoldOrderTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_HoldOrders_ClearDate].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            dr[SystemKey.Key_ClientRepoet_HoldOrders_ClearDate] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        // Commodity code replaced by its display value when present in
                        // g_dirCommodityInfo.
                        if (GlobalInfo.g_dirCommodityInfo.ContainsKey(d[SystemKey.Key_ClientRepoet_HoldOrders_CommodityName].ToString()))
                        {
                            dr[SystemKey.Key_ClientRepoet_HoldOrders_CommodityName] = GlobalInfo.g_dirCommodityInfo[d[SystemKey.Key_ClientRepoet_HoldOrders_CommodityName].ToString()];
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_HoldOrders_CommodityName] = d[SystemKey.Key_ClientRepoet_HoldOrders_CommodityName];
                        }
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldNo] = d[SystemKey.Key_ClientRepoet_HoldOrders_HoldNo];
                        // Quantity, prices, profit, margin and delay fee are parsed with
                        // TryGetDecimal; unparsable text becomes 0.
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldQTY] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldQTY].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldPrice] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldPrice].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_OpenPrice] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_OpenPrice].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_ClearPrice] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_ClearPrice].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldPL] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldPL].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_DelayFee] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_DelayFee].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldTime] = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldTime].ToString());
                        dr[SystemKey.Key_ClientRepoet_HoldOrders_OpenTradeNo] = d[SystemKey.Key_ClientRepoet_HoldOrders_OpenTradeNo];
                        // Storage fee is copied as received, without TryGetDecimal, only for v3_0
                        // or later servers.
                        if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v3_0)
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE] = d[SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE];
                        }
                        if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v2_0)
                        {
                            // The number of digits after the first '.' picks the format; with no
                            // '.' IndexOf gives -1, index becomes 0 and the whole string is
                            // measured.
                            string margin_rate = d[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate].ToString();
                            int index = margin_rate.IndexOf(".") + 1;
                            margin_rate = margin_rate.Substring(index, margin_rate.Length - index);
                            if (margin_rate != null)
                            {
                                // Examples: "0.15" leaves "15", length 2, shown as "0.15"; "0.125"
                                // leaves "125", shown with n4 as "0.1250"; "10" leaves "10", shown
                                // as "10.00". The n formats add group separators for the current
                                // culture.
                                if (margin_rate.Length <= 2)
                                {
                                    dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate].ToString()).ToString("n2");
                                }
                                else
                                {
                                    dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate].ToString()).ToString("n4");
                                }
                            }
                            else 
                            {
                                dr[SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate] = "";
                            }
                           
                        }
                        // Buy/sell code resolved through the resource manager, "未知" when no
                        // resource exists.
                        str = d[SystemKey.Key_ClientRepoet_HoldOrders_BSFlag].ToString();
                        if (GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str) != null)
                        {
                            dr[SystemKey.Key_ClientRepoet_HoldOrders_BSFlag] = GlobalInfo.g_oMELNOTORResourceManager.GetString("PMESStr_T_TRADE_BUYORSELL_" + str);
                        }
                        else
                        {
                            dr[SystemKey.Key_ClientRepoet_HoldOrders_BSFlag] = "未知";
                        }
                        HoldOrderTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Bound under Report_Client_dt_holdorder, even when the reply had no rows.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_holdorder", HoldOrderTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化资金流水
        /// </summary>
        /// <param name="dt"></param>
        private void InitFundsFlowData(DataTable dt)
        {
            // Rebuilds FundsFlowTable; fund flow, voucher and operator code are copied as
            // received.
            try
            {
                FundsFlowTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    int id = 1;
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = FundsFlowTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        // Clear date converted from UTC and shown as yyyy-MM-dd when present.
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_FundsFlow_ClearDate].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsFlow_ClearDate] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_FundFlow] = d[SystemKey.Key_ClientRepoet_FundsFlow_FundFlow];
                        // Amount and balance parsed with TryGetDecimal, so empty fields become 0.
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_Amount] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsFlow_Amount].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_Balance] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsFlow_Balance].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_VoucherNo] = d[SystemKey.Key_ClientRepoet_FundsFlow_VoucherNo];
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_OprCode] = d[SystemKey.Key_ClientRepoet_FundsFlow_OprCode];
                        // Creation time stored as the converted time string.
                        dr[SystemKey.Key_ClientRepoet_FundsFlow_CreateTime] = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_FundsFlow_CreateTime].ToString());
                        FundsFlowTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Bound under Report_Client_dt_fundsflow once the rows are in place.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_fundsflow", FundsFlowTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化资金状况
        /// </summary>
        /// <param name="dt"></param>
        private void InitFundsStatData(DataTable dt)
        {
            // Rebuilds FundsStatTable; interest and storage fee depend on the flag and the server
            // version, and the risk rate becomes display text.
            try
            {
                FundsStatTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    int id = 1;
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = FundsStatTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_FundsStat_ClearDate].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            // Clear date shown as yyyy-MM-dd when the UTC conversion yields text.
                            dr[SystemKey.Key_ClientRepoet_FundsStat_ClearDate] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        dr[SystemKey.Key_ClientRepoet_FundsStat_LastCapital] = d[SystemKey.Key_ClientRepoet_FundsStat_LastCapital];
                        // Fund in/out, profits, fees and margin parsed with TryGetDecimal,
                        // unparsable text becoming 0.
                        dr[SystemKey.Key_ClientRepoet_FundsStat_FundIO] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_FundIO].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsStat_ClosePL] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_ClosePL].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsStat_HoldPL] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_HoldPL].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsStat_TradeFee] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_TradeFee].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsStat_DelayFee] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_DelayFee].ToString());
                        dr[SystemKey.Key_ClientRepoet_FundsStat_Margin] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_Margin].ToString());
                        if (GlobalInfo.g_bIsShowReportInterest)
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsStat_Interest] = d[SystemKey.Key_ClientRepoet_FundsStat_Interest];
                        }
                        // Interest is written only while the flag is on; the column itself exists
                        // only if the flag was on when the table was first built.
                        if (GlobalInfo.g_bIsShowReportInterest)
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsStat_Interest] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_Interest].ToString());
                        }
                        // Capital parsed with TryGetDecimal like the other money columns.
                        dr[SystemKey.Key_ClientRepoet_FundsStat_Capital] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_Capital].ToString());
                        // Storage fee copied as received, and only for v3_0 or later servers.
                        if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v3_0)
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE] = d[SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE];
                        }
                        // A risk rate of 2 or more is shown as the label "安全"; lower values become
                        // a percentage, e.g. 0.8567 gives 85.67 and "85.67%", and unparsable text
                        // gives "0.00%".
                        if (TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_RiskRate].ToString()) >= 2)
                        {
                            dr[SystemKey.Key_ClientRepoet_FundsStat_RiskRate] = "安全";
                        }
                        else
                        {
                            decimal risk = TryGetDecimal(d[SystemKey.Key_ClientRepoet_FundsStat_RiskRate].ToString()) * 100;
                            dr[SystemKey.Key_ClientRepoet_FundsStat_RiskRate] = string.Format("{0}%", risk.ToString("0.00"));
                        }
                        FundsStatTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Bound under Report_Client_dt_fundsstat, including when no rows arrived.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_fundsstat", FundsStatTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化客户资金计息表
        /// </summary>
        /// <param name="dt"></param>
        private void InitCustomerInterest(DataTable dt)
        {
            // Rebuilds CustomerInterestTable from the 25012 reply with the same
            // clear-number-convert steps as the other sections.
            try
            {
                CustomerInterestTable.Rows.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    int id = 1;
                    foreach (DataRow d in dt.Rows)
                    {
                        DataRow dr = CustomerInterestTable.NewRow();
                        dr[SystemKey.Key_ClientRepoet_index] = id;
                        string date = GlobalInfo.TransFromUTCTime(d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Clear_Date].ToString());
                        if (!string.IsNullOrEmpty(date))
                        {
                            // Clear date shown as yyyy-MM-dd when the UTC conversion yields text.
                            dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Clear_Date] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                        }
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Name] = d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Name];
                        // Capital, occupied margin, principal and interest parsed with
                        // TryGetDecimal; bank and rate scheme names copied as received.
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Capital] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Capital].ToString());
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Occupy_Margin] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Occupy_Margin].ToString());
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Principal] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Principal].ToString());
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_RateschemeName] = d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_RateschemeName];
                        dr[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Interest] = TryGetDecimal(d[SystemKey.Key_ClientRepoet_CustomerInterest_rep_Interest].ToString());
                        CustomerInterestTable.Rows.Add(dr);
                        id++;
                    }
                }
                // Bound under Report_Client_dt_customerinterest; this name is not among the
                // designer's five sources, so it is registered here or in b_search_Click.
                cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_customerinterest", CustomerInterestTable));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_search_Click(object sender, EventArgs e)
        {
            // The viewer is cleared before validation, so even a rejected search blanks the
            // current report.
            cb_tradeinterest.Clear();
            // CheckData shows a warning and returns false on invalid input, leaving the controls
            // enabled.
            if (CheckData())
            {
                // Search and connection label stay disabled until MsgResponse counts the last
                // reply, an exception occurs there, or the report raises an error.
                b_search.Enabled = false;
                tssl_connect.Enabled = false;
                // Reset before counting so a search starts from zero pending requests.
                m_iQueryCount = 0;
                // A checked section increments the counter and sends its request; an unchecked one
                // rebinds its existing table and clears its error text, and ReportVisable hides
                // it.
                if (cb_closeorder.Checked)
                {
                    m_iQueryCount++;
                    GetCloseOrderData();
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_closeorder", CloseOrderTable));
                    ReportUnSuccessMsg("", "", "CloseOrderMsg");
                }
                if (cb_orders.Checked)
                {
                    m_iQueryCount++;
                    GetOrdersData();
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_orders", OrdersTable));
                    ReportUnSuccessMsg("", "", "OrdersMsg");
                }
                if (cb_holdorder.Checked)
                {
                    m_iQueryCount++;
                    GetHoldOrdersData();
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_holdorder", HoldOrderTable));
                    ReportUnSuccessMsg("", "", "HoldOrderMsg");
                }
                if (cb_fundsflow.Checked)
                {
                    m_iQueryCount++;
                    GetFundsFlowData();
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_fundsflow", FundsFlowTable));
                    ReportUnSuccessMsg("", "", "FundsFlowMsg");
                }
                if (cb_fundsstat.Checked)
                {
                    m_iQueryCount++;
                    GetFundsStatData();
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_fundsstat", FundsStatTable));
                    ReportUnSuccessMsg("", "", "FundsStatMsg");
                }
                // The interest section is requested only when both the checkbox and the interest
                // flag are on; otherwise it is treated like an unchecked section.
                if (cb_interest.Checked)
                {
                    if (GlobalInfo.g_bIsShowReportInterest)
                    {
                        m_iQueryCount++;
                        GetCustomerInterestData();
                    }
                    else
                    {
                        cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_customerinterest", CustomerInterestTable));
                        ReportUnSuccessMsg("", "", "CustomerInterestMsg");
                    }
                }
                else
                {
                    cb_tradeinterest.LocalReport.DataSources.Add(new ReportDataSource("Report_Client_dt_customerinterest", CustomerInterestTable));
                    ReportUnSuccessMsg("", "", "CustomerInterestMsg");
                }
                // Visibility and header parameters are set right after sending, before any reply;
                // the refresh itself happens in MsgResponse.
                ReportVisable();
                ReportSetParameter();
                cb_tradeinterest.Focus();
            }
        }
        /// <summary>
        /// 检查数据是否正确
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Checks run in order and only the first failure is shown: start after end, no section
            // checked, span too long, end after the trade date.
            if (Convert.ToDateTime(dtpStart.Value) > Convert.ToDateTime(dtpEnd.Value))
            {
                MessageBox.Show("开始日期不能大于结束日期!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!cb_closeorder.Checked && !cb_orders.Checked && !cb_holdorder.Checked && !cb_fundsflow.Checked && !cb_fundsstat.Checked && !cb_interest.Checked)
            {
                MessageBox.Show("请选择至少一张报表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if(Convert.ToDateTime(dtpStart.Value).AddDays(30)<Convert.ToDateTime(dtpEnd.Value))
            {
                MessageBox.Show("查询时间段不能大于31天!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (Convert.ToDateTime(dtpEnd.Value) > Convert.ToDateTime(GlobalInfo.g_dtTradeDate))
            {
                MessageBox.Show("结束日期不能大于交易日!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false; 
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 报表设置是否隐藏
        /// </summary>
        private void ReportVisable()
        {
            // The parameter holds the negated checkbox as "True" or "False", so "True" means the
            // section is hidden; each parameter is applied with its own SetParameters call.
            ReportParameter c = new ReportParameter("CloseOrderVisable", Convert.ToString(!cb_closeorder.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { c });
            ReportParameter o = new ReportParameter("OrdersVisable", Convert.ToString(!cb_orders.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { o });
            ReportParameter h = new ReportParameter("HoldOrderVisable", Convert.ToString(!cb_holdorder.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { h });
            ReportParameter ff = new ReportParameter("FundsFlowVisable", Convert.ToString(!cb_fundsflow.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { ff });
            ReportParameter fs = new ReportParameter("FundsStatVisable", Convert.ToString(!cb_fundsstat.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { fs });
            ReportParameter interest = new ReportParameter("InterestVisable", Convert.ToString(!cb_interest.Checked));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { interest });
        }
        /// <summary>
        /// 报表设置相关参数
        /// </summary>
        private void ReportSetParameter()
        {
            // Header parameters: trader ID, user name and the picked dates formatted as
            // yyyy-MM-dd.
            ReportParameter id = new ReportParameter("TradeID", myhost.SysLogonInfo.TraderID);
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { id });
            ReportParameter name = new ReportParameter("TradeName", GlobalInfo.g_szUserName);
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { name });
            ReportParameter start = new ReportParameter("StartDate", dtpStart.Value.Date.ToString("yyyy-MM-dd"));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { start });
            ReportParameter end = new ReportParameter("EndDate", dtpEnd.Value.Date.ToString("yyyy-MM-dd"));
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { end });

            ReportParameter operateHidden;
            // Servers before v2_0 get "true", hiding the operate type column that
            // InitCloseOrderData does not fill for them.
            if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v2_0)
            {
                operateHidden = new ReportParameter("operateHidden", "false");
            }
            else
            {
                operateHidden = new ReportParameter("operateHidden", "true");
            }
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { operateHidden });

            ReportParameter margin_rate_Hidden;
            // The margin rate column follows the same v2_0 cutoff used when InitHoldOrderData
            // formats it.
            if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v2_0)
            {
                margin_rate_Hidden = new ReportParameter("HoldMargin_Rate_Hidden", "false");
            }
            else
            {
                margin_rate_Hidden = new ReportParameter("HoldMargin_Rate_Hidden", "true");
            }

            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { margin_rate_Hidden });

            ReportParameter STORAGE_FEE_Hidden;
            // Storage fee is shown only for v3_0 or later, matching the version check in the Init
            // methods.
            if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v3_0)
            {
                STORAGE_FEE_Hidden = new ReportParameter("STORAGE_FEE_Hidden", "false");
            }
            else
            {
                STORAGE_FEE_Hidden = new ReportParameter("STORAGE_FEE_Hidden", "true");
            }
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { STORAGE_FEE_Hidden });

            // INTEREST is the inverse of the interest flag: "false" shows the interest parts of
            // the report.
            if (GlobalInfo.g_bIsShowReportInterest)
            {
                ReportParameter interest = new ReportParameter("INTEREST", "false");
                cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { interest });
            }
            else
            {
                ReportParameter interest = new ReportParameter("INTEREST", "true");
                cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { interest });
            }
        }
        /// <summary>
        /// 返回报错提示
        /// </summary>
        /// <param name="msg"></param>
        private void ReportUnSuccessMsg(string msg, string msgid, string reportparameter)
        {
            // Empty msg yields an empty parameter value, clearing the error; msg "timeout" with
            // code "5" yields "(查询失败:timeout--[5])", and without a code "(查询失败:timeout)".
            string str = "";
            if (!string.IsNullOrEmpty(msg))
            {
                if (!string.IsNullOrEmpty(msgid))
                {
                    str = string.Format("(查询失败:{0}--[{1}])", msg, msgid);
                }
                else
                {
                    str = string.Format("(查询失败:{0})", msg);
                }
            }
            // reportparameter is the report parameter name, such as "CloseOrderMsg", that receives
            // the text.
            ReportParameter rp = new ReportParameter(reportparameter, str);
            cb_tradeinterest.LocalReport.SetParameters(new ReportParameter[] { rp });
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            // Restores the startup state: both dates on the day before the trade date and the five
            // main sections checked.
            dtpStart.Value = GlobalInfo.g_dtTradeDate.AddDays(-1);
            dtpEnd.Value = GlobalInfo.g_dtTradeDate.AddDays(-1);
            cb_closeorder.Checked = true;
            cb_orders.Checked = true;
            cb_holdorder.Checked = true;
            cb_fundsflow.Checked = true;
            cb_fundsstat.Checked = true;
            // The interest box is checked only when the flag is on; otherwise its current state is
            // left as it is.
            if (GlobalInfo.g_bIsShowReportInterest)
            {
                cb_interest.Checked = true;
            }
        }
        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal TryGetDecimal(string value)
        {
            // Returns 0 for null, empty or unparsable text; parsing goes through double in the
            // current culture, e.g. "12.5" gives 12.5m.
            decimal result = 0;
            double temp = 0;
            if (Double.TryParse(value, out temp))
            {
                // Convert.ToDecimal on a double keeps at most 15 significant digits, so longer
                // values are rounded.
                result = Convert.ToDecimal(temp);
            }
            return result;
        }

        /// <summary>
        /// 显示服务器链接菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssl_connect_Click(object sender, EventArgs e)
        {
            // The link menu opens at the mouse position, extending above and to the right.
            Point ps = Cursor.Position;
            cms_links.Show(ps, ToolStripDropDownDirection.AboveRight);
        }


        /// <summary>
        /// 主服务器链接初始化
        /// </summary>
        private void InitMultiServerMenu()
        {
            // Fills the status bar and rebuilds the link menu from the selected service
            // environment; errors are logged.
            try
            {
                // With no selected environment the service label shows an empty string.
                string serviceName = "";
                if (GlobalInfo.g_oSelServiceEnvrionment != null)
                {
                    serviceName = GlobalInfo.g_oSelServiceEnvrionment.m_szServiceName;
                }
                tss_service_value.Text = serviceName;
                tssl_account_value.Text = myhost.SysLogonInfo.TraderID;
                // Clearing also removes the designer's combo box item, so afterwards the menu
                // holds only the link items added below.
                this.cms_links.Items.Clear();
                if (GlobalInfo.g_oSelServiceEnvrionment != null && GlobalInfo.g_oSelServiceEnvrionment.m_oReportLinksList != null && GlobalInfo.g_oSelServiceEnvrionment.m_oReportLinksList.Count > 0)
                {
                    ToolStripMenuItem item;
                    foreach (ServiceLink linkInfo in GlobalInfo.g_oSelServiceEnvrionment.m_oReportLinksList)
                    {
                        item = new ToolStripMenuItem();
                        item.Click += new EventHandler(contextMenuMultiServerListItem_Click);
                        item.Text = linkInfo.m_szName;
                        // The link id is stored in Tag and read back with Convert.ToInt32 by the
                        // click handler.
                        item.Tag = linkInfo.m_iId;
                        // The current link is marked with the Approve.gif image; other items have
                        // no image.
                        if (GlobalInfo.g_oSelServiceEnvrionment.ReportCurSelLinkId == linkInfo.m_iId)
                        {
                            item.Image = (Image)GlobalInfo.g_oMELNOTORResourceManager.GetObject("Approve.gif");
                        }
                        else
                        {
                            item.Image = null;
                        }
                        this.cms_links.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }


        /// <summary>
        /// contextmenu点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuMultiServerListItem_Click(object sender, EventArgs e)
        {
            // Switches the report link: stores the new id, resets the search fields, runs a
            // search, and moves the check image.
            try
            {
                if (GlobalInfo.g_oSelServiceEnvrionment != null && GlobalInfo.g_oSelServiceEnvrionment.m_oReportLinksList != null && GlobalInfo.g_oSelServiceEnvrionment.m_oReportLinksList.Count > 0)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    int selLinkId = Convert.ToInt32(item.Tag);
                    // Clicking the already selected link does nothing.
                    if (GlobalInfo.g_oSelServiceEnvrionment.ReportCurSelLinkId != selLinkId)
                    {
                        GlobalInfo.g_oSelServiceEnvrionment.ReportCurSelLinkId = selLinkId;
                        // Reset runs before the search so the new link is queried with the default
                        // dates and sections.
                        btn_reset_Click(sender, e);
                        b_search_Click(sender, e);
                        // Marks the newly selected link and clears the image from the others.
                        foreach (ToolStripMenuItem mItem in this.cms_links.Items)
                        {
                            int currenttag = Convert.ToInt32(mItem.Tag);
                            if (currenttag == GlobalInfo.g_oSelServiceEnvrionment.ReportCurSelLinkId)
                            {
                                mItem.Image = (Image)GlobalInfo.g_oMELNOTORResourceManager.GetObject("Approve.gif");
                            }
                            else
                            {
                                mItem.Image = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 处理ReportViewer报错--重绘报表
        /// <summary>
        /// Number of report requests sent and not yet answered; b_search_Click raises it,
        /// MsgResponse lowers it, and errors reset it to 0.
        /// </summary>
        private int m_iQueryCount = 0;
        /// <summary>
        /// Handles ReportViewer errors: clears the pending count, may re-run the search, and
        /// re-enables the controls.
        /// </summary>
        private void rv_view_ReportError(object sender, ReportErrorEventArgs e)
        {
            if (m_iQueryCount != 0)
            {
                m_iQueryCount = 0;
            }

            // Retries only when the search button is enabled and the error message equals that
            // exact localized text.
            if (b_search.Enabled && e.Exception.Message.ToString() == "本地报表处理期间出错。")
            {
                // The count starts at 1, so two retries happen (1 to 2, 2 to 3); at 3 it is reset
                // to 1 without retrying.
                if (ReportErrorRetryCount < 3)
                {
                    ReportErrorRetryCount++;
                    b_search_Click(sender, e);
                }
                else
                {
                    ReportErrorRetryCount = 1;
                }
            }
            // Runs after a retry as well, so the button is enabled again even while the retried
            // requests are pending.
            if (!b_search.Enabled)
            {
                b_search.Enabled = true;
            }
            if (!tssl_connect.Enabled)
            {
                tssl_connect.Enabled = true;
            }
        }
        #endregion

        #region 加载动画
        /// <summary>
        /// 显示位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_loading_Resize(object sender, EventArgs e)
        {
            // Halves the sizes with a right shift to centre the spinner; with the designer's
            // 606x54 panel and 42x35 image, the image goes to (282, 10).
            int width = p_loading.Width >> 1;
            int height = p_loading.Height >> 1;
            int cwidth = lc_image.Width >> 1;
            int cheight = lc_image.Height >> 1;
            // When the panel is not larger in either dimension, the spinner is put at the top-left
            // corner.
            if (width > cwidth || height > cheight)
            {
                lc_image.Location = new Point(width - cwidth, height - cheight);
            }
            else
            {
                lc_image.Location = new Point(0, 0);
            }
        }
        /// <summary>
        /// 载入动画
        /// </summary>
        /// <param name="bloadPlay"></param>
        private void LoadPlay(bool bloadPlay)
        {
            // True shows and starts the spinner and disables the viewer and status strip; false
            // reverses each of those steps.
            if (bloadPlay == true)
            {
                p_loading.Visible = true;
                lc_image.Visible = true;
                lc_image.Active = true;
                cb_tradeinterest.Enabled = false;
                ss_status.Enabled = false;
            }
            else
            {
                p_loading.Visible = false;
                lc_image.Visible = false;
                lc_image.Active = false;
                cb_tradeinterest.Enabled = true;
                ss_status.Enabled = true;
            }
        }
        #endregion

        #region 获取判断协议版本信息 V3.1 新增订阅属性
        /// <summary>
        /// 协议版本设置
        /// </summary>
        private void SetProtocolVersion()
        {
            // The interest box is shown and checked when the flag is on; this method does not hide
            // it when the flag is off.
            if (GlobalInfo.g_bIsShowReportInterest)
            {
                cb_interest.Visible = true;
                cb_interest.Checked = true;
            }

            // Both function keys are removed first, so each call registers them again for the
            // current server version and interest flag.
            if (GlobalInfo.g_dirTradeFunKey.ContainsKey(25003))
            {
                GlobalInfo.g_dirTradeFunKey.Remove(25003);
            }
            if (GlobalInfo.g_dirTradeFunKey.ContainsKey(25005))
            {
                GlobalInfo.g_dirTradeFunKey.Remove(25005);
            }
            // From v3_0 the position query uses the _v1_1 name, and funds status uses _v1_2 with
            // interest or _v1_1 without it.
            if (GlobalInfo.g_oServerVersion.enumVersion >= ProtocolVersion.v3_0)
            {
                if (!GlobalInfo.g_dirTradeFunKey.ContainsKey(25003))
                {
                    GlobalInfo.g_dirTradeFunKey.Add(25003, "report_customerhold_query_v1_1");
                }
                if (GlobalInfo.g_bIsShowReportInterest)
                {
                    GlobalInfo.g_dirTradeFunKey.Add(25005, "report_customerfundsstat_query_v1_2");
                }
                else
                {
                    if (!GlobalInfo.g_dirTradeFunKey.ContainsKey(25005))
                    {
                        GlobalInfo.g_dirTradeFunKey.Add(25005, "report_customerfundsstat_query_v1_1");
                    }
                }
            }
            else if (GlobalInfo.g_oServerVersion.enumVersion < ProtocolVersion.v3_0)
            {
                // Servers before v3_0 map both ids to the unversioned names.
                if (!GlobalInfo.g_dirTradeFunKey.ContainsKey(25003))
                {
                    GlobalInfo.g_dirTradeFunKey.Add(25003, "report_customerhold_query");
                }
                if (!GlobalInfo.g_dirTradeFunKey.ContainsKey(25005))
                {
                    GlobalInfo.g_dirTradeFunKey.Add(25005, "report_customerfundsstat_query");
                }
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        private void GetProtocolVersion()
        {
            // Sends the 25011 version request with only user and session; failures are logged as
            // text, and without a reply the spinner stays.
            try
            {
                Dictionary<string, object> req = new Dictionary<string, object>();
                req.Add(SystemKey.Key_Bulletin_req_UserID, myhost.SysLogonInfo.TraderID);
                req.Add(SystemKey.Key_Bulletin_req_sessionid, GlobalInfo.g_szSessionID);

                MessageStruct msg = new MessageStruct();
                // Id 25011 is handled in the nested default switch of MsgResponse.
                msg.Sign = string.Format(GlobalInfo.g_MsgFormat, 25011, 0, DateTime.Now.Ticks);
                msg.Sender = m_szIdentity;
                msg.Receiver = GlobalInfo.g_szBizServiceIdentity;
                msg.Content = req;
                m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
            }
        }

        /// <summary>
        /// 设置公告属性
        /// </summary>
        /// <param name="dtData"></param>
        /// <param name="Type"></param>
        private void SetIsInterest(DataTable dtData, string Type)
        {
            // Scans bulletin rows for the interest setting of the given type; later matching rows
            // override earlier ones.
            string type, item, value;
            foreach (DataRow myDataRow in dtData.Rows)
            {
                if (myDataRow != null)
                {
                    try
                    {
                        // A failed column read is treated as an empty string instead of stopping
                        // the scan.
                        type = myDataRow[SystemKey.Key_BulletinEdit_Type] as string;
                    }
                    catch (Exception)
                    {
                        type = string.Empty;
                    }
                    // Rows whose type differs from the customer or member key passed in are
                    // skipped.
                    if (type.Equals(Type))
                    {
                        try
                        {
                            item = myDataRow[SystemKey.Key_BulletinEdit_KeywWord] as string;
                        }
                        catch (Exception)
                        {
                            item = string.Empty;
                        }

                        try
                        {
                            value = myDataRow[SystemKey.Key_BulletinEdit_Value] as string;
                        }
                        catch (Exception)
                        {
                            value = string.Empty;
                        }
                        // Only the Key_Interest keyword is used; "0" turns the flag off, "1" turns
                        // it on, and other values leave it unchanged.
                        if (item.Equals(SystemKey.Key_Interest))
                        {
                            if (value.Equals("0"))
                            {
                                GlobalInfo.g_bIsShowReportInterest = false;
                            }
                            else if (value.Equals("1"))
                            {
                                GlobalInfo.g_bIsShowReportInterest = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer container holding components such as the link context menu; disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel p_search;
        /// <summary>
        /// ReportViewer that renders the embedded Report_Client.rdlc; the Init methods and
        /// b_search_Click add its data sources and parameters.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer cb_tradeinterest;
        private System.Windows.Forms.Button b_search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cb_closeorder;
        private System.Windows.Forms.CheckBox cb_fundsflow;
        private System.Windows.Forms.CheckBox cb_holdorder;
        private System.Windows.Forms.CheckBox cb_orders;
        private System.Windows.Forms.CheckBox cb_fundsstat;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.StatusStrip ss_status;
        private System.Windows.Forms.ToolStripStatusLabel tss_service;
        private System.Windows.Forms.ToolStripStatusLabel tss_service_value;
        private System.Windows.Forms.ToolStripStatusLabel tssl_line_1;
        private System.Windows.Forms.ToolStripStatusLabel tssl_account;
        private System.Windows.Forms.ToolStripStatusLabel tssl_account_value;
        private System.Windows.Forms.ToolStripStatusLabel tssl_line_2;
        private System.Windows.Forms.ToolStripStatusLabel tssl_connect;
        /// <summary>
        /// Link menu opened from the connection label and rebuilt by InitMultiServerMenu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cms_links;
        /// <summary>
        /// Designer item in the link menu; InitMultiServerMenu clears it out along with the other
        /// items.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscbMultiServerList;
        private System.Windows.Forms.CheckBox cb_interest;
        private System.Windows.Forms.Panel p_loading;
        /// <summary>
        /// Spinner inside p_loading, centred by p_loading_Resize and started or stopped by
        /// LoadPlay.
        /// </summary>
        private ToolsLibrary.LoadingCircle lc_image;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components when called from Dispose(true) and then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: search panel on top, report viewer filling the middle, status strip at
        /// the bottom; it registers five named data sources with null values (interest is added
        /// later), sets the embedded report, hides the interest box and spinner, and wires the
        /// Load, ReportError, button and label handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.p_search = new System.Windows.Forms.Panel();
            this.p_loading = new System.Windows.Forms.Panel();
            this.lc_image = new ToolsLibrary.LoadingCircle();
            this.btn_reset = new System.Windows.Forms.Button();
            this.cb_fundsstat = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_fundsflow = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_holdorder = new System.Windows.Forms.CheckBox();
            this.b_search = new System.Windows.Forms.Button();
            this.cb_orders = new System.Windows.Forms.CheckBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.cb_closeorder = new System.Windows.Forms.CheckBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.cb_interest = new System.Windows.Forms.CheckBox();
            this.cb_tradeinterest = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ss_status = new System.Windows.Forms.StatusStrip();
            this.tss_service = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss_service_value = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_line_1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_account = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_account_value = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_line_2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_connect = new System.Windows.Forms.ToolStripStatusLabel();
            this.cms_links = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscbMultiServerList = new System.Windows.Forms.ToolStripComboBox();
            this.p_search.SuspendLayout();
            this.p_loading.SuspendLayout();
            this.ss_status.SuspendLayout();
            this.cms_links.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_search
            // 
            this.p_search.Controls.Add(this.p_loading);
            this.p_search.Controls.Add(this.btn_reset);
            this.p_search.Controls.Add(this.cb_fundsstat);
            this.p_search.Controls.Add(this.label2);
            this.p_search.Controls.Add(this.cb_fundsflow);
            this.p_search.Controls.Add(this.label1);
            this.p_search.Controls.Add(this.cb_holdorder);
            this.p_search.Controls.Add(this.b_search);
            this.p_search.Controls.Add(this.cb_orders);
            this.p_search.Controls.Add(this.dtpStart);
            this.p_search.Controls.Add(this.cb_closeorder);
            this.p_search.Controls.Add(this.dtpEnd);
            this.p_search.Controls.Add(this.cb_interest);
            this.p_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_search.Location = new System.Drawing.Point(0, 0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(606, 54);
            this.p_search.TabIndex = 0;
            // 
            // p_loading
            // 
            this.p_loading.Controls.Add(this.lc_image);
            this.p_loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_loading.Location = new System.Drawing.Point(0, 0);
            this.p_loading.Name = "p_loading";
            this.p_loading.Size = new System.Drawing.Size(606, 54);
            this.p_loading.TabIndex = 3;
            this.p_loading.Visible = false;
            this.p_loading.Resize += new System.EventHandler(this.p_loading_Resize);
            // 
            // lc_image
            // 
            this.lc_image.Active = false;
            this.lc_image.BackColor = System.Drawing.Color.Transparent;
            this.lc_image.Color = System.Drawing.Color.DarkOrange;
            this.lc_image.InnerCircleRadius = 5;
            this.lc_image.Location = new System.Drawing.Point(277, 12);
            this.lc_image.Name = "lc_image";
            this.lc_image.NumberSpoke = 12;
            this.lc_image.OuterCircleRadius = 11;
            this.lc_image.RotationSpeed = 100;
            this.lc_image.Size = new System.Drawing.Size(42, 35);
            this.lc_image.SpokeThickness = 2;
            this.lc_image.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.lc_image.TabIndex = 24;
            this.lc_image.Visible = false;
            // 
            // btn_reset
            // 
            this.btn_reset.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reset.Location = new System.Drawing.Point(493, 32);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(41, 21);
            this.btn_reset.TabIndex = 11;
            this.btn_reset.Text = "重置";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // cb_fundsstat
            // 
            this.cb_fundsstat.AutoSize = true;
            this.cb_fundsstat.Checked = true;
            this.cb_fundsstat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_fundsstat.Location = new System.Drawing.Point(314, 31);
            this.cb_fundsstat.Name = "cb_fundsstat";
            this.cb_fundsstat.Size = new System.Drawing.Size(72, 16);
            this.cb_fundsstat.TabIndex = 9;
            this.cb_fundsstat.Text = "资金状况";
            this.cb_fundsstat.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束日期:";
            // 
            // cb_fundsflow
            // 
            this.cb_fundsflow.AutoSize = true;
            this.cb_fundsflow.Checked = true;
            this.cb_fundsflow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_fundsflow.Location = new System.Drawing.Point(240, 31);
            this.cb_fundsflow.Name = "cb_fundsflow";
            this.cb_fundsflow.Size = new System.Drawing.Size(72, 16);
            this.cb_fundsflow.TabIndex = 8;
            this.cb_fundsflow.Text = "资金流水";
            this.cb_fundsflow.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始日期:";
            // 
            // cb_holdorder
            // 
            this.cb_holdorder.AutoSize = true;
            this.cb_holdorder.Checked = true;
            this.cb_holdorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_holdorder.Location = new System.Drawing.Point(164, 31);
            this.cb_holdorder.Name = "cb_holdorder";
            this.cb_holdorder.Size = new System.Drawing.Size(72, 16);
            this.cb_holdorder.TabIndex = 7;
            this.cb_holdorder.Text = "持仓明细";
            this.cb_holdorder.UseVisualStyleBackColor = true;
            // 
            // b_search
            // 
            this.b_search.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.b_search.Location = new System.Drawing.Point(493, 5);
            this.b_search.Name = "b_search";
            this.b_search.Size = new System.Drawing.Size(41, 21);
            this.b_search.TabIndex = 0;
            this.b_search.Text = "查询";
            this.b_search.UseVisualStyleBackColor = true;
            this.b_search.Click += new System.EventHandler(this.b_search_Click);
            // 
            // cb_orders
            // 
            this.cb_orders.AutoSize = true;
            this.cb_orders.Checked = true;
            this.cb_orders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_orders.Location = new System.Drawing.Point(88, 31);
            this.cb_orders.Name = "cb_orders";
            this.cb_orders.Size = new System.Drawing.Size(72, 16);
            this.cb_orders.TabIndex = 6;
            this.cb_orders.Text = "成交明细";
            this.cb_orders.UseVisualStyleBackColor = true;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(77, 3);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(88, 21);
            this.dtpStart.TabIndex = 3;
            // 
            // cb_closeorder
            // 
            this.cb_closeorder.AutoSize = true;
            this.cb_closeorder.Checked = true;
            this.cb_closeorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_closeorder.Location = new System.Drawing.Point(12, 31);
            this.cb_closeorder.Name = "cb_closeorder";
            this.cb_closeorder.Size = new System.Drawing.Size(72, 16);
            this.cb_closeorder.TabIndex = 5;
            this.cb_closeorder.Text = "平仓明细";
            this.cb_closeorder.UseVisualStyleBackColor = true;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(277, 3);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(88, 21);
            this.dtpEnd.TabIndex = 4;
            // 
            // cb_interest
            // 
            this.cb_interest.AutoSize = true;
            this.cb_interest.Location = new System.Drawing.Point(392, 31);
            this.cb_interest.Name = "cb_interest";
            this.cb_interest.Size = new System.Drawing.Size(96, 16);
            this.cb_interest.TabIndex = 12;
            this.cb_interest.Text = "每日计息资金";
            this.cb_interest.UseVisualStyleBackColor = true;
            this.cb_interest.Visible = false;
            // 
            // cb_tradeinterest
            // 
            this.cb_tradeinterest.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "Report_Client_dt_closeorder";
            reportDataSource1.Value = null;
            reportDataSource2.Name = "Report_Client_dt_orders";
            reportDataSource2.Value = null;
            reportDataSource3.Name = "Report_Client_dt_holdorder";
            reportDataSource3.Value = null;
            reportDataSource4.Name = "Report_Client_dt_fundsflow";
            reportDataSource4.Value = null;
            reportDataSource5.Name = "Report_Client_dt_fundsstat";
            reportDataSource5.Value = null;
            this.cb_tradeinterest.LocalReport.DataSources.Add(reportDataSource1);
            this.cb_tradeinterest.LocalReport.DataSources.Add(reportDataSource2);
            this.cb_tradeinterest.LocalReport.DataSources.Add(reportDataSource3);
            this.cb_tradeinterest.LocalReport.DataSources.Add(reportDataSource4);
            this.cb_tradeinterest.LocalReport.DataSources.Add(reportDataSource5);
            this.cb_tradeinterest.LocalReport.ReportEmbeddedResource = "ReportPlugin.client.Report_Client.rdlc";
            this.cb_tradeinterest.Location = new System.Drawing.Point(0, 54);
            this.cb_tradeinterest.Name = "cb_tradeinterest";
            this.cb_tradeinterest.ShowBackButton = false;
            this.cb_tradeinterest.ShowContextMenu = false;
            this.cb_tradeinterest.ShowCredentialPrompts = false;
            this.cb_tradeinterest.ShowDocumentMapButton = false;
            this.cb_tradeinterest.ShowFindControls = false;
            this.cb_tradeinterest.ShowParameterPrompts = false;
            this.cb_tradeinterest.ShowRefreshButton = false;
            this.cb_tradeinterest.ShowStopButton = false;
            this.cb_tradeinterest.Size = new System.Drawing.Size(606, 233);
            this.cb_tradeinterest.TabIndex = 1;
            this.cb_tradeinterest.ReportError += new Microsoft.Reporting.WinForms.ReportErrorEventHandler(this.rv_view_ReportError);
            // 
            // ss_status
            // 
            this.ss_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tss_service,
            this.tss_service_value,
            this.tssl_line_1,
            this.tssl_account,
            this.tssl_account_value,
            this.tssl_line_2,
            this.tssl_connect});
            this.ss_status.Location = new System.Drawing.Point(0, 287);
            this.ss_status.Name = "ss_status";
            this.ss_status.Size = new System.Drawing.Size(606, 22);
            this.ss_status.TabIndex = 2;
            this.ss_status.Text = "statusStrip1";
            // 
            // tss_service
            // 
            this.tss_service.Name = "tss_service";
            this.tss_service.Size = new System.Drawing.Size(67, 17);
            this.tss_service.Text = "交易环境：";
            // 
            // tss_service_value
            // 
            this.tss_service_value.Name = "tss_service_value";
            this.tss_service_value.Size = new System.Drawing.Size(28, 17);
            this.tss_service_value.Text = "XXX";
            // 
            // tssl_line_1
            // 
            this.tssl_line_1.Name = "tssl_line_1";
            this.tssl_line_1.Size = new System.Drawing.Size(22, 17);
            this.tssl_line_1.Text = "     ";
            // 
            // tssl_account
            // 
            this.tssl_account.Name = "tssl_account";
            this.tssl_account.Size = new System.Drawing.Size(67, 17);
            this.tssl_account.Text = "登陆账号：";
            // 
            // tssl_account_value
            // 
            this.tssl_account_value.Name = "tssl_account_value";
            this.tssl_account_value.Size = new System.Drawing.Size(28, 17);
            this.tssl_account_value.Text = "XXX";
            // 
            // tssl_line_2
            // 
            this.tssl_line_2.Name = "tssl_line_2";
            this.tssl_line_2.Size = new System.Drawing.Size(22, 17);
            this.tssl_line_2.Text = "     ";
            // 
            // tssl_connect
            // 
            this.tssl_connect.BackColor = System.Drawing.Color.Lime;
            this.tssl_connect.Name = "tssl_connect";
            this.tssl_connect.Size = new System.Drawing.Size(31, 17);
            this.tssl_connect.Text = "连接";
            this.tssl_connect.Click += new System.EventHandler(this.tssl_connect_Click);
            // 
            // cms_links
            // 
            this.cms_links.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbMultiServerList});
            this.cms_links.Name = "contextMenuStripMultiServer";
            this.cms_links.Size = new System.Drawing.Size(182, 29);
            // 
            // tscbMultiServerList
            // 
            this.tscbMultiServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbMultiServerList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tscbMultiServerList.Name = "tscbMultiServerList";
            this.tscbMultiServerList.Size = new System.Drawing.Size(121, 21);
            // 
            // ReportForm_Client
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 309);
            this.Controls.Add(this.cb_tradeinterest);
            this.Controls.Add(this.ss_status);
            this.Controls.Add(this.p_search);
            this.Name = "ReportForm_Client";
            this.Text = "ReportForm_Client";
            this.Load += new System.EventHandler(this.ReportForm_Client_Load);
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            this.p_loading.ResumeLayout(false);
            this.ss_status.ResumeLayout(false);
            this.ss_status.PerformLayout();
            this.cms_links.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
