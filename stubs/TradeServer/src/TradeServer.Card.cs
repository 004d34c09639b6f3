// Part of the trade server stand-in (stubs/TradeServer): the spot listing queries (especial members, cards and
// card quotes) answered from the ESPECIAL_MEMBER and LISTING elements of the data file and the commodity quotes;
// stop prices recorded on a holding; for a listing member (a user whose FIRM_ID lists), its customers' holdings on
// its listings.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TradeServer
{
    public partial class TradeServer
    {
        /// <summary>
        /// Answers the listing protocols; false for any other protocol name
        /// </summary>
        private bool DispatchCard(string name, XElement user, Req req, Rep rep)
        {
            switch (name)
            {
                case "especialmember_query":
                    rep.List.AddRange(m_xData.Elements("ESPECIAL_MEMBER").Select(m => new XElement("REC",
                        new XElement("FIRM_ID", (string)m.Attribute("FIRM_ID")), new XElement("FIRM_NAME", (string)m.Attribute("FIRM_NAME")))));
                    return true;
                case "card_query":
                    rep.List.AddRange(m_xData.Elements("LISTING").Select(Rec));
                    return true;
                case "cardhq_query":
                    foreach (XElement listing in m_xData.Elements("LISTING"))
                    {
                        XElement quote = Quote(Commodity((string)listing.Attribute("COMMODITY_ID")));
                        double diff = Diff((string)listing.Attribute("FIRM_ID"));
                        rep.List.Add(new XElement("REC", new XElement("LISTING_ID", (string)listing.Attribute("LISTING_ID")),
                            new XElement("BUY_PRICE", (double)quote.Attribute("BID") - diff), new XElement("SELL_PRICE", (double)quote.Attribute("OFFER") + diff)));
                    }
                    return true;
                case "set_loss_profit":
                    Lot lot = m_lstLot.FirstOrDefault(l => l.UserId == (string)user.Attribute("USER_ID") && l.No == req.Long("HOLDING_ID"));
                    if (lot == null)
                    {
                        rep.Fail(-310, "持牌不存在");
                        return true;
                    }
                    lot.StopLoss = req.Double("STOP_LOSS");
                    lot.StopProfit = req.Double("STOP_PROFIT");
                    return true;
                case "customerorder_query":
                    foreach (IGrouping<string, Lot> lots in CustomerLots(user).GroupBy(l => l.CommodityId))
                    {
                        XElement rec = new XElement("REC", new XElement("COMMODITY_ID", lots.Key));
                        foreach (string side in new[] { "BUY", "SELL" })
                        {
                            List<Lot> held = lots.Where(l => l.BuySell == (side == "BUY" ? 1 : 2)).ToList();
                            rec.Add(new XElement(side + "_AVERAGE_PRICE", Average(held)), new XElement(side + "_HOLDING_AMOUNT", Amount(held)),
                                new XElement(side + "_QUANTITY", held.Sum(l => l.Qty)), new XElement(side + "_FLOAT", held.Sum(l => Floating(l))));
                        }
                        rec.Add(new XElement("JING_TOU_CUN", lots.Sum(l => l.BuySell == 1 ? l.Qty : -l.Qty)), new XElement("FLOAT", lots.Sum(l => Floating(l))));
                        rep.List.Add(rec);
                    }
                    return true;
                case "firmholdsum_query":
                    rep.List.AddRange(CustomerLots(user).GroupBy(l => l.CommodityId).Select(lots => new XElement("REC", new XElement("MARKET_ID", lots.First().MarketId),
                        new XElement("COMMODITY_ID", lots.Key), new XElement("CUR_SUM", lots.Sum(l => l.Qty)), new XElement("CUR_TOTAL_SUM", Amount(lots.ToList())))));
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lots held on the listings of the user's firm
        /// </summary>
        private IEnumerable<Lot> CustomerLots(XElement user)
        {
            HashSet<string> listings = new HashSet<string>(m_xData.Elements("LISTING")
                .Where(l => (string)l.Attribute("FIRM_ID") == (string)user.Attribute("FIRM_ID")).Select(l => (string)l.Attribute("LISTING_ID")));
            return m_lstLot.Where(l => l.ListingId != null && listings.Contains(l.ListingId));
        }

        /// <summary>
        /// Opening price x lots x contract size
        /// </summary>
        private double Amount(List<Lot> lots)
        {
            return lots.Sum(l => l.Price * l.Qty * (double)Commodity(l.CommodityId).Attribute("CTRT_SIZE"));
        }

        /// <summary>
        /// The member who put up a listing ("" for none)
        /// </summary>
        private string ListingFirm(string listingId)
        {
            XElement listing = m_xData.Elements("LISTING").FirstOrDefault(l => (string)l.Attribute("LISTING_ID") == listingId);
            return listing == null ? string.Empty : (string)listing.Attribute("FIRM_ID");
        }

        /// <summary>
        /// A member's price difference on its listings (its DIFF, 0 for none)
        /// </summary>
        private double Diff(string firmId)
        {
            XElement member = m_xData.Elements("ESPECIAL_MEMBER").FirstOrDefault(m => (string)m.Attribute("FIRM_ID") == firmId);
            return member == null ? 0 : (double?)member.Attribute("DIFF") ?? 0;
        }
    }
}
