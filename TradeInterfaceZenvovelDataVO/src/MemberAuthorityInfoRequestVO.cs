/*
 * Wraps the user and session identifiers behind plain get/set properties. The backing fields start
 * empty, and a setter stores whatever it is given, null included.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 这是用于表示会员权限查询请求的数据类
    /// </summary>
    public class MemberAuthorityInfoRequestVO
    {
        private string mUserID = String.Empty;
        private string mSession_ID = String.Empty;

        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }

        public string SessionID
        {
            get { return mSession_ID; }
            set { mSession_ID = value; }
        }
    }
}
