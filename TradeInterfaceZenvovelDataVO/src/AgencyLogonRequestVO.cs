/*
 * Carries the three string fields of a logon request; each starts as an empty string, not null.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示登陆请求的数据类
    /// </summary>
    public class AgencyLogonRequestVO
    {
        public string UserID = String.Empty;      
        public string AgencyNo = String.Empty;       
        public string AgencyPhonePassword = String.Empty;            
    }          
}
