/*
 * Reads update URLs in turn from the XML nodes //TelUrl, //TelUrl_1, //TelUrl_2 and so on, one
 * node per call, so a caller whose last URL failed can try the next one.
 */
using System.Xml;

namespace AppUpdate
{
    /// <summary>
    /// 功能：更新url,依次从xml的url中取出url，以备无法连接上一个url时使用下一个url
    /// </summary>
    public class UpdateUrl
    {
      
        private XmlFiles m_oXmlFiles;

        //TelUrl的节点数
        public int m_iIndex;

        //更新放置的url
        public string m_szUpdateUrl = string.Empty;

       
        public UpdateUrl(XmlFiles xmlfiles)
        {
            m_oXmlFiles = xmlfiles;
        }
        
        /// <summary>
        /// 功能：获取下一个url
        /// </summary>
        /// <param name="updateurl">url</param>
        /// <returns>成功返回：true，否则返回false</returns>
        public bool GetNextUpdateUrl(out string updateurl)
        {
            updateurl = string.Empty;
            bool bRet = false;
            if(m_oXmlFiles != null)
            {
                string szPath = "//TelUrl";
                // Index 0 reads the bare //TelUrl node, and index 2 becomes //TelUrl_2.
                if (m_iIndex > 0)
                {
                    szPath = string.Format("{0}_{1}", szPath, m_iIndex);
                }
                XmlNode telurlnode = m_oXmlFiles.FindNode(szPath);
                if (telurlnode != null)
                {
                    updateurl = m_oXmlFiles.GetNodeValue(szPath);
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
                // Advances even when the node is missing, so the next call tries the following
                // suffix instead of the same one again.
                m_iIndex++;
            }
            return bRet;
        }
    }
}
