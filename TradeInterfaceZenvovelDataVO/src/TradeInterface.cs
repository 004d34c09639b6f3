using TradeInterface.Zenvovel.DataVO;
using System.Windows.Forms;

namespace TradeInterface.Zenvovel.DataVO
{
    public class Define
    {
    }

    /// <summary>
    /// 客戶狀態
    /// </summary>
    public enum ClientStatus
    {
        /// <summary>
        /// The numeric values are fixed because they are exchanged with the server; do not
        /// renumber.
        /// </summary>
        Normal = 0,//正常
        ForbiddenTrade = 1,//禁止交易
        Unmarketable = 2,//無行情
    }

    /// <summary>
    /// 服務器返回狀態
    /// </summary>
    public enum ConnectStatus
    {
        /// <summary>
        /// Zero is success; every nonzero value is some kind of failed or lost connection.
        /// </summary>
        Connect = 0,//連接成功
        QZDisconnect = 1,//強制斷開
        Disconnect = 2,//連接失敗
        TimeOut = 3,//超時
        // Aliases: the client code spells the same states these ways (TMainForm.Startup SetStatus logs
        // CS_QZCONNECT as QZDisconnect and CS_OFFLINE as TimeOut; StaticClass treats "not OK" as a
        // network fault).
        OK = Connect,
        CS_CONNECT = Connect,
        CS_DISCONNECT = Disconnect,
        CS_QZCONNECT = QZDisconnect,
        CS_TIMEOUT = TimeOut,
        CS_OFFLINE = TimeOut,
        // States TMainForm sets that none of the above covers: forced off by a broker logon, and
        // "not yet worked out".
        QZDisconnectBroker = 4,
        UNDEFINE = -1,
    }

    /// <summary>
    /// 用戶狀態
    /// </summary>
    public enum MemberStatus
    {
        /// <summary>
        /// Single-letter member names stand as given; the value order from 0 to 4 must not change.
        /// </summary>
        U = 0,//未審核
        N = 1,//正常
        F = 2,//限用戶
        D = 3,//禁用戶
        C = 4,//品種禁用戶
    }

