namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    ///帐户资金信息
    /// </summary>
    public class FirmFundInfoResponseVO : ResponseVO
    {
        /// <summary>
        ///使用资金
        /// </summary>
        public double RealFund;
        /// <summary>
        ///冻结资金
        /// </summary>
        public double ImpawnFund;
        /// <summary>
        /// Empty constructor leaves RealFund and ImpawnFund at 0.0 until they are assigned.
        /// </summary>
        public FirmFundInfoResponseVO()
        { }
    }
}
