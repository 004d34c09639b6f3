// Stand-in for the trade server that HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary talks to over HTTP.
// It is not the real server: users, markets, commodities, quotes and broadcasts come from a small
// data file (TradeServer.xml); orders, trades, holdings and condition orders are kept in memory.
// Fill rule: a limit order fills in full at once when its price reaches the opposite quote (a buy
// at or above OFFER fills at OFFER, a sell at or below BID fills at BID); a market order (TRADE_TYPE
// 1) fills at that quote when the quote is within DOT_DIFF price ticks (SPREAD) of its price;
// otherwise it stays pending until it is withdrawn. Each fill of an opening order is a holding
// whose number is that trade's; a closing order with CLOSE_MODE 2 closes only the holding
// HOLDING_ID names, otherwise the oldest holdings of the other side.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace TradeServer
{
    public partial class TradeServer
    {
        private const long RetCode_SessionInvalid = -201;

        private readonly object m_oLock = new object();
        private readonly XElement m_xData;
        private readonly Dictionary<string, string> m_dicSession = new Dictionary<string, string>();
        private readonly List<Order> m_lstOrder = new List<Order>();
        private readonly List<Trade> m_lstTrade = new List<Trade>();
        private readonly List<Lot> m_lstLot = new List<Lot>();
        private readonly List<CondOrder> m_lstCond = new List<CondOrder>();
        // Users whose condition orders changed since their last sys_time_query (its REFRESH_MARK).
        private readonly HashSet<string> m_setCondChanged = new HashSet<string>();
        private readonly Random m_oRandom = new Random();
        private long m_lLastNo;
        private HttpListener m_oListener;

        public TradeServer(string dataFile)
        {
            m_xData = XElement.Load(dataFile);
        }

        /// <summary>
        /// Port from the data file
        /// </summary>
        public int Port
        {
            get { return (int?)m_xData.Attribute("PORT") ?? 18924; }
        }

        public void Start(int port)
        {
            m_oListener = new HttpListener();
            m_oListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_oListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_oListener.Close();
        }

        private void Serve()
        {
            while (m_oListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_oListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        Answer(context);
                    }
                    catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is HttpListenerException)
                    {
                        // The client closed the connection: its request is dropped, the server goes on.
                    }
                });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            byte[] reply = Encoding.UTF8.GetBytes(Handle(body, context.Request.RemoteEndPoint.Address.ToString()));
            context.Response.ContentType = "text/xml; charset=UTF-8";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        /// <summary>
        /// One request: &lt;MELNOTOR&gt;&lt;REQ name=".."&gt;fields&lt;/REQ&gt;&lt;/MELNOTOR&gt; gives
        /// &lt;MELNOTOR&gt;&lt;REP name=".."&gt;&lt;RESULT&gt;RETCODE, MESSAGE, ...&lt;/RESULT&gt;
        /// &lt;RESULTLIST&gt;&lt;REC&gt;..&lt;/REC&gt;&lt;/RESULTLIST&gt;&lt;/REP&gt;&lt;/MELNOTOR&gt;
        /// </summary>
        public string Handle(string requestXml, string remoteIp)
        {
            Rep rep = new Rep();
            string name = string.Empty;
            try
            {
                XElement req = XElement.Parse(requestXml).Element("REQ");
                name = (string)req.Attribute("name");
                lock (m_oLock)
                {
                    Dispatch(name, new Req(req), rep, remoteIp);
                }
            }
            catch (Exception ex)
            {
                rep = new Rep();
                rep.Fail(-1, "请求格式不正确：" + ex.Message);
            }
            XElement repElement = new XElement("REP", new XAttribute("name", name ?? string.Empty),
                new XElement("RESULT", new XElement("RETCODE", rep.RetCode), new XElement("MESSAGE", rep.Message), rep.Result));
            if (rep.List.Count > 0)
            {
                repElement.Add(new XElement("RESULTLIST", rep.List));
            }
            if (rep.Broadcasts.Count > 0)
            {
                repElement.Add(new XElement("BROADCASTLIST", rep.Broadcasts));
            }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + new XElement("MELNOTOR", repElement).ToString(SaveOptions.DisableFormatting);
        }

        private void Dispatch(string name, Req req, Rep rep, string remoteIp)
        {
            string userId = req["USER_ID"];
            XElement user = m_xData.Elements("USER").FirstOrDefault(u => (string)u.Attribute("USER_ID") == userId);
            if (name == "logon")
            {
                Logon(user, req, rep, remoteIp);
                return;
            }
            string sessionUser;
            if (user == null || !m_dicSession.TryGetValue(req["SESSION_ID"], out sessionUser) || sessionUser != userId)
            {
                rep.Fail(RetCode_SessionInvalid, "会话已失效，请重新登录");
                return;
            }
            switch (name)
            {
                case "check_user":
                    break;
                case "logoff":
                    m_dicSession.Remove(req["SESSION_ID"]);
                    break;
                case "change_password":
                    if ((string)user.Attribute("PASSWORD") != req["OLD_PASSWORD"])
                    {
                        rep.Fail(-102, "原密码不正确");
                    }
                    else
                    {
                        user.SetAttributeValue("PASSWORD", req["NEW_PASSWORD"]);
                    }
                    break;
                case "verify_version":
                    rep.Add("SERVER_VERSION", (string)m_xData.Attribute("SERVER_VERSION"));
                    break;
                case "sys_time_query":
                    SysTime(userId, req, rep);
                    break;
                case "sysmessage_query":
                    rep.List.AddRange(m_xData.Elements("BROADCAST")
                        .Where(b => ((string)b.Attribute("TITLE")).Contains(req["TITLE"])).Select(Rec));
                    break;
                case "firm_info":
                    FirmInfo(user, rep);
                    break;
                case "directfirmbreed_query":
                    foreach (string variety in ((string)user.Attribute("VARIETIES") ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        rep.List.Add(new XElement("REC", new XElement("VARIETY_ID", variety)));
                    }
                    break;
                case "market_query":
                    rep.List.AddRange(m_xData.Elements("MARKET").Select(Rec));
                    break;
                case "commodity_query":
                    rep.List.AddRange(m_xData.Elements("COMMODITY").Where(c => Match(c, "MARKET_ID", req) && Match(c, "COMMODITY_ID", req)).Select(Rec));
                    break;
                case "commdata_query":
                    foreach (XElement commodity in m_xData.Elements("COMMODITY").Where(c => Match(c, "MARKET_ID", req) && Match(c, "COMMODITY_ID", req)))
                    {
                        XElement rec = Rec(Quote(commodity));
                        rec.Add(new XElement("COMMODITY_NAME", (string)commodity.Attribute("COMMODITY_NAME")));
                        rep.List.Add(rec);
                    }
                    break;
                case "querydateqty":
                    foreach (string queryName in req["QUERY_NAME"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int count = queryName == "tradepagingquery" ? m_lstTrade.Count(t => t.UserId == userId)
                            : queryName == "conditionorder_query" ? m_lstCond.Count(c => c.UserId == userId)
                            : m_lstOrder.Count(o => o.UserId == userId);
                        rep.List.Add(new XElement("REC", new XElement("RESPONSE_NAME", queryName), new XElement("TTLREC", count)));
                    }
                    break;
                case "order":
                    PlaceOrder(user, req, rep);
                    break;
                case "order_wd":
                    WithDraw(userId, req, rep);
                    break;
                case "order_query":
                case "all_order_query":
                    rep.List.AddRange(m_lstOrder.Where(o => o.UserId == userId && (name == "all_order_query" || o.State <= 2)
                        && (req["MARKET_ID"] == string.Empty || o.MarketId == req["MARKET_ID"])).Select(OrderRec));
                    break;
                case "my_order_pagingquery":
                    OrderPaging(userId, req, rep);
                    break;
                case "trade_query":
                    rep.List.AddRange(m_lstTrade.Where(t => t.UserId == userId && (req["MARKET_ID"] == string.Empty || t.MarketId == req["MARKET_ID"])).Select(TradeRec));
                    break;
                case "tradepagingquery":
                    TradePaging(userId, req, rep);
                    break;
                case "holding_query":
                    Holding(userId, req, rep);
                    break;
                case "holdptbyprice_query":
                    HoldingByPrice(userId, rep);
                    break;
                case "conditionorder":
                    PlaceCondition(user, req, rep);
                    break;
                case "conditionorder_revoke":
                    CondOrder cond = m_lstCond.FirstOrDefault(c => c.UserId == userId && c.No == req.Long("CONDITION_ORDER_NO"));
                    if (cond == null || CondState(cond) != 1)
                    {
                        rep.Fail(-307, "条件单不可撤销");
                    }
                    else
                    {
                        cond.State = 3;
                        m_setCondChanged.Add(userId);
                    }
                    break;
                case "conditionorder_query":
                    ConditionPaging(userId, req, rep);
                    break;
                default:
                    if (!DispatchCard(name, user, req, rep))
                    {
                        rep.Fail(-2, "不支持的协议：" + name);
                    }
                    break;
            }
        }

        #region 登录、心跳、资金

        private void Logon(XElement user, Req req, Rep rep, string remoteIp)
        {
            if (user == null || (string)user.Attribute("PASSWORD") != req["PASSWORD"])
            {
                rep.Fail(-101, "用户名或密码错误");
                return;
            }
            string sessionId = ((long)(m_oRandom.NextDouble() * long.MaxValue / 2) + 1).ToString();
            m_dicSession[sessionId] = req["USER_ID"];
            rep.Add("SESSION_ID", sessionId);
            rep.Add("LAST_TIME", (string)user.Attribute("LAST_TIME") ?? string.Empty);
            rep.Add("LAST_IP", (string)user.Attribute("LAST_IP") ?? string.Empty);
            rep.Add("CHG_PWD", (string)user.Attribute("CHG_PWD"));
            user.SetAttributeValue("LAST_TIME", Now());
            user.SetAttributeValue("LAST_IP", remoteIp);
        }

        /// <summary>
        /// Broadcasts newer than LAST_ID, and trades newer than LAST_TRADE_ID (-1: only the newest
        /// trade number, no trades)
        /// </summary>
        private void SysTime(string userId, Req req, Rep rep)
        {
            DateTime now = DateTime.Now;
            List<XElement> broadcasts = m_xData.Elements("BROADCAST").ToList();
            long lastTradeId = req.Long("LAST_TRADE_ID");
            List<Trade> trades = lastTradeId < 0 ? new List<Trade>() : m_lstTrade.Where(t => t.UserId == userId && t.No > lastTradeId).ToList();
            rep.Add("CUR_DATE", now.ToString("yyyy-MM-dd"));
            rep.Add("CUR_TIME", now.ToString("HH:mm:ss"));
            rep.Add("TRADE_DAY", now.ToString("yyyy-MM-dd"));
            rep.Add("REFRESH_MARK", m_setCondChanged.Remove(userId) ? 1 : 0);
            rep.Add("NEW_TRADE", trades.Count > 0 ? 1 : 0);
            rep.Add("LAST_ID", broadcasts.Count == 0 ? -1 : broadcasts.Max(b => (long)b.Attribute("MESSAGE_ID")));
            rep.Add("LAST_TRADE_ID", m_lstTrade.Where(t => t.UserId == userId).Select(t => t.No).DefaultIfEmpty(0).Max());
            rep.Add("SYS_STATUS", (int)m_xData.Element("MARKET").Attribute("SYS_STATUS"));
            rep.Add("PRODUCT_VERSION", 1);
            rep.Broadcasts.AddRange(broadcasts.Where(b => (long)b.Attribute("MESSAGE_ID") > req.Long("LAST_ID"))
                .Select(b => new XElement("REC", new XElement("TITLE", (string)b.Attribute("TITLE")), new XElement("CONTENT", (string)b.Attribute("CONTENT")))));
            rep.List.AddRange(trades.Select(t => new XElement("REC", new XElement("ORDER_NO", t.OrderNo), new XElement("COMMODITY_ID", t.CommodityId),
                new XElement("MARKET_ID", t.MarketId), new XElement("QTY", t.Qty), new XElement("BUY_SELL", t.BuySell),
                new XElement("SETTLE_BASIS", t.SettleBasis), new XElement("TRADE_TYPE", 1))));
        }

        private void FirmInfo(XElement user, Rep rep)
        {
            string userId = (string)user.Attribute("USER_ID");
            double initFund = (double)user.Attribute("INIT_FUND");
            double fee = m_lstTrade.Where(t => t.UserId == userId).Sum(t => t.Comm);
            double transferPL = m_lstTrade.Where(t => t.UserId == userId).Sum(t => t.TransferPL);
            List<Lot> lots = m_lstLot.Where(l => l.UserId == userId).ToList();
            double bail = lots.Sum(l => Margin(l.CommodityId, l.BuySell, l.Price, l.Qty));
            double floating = lots.Sum(l => Floating(l));
            long held = lots.Sum(l => l.Qty);
            rep.Add("FIRM_ID", (string)user.Attribute("FIRM_ID"));
            rep.Add("FIRM_NAME", (string)user.Attribute("FIRM_NAME"));
            rep.Add("CURRENT_OPEN", held);
            rep.Add("CUR_M_HOLDING", held);
            rep.Add("STATUS", 0);
            rep.Add("INIT_FUND", initFund);
            rep.Add("CURRENT_BAIL", bail);
            rep.Add("CURRENT_FL", floating);
            rep.Add("HOLDING_PL", floating);
            rep.Add("ORDER_FROZEN_FUND", Frozen(userId));
            rep.Add("FEE", fee);
            rep.Add("TRANSFER_PL", transferPL);
            rep.Add("REAL_FUND", RealFund(user));
            rep.Add("CURRENT_RIGHT", initFund + transferPL - fee + floating);
            foreach (string code in ((string)user.Attribute("CODES") ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                rep.List.Add(new XElement("REC", new XElement("CODE", code)));
            }
        }

        /// <summary>
        /// Initial fund plus closed profit, less fees, margin of holdings and funds frozen by
        /// pending opening orders
        /// </summary>
        private double RealFund(XElement user)
        {
            string userId = (string)user.Attribute("USER_ID");
            return (double)user.Attribute("INIT_FUND")
                + m_lstTrade.Where(t => t.UserId == userId).Sum(t => t.TransferPL - t.Comm)
                - m_lstLot.Where(l => l.UserId == userId).Sum(l => Margin(l.CommodityId, l.BuySell, l.Price, l.Qty))
                - Frozen(userId);
        }

        private double Frozen(string userId)
        {
            return m_lstOrder.Where(o => o.UserId == userId).Sum(o => FrozenMargin(o) + FrozenFee(o));
        }

        // Margin and fee a pending opening order holds back for its balance.
        private double FrozenMargin(Order o)
        {
            return o.State <= 2 && o.SettleBasis == 1 ? Margin(o.CommodityId, o.BuySell, o.Price, o.Balance) : 0;
        }

        private double FrozenFee(Order o)
        {
            return o.State <= 2 && o.SettleBasis == 1 ? Comm(o.CommodityId, o.Price, o.Balance) : 0;
        }

        #endregion

        #region 委托、成交、持仓

        private void PlaceOrder(XElement user, Req req, Rep rep)
        {
            string userId = (string)user.Attribute("USER_ID");
            XElement commodity = Commodity(req["COMMODITY_ID"]);
            Order order = new Order
            {
                UserId = userId,
                CustomerId = req["CUSTOMER_ID"] != string.Empty ? req["CUSTOMER_ID"] : (string)user.Attribute("FIRM_ID") + "00",
                CommodityId = req["COMMODITY_ID"],
                BuySell = (short)req.Long("BUY_SELL"),
                SettleBasis = (short)req.Long("SETTLE_BASIS"),
                Price = req.Double("PRICE"),
                Qty = req.Long("QTY"),
                LPrice = req.Double("L_PRICE"),
                ListingId = req["LISTING_ID"],
                TradeType = (short)req.Long("TRADE_TYPE"),
                HoldingId = req.Long("CLOSE_MODE") == 2 ? req.Long("HOLDING_ID") : 0,
                OperateType = (short)(req["AGENCY_NO"] == string.Empty ? 1 : 2),
            };
            if (commodity == null)
            {
                rep.Fail(-301, "商品不存在");
                return;
            }
            if (order.Qty <= 0)
            {
                rep.Fail(-302, "委托数量必须大于 0");
                return;
            }
            if ((order.BuySell != 1 && order.BuySell != 2) || (order.SettleBasis != 1 && order.SettleBasis != 2))
            {
                rep.Fail(-304, "买卖方向或订立/转让标志不正确");
                return;
            }
            if (order.Price < (double)commodity.Attribute("SPREAD_DOWN") || order.Price > (double)commodity.Attribute("SPREAD_UP"))
            {
                rep.Fail(-309, "委托价格超出涨跌停板");
                return;
            }
            if (order.SettleBasis == 2)
            {
                // Closing needs holdings on the other side (the one named) not yet tied up by pending closes.
                long available = Closable(order).Sum(l => l.Qty) - Closing(userId, order.CommodityId, order.BuySell, order.HoldingId);
                if (order.Qty > available)
                {
                    rep.Fail(-305, "可转让数量不足");
                    return;
                }
            }
            else if (Margin(order.CommodityId, order.BuySell, order.Price, order.Qty) + Comm(order.CommodityId, order.Price, order.Qty) > RealFund(user))
            {
                rep.Fail(-306, "可用资金不足");
                return;
            }
            order.No = ++m_lLastNo;
            order.MarketId = (string)commodity.Attribute("MARKET_ID");
            order.Time = Now();
            order.State = 1;
            order.Balance = order.Qty;
            m_lstOrder.Add(order);
            XElement quote = Quote(commodity);
            double offer = (double)quote.Attribute("OFFER");
            double bid = (double)quote.Attribute("BID");
            double dotDiff = req.Long("DOT_DIFF") * (double)commodity.Attribute("SPREAD");
            if (order.BuySell == 1 && (order.Price >= offer || order.TradeType == 1 && offer - order.Price <= dotDiff))
            {
                Fill(order, offer);
            }
            else if (order.BuySell == 2 && (order.Price <= bid || order.TradeType == 1 && order.Price - bid <= dotDiff))
            {
                Fill(order, bid);
            }
            rep.Add("ORDER_NO", order.No);
            rep.Add("ORDER_TIME", order.Time);
        }

        /// <summary>
        /// The whole balance trades at price: an opening order becomes a holding lot, a closing
        /// order takes the oldest lots of the other side and books their profit.
        /// </summary>
        private void Fill(Order order, double price)
        {
            Trade trade = new Trade
            {
                No = ++m_lLastNo, OrderNo = order.No, UserId = order.UserId, CustomerId = order.CustomerId, CommodityId = order.CommodityId,
                MarketId = order.MarketId, BuySell = order.BuySell, SettleBasis = order.SettleBasis, Price = price, Qty = order.Balance,
                Time = Now(), Comm = Comm(order.CommodityId, price, order.Balance), ListingId = order.ListingId, HoldingId = order.HoldingId,
                TradeType = (short)(order.TradeType == 1 ? 1 : 3), OperateType = order.OperateType,
            };
            if (order.SettleBasis == 1)
            {
                trade.HoldingId = trade.No;
                m_lstLot.Add(new Lot
                {
                    No = trade.No, UserId = order.UserId, CustomerId = order.CustomerId, CommodityId = order.CommodityId, MarketId = order.MarketId,
                    BuySell = order.BuySell, Price = price, Qty = order.Balance, Date = DateTime.Now.ToString("yyyy-MM-dd"), ListingId = order.ListingId,
                });
            }
            else
            {
                double ctrtSize = (double)Commodity(order.CommodityId).Attribute("CTRT_SIZE");
                double openAmount = 0;
                long rest = order.Balance;
                foreach (Lot lot in Closable(order))
                {
                    long qty = Math.Min(rest, lot.Qty);
                    openAmount += lot.Price * qty;
                    trade.TransferPL += (lot.BuySell == 1 ? price - lot.Price : lot.Price - price) * qty * ctrtSize;
                    lot.Qty -= qty;
                    rest -= qty;
                    if (lot.Qty == 0)
                    {
                        m_lstLot.Remove(lot);
                    }
                    if (rest == 0)
                    {
                        break;
                    }
                }
                trade.TransferPrice = openAmount / trade.Qty;
            }
            m_lstTrade.Add(trade);
            order.Balance = 0;
            order.State = 3;
        }

        // Holdings a closing order may close, oldest first: the one it names, or all of the other side.
        private List<Lot> Closable(Order order)
        {
            return m_lstLot.Where(l => l.UserId == order.UserId && l.CommodityId == order.CommodityId && l.BuySell != order.BuySell
                && (order.HoldingId == 0 || l.No == order.HoldingId)).ToList();
        }

        private void WithDraw(string userId, Req req, Rep rep)
        {
            Order order = m_lstOrder.FirstOrDefault(o => o.UserId == userId && o.No == req.Long("ORDER_NO"));
            if (order == null || order.State > 2)
            {
                rep.Fail(-308, "委托不可撤销");
                return;
            }
            order.State = (short)(order.State == 1 ? 4 : 5);
            order.WithDrawTime = Now();
        }

        private void OrderPaging(string userId, Req req, Rep rep)
        {
            short type = (short)req.Long("TYPE");
            List<Order> orders = m_lstOrder.Where(o => o.UserId == userId && (req["STA"] != "1" || o.State <= 2)
                && (req["PRI"] == string.Empty || o.CommodityId == req["PRI"]) && (type == 0 || o.BuySell == type)).ToList();
            Func<Order, double> key = o => req["SORTFLD"] == "OR_P" ? o.Price : o.No;
            orders = (req["ISDESC"] == "1" ? orders.OrderByDescending(key) : orders.OrderBy(key)).ToList();
            rep.Add("TTLREC", orders.Count);
            rep.Add("TTLQTY", orders.Sum(o => o.Qty));
            rep.Add("UNTRADEQTY", orders.Sum(o => o.Balance));
            rep.List.AddRange(Page(orders, req).Select(OrderRec));
        }

        private void TradePaging(string userId, Req req, Rep rep)
        {
            List<Trade> trades = m_lstTrade.Where(t => t.UserId == userId).ToList();
            Func<Trade, double> key = t => req["SORTFLD"] == "TR_P" ? t.Price : t.No;
            trades = (req["ISDESC"] == "1" ? trades.OrderByDescending(key) : trades.OrderBy(key)).ToList();
            rep.Add("TTLREC", trades.Count);
            rep.Add("TTLQTY", trades.Sum(t => t.Qty));
            rep.Add("TTLCOMM", trades.Sum(t => t.Comm));
            rep.Add("TTLLIQPL", trades.Sum(t => t.TransferPL));
            rep.List.AddRange(Page(trades, req).Select(TradeRec));
        }

        private void Holding(string userId, Req req, Rep rep)
        {
            foreach (IGrouping<string, Lot> lots in m_lstLot.Where(l => l.UserId == userId && (req["COMMODITY_ID"] == string.Empty || l.CommodityId == req["COMMODITY_ID"]))
                .GroupBy(l => l.CommodityId))
            {
                List<Lot> buy = lots.Where(l => l.BuySell == 1).ToList();
                List<Lot> sell = lots.Where(l => l.BuySell == 2).ToList();
                double floating = lots.Sum(l => Floating(l));
                rep.List.Add(new XElement("REC", new XElement("COMMODITY_ID", lots.Key), new XElement("CUSTOMER_ID", lots.First().CustomerId),
                    new XElement("MARKET_ID", lots.First().MarketId),
                    new XElement("BUY_HOLDING", buy.Sum(l => l.Qty)), new XElement("BUY_AVERAGE", Average(buy)),
                    new XElement("SELL_HOLDING", sell.Sum(l => l.Qty)), new XElement("SELL_AVERAGE", Average(sell)),
                    new XElement("BAIL", lots.Sum(l => Margin(l.CommodityId, l.BuySell, l.Price, l.Qty))),
                    new XElement("FLOATING_LP", floating), new XElement("NEW_PRICE_LP", floating),
                    new XElement("BUY_V_HOLDING", buy.Sum(l => l.Qty) - Closing(userId, lots.Key, 2)),
                    new XElement("SELL_V_HOLDING", sell.Sum(l => l.Qty) - Closing(userId, lots.Key, 1))));
            }
        }

        // Lots that pending close orders on the given side (2 sells a buy holding) still hold, of one holding when one is named.
        private long Closing(string userId, string commodityId, short buySell, long holdingId = 0)
        {
            return m_lstOrder.Where(o => o.UserId == userId && o.CommodityId == commodityId && o.BuySell == buySell && o.SettleBasis == 2 && o.State <= 2
                && (holdingId == 0 || o.HoldingId == holdingId)).Sum(o => o.Balance);
        }

        /// <summary>
        /// Each lot a record, with its number and the stop prices set on it
        /// </summary>
        private void HoldingByPrice(string userId, Rep rep)
        {
            foreach (Lot l in m_lstLot.Where(l => l.UserId == userId))
            {
                rep.List.Add(new XElement("REC", new XElement("HOLDING_ID", l.No), new XElement("COMMODITY_ID", l.CommodityId), new XElement("CUSTOMER_ID", l.CustomerId),
                    new XElement("PRICE", l.Price), new XElement("BUY_SELL", l.BuySell), new XElement("QTY", l.Qty),
                    new XElement("BAIL", Margin(l.CommodityId, l.BuySell, l.Price, l.Qty)), new XElement("HOLD_DATE", l.Date),
                    new XElement("LISTING_ID", l.ListingId), new XElement("OTHER_ID", ListingFirm(l.ListingId)), new XElement("AGIO", Diff(ListingFirm(l.ListingId))),
                    new XElement("COMM", Comm(l.CommodityId, l.Price, l.Qty)),
                    new XElement("STOP_LOSS", l.StopLoss), new XElement("STOP_PROFIT", l.StopProfit)));
            }
        }

        #endregion

        #region 条件单

        private static readonly string[] CondStateCodes = { "", "01", "02", "11", "12", "2" };
        private static readonly string[] CondStateNames = { "", "未触发", "已触发", "已撤销", "已过期", "触发失败" };

        private void PlaceCondition(XElement user, Req req, Rep rep)
        {
            if (Commodity(req["COMMODITY_ID"]) == null || Commodity(req["CON_COMMODITY_ID"]) == null)
            {
                rep.Fail(-301, "商品不存在");
                return;
            }
            if (req.Long("QTY") <= 0)
            {
                rep.Fail(-302, "委托数量必须大于 0");
                return;
            }
            CondOrder cond = new CondOrder
            {
                No = ++m_lLastNo, UserId = (string)user.Attribute("USER_ID"), CustomerId = (string)user.Attribute("FIRM_ID") + "00",
                CommodityId = req["COMMODITY_ID"], ConCommodityId = req["CON_COMMODITY_ID"], BuySell = (short)req.Long("BUY_SELL"),
                SettleBasis = (short)req.Long("SETTLE_BASIS"), Price = req.Double("PRICE"), Qty = req.Long("QTY"),
                ConType = (short)req.Long("CON_TYPE"), ConOperator = (short)req.Long("CON_OPERATOR"), ConPrice = req.Double("CON_PRICE"),
                Expire = req["CON_EXPIRE"], Time = Now(), State = 1,
            };
            m_lstCond.Add(cond);
            m_setCondChanged.Add(cond.UserId);
            rep.Add("ORDER_NO", cond.No);
            rep.Add("ORDER_TIME", cond.Time);
        }

        /// <summary>
        /// A pending condition order past its expiry date counts as expired
        /// </summary>
        private static int CondState(CondOrder cond)
        {
            return cond.State == 1 && string.CompareOrdinal(cond.Expire, DateTime.Now.ToString("yyyy-MM-dd")) < 0 ? 4 : cond.State;
        }

        private void ConditionPaging(string userId, Req req, Rep rep)
        {
            int state = Array.IndexOf(CondStateCodes, req["ORDER_STATUS"]);
            List<CondOrder> conds = m_lstCond.Where(c => c.UserId == userId && (req["COMMODITY_ID"] == string.Empty || c.CommodityId == req["COMMODITY_ID"])
                && (req.Long("BUY_SELL") == 0 || c.BuySell == req.Long("BUY_SELL")) && (req.Long("SETTLE_BASIS") == 0 || c.SettleBasis == req.Long("SETTLE_BASIS"))
                && (req.Long("CON_TYPE") == 0 || c.ConType == req.Long("CON_TYPE")) && (state <= 0 || CondState(c) == state)).ToList();
            conds = (req["ISDESC"] == "1" ? conds.OrderByDescending(c => c.No) : conds.OrderBy(c => c.No)).ToList();
            rep.Add("TTLREC", conds.Count);
            rep.Add("TTLQTY", conds.Sum(c => c.Qty));
            rep.List.AddRange(Page(conds, req).Select(c => new XElement("REC", new XElement("ORDER_NO", c.No), new XElement("COMMODITY_ID", c.CommodityId),
                new XElement("CUSTOMER_ID", c.CustomerId), new XElement("BUY_SELL", c.BuySell), new XElement("SETTLE_BASIS", c.SettleBasis),
                new XElement("PRICE", c.Price), new XElement("QTY", c.Qty), new XElement("CON_COMMODITY_ID", c.ConCommodityId),
                new XElement("CON_TYPE", c.ConType), new XElement("CON_OPERATOR", c.ConOperator), new XElement("CON_PRICE", c.ConPrice),
                new XElement("PREPARE_TIME", c.Time), new XElement("MATURE_TIME", c.Expire), new XElement("STATE", CondStateNames[CondState(c)]))));
        }

        #endregion

        #region 计算与记录

        private XElement Commodity(string commodityId)
        {
            return m_xData.Elements("COMMODITY").FirstOrDefault(c => (string)c.Attribute("COMMODITY_ID") == commodityId);
        }

        private XElement Quote(XElement commodity)
        {
            return m_xData.Elements("QUOTE").First(q => (string)q.Attribute("COMMODITY_ID") == (string)commodity.Attribute("COMMODITY_ID"));
        }

        /// <summary>
        /// MARGIN_TYPE 2: a fixed amount a lot; otherwise a percentage of price x contract size
        /// </summary>
        private double Margin(string commodityId, short buySell, double price, long qty)
        {
            XElement c = Commodity(commodityId);
            double rate = (double)c.Attribute(buySell == 1 ? "B_MARGIN" : "S_MARGIN");
            return (int)c.Attribute("MARGIN_TYPE") == 2 ? rate * qty : rate * price * qty * (double)c.Attribute("CTRT_SIZE") / 100;
        }

        /// <summary>
        /// COMM_TYPE 2: a fixed fee a lot; otherwise a percentage of price x contract size
        /// </summary>
        private double Comm(string commodityId, double price, long qty)
        {
            XElement c = Commodity(commodityId);
            double rate = (double)c.Attribute("B_OPEN_COMM");
            return (int)c.Attribute("COMM_TYPE") == 2 ? rate * qty : rate * price * qty * (double)c.Attribute("CTRT_SIZE") / 100;
        }

        /// <summary>
        /// Profit of a lot at the last price
        /// </summary>
        private double Floating(Lot lot)
        {
            XElement c = Commodity(lot.CommodityId);
            double last = (double)Quote(c).Attribute("LAST");
            return (lot.BuySell == 1 ? last - lot.Price : lot.Price - last) * lot.Qty * (double)c.Attribute("CTRT_SIZE");
        }

        private static double Average(List<Lot> lots)
        {
            long qty = lots.Sum(l => l.Qty);
            return qty == 0 ? 0 : lots.Sum(l => l.Price * l.Qty) / qty;
        }

        private static bool Match(XElement element, string name, Req req)
        {
            return req[name] == string.Empty || (string)element.Attribute(name) == req[name];
        }

        /// <summary>
        /// PAGE from 1 (0 is 1), RECCNT rows a page (0: all)
        /// </summary>
        private static IEnumerable<T> Page<T>(List<T> rows, Req req)
        {
            int count = (int)req.Long("RECCNT");
            return count <= 0 ? rows : rows.Skip((int)(Math.Max(req.Long("PAGE"), 1) - 1) * count).Take(count);
        }

        private static XElement Rec(XElement data)
        {
            return new XElement("REC", data.Attributes().Select(a => new XElement(a.Name.LocalName, a.Value)));
        }

        private XElement OrderRec(Order o)
        {
            Lot holding = m_lstLot.FirstOrDefault(l => l.No == o.HoldingId);
            return new XElement("REC", new XElement("ORDER_NO", o.No), new XElement("ORDER_TIME", o.Time), new XElement("STATE", o.State),
                new XElement("BUY_SELL", o.BuySell), new XElement("SETTLE_BASIS", o.SettleBasis), new XElement("C_BASIS", 0),
                new XElement("BILL_TRADE_TYPE", 0), new XElement("TRADER_ID", o.UserId), new XElement("FIRM_ID", o.UserId),
                new XElement("CUSTOMER_ID", o.CustomerId), new XElement("MARKET_ID", o.MarketId), new XElement("COMMODITY_ID", o.CommodityId),
                new XElement("PRICE", o.Price), new XElement("QTY", o.Qty), new XElement("BALANCE", o.Balance), new XElement("L_PRICE", o.LPrice),
                new XElement("TRADE_TYPE", o.TradeType), new XElement("WD_TIME", o.WithDrawTime), new XElement("HOLDING_ID", o.HoldingId), new XElement("OTHER_ID", ListingFirm(o.ListingId)),
                new XElement("STOP_LOSS", holding == null ? 0 : holding.StopLoss), new XElement("STOP_PROFIT", holding == null ? 0 : holding.StopProfit),
                new XElement("FROZEN_MARGIN", FrozenMargin(o)), new XElement("FROZEN_FEE", FrozenFee(o)));
        }

        // No daily settlement here: a closed holding's hold price is its open price (TRANSFER_PRICE).
        private XElement TradeRec(Trade t)
        {
            return new XElement("REC", new XElement("TRADE_NO", t.No), new XElement("ORDER_NO", t.OrderNo), new XElement("TRADE_TIME", t.Time),
                new XElement("CUSTOMER_ID", t.CustomerId), new XElement("COMMODITY_ID", t.CommodityId), new XElement("MARKET_ID", t.MarketId),
                new XElement("BUY_SELL", t.BuySell), new XElement("SETTLE_BASIS", t.SettleBasis), new XElement("PRICE", t.Price),
                new XElement("QTY", t.Qty), new XElement("TRANSFER_PL", t.TransferPL), new XElement("TRANSFER_PRICE", t.TransferPrice),
                new XElement("COMM", t.Comm), new XElement("HOLDING_ID", t.HoldingId), new XElement("OTHER_ID", ListingFirm(t.ListingId)),
                new XElement("HOLD_PRICE", t.TransferPrice), new XElement("TRADE_TYPE", t.TradeType), new XElement("OPERATE_TYPE", t.OperateType));
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private class Order
        {
            public long No;
            public string UserId, CustomerId, CommodityId, MarketId, Time, WithDrawTime = string.Empty, ListingId;
            public short BuySell, SettleBasis, State, TradeType, OperateType;
            public double Price, LPrice;
            public long Qty, Balance, HoldingId;
        }

        private class Trade
        {
            public long No, OrderNo, Qty, HoldingId;
            public string UserId, CustomerId, CommodityId, MarketId, Time, ListingId;
            public short BuySell, SettleBasis, TradeType, OperateType;
            public double Price, Comm, TransferPL, TransferPrice;
        }

        private class Lot
        {
            public string UserId, CustomerId, CommodityId, MarketId, Date, ListingId;
            public short BuySell;
            // Stop prices set on the holding (0: none)
            public double Price, StopLoss, StopProfit;
            public long Qty, No;
        }

        private class CondOrder
        {
            public long No, Qty;
            public string UserId, CustomerId, CommodityId, ConCommodityId, Expire, Time;
            public short BuySell, SettleBasis, ConType, ConOperator, State;
            public double Price, ConPrice;
        }

        /// <summary>
        /// Fields of a REQ element; a missing field reads as ""
        /// </summary>
        private class Req
        {
            private readonly XElement m_xReq;

            public Req(XElement req)
            {
                m_xReq = req;
            }

            public string this[string name]
            {
                get { return (string)m_xReq.Element(name) ?? string.Empty; }
            }

            public long Long(string name)
            {
                long value;
                return long.TryParse(this[name], out value) ? value : 0;
            }

            public double Double(string name)
            {
                double value;
                return double.TryParse(this[name], out value) ? value : 0;
            }
        }

        /// <summary>
        /// Reply being built: return code, message, further RESULT fields and records
        /// </summary>
        private class Rep
        {
            public long RetCode;
            public string Message = string.Empty;
            public readonly List<XElement> Result = new List<XElement>();
            public readonly List<XElement> List = new List<XElement>();
            public readonly List<XElement> Broadcasts = new List<XElement>();

            public void Fail(long retCode, string message)
            {
                RetCode = retCode;
                Message = message;
            }

            public void Add(string name, object value)
            {
                Result.Add(new XElement(name, value));
            }
        }

        #endregion
    }
}
