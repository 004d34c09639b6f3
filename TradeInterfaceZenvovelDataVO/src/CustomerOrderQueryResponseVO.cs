/*
 * Describes the result of a customer order query. Each CustomerOrderQuery row holds buy-side and
 * sell-side figures for one commodity, plus a combined Float. The response derives from ResponseVO
 * and adds a list of these rows.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 客户订单查询信息类
    /// </summary>
    public class CustomerOrderQuery
    {
        /// <summary>
        /// Unlike the request classes, these fields have no initializer, so the string starts as
        /// null and every number starts at zero.
        /// </summary>
        public string CommodityID;                    
        public double BuyAveragePrice;                
        public double BuyHoldingAmount;               
        public Int64 BuyQuantity;                      
        public double BuyFloat;                       
        public double SellAveragePrice;               
        public double SellHoldingAmount;              
        public Int64 SellQuantity;                     
        public double SellFloat;                      
        public Int64 JingTouCun;                       
        public double Float;
    }

    /// <summary>
    /// 客户订单查询返回数据类
    /// </summary>
    public class CustomerOrderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Created empty, so callers can add or iterate without a null check; an empty list means
        /// no rows were added.
        /// </summary>
        public List<CustomerOrderQuery> CustomerOrderQueryList = new List<CustomerOrderQuery>();
    }
}
