/*
 * Describes the records returned for commodity settings, commodity quotes, markets, breeds,
 * total-row counts, orders, trades, holding sums, holding details and conditional orders. Each
 * class keeps every value as a private string and exposes read-only properties. Those properties
 * either return the text or run it through Tools.StrToShort, StrToInt, StrToLong, StrToDouble or
 * StrToBool on each read. The classes share no state and call nothing on one another. Several
 * reuse field names such as PRICE, QTY and BUY_SELL under different property names and target
 * types, so a property name does not always say which field it reads.
 */
using System;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 商品信息。小写的字段与同名大写的元素对应(元素名不分大小写)，属性用大写名
    /// </summary>
    public class M_CommodityInfo
    {
        /// <summary>
        /// None of these fields is written inside the class, so each property reports only what was
        /// put into its field; an unset field reaches the Tools converter as null.
        /// </summary>
        private String COMMODITY_ID;
        private String COMMODITY_NAME;
        private String MARKET_ID;
        private String TRADE_MODE;
        private String VARIETY_ID;
        private String SPREAD;
        private String SPREAD_UP;
        private String SPREAD_DOWN;
        private String MIN_QTY;
        private String CTRT_SIZE;
        private String MARGIN_TYPE;
        private String B_MARGIN;
        private String S_MARGIN;
        private String B_MARGIN_G;
        private String S_MARGIN_G;
        private String COMM_TYPE;
        private String B_OPEN_COMM;
        private String DELIVERY_COMM_TYPE;
        private String DELIVERY_B_COMM;
        private String DELIVERY_DATE;
        private String MAX_HOLD_DAYS;
        private String b_l_p;
        private String b_o_p;
        private String s_l_p;
        private String s_o_p;
        private String b_s_l;
        private String b_s_p;
        private String s_s_l;
        private String s_s_p;
        private String w_d_t_p;
        private String stop_l_p;
        private String stop_p_p;
        private String u_o_d_d_max;
        private String u_o_d_d_min;
        private String u_o_d_d_df;
        private String p_max_h;
        private String p_min_h;

        public string CommodityID { get { return COMMODITY_ID; } }
        public string CommodityName { get { return COMMODITY_NAME; } }
        public string MarketID { get { return MARKET_ID; } }
        /// <summary>
        /// TradeMode, MarginType, CommType and DeliveryCommType are read as short codes; the class
        /// gives them no named values.
        /// </summary>
        public short TradeMode { get { return Tools.StrToShort(TRADE_MODE); } }
        public string VarietyID { get { return VARIETY_ID; } }
        public double Spread { get { return Tools.StrToDouble(SPREAD); } }
        public double SpreadUp { get { return Tools.StrToDouble(SPREAD_UP); } }
        public double SpreadDown { get { return Tools.StrToDouble(SPREAD_DOWN); } }
        /// <summary>
        /// MinQty and CtrtSize are converted to double, not to a whole-number type like the
        /// quantities on orders and trades.
        /// </summary>
        public double MinQty { get { return Tools.StrToDouble(MIN_QTY); } }
        public double CtrtSize { get { return Tools.StrToDouble(CTRT_SIZE); } }
        public short MarginType { get { return Tools.StrToShort(MARGIN_TYPE); } }
        public double BMargin { get { return Tools.StrToDouble(B_MARGIN); } }
        public double SMargin { get { return Tools.StrToDouble(S_MARGIN); } }
        public double BMargin_g { get { return Tools.StrToDouble(B_MARGIN_G); } }
        public double SMargin_g { get { return Tools.StrToDouble(S_MARGIN_G); } }
        public short CommType { get { return Tools.StrToShort(COMM_TYPE); } }
        public double BOpenComm { get { return Tools.StrToDouble(B_OPEN_COMM); } }
        public short DeliveryCommType { get { return Tools.StrToShort(DELIVERY_COMM_TYPE); } }
        public double DeliveryBComm { get { return Tools.StrToDouble(DELIVERY_B_COMM); } }
        /// <summary>
        /// DeliveryDate and MaxHoldDays are handed back as raw text, so no date or number parsing
        /// happens, and comparing them compares strings.
        /// </summary>
        public string DeliveryDate { get { return DELIVERY_DATE; } }
        public string MaxHoldDays { get { return MAX_HOLD_DAYS; } }
        /// <summary>
        /// The nine flags from b_l_p through w_d_t_p go through Tools.StrToBool; each property is
        /// the upper-case spelling of the lower-case field it reads.
        /// </summary>
        public bool B_L_P { get { return Tools.StrToBool(b_l_p); } }
        public bool B_O_P { get { return Tools.StrToBool(b_o_p); } }
        public bool S_L_P { get { return Tools.StrToBool(s_l_p); } }
        public bool S_O_P { get { return Tools.StrToBool(s_o_p); } }
        public bool B_S_L { get { return Tools.StrToBool(b_s_l); } }
        public bool B_S_P { get { return Tools.StrToBool(b_s_p); } }
        public bool S_S_L { get { return Tools.StrToBool(s_s_l); } }
        public bool S_S_P { get { return Tools.StrToBool(s_s_p); } }
        public bool W_D_T_P { get { return Tools.StrToBool(w_d_t_p); } }
        /// <summary>
        /// STOP_L_P and STOP_P_P follow the same naming pattern as the flags above, but they are
        /// doubles, as are the u_o_d_d and p_ values below.
        /// </summary>
        public double STOP_L_P { get { return Tools.StrToDouble(stop_l_p); } }
        public double STOP_P_P { get { return Tools.StrToDouble(stop_p_p); } }
        public double U_O_D_D_MAX { get { return Tools.StrToDouble(u_o_d_d_max); } }
        public double U_O_D_D_MIN { get { return Tools.StrToDouble(u_o_d_d_min); } }
        public double U_O_D_D_DF { get { return Tools.StrToDouble(u_o_d_d_df); } }
        public double P_MAX_H { get { return Tools.StrToDouble(p_max_h); } }
        public double P_MIN_H { get { return Tools.StrToDouble(p_min_h); } }
    }

    /// <summary>
    /// 商品行情
    /// </summary>
    public class M_CommData
    {
        /// <summary>
        /// Quote values are stored as text, so each read of Last, Bid or Offer parses again; a
        /// caller that reads them in a tight loop pays that cost every time.
        /// </summary>
        private String COMMODITY_ID;
        private String COMMODITY_NAME;
        private String LAST;
        private String PREV_CLEAR;
        private String AVG;
        private String BID;
        private String OFFER;
        private String BID_VOL;
        private String OFFER_VOL;
        private String HIGH;
        private String LOW;
        private String CHANGE;
        private String TT_OPEN;
        private String VOL_TODAY;
        private String SELL_PRICE;
        private String B_PRICE1;
        private String B_PRICE2;
        private String B_PRICE3;
        private String S_PRICE1;
        private String S_PRICE2;
        private String S_PRICE3;
        private String B_VALUE1;
        private String B_VALUE2;
        private String B_VALUE3;
        private String S_VALUE1;
        private String S_VALUE2;
        private String S_VALUE3;
        private String COUNT;

        public string CommodityID { get { return COMMODITY_ID; } }
        public string CommodityName { get { return COMMODITY_NAME; } }
        public double Last { get { return Tools.StrToDouble(LAST); } }
        public double PrevClear { get { return Tools.StrToDouble(PREV_CLEAR); } }
        public double Avg { get { return Tools.StrToDouble(AVG); } }
        public double Bid { get { return Tools.StrToDouble(BID); } }
        public double Offer { get { return Tools.StrToDouble(OFFER); } }
        /// <summary>
        /// BidVol and OfferVol are parsed as long, the same as the B_VALUE and S_VALUE depth
        /// fields.
        /// </summary>
        public long BidVol { get { return Tools.StrToLong(BID_VOL); } }
        public long OfferVol { get { return Tools.StrToLong(OFFER_VOL); } }
        public double High { get { return Tools.StrToDouble(HIGH); } }
        public double Low { get { return Tools.StrToDouble(LOW); } }
        public double Change { get { return Tools.StrToDouble(CHANGE); } }
        public double TTOpen { get { return Tools.StrToDouble(TT_OPEN); } }
        /// <summary>
        /// VolToday is parsed as double, unlike the other volume fields of this class, which are
        /// long.
        /// </summary>
        public double VolToday { get { return Tools.StrToDouble(VOL_TODAY); } }
        public double SellPrice { get { return Tools.StrToDouble(SELL_PRICE); } }
        /// <summary>
        /// The three levels per side are separate fields with no array or indexer, so code that
        /// walks them must name each of BPrice1 to BPrice3 and SPrice1 to SPrice3.
        /// </summary>
        public double BPrice1 { get { return Tools.StrToDouble(B_PRICE1); } }
        public double BPrice2 { get { return Tools.StrToDouble(B_PRICE2); } }
        public double BPrice3 { get { return Tools.StrToDouble(B_PRICE3); } }
        public double SPrice1 { get { return Tools.StrToDouble(S_PRICE1); } }
        public double SPrice2 { get { return Tools.StrToDouble(S_PRICE2); } }
        public double SPrice3 { get { return Tools.StrToDouble(S_PRICE3); } }
        public long BValue1 { get { return Tools.StrToLong(B_VALUE1); } }
        public long BValue2 { get { return Tools.StrToLong(B_VALUE2); } }
        public long BValue3 { get { return Tools.StrToLong(B_VALUE3); } }
        public long SValue1 { get { return Tools.StrToLong(S_VALUE1); } }
        public long SValue2 { get { return Tools.StrToLong(S_VALUE2); } }
        public long SValue3 { get { return Tools.StrToLong(S_VALUE3); } }
        /// <summary>
        /// COUNT becomes a long.
        /// </summary>
        public long Count { get { return Tools.StrToLong(COUNT); } }
    }

    /// <summary>
    /// 市场
    /// </summary>
    public class M_MarkeInfo
    {
        private String MARKET_ID;
        private String SHORT_NAME;

        /// <summary>
        /// Both values are returned exactly as stored, with no conversion.
        /// </summary>
        public string MarketID { get { return MARKET_ID; } }
        public string ShortName { get { return SHORT_NAME; } }
    }

    /// <summary>
    /// 交易商直接交易的品种
    /// </summary>
    public class M_FirmBreedInfo
    {
        private String VARIETY_ID;

        /// <summary>
        /// Returns the VARIETY_ID text unchanged, as M_CommodityInfo.VarietyID does, so the two can
        /// be compared directly as strings.
        /// </summary>
        public string VarietyID { get { return VARIETY_ID; } }
    }

    /// <summary>
    /// 查询的总条数
    /// </summary>
    public class M_TotalRow
    {
        private String RESPONSE_NAME;
        private String TTLREC;

        public string ResponseName { get { return RESPONSE_NAME; } }
        /// <summary>
        /// TotalNum is parsed as int, so it is bounded by int range; PagingRepResult reads its own
        /// TTLREC the same way.
        /// </summary>
        public int TotalNum { get { return Tools.StrToInt(TTLREC); } }
    }

    /// <summary>
    /// 委托
    /// </summary>
    public class M_OrderInfo
    {
        private String ORDER_NO;
        private String ORDER_TIME;
        private String STATE;
        private String BUY_SELL;
        private String SETTLE_BASIS;
        private String C_BASIS;
        private String BILL_TRADE_TYPE;
        private String TRADER_ID;
        private String FIRM_ID;
        private String CUSTOMER_ID;
        private String MARKET_ID;
        private String COMMODITY_ID;
        private String PRICE;
        private String QTY;
        private String BALANCE;
        private String L_PRICE;
        private String TRADE_TYPE;
        private String WD_TIME;
        private String HOLDING_ID;
        private String OTHER_ID;
        private String STOP_LOSS;
        private String STOP_PROFIT;
        private String FROZEN_MARGIN;
        private String FROZEN_FEE;

        /// <summary>
        /// OrderNO is parsed to long here, and M_TradeInfo.OrderNO reads its ORDER_NO the same way,
        /// so both yield numbers of one type.
        /// </summary>
        public long OrderNO { get { return Tools.StrToLong(ORDER_NO); } }
        /// <summary>
        /// Several property names differ from their fields: Time reads ORDER_TIME, OrderPrice reads
        /// PRICE, OrderQuantity reads QTY and WithDrawTime reads WD_TIME.
        /// </summary>
        public string Time { get { return ORDER_TIME; } }
        /// <summary>
        /// State, BuySell, SettleBasis, CBasis, BillTradeType and TradeType all come back as short
        /// codes; the class attaches no meaning to any value.
        /// </summary>
        public short State { get { return Tools.StrToShort(STATE); } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } }
        public short CBasis { get { return Tools.StrToShort(C_BASIS); } }
        public short BillTradeType { get { return Tools.StrToShort(BILL_TRADE_TYPE); } }
        public string TraderID { get { return TRADER_ID; } }
        public string FirmID { get { return FIRM_ID; } }
        public string CustomerID { get { return CUSTOMER_ID; } }
        public string MarketID { get { return MARKET_ID; } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public double OrderPrice { get { return Tools.StrToDouble(PRICE); } }
        public long OrderQuantity { get { return Tools.StrToLong(QTY); } }
        /// <summary>
        /// Balance is parsed as long like OrderQuantity, while LPrice is a double like OrderPrice.
        /// </summary>
        public long Balance { get { return Tools.StrToLong(BALANCE); } }
        public double LPrice { get { return Tools.StrToDouble(L_PRICE); } }
        public short TradeType { get { return Tools.StrToShort(TRADE_TYPE); } }
        public string WithDrawTime { get { return WD_TIME; } }
        public long HoldingID { get { return Tools.StrToLong(HOLDING_ID); } }
        /// <summary>
        /// OtherID stays text, although HoldingID just above it is converted to long.
        /// </summary>
        public string OtherID { get { return OTHER_ID; } }
        public double StopLoss { get { return Tools.StrToDouble(STOP_LOSS); } }
        public double StopProfit { get { return Tools.StrToDouble(STOP_PROFIT); } }
        public double FrozenMargin { get { return Tools.StrToDouble(FROZEN_MARGIN); } }
        public double FrozenFee { get { return Tools.StrToDouble(FROZEN_FEE); } }
    }

    /// <summary>
    /// 成交
    /// </summary>
    public class M_TradeInfo
    {
        private String TRADE_NO;
        private String ORDER_NO;
        private String TRADE_TIME;
        private String CUSTOMER_ID;
        private String COMMODITY_ID;
        private String MARKET_ID;
        private String BUY_SELL;
        private String SETTLE_BASIS;
        private String PRICE;
        private String QTY;
        private String TRANSFER_PL;
        private String TRANSFER_PRICE;
        private String COMM;
        private String HOLDING_ID;
        private String OTHER_ID;
        private String HOLD_PRICE;
        private String TRADE_TYPE;
        private String OPERATE_TYPE;

        /// <summary>
        /// TradeNO and OrderNO are parsed independently, each to long.
        /// </summary>
        public long TradeNO { get { return Tools.StrToLong(TRADE_NO); } }
        public long OrderNO { get { return Tools.StrToLong(ORDER_NO); } }
        public string TradeTime { get { return TRADE_TIME; } }
        public string CustomerID { get { return CUSTOMER_ID; } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public string MarketID { get { return MARKET_ID; } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } }
        /// <summary>
        /// TradePrice reads PRICE and TradeQuantity reads QTY, the same field names that
        /// M_OrderInfo exposes as OrderPrice and OrderQuantity.
        /// </summary>
        public double TradePrice { get { return Tools.StrToDouble(PRICE); } }
        public long TradeQuantity { get { return Tools.StrToLong(QTY); } }
        public double TransferPL { get { return Tools.StrToDouble(TRANSFER_PL); } }
        public double TransferPrice { get { return Tools.StrToDouble(TRANSFER_PRICE); } }
        public double Comm { get { return Tools.StrToDouble(COMM); } }
        public long HoldingID { get { return Tools.StrToLong(HOLDING_ID); } }
        public string OtherID { get { return OTHER_ID; } }
        /// <summary>
        /// HoldPrice, TransferPrice and TradePrice are three separate doubles; none of them is
        /// derived from another here.
        /// </summary>
        public double HoldPrice { get { return Tools.StrToDouble(HOLD_PRICE); } }
        public short TradeType { get { return Tools.StrToShort(TRADE_TYPE); } }
        public short OperateType { get { return Tools.StrToShort(OPERATE_TYPE); } }
    }

    /// <summary>
    /// 持仓汇总
    /// </summary>
    public class M_HoldingInfo
    {
        private String COMMODITY_ID;
        private String CUSTOMER_ID;
        private String MARKET_ID;
        private String BUY_HOLDING;
        private String BUY_AVERAGE;
        private String SELL_HOLDING;
        private String SELL_AVERAGE;
        private String BAIL;
        private String FLOATING_LP;
        private String BUY_V_HOLDING;
        private String SELL_V_HOLDING;
        private String GO_QTY;
        private String NEW_PRICE_LP;

        public string CommodityID { get { return COMMODITY_ID; } }
        public string CustomerID { get { return CUSTOMER_ID; } }
        public string MarketID { get { return MARKET_ID; } }
        /// <summary>
        /// BuyHolding, SellHolding, BuyVHolding, SellVHolding and GOQuantity are longs, while
        /// BuyAverage, SellAverage, Bail, FloatingLP and NewPriceLP are doubles; nothing is
        /// computed across them.
        /// </summary>
        public long BuyHolding { get { return Tools.StrToLong(BUY_HOLDING); } }
        public double BuyAverage { get { return Tools.StrToDouble(BUY_AVERAGE); } }
        public long SellHolding { get { return Tools.StrToLong(SELL_HOLDING); } }
        public double SellAverage { get { return Tools.StrToDouble(SELL_AVERAGE); } }
        public double Bail { get { return Tools.StrToDouble(BAIL); } }
        public double FloatingLP { get { return Tools.StrToDouble(FLOATING_LP); } }
        public long BuyVHolding { get { return Tools.StrToLong(BUY_V_HOLDING); } }
        public long SellVHolding { get { return Tools.StrToLong(SELL_V_HOLDING); } }
        public long GOQuantity { get { return Tools.StrToLong(GO_QTY); } }
        public double NewPriceLP { get { return Tools.StrToDouble(NEW_PRICE_LP); } }
    }

    /// <summary>
    /// 持仓明细
    /// </summary>
    public class M_HoldingDetailInfo
    {
        private String COMMODITY_ID;
        private String CUSTOMER_ID;
        private String PRICE;
        private String BUY_SELL;
        private String BAIL;
        private String QTY;
        private String GO_QTY;
        private String DEAD_LINE;
        private String REMAIN_DAY;
        private String HOLD_DATE;
        private String LISTING_ID;
        private String HOLDING_ID;
        private String STOP_LOSS;
        private String STOP_PROFIT;
        private String OTHER_ID;
        private String AGIO;
        private String COMM;

        public string CommodityID { get { return COMMODITY_ID; } }
        public string CustomerID { get { return CUSTOMER_ID; } }
        public double Price { get { return Tools.StrToDouble(PRICE); } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
        public double Bail { get { return Tools.StrToDouble(BAIL); } }
        /// <summary>
        /// AmountOnOrder reads QTY, so the property name does not match its field.
        /// </summary>
        public long AmountOnOrder { get { return Tools.StrToLong(QTY); } }
        public long GOQuantity { get { return Tools.StrToLong(GO_QTY); } }
        /// <summary>
        /// DeadLine, RemainDay and holddate stay text, so RemainDay has to be parsed by the caller
        /// before it can be used as a number.
        /// </summary>
        public string DeadLine { get { return DEAD_LINE; } }
        public string RemainDay { get { return REMAIN_DAY; } }
        public string holddate { get { return HOLD_DATE; } }
        public string ListingID { get { return LISTING_ID; } }
        public long HoldingID { get { return Tools.StrToLong(HOLDING_ID); } }
        public double StopLoss { get { return Tools.StrToDouble(STOP_LOSS); } }
        public double StopProfit { get { return Tools.StrToDouble(STOP_PROFIT); } }
        public string OtherID { get { return OTHER_ID; } }
        public double Agio { get { return Tools.StrToDouble(AGIO); } }
        public double Comm { get { return Tools.StrToDouble(COMM); } }
    }

    /// <summary>
    /// 条件单
    /// </summary>
    public class M_ConditionOrderInfo
    {
        private String ORDER_NO;
        private String COMMODITY_ID;
        private String CUSTOMER_ID;
        private String BUY_SELL;
        private String SETTLE_BASIS;
        private String PRICE;
        private String QTY;
        private String CON_COMMODITY_ID;
        private String CON_TYPE;
        private String CON_OPERATOR;
        private String CON_PRICE;
        private String PREPARE_TIME;
        private String MATURE_TIME;
        private String ORDER_TIME;
        private String STATE;

        public long OrderNO { get { return Tools.StrToLong(ORDER_NO); } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public string CustomerID { get { return CUSTOMER_ID; } }
        /// <summary>
        /// BuySell_Type reads BUY_SELL, the field that the other order classes expose as BuySell.
        /// </summary>
        public short BuySell_Type { get { return Tools.StrToShort(BUY_SELL); } }
        public short SettleBasis { get { return Tools.StrToShort(SETTLE_BASIS); } }
        public double OrderPrice { get { return Tools.StrToDouble(PRICE); } }
        public long OrderQuantity { get { return Tools.StrToLong(QTY); } }
        public string Condition_CommodityID { get { return CON_COMMODITY_ID; } }
        public short ConditionType { get { return Tools.StrToShort(CON_TYPE); } }
        /// <summary>
        /// ConditionOperator is parsed as int, while ConditionType and the other codes here are
        /// short.
        /// </summary>
        public int ConditionOperator { get { return Tools.StrToInt(CON_OPERATOR); } }
        public double ConditionPrice { get { return Tools.StrToDouble(CON_PRICE); } }
        /// <summary>
        /// PrePareTime, MatureTime and OrderTime are raw text, with no time parsing.
        /// </summary>
        public string PrePareTime { get { return PREPARE_TIME; } }
        public string MatureTime { get { return MATURE_TIME; } }
        public string OrderTime { get { return ORDER_TIME; } }
        /// <summary>
        /// OrderStare returns the STATE text unconverted, unlike M_OrderInfo.State, which parses
        /// the same field name to short.
        /// </summary>
        public string OrderStare { get { return STATE; } }
    }
}
