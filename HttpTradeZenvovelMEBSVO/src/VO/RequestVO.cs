using System;
using HttpTrade.Zenvovel.MEBS.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 登录：应答带回会话号，之后的请求都带上它
    /// </summary>
    public class LogonReqVO : ReqVO
    {
        private String USER_ID; //用户id
        private String PASSWORD;//密码
        private String REGISTER_WORD;//注册码

        public LogonReqVO()
        {
            Name = ProtocolName.logon;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public string Password { get { return PASSWORD; } set { PASSWORD = value; } }
        public string RegisterWord { get { return REGISTER_WORD; } set { REGISTER_WORD = value; } }
    }

    /// <summary>
    /// 修改密码
    /// </summary>
    public class ChgPwdReqVO : UserReqVO
    {
        private String OLD_PASSWORD;
        private String NEW_PASSWORD;

        public ChgPwdReqVO() : base(ProtocolName.change_password)
        {
        }

        public string OldPassword { get { return OLD_PASSWORD; } set { OLD_PASSWORD = value; } }
        public string NewPassword { get { return NEW_PASSWORD; } set { NEW_PASSWORD = value; } }
    }

    /// <summary>
    /// 心跳：带上已取回的最新公告号与成交号，应答只带回比它们新的
    /// </summary>
    public class SysTimeReqVO : UserReqVO
    {
        private String LAST_ID;
        private String LAST_TRADE_ID;
        private String AGENCY_NO;
        private String AGENCY_PWD;

        public SysTimeReqVO() : base(ProtocolName.sys_time_query)
        {
        }

        public long LastID { get { return Tools.StrToLong(LAST_ID); } set { LAST_ID = value.ToString(); } }
        public long LastTradeID { get { return Tools.StrToLong(LAST_TRADE_ID); } set { LAST_TRADE_ID = value.ToString(); } }
        public string AgencyNo { get { return AGENCY_NO; } set { AGENCY_NO = value; } }
        public string AgencyPhonePassword { get { return AGENCY_PWD; } set { AGENCY_PWD = value; } }
    }

    /// <summary>
    /// 按市场、商品查询(商品、行情、委托、成交、持仓)
    /// </summary>
    public class QueryReqVO : UserReqVO
    {
        private String MARKET_ID;
        private String COMMODITY_ID;

        public QueryReqVO(ProtocolName name) : base(name)
        {
        }

        public string MarketID { get { return MARKET_ID; } set { MARKET_ID = value; } }
        public string CommodityID { get { return COMMODITY_ID; } set { COMMODITY_ID = value; } }
    }

    /// <summary>
    /// 记录总数查询：QUERY_NAME 为以逗号分隔的查询名
    /// </summary>
    public class QuerydateqtyReqVO : UserReqVO
    {
        private String QUERY_NAME;

        public QuerydateqtyReqVO() : base(ProtocolName.querydateqty)
        {
        }

        public string QueryName { get { return QUERY_NAME; } set { QUERY_NAME = value; } }
    }

    /// <summary>
    /// 委托
    /// </summary>
    public class OrderReqVO : UserReqVO
    {
        private String CUSTOMER_ID;
        private String MARKET_ID;
        private String COMMODITY_ID;
        private String BUY_SELL;//买卖方向
        private String SETTLE_BASIS;//开平仓
        private String PRICE;//价格
        private String QTY;//数量
        private String CLOSE_MODE;
        private String TIME_FLAG;
        private String L_PRICE;
        private String BILL_TYPE;
        private String OPERATE_TYPE;
        private String PENDING_NO;
        private String TRADE_TYPE;
        private String DOT_DIFF;
        private String FSJC_QTY;
        private String IS_FSJC;
        private String HOLDING_ID;
        private String LISTING_ID;
        private String OTHER_ID;
        private String AGENCY_NO;
        private String AGENCY_PWD;

        public OrderReqVO() : base(ProtocolName.order)
        {
        }

        public string CustomerID { get { return CUSTOMER_ID; } set { CUSTOMER_ID = value; } }
        public string MarketID { get { return MARKET_ID; } set { MARKET_ID = value; } }
        public string CommodityID { get { return COMMODITY_ID; } set { COMMODITY_ID = value; } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } set { BUY_SELL = value.ToString(); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } set { SETTLE_BASIS = value.ToString(); } }
        public double Price { get { return Tools.StrToDouble(PRICE); } set { PRICE = value.ToString(); } }
        public long Quantity { get { return Tools.StrToLong(QTY); } set { QTY = value.ToString(); } }
        public short CloseMode { get { return Tools.StrToShort(CLOSE_MODE); } set { CLOSE_MODE = value.ToString(); } }
        public short TimeFlag { get { return Tools.StrToShort(TIME_FLAG); } set { TIME_FLAG = value.ToString(); } }
        public double LPrice { get { return Tools.StrToDouble(L_PRICE); } set { L_PRICE = value.ToString(); } }
        public short BillType { get { return Tools.StrToShort(BILL_TYPE); } set { BILL_TYPE = value.ToString(); } }
        public short OperatoeType { get { return Tools.StrToShort(OPERATE_TYPE); } set { OPERATE_TYPE = value.ToString(); } }
        public string PendingNO { get { return PENDING_NO; } set { PENDING_NO = value; } }
        public short TradeType { get { return Tools.StrToShort(TRADE_TYPE); } set { TRADE_TYPE = value.ToString(); } }
        public short DotDiff { get { return Tools.StrToShort(DOT_DIFF); } set { DOT_DIFF = value.ToString(); } }
        public long FSJCQuantity { get { return Tools.StrToLong(FSJC_QTY); } set { FSJC_QTY = value.ToString(); } }
        public bool IsFSJC { get { return Tools.StrToBool(IS_FSJC); } set { IS_FSJC = value.ToString(); } }
        public long HoldingID { get { return Tools.StrToLong(HOLDING_ID); } set { HOLDING_ID = value.ToString(); } }
        public string ListingID { get { return LISTING_ID; } set { LISTING_ID = value; } }
        public string OtherID { get { return OTHER_ID; } set { OTHER_ID = value; } }
        public string AgencyNo { get { return AGENCY_NO; } set { AGENCY_NO = value; } }
        public string AgencyPhonePassword { get { return AGENCY_PWD; } set { AGENCY_PWD = value; } }
    }

    /// <summary>
    /// 撤单
    /// </summary>
    public class WithDrawOrderReqVO : UserReqVO
    {
        private String ORDER_NO;
        private String AGENCY_NO;
        private String AGENCY_PWD;

        public WithDrawOrderReqVO() : base(ProtocolName.order_wd)
        {
        }

        public long OrderNo { get { return Tools.StrToLong(ORDER_NO); } set { ORDER_NO = value.ToString(); } }
        public string AgencyNo { get { return AGENCY_NO; } set { AGENCY_NO = value; } }
        public string AgencyPhonePassword { get { return AGENCY_PWD; } set { AGENCY_PWD = value; } }
    }

    /// <summary>
    /// 委托分页查询：PAGE 从 1 起(0 同 1)，RECCNT 每页条数，STA 为 1 只查未成交，TYPE 1 买 2 卖
    /// </summary>
    public class OrderQueryPagingReqVO : UserReqVO
    {
        private String SORTFLD;
        private String ISDESC;
        private String PAGE;
        private String RECCNT;
        private String ISQUERYALL;
        private String PRI;
        private String TYPE;
        private String STA;

        public OrderQueryPagingReqVO() : base(ProtocolName.my_order_pagingquery)
        {
        }

        public string SortFld { get { return SORTFLD; } set { SORTFLD = value; } }
        public short IsDesc { get { return Tools.StrToShort(ISDESC); } set { ISDESC = value.ToString(); } }
        public int CurrentPagNum { get { return Tools.StrToInt(PAGE); } set { PAGE = value.ToString(); } }
        public int RecordCount { get { return Tools.StrToInt(RECCNT); } set { RECCNT = value.ToString(); } }
        public short IsQueryAll { get { return Tools.StrToShort(ISQUERYALL); } set { ISQUERYALL = value.ToString(); } }
        public string Pri { get { return PRI; } set { PRI = value; } }
        public short Type { get { return Tools.StrToShort(TYPE); } set { TYPE = value.ToString(); } }
        public short Sta { get { return Tools.StrToShort(STA); } set { STA = value.ToString(); } }
    }

    /// <summary>
    /// 成交分页查询
    /// </summary>
    public class TradeQueryPagingReqVO : UserReqVO
    {
        private String SORTFLD;
        private String ISDESC;
        private String PAGE;
        private String RECCNT;
        private String STARTNUM;

        public TradeQueryPagingReqVO() : base(ProtocolName.tradepagingquery)
        {
        }

        public string SortFld { get { return SORTFLD; } set { SORTFLD = value; } }
        public short IsDesc { get { return Tools.StrToShort(ISDESC); } set { ISDESC = value.ToString(); } }
        public int CurrentPagNum { get { return Tools.StrToInt(PAGE); } set { PAGE = value.ToString(); } }
        public int RecordCount { get { return Tools.StrToInt(RECCNT); } set { RECCNT = value.ToString(); } }
        public int StartNum { get { return Tools.StrToInt(STARTNUM); } set { STARTNUM = value.ToString(); } }
    }

    /// <summary>
    /// 条件单
    /// </summary>
    public class ConditionOrderReqVO : UserReqVO
    {
        private String FIRM_ID;
        private String TRADER_ID;
        private String COMMODITY_ID;
        private String CON_COMMODITY_ID;
        private String CON_PRICE;
        private String CON_EXPIRE;
        private String PRICE;
        private String QTY;
        private String CON_TYPE;
        private String CON_OPERATOR;
        private String BUY_SELL;
        private String SETTLE_BASIS;

        public ConditionOrderReqVO() : base(ProtocolName.conditionorder)
        {
        }

        public string FirmID { get { return FIRM_ID; } set { FIRM_ID = value; } }
        public string TraderID { get { return TRADER_ID; } set { TRADER_ID = value; } }
        public string CommodityID { get { return COMMODITY_ID; } set { COMMODITY_ID = value; } }
        public string Concommodity { get { return CON_COMMODITY_ID; } set { CON_COMMODITY_ID = value; } }
        public double ConPrice { get { return Tools.StrToDouble(CON_PRICE); } set { CON_PRICE = value.ToString(); } }
        public string ConExpire { get { return CON_EXPIRE; } set { CON_EXPIRE = value; } }
        public double Price { get { return Tools.StrToDouble(PRICE); } set { PRICE = value.ToString(); } }
        public long Quantity { get { return Tools.StrToLong(QTY); } set { QTY = value.ToString(); } }
        public short Contype { get { return Tools.StrToShort(CON_TYPE); } set { CON_TYPE = value.ToString(); } }
        public short Conoperator { get { return Tools.StrToShort(CON_OPERATOR); } set { CON_OPERATOR = value.ToString(); } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } set { BUY_SELL = value.ToString(); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } set { SETTLE_BASIS = value.ToString(); } }
    }

    /// <summary>
    /// 条件单撤销
    /// </summary>
    public class ConditionRevokeReqVO : UserReqVO
    {
        private String CONDITION_ORDER_NO;

        public ConditionRevokeReqVO() : base(ProtocolName.conditionorder_revoke)
        {
        }

        public long ConditionOrderNo { get { return Tools.StrToLong(CONDITION_ORDER_NO); } set { CONDITION_ORDER_NO = value.ToString(); } }
    }

    /// <summary>
    /// 条件单查询：ORDER_STATUS 为状态码，"0" 为全部
    /// </summary>
    public class ConditionQueryReqVO : UserReqVO
    {
        private String COMMODITY_ID;
        private String BUY_SELL;
        private String SETTLE_BASIS;
        private String CON_TYPE;
        private String ORDER_STATUS;
        private String SORTFLD;
        private String ISDESC;
        private String PAGE;
        private String RECCNT;
        private String UPDATE_TIME;

        public ConditionQueryReqVO() : base(ProtocolName.conditionorder_query)
        {
        }

        public string CommodityID { get { return COMMODITY_ID; } set { COMMODITY_ID = value; } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } set { BUY_SELL = value.ToString(); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } set { SETTLE_BASIS = value.ToString(); } }
        public short ConditionType { get { return Tools.StrToShort(CON_TYPE); } set { CON_TYPE = value.ToString(); } }
        public string OrderStatus { get { return ORDER_STATUS; } set { ORDER_STATUS = value; } }
        public string SortField { get { return SORTFLD; } set { SORTFLD = value; } }
        public short ISDesc { get { return Tools.StrToShort(ISDESC); } set { ISDESC = value.ToString(); } }
        public int PageNumber { get { return Tools.StrToInt(PAGE); } set { PAGE = value.ToString(); } }
        public int RecordCount { get { return Tools.StrToInt(RECCNT); } set { RECCNT = value.ToString(); } }
        public int UpdateTime { get { return Tools.StrToInt(UPDATE_TIME); } set { UPDATE_TIME = value.ToString(); } }
    }

    /// <summary>
    /// 系统公告查询：EffectiveType "1" 当前有效 "2" 已失效；时间为 yyyy-MM-dd HH:mm:ss
    /// </summary>
    public class SysMessageReqVO : UserReqVO
    {
        private String EFFECTIVE_TYPE;
        private String BEGIN_TIME;
        private String END_TIME;
        private String EXPIRE_BEGIN_TIME;
        private String EXPIRE_END_TIME;
        private String TITLE;
        private String SORT_COL_NAME;
        private String ISDESC;

        public SysMessageReqVO() : base(ProtocolName.sysmessage_query)
        {
        }

        public string EffectiveType { get { return EFFECTIVE_TYPE; } set { EFFECTIVE_TYPE = value; } }
        public string BeginTime { get { return BEGIN_TIME; } set { BEGIN_TIME = value; } }
        public string EndTime { get { return END_TIME; } set { END_TIME = value; } }
        public string ExpireBeginTime { get { return EXPIRE_BEGIN_TIME; } set { EXPIRE_BEGIN_TIME = value; } }
        public string ExpireEndTime { get { return EXPIRE_END_TIME; } set { EXPIRE_END_TIME = value; } }
        public string Title { get { return TITLE; } set { TITLE = value; } }
        public string SortColName { get { return SORT_COL_NAME; } set { SORT_COL_NAME = value; } }
        public string IsDesc { get { return ISDESC; } set { ISDESC = value; } }
    }
}
