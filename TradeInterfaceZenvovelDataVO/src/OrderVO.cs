/*
 * Shapes for placing and withdrawing orders and for listing them, either whole or a page at a
 * time. An order's RetCode, OrderNo and orderTime come back in a plain ResponseVO, and
 * WithDrawOrderRequestVO names the order by that same long number. Both query replies hold
 * OrderInfo rows in a list created with the object, and the paging reply adds a TotalRow.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 委托请求：BuySell 1 买 2 卖；SettleBasis 1 开仓 2 平仓；
    /// CloseMode 1 不指定 2 按时间(TimeFlag) 3 按价格(LPrice)
    /// </summary>
    public class OrderRequestVO
    {
        public string UserID = String.Empty;
        public string CustomerID = String.Empty;
        public string MarketID = String.Empty;
        public string CommodityID = String.Empty;
        public short BuySell;
        public short SettleBasis;
        public double Price;
        public long Quantity;
        /// <summary>
        /// Example: a sell that closes by price sends BuySell 2, SettleBasis 2, CloseMode 3 and the
        /// price in LPrice; CloseMode 2 would read TimeFlag instead.
        /// </summary>
        public short CloseMode;
        public short TimeFlag;
        public double LPrice;
        public short BillType;
        /// <summary>
        /// 委托类型 1 摘牌下单 2 市场下单；PendingNO 为摘牌的挂牌单号
        /// </summary>
        public short OperatoeType;
        public string PendingNO = String.Empty;
        public short TradeType;
        public short DotDiff;
        public long FSJCQuantity;
        public bool IsFSJC;
        /// <summary>
        /// HoldingID is a long holding number, the same type that OrderInfo and HoldingDetailInfo
        /// use for their HoldingID.
        /// </summary>
        public long HoldingID;
        public string ListingID = String.Empty;
        public string OtherID = String.Empty;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
    }

    /// <summary>
    /// 撤单请求
    /// </summary>
    public class WithDrawOrderRequestVO
    {
        public string UserID = String.Empty;
        /// <summary>
        /// OrderNo takes the long order number that a successful Order returns in
        /// ResponseVO.OrderNo and that OrderInfo lists as OrderNO.
        /// </summary>
        public long OrderNo;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
    }

    /// <summary>
    /// 委托查询
    /// </summary>
    public class OrderQueryRequestVO
    {
        public string UserID = String.Empty;
        public string MarketID = String.Empty;
    }

    public class OrderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The list is created with the reply, so on a new instance an empty result is an empty
        /// list.
        /// </summary>
        public List<OrderInfo> OrderInfoList = new List<OrderInfo>();
    }

    /// <summary>
    /// 委托分页查询：CurrentPagNum 为 0 时取第一页用于纠正缓冲区；Sta 为 1 只查未成交；
    /// Type 0 全部 1 买 2 卖；Pri 为商品代码
    /// </summary>
    public class OrderQueryPagingRequestVO
    {
        public string UserID = String.Empty;
        public string SortFld = String.Empty;
        public short IsDesc;
        public int CurrentPagNum;
        public int RecordCount;
        public short IsQueryAll;
        public string Pri = String.Empty;
        public short Type;
        public short Sta;
    }

    public class OrderQueryPagingResponseVO : ResponseVO
    {
        public List<OrderInfo> OrderInfoList = new List<OrderInfo>();
        /// <summary>
        /// TotalRow is also created with the reply, so a new instance never has it null.
        /// </summary>
        public TotalRow TotalRow = new TotalRow();
    }

    /// <summary>
    /// 委托信息：State 1 已委托 2 部分成交 3 全部成交 4 已撤单；TradeType 为下单类型(TradeType)；HoldingID 为指定平仓的持仓号，OtherID 为挂牌方，
    /// StopLoss、StopProfit 为该持仓的止损、止盈价，FrozenMargin、FrozenFee 为冻结的保证金、手续费
    /// </summary>
    public class OrderInfo
    {
        public long OrderNO;
        public string Time = String.Empty;
        public short State;
        public short BuySell;
        public short SettleBasis;
        public short CBasis;
        public short BillTradeType;
        public string TraderID = String.Empty;
        public string FirmID = String.Empty;
        public string CustomerID = String.Empty;
        public string MarketID = String.Empty;
        public string CommodityID = String.Empty;
        public double OrderPrice;
        public long OrderQuantity;
        public long Balance;
        public double LPrice;
        public short TradeType;
        public string WithDrawTime = String.Empty;
        public long HoldingID;
        public string OtherID = String.Empty;
        public double StopLoss;
        public double StopProfit;
        public double FrozenMargin;
        public double FrozenFee;
    }
}
