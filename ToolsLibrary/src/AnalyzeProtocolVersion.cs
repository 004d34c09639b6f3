/*
 * Decides which protocol version the client uses with the server and stores it in
 * GlobalInfo.g_oServerVersion.Version, checking candidates against the fixed m_arrVersion list,
 * whose last entry is treated as the newest. LoadProtocolVersionInfoFile takes a version from an
 * XML file if that exact string is listed. IsMatchProtocolVersion compares dotted version strings
 * numerically, part by part, through Compare, and either returns an upgrade message or picks a
 * listed version. GetSupportProtocolVersion renders the list as one comma-separated string, and
 * errors are logged through Logger and turned into empty results instead of being thrown.
 */
using System;
using System.IO;
using System.Xml;

namespace ToolsLibrary
{
    /// <summary>
    /// 协议版本信息
    /// </summary>
    public class AnalyzeProtocolVersion
    {
        /// <summary>
        /// 协议版本信息数组
        /// </summary>
        private string[] m_arrVersion = new string[] { "0.9"/*邮票版本的本地测试版本*/,"1.0"/*新增邮储版本*/,"1.1"/*增加一个属性到3个协议命令上*/,"1.2"/*增加2个协议命令*/,"1.3","1.4","1.5"/*IRunPrices.MakedealPublicMsg增加2个属性*/, "1.7"/*隐藏积分部分功能*/, "1.8"/*增加手机绑定和申购流程*/};

        /// <summary>
        /// Reads false only after LoadProtocolVersionInfoFile has found a listed version in the
        /// file and written it to the server version; a missing file or Version node leaves the
        /// initial true.
        /// </summary>
        public bool IsGetVersion
        {
            get 
            {
                return m_bIsGetVersion;
            }
        }

        private bool m_bIsGetVersion = true;

        public AnalyzeProtocolVersion()
        {
            
        }

