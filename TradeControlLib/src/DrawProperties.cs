/*
 * Groups four public string fields in an internal class; each starts null.
 */
namespace TradeControlLib
{
    class DrawProperties
    {
        public string m_strCurrentPriceSe;
        public string m_strCurrentPriceBy;
        public string m_strlow;
        public string m_strhight;
    }
}
