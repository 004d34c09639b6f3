/*
 * Describes the columns of the trading grids and the items of the funds and commodity lists. Each
 * subclass keeps a static table of rows { item name, Chinese name, width, format } and passes it
 * to the base constructor along with its config key and default item string. The base constructor
 * picks the item string from Global.HTConfig or the default. It then turns every table row into a
 * ColItemInfo keyed by item name, taking the header text from the resource manager when a string
 * is found. Tables marked internal are shared, so the order, all-order, trade-order and trade
 * grids use only two tables.
 */
using System.Collections;
using System.Resources;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 表格或列表的显示项：m_strItems 为显示的项（表格的每项后跟 ';'，列表页以 ';' 分隔、用 '|' 分组），
    /// m_htItemInfo 为项名 → ColItemInfo（列头文字、列宽、格式、可否排序）。
    /// 显示的项取配置节 Trade 中的同名键，没有时显示全部；列头文字取资源 TradeStr_Col_项名，没有时用中文名。
    /// </summary>
    public class ItemInfo
    {
        /// <summary>
        /// The item string actually shown, set once in the constructor from either the config value
        /// or the subclass default.
        /// </summary>
        public string m_strItems;
        /// <summary>
        /// Holds an entry for every table row, even rows left out of m_strItems; an item named in
        /// the config but absent from the table has no entry. Keys are compared case-sensitively,
        /// so "price" and "Price" are different items.
        /// </summary>
        public Hashtable m_htItemInfo = new Hashtable();

        /// <summary>
        /// With PRICE, 1234.5 shows as "1,234.50"; with QTY, 1234 shows as "1,234".
        /// </summary>
        protected const string PRICE = "#,##0.00";
        protected const string QTY = "#,##0";

        /// <param name="configKey">配置节 Trade 中的键</param>
        /// <param name="defaultItems">配置没有时显示的项</param>
        /// <param name="cols">每项 { 项名, 中文名, 列宽, 格式 }</param>
        protected ItemInfo(string configKey, string defaultItems, params string[][] cols)
        {
            // A missing config table, a missing key or a non-string value all give null here, and
            // null or empty then falls back to defaultItems, so a config value of "" cannot hide
            // every item.
            string items = Global.HTConfig == null ? null : Global.HTConfig[configKey] as string;
            m_strItems = string.IsNullOrEmpty(items) ? defaultItems : items;
            // Rows are read by index 0 to 3, so each row needs at least four entries, and
            // int.Parse throws on a width that is not a whole number, failing the whole
            // constructor. A repeated item name overwrites the earlier entry, because the
            // Hashtable indexer replaces rather than adds. Every column gets the same last
            // argument, 1.
            foreach (string[] col in cols)
            {
                m_htItemInfo[col[0]] = new ColItemInfo(GetName(col[0], col[1]), int.Parse(col[2]), col[3], 1);
            }
        }

        /// <summary>
        /// Looks up "TradeStr_Col_" + item, e.g. "TradeStr_Col_OrderNo", and returns defaultName
        /// ("委托单号") when there is no resource manager, when GetString finds no such string, or when
        /// the resource set itself is missing.
        /// </summary>
        private static string GetName(string item, string defaultName)
        {
            string name = null;
            // Only MissingManifestResourceException is swallowed; any other exception from
            // GetString reaches the caller and aborts the constructor.
            try
            {
                if (Global.M_ResourceManager != null)
                {
                    name = Global.M_ResourceManager.GetString("TradeStr_Col_" + item);
                }
            }
            catch (MissingManifestResourceException)
            {
            }
            return name ?? defaultName;
        }

        /// <summary>
        /// Builds the default item string for tables that show every row, in table order, with each
        /// name followed by ';': names A and B give "A;B;", and an empty table gives ";".
        /// </summary>
        protected static string AllItems(string[][] cols)
        {
            string[] items = new string[cols.Length];
            for (int i = 0; i < cols.Length; i++)
            {
                items[i] = cols[i][0];
            }
            return string.Join(";", items) + ";";
        }
    }

    /// <summary>
    /// 委托（未成交）表格：DataProcess 的 Order 表
    /// </summary>
    public class OrderItemInfo : ItemInfo
    {
        /// <summary>
        /// Internal so that AllOrderItemInfo can reuse the same rows; the two grids differ only in
        /// their config key.
        /// </summary>
        internal static readonly string[][] Cols = {
            new string[] { "OrderNo", "委托单号", "90", "" },
            new string[] { "Time", "时间", "70", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" },
            new string[] { "CommodityID", "商品代码", "70", "" },
            new string[] { "B_S", "买/卖", "45", "" },
            new string[] { "O_L", "订/转", "45", "" },
            new string[] { "Price", "委托价格", "80", PRICE },
            new string[] { "Qty", "委托数量", "70", QTY },
            new string[] { "Balance", "未成交数量", "80", QTY },
            new string[] { "Status", "状态", "70", "" },
            new string[] { "Market", "市场", "60", "" },
            new string[] { "CBasis", "转让依据", "70", "" },
            new string[] { "BillTradeType", "仓单类型", "70", "" }
        };

        /// <summary>
        /// By default all 13 columns are shown in table order.
        /// </summary>
        public OrderItemInfo() : base("OrderItems", AllItems(Cols), Cols) { }
    }

    /// <summary>
    /// 全部委托表格
    /// </summary>
    public class AllOrderItemInfo : ItemInfo
    {
        /// <summary>
        /// Reads the same table as OrderItemInfo but under its own config key, so the two grids can
        /// be given different item lists.
        /// </summary>
        public AllOrderItemInfo() : base("AllOrderItems", AllItems(OrderItemInfo.Cols), OrderItemInfo.Cols) { }
    }

    /// <summary>
    /// 委托成交表格（带委托单号）
    /// </summary>
    public class TradeOrderItemInfo : ItemInfo
    {
        /// <summary>
        /// Internal because TradeItemInfo reuses these 13 rows under the key TradeItems.
        /// </summary>
        internal static readonly string[][] Cols = {
            new string[] { "TradeNo", "成交单号", "90", "" },
            new string[] { "OrderNo", "委托单号", "90", "" },
            new string[] { "Time", "时间", "70", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" },
            new string[] { "CommodityID", "商品代码", "70", "" },
            new string[] { "B_S", "买/卖", "45", "" },
            new string[] { "O_L", "订/转", "45", "" },
            new string[] { "Price", "成交价格", "80", PRICE },
            new string[] { "Qty", "成交数量", "70", QTY },
            new string[] { "Liqpl", "转让盈亏", "80", PRICE },
            new string[] { "LPrice", "订立价格", "80", PRICE },
            new string[] { "Comm", "手续费", "70", PRICE },
            new string[] { "Market", "市场", "60", "" }
        };

        public TradeOrderItemInfo() : base("TradeOrderItems", AllItems(Cols), Cols) { }
    }

    /// <summary>
    /// 成交表格
    /// </summary>
    public class TradeItemInfo : ItemInfo
    {
        /// <summary>
        /// No table of its own, so a change to TradeOrderItemInfo.Cols changes both grids.
        /// </summary>
        public TradeItemInfo() : base("TradeItems", AllItems(TradeOrderItemInfo.Cols), TradeOrderItemInfo.Cols) { }
    }

    /// <summary>
    /// 持仓汇总表格
    /// </summary>
    public class HoldingItemInfo : ItemInfo
    {
        /// <summary>
        /// Private: only the holding summary grid uses these 15 rows.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "CommodityID", "商品代码", "70", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" },
            new string[] { "BuyHolding", "买持仓", "60", QTY },
            new string[] { "BuyAvg", "买均价", "80", PRICE },
            new string[] { "SellHolding", "卖持仓", "60", QTY },
            new string[] { "SellAvg", "卖均价", "80", PRICE },
            new string[] { "Margin", "保证金", "80", PRICE },
            new string[] { "Floatpl", "浮动盈亏", "80", PRICE },
            new string[] { "NewPriceLP", "最新价盈亏", "80", PRICE },
            new string[] { "BuyVHolding", "买可转让", "60", QTY },
            new string[] { "SellVHolding", "卖可转让", "60", QTY },
            new string[] { "GoodsQty", "抵顶数量", "60", QTY },
            new string[] { "NetHolding", "净持仓", "60", QTY },
            new string[] { "AllHolding", "总持仓", "60", QTY },
            new string[] { "Market", "市场", "60", "" }
        };

        public HoldingItemInfo() : base("HoldingItems", AllItems(Cols), Cols) { }
    }

    /// <summary>
    /// 持仓明细表格
    /// </summary>
    public class HoldingDetailItemInfo : ItemInfo
    {
        /// <summary>
        /// Names are kept exactly, including the lower-case "holddate", because lookups in
        /// m_htItemInfo are case-sensitive.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "CommodityID", "商品代码", "70", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" },
            new string[] { "B_S", "买/卖", "45", "" },
            new string[] { "Cur_Open", "持仓数量", "70", QTY },
            new string[] { "Price", "订立价格", "80", PRICE },
            new string[] { "Margin", "保证金", "80", PRICE },
            new string[] { "GoodsQty", "抵顶数量", "60", QTY },
            new string[] { "DeadLine", "到期日", "80", "" },
            new string[] { "RemainDay", "剩余天数", "60", "" },
            new string[] { "holddate", "订立日期", "80", "" }
        };

        public HoldingDetailItemInfo() : base("HoldingDetailItems", AllItems(Cols), Cols) { }
    }

    /// <summary>
    /// 条件单表格
    /// </summary>
    public class ConditionOrderItemInfo : ItemInfo
    {
        /// <summary>
        /// Item names stand as given, including "CoditionType"; they must match the item string and
        /// the keys of m_htItemInfo letter for letter.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "OrderNo", "条件单号", "90", "" },
            new string[] { "CommodityID", "商品代码", "70", "" },
            new string[] { "OrderState", "状态", "70", "" },
            new string[] { "B_S", "买/卖", "45", "" },
            new string[] { "O_L", "订/转", "45", "" },
            new string[] { "Price", "委托价格", "80", PRICE },
            new string[] { "Qty", "委托数量", "70", QTY },
            new string[] { "ConditionCommodityID", "条件商品", "70", "" },
            new string[] { "CoditionType", "条件类型", "70", "" },
            new string[] { "ConditionSign", "条件", "45", "" },
            new string[] { "ConditionPrice", "条件价格", "80", PRICE },
            new string[] { "PrepareTime", "下达日期", "80", "" },
            new string[] { "MatureTime", "有效期", "80", "" },
            new string[] { "OrderTime", "触发时间", "120", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" }
        };

        public ConditionOrderItemInfo() : base("ConditionOrderItems", AllItems(Cols), Cols) { }
    }

    /// <summary>
    /// 预埋委托表格（预埋委托 XML 的列）
    /// </summary>
    public class PreOrderItemInfo : ItemInfo
    {
        /// <summary>
        /// Mixed casing such as "commodityCode", "price", "qty" and "MarKet" must be kept as is,
        /// since the item string and m_htItemInfo use exact names.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "SelectFlag", "选择", "40", "" },
            new string[] { "ID", "编号", "50", "" },
            new string[] { "TransactionsCode", "交易代码", "90", "" },
            new string[] { "commodityCode", "商品代码", "70", "" },
            new string[] { "CommodityName", "商品名称", "90", "" },
            new string[] { "B_S", "买/卖", "45", "" },
            new string[] { "O_L", "订/转", "45", "" },
            new string[] { "price", "委托价格", "80", PRICE },
            new string[] { "qty", "委托数量", "70", QTY },
            new string[] { "MarKet", "市场", "60", "" },
            new string[] { "LPrice", "指定价", "80", PRICE },
            new string[] { "TodayPosition", "平仓方式", "80", "" },
            new string[] { "CloseMode", "平仓方式代码", "40", "" },
            new string[] { "TimeFlag", "时间标志", "40", "" }
        };

        /// <summary>
        /// The default is written out instead of using AllItems(Cols), so it leaves out CloseMode
        /// and TimeFlag and has no trailing ';'. Those two rows still get ColItemInfo entries and
        /// show only if a config string names them.
        /// </summary>
        public PreOrderItemInfo() : base("PreOrderItems", "SelectFlag;ID;TransactionsCode;commodityCode;CommodityName;B_S;O_L;price;qty;MarKet;LPrice;TodayPosition", Cols) { }
    }

    /// <summary>
    /// 资金列表（F6）：分三组显示
    /// </summary>
    public class FundsItemInfo : ItemInfo
    {
        /// <summary>
        /// 21 rows, and the default string below uses each of them exactly once.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "FirmID", "交易商", "200", "" },
            new string[] { "Jysqy", "期初权益", "140", PRICE },
            new string[] { "HoldGain", "昨日保证金", "140", PRICE },
            new string[] { "DynRight", "昨日浮动盈亏", "140", PRICE },
            new string[] { "Margin", "当前保证金", "140", PRICE },
            new string[] { "Lfpl", "当前浮动盈亏", "140", PRICE },
            new string[] { "FreezFund", "委托冻结资金", "140", PRICE },
            new string[] { "FreezComm", "其它冻结资金", "140", PRICE },
            new string[] { "RealFunds", "可用资金", "140", PRICE },
            new string[] { "Comm", "手续费", "140", PRICE },
            new string[] { "TransLiqpl", "转让盈亏", "140", PRICE },
            new string[] { "AddFund", "当前权益", "140", PRICE },
            new string[] { "Ioamt", "出入金", "140", PRICE },
            new string[] { "MarginAmt", "持仓盈亏", "140", PRICE },
            new string[] { "ChkFund", "其它变化", "140", PRICE },
            new string[] { "TTlMargin", "质押资金", "140", PRICE },
            new string[] { "Status", "状态", "140", "" },
            new string[] { "Cur_Open", "当前订立量", "140", "" },
            new string[] { "Virtual_Open", "当前持仓量", "140", "" },
            new string[] { "Zjaql", "资金安全率", "140", PRICE },
            new string[] { "Code", "客户代码", "140", "" }
        };

        /// <summary>
        /// The default splits the 21 items into three groups of seven with '|'. Within a group the
        /// items are separated by ';' with no trailing ';', and the order differs from the table,
        /// e.g. Status comes second.
        /// </summary>
        public FundsItemInfo() : base("FundsItems",
            "FirmID;Status;Jysqy;Ioamt;TransLiqpl;Comm;AddFund|HoldGain;DynRight;Margin;Lfpl;MarginAmt;ChkFund;TTlMargin|FreezFund;FreezComm;RealFunds;Cur_Open;Virtual_Open;Zjaql;Code",
            Cols) { }
    }

    /// <summary>
    /// 商品参数列表（F7）：分两组显示
    /// </summary>
    public class CommodityItemInfo : ItemInfo
    {
        /// <summary>
        /// 13 rows, all 145 wide.
        /// </summary>
        private static readonly string[][] Cols = {
            new string[] { "CommodityID", "商品代码", "145", "" },
            new string[] { "CommodityName", "商品名称", "145", "" },
            new string[] { "SpreadUp", "涨幅上限", "145", PRICE },
            new string[] { "SpreadDown", "跌幅下限", "145", PRICE },
            new string[] { "BMargin", "买保证金", "145", PRICE },
            new string[] { "SMargin", "卖保证金", "145", PRICE },
            new string[] { "LSettledate", "最后交收日", "145", "" },
            new string[] { "TmpTradecomm", "交易手续费", "145", PRICE },
            new string[] { "TmpSettlecomm", "交收手续费", "145", PRICE },
            new string[] { "BHold_Max", "买最大持仓", "145", "" },
            new string[] { "SHold_Max", "卖最大持仓", "145", "" },
            new string[] { "CtrtSize", "交易单位", "145", "" },
            new string[] { "MaxHoldDays", "最长持仓天数", "145", "" }
        };

        /// <summary>
        /// Two groups, seven items then six, covering all 13 rows; CtrtSize is moved up into the
        /// first group.
        /// </summary>
        public CommodityItemInfo() : base("CommodityItems",
            "CommodityID;CommodityName;CtrtSize;SpreadUp;SpreadDown;BMargin;SMargin|TmpTradecomm;TmpSettlecomm;LSettledate;MaxHoldDays;BHold_Max;SHold_Max",
            Cols) { }
    }
}
