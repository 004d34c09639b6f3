namespace TradeClientApp.TradeClientAppBLL
{
    /// <summary>
    /// 成交查询的共用状态
    /// </summary>
    public class TradeService
    {
        /// <summary>
        /// 成交总数超过 Global.MaxCount 时为 true：成交改由服务器分页查询
        /// </summary>
        public static bool IsTradeNew = false;

        /// <summary>
        /// 成交总笔数（分页查询时由 DataProcess 以 ref 写入）
        /// </summary>
        public static int TradeAllNum = 0;
    }
}
