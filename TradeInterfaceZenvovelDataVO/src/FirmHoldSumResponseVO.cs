/*
 * Holds sums per market and commodity, one FirmHoldSumQuery each, in a list that the ResponseVO
 * subclass creates empty.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    public class FirmHoldSumQuery
    {
        public string Market_ID;
        public string Commodity_ID;
        public double CurSum;
        public double CurTotalSum;
    }
    public class FirmHoldSumResponseVO : ResponseVO
    {
        public List<FirmHoldSumQuery> FirmHoldSumQueryList = new List<FirmHoldSumQuery>();
    }    
    
}
