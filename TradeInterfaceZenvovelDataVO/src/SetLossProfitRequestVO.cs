/*
 * Carries a stop-loss and take-profit setting for one holding. It holds the identifying strings,
 * the holding and session as longs, and the two prices as doubles.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示止盈止损操作请求的数据类
    /// </summary>
    public class SetLossProfitRequestVO
    {
        public string UserID = String.Empty;      
        public string AgencyNo = String.Empty;       
        public string AgencyPhonePassword = String.Empty;
        public long HoldingID;
        public double StopLoss;                          
        public double StopProfit;
        public long SessionID;
        /// <summary>
        /// Unlike the first three strings, CommodityID and BuySellType have no initializer and
        /// start as null; the numeric fields start at zero.
        /// </summary>
        public string CommodityID;
        public string BuySellType;                                       
    }          
}
