/*
 * Process-wide static state for the trade client: login and configuration values, cached trade
 * data, grid sorting and paging settings, colors, and code-to-text arrays indexed by numeric code.
 * GetArrItems replaces the built-in Chinese texts with language resources and works only once
 * M_ResourceManager is set. StrToShort maps a text back to its code through the same arrays. The
 * other helpers format times, mask names, mark sort direction on grid headers and filter key
 * input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 全局变量：登录信息、配置、资源、代码对应的显示文字及公共方法
    /// </summary>
    public static partial class Global
    {
        #region 登录与配置

        /// <summary>
        /// 语言资源（Zenvovel.ch/en.resources），由 Program.Main 创建
        /// </summary>
        public static ResourceManager M_ResourceManager;

        /// <summary>
        /// 消息与协议窗口的文字资源（键 PMESStr_*），由打开这些窗口的宿主设置
        /// </summary>
        public static ResourceManager m_PMESResourceManager;

        /// <summary>
        /// 配置节 "Trade" 的键值（字符串）
        /// </summary>
        public static Hashtable HTConfig = new Hashtable();

        /// <summary>
        /// 交易通讯组件
        /// </summary>
        public static HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary TradeLibrary;

        public static bool IsWriteLog;
        /// <summary>
        /// UserID is the id that DataProcess puts into its queries; it is empty until login sets
        /// it.
        /// </summary>
        public static string UserID = string.Empty;
        public static string Password = string.Empty;
        public static string RegisterWord = string.Empty;
        public static string UserName = string.Empty;

        /// <summary>
        /// 交易商代码，交易员信息查询（DataProcess.GetFirmInfoList）时写入
        /// </summary>
        public static string FirmID = string.Empty;

        /// <summary>
        /// 交易商下的客户数
        /// </summary>
        public static int CustomerCount;

        /// <summary>
        /// 用户文件所在目录（每个用户的设置文件以用户代码开头）
        /// </summary>
        public static string UserOutPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 商品、交易编码、预埋委托的 XML 文件；同名 .xsd 为其架构
        /// </summary>
        public static string CommCodeXml = "CommCode.xml";
        public static string TrancCodeXml = "TrancCode.xml";
        public static string PreDelegateXml = "PreDelegate.xml";

        #endregion

        #region 交易数据

        /// <summary>
        /// 市场代码 → MarkeInfo
        /// </summary>
        public static Hashtable MarketHT = new Hashtable();

        /// <summary>
        /// 商品代码 → CommodityInfo
        /// </summary>
        public static Dictionary<string, CommodityInfo> CommodityData = new Dictionary<string, CommodityInfo>();

        /// <summary>
        /// This list is separate from AllEspecialMemberList in the spot part, which is a Hashtable
        /// keyed by member id.
        /// </summary>
        public static List<EspecialMemberQuery> EspecialMemberList = new List<EspecialMemberQuery>();

        /// <summary>
        /// 交易商资金信息；摘牌所得仓单（转让、仓单凭证窗口显示第一张）
        /// </summary>
        public static FirmInfoResponseVO FirmInfoData;
        public static List<Warehouse> ht_Warehouse = new List<Warehouse>();

        /// <summary>
        /// 打开的子窗口，名称 → 窗口
        /// </summary>
        public static Hashtable HtForm = new Hashtable();

        /// <summary>
        /// 服务器时间（每秒递增），当前交易日
        /// </summary>
        public static DateTime ServerTime = DateTime.Now;
        /// <summary>
        /// The trade day is kept as text and starts empty.
        /// </summary>
        public static string curTradeDay = string.Empty;

        /// <summary>
        /// 有新广播
        /// </summary>
        public static bool broadcastFlag;

        #endregion

        #region 表格与分页

        /// <summary>
        /// 表格排序方向，" ASC " 或 " Desc "，每次点击列头后翻转
        /// </summary>
        public static string m_order = " Desc ";

        /// <summary>
        /// 列头显示排序标志▲▼
        /// </summary>
        public static bool isShowOrder = true;

        /// <summary>
        /// 每页行数（配置 PageNum）及每次返回的最大记录数（配置 MaxCount）
        /// </summary>
        public static int PagNum = 300;
        /// <summary>
        /// These defaults apply until the configuration values are read.
        /// </summary>
        public static int MaxCount = 1000;

        /// <summary>
        /// 委托笔数
        /// </summary>
        public static int orderCount;

        /// <summary>
        /// 金额的小数位数
        /// </summary>
        public static int DecimalDigits = 2;

        /// <summary>
        /// 千分位格式
        /// </summary>
        public static NumberFormatInfo MyNumberFormatInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();

        /// <summary>
        /// 金额显示格式
        /// </summary>
        public static string formatMoney = "#,##0.00";

        #endregion

        #region 颜色与屏幕

        public static Color ErrorColor = Color.Red;
        public static Color RightColor = Color.Blue;
        public static Color LightColor = Color.DarkOrange;
        public static Color HighColor = Color.Red;
        public static Color LowColor = Color.Green;
        public static Color EqualsColor = Color.Black;

        /// <summary>
        /// 窗口标题栏图标（未设置时用默认图标）
        /// </summary>
        public static Icon SystamIcon;

        /// <summary>
        /// 主屏幕尺寸（用到时才取，没有显示器时不影响其它成员）
        /// </summary>
        public static int screenWidth { get { return Screen.PrimaryScreen.Bounds.Width; } }
        /// <summary>
        /// Both properties read Screen.PrimaryScreen on every access instead of caching it.
        /// </summary>
        public static int screenHight { get { return Screen.PrimaryScreen.Bounds.Height; } }

        #endregion

        #region 代码对应的显示文字（资源键 Global_数组名+下标，GetArrItems 读入）

        /// <summary>
        /// 买卖：1 买入 2 卖出
        /// </summary>
        public static string[] BuySellStrArr = { "", "买入", "卖出" };

        /// <summary>
        /// 订转：1 订立 2 转让
        /// </summary>
        public static string[] SettleBasisStrArr = { "", "订立", "转让" };

        /// <summary>
        /// 委托状态：1 已委托 2 部分成交 3 全部成交 4 已撤单
        /// </summary>
        public static string[] OrderStatusStrArr = { "", "已委托", "部分成交", "全部成交", "已撤单", "部分成交后撤单" };

        /// <summary>
        /// 转让依据
        /// </summary>
        public static string[] CBasisStrArr = { "", "转让今仓", "转让历史仓" };

        /// <summary>
        /// 仓单交易类型
        /// </summary>
        public static string[] BillTradeTypeStrArr = { "", "仓单抵顶", "仓单交收" };

        /// <summary>
        /// 条件类型：1 最新价 2 买价 3 卖价
        /// </summary>
        public static string[] ConditionTypeStrArr = { "", "最新价", "买价", "卖价" };

        /// <summary>
        /// 条件运算符，下标为运算符+2：-2 小于等于 -1 小于 0 等于 1 大于 2 大于等于
        /// </summary>
        public static string[] ConditionSignStrArr = { "<=", "<", "=", ">", ">=" };

        /// <summary>
        /// 条件单状态：1 未触发（可撤销） 2 已触发 3 已撤销 4 已过期 5 触发失败
        /// </summary>
        public static string[] OrderTypeStrArr = { "", "未触发", "已触发", "已撤销", "已过期", "触发失败" };

        /// <summary>
        /// 平仓时间标志：0 今仓 1 历史仓
        /// </summary>
        public static string[] TimeFlagStrArr = { "今仓", "历史仓" };

        /// <summary>
        /// 平仓方式：0 一般平仓 1 按时间平仓 2 指定价平仓
        /// </summary>
        public static string[] CloseModeStrArr = { "一般平仓", "按时间平仓", "指定价平仓" };

        /// <summary>
        /// 交易商状态
        /// </summary>
        public static string[] FirmStatusStrArr = { "正常", "禁止交易", "冻结" };

        /// <summary>
        /// 从语言资源读入各数组的显示文字；资源中没有的项保留原值
        /// </summary>
        public static void GetArrItems()
        {
            // Each array is replaced by a new copy, so references taken earlier keep the old
            // texts.
            BuySellStrArr = GetArrItems("BuySellStrArr", BuySellStrArr);
            SettleBasisStrArr = GetArrItems("SettleBasisStrArr", SettleBasisStrArr);
            OrderStatusStrArr = GetArrItems("OrderStatusStrArr", OrderStatusStrArr);
            CBasisStrArr = GetArrItems("CBasisStrArr", CBasisStrArr);
            BillTradeTypeStrArr = GetArrItems("BillTradeTypeStrArr", BillTradeTypeStrArr);
            ConditionTypeStrArr = GetArrItems("ConditionTypeStrArr", ConditionTypeStrArr);
            ConditionSignStrArr = GetArrItems("ConditionSignStrArr", ConditionSignStrArr);
            OrderTypeStrArr = GetArrItems("OrderTypeStrArr", OrderTypeStrArr);
            TimeFlagStrArr = GetArrItems("TimeFlagStrArr", TimeFlagStrArr);
            CloseModeStrArr = GetArrItems("CloseModeStrArr", CloseModeStrArr);
            FirmStatusStrArr = GetArrItems("FirmStatusStrArr", FirmStatusStrArr);
        }

        /// <summary>
        /// Returns a new array of the same length as arr, with one resource lookup per index.
        /// </summary>
        private static string[] GetArrItems(string name, string[] arr)
        {
            // Works on a clone so that the array passed in is never changed.
            string[] items = (string[])arr.Clone();
            if (M_ResourceManager == null)
            {
                return items;
            }
            for (int i = 0; i < items.Length; i++)
            {
                try
                {
                    // Example key: Global_BuySellStrArr1 for index 1; a null result keeps the
                    // built-in text.
                    string item = M_ResourceManager.GetString("Global_" + name + i);
                    if (item != null)
                    {
                        items[i] = item;
                    }
                }
                catch (MissingManifestResourceException)
                {
                    // A missing resource file stops the loop, keeping the items read so far and
                    // leaving the rest built-in.
                    return items;
                }
            }
            return items;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 服务器时间串只取时刻部分（HH:mm:ss），不是时间的串原样返回
        /// </summary>
        public static string toTime(string time)
        {
            DateTime dt;
            // Parsed with the invariant culture after trimming; for example 9:05:03 becomes
            // 09:05:03. Null, empty or unparseable input comes back unchanged, untrimmed.
            if (!string.IsNullOrEmpty(time) && DateTime.TryParse(time.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                // Only the time of day is kept; any date part of the string is dropped.
                return dt.ToString("HH:mm:ss");
            }
            return time;
        }

        /// <summary>
        /// 买卖、订转列居中
        /// </summary>
        public static void BSAlign(DataGridView dg)
        {
            // Only columns named B_S and O_L are centered; grids without them are left alone.
            foreach (string name in new string[] { "B_S", "O_L" })
            {
                if (dg.Columns.Contains(name))
                {
                    dg.Columns[name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        /// <summary>
        /// 列头加排序标志：m_order 为 " ASC " 时▲，否则▼；其它列去掉标志
        /// </summary>
        public static void AddAscOrDescStr(DataGridView dg, int col)
        {
            // Marks are stripped from every header first, so at most one column shows a mark.
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                dg.Columns[i].HeaderText = dg.Columns[i].HeaderText.TrimEnd('▲', '▼');
            }
            // An out-of-range col such as -1 only clears the marks. The test is an exact match on
            // " ASC " with spaces, so any other value, " Desc " included, gives ▼.
            if (col >= 0 && col < dg.Columns.Count)
            {
                dg.Columns[col].HeaderText += m_order == " ASC " ? "▲" : "▼";
            }
        }

        /// <summary>
        /// 文本框只接受数字和退格
        /// </summary>
        public static void TextBoxNumKeypress(KeyPressEventArgs e)
        {
            // Letters, signs, the decimal point and control characters other than backspace are
            // all rejected, so negative or fractional values cannot be typed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 显示文字在数组中的下标（即代码），找不到时 -1
        /// </summary>
        public static short StrToShort(string[] arr, string text)
        {
            // Example: 卖出 in BuySellStrArr gives 2 and unknown text gives -1; for arrays that
            // start with an empty string, empty text gives 0.
            return (short)Array.IndexOf(arr, text);
        }

        /// <summary>
        /// 隐去人名、代码的中间部分：只留首尾各一个字符，其余为 *
        /// </summary>
        public static string Hide(string text)
        {
            // Null, empty and one-character text come back unchanged.
            if (string.IsNullOrEmpty(text) || text.Length < 2)
            {
                return text;
            }
            // Two characters keep only the first: ab becomes a*.
            if (text.Length == 2)
            {
                return text.Substring(0, 1) + "*";
            }
            // Longer text keeps both ends: abcde becomes a***e.
            return text.Substring(0, 1) + new string('*', text.Length - 2) + text.Substring(text.Length - 1);
        }

        /// <summary>
        /// An exact comparison, so 0.00m counts as zero but 0.001m does not.
        /// </summary>
        public static bool decimalIsZero(decimal value)
        {
            return value == 0m;
        }

        #endregion
    }
}
