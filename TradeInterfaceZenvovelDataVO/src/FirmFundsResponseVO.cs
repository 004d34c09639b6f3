/*
 * Response object carrying one RealFunds amount, extending ResponseVO.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 会员资金查询请求响应
    /// </summary>
    public class FirmFundsResponseVO : ResponseVO
    {
        public double RealFunds;
    }
}
