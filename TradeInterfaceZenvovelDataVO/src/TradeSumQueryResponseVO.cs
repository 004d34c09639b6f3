/*
 * Trade query result built on RecResponseVO, holding a list of per-commodity rows with buy and
 * sell quantities, Comm values and averages.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 成交查询返回结果
    /// </summary>
    public class TradeSumQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// Starts as an empty list, so a result with no rows can be iterated without a null check.
        /// </summary>
        public List<TradeSumInfo> TradeSumInfoList = new List<TradeSumInfo>();
    }

    public class TradeSumInfo
    {
        public string CommodityID = string.Empty;
        public long BuyQty;
        public double BuyComm;
        public double BuyAvg;
        public long SellQty;
        public double SellComm;
        public double SellAvg;
    }
}
