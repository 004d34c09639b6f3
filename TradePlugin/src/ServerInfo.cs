using System.Net.Sockets;
using System.Windows.Forms;
using ToolsLibrary.util;

namespace TradePlugin
{
    /// <summary>
    /// 服务器地址类
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// 服务器端口
        /// </summary>
        public int port;
        /// <summary>
        /// 安全端口地址
        /// </summary>
        public int saftPort;
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ipAdreesss = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerInfo()
        { 

        }
    }
}
