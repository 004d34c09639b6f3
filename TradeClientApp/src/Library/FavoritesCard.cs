/*
 * Keeps the current user's favourite item IDs in an XML file whose LISTINGS root holds one LISTING
 * element per ID, stored in its ID attribute. Each method loads the whole file, works on it and,
 * for changes, saves it back, so no state is kept in memory between calls. A missing file reads as
 * no favourites. Every exception is logged and swallowed, so callers see an empty list, zero or no
 * change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using TradeClientApp.Library;
using ToolsLibrary;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 描述：收藏卡片类
    /// </summary>
    class FavoritesCard
    {
        /// <summary>
        /// Per-user path: for UserID "1001" the file is "1001favorites.xml" inside
        /// Global.UserOutPath. It is built once when the object is created, so later changes to
        /// those globals are not seen by this instance.
        /// </summary>
        private string FilePath = string.Format("{0}\\{1}{2}", Global.UserOutPath, Global.UserID, "favorites.xml");

        /// <summary>
        /// 描述：添加一条新的收藏卡片
        /// </summary>
        /// <param name="id">交易品种Id</param>
        public void AddCard(string id)
        {
            try
            {
                if (File.Exists(FilePath))//文件存在，判断是否存在相同编号卡，若不存在则添加，若存在则不添加
                {
                    bool blSame = false;
                    XmlDocument myDocument = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    myDocument.XmlResolver = null;
                    myDocument.Load(FilePath);
                    XmlNode myNode = myDocument.SelectSingleNode("LISTINGS");
                    XmlNodeList myList = myDocument.SelectSingleNode("LISTINGS").ChildNodes;//相应的收藏卡片列表
                    foreach (XmlNode node in myList)
                    {
                        XmlElement myElement = (XmlElement)node;
                        string tempid = myElement.GetAttribute("ID");
                        // The scan continues after a match, and blSame only decides whether to
                        // append. Adding "A" twice leaves one LISTING, and the file is rewritten
                        // only when a new element is added.
                        if (tempid == id)
                        {
                            blSame = true;
                        }

                    }
                    if (blSame == false)
                    {
                        XmlElement nodeElement = myDocument.CreateElement("LISTING");
                        nodeElement.SetAttribute("ID", id);
                        myNode.AppendChild(nodeElement);
                        myDocument.Save(FilePath);
                    }
                }
                else
                {
                    //文件不存在，新建文件，添加要收藏的卡片

                    XmlDocument myDocument = new XmlDocument();
                    // A new file gets a UTF-8 declaration and the LISTINGS root, then the first
                    // LISTING.
                    XmlDeclaration myDeclaration = myDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                    myDocument.AppendChild(myDeclaration);
                    XmlElement rootElement = myDocument.CreateElement("LISTINGS");
                    myDocument.AppendChild(rootElement);
                    //添加收藏的卡片
                    XmlElement nodeElement = myDocument.CreateElement("LISTING");
                    nodeElement.SetAttribute("ID", id);
                    rootElement.AppendChild(nodeElement);
                    myDocument.Save(FilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 描述：获取用户的收藏卡片列表
        /// </summary>
        /// <returns>收藏卡片列表</returns>
        public List<string> GetFavoritesCard()
        {
            List<string> list = new List<string>();
            try
            {
                if (File.Exists(FilePath))
                {
                    XmlDocument myDocument = new XmlDocument();
                    myDocument.XmlResolver = null;
                    myDocument.Load(FilePath);
                    XmlNodeList myList = myDocument.SelectSingleNode("LISTINGS").ChildNodes;
                    foreach (XmlNode node in myList)
                    {
                        // Every child of LISTINGS is cast to XmlElement; a non-element child
                        // throws, the catch logs it, and the IDs read so far are returned.
                        XmlElement myElement = (XmlElement)node;
                        list.Add(myElement.GetAttribute("ID"));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return list;
        }

        /// <summary>
        /// 描述：删除一张卡片
        /// </summary>
        /// <param name="id">交易品种Id</param>
        public void DeleteCard(string id)
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    XmlDocument myDocument = new XmlDocument();
                    myDocument.XmlResolver = null;
                    myDocument.Load(FilePath);

                    XmlNode rootNode = myDocument.SelectSingleNode("LISTINGS");
                    XmlNodeList myNodeList = myDocument.SelectSingleNode("LISTINGS").ChildNodes;
                    foreach (XmlNode node in myNodeList)
                    {
                        XmlElement myElement = (XmlElement)node;
                        string strTemp = myElement.GetAttribute("ID");
                        // Every element with the matching ID is targeted, and the file is saved
                        // whether or not anything matched.
                        if (strTemp == id)
                        {
                            rootNode.RemoveChild(myElement);
                        }
                    }
                    myDocument.Save(FilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 描述：获取收藏卡片个数
        /// </summary>
        /// <returns></returns>
        public int GetFavoritesCardNumber()
        {
            int cardNumber = 0;
            try
            {
                if (File.Exists(FilePath))
                {
                    XmlDocument myDocument = new XmlDocument();
                    myDocument.XmlResolver = null;
                    myDocument.Load(FilePath);
                    // Counts all child nodes of LISTINGS, not only LISTING elements.
                    cardNumber = myDocument.SelectSingleNode("LISTINGS").ChildNodes.Count;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return cardNumber;
        }
    }
}
