/*
 * Request and reply shapes for logging on, changing the password and checking the server version.
 * Both replies extend ResponseVO, so RetCode decides success. TradePlugin.Logon fills UserID and
 * Password from the host and copies LastTime, LastIP and ChgPWD from the reply.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 登录请求
    /// </summary>
    public class LogonRequestVO
    {
        public string UserID = String.Empty;
        public string Password = String.Empty;
        public string RegisterWord = String.Empty;
    }

    /// <summary>
    /// 登录返回：上次登录时间、IP，是否须修改密码
    /// </summary>
    public class LogonResponseVO : ResponseVO
    {
        public string LastTime = String.Empty;
        public string LastIP = String.Empty;
        public string ChgPWD = String.Empty;
    }

    /// <summary>
    /// 修改密码请求
    /// </summary>
    public class ChgPwdRequestVO
    {
        public string UserID = String.Empty;
        public string OldPassword = String.Empty;
        public string NewPassword = String.Empty;
    }

    /// <summary>
    /// 版本校验请求与返回
    /// </summary>
    public class VerifyVersionRequestVO
    {
        public string UserID = String.Empty;
    }

    public class VerifyVersionResponseVO : ResponseVO
    {
        public string ServerVersion = String.Empty;
    }
}
