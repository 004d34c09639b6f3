/*
 * Base reply type and shared constants. Every reply carries RetCode and RetMessage, and order
 * replies also fill OrderNo and orderTime. ErrorCode.SUCCESS and ResultCode.RetCode_OK are both 0,
 * the value callers compare RetCode with. CBListItem pairs a key with display text for list
 * controls.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 所有返回数据类的基类：返回码为 0 (ErrorCode.SUCCESS) 表示成功
    /// </summary>
    public class ResponseVO
    {
        public long RetCode;
        public string RetMessage = String.Empty;
        /// <summary>
        /// 委托成功时的委托单号与委托时间
        /// </summary>
        public long OrderNo;
        public string orderTime = String.Empty;
    }

    /// <summary>
    /// 带记录集的返回数据类的基类
    /// </summary>
    public class RecResponseVO : ResponseVO
    {
    }

    /// <summary>
    /// 返回码
    /// </summary>
    public class ErrorCode
    {
        /// <summary>
        /// SUCCESS is an int; comparing it with the long RetCode widens it, so res.RetCode !=
        /// ErrorCode.SUCCESS works unchanged.
        /// </summary>
        public const int SUCCESS = 0;
    }

    /// <summary>
    /// 服务器返回码：会话失效、超时、重复登录等
    /// </summary>
    public class ResultCode
    {
        public const long RetCode_OK = 0;
        public const long RetCode_SessionInvalid = -201;
        public const long RetCode_ClientTimeout = -202;
        public const long RetCode_HaveOnline = -203;
        public const long RetCode_ZENVOVEL2_HAVEONLINE = -204;
        public const long RetCode_SessionInvalid_BROKERLOGIN = -205;
        public const long RetCode_LINKTIMEOUT = -206;
    }

    /// <summary>
    /// 下拉框的一项：Key 为值，显示 Value
    /// </summary>
    public class CBListItem
    {
        private string m_szKey;
        private string m_szValue;

        public CBListItem(string key, string value)
        {
            m_szKey = key;
            m_szValue = value;
        }

        public string Key { get { return m_szKey; } }
        public string Value { get { return m_szValue; } }

        /// <summary>
        /// List controls show an item by its ToString, so the user sees Value while code reads Key
        /// back from the selected item.
        /// </summary>
        public override string ToString()
        {
            return m_szValue;
        }
    }
}
