namespace ToolsLibrary
{
    /// <summary>
    /// 一条交易服务器线路（主窗口的线路菜单按其序号列出）
    /// </summary>
    public class MultiServer
    {
        /// <summary>
        /// 线路的显示名称
        /// </summary>
        public string ServerName = string.Empty;
    }
}
