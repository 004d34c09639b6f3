/*
 * Loads the user's saved alarm settings from an XML file into a caller-owned dictionary and checks
 * new alarms against it for duplicates. loadAlarmFileOrig fills the dictionary and raises a
 * caller-held sequence number to the highest stored ID. filterAlarm then compares a candidate with
 * every entry on its settings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    class FilterAlarm
    {
        /// <summary>
        /// 将文件中的预警信息加到List中
        /// </summary>
        public  static bool loadAlarmFileOrig(Dictionary<int, AlarmInfo> m_alarmInfoListOrig, ref int seq)
        {
            // The file is "yj" + UserID + ".xml" in Global.UserOutPath. Its root element is
            // Context, with one yj element per alarm, and each yj holds the 13 child elements read
            // below.
            string s_fileName = "yj" + Global.UserID + ".xml";
            XmlDocument xmlDoc = new XmlDocument();  
            xmlDoc.XmlResolver = null;
            string s_fileFullPath = System.IO.Path.Combine(Global.UserOutPath, s_fileName);
            try
            {
                xmlDoc.Load(s_fileFullPath);  

                XmlElement xe = null;
                xe = (XmlElement)xmlDoc.SelectSingleNode("Context");
                XmlNodeList colList = null;
                colList = xe.SelectNodes("yj");

                // The dictionary is cleared before reading, so keys run 0..n-1 in file order. If
                // reading stops partway, the caller keeps the entries added so far.
                m_alarmInfoListOrig.Clear();
                int i = m_alarmInfoListOrig.Count;

                
                foreach (XmlNode controlNode in colList)
               {

                   AlarmInfo alarmInfo = new AlarmInfo();
                    // A missing child element makes SelectSingleNode return null and InnerText
                    // throw, which ends the whole load in the catch.
                    alarmInfo.ID = controlNode.SelectSingleNode("ID").InnerText;
                    alarmInfo.YJLX = controlNode.SelectSingleNode("YJLX").InnerText;
                    alarmInfo.YJX = controlNode.SelectSingleNode("YJX").InnerText;
                    alarmInfo.GPS = controlNode.SelectSingleNode("GPS").InnerText;
                    alarmInfo.YJTJ = controlNode.SelectSingleNode("YJTJ").InnerText;
                    alarmInfo.YJFZ = controlNode.SelectSingleNode("YJFZ").InnerText;
                    alarmInfo.YJFS = controlNode.SelectSingleNode("YJFS").InnerText;
                    alarmInfo.SYDZ = controlNode.SelectSingleNode("SYDZ").InnerText;
                    alarmInfo.ZJCFSJ = controlNode.SelectSingleNode("ZJCFSJ").InnerText;
                    alarmInfo.YJYXSD = controlNode.SelectSingleNode("YJYXSD").InnerText;
                    alarmInfo.SFYX = controlNode.SelectSingleNode("SFYX").InnerText;
                    alarmInfo.XDSJD = controlNode.SelectSingleNode("XDSJD").InnerText;
                    alarmInfo.CFCS = controlNode.SelectSingleNode("CFCS").InnerText;
                    m_alarmInfoListOrig[i] = alarmInfo;
                    i += 1;

                    // seq is only ever raised: with seq 5 and IDs "3" and "8", it ends at 8. A
                    // non-numeric ID throws FormatException and ends the load in the catch.
                    if (int.Parse(alarmInfo.ID) > seq)
                    {
                        seq = int.Parse(alarmInfo.ID);
                    }
               }
            }
            catch (Exception ex)
            {
                // Any exception, including one for a missing file, is logged, reported in a modal
                // MessageForm and returns false.
                ToolsLibrary.Logger.wirte(ex);
                MessageForm inputMessageBox = new MessageForm("提示信息", "文件损坏，导入失败!", 1, 
                    TradeInterface.Zenvovel.DataVO.StatusBarType.ORDINARY);
                inputMessageBox.ShowDialog();
               return false; 
            }
            return true;
        }


        /// <summary>
        /// 过滤相同的预警信息
        /// </summary>
        /// <param name="alarmInfo">待添加的预警信息</param>
        /// <param name="m_alarmInfoListOrig">已经添加的预警信息的哈希表</param>
       public static bool filterAlarm(AlarmInfo alarmInfo, Dictionary<int, AlarmInfo> m_alarmInfoListOrig)
        {
           
            // A match needs every field except ID and ZJCFSJ to be equal, so two alarms that
            // differ only in ID or last trigger time count as duplicates. An empty dictionary
            // returns false, and an exception while comparing returns true, treating the candidate
            // as a duplicate.
            foreach (KeyValuePair<int, AlarmInfo> alarmInfoOrig in m_alarmInfoListOrig)
            {
                try
                {
                    if (alarmInfo.YJLX == alarmInfoOrig.Value.YJLX.ToString()
                           && alarmInfo.YJX == alarmInfoOrig.Value.YJX.ToString()
                           && alarmInfo.GPS == alarmInfoOrig.Value.GPS.ToString()
                           && alarmInfo.YJTJ == alarmInfoOrig.Value.YJTJ.ToString()
                           && alarmInfo.YJFZ == alarmInfoOrig.Value.YJFZ.ToString()
                           && alarmInfo.YJFS == alarmInfoOrig.Value.YJFS.ToString()
                           && alarmInfo.SYDZ == alarmInfoOrig.Value.SYDZ.ToString()
                           && alarmInfo.YJYXSD == alarmInfoOrig.Value.YJYXSD.ToString()
                           && alarmInfo.SFYX == alarmInfoOrig.Value.SFYX.ToString()
                           && alarmInfo.XDSJD == alarmInfoOrig.Value.XDSJD.ToString()
                           && alarmInfo.CFCS == alarmInfoOrig.Value.CFCS.ToString())
                        return true;
                }
                catch (Exception ex)
                {
                    ToolsLibrary.Logger.wirte(ex);
                    return true;
                }
            }
            return false;
        }
    }
}
