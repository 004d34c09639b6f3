/*
 * Defines the delegate and event arguments that carry a commodity code and an event name to
 * handlers; both values are fixed at construction and exposed read-only.
 */
using System;

namespace TradeClientApp.Library.InterFace
{
    /// <summary>
    /// 商品事件（分时图、K 线图）的处理方法
    /// </summary>
    public delegate void CommodityInfoEventHander(object sender, CommodityInfoEventArgs e);

    /// <summary>
    /// 商品事件参数：商品代码与事件名
    /// </summary>
    public class CommodityInfoEventArgs : EventArgs
    {
        private string m_szCommodityCode;
        private string m_szEventName;

        /// <summary>
        /// Arguments are stored exactly as given, null included.
        /// </summary>
        public CommodityInfoEventArgs(string commodityCode, string eventName)
        {
            m_szCommodityCode = commodityCode;
            m_szEventName = eventName;
        }

        public string CommodityCode
        {
            get { return m_szCommodityCode; }
        }

        public string EventName
        {
            get { return m_szEventName; }
        }
    }
}
