/*
 * Reads two server lists from a supplied XML element once, at construction, and later hands out
 * one server picked at random from the list chosen by an integer. The constructor stores the
 * element and calls LoadServerInfo; nothing reloads the lists afterward. Callers then use
 * GetServerInfo(0) for the AllTelecomServer list or GetServerInfo(1) for the AllNetcomServer list.
 * Any other argument, an empty list or a failed load gives null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ToolsLibrary.util;
namespace TradePlugin
{
    public class ServerInfoOperation
    {
        /// <summary>
        /// When this is null, LoadServerInfo adds nothing and both lists stay empty.
        /// </summary>
        private XmlElement xnConfigInfo;
        List<ServerInfo> AllTelecomServerList = new List<ServerInfo>();
        List<ServerInfo> AllNetcomServerList = new List<ServerInfo>();
        public ServerInfoOperation(XmlElement xe)
        {
            xnConfigInfo = xe;
            AllNetcomServerList.Clear();
            AllTelecomServerList.Clear();
            // This is the only place the lists are filled, so they reflect the XML as it was at
            // construction.
            LoadServerInfo();
        }

        private void LoadServerInfo()
        {
            // Any exception ends loading silently, and servers already added stay in their lists,
            // so a failure in the first list also leaves the second list empty.
            try
            {
                if (xnConfigInfo != null)
                {
                    //读取全网通列表
                    XmlNode xn = xnConfigInfo.SelectSingleNode("AllTelecomServer");
                    if(xn!=null)
                    {
                        // Each child node must contain IPAddress, Port and SafePort elements; a
                        // node missing one of them is skipped.
                        for (int i = 0; i<xn.ChildNodes.Count; i ++)
                        {
                            if (xn.ChildNodes[i].SelectSingleNode("IPAddress") == null || xn.ChildNodes[i].SelectSingleNode("Port") == null || xn.ChildNodes[i].SelectSingleNode("SafePort") == null) continue;
                            ServerInfo si = new ServerInfo();
                            // Text is trimmed before storing or converting, so whitespace around
                            // values in the XML does not reach the address or the port conversion.
                            si.ipAdreesss = xn.ChildNodes[i].SelectSingleNode("IPAddress").InnerText.Trim();
                            si.port = Tools.StrToInt(xn.ChildNodes[i].SelectSingleNode("Port").InnerText.Trim());
                            si.saftPort = Tools.StrToInt(xn.ChildNodes[i].SelectSingleNode("SafePort").InnerText.Trim());
                            AllTelecomServerList.Add(si);
                        }
                    }
                    //读取网通服务器列表
                    XmlNode xx = xnConfigInfo.SelectSingleNode("AllNetcomServer");
                    if (xx != null)
                    {
                        for (int i = 0; i < xx.ChildNodes.Count; i++)
                        {
                            if (xx.ChildNodes[i].SelectSingleNode("IPAddress") == null || xx.ChildNodes[i].SelectSingleNode("Port") == null || xx.ChildNodes[i].SelectSingleNode("SafePort") == null) continue;
                            ServerInfo si = new ServerInfo();
                            si.ipAdreesss = xx.ChildNodes[i].SelectSingleNode("IPAddress").InnerText.Trim();
                            si.port = Tools.StrToInt(xx.ChildNodes[i].SelectSingleNode("Port").InnerText.Trim());
                            si.saftPort = Tools.StrToInt(xx.ChildNodes[i].SelectSingleNode("SafePort").InnerText.Trim());

                            AllNetcomServerList.Add(si);
                        }
                    }


                }
            }
            catch (Exception e)
            { 
            
            }

        }

        /// <summary>
        /// 获取服务器信息
        /// </summary>
        /// <param name="Curserver">当前服务器，0表示全网通，1表示网通</param>
        /// <returns></returns>
        public ServerInfo GetServerInfo(int Curserver)
        {
            ServerInfo msi = null;
            try
            {
                // Only 0 and 1 select a list; any other value falls to default and leaves msi
                // null.
                switch (Curserver)
                {
                    case 0:
                        msi= GetServerInfo(AllTelecomServerList);
                        break;
                    case 1:
                        msi=GetServerInfo(AllNetcomServerList);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
            }
            return msi;
        }

        private ServerInfo GetServerInfo(List<ServerInfo> serverInfoList)
        {
            ServerInfo msi = null;
            try
            {
                // A null or empty list returns null, so callers must check the result.
                if (serverInfoList != null && serverInfoList.Count > 0)
                {

                    Random ra = new Random();
                    // Next(Count) gives an index from 0 to Count-1; with three servers it is 0, 1
                    // or 2.
                    int i = ra.Next(serverInfoList.Count);
                    // The stored object itself is returned, so a caller changing its fields
                    // changes the entry for later picks.
                    msi = serverInfoList[i];
                }
            }
            catch
            { }
            return msi;
        }
    }
}
