/*
 * Describes reply headers and record lists from the trading service. The login, version, order,
 * paging, system-time and firm-funds headers derive from RepResult. The heartbeat and
 * system-message replies pair a header type with a record type through ListRepVO. As with the
 * record classes, values are private strings converted through Tools on every read. SysTimeRepVO
 * adds a broadcast list read through a null-guarded property.
 */
using System;
using HttpTrade.Zenvovel.MEBS.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 登录应答首行
    /// </summary>
    public class LogonRepResult : RepResult
    {
        private String SESSION_ID;//会话
        private String LAST_TIME;//上次登录时间
        private String LAST_IP;//上次登录IP
        private String CHG_PWD;//是否须修改密码

        /// <summary>
        /// SessionID is parsed to long on each read, while LastTime, LastIP and ChgPWD come back as
        /// the stored text, so ChgPWD is not turned into a bool here.
        /// </summary>
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } }
        public string LastTime { get { return LAST_TIME; } }
        public string LastIP { get { return LAST_IP; } }
        public string ChgPWD { get { return CHG_PWD; } }
    }

    /// <summary>
    /// 版本应答首行
    /// </summary>
    public class VersionRepResult : RepResult
    {
        private String SERVER_VERSION;

        public string ServerVersion { get { return SERVER_VERSION; } }
    }

    /// <summary>
    /// 委托应答首行：委托单号与委托时间
    /// </summary>
    public class OrderRepResult : RepResult
    {
        private String ORDER_NO;
        private String ORDER_TIME;

        public long OrderNo { get { return Tools.StrToLong(ORDER_NO); } }
        /// <summary>
        /// orderTime stays text while OrderNo is parsed to long.
        /// </summary>
        public string orderTime { get { return ORDER_TIME; } }
    }

    /// <summary>
    /// 分页查询应答首行：总条数、总数量、未成交数量、总手续费、总平仓盈亏
    /// </summary>
    public class PagingRepResult : RepResult
    {
        private String TTLREC;
        private String TTLQTY;
        private String UNTRADEQTY;
        private String TTLCOMM;
        private String TTLLIQPL;

        /// <summary>
        /// TotalNum is an int, the two quantity totals are longs, and the fee and profit-and-loss
        /// totals are doubles.
        /// </summary>
        public int TotalNum { get { return Tools.StrToInt(TTLREC); } }
        public long TotalQty { get { return Tools.StrToLong(TTLQTY); } }
        public long UnTradeQty { get { return Tools.StrToLong(UNTRADEQTY); } }
        public double TotalComm { get { return Tools.StrToDouble(TTLCOMM); } }
        public double TotalLiqpl { get { return Tools.StrToDouble(TTLLIQPL); } }
    }

    /// <summary>
    /// 心跳应答：首行为时间与状态，记录集为新成交，BROADCASTLIST 为新广播
    /// </summary>
    public class SysTimeRepVO : ListRepVO<SysTimeRepResult, M_TradeMessage>
    {
        /// <summary>
        /// May be null; BroadcastList guards that case.
        /// </summary>
        private RepResultList<M_Broadcast> BROADCASTLIST;

        public System.Collections.Generic.List<M_Broadcast> BroadcastList
        {
            // When BROADCASTLIST is null, a new empty list is built on every call, so callers can
            // loop without a null test, but items added to that list are not kept; otherwise the
            // stored list's RecList is returned.
            get { return BROADCASTLIST == null ? new System.Collections.Generic.List<M_Broadcast>() : BROADCASTLIST.RecList; }
        }
    }

    public class SysTimeRepResult : RepResult
    {
        private String CUR_DATE;
        private String CUR_TIME;
        private String TRADE_DAY;
        private String REFRESH_MARK;
        private String NEW_TRADE;
        private String LAST_ID;
        private String LAST_TRADE_ID;
        private String SYS_STATUS;
        private String PRODUCT_VERSION;

        /// <summary>
        /// Date, time and trade day come back as text; only the mark, status, id and version fields
        /// are parsed.
        /// </summary>
        public string CurrentDate { get { return CUR_DATE; } }
        public string CurrentTime { get { return CUR_TIME; } }
        public string TradeDay { get { return TRADE_DAY; } }
        /// <summary>
        /// RefreshMark, NewTrade and SystemStatus are short codes, while LastID, LastTradeID and
        /// productVersion are longs; the class attaches no meaning to any value.
        /// </summary>
        public short RefreshMark { get { return Tools.StrToShort(REFRESH_MARK); } }
        public short NewTrade { get { return Tools.StrToShort(NEW_TRADE); } }
        public long LastID { get { return Tools.StrToLong(LAST_ID); } }
        public long LastTradeID { get { return Tools.StrToLong(LAST_TRADE_ID); } }
        public short SystemStatus { get { return Tools.StrToShort(SYS_STATUS); } }
        public long productVersion { get { return Tools.StrToLong(PRODUCT_VERSION); } }
    }

    public class M_TradeMessage
    {
        private String ORDER_NO;
        private String COMMODITY_ID;
        private String MARKET_ID;
        private String QTY;
        private String BUY_SELL;
        private String SETTLE_BASIS;
        private String TRADE_TYPE;

        public long OrderNO { get { return Tools.StrToLong(ORDER_NO); } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public string MarketID { get { return MARKET_ID; } }
        /// <summary>
        /// TradeQuatity reads QTY; BuySell, SettleBasis and TradeType are short codes, like those
        /// on M_OrderInfo.
        /// </summary>
        public long TradeQuatity { get { return Tools.StrToLong(QTY); } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } }
        public short TradeType { get { return Tools.StrToShort(TRADE_TYPE); } }
    }

    public class M_Broadcast
    {
        private String TITLE;
        private String CONTENT;

        /// <summary>
        /// Title and Content are returned as stored, with no conversion.
        /// </summary>
        public string Title { get { return TITLE; } }
        public string Content { get { return CONTENT; } }
    }

    /// <summary>
    /// 系统公告查询应答
    /// </summary>
    public class SysMessageRepVO : ListRepVO<RepResult, M_SysMessage>
    {
    }

    /// <summary>
    /// 系统公告
    /// </summary>
    public class M_SysMessage
    {
        private String MESSAGE_ID;
        private String TITLE;
        private String CONTENT;
        private String PUBLISH_TIME;
        private String EXPIRE_TIME;

        /// <summary>
        /// ID is parsed to long from MESSAGE_ID, while PublishTime and ExpireTime remain text, so
        /// no expiry check happens in this class.
        /// </summary>
        public long ID { get { return Tools.StrToLong(MESSAGE_ID); } }
        public string Title { get { return TITLE; } }
        public string Content { get { return CONTENT; } }
        public string PublishTime { get { return PUBLISH_TIME; } }
        public string ExpireTime { get { return EXPIRE_TIME; } }
    }

    /// <summary>
    /// 交易商信息应答首行(资金)；记录集为客户代码
    /// </summary>
    public class FirmInfoRepResult : RepResult
    {
        private String FIRM_ID;
        private String FIRM_NAME;
        private String STATUS;
        private String INIT_FUND;
        private String YESTERDAY_BAIL;
        private String YESTERDAY_FL;
        private String CURRENT_BAIL;
        private String CURRENT_FL;
        private String ORDER_FROZEN_FUND;
        private String OTHER_FROZEN_FUND;
        private String REAL_FUND;
        private String IMPAWN_FUND;
        private String FEE;
        private String SELL_ABOUT_M;
        private String TRANSFER_PL;
        private String COLLECTION_PL;
        private String CURRENT_RIGHT;
        private String IN_OUT_FUND;
        private String HOLDING_PL;
        private String OTHER_CHANGE;
        private String GOODS_FUND;
        private String ISSUE_FUND;
        private String CURRENT_FUND;
        private String COMMODITY_VALUE;
        private String REG_WAR_HOSE_FEE;
        private String CURRENT_OPEN;
        private String CUR_M_HOLDING;

        /// <summary>
        /// FirmID and FirmName are text, Status is a short, and every money field below is a double
        /// parsed on each read.
        /// </summary>
        public string FirmID { get { return FIRM_ID; } }
        public string FirmName { get { return FIRM_NAME; } }
        public short Status { get { return Tools.StrToShort(STATUS); } }
        public double InitFund { get { return Tools.StrToDouble(INIT_FUND); } }
        public double YesterdayBail { get { return Tools.StrToDouble(YESTERDAY_BAIL); } }
        public double YesterdayFL { get { return Tools.StrToDouble(YESTERDAY_FL); } }
        public double CurrentBail { get { return Tools.StrToDouble(CURRENT_BAIL); } }
        public double CurrentFL { get { return Tools.StrToDouble(CURRENT_FL); } }
        public double OrderFrozenFund { get { return Tools.StrToDouble(ORDER_FROZEN_FUND); } }
        public double OtherFrozenFund { get { return Tools.StrToDouble(OTHER_FROZEN_FUND); } }
        public double RealFund { get { return Tools.StrToDouble(REAL_FUND); } }
        public double ImpawnFund { get { return Tools.StrToDouble(IMPAWN_FUND); } }
        public double Fee { get { return Tools.StrToDouble(FEE); } }
        /// <summary>
        /// Comm reads the same FEE field as Fee, so the two properties always return the same
        /// value.
        /// </summary>
        public double Comm { get { return Tools.StrToDouble(FEE); } }
        public double SellAboutM { get { return Tools.StrToDouble(SELL_ABOUT_M); } }
        public double TransferPL { get { return Tools.StrToDouble(TRANSFER_PL); } }
        public double CollectionPL { get { return Tools.StrToDouble(COLLECTION_PL); } }
        public double CurrentRight { get { return Tools.StrToDouble(CURRENT_RIGHT); } }
        public double InOutFund { get { return Tools.StrToDouble(IN_OUT_FUND); } }
        public double HoldingPL { get { return Tools.StrToDouble(HOLDING_PL); } }
        public double OtherChange { get { return Tools.StrToDouble(OTHER_CHANGE); } }
        public double GoodsFund { get { return Tools.StrToDouble(GOODS_FUND); } }
        public double IssueFund { get { return Tools.StrToDouble(ISSUE_FUND); } }
        public double CurrentFund { get { return Tools.StrToDouble(CURRENT_FUND); } }
        public double CommodityValue { get { return Tools.StrToDouble(COMMODITY_VALUE); } }
        public double RegWarHoseFee { get { return Tools.StrToDouble(REG_WAR_HOSE_FEE); } }
        public double CurrentOpen { get { return Tools.StrToDouble(CURRENT_OPEN); } }
        public double CurMHolding { get { return Tools.StrToDouble(CUR_M_HOLDING); } }
    }

    public class M_Code
    {
        private String CODE;//客户代码

        /// <summary>
        /// CD returns the CODE text unchanged.
        /// </summary>
        public string CD { get { return CODE; } }
    }
}