        /// <summary>
        /// 加载协议-版本信息文件
        /// </summary>
        public void LoadProtocolVersionInfoFile()
        {
            try
            {
                // Relative path, resolved against the process's current working directory.
                string szfilename = "Config\\ProtocolVersionInfo.xml";
                if (File.Exists(szfilename))
                {
                    XmlDocument xd = new XmlDocument();
                    xd.Load(szfilename);

                    // Takes the first Version element directly under the root element melnotor; if
                    // there is none, nothing is changed.
                    XmlNode xn = xd.SelectSingleNode("melnotor/Version");
                    if (xn != null)
                    {
                        // InnerText is compared as it stands, so whitespace around the version in
                        // the file makes it unsupported.
                        string szResultVersion = IsSupportVersionInfo(xn.InnerText);
                        if (szResultVersion.Length != 0)
                        {
                            GlobalInfo.g_oServerVersion.Version = szResultVersion;
                            m_bIsGetVersion = false;
                        }
                        else
                        {
                            m_bIsGetVersion = true;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Malformed XML or any other failure is logged here, and the flag and the server
                // version keep their previous values.
                Logger.wirte(e);
            }
        }

        /// <summary>
        /// 查询是否支持该协议-版本信息
        /// </summary>
        private string IsSupportVersionInfo(string szVersion)
        {
            string szResult = string.Empty;
            try
            {
                // Ordinal, case-sensitive exact match: "1.8" is found, but "1.80" and "1.8 " are
                // not; the method returns the input itself or an empty string, which the caller
                // tests by Length.
                foreach (string szitem in m_arrVersion)
                {
                    if (szitem.Equals(szVersion))
                    {
                        szResult = szVersion;
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            return szResult;
        }

        /// <summary>
        /// 获取支持的协议-版本信息
        /// </summary>
        public string GetSupportProtocolVersion()
        {
            string szVersion = string.Empty;
            try
            {
                foreach (string szitem in m_arrVersion)
                {
                    if (szVersion.Length == 0)
                    {
                        szVersion = szitem;
                    }
                    else
                    {
                        // Joins the entries in array order, e.g. "0.9,1.0,1.1,...,1.8"; the first
                        // item goes in without a leading comma.
                        szVersion = string.Format("{0},{1}", szVersion, szitem);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            return szVersion;
        }

        /// <summary>
        /// 判定协议-版本信息
        /// </summary>
        public string IsMatchProtocolVersion(string szVersion, string szVersion2)
        {
            string szResults = string.Empty;
            int iSResult = 0;
            int iCResult = 0;
            try
            {
                // An empty szVersion counts as 0.9, the first listed version, so it never triggers
                // the upgrade message; a null argument makes Equals throw, which is logged, and an
                // empty string is returned.
                if (szVersion.Equals(string.Empty))
                {
                    szVersion = "0.9";
                }
                if (szVersion2.Equals(string.Empty))
                {
                    // Without szVersion2 no comparison runs: szVersion is stored directly, even
                    // when it is not in the list, and the result is empty.
                    GlobalInfo.g_oServerVersion.Version = szVersion;
                }
                else
                {
                    // szVersion is checked against the newest listed version; Compare gets the
                    // listed part first, so 2 means szVersion is higher. With "1.8" last, "2.0" or
                    // "1.9" return the upgrade message, while "1.5" or "0.9" fall through to the
                    // loop (a major result of 1 also falls through).
                    string[] psArray = szVersion.Split('.');
                    string[] pcArray = m_arrVersion[m_arrVersion.Length - 1].Split('.');
                    iSResult = Compare(pcArray[0], psArray[0]);
                    if (iSResult == 0)
                    {
                        iCResult = Compare(pcArray[1], psArray[1]);
                        if (iCResult == 2)
                        {
                            //需要升级客户端
                            szResults = "请升级或安装最新版本客户端！";
                            return szResults;
                        }
                        else if (iCResult == -1)
                        {
                            Logger.wirte(MsgType.Error, string.Format("转换失败cArray[1]:{0},sArray[1]:{1}", pcArray[1], psArray[1]));
                            szResults = "";
                            return szResults;
                        }
                    }
                    else if (iSResult == 2)
                    {
                        //需要升级客户端
                        szResults = "请升级或安装最新版本客户端！";
                        return szResults;
                    }
                    else if (iSResult == -1)
                    {
                        Logger.wirte(MsgType.Error, string.Format("转换失败cArray[0]:{0},sArray[0]:{1}", pcArray[0], psArray[0]));
                        szResults = "";
                        return szResults;
                    }

                    // Walks from newest to oldest and stores the first entry not above szVersion2.
                    // For "1.6": 1.8 and 1.7 give 1 and are skipped, 1.5 gives 2 and is stored;
                    // "1.7" is stored on an exact match.
                    for (int i = m_arrVersion.Length - 1; i >= 0; i--)
                    {
                        string[] psArray2 = szVersion2.Split('.');
                        string[] pcArray2 = m_arrVersion[i].Split('.');
                        // A listed major part above szVersion2's (result 1) matches no branch and
                        // the loop moves on; if every entry is higher, as for "0.5", the version
                        // is left unchanged.
                        iSResult = Compare(pcArray2[0], psArray2[0]);
                        if (iSResult == 0)
                        {
                            iCResult = Compare(pcArray2[1], psArray2[1]);
                            if (iCResult == 0)
                            {
                                //一致
                                GlobalInfo.g_oServerVersion.Version = m_arrVersion[i];
                                break;
                            }
                            else if (iCResult == 1)
                            {
                                continue;
                            }
                            else if (iCResult == 2)
                            {
                                GlobalInfo.g_oServerVersion.Version = m_arrVersion[i];
                                break;
                            }
                            else if (iCResult == -1)
                            {
                                Logger.wirte(MsgType.Error, string.Format("转换失败arrcArray[1]:{0},arrsArray[1]:{1}", pcArray2[1], psArray2[1]));
                                break;
                            }
                        }
                        else if (iSResult == 2)
                        {
                            GlobalInfo.g_oServerVersion.Version = m_arrVersion[i];
                            break;
                        }
                        else if (iSResult == -1)
                        {
                            Logger.wirte(MsgType.Error, string.Format("转换失败arrcArray[0]:{0},arrsArray[0]:{1}", pcArray2[0], psArray2[0]));
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // A version without a dot makes the [1] index throw; it is logged and szResults,
                // still empty at that point, is returned.
                Logger.wirte(e);
            }
            return szResults;
        }

        /// <summary>
        /// 协议版本号比较
        /// </summary>
        /// <returns>  -1 错误 
        ///            0 一致
        ///            1 大于 本地客户端版本
        ///            2 小于 本地客户端版本
        /// </returns>
        private int Compare(string strval, string strval1)
        {
            int iVal = 0;
            int iVal1 = 0;
            int iResult = -1;
            try
            {
                // Parts are compared as integers, so "10" is greater than "9"; -1 is returned when
                // either part is not a valid int, including values beyond int range.
                if (int.TryParse(strval, out iVal))
                {
                    if (int.TryParse(strval1, out iVal1))
                    {
                        if (iVal > iVal1)
                        {
                            iResult = 1;
                        }
                        else if (iVal == iVal1)
                        {
                            iResult = 0;
                        }
                        else if (iVal < iVal1)
                        {
                            iResult = 2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            return iResult;
        }
    }
}
