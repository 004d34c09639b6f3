/*
 * Lists protocol entries, each an ID, name, content and type string, in a list the response
 * creates empty.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 协议信息类
    /// </summary>
    public class ProtocalQ
    {
        /// <summary>
        /// These strings have no initializer and start as null.
        /// </summary>
        public string ProtocalID;
        public string ProtocalName;
        public string ProtocalContent;
        public string ProtocalType;
    }

    /// <summary>
    /// 协议查询返回数据类
    /// </summary>
    public class ProtocalQueryResponseVO : ResponseVO
    {
        public List<ProtocalQ> ProtocalQList = new List<ProtocalQ>();
    }
}
