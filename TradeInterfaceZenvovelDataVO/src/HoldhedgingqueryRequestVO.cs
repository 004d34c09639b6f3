/*
 * Carries the user, session and commodity strings of a query request, all starting as empty
 * strings rather than null.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示属于持仓查询的数据类
    /// </summary>
    public class HoldhedgingqueryRequestVO
    {
        public string UserID = String.Empty;       
        public string Sessionid = String.Empty;
        public string CommodityID = String.Empty;                
    }          
}
