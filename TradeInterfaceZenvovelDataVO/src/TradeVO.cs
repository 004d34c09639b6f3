/*
 * Shapes for trade and holding queries: trades whole or paged, holdings summed per commodity, and
 * holding details per position. Each reply extends ResponseVO and creates its row list with the
 * object, and the paged trade reply adds a TradeTotalRow for the totals. HoldingDetailInfo_2_6_6
 * reuses HoldingDetailInfo as it is.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 成交查询
    /// </summary>
    public class TradeQueryRequestVO
    {
        public string UserID = String.Empty;
        public string MarketID = String.Empty;
    }

    public class TradeQueryResponseVO : ResponseVO
    {
        public List<TradeInfo> TradeInfoList = new List<TradeInfo>();
    }

    /// <summary>
    /// 成交分页查询
    /// </summary>
    public class TradeQueryPagingRequestVO
    {
        public string UserID = String.Empty;
        public string SortFld = String.Empty;
        public short IsDesc;
        public int CurrentPagNum;
        public int RecordCount;
        public int StartNum;
    }

    public class TradeQueryPagingResponseVO : ResponseVO
    {
        public List<TradeInfo> TradeInfoList = new List<TradeInfo>();
        public TradeTotalRow TradeTotalRow = new TradeTotalRow();
    }

    /// <summary>
    /// 成交合计：总条数、总数量、总手续费、总转让盈亏
    /// </summary>
    public class TradeTotalRow
    {
        /// <summary>
        /// The row count is an int, the quantity total a long and the money totals doubles.
        /// </summary>
        public int TotalNum;
        public long TotalQty;
        public double TotalComm;
        public double TotalLiqpl;
    }

    /// <summary>
    /// 成交信息：TransferPL 为平仓盈亏，TransferPrice 为平仓对应的开仓价，HoldPrice 为其持仓价；
    /// HoldingID 为开仓或指定平仓的持仓号，OtherID 为挂牌方，TradeType 为成交类型(TradeDealType)，
    /// OperateType 为下单方式(TradeOperateType)
    /// </summary>
    public class TradeInfo
    {
        public long TradeNO;
        public long OrderNO;
        public string TradeTime = String.Empty;
        public string CustomerID = String.Empty;
        public string CommodityID = String.Empty;
        public string MarketID = String.Empty;
        public short BuySell;
        public short SettleBasis;
        public double TradePrice;
        public long TradeQuantity;
        public double TransferPL;
        public double TransferPrice;
        public double Comm;
        /// <summary>
        /// HoldingID and OtherID have the same long and string types as on OrderInfo,
        /// HoldingDetailInfo and OrderRequestVO, so a trade can be matched to the holding it opened
        /// or closed.
        /// </summary>
        public long HoldingID;
        public string OtherID = String.Empty;
        public double HoldPrice;
        public short TradeType;
        public short OperateType;
    }

    /// <summary>
    /// 持仓查询
    /// </summary>
    public class HoldingQueryRequestVO
    {
        public string UserID = String.Empty;
        public string CommodityID = String.Empty;
    }

    public class HoldingQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// One HoldingInfo per row the server returns; a new reply starts with an empty list.
        /// </summary>
        public List<HoldingInfo> HoldingInfoList = new List<HoldingInfo>();
    }

    /// <summary>
    /// 持仓汇总：买卖持仓量与均价、保证金、浮动盈亏
    /// </summary>
    public class HoldingInfo
    {
        public string CommodityID = String.Empty;
        public string CustomerID = String.Empty;
        public string MarketID = String.Empty;
        /// <summary>
        /// The buy and sell sides are kept in separate fields, each quantity paired with its own
        /// average price.
        /// </summary>
        public long BuyHolding;
        public double BuyAverage;
        public long SellHolding;
        public double SellAverage;
        public double Bail;
        public double FloatingLP;
        public long BuyVHolding;
        public long SellVHolding;
        public long GOQuantity;
        public double NewPriceLP;
    }

    /// <summary>
    /// 持仓明细(按价格)查询
    /// </summary>
    public class HoldingDetailRequestVO
    {
        /// <summary>
        /// This request names only the user, with no commodity as HoldingQueryRequestVO has;
        /// ITradeLibrary.HoldPtByPrice takes it.
        /// </summary>
        public string UserID = String.Empty;
    }

    public class HoldingDetailResponseVO : ResponseVO
    {
        public List<HoldingDetailInfo> HoldingDetailInfoList = new List<HoldingDetailInfo>();
    }

    /// <summary>
    /// 持仓明细：HoldingID 为持仓号，OtherID 为挂牌方，Agio 为升贴水，Comm 为开仓手续费
    /// </summary>
    public class HoldingDetailInfo
    {
        public string CommodityID = String.Empty;
        public string CustomerID = String.Empty;
        public double Price;
        public short BuySell;
        public double Bail;
        public long AmountOnOrder;
        public long GOQuantity;
        public string DeadLine = String.Empty;
        /// <summary>
        /// DeadLine, RemainDay and holddate are kept as text, so any date arithmetic must parse
        /// them first.
        /// </summary>
        public string RemainDay = String.Empty;
        public string holddate = String.Empty;
        public string ListingID = String.Empty;
        /// <summary>
        /// 持牌号，及其上设置的止损、止盈价（0 为未设）
        /// </summary>
        public long HoldingID;
        public double StopLoss;
        public double StopProfit;
        public string OtherID = String.Empty;
        public double Agio;
        public double Comm;
    }

    /// <summary>
    /// 2.6.6 协议的持仓明细，字段与 HoldingDetailInfo 相同
    /// </summary>
    public class HoldingDetailInfo_2_6_6 : HoldingDetailInfo
    {
    }
}
