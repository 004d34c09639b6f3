/*
 * Returns a verification code image together with a UUID string; the string starts empty.
 */
using System;
using System.Drawing;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 验证码返回数据类
    /// </summary>
    public class VerificationCodeResponseVO : RecResponseVO
    {
        public Image m_VerificationCode;
        public string VALID_UUID = String.Empty;
    }
}
