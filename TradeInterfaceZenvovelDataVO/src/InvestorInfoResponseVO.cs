/*
 * Response object holding five account detail strings on top of ResponseVO.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 帐户信息请求响应(包含主结算资金账户,客户名称,所属银行,联系电话,身份证号码)
    /// </summary>
    public class InvestorInfoResponseVO : ResponseVO
    {
        /// <summary>
        /// Each field starts as string.Empty, so an unfilled field reads as empty text rather than
        /// null.
        /// </summary>
        public string Account = string.Empty;
        public string Name = string.Empty;
        public string Bank = string.Empty;
        public string Phone = string.Empty;
        public string IDNum = string.Empty;
    }
}
