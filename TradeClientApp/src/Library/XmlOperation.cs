/*
 * Loads one XML settings file into memory and shares a single instance for reading and writing the
 * Enable flag under the ConfigInfo root element. GetXmlOpera builds that instance on first use,
 * and the constructor parses the file once. ReadIsEnable then reads the in-memory document, while
 * ModifyEnable changes it and writes it back to the same path. Both accessors log failures instead
 * of throwing.
 */
using System.Xml;
using ToolsLibrary.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using System;
using ToolsLibrary.util;

namespace TradeClientApp.Library
{
    public class XmlOperation
    {
        private volatile static XmlOperation xmlOpera = null;
        private XmlDocument xmlDoc = null;
        private string xmlName = "HQPlugin.xml";

        /// <summary>
        /// Only the first call that builds the instance uses the name; later calls return that
        /// instance whatever name they pass. Load errors reach the caller.
        /// </summary>
        public static XmlOperation GetXmlOpera(string _xmlName)
        {
            if (xmlOpera == null)
            {
                lock (typeof(XmlOperation))
                {
                    if (xmlOpera == null)
                    {
                        try
                        {
                            xmlOpera = new XmlOperation(_xmlName);
                        }
                        catch (Exception exp)
                        {
                            throw exp;
                        }
                    }
                }
            }

            return xmlOpera;
        }

        public XmlOperation(string _xmlName)
        {
            // A null or empty name keeps the default file name.
            if (_xmlName != null && _xmlName.Length > 0)
            {
                xmlName = _xmlName;
            }

            xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities are not fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlName);
        }

        public bool ReadIsEnable()
        {
            try
            {
                bool isEnable = true;
                string enableStr = string.Empty;
                // A missing ConfigInfo root leaves this null, so the next line throws and the
                // catch returns true.
                XmlElement selectNodes = (XmlElement)xmlDoc.SelectSingleNode("ConfigInfo");
                if (selectNodes.SelectSingleNode("Enable") != null)
                {
                    enableStr = selectNodes.SelectSingleNode("Enable").InnerText.Trim();
                }

                isEnable = Tools.StrToBool(enableStr, true);
                return isEnable;
            }
            catch (Exception exp)
            {
                WriteLog.WriteMsg(exp.Message);
                return true;
            }
        }

        public void ModifyEnable(string enable)
        {
            try
            {
                XmlElement selectNodes = (XmlElement)xmlDoc.SelectSingleNode("ConfigInfo");
                // Only an existing Enable element is changed, since none is created, yet the
                // document is still saved.
                if (selectNodes.SelectSingleNode("Enable") != null)
                {
                    selectNodes.SelectSingleNode("Enable").InnerText = enable;
                }

                xmlDoc.Save(xmlName);
            }
            catch (Exception exp)
            {
                WriteLog.WriteMsg(exp.Message);
            }
        }
    }
}
