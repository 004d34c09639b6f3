/*
 * Requests removal of stop settings on one holding. Type is a plain short, and CommodityID has no
 * initializer, so it starts null.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示撤销止盈止损请求的数据类
    /// </summary>
    public class WithdrawLossProfitRequestVO
    {
        public string UserID = String.Empty;
        public string AgencyNo = String.Empty;
        public string AgencyPhonePassword = String.Empty;
        public long HoldingID;
        public short Type;
        public string CommodityID;
    }
}
