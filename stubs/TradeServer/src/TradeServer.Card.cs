// Part of the trade server stand-in (stubs/TradeServer): the spot listing queries (especial members, cards and
// card quotes) answered from the ESPECIAL_MEMBER and LISTING elements of the data file and the commodity quotes.
using System.Linq;
using System.Xml.Linq;

namespace TradeServer
{
    public partial class TradeServer
    {
        /// <summary>
        /// Answers the listing queries; false for any other protocol name
        /// </summary>
        private bool DispatchCard(string name, Rep rep)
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
                default:
                    return false;
            }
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
