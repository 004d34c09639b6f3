/*
 * Loads an XML file into an XmlDocument and answers first-match XPath lookups with null or an
 * empty string when nothing matches.
 */
using System.Xml;

namespace AppUpdate
{
    /// <summary>
    /// 功能：读取xml文件，按xpath取节点及节点的值
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string xmlFile)
        {
            Load(xmlFile);
        }

        /// <summary>
        /// 按xpath取第一个节点，没有时返回null
        /// </summary>
        public XmlNode FindNode(string xPath)
        {
            return SelectSingleNode(xPath);
        }

        /// <summary>
        /// 按xpath取节点的文本，没有时返回空串
        /// </summary>
        public string GetNodeValue(string xPath)
        {
            XmlNode node = SelectSingleNode(xPath);
            // InnerText joins all descendant text, so a node with child elements returns their
            // combined text.
            return node == null ? string.Empty : node.InnerText;
        }
    }
}
