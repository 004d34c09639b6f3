/*
 * Adds two authority strings to what ResponseVO provides; both start empty.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 会员权限查询返回数据类
    /// </summary>
    public class MemberAuthorityInfoResponseVO : ResponseVO
    {
        private string mTrade = String.Empty;
        private string mAgency = String.Empty;

        public MemberAuthorityInfoResponseVO()
        {
            // RetCode starts at long.MinValue rather than zero, so a response that was never
            // filled in does not read as code zero.
            RetCode = long.MinValue;
        }

        public string TradeAuthority
        {
            get { return mTrade; }
            set { mTrade = value; }
        }

        public string AgencyAuthority
        {
            get { return mAgency; }
            set { mAgency = value; }
        }
    }
}
