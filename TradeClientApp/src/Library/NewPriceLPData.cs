/*
 * A plain holder for one commodity's buy and sell holdings and average prices, its last and
 * average quotes, contract size and the resulting profit or loss.
 */
namespace TradeClientApp.Library
{
    /// <summary>
    /// 一个商品的持仓与行情，用于计算最新价盈亏
    /// </summary>
    public class NewPriceLPData
    {
        public string MarketId;
        public string CommodityID;
        public double BuyHolding;
        public double BuyAvg;
        public double SellHolding;
        public double SellAvg;
        public double Last;
        public double Avg;
        public double CtrtSize;
        public double NewPriceLP;
    }
}
