using System;
using System.Collections;
using System.Xml;

namespace PluginInterface
{
    /// <summary>
    /// 插件委托者（主程序）向插件提供的信息
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>各插件的配置，键为插件名，值为 PluginConfigInfo</summary>
        Hashtable HtConfigInfo { get; }

        /// <summary>主程序配置文件</summary>
        Configuration ConfigurationInfo { get; }

        /// <summary>登录用户信息</summary>
        SysLogonInfo SysLogonInfo { get; }

        /// <summary>用户身份："0" 客户，"1" 会员，"2" 商户</summary>
        string IdentityType { get; }
    }

    /// <summary>
    /// 登录用户信息：插件以 TraderID 和 Password 登录，登录成功后写回上次登录时间、IP 和是否需修改密码
    /// </summary>
    public class SysLogonInfo
    {
        public string TraderID { get; set; }
        public string Password { get; set; }
        public string LastTime { get; set; }
        public string LastIP { get; set; }
        public string ChgPWD { get; set; }
    }

    /// <summary>
    /// 插件配置：主程序读入的插件配置文件
    /// </summary>
    public class PluginConfigInfo
    {
        public XmlDocument XmlDoc { get; set; }
    }

    /// <summary>
    /// 插件之间传递的信息
    /// </summary>
    public class PluginCommunicateInfo
    {
    }

    /// <summary>
    /// 插件窗口的显示位置
    /// </summary>
    public enum DisplayTypes
    {
        /// <summary>自身窗口</summary>
        Self = 0,
        /// <summary>其他位置</summary>
        Other = 1
    }
}
