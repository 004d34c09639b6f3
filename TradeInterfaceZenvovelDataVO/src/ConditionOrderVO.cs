/*
 * Message shapes for condition orders: ConditionOrderRequestVO places one,
 * ConditionRevokeRequestVO cancels one by its number, and ConditionQueryRequestVO pages through
 * them with filters. Each request goes to the matching ITradeLibrary method, and each reply is a
 * ResponseVO subclass, so success is read from the inherited RetCode before any other field. The
 * query reply carries one ConditionQueryOrderInfo per order plus a ConditionTotalInfo. Both are
 * created with the object, so a new reply never has them null.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 条件单：当 Concommodity 的价格与 ConPrice 满足 Contype/Conoperator 时按 Price 下单
    /// </summary>
    public class ConditionOrderRequestVO
    {
        public string UserID = String.Empty;
        public string FirmID = String.Empty;
        public string TraderID = String.Empty;
        public string CommodityID = String.Empty;
        public string Concommodity = String.Empty;
        public double ConPrice;
        /// <summary>
        /// 到期日 yyyy-MM-dd
        /// </summary>
        public string ConExpire = String.Empty;
        public double Price;
        public long Quantity;
        /// <summary>
        /// 条件类型 1..3；条件运算符 -2 小于等于 -1 小于 0 等于 1 大于 2 大于等于
        /// </summary>
        public short Contype;
        /// <summary>
        /// Conoperator follows the sign rule above: a negative value means below ConPrice, a
        /// positive one means above, and a magnitude of 2 adds equality. So 2 fires when the price
        /// is at or above ConPrice, and -1 fires only when it is strictly below.
        /// </summary>
        public short Conoperator;
        public short BuySell;
        public short SettleBasis;
    }

    public class ConditionOrderResponseVO : ResponseVO
    {
    }

    /// <summary>
    /// 条件单撤销
    /// </summary>
    public class ConditionRevokeRequestVO
    {
        public string UserID = String.Empty;
        public long ConditionOrderNo;
    }

    public class ConditionRevokeResponseVO : ResponseVO
    {
    }

    /// <summary>
    /// 条件单查询：OrderStatus 为状态码 01 02 11 12 2，"0" 为全部；BuySell、SettleBasis、
    /// ConditionType 为 0 时不限
    /// </summary>
    public class ConditionQueryRequestVO
    {
        public string UserID = String.Empty;
        public string CommodityID = String.Empty;
        public short BuySell;
        public short SettleBasis;
        public short ConditionType;
        /// <summary>
        /// OrderStatus is a string rather than a number, so codes such as 01 and 02 keep their
        /// leading zero; "0" asks for every status.
        /// </summary>
        public string OrderStatus = String.Empty;
        public string SortField = String.Empty;
        public short ISDesc;
        public int PageNumber;
        public int RecordCount;
        public int UpdateTime;
    }

    public class ConditionQueryResponseVO : ResponseVO
    {
        public List<ConditionQueryOrderInfo> ConditionQueryInfoList = new List<ConditionQueryOrderInfo>();
        public ConditionTotalInfo TotalInfo = new ConditionTotalInfo();
    }

    public class ConditionTotalInfo
    {
        public long TotalNum;
        public long TotalQty;
    }

    /// <summary>
    /// 条件单信息：OrderStare 为服务器给出的状态名，与 Global.OrderTypeStrArr[1..5] 对应
    /// (状态码 01 02 11 12 2，[1] 可撤销)
    /// </summary>
    public class ConditionQueryOrderInfo
    {
        public long OrderNO;
        public string CommodityID = String.Empty;
        public string CustomerID = String.Empty;
        public short BuySell_Type;
        public short SettleBasis;
        public double OrderPrice;
        public long OrderQuantity;
        public string Condition_CommodityID = String.Empty;
        public short ConditionType;
        /// <summary>
        /// ConditionOperator is an int here, while the request's Conoperator is a short.
        /// </summary>
        public int ConditionOperator;
        public double ConditionPrice;
        public string PrePareTime = String.Empty;
        public string MatureTime = String.Empty;
        public string OrderTime = String.Empty;
        public string OrderStare = String.Empty;
    }
}
