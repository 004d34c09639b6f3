using System;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 特别会员（挂牌方）
    /// </summary>
    public class M_EspecialMember
    {
        private String FIRM_ID;
        private String FIRM_NAME;

        public string EspecialMemberID { get { return FIRM_ID; } }
        public string EspecialMemberName { get { return FIRM_NAME; } }
    }

    /// <summary>
    /// 挂牌牌面
    /// </summary>
    public class M_CardInfo
    {
        private String LISTING_ID;
        private String COMMODITY_ID;
        private String FIRM_ID;
        private String BUY_SELL;

        public string ListingID { get { return LISTING_ID; } }
        public string CommodityID { get { return COMMODITY_ID; } }
        public string FirmID { get { return FIRM_ID; } }
        public short BuySell { get { return Tools.StrToShort(BUY_SELL); } }
    }

    /// <summary>
    /// 牌面行情
    /// </summary>
    public class M_CardHQInfo
    {
        private String LISTING_ID;
        private String BUY_PRICE;
        private String SELL_PRICE;

        public string ListingID { get { return LISTING_ID; } }
        public double BuyPrice { get { return Tools.StrToDouble(BUY_PRICE); } }
        public double SellPrice { get { return Tools.StrToDouble(SELL_PRICE); } }
    }
}
