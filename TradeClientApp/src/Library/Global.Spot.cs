/*
 * Shared state for the spot-listing main window: agency login data, agency and preference
 * commodity lists, special members, quote dictionaries, window-open flags and self-selected
 * commodities. Also holds a resource-based lookup from code to text and the interface font.
 * DataProcess replaces the quote dictionaries under HQCommDataLock and reads the commodity and
 * member collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 现货挂牌交易主窗口（TMainForm）及其窗口用到的全局变量
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 电话交易（代理）时的代理号与电话密码；自己交易时为空
        /// </summary>
        public static string AgencyNo = string.Empty;
        public static string AgencyPhonePassword = string.Empty;

        /// <summary>
        /// 程序启动时的工作目录（文件对话框改变工作目录后用它恢复）
        /// </summary>
        public static string CurrentDirectory = Environment.CurrentDirectory;

        /// <summary>
        /// 电话交易（代理）时的商品，键为商品代码
        /// </summary>
        public static Dictionary<string, CommodityInfo> AgencyCommodityData = new Dictionary<string, CommodityInfo>();

        /// <summary>
        /// 个人偏好中的商品，键为显示顺序（Preferences.Xml）；没有偏好文件时为 null
        /// </summary>
        public static Dictionary<int, CommodityInfo> g_oCommodityData = null;

        /// <summary>
        /// 全部特别会员（挂牌方），键为会员代码，值为 EspecialMemberQuery
        /// </summary>
        public static Hashtable AllEspecialMemberList = new Hashtable();

        /// <summary>
        /// 商品行情，键为商品代码；HQCommDataLock 保护
        /// </summary>
        public static Dictionary<string, CommData> HQCommData = null;
        /// <summary>
        /// Filled by DataProcess.GetCardHQ for windows with IsAgency set, and guarded by the same
        /// lock as HQCommData.
        /// </summary>
        public static Dictionary<string, CommData> AgencyHQCommData = null;
        public static object HQCommDataLock = new object();

        /// <summary>
        /// 商品行情：同 HQCommData（下单窗口以此名读取）
        /// </summary>
        public static Dictionary<string, CommData> gHQCommData
        {
            // Always returns HQCommData and never AgencyHQCommData, and starts as null.
            get { return HQCommData; }
        }

        /// <summary>
        /// 已打开的摘牌单、回购单、交收单
        /// </summary>
        public static bool IsOpenNewOrders = false;
        public static bool IsOpenPWarehouse = false;
        public static bool IsOpenDelivery = false;

        /// <summary>
        /// 预警消息窗口已显示（再次预警时只刷新它）
        /// </summary>
        public static bool YuJingFlag = false;

        /// <summary>
        /// 自选商品（名称，按选择顺序）；改后商品列表、行情要重新绑定
        /// </summary>
        public static List<string> myCommodityArr = new List<string>();
        public static bool IsAgainBangding = false;
        public static bool IsAgainBangdingHQ = false;

        /// <summary>
        /// 账户类型（自己交易、电话交易）
        /// </summary>
        public static MemberType sMemberType = MemberType.NoMemberType;
        public static MemberType sAgencyMemberType = MemberType.NoMemberType;

        /// <summary>
        /// 枚举值的显示文字：资源 PMESStr_{类别}_{值}，没有资源时为值本身
        /// </summary>
        public static string GetEnumtoResourcesString(string enumName, int value)
        {
            // Example: ("BUYSELL", 1) looks up PMESStr_BUYSELL_1; with no resource manager, a
            // missing resource or an empty text the result is "1". Only
            // MissingManifestResourceException is caught.
            string text = null;
            if (m_PMESResourceManager != null)
            {
                try
                {
                    text = m_PMESResourceManager.GetString(string.Format("PMESStr_{0}_{1}", enumName, value));
                }
                catch (MissingManifestResourceException)
                {
                    text = null;
                }
            }
            return string.IsNullOrEmpty(text) ? value.ToString() : text;
        }

        /// <summary>
        /// 界面字体（9 磅为行情牌的基准大小）
        /// </summary>
        public static Font GetIniFont()
        {
            // A new Font is created on every call, so each caller owns the one it gets.
            return new Font(SystemFonts.DefaultFont.FontFamily, 9f);
        }
    }
}
