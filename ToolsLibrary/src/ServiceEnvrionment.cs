using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 服务器线路
    /// </summary>
    public class ServiceLink
    {
        public int m_iId;
        public string m_szName = string.Empty;
    }

    /// <summary>
    /// 服务环境：名称、报表线路及交易、报表当前所选线路
    /// </summary>
    public class ServiceEnvrionment
    {
        public string m_szServiceName = string.Empty;
        public List<ServiceLink> m_oReportLinksList = new List<ServiceLink>();
        public int ReportCurSelLinkId { get; set; }
        public int TradeCurSelLinkId { get; set; }
    }

    /// <summary>
    /// 网页插件共用的 IE Cookie 列表
    /// </summary>
    public class IECookieArrayList : System.Collections.ArrayList
    {
    }

    /// <summary>
    /// 交易商详细信息
    /// </summary>
    public class FirmInfodetail
    {
    }
}
