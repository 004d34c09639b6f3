/*
 * Pairs an ID with a name for each entry and collects the entries in a list on a ResponseVO
 * subclass.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 特殊會員查詢信息類
    /// </summary>
    public class EspecialMemberQuery
    {
        public string EspecialMemberID;                    
        public string EspecialMemberName;
    }

    /// <summary>
    /// 特殊會員查詢返回數據類
    /// </summary>
    public class EspecialMemberQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Starts as an empty list, so it is not null after construction.
        /// </summary>
        public List<EspecialMemberQuery> EspecialMemberQueryList = new List<EspecialMemberQuery>();
    }
}
