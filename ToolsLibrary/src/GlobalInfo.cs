/*
 * Holds the client's process-wide state in public static fields, plus a few static helpers. The
 * shared ServerProtocolVersion in g_oServerVersion is written by the AnalyzeProtocolVersion
 * instance in g_oAnalyzeVersion; the other fields keep login, session, encryption, proxy, date and
 * lookup data that callers read and write directly. Field initializers run once, when the type is
 * first used, so the service and trade dates hold that day until reassigned. Dictionary does not
 * support concurrent writes, so threads sharing the firm info dictionaries need to lock on the
 * matching lock objects. The helpers build a proxy from Proxy.ini, convert between millisecond
 * epoch counts and formatted dates, and parse text leniently to defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Resources;

namespace ToolsLibrary
{
    public partial class GlobalInfo
    {
        /// <summary>
        /// Every member is static; an instance holds no state and the constructor does nothing.
        /// </summary>
        public GlobalInfo()
        {

        }

        /// <summary>
        /// 消息码
        /// </summary>
        public const int g_wm_userid = 1125;

        /// <summary>
        /// 服务器协议版本
        /// </summary>
        public static ServerProtocolVersion g_oServerVersion = new ServerProtocolVersion();

        public static bool g_bIsShowNewNotice = false;

        /// <summary>
        /// 客户公告
        /// </summary>
        public static bool g_bIsShowNoticeInterest = false;

        /// <summary>
        /// 客户报表
        /// </summary>
        public static bool g_bIsShowReportInterest = false;

        /// <summary>
        /// 解析协议版本号接口
        /// </summary>
        public static AnalyzeProtocolVersion g_oAnalyzeVersion = new AnalyzeProtocolVersion();

        /// <summary>
        /// 资源文件
        /// </summary>
        public static ResourceManager g_oMELNOTORResourceManager = null;

        /// <summary>
        /// 代理服务器
        /// </summary>
        public static IWebProxy g_oWebProxy = null;

        /// <summary>
        /// 选择的交易服务器的索引
        /// </summary>
        public static int g_iTradeSelServerIndex = 0;

        /// <summary>
        /// 表示交易信息是否加密
        /// </summary>
        public static enEncryptType g_enIsEncrypt = enEncryptType.Unencrypted;

        /// <summary>
        /// 服务端验证串，查看验证包头
        /// </summary>
        public static string g_szSrvKey = string.Empty;

        /// <summary>
        /// 客户公开密钥
        /// </summary>
        public static byte[] g_byterSeKey = new byte[]{};

        /// <summary>
        /// 登陆返回的 g_szSessionID
        /// </summary>
        public static string g_szSessionID = string.Empty;

        /// <summary>
        /// 交易系统的登陆名
        /// </summary>
        public static string g_szUserName = string.Empty;

        /// <summary>
        /// 交易系统的版本号
        /// </summary>
        public static string g_szSystemVersion = "2.0";

        /// <summary>
        /// 用户身份
        /// </summary>
        public static enMemberCompetence g_enMemberCompetence = enMemberCompetence.TradeAndAgency;

        /// <summary>
        /// API提供的数据包版本号对应的版本,来自配置文件
        /// </summary>
        public static string g_szMessageVersion = string.Empty;

        /// <summary>
        /// 查询日志的版本号 2017.8.28
        /// </summary>
        public static string g_szReportVersion = string.Empty;

        public static ServiceEnvrionment g_oSelServiceEnvrionment = new ServiceEnvrionment();

        /// <summary>
        /// 业务服务器IP地址与端口
        /// </summary>
        public static string g_szBizServiceIdentity = string.Empty;

        /// <summary>
        /// 交易功能key
        /// </summary>
        public static Dictionary<int, string> g_dirTradeFunKey = new Dictionary<int, string>();

        /// <summary>
        /// 商品信息
        /// </summary>
        public static Dictionary<string, string> g_dirCommodityInfo = new Dictionary<string, string>();

        public static IECookieArrayList g_cIECookieArrayList = new IECookieArrayList();

        public static List<FirmInfodetail> g_cFirmInfodetail = new List<FirmInfodetail>();

        /// <summary>
        /// 消息格式
        /// </summary>
        public static string g_MsgFormat = "{0}|{1}|{2}";

        /// <summary>
        /// 消息格式
        /// </summary>
        public static string g_PushMsgFormat = "{0}|{1}";

        /// <summary>
        /// 超时时间
        /// </summary>
        public static int g_iRequestOverTime = 160;

        public static int g_iHttpRequestOverTime = 180;

        /// <summary>
        /// 资金密码是否已经初始化
        /// </summary>
        public static bool g_bIsInitFundsPwd = true;

        /// <summary>
        /// 服务日期
        /// </summary>
        public static DateTime g_dtServiceDate = DateTime.Now.Date;

        /// <summary>
        /// 交易日期
        /// </summary>
        public static DateTime g_dtTradeDate = DateTime.Now.Date;

        /// <summary>
        /// 出入金类型
        /// </summary>
        public static Dictionary<string, string> g_dirMoneyInOutType = new Dictionary<string, string>();

        /// <summary>
        /// 银行账号类型 2017.9.13
        /// </summary>
        public static Dictionary<string, string> g_dirBankAccountType = new Dictionary<string, string>();

        /// <summary>
        /// 平仓类型
        /// </summary>
        public static Dictionary<string, string> g_dirCloseType_Report = new Dictionary<string, string>();

        /// <summary>
        /// 买卖类型
        /// </summary>
        public static Dictionary<int, string> g_dirBuySellType = new Dictionary<int, string>();

        /// <summary>
        /// 储存 当前日期的商品列表
        /// 大厅计算可用持仓量
        /// </summary>
        public static SettlementCommodityList g_cSettlementCommodityList = new SettlementCommodityList();

        /// <summary>
        /// 代理商选择的客户数据锁
        /// </summary>
        public static Object g_oFirmInfoDataLock = new Object();

        /// <summary>
        /// 代理商查看的客户数据
        /// </summary>
        public static Dictionary<string, string> g_oFirmInfoData = new Dictionary<string, string>();

        /// <summary>
        /// 代理商自己的数据
        /// </summary>
        public static Dictionary<string, string> g_oAgencyFirmInfoData = new Dictionary<string, string>();

        /// <summary>
        /// 代理商自己的数据锁
        /// </summary>
        public static Object g_oAgencyFirmInfoDataLock = new Object();

        /// <summary>
        /// 库位查询
        /// </summary>
        public static WarehouseInfoList g_cWarehouseInfoList = new WarehouseInfoList();

        /// <summary>
        /// 持仓成交匹配查询
        /// </summary>
        public static Holdhedgingquerylist g_cHoldhedgingquerylist = new Holdhedgingquerylist();

        /// <summary>
        /// 卖出交割状态 暂存结果集
        /// </summary>
        public static SettlementStatusInquire g_cSettlementStatusInquire = new SettlementStatusInquire();

        /// <summary>
        /// Delegate type of g_fEventLoatSettlementDeliveryResult; that field starts null, so
        /// invoking it before a handler is attached throws NullReferenceException.
        /// </summary>
        public delegate void LoatSettlementDeliveryResult(string szGuuID);

        /// <summary>
        /// 交收结果完成后出发的事件
        /// </summary>
        public static LoatSettlementDeliveryResult g_fEventLoatSettlementDeliveryResult = null;

        /// <summary>
        /// 信息条
        /// </summary>
        public delegate void Del_MessageResponse(MessageStruct msg);

        /// <summary>
        /// 当前唯一的标示
        /// </summary>
        public static string g_szGuid = string.Empty;

        /// <summary>
        /// new IntPtr() equals IntPtr.Zero.
        /// </summary>
        public static IntPtr g_intptr = new IntPtr();

        public static bool g_AutoLink = false;

        public static bool g_IsShowAutoLink = false;

        public static string g_AutoLinkTime = string.Empty;

        public static double g_MemberRiskNew = 0;

        /// <summary>
        /// Returns a new GUID on each call, in the default 36-character lowercase hyphenated form.
        /// </summary>
        public static string GetGuidId()
        {
          return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// get webproxy
        /// </summary>
        public static IWebProxy GetWebProxy()
        {
            // Stays null, meaning no proxy, unless the file enables type 2; callers also get null
            // when any step throws.
            IWebProxy oWebProxy = null;

            try
            {
                //firstly read proxy.ini
                if (File.Exists("Proxy.ini"))
                {
                    // Proxy.ini is looked up relative to the current working directory, and all
                    // keys come from its ProxyServer section.
                    IniFile oIni = new IniFile("Proxy.ini");
                    bool bUseProxy = false;
                    // bool.TryParse accepts only "True" or "False" in any letter case, so values
                    // such as "1" or "yes" leave the proxy off.
                    if(!bool.TryParse(oIni.IniReadValue("ProxyServer","Enable"),out bUseProxy))
                        bUseProxy = false;

                    int iProxyType = -1;
                    if (!int.TryParse(oIni.IniReadValue("ProxyServer", "Type"), out iProxyType))
                        iProxyType = -1;

                    // Both must hold: Enable is true and Type is exactly 2; any other type, or an
                    // unparseable one (-1), gives no proxy.
                    if (bUseProxy && 2 == iProxyType)
                    {
                        string szIPAddress = oIni.IniReadValue("ProxyServer", "ProxyIP");
                        int iPort = 0;
                        // An unparseable port falls back to 0.
                        if (!int.TryParse(oIni.IniReadValue("ProxyServer", "ProxyPort"), out iPort))
                            iPort = 0;

                        //create a object with ip and port number.
                        oWebProxy = new WebProxy(szIPAddress, iPort);

                        string szUserName = oIni.IniReadValue("ProxyServer", "UserName");
                        string szPassword = string.Empty;
                        // The password is read only when a user name is given; without a user name
                        // the default credentials of the current user are sent.
                        if (szUserName.Length > 0)// if user name exist use use the new credentials
                        {
                            szPassword = oIni.IniReadValue("ProxyServer", "Password");
                           
                            try
                            {
                                oWebProxy.Credentials = new NetworkCredential(szUserName, szPassword);
                            }
                            catch
                            {
                                // If setting the explicit credential throws, the default
                                // credentials are used, and the proxy is still returned.
                                oWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                            }
                        }
                        else
                        {
                            oWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                        }
                    }
                }
                
                return oWebProxy;

            }
            catch (Exception)
            {
                // Exceptions are swallowed without logging, so an invalid proxy address or a file
                // problem looks the same as having no proxy.
                return null;
            }
        }

        /// <summary>
        /// 将UTC转换成字符串
        /// </summary>
        public static string TransFromUTCTime(string utctick)
        {
            string strReturn = string.Empty;
            try
            {
                // Empty input returns an empty string; null input throws on Length, and the catch
                // leaves the result empty as well.
                if (utctick.Length > 0) 
                {
                    // The input is milliseconds since 1970-01-01; dividing by 1000 gives seconds
                    // and keeps the fraction.
                    double c = double.Parse(utctick)/1000;
                    DateTime d = new DateTime(1970,1,1,0,0,0,0);
                    d=d.AddSeconds(c);
                    // A fixed eight-hour offset is added with no time zone lookup, so the
                    // machine's local zone and daylight saving play no part.
                    d = d.AddHours(8);
                    // E.g. "1000" is one second past the epoch, plus 8 hours: "1970-01-01
                    // 08:00:01".
                    strReturn = d.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception e)
            {
                // Non-numeric text makes double.Parse throw; it is logged and an empty string is
                // returned.
                Logger.wirte(e);
            }
            return strReturn;
        }

        /// <summary>
        /// 转换成UTC
        /// </summary>
        public static long TransToUTCTime(DateTime time)
        {
            long lResult = 0;
            try
            {
                // 621355968000000000 is the tick count of 1970-01-01 00:00, and there are 10000
                // ticks per millisecond, so the result is milliseconds since that instant,
                // truncated. time.Kind is ignored and no hour offset is applied: 1970-01-01
                // 00:00:01 gives 1000, and earlier dates give negative values.
                lResult = decimal.ToInt64(decimal.Divide((time.Ticks - 621355968000000000), 10000));
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            return lResult;
        }

        public static decimal TryGetDecimal(string value)
        {
            decimal dValue = new decimal(0);

            double db = 0;
            // Parses through double in the current culture and converts to decimal, which rounds
            // to about 15 significant digits; unparseable text gives 0. A parsed value outside
            // decimal's range, such as "1e300", makes Convert.ToDecimal throw, and this method
            // does not catch it.
            if (double.TryParse(value, out db))
                dValue = Convert.ToDecimal(db);
            
            return dValue;
        }

        public static bool TryGetBool(string value)
        {
            bool b = false ;
            int intValue = 0;
            // Any non-zero integer is true: "2" and "-1" give true and "0" gives false; text such
            // as "true" is not an integer, so it also gives false.
            if (int.TryParse(value, out intValue))
                b = Convert.ToBoolean(intValue);

            return b;
        }
    }
}
