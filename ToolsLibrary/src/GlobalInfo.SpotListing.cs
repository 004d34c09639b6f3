using System;
using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 现货挂牌交易（TMainForm 及其窗口）用到的会话状态
    /// </summary>
    public partial class GlobalInfo
    {
        /// <summary>
        /// 以经纪商身份登录（经纪商界面不显示预警、设置、锁定）
        /// </summary>
        public static bool g_bIsBroker = false;

        /// <summary>
        /// 交易商代码（代理商的挂牌方代码）
        /// </summary>
        public static string g_FirmID = string.Empty;

        /// <summary>
        /// 账户资金刷新间隔（秒），须大于 0
        /// </summary>
        public static int g_AcctInfoRefreshTime = 5;

        /// <summary>
        /// 可用保证金（登录时清零，取到账户信息后更新）
        /// </summary>
        public static double g_UserDBail = 0;

        /// <summary>
        /// 服务器最近报来的系统状态（TradeInterface.Zenvovel.DataVO.SystemStatus 的值）
        /// </summary>
        public static Enum systemStatus;

        /// <summary>
        /// 挂牌牌面（键为挂牌号）
        /// </summary>
        public static CardInfoList g_cCardInfoList = new CardInfoList();

        /// <summary>
        /// 牌面行情（键为挂牌号）
        /// </summary>
        public static CardHQInfoList g_cCardHQInfoList = new CardHQInfoList();

        /// <summary>
        /// 本会员自己的挂牌号（代理商登录时取）
        /// </summary>
        public static List<string> g_MemberListingList = new List<string>();

        /// <summary>
        /// 行情预警要看的挂牌号
        /// </summary>
        public static CardIDList g_YJGetCardList = new CardIDList();

        /// <summary>
        /// 查询条件、界面下拉框用的中文描述，键为 "类别_值"，如 "BuySell_1"
        /// </summary>
        public static Dictionary<string, string> ShowCnForKey = new Dictionary<string, string>();
    }
}
