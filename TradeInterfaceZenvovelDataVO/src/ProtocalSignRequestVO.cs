/*
 * Carries the user, protocol and sign strings of a sign request; it derives from ResponseVO, so it
 * also carries that base's members.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示协议签订请求的数据类
    /// </summary>
    public class ProtocalSignRequestVO : ResponseVO
    {
        public string USER_ID = String.Empty;
        public string ProtocalID = String.Empty;
        public string ProtocalSign = String.Empty;
    }
}
