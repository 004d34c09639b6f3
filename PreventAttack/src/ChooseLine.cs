/*
 * Picks a reachable server address for the configured port from the lists that LoadFile reads, and
 * checks each candidate with TestLine. Initialization must run before GainLine, because it creates
 * both helpers and loads the primary list. GainLine keeps the cached ip while it still connects.
 * Otherwise it draws random entries from the primary list and then the standby list, resolves each
 * through DomainName, and probes it, for up to three rounds. The address it settles on is kept in
 * the ip field and returned.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace PreventAttack
{
    public class ChooseLine
    {
        /// <summary>
        /// 網站位址/Ip
        /// </summary>
        private string ip = string.Empty;

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// 連線通訊使用Port
        /// </summary>
        private int port;

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// server ip檔檔名
        /// </summary>
        private string filePath = string.Empty;

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private string standbyFilePath = string.Empty;

        public string StandbyFilePath
        {
            get { return standbyFilePath; }
            set { standbyFilePath = value; }
        }

        /// <summary>
        /// Null until Initialization runs, so GainLine must not be called before it.
        /// </summary>
        TestLine tl;

        LoadFile lF;

        /// <summary>
        /// 系統初始化
        /// </summary>
        public void Initialization(string filePath, string standbyFilePath, int port)
        {
            Port             = port;
            FilePath         = filePath;
            StandbyFilePath  = standbyFilePath;

            lF = new LoadFile();
            tl = new TestLine();

            // Only the primary list is loaded here; the standby list is first read during a
            // failover round.
            lF.LoadFileIp(filePath);
        }

        /// <summary>
        /// 取得Line通訊網址
        /// </summary>
        public string GainLine()
        {
            // Returns whatever ConnectToServer left in the field. After a round with no success,
            // that is the last address probed.
            ConnectToServer();
            return ip;
        }

        /// <summary>
        /// 选择线路
        /// </summary>
        private void ConnectToServer()
        {
            //判断当前ip是否能连接成功。
            if (!string.IsNullOrEmpty(ip) && tl.IsConnection(port, ip))
            {
                return;
            }

            //当前ip不能连接，开始更换ip
            int i = 0;
            // Each round tries the primary list, then reloads and tries the standby list. A failed
            // IsIPConnection removes every entry it tried, leaving the list empty, so the primary
            // file is reloaded at the end of the round to refill it.
            while (i < 3)
            {
                if (IsIPConnection(lF.serverList))
                {
                    break;
                }
                lF.LoadStandbyFileIp(standbyFilePath);
                if (IsIPConnection(lF.standbyServerList))
                {
                    break;
                }
                i++;
                lF.LoadFileIp(filePath);
            }
        }

        /// <summary>
        /// Draws random entries and removes each one that fails, so the loop ends once an entry
        /// connects or the list is exhausted. An empty list returns false at once.
        /// </summary>
        private bool IsIPConnection(List<string> ipList)
        {
            bool bln = false;
            if (ipList != null && ipList.Count == 0)
            {
                return bln;
            }
            while (ipList.Count > 0)
            {
                Random ran = new Random();

                string strIP = ipList[ran.Next(ipList.Count)];


                // The field is overwritten before the probe, so after a failure it holds the
                // failed address.
                ip = DomainName(strIP);

                if (tl.IsConnection(port, ip))
                {
                    bln = true;
                    break;
                }
                else
                {
                    ipList.Remove(strIP);
                }
            }
            return bln;
        }

        /// <summary>
        /// Resolves a host name and returns its first address as text, or an empty string when DNS
        /// returns no addresses.
        /// </summary>
        public string DomainName(string hostname)
        {
            try
            {
                string str = "";
                IPHostEntry ipEntry = Dns.GetHostEntry(hostname);
                IPAddress[] ipAry = ipEntry.AddressList;
                if (ipAry.Length > 0)
                {
                    str = ipAry[0].ToString();
                }
                return str;
            }
            catch (Exception)
            {
                // On a resolution error the current ip field is returned, so the caller's
                // assignment leaves ip unchanged.
                return ip;
            }
        }
    }

}
