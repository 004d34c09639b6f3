/*
 * Holds the user and commodity strings for a customer order query; both start as empty strings,
 * not null.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示客户订单查询请求的数据类
    /// </summary>
    public class CustomerOrderQueryRequestVO
    {
        public string UserID = String.Empty;
        public string CommodityID = String.Empty;                 
    }
}
