/*
 * Loads commodity categories and their commodities from CommodityClass.xml when constructed, and
 * finds the category that holds a given commodity code. Categories are kept in file order in
 * commodityClassList, while htCommodity maps each category name to its List<Commodity>.
 * GetCommodityClassName walks the list and reads each category's commodities from the hashtable,
 * so both collections must come from the same load. Any load error is swallowed, and only the
 * categories read before it are kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace TradeControlLib
{
    public class CommodityClass
    {
        /// <summary>
        /// A relative path, resolved against the process's current directory.
        /// </summary>
        string fileName = "CommodityClass.xml";
        public Hashtable htCommodity = new Hashtable();
        public List<CommodityClassInfo> commodityClassList = new List<CommodityClassInfo>();

        public CommodityClass()
        {
            this.LoadCommodityClass();
        }

        private void LoadCommodityClass()
        {
            try
            {
                this.htCommodity.Clear();
                this.commodityClassList.Clear();

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(this.fileName);

                // If the root element is not CommodityInfos, this is null and the next line
                // throws; the catch then leaves both collections empty.
                XmlNode xmlCommodityInfos = xmlDoc.SelectSingleNode("CommodityInfos");
                XmlNodeList xmlcommodityNodeList = xmlCommodityInfos.ChildNodes;

                foreach (XmlNode xmlNode in xmlcommodityNodeList)
                {
                    CommodityClassInfo commodityClassInfo = new CommodityClassInfo();
                    // Every child of the root must be an element; any other node type makes this
                    // cast throw and ends loading here.
                    XmlElement xmlElement = (XmlElement)xmlNode;

                    commodityClassInfo.Name = xmlElement.GetAttribute("Name");
                    // The image attribute is a file path; a missing or unreadable file throws and
                    // stops loading at this category.
                    commodityClassInfo.c_backImage = new Bitmap(xmlElement.GetAttribute("image"));

                    XmlNodeList xmlCommodityNodeList = xmlNode.ChildNodes;//分类下的商品

                    List<Commodity> commodtyList = new List<Commodity>();//分类下的商品

                    foreach (XmlNode xmlCommodityNode in xmlCommodityNodeList)
                    {

                        Commodity commodity = new Commodity();
                        XmlElement xmlCommodityElement = (XmlElement)xmlCommodityNode;
                        // A commodity without a CommodityCode or CommodityName child keeps the
                        // empty-string default.
                        if (xmlCommodityElement.SelectSingleNode("CommodityCode") != null)
                        {
                            commodity.CommodityCode = xmlCommodityElement.SelectSingleNode("CommodityCode").InnerText;
                        }
                        if (xmlCommodityElement.SelectSingleNode("CommodityName") != null)
                        {
                            commodity.CommodityName = xmlCommodityElement.SelectSingleNode("CommodityName").InnerText;
                        }

                        commodtyList.Add(commodity);
                    }
                    // Every category gets an entry, an empty one included, so the search can go on
                    // past it. For a repeated name only the first list is kept.
                    if (!this.htCommodity.Contains(commodityClassInfo.Name))
                    {
                        this.htCommodity.Add(commodityClassInfo.Name, commodtyList);
                    }
                    // The list keeps duplicates too, so a repeated name later resolves to the
                    // first category's commodities.
                    this.commodityClassList.Add(commodityClassInfo);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the first category in file order whose commodities include commodityID by exact
        /// string match, or null if none does. An empty commodityID matches any commodity that had
        /// no CommodityCode element.
        /// </summary>
        public CommodityClassInfo GetCommodityClassName(string commodityID)
        {
            CommodityClassInfo commodityClassInfo = null;
            try
            {
                for (int i = 0; i < this.commodityClassList.Count; i++)
                {
                    CommodityClassInfo tempCommodityClassInfo = this.commodityClassList[i];
                    List<Commodity> commodityList = (List<Commodity>)this.htCommodity[tempCommodityClassInfo.Name];
                    for (int j = 0; j < commodityList.Count; j++)
                    {
                        Commodity temp = commodityList[j];
                        if (temp.CommodityCode == commodityID)
                        {
                            commodityClassInfo = tempCommodityClassInfo;
                            return commodityClassInfo;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return commodityClassInfo;
        }
    }

    public class CommodityClassInfo
    {
        public Image c_backImage;
        public string Name = string.Empty;
        public bool isShow = true;//是否显示
    }

    public class Commodity
    {
        public string CommodityName = string.Empty;
        public string CommodityCode = string.Empty;
    }

}
