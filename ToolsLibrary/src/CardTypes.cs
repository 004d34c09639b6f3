using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 牌面方向：收货（买）、交货（卖），值同买卖方向
    /// </summary>
    public enum enDirection
    {
        enBuy = 1,
        enSell = 2,
        // The holding code (TMainForm.Trade) spells the same two directions without the prefix.
        Buy = enBuy,
        Sell = enSell,
    }

    /// <summary>
    /// 挂牌牌面（一个挂牌方在一个商品上的一个方向）
    /// </summary>
    public class CardInfo
    {
        public string LISTING_ID = string.Empty;
        public string COMMODITY_ID = string.Empty;
        public string FIRM_ID = string.Empty;
        /// <summary>
        /// 买卖方向，"1" 买、"2" 卖
        /// </summary>
        public string BuyOrSell = string.Empty;
    }

    /// <summary>
    /// 牌面行情
    /// </summary>
    public class CardHQInfo
    {
        public string Listing_ID = string.Empty;
        /// <summary>
        /// 收货价
        /// </summary>
        public decimal BuyPrice;
        /// <summary>
        /// 交货价
        /// </summary>
        public decimal SellPrice;
    }

    /// <summary>
    /// 挂牌牌面列表（键为挂牌号）
    /// </summary>
    public class CardInfoList : LockList<CardInfoList, CardInfo>
    {
        public bool ContainLock(string listingId)
        {
            lock (m_oLock)
                return m_dicItems.ContainsKey(listingId);
        }

        /// <summary>
        /// 挂牌方 firmId 在商品 commodityId 上方向为 direction 的牌面，没有时为 null
        /// </summary>
        public CardInfo GetLock(string firmId, string commodityId, enDirection direction)
        {
            string buyOrSell = ((int)direction).ToString();
            lock (m_oLock)
            {
                foreach (CardInfo card in m_dicItems.Values)
                    if (card.FIRM_ID == firmId && card.COMMODITY_ID == commodityId && card.BuyOrSell == buyOrSell)
                        return card;
            }
            return null;
        }
    }

    /// <summary>
    /// 牌面行情列表（键为挂牌号）
    /// </summary>
    public class CardHQInfoList : LockList<CardHQInfoList, CardHQInfo>
    {
        public bool ContainLock(string listingId)
        {
            lock (m_oLock)
                return m_dicItems.ContainsKey(listingId);
        }
    }

    /// <summary>
    /// 挂牌号列表
    /// </summary>
    public class CardIDList : LockList<CardIDList, string>
    {
        public void AddLock(string listingId)
        {
            AddLock(listingId, listingId);
        }
    }
}