    /// <summary>
    /// 交易類型
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// Values start at 0, unlike the trade enums below, which start at 1.
        /// </summary>
        C = 0,//增加交易賬戶
        B = 1,//二級代理
        // TMainForm sets this when the account has no member type.
        NoMemberType = -1,
    }

    /// <summary>
    /// CPS提示訊息類型
    /// </summary>
    public enum StatusBarType
    {
        /// <summary>
        /// 訊息
        /// </summary>
        Message,
        /// <summary>
        /// 警告
        /// </summary>
        Warning,
        /// <summary>
        /// 錯誤
        /// </summary>
        Error,
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 無訊息
        /// </summary>
        None,

        // Aliases: the client code spells the same kinds these ways (INFORMATION/PROMPT for
        // "操作成功", ALERT/Text for "刷新频率过高", HINTERROR/EXCEPTION/error/Common under
        // "错误" titles, Correct for an order confirmation).
        INFORMATION = Message,
        Information = Message,
        ORDINARY = Message,
        PROMPT = Message,
        ACTIVE = Message,
        WARNING = Warning,
        ALERT = Warning,
        Text = Warning,
        HINTERROR = Error,
        EXCEPTION = Error,
        error = Error,
        Common = Error,
        Correct = Success
    }

    /// <summary>
    /// 買賣方向
    /// </summary>
    public enum BuySell
    {
        /// <summary>
        /// 買
        /// </summary>
        Buy = 1,

        /// <summary>
        /// 賣
        /// </summary>
        Sell = 2,

        // Aliases used by PWarehouseForm.
        BUY = Buy,
        SALE = Sell,
    }

    /// <summary>
    /// 下單類型
    /// </summary>
    public enum TradeType
    {
        /// <summary>
        /// 市價
        /// </summary>
        ShiJiaDan = 1,

        /// <summary>
        /// 限價
        /// </summary>
        XianJiaDan = 2,

        // Aliases used by PWarehouseForm: HQ closes at the quote (market), PF sets the stop
        // prices (limit).
        HQ = ShiJiaDan,
        PF = XianJiaDan,
    }

    /// <summary>
    /// 下單方式
    /// </summary>
    public enum TradeOperateType
    {
        /// <summary>
        /// 人工
        /// </summary>
        UserOrder = 1,

        /// <summary>
        /// 通訊
        /// </summary>
        TelOrder = 2,

        /// <summary>
        /// 系統默認
        /// </summary>
        SystemOrder3 = 3,

        /// <summary>
        /// 系統強平（正常平倉）
        /// </summary>
        SystemOrder4 = 4,

        /// <summary>
        /// 系統強平（爆倉方式）
        /// </summary>
        SystemOrder5 = 5,

        /// <summary>
        /// 系統併倉
        /// </summary>
        SystemOrder6 = 6,

        /// <summary>
        /// 通訊2
        /// </summary>
        TelOrder7 = 7,
    }

    /// <summary>
    /// 平倉方式
    /// </summary>
    public enum CloseMode
    {
        /// <summary>
        /// 無指定平倉
        /// </summary>
        UnSpecific = 1,

        /// <summary>
        /// 指定平倉
        /// </summary>
        Specific = 2,

        // Aliases used by PWarehouseForm: SPECIFIC closes the given holding, TOTAL the position.
        SPECIFIC = Specific,
        TOTAL = UnSpecific,
    }


    /// <summary>
    /// 成交類型
    /// </summary>
    public enum TradeDealType
    {
        /// <summary>
        /// 市價成交
        /// </summary>
        ShiJiaDeal1 = 1,

        /// <summary>
        /// 系統強行平倉
        /// </summary>
        ShiJiaDeal2 = 2,

        /// <summary>
        /// 限價成交
        /// </summary>
        ShiJiaDeal3 = 3,

        /// <summary>
        /// 系統日平倉
        /// </summary>
        SystemClose = 4,

        /// <summary>
        /// 手動平倉
        /// </summary>
        ManualClose = 5,



        /// <summary>
        /// 成交未確認
        /// </summary>
        ZhiJiaDeal6 = 6,
        /// <summary>
        /// 確認的成交
        /// </summary>
        ZhiJiaDeal7 = 7,
    }

    /// <summary>
    /// 訂單歸類
    /// </summary>
    public enum OrderInfoState
    {
        /// <summary>
        /// 委託
        /// </summary>
        HasCommissioned = 1,

        /// <summary>
        /// 成交
        /// </summary>
        HasBeenTransacted = 2,

        /// <summary>
        /// 撤單
        /// </summary>
        HasCancellation = 3,
    }


    /// <summary>
    /// 系統狀態
    /// </summary>
    public enum SystemStatus
    {
        /// <summary>
        /// 初始化完成
        /// </summary>
        InitializationComplete = 0,

        /// <summary>
        /// 交易初始化
        /// </summary>
        TradeInit = 1,      

        /// <summary>
        /// 結算中
        /// </summary>
        Settling = 2,

        /// <summary>
        /// 結算完成
        /// </summary>
        SettlementComplete = 3,

        /// <summary>
        /// 交易暫停
        /// </summary>
        TradePause = 4,

        /// <summary>
        /// 交易中
        /// </summary>
        Trading = 5,

        /// <summary>
        /// 休市
        /// </summary>
        Rest = 6,

        /// <summary>
        /// 交易關閉
        /// </summary>
        TradeClosed = 7,

        /// <summary>
        /// 系統初始化
        /// </summary>
        SystemInit = 1000,

        // Aliases used by TMainForm for the same states (Init -> Trade is the start of trading,
        // BreakMarket is the market break).
        Init = TradeInit,
        Trade = Trading,
        BreakMarket = Rest,
        // TMainForm stops quotes and resets the trade ids on PreClose: the close of trading.
        PreClose = TradeClosed,
        // States TMainForm reads that none of the above covers.
        Null = -1,
        Fail = 9,
        CanLock = 10,
        CloseCall = 11,
        Offline = 12,
        Opening = 13,
        StopService = 14
    }

    /// <summary>
    /// 計算依據
    /// </summary>
    public enum SettleBasis
    {
        /// <summary>
        /// 開倉價
        /// </summary>
        Open = 1,

        /// <summary>
        /// 平倉價
        /// </summary>
        Close = 2,

        // Aliases used by PWarehouseForm.
        OPEN = Open,
        CLOSE = Close,
        // Trade-list modes TMainForm.TradeQuery selects by key: None shows the opening trades (no hold
        // price, no profit), Detail the closing ones (open and close time, hold price, profit).
        None = Open,
        Detail = Close
    }

    /// <summary>
    /// 止盈止損操作類型
    /// </summary>
    public enum WithdrawLossProfitType
    {
        /// <summary>
        /// 撤止損
        /// </summary>
        WithdrawLoss = 1,

        /// <summary>
        /// 撤止盈,
        /// </summary>
        WithdrawProfit = 2,

        /// <summary>
        /// 全部撤銷
        /// </summary>
        WithdrawLossProfit = 3
    }

    /// <summary>
    /// 需要動態查詢靜態數據
    /// </summary>
    public enum StaticEnumString
    {
        /// <summary>
        /// 買賣方向
        /// </summary>
        em_BuySell,
    }
}
