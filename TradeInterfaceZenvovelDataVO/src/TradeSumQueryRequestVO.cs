/*
 * Request object with four string fields for a trade query, each starting as string.Empty rather
 * than null.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 成交查询请求
    /// </summary>
    public class TradeSumQueryRequestVO
    {
        public string UserID = string.Empty;
        public string TradeID = string.Empty;
        public string CustomerID = string.Empty;
        public string MarketID = string.Empty;
    }
}
