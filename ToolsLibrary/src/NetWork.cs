/*
 * Downloads one file from a URL with WebClient, using the configured proxy when GlobalInfo
 * supplies one, and reports the result as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Net;

namespace ToolsLibrary
{
    /// <summary>
    /// 网络下载
    /// </summary>
    public static class NetWork
    {
        /// <summary>
        /// 把 url 下载到 localPath（Proxy.ini 设了代理时经该代理），成功时返回 true；失败时不留下文件
        /// </summary>
        public static bool DownUpdateFile(string url, string localPath)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    IWebProxy proxy = GlobalInfo.GetWebProxy();
                    if (proxy != null)
                    {
                        client.Proxy = proxy;
                    }
                    client.DownloadFile(url, localPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning, then any partly written file is removed so no
                // broken file is left at localPath.
                Logger.wirte(MsgType.Warning, string.Format("下载 {0} 失败：{1}", url, ex.Message));
                // A failed delete is swallowed so the method still returns false.
                try
                {
                    if (File.Exists(localPath))
                    {
                        File.Delete(localPath);
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
        }
    }
}
