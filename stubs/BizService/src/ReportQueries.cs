// Stand-in for the business service: the client report queries (25001-25005, 25011, 25012),
// each computed from the data file for the user and the dates the request names. Dates go out as
// UTC milliseconds of the day, times as UTC milliseconds of the local (UTC+8) time, and numbers
// as invariant text, as the report form reads them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ToolsLibrary;
using static BizService.Reply;

namespace BizService
{
    public class ReportQueries
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private const decimal MaxRiskRate = 999;

        private enum EntryKind { FundIO, TradeFee, ClosePL, DelayFee, StorageFee }

        /// <summary>One line of a user's funds account.</summary>
        private class Entry
        {
            public EntryKind Kind;
            public DateTime Time;
            public string Type;
            public decimal Amount;
            public string Voucher;
            public string Opr;
        }

        /// <summary>What is left of an opening trade at the settlement of a trading day.</summary>
        private class Hold
        {
            public Trade Open;
            public decimal Qty;
            public decimal ClearPrice;
            public decimal PL;
            public decimal Margin;
            public decimal DelayFee;
            public decimal StorageFee;
        }

        /// <summary>The funds of a user at the settlement of a trading day.</summary>
        private class DayStat
        {
            public DateTime Day;
            public decimal LastCapital, FundIO, ClosePL, HoldPL, TradeFee, DelayFee, StorageFee, Margin, Capital, Interest, RiskRate;
        }

        private BizData m_oData;

        private ReportQueries(BizData data)
        {
            m_oData = data;
        }

        public static void Register(BizData data, Dictionary<int, Func<Dictionary<string, object>, MyDictionary<string, object>>> handlers)
        {
            ReportQueries queries = new ReportQueries(data);
            handlers[(int)MessageID.ID_ReportProtocolVersion_Get] = queries.ReportProperties;
            handlers[(int)MessageID.ID_ClientReport_CloseOrder] = queries.CloseOrders;
            handlers[(int)MessageID.ID_ClientReport_Orders] = queries.Orders;
            handlers[(int)MessageID.ID_ClientReport_HoldOrders] = queries.HoldOrders;
            handlers[(int)MessageID.ID_ClientReport_FundsFlow] = queries.FundsFlow;
            handlers[(int)MessageID.ID_ClientReport_FundsStat] = queries.FundsStat;
            handlers[(int)MessageID.ID_ClientReport_CustomerInterest] = queries.CustomerInterest;
        }

        /// <summary>25011: the report version and the report properties per identity type.</summary>
        private MyDictionary<string, object> ReportProperties(Dictionary<string, object> req)
        {
            DataTable dt = Table(SystemKey.Key_BulletinEdit_Type, SystemKey.Key_BulletinEdit_KeywWord, SystemKey.Key_BulletinEdit_Value);
            foreach (Keyword keyword in m_oData.Keywords)
            {
                dt.Rows.Add(keyword.Type, keyword.KeyWord, keyword.Value);
            }
            MyDictionary<string, object> result = Result(dt);
            result[SystemKey.Key_Bulletin_Version] = m_oData.ReportVersion;
            return result;
        }

