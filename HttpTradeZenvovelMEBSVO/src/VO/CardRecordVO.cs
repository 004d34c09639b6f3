/*
 * Holds card-listing, card-quote, customer-order and firm-holding records, plus one request that
 * sets a holding's stop-loss and stop-profit prices. Every value is kept as a string field, and
 * the typed properties convert it through Tools each time they are read. Only SetLossProfitReqVO
 * has setters, which store the number's ToString() text. Its constructor passes
 * ProtocolName.set_loss_profit to UserReqVO.
 */
using System;
using HttpTrade.Zenvovel.MEBS.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 特别会员（挂牌方）
    /// </summary>
    public class M_EspecialMember
    {
        /// <summary>
        /// No member writes these fields, so both properties only report what was stored in them,
        /// and they read null when nothing was.
        /// </summary>
        private String FIRM_ID;
        private String FIRM_NAME;

        public string EspecialMemberID { get { return FIRM_ID; } }
        public string EspecialMemberName { get { return FIRM_NAME; } }
    }

    /// <summary>
    /// 挂牌牌面
    /// </summary>
    public class M_CardInfo
    {
        private String LISTING_ID;
        private String COMMODITY_ID;
        private String FIRM_ID;
        private String BUY_SELL;

        public string ListingID { get { return LISTING_ID; } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public string FirmID { get { return FIRM_ID; } }
        /// <summary>
        /// Converted to short on every read rather than once, so frequent reads repeat the parse.
        /// </summary>
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
    }

    /// <summary>
    /// 牌面行情
    /// </summary>
    public class M_CardHQInfo
    {
        private String LISTING_ID;
        private String BUY_PRICE;
        private String SELL_PRICE;

        public string ListingID { get { return LISTING_ID; } }
        public double BuyPrice { get { return Tools.StrToDouble(BUY_PRICE); } }
        public double SellPrice { get { return Tools.StrToDouble(SELL_PRICE); } }
    }

    /// <summary>
    /// 设置持牌的止损止盈价
    /// </summary>
    public class SetLossProfitReqVO : UserReqVO
    {
        private String HOLDING_ID;
        private String STOP_LOSS;
        private String STOP_PROFIT;

        /// <summary>
        /// Passing ProtocolName.set_loss_profit to the base ties every instance to that one
        /// protocol; there is no other constructor.
        /// </summary>
        public SetLossProfitReqVO() : base(ProtocolName.set_loss_profit)
        {
        }

        /// <summary>
        /// Each setter stores value.ToString() and each getter parses it back, so a value makes a
        /// round trip through text; for the doubles that text follows the current culture's number
        /// format, so 12.5 may be written with a comma as the separator.
        /// </summary>
        public long HoldingID { get { return Tools.StrToLong(HOLDING_ID); } set { HOLDING_ID = value.ToString(); } }
        public double StopLoss { get { return Tools.StrToDouble(STOP_LOSS); } set { STOP_LOSS = value.ToString(); } }
        public double StopProfit { get { return Tools.StrToDouble(STOP_PROFIT); } set { STOP_PROFIT = value.ToString(); } }
    }

    /// <summary>
    /// 客户下单情况：一个商品上客户的买入、卖出持牌
    /// </summary>
    public class M_CustomerOrder
    {
        private String COMMODITY_ID;
        private String BUY_AVERAGE_PRICE;
        private String BUY_HOLDING_AMOUNT;
        private String BUY_QUANTITY;
        private String BUY_FLOAT;
        private String SELL_AVERAGE_PRICE;
        private String SELL_HOLDING_AMOUNT;
        private String SELL_QUANTITY;
        private String SELL_FLOAT;
        /// <summary>
        /// JingTouCun is read as a long, like the two quantity fields, while every other amount in
        /// this class is a double.
        /// </summary>
        private String JING_TOU_CUN;
        private String FLOAT;

        public string CommodityID { get { return COMMODITY_ID; } }
        public double BuyAveragePrice { get { return Tools.StrToDouble(BUY_AVERAGE_PRICE); } }
        public double BuyHoldingAmount { get { return Tools.StrToDouble(BUY_HOLDING_AMOUNT); } }
        public long BuyQuantity { get { return Tools.StrToLong(BUY_QUANTITY); } }
        public double BuyFloat { get { return Tools.StrToDouble(BUY_FLOAT); } }
        public double SellAveragePrice { get { return Tools.StrToDouble(SELL_AVERAGE_PRICE); } }
        public double SellHoldingAmount { get { return Tools.StrToDouble(SELL_HOLDING_AMOUNT); } }
        public long SellQuantity { get { return Tools.StrToLong(SELL_QUANTITY); } }
        public double SellFloat { get { return Tools.StrToDouble(SELL_FLOAT); } }
        public long JingTouCun { get { return Tools.StrToLong(JING_TOU_CUN); } }
        public double Float { get { return Tools.StrToDouble(FLOAT); } }
    }

    /// <summary>
    /// 会员持牌汇总：一个市场、商品上客户的持牌量与持牌金额
    /// </summary>
    public class M_FirmHoldSum
    {
        private String MARKET_ID;
        private String COMMODITY_ID;
        /// <summary>
        /// Market and commodity stay text; only the two sums are converted, each to double on read.
        /// </summary>
        private String CUR_SUM;
        private String CUR_TOTAL_SUM;

        public string Market_ID { get { return MARKET_ID; } }
        public string Commodity_ID { get { return COMMODITY_ID; } }
        public double CurSum { get { return Tools.StrToDouble(CUR_SUM); } }
        public double CurTotalSum { get { return Tools.StrToDouble(CUR_TOTAL_SUM); } }
    }
}
