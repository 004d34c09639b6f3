/*
 * Data classes for listing queries. CardQuery says which firm lists a commodity and in which
 * direction, and CardHQQuery carries that listing's prices; the two are matched through ListingID.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 挂牌牌面：挂牌方（特别会员）在一个商品上一个方向的挂牌
    /// </summary>
    public class CardQuery
    {
        public string ListingID = string.Empty;
        public string CommodityID = string.Empty;
        public string FirmID = string.Empty;
        /// <summary>
        /// 买卖方向：1 买、2 卖
        /// </summary>
        public short BuySell;
    }

    /// <summary>
    /// 挂牌牌面查询返回数据类
    /// </summary>
    public class CardQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The list starts empty rather than null, so a response with no rows can be iterated
        /// directly.
        /// </summary>
        public List<CardQuery> CardQueryList = new List<CardQuery>();
    }

    /// <summary>
    /// 牌面行情：收货价、交货价
    /// </summary>
    public class CardHQQuery
    {
        public string ListingID = string.Empty;
        public double BuyPrice;
        public double SellPrice;
    }

    /// <summary>
    /// 牌面行情查询返回数据类
    /// </summary>
    public class CardHQQueryResponseVO : ResponseVO
    {
        public List<CardHQQuery> CardHQQueryList = new List<CardHQQuery>();
    }
}
