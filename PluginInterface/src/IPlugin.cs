using System;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// 插件接口：主程序设置 Host 后调用 Initialize，再调用 Logon 和 GetForm 取得插件窗口，退出时调用 Dispose。
    /// 修改密码的方法各插件形式不同，不在接口内，由插件各自公开。
    /// </summary>
    public interface IPlugin
    {
        /// <summary>插件描述</summary>
        string Description { get; }

        /// <summary>插件作者</summary>
        string Author { get; }

        /// <summary>插件委托者（主程序）</summary>
        IPluginHost Host { get; set; }

        /// <summary>插件编号</summary>
        int PluginNO { get; }

        /// <summary>插件名，也是主程序 HtConfigInfo 中本插件配置的键</summary>
        string Name { get; }

        /// <summary>配置文件名</summary>
        string ConfigFileName { get; }

        /// <summary>插件版本</summary>
        string Version { get; }

        /// <summary>工具栏上的文本名称</summary>
        string Text { get; }

        /// <summary>是否有效</summary>
        bool IsEnable { get; }

        /// <summary>是否是运行时加载</summary>
        bool IsNeedLoad { get; }

        /// <summary>插入位置</summary>
        DisplayTypes DisplayType { get; }

        /// <summary>IP地址</summary>
        string IpAddress { get; }

        /// <summary>端口</summary>
        int Port { get; }

        /// <summary>请求路径</summary>
        string CommunicationUrl { get; }

        /// <summary>读取配置，初始化插件</summary>
        void Initialize();

        /// <summary>以 Host.SysLogonInfo 登录，info 返回描述信息</summary>
        bool Logon(ref string info);

        /// <summary>isLoad 为 true 取登录后的窗口，为 false 取登录前的窗口</summary>
        Form GetForm(bool isLoad, ref string info);

        /// <summary>接收其他插件发来的信息</summary>
        void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin);

        /// <summary>关闭窗口，释放资源</summary>
        void Dispose();
    }

    /// <summary>
    /// 主程序交给插件的修改密码方法，形式同银行接口插件的 chgPWD
    /// </summary>
    public delegate bool ChgPWD(string newPWD, string oldPWD, ref string info);

    /// <summary>代理登出事件</summary>
    public delegate void EventAgencyLogOut();

    /// <summary>登出事件</summary>
    public delegate void EventLogOut();

    /// <summary>重新登录事件</summary>
    public delegate void EventReLogon();

    /// <summary>重新加载事件</summary>
    public delegate void EventReLoad();

    /// <summary>初始化数据进度事件</summary>
    public delegate void EventInitData();

    /// <summary>播放提示音事件</summary>
    public delegate void EventPlayMessage();

    /// <summary>锁定插件树事件</summary>
    public delegate void EventLockTree();
}
