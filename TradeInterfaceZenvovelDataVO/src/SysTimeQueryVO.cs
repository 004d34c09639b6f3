/*
 * Shapes for the heartbeat call ITradeLibrary.GetSysTime. The request names the user, and the
 * reply gives the server's date, time and trading day, along with broadcasts, new trades and
 * status flags. Broadcasts and trade reports arrive in lists created with the reply. LastID and
 * LastTradeID start at -1 until a number is filled in.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 系统时间查询(心跳)：同时取回广播、新成交和系统状态
    /// </summary>
    public class SysTimeQueryRequestVO
    {
        public string UserID = String.Empty;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
    }

    public class SysTimeQueryResponseVO : ResponseVO
    {
        public string CurrentDate = String.Empty;
        public string CurrentTime = String.Empty;
        public string TradeDay = String.Empty;
        /// <summary>
        /// 条件单有变化时不为 0
        /// </summary>
        public short RefreshMark;
        /// <summary>
        /// 有新成交时为 1，成交明细在 TradeMessageList
        /// </summary>
        public short NewTrade;
        /// <summary>
        /// Both lists are created with the reply, so a NewTrade of 0 still leaves TradeMessageList
        /// as an empty list rather than null on a new instance.
        /// </summary>
        public List<Broadcast> BroadcastList = new List<Broadcast>();
        public List<TradeMessage> TradeMessageList = new List<TradeMessage>();
        /// <summary>
        /// 最新公告号与最新成交号，-1 表示没有
        /// </summary>
        public long LastID = -1;
        public long LastTradeID = -1;
        public short SystemStatus;
        /// <summary>
        /// 商品数据的版本号，变大时客户端重新取商品
        /// </summary>
        public long productVersion;
    }

    /// <summary>
    /// 广播消息
    /// </summary>
    public class Broadcast
    {
        public string Title = String.Empty;
        public string Content = String.Empty;
    }

    /// <summary>
    /// 成交回报
    /// </summary>
    public class TradeMessage
    {
        public long OrderNO;
        public string CommodityID = String.Empty;
        public string MarketID = String.Empty;
        public long TradeQuatity;
        public short BuySell;
        public short SettleBasis;
        public short TradeType;
    }
}
