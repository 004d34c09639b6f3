using System;
using System.Collections;
using System.Xml;

namespace PluginInterface
{
    /// <summary>
    /// 读写运行程序自身 .config 文件中的配置节，节的内容为 &lt;add key="" value=""/&gt; 行。
    /// 每个节还要在 configSections 中以 System.Configuration.DictionarySectionHandler 声明，
    /// 否则 .NET 的配置系统会拒绝这个文件。
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// 取一个配置节，键和值都是字符串；节不存在时返回 null
        /// </summary>
        public Hashtable getSection(string section)
        {
            XmlElement xeSection = (XmlElement)Load().DocumentElement.SelectSingleNode(section);
            if (xeSection == null)
            {
                return null;
            }
            Hashtable ht = new Hashtable();
            foreach (XmlElement xe in xeSection.SelectNodes("add"))
            {
                ht[xe.GetAttribute("key")] = xe.GetAttribute("value");
            }
            return ht;
        }

        /// <summary>
        /// 改写配置节中一个键的值并存回配置文件，键不存在时新增
        /// </summary>
        public void updateValue(string section, string key, string value)
        {
            XmlDocument xmlDoc = Load();
            XmlElement xeSection = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode(section);
            XmlElement xeAdd = null;
            foreach (XmlElement xe in xeSection.SelectNodes("add"))
            {
                if (xe.GetAttribute("key") == key)
                {
                    xeAdd = xe;
                    break;
                }
            }
            if (xeAdd == null)
            {
                xeAdd = xmlDoc.CreateElement("add");
                xeAdd.SetAttribute("key", key);
                xeSection.AppendChild(xeAdd);
            }
            xeAdd.SetAttribute("value", value);
            xmlDoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        /// <summary>
        /// 每次都从文件读取，所以 updateValue 写入的值立即可读
        /// </summary>
        private XmlDocument Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return xmlDoc;
        }
    }
}
