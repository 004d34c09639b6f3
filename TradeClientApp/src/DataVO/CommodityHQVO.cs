/*
 * Order book snapshot for one commodity: buy and sell price levels, each with a total quantity and
 * a list of pending orders. HQMore draws these as a grid.
 */
using System.Collections.Generic;

namespace TradeClientApp.DataVO
{
    class CommodityHQVO
    {
        public string CommodityID = string.Empty;
        public string BuySnapshot = "0";
        public string SellSnapshot = "0";
        public List<HQDataVO> buyHQInfoList = new List<HQDataVO>();
        public List<HQDataVO> sellHQInfoList = new List<HQDataVO>();
    }

    public class HQDataVO
    {
        public string P { get; set; }//价格
        public long SQT { get; set; }//数量
        public List<PendingDataVO> OL { get; set; }
    }

    public class PendingDataVO
    {
        //O = order摘牌
        public long ON { get; set; }
        public string OP { get; set; }//价格
        public long OQ { get; set; }//摘单数量
        /// <summary>
        /// HQMore shows this remaining quantity in each order cell of its grid.
        /// </summary>
        public long SQ { get; set; }//摘单剩余数量
        public string BI { get; set; }//摘单人
        public string OT { get; set; }//摘单时间
    }
}