        /// <summary>25001: the closing trades in the range, with the profit against the opening trade.</summary>
        private MyDictionary<string, object> CloseOrders(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_CloseOrder_ClearDate, SystemKey.Key_ClientRepoet_CloseOrder_CloseTime,
                SystemKey.Key_ClientRepoet_CloseOrder_CommodityName, SystemKey.Key_ClientRepoet_CloseOrder_TradeNo,
                SystemKey.Key_ClientRepoet_CloseOrder_Quantity, SystemKey.Key_ClientRepoet_CloseOrder_Price,
                SystemKey.Key_ClientRepoet_CloseOrder_HoldPrice, SystemKey.Key_ClientRepoet_CloseOrder_ClosePL,
                SystemKey.Key_ClientRepoet_CloseOrder_TradeFee, SystemKey.Key_ClientRepoet_CloseOrder_OpenTradeNo,
                SystemKey.Key_ClientRepoet_CloseOrder_OpenPrice, SystemKey.Key_ClientRepoet_CloseOrder_HoldTime,
                SystemKey.Key_ClientRepoet_CloseOrder_TradeType, SystemKey.Key_ClientRepoet_CloseOrder_OperateType,
                SystemKey.Key_ClientRepoet_CloseOrder_BSFlag);
            foreach (Trade close in TradesOf(user).Where(t => t.Open.Length > 0 && InRange(t.Time, dtStart, dtEnd)))
            {
                Trade open = OpenOf(close);
                dt.Rows.Add(DayMs(close.Time), TimeMs(close.Time), close.Commodity, close.No, N(close.Qty), N(close.Price),
                    N(open.Price), N(ClosePL(close)), N(close.Fee), open.No, N(open.Price), TimeMs(open.Time),
                    close.CloseType, close.OperateType, close.BS.ToString(CultureInfo.InvariantCulture));
            }
            return Result(dt);
        }

        /// <summary>25002: every trade in the range.</summary>
        private MyDictionary<string, object> Orders(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_Orders_ClearDate, SystemKey.Key_ClientRepoet_Orders_TradeNo,
                SystemKey.Key_ClientRepoet_Orders_CommodityName, SystemKey.Key_ClientRepoet_Orders_Quantity,
                SystemKey.Key_ClientRepoet_Orders_Price, SystemKey.Key_ClientRepoet_Orders_TradeFunds,
                SystemKey.Key_ClientRepoet_Orders_TradeFee, SystemKey.Key_ClientRepoet_Orders_HoldTime,
                SystemKey.Key_ClientRepoet_Orders_BSFlag);
            foreach (Trade trade in TradesOf(user).Where(t => InRange(t.Time, dtStart, dtEnd)))
            {
                dt.Rows.Add(DayMs(trade.Time), trade.No, trade.Commodity, N(trade.Qty), N(trade.Price), N(trade.Qty * trade.Price),
                    N(trade.Fee), TimeMs(trade.Time), trade.BS.ToString(CultureInfo.InvariantCulture));
            }
            return Result(dt);
        }

        /// <summary>25003: the positions held at the settlement of each trading day in the range.</summary>
        private MyDictionary<string, object> HoldOrders(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_HoldOrders_ClearDate, SystemKey.Key_ClientRepoet_HoldOrders_CommodityName,
                SystemKey.Key_ClientRepoet_HoldOrders_HoldNo, SystemKey.Key_ClientRepoet_HoldOrders_HoldQTY,
                SystemKey.Key_ClientRepoet_HoldOrders_HoldPrice, SystemKey.Key_ClientRepoet_HoldOrders_OpenPrice,
                SystemKey.Key_ClientRepoet_HoldOrders_ClearPrice, SystemKey.Key_ClientRepoet_HoldOrders_HoldPL,
                SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin_Rate, SystemKey.Key_ClientRepoet_HoldOrders_HoldMargin,
                SystemKey.Key_ClientRepoet_HoldOrders_DelayFee, SystemKey.Key_ClientRepoet_HoldOrders_HoldTime,
                SystemKey.Key_ClientRepoet_HoldOrders_OpenTradeNo, SystemKey.Key_ClientRepoet_HoldOrders_BSFlag,
                SystemKey.Key_ClientRepoet_HoldOrders_STORAGE_FEE);
            foreach (DateTime dtDay in TradingDays(dtStart, dtEnd))
            {
                foreach (Hold hold in Holds(user, dtDay))
                {
                    dt.Rows.Add(DayMs(dtDay), hold.Open.Commodity, hold.Open.No, N(hold.Qty), N(hold.Open.Price), N(hold.Open.Price),
                        N(hold.ClearPrice), N(hold.PL), m_oData.Commodities[hold.Open.Commodity].MarginRate, N(hold.Margin),
                        N(hold.DelayFee), TimeMs(hold.Open.Time), hold.Open.No, hold.Open.BS.ToString(CultureInfo.InvariantCulture),
                        N(hold.StorageFee));
                }
            }
            return Result(dt);
        }

        /// <summary>25004: the lines of the funds account in the range, with the balance after each.</summary>
        private MyDictionary<string, object> FundsFlow(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_FundsFlow_ClearDate, SystemKey.Key_ClientRepoet_FundsFlow_FundFlow,
                SystemKey.Key_ClientRepoet_FundsFlow_Amount, SystemKey.Key_ClientRepoet_FundsFlow_Balance,
                SystemKey.Key_ClientRepoet_FundsFlow_VoucherNo, SystemKey.Key_ClientRepoet_FundsFlow_OprCode,
                SystemKey.Key_ClientRepoet_FundsFlow_CreateTime);
            decimal dBalance = user.Capital;
            foreach (Entry entry in Ledger(user))
            {
                dBalance += entry.Amount;
                if (InRange(entry.Time, dtStart, dtEnd))
                {
                    dt.Rows.Add(DayMs(entry.Time), entry.Type, N(entry.Amount), N(dBalance), entry.Voucher, entry.Opr, TimeMs(entry.Time));
                }
            }
            return Result(dt);
        }

        /// <summary>25005: the funds at the settlement of each trading day in the range.</summary>
        private MyDictionary<string, object> FundsStat(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_FundsStat_ClearDate, SystemKey.Key_ClientRepoet_FundsStat_LastCapital,
                SystemKey.Key_ClientRepoet_FundsStat_FundIO, SystemKey.Key_ClientRepoet_FundsStat_ClosePL,
                SystemKey.Key_ClientRepoet_FundsStat_HoldPL, SystemKey.Key_ClientRepoet_FundsStat_TradeFee,
                SystemKey.Key_ClientRepoet_FundsStat_DelayFee, SystemKey.Key_ClientRepoet_FundsStat_Margin,
                SystemKey.Key_ClientRepoet_FundsStat_Interest, SystemKey.Key_ClientRepoet_FundsStat_Capital,
                SystemKey.Key_ClientRepoet_FundsStat_RiskRate, SystemKey.Key_ClientRepoet_FundsStat_STORAGE_FEE);
            foreach (DayStat day in DayStats(user, dtStart, dtEnd))
            {
                dt.Rows.Add(DayMs(day.Day), N(day.LastCapital), N(day.FundIO), N(day.ClosePL), N(day.HoldPL), N(day.TradeFee),
                    N(day.DelayFee), N(day.Margin), N(day.Interest), N(day.Capital), N(day.RiskRate), N(day.StorageFee));
            }
            return Result(dt);
        }

        /// <summary>25012: the interest of each trading day in the range on the funds not held as margin.</summary>
        private MyDictionary<string, object> CustomerInterest(Dictionary<string, object> req)
        {
            User user = GetUser(req);
            DateTime dtStart, dtEnd;
            GetRange(req, out dtStart, out dtEnd);
            DataTable dt = Table(SystemKey.Key_ClientRepoet_CustomerInterest_rep_Clear_Date, SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Name,
                SystemKey.Key_ClientRepoet_CustomerInterest_rep_Bank_Capital, SystemKey.Key_ClientRepoet_CustomerInterest_rep_Occupy_Margin,
                SystemKey.Key_ClientRepoet_CustomerInterest_rep_Principal, SystemKey.Key_ClientRepoet_CustomerInterest_rep_RateschemeName,
                SystemKey.Key_ClientRepoet_CustomerInterest_rep_Interest);
            foreach (DayStat day in DayStats(user, dtStart, dtEnd))
            {
                dt.Rows.Add(DayMs(day.Day), user.Bank, N(day.Capital), N(day.Margin), N(Math.Max(0, day.Capital - day.Margin)),
                    user.RateScheme, N(day.Interest));
            }
            return Result(dt);
        }

        private IEnumerable<Trade> TradesOf(User user)
        {
            return m_oData.Trades.Where(t => t.User == user.ID).OrderBy(t => t.Time);
        }

        private Trade OpenOf(Trade close)
        {
            return m_oData.Trades.First(t => t.User == close.User && t.No == close.Open);
        }

        private decimal ClosePL(Trade close)
        {
            Trade open = OpenOf(close);
            return (close.Price - open.Price) * close.Qty * (open.BS == (int)enBuySellFlagType.Buy ? 1 : -1);
        }

        private IEnumerable<DateTime> TradingDays(DateTime dtStart, DateTime dtEnd)
        {
            return m_oData.SettlePrices.Keys.Where(d => d >= dtStart && d <= dtEnd);
        }

        /// <summary>The opening trades not yet closed at the settlement of the day, priced at its settlement price.</summary>
        private List<Hold> Holds(User user, DateTime dtDay)
        {
            List<Hold> lstHolds = new List<Hold>();
            foreach (Trade open in TradesOf(user).Where(t => t.Open.Length == 0 && t.Time.Date <= dtDay))
            {
                decimal dQty = open.Qty - m_oData.Trades.Where(t => t.User == user.ID && t.Open == open.No && t.Time.Date <= dtDay).Sum(t => t.Qty);
                if (dQty <= 0)
                {
                    continue;
                }
                Commodity commodity = m_oData.Commodities[open.Commodity];
                Hold hold = new Hold();
                hold.Open = open;
                hold.Qty = dQty;
                hold.ClearPrice = m_oData.SettlePrices[dtDay][open.Commodity];
                hold.PL = (hold.ClearPrice - open.Price) * dQty * (open.BS == (int)enBuySellFlagType.Buy ? 1 : -1);
                hold.Margin = Math.Round(hold.ClearPrice * dQty * decimal.Parse(commodity.MarginRate, CultureInfo.InvariantCulture), 2);
                hold.DelayFee = Math.Round(hold.ClearPrice * dQty * commodity.DelayFeeRate, 2);
                hold.StorageFee = Math.Round(dQty * commodity.StorageFee, 2);
                lstHolds.Add(hold);
            }
            return lstHolds;
        }

        /// <summary>
        /// The user's funds account in time order: deposits and withdrawals, trade fees, closing
        /// profits, and the delay and storage fees of each night a position is held (at 15:00).
        /// </summary>
        private List<Entry> Ledger(User user)
        {
            List<Entry> lstEntries = new List<Entry>();
            foreach (FundFlow flow in m_oData.FundFlows.Where(f => f.User == user.ID))
            {
                lstEntries.Add(new Entry { Kind = EntryKind.FundIO, Time = flow.Time, Type = flow.Type, Amount = flow.Amount, Voucher = flow.Voucher, Opr = flow.Opr });
            }
            foreach (Trade trade in TradesOf(user))
            {
                lstEntries.Add(new Entry { Kind = EntryKind.TradeFee, Time = trade.Time, Type = "手续费", Amount = -trade.Fee, Voucher = trade.No, Opr = "system" });
                if (trade.Open.Length > 0)
                {
                    lstEntries.Add(new Entry { Kind = EntryKind.ClosePL, Time = trade.Time, Type = "平仓盈亏", Amount = ClosePL(trade), Voucher = trade.No, Opr = "system" });
                }
            }
            foreach (DateTime dtDay in m_oData.SettlePrices.Keys)
            {
                foreach (Hold hold in Holds(user, dtDay))
                {
                    lstEntries.Add(new Entry { Kind = EntryKind.DelayFee, Time = dtDay.AddHours(15), Type = "延期费", Amount = -hold.DelayFee, Voucher = hold.Open.No, Opr = "system" });
                    lstEntries.Add(new Entry { Kind = EntryKind.StorageFee, Time = dtDay.AddHours(15), Type = "仓储费", Amount = -hold.StorageFee, Voucher = hold.Open.No, Opr = "system" });
                }
            }
            return lstEntries.OrderBy(e => e.Time).ToList();
        }

        /// <summary>
        /// The funds of each trading day in the range: what the day (from the day after the
        /// previous trading day) added to the funds of the previous trading day, and the positions
        /// held at its settlement.
        /// </summary>
        private List<DayStat> DayStats(User user, DateTime dtStart, DateTime dtEnd)
        {
            List<Entry> lstEntries = Ledger(user);
            List<DayStat> lstDays = new List<DayStat>();
            DateTime dtPrev = DateTime.MinValue;
            foreach (DateTime dtDay in m_oData.SettlePrices.Keys)
            {
                if (dtDay >= dtStart && dtDay <= dtEnd)
                {
                    List<Entry> lstDay = lstEntries.Where(e => e.Time.Date > dtPrev && e.Time.Date <= dtDay).ToList();
                    List<Hold> lstHolds = Holds(user, dtDay);
                    DayStat day = new DayStat();
                    day.Day = dtDay;
                    day.LastCapital = user.Capital + lstEntries.Where(e => e.Time.Date <= dtPrev).Sum(e => e.Amount);
                    day.FundIO = lstDay.Where(e => e.Kind == EntryKind.FundIO).Sum(e => e.Amount);
                    day.ClosePL = lstDay.Where(e => e.Kind == EntryKind.ClosePL).Sum(e => e.Amount);
                    day.TradeFee = -lstDay.Where(e => e.Kind == EntryKind.TradeFee).Sum(e => e.Amount);
                    day.DelayFee = -lstDay.Where(e => e.Kind == EntryKind.DelayFee).Sum(e => e.Amount);
                    day.StorageFee = -lstDay.Where(e => e.Kind == EntryKind.StorageFee).Sum(e => e.Amount);
                    day.Capital = day.LastCapital + day.FundIO + day.ClosePL - day.TradeFee - day.DelayFee - day.StorageFee;
                    day.HoldPL = lstHolds.Sum(h => h.PL);
                    day.Margin = lstHolds.Sum(h => h.Margin);
                    day.Interest = Math.Round(Math.Max(0, day.Capital - day.Margin) * user.Rate / 360, 2);
                    // Equity over margin; with no margin there is nothing at risk.
                    day.RiskRate = day.Margin == 0 ? MaxRiskRate : Math.Min(MaxRiskRate, Math.Round((day.Capital + day.HoldPL) / day.Margin, 4));
                    lstDays.Add(day);
                }
                dtPrev = dtDay;
            }
            return lstDays;
        }

        private User GetUser(Dictionary<string, object> req)
        {
            object oUserId;
            User user;
            if (!req.TryGetValue(SystemKey.Key_ClientRepoet_CloseOrder_req_UserId, out oUserId) || oUserId == null
                || !m_oData.Users.TryGetValue(oUserId.ToString(), out user))
            {
                throw new BizException(-2, "用户不存在");
            }
            return user;
        }

        /// <summary>The first and last day asked: ST and ET are UTC milliseconds of midnight.</summary>
        private static void GetRange(Dictionary<string, object> req, out DateTime dtStart, out DateTime dtEnd)
        {
            object oStart, oEnd;
            if (!req.TryGetValue(SystemKey.Key_ClientRepoet_CloseOrder_req_StartTime, out oStart)
                || !req.TryGetValue(SystemKey.Key_ClientRepoet_CloseOrder_req_EndTime, out oEnd))
            {
                throw new BizException(-3, "缺少查询日期");
            }
            dtStart = Epoch.AddMilliseconds(Convert.ToInt64(oStart, CultureInfo.InvariantCulture)).Date;
            dtEnd = Epoch.AddMilliseconds(Convert.ToInt64(oEnd, CultureInfo.InvariantCulture)).Date;
        }

        private static bool InRange(DateTime dtTime, DateTime dtStart, DateTime dtEnd)
        {
            return dtTime.Date >= dtStart && dtTime.Date <= dtEnd;
        }

        private static string DayMs(DateTime dtDay)
        {
            return ((long)(dtDay.Date - Epoch).TotalMilliseconds).ToString(CultureInfo.InvariantCulture);
        }

        private static string TimeMs(DateTime dtLocal)
        {
            return ((long)(dtLocal.AddHours(-8) - Epoch).TotalMilliseconds).ToString(CultureInfo.InvariantCulture);
        }

        private static string N(decimal d)
        {
            return d.ToString("0.########", CultureInfo.InvariantCulture);
        }
    }
}
