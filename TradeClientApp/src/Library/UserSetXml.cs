/*
 * Stores and restores one user's menu choices (selected special members, commodities with a show
 * flag, and two direction settings) in an XML file named after the user ID in the user output
 * folder. LoadXml reads that file. It deletes the file if it is in the older format, keeps only
 * saved IDs that still appear in the Global lists, and falls back to defaults when no file is
 * left. SaveXml deletes the file and writes it again from a CListingOptionalXml. The two methods
 * build the path with the same format string, so that string must stay identical in both.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary;

namespace TradeClientApp.Library
{
    /// <summary>
    /// Carries the menu choices between LoadXml and SaveXml. Items are built with a key then a
    /// value, and SaveXml reads them back through Key and Value.
    /// </summary>
    internal class CListingOptionalXml
    {
        public List<CBListItem> m_ltMemberInfo = new List<CBListItem>();            //菜单下拉框市场列表
        public List<CBListItem> m_ltCommodity = new List<CBListItem>();             //菜单下拉框品种参数列表
        /// <summary>
        /// Kept as text. An empty string means the setting is not written by SaveXml, and LoadXml
        /// leaves it empty when the element is missing.
        /// </summary>
        public string m_szDirection = "";           //“购买方向”下拉列表选中值的索引下标
        public string m_szRepurchase = "";          //“回购方向”下拉列表选中值的索引下标
        public CListingOptionalXml()
        {
        }
    }
    /// <summary>
    /// 操作用户设置文件的方法集合
    /// </summary>
    internal class UserSetXml
    {
        /// <summary>
        /// 加载用户配置文件
        /// </summary>
        public CListingOptionalXml LoadXml()
        {
            // Returned even when an exception is logged part way, so the caller may get partly
            // filled lists.
            CListingOptionalXml oListingOptionalTmp = new CListingOptionalXml();

            Dictionary<string, CommodityInfo> symbolInfo = Global.CommodityData;
            string szUserSetPath = string.Format("{0}\\{1}{2}", Global.UserOutPath, Global.UserID, "OptionalSettings.Xml");
            string memberValue = string.Empty;      //会员代码
            string isshowValue = string.Empty;      //商品是否可见
            try
            {
                ///升级 xml格式不符合需求  删除文件
                if (File.Exists(szUserSetPath))
                {
                    XmlDocument myXmlDocument;
                    myXmlDocument = new XmlDocument();
                    myXmlDocument.XmlResolver = null;
                    myXmlDocument.Load(szUserSetPath);
                    XmlNode xmlNodePoint;
                    // Only the first Commodity element is used to judge whether the file has the
                    // expected format.
                    xmlNodePoint = myXmlDocument.SelectSingleNode("/root/Optional_Commoditys/Commodity");
                    XmlNodeList xmlNodes;
                    xmlNodes = myXmlDocument.SelectNodes("/root/Optional_Commoditys/Commodity");
                    XmlElement xel;
                    xel = (XmlElement)xmlNodePoint;
                    try
                    {
                        // With no Commodity element, xel is null and this throws. The catch then
                        // sees a count of 0 and keeps the file.
                        isshowValue = xel.GetAttribute("IsShow");
                    }
                    catch (Exception)
                    {
                        if (xmlNodes.Count > 0)
                        {
                            File.Delete(szUserSetPath);
                        }
                    }
                    // GetAttribute returns an empty string for a missing attribute. So when the
                    // first Commodity has no IsShow, the file is deleted, and the next File.Exists
                    // check sends control to the defaults branch.
                    if (isshowValue.Length == 0 && xmlNodes.Count > 0)
                    {
                        File.Delete(szUserSetPath);
                    }
                }
                if (File.Exists(szUserSetPath))
                {
                    // The file is checked and loaded again because the format check above may have
                    // deleted it.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(szUserSetPath);
                    // 保存的会员代码列表
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/root/Optional_Members/Member");
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        XmlElement xmlElement = (XmlElement)xmlNode;
                        // 会员代码
                        memberValue = xmlElement.GetAttribute("ID");
                        // 遍历 Global 中的特别会员列表，将对应的会员添加到菜单下拉框转化列表
                        foreach (EspecialMemberQuery especialMember in Global.EspecialMemberList)
                        {
                            // Saved IDs that are not in Global.EspecialMemberList are dropped.
                            // Order follows the file, and the display name comes from the global
                            // list.
                            if (especialMember.EspecialMemberID.Equals(memberValue))
                            {
                                string strvalue = especialMember.EspecialMemberID;
                                string strKey = especialMember.EspecialMemberName;
                                CBListItem todo = new CBListItem(strKey, strvalue);
                                oListingOptionalTmp.m_ltMemberInfo.Add(todo);
                            }
                        }
                    }
                    // 保存的品种代码列表
                    xmlNodeList = xmlDoc.SelectNodes("/root/Optional_Commoditys/Commodity");
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        XmlElement xmlElement = (XmlElement)xmlNode;
                        //品种代码
                        memberValue = xmlElement.GetAttribute("ID");
                        //商品显示开关
                        isshowValue = xmlElement.GetAttribute("IsShow");
                        symbolInfo = Global.CommodityData;
                        // 遍历 Global 中的特列品种参数列表，将对应的品种添加到菜单下拉框普通品种列表
                        foreach (KeyValuePair<string, CommodityInfo> row in symbolInfo)
                        {
                            // Matches on CommodityID rather than the dictionary key. The saved
                            // IsShow text is passed through unchecked, so it can be any string,
                            // such as "false" or "".
                            if (row.Value.CommodityID.Equals(memberValue))
                            {
                                string strvalue = isshowValue;
                                string strKey = row.Value.CommodityID;
                                CBListItem todo = new CBListItem(strKey, strvalue);
                                oListingOptionalTmp.m_ltCommodity.Add(todo);
                            }
                        }
                    }
                    // 读取指套交易方向
                    try
                    {
                        // If the Direction element is missing, pXmlType is null and reading
                        // InnerText throws. The empty catch leaves m_szDirection as "".
                        XmlNode pXmlType = xmlDoc.SelectSingleNode("/root/Direction");
                        string strValu = pXmlType.InnerText;
                        if (strValu.Length > 0)
                        {
                            oListingOptionalTmp.m_szDirection = strValu;
                        }
                    }
                    catch { }
                    //读取回购交易方向
                    try
                    {
                        // Same handling as Direction: a missing Repurchase element leaves
                        // m_szRepurchase empty.
                        XmlNode pXmlType1 = xmlDoc.SelectSingleNode("/root/Repurchase");
                        string strValu1 = pXmlType1.InnerText;
                        if (strValu1.Length > 0)
                        {
                            oListingOptionalTmp.m_szRepurchase = strValu1;
                        }
                    }
                    catch { }
                }
                else
                {
                    // 读取特别会员列表，并转化为菜单下拉框对应列表
                    foreach (EspecialMemberQuery especialMember in Global.EspecialMemberList)
                    {
                        // Without a saved file, every special member is offered, in the order of
                        // the global list.
                        string strvalue = especialMember.EspecialMemberID;
                        string strKey = especialMember.EspecialMemberName;
                        CBListItem todo = new CBListItem(strKey, strvalue);
                        oListingOptionalTmp.m_ltMemberInfo.Add(todo);
                    }
                    // 遍历 Global 中的品种参数表，将品种参数列表转化为菜单下拉框对应列表
                    foreach (KeyValuePair<string, CommodityInfo> row in symbolInfo)
                    {
                        // By default every commodity is marked visible with the text "true", which
                        // matches the IsShow format that SaveXml writes.
                        string strvalue = "true";
                        string strKey = row.Value.CommodityID;
                        CBListItem todo = new CBListItem(strKey, strvalue);
                        oListingOptionalTmp.m_ltCommodity.Add(todo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures such as an unreadable file or malformed XML. They are only
                // logged, and the method still returns the partly built object.
                Logger.wirte(ex);
            }
            return oListingOptionalTmp;
        }
        #region 保存用户设置
        /// <summary>
        /// 保存「菜单选项配置」
        /// </summary>
        /// <param name="oListingOptional"></param>
        public void SaveXml(CListingOptionalXml oListingOptional)
        {
            try
            {
                string szUserSetPath = string.Format("{0}\\{1}{2}", Global.UserOutPath, Global.UserID, "OptionalSettings.Xml");

                if (File.Exists(szUserSetPath))
                {
                    // The old file is removed before anything is built. With a null argument
                    // nothing is written, so the next LoadXml returns the defaults.
                    File.Delete(szUserSetPath);
                }
                if (oListingOptional != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmlnode = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmlnode);
                    XmlElement xmlRoot = xmlDoc.CreateElement("root");

                    XmlElement memberNode = xmlDoc.CreateElement("Optional_Members");
                    xmlRoot.AppendChild(memberNode);
                    //保存当前会员列表信息
                    if (oListingOptional.m_ltMemberInfo.Count > 0)
                    {
                        foreach (CBListItem member in oListingOptional.m_ltMemberInfo)
                        {
                            XmlElement memberNode2 = xmlDoc.CreateElement("Member");
                            // Writes the item's Value, which LoadXml fills with the member ID, so
                            // the saved ID matches EspecialMemberID on reload.
                            memberNode2.SetAttribute("ID", member.Value);
                            memberNode.AppendChild(memberNode2);
                        }
                    }

                    memberNode = xmlDoc.CreateElement("Optional_Commoditys");
                    xmlRoot.AppendChild(memberNode);
                    //保存当前商品种类信息
                    if (oListingOptional.m_ltCommodity.Count > 0)
                    {
                        foreach (CBListItem symbol in oListingOptional.m_ltCommodity)
                        {
                            XmlElement memberNode3 = xmlDoc.CreateElement("Commodity");
                            // Key holds the commodity ID and Value holds the IsShow text,
                            // mirroring how LoadXml builds these items.
                            memberNode3.SetAttribute("ID", symbol.Key);
                            memberNode3.SetAttribute("IsShow", symbol.Value);
                            memberNode.AppendChild(memberNode3);
                        }
                    }
                    //保存当前回购交易方向
                    if (oListingOptional.m_szRepurchase.Length > 0)
                    {
                        // Element order under root does not matter, because LoadXml finds each
                        // element by its path.
                        XmlNode newNode = xmlDoc.CreateNode(XmlNodeType.Element, "Repurchase", null);
                        newNode.InnerText = oListingOptional.m_szRepurchase;
                        xmlRoot.AppendChild(newNode);
                    }
                    //保存当前指套交易方向
                    if (oListingOptional.m_szDirection.Length > 0)
                    {
                        XmlNode newNode = xmlDoc.CreateNode(XmlNodeType.Element, "Direction", null);
                        newNode.InnerText = oListingOptional.m_szDirection;
                        xmlRoot.AppendChild(newNode);
                    }
                    // The root is attached after all its children and after the declaration, so
                    // the declaration comes first in the saved file.
                    xmlDoc.AppendChild(xmlRoot);
                    xmlDoc.Save(szUserSetPath);
                }
            }
            catch (Exception ex)
            {
                // A failure here comes after the old file was deleted. No file is left, and the
                // next load falls back to defaults.
                ToolsLibrary.Logger.wirte(ex);
            }
        }
        #endregion
    }
}
