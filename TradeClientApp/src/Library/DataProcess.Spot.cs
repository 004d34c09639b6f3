/*
 * Turns trade-interface responses into DataSets for the spot-listing window's grids, and refreshes
 * shared caches in Global and GlobalInfo. Each query method first builds an empty table with
 * NewTable and then calls one TradeLibrary query. SetReturnValue then records the code, message
 * and error state in the caller's ResponseReturnValue, and the table is returned even on failure,
 * so grids always get the expected columns. Rows are filled by position: codes become text through
 * Global.GetEnumtoResourcesString, and commodity ids become names from Global.CommodityData. Among
 * the cache loaders, GetCardInfo must run before SetMemberListingList, and InitTabCard clears card
 * quotes before GetCardHQ refills them. IsAgency chooses the agency dictionaries in
 * GetCommodityInfo and GetCardHQ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ToolsLibrary;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 现货挂牌交易主窗口（TMainForm）的数据处理：每个窗口一个实例，经它的交易接口（TradeLibrary）
    /// 查询，结果整理成窗口表格读取的 DataSet
    /// </summary>
    public partial class DataProcess
    {
        /// <summary>
        /// 电话交易（代理）
        /// </summary>
        public bool IsAgency;

        /// <summary>
        /// 应答填入返回值：RetCode 不为 0 时 IsError，没有数据时 IsNull
        /// </summary>
        private static void SetReturnValue(ResponseReturnValue retVal, ResponseVO res, string name)
        {
            // A null response counts as an error with code -1, and IsNull is left as it was, so
            // callers should test IsError before IsNull.
            if (res == null)
            {
                retVal.SetResponseReturnValue(-1, "无应答", name);
                retVal.IsError = true;
                return;
            }
            // Code and message are copied for every real response and IsNull is reset here; the
            // query methods set IsNull again from their row count once the table is filled.
            retVal.SetResponseReturnValue(res.RetCode, res.RetMessage, name);
            retVal.IsError = res.RetCode != ErrorCode.SUCCESS;
            retVal.IsNull = false;
            // Only failures are logged, tagged with the query name passed in (for example 委托)
            // together with the server message and code.
            if (retVal.IsError)
            {
                Logger.wirte(MsgType.Error, string.Format("{0}查询失败：{1}[{2}]", name, res.RetMessage, res.RetCode));
            }
        }

        /// <summary>
        /// Builds an empty named table whose columns follow the two parallel arrays; types needs at
        /// least as many entries as columns, and every later Rows.Add must pass values in this same
        /// order and count.
        /// </summary>
        private static DataTable NewTable(string name, string[] columns, Type[] types)
        {
            DataTable table = new DataTable(name);
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], types[i]);
            }
            return table;
        }

        /// <summary>
        /// Gives the name when Global.CommodityData knows the id and otherwise the id itself, so
        /// rows still display before the commodity list loads or for unknown ids. The id is looked
        /// up exactly as given.
        /// </summary>
        private static string CommodityName(string commodityId)
        {
            if (Global.CommodityData != null && Global.CommodityData.ContainsKey(commodityId))
            {
                return Global.CommodityData[commodityId].CommodityName;
            }
            return commodityId;
        }

        /// <summary>
        /// 止损、止盈价的显示：两位小数，0 为未设("--")
        /// </summary>
        private static string PriceShow(double price)
        {
            // Example: 12.5 shows as 12.50, while 0 and any negative price show as --; the numeric
            // column beside it keeps the raw value.
            return price > 0 ? price.ToString("f2") : "--";
        }

        /// <summary>
        /// 委托状态归类：已委托为委托，部分或全部成交为成交，撤单为撤单
        /// </summary>
        private static int OrderInfoStateOf(short state)
        {
            // Codes 2 and 3 become HasBeenTransacted and 4 and 5 become HasCancellation; every
            // other code, unknown ones included, falls to HasCommissioned.
            switch (state)
            {
                case 2:
                case 3:
                    return (int)OrderInfoState.HasBeenTransacted;
                case 4:
                case 5:
                    return (int)OrderInfoState.HasCancellation;
                default:
                    return (int)OrderInfoState.HasCommissioned;
            }
        }

        /// <summary>
        /// 商品信息，键为商品代码；marketID 不空时只取该市场的商品。查询失败时为 null
        /// </summary>
        public Dictionary<string, CommodityInfo> QueryAllCommodityInfo(string marketID)
        {
            // Any exception, such as a null CommodityInfoList, is logged and gives null, the same
            // result as a failed response.
            try
            {
                CommodityQueryRequestVO req = new CommodityQueryRequestVO();
                req.UserID = Global.UserID;
                req.MarketID = marketID;
                CommodityQueryResponseVO res = TradeLibrary.CommodityQuery(req);
                // Failure returns null, but a successful query with no matching commodity returns
                // an empty dictionary, so callers can tell the two apart.
                if (res == null || res.RetCode != ErrorCode.SUCCESS)
                {
                    Logger.wirte(MsgType.Error, "商品查询失败：" + (res == null ? string.Empty : res.RetMessage));
                    return null;
                }
                Dictionary<string, CommodityInfo> commodities = new Dictionary<string, CommodityInfo>();
                foreach (CommodityInfo info in res.CommodityInfoList)
                {
                    // A null or empty marketID keeps every commodity; otherwise MarketID must
                    // match exactly.
                    if (string.IsNullOrEmpty(marketID) || info.MarketID == marketID)
                    {
                        // Keys are trimmed so padded ids map to clean keys; when two entries trim
                        // to the same id, the later one replaces the earlier.
                        commodities[info.CommodityID.Trim()] = info;
                    }
                }
                return commodities;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                return null;
            }
        }

        /// <summary>
        /// 当日委托（各状态，指价摘牌单只列已委托的）：表 "Order"
        /// </summary>
        public DataSet QueryOrderInfo(OrderQueryRequestVO req, SystemStatus status, ref ResponseReturnValue retVal)
        {
            // The table is created and added before the query so that every return path, failing
            // or not, hands back a DataSet holding an Order table with all its columns.
            DataSet ds = new DataSet();
            DataTable table = NewTable("Order",
                new string[] { "OrderNo", "Seller", "CommodityID", "CommodityName", "SellBuy", "TradeQuantity", "OrderPrice",
                    "StopLoss", "StopLossShow", "StopProfit", "StopProfitShow", "FrozenMargin", "FrozenFee", "OrderInfoState",
                    "OrderType", "SettleBasis", "HoldingNo", "Time", "OrderTime", "AgentID",
                    "OrderInfoStateVal", "OrderTypeVal", "BuySellVal", "SettleBasisVal" },
                new Type[] { typeof(long), typeof(string), typeof(string), typeof(string), typeof(string), typeof(long), typeof(double),
                    typeof(double), typeof(string), typeof(double), typeof(string), typeof(double), typeof(double), typeof(string),
                    typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string),
                    typeof(int), typeof(int), typeof(int), typeof(int) });
            ds.Tables.Add(table);
            try
            {
                // The request goes to the server unchanged, so which orders come back depends only
                // on how the caller filled req.
                OrderQueryResponseVO res = TradeLibrary.AllOrderQuery(req);
                SetReturnValue(retVal, res, "委托");
                // On error the empty table is returned and this call does not set
                // retVal.TableSource.
                if (retVal.IsError)
                {
                    return ds;
                }
                foreach (OrderInfo info in res.OrderInfoList)
                {
                    // The state is computed once and used for both the ORDERINFOSTATE text and
                    // OrderInfoStateVal, so the two columns always agree.
                    int state = OrderInfoStateOf(info.State);
                    // Values follow the column order given to NewTable: OtherID fills Seller, the
                    // same Time fills both Time and OrderTime, and a HoldingID of 0 or less
                    // becomes an empty string. The *Val columns keep the raw codes next to their
                    // resource texts.
                    table.Rows.Add(info.OrderNO, info.OtherID, info.CommodityID, CommodityName(info.CommodityID),
                        Global.GetEnumtoResourcesString("BUYSELL", info.BuySell), info.OrderQuantity, info.OrderPrice,
                        info.StopLoss, PriceShow(info.StopLoss), info.StopProfit, PriceShow(info.StopProfit), info.FrozenMargin, info.FrozenFee,
                        Global.GetEnumtoResourcesString("ORDERINFOSTATE", state),
                        Global.GetEnumtoResourcesString("TRADETYPE", info.TradeType), Global.GetEnumtoResourcesString("SETTLEBASIS", info.SettleBasis),
                        info.HoldingID > 0 ? info.HoldingID.ToString() : string.Empty, info.Time, info.Time, info.TraderID,
                        state, info.TradeType, info.BuySell, info.SettleBasis);
                }
                // IsNull is true when the server returned no orders; TableSource is set only after
                // every row has been added.
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                // An exception inside the loop leaves the rows added so far in the returned table,
                // while retVal reports an error and this call sets no TableSource.
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 成交：表 "Trade"
        /// </summary>
        public DataSet QueryTradeInfo(TradeQueryRequestVO req, ref ResponseReturnValue retVal)
        {
            // As in QueryOrderInfo, the Trade table is present on every return path, including
            // errors.
            DataSet ds = new DataSet();
            DataTable table = NewTable("Trade",
                new string[] { "StradeNo", "CommodityID", "CommodityName", "BuySell", "Quantity", "OpenpRice", "HoldPrice", "ClosePrice",
                    "TransferPL", "Comm", "OrderNo", "HoldingNo", "SettleBasis", "OtherID", "TradeType", "TradeOperateType",
                    "OrderTime", "TradeTime", "BuySellVal", "SettleBasisVal", "TradeTypeVal" },
                new Type[] { typeof(long), typeof(string), typeof(string), typeof(string), typeof(long), typeof(double), typeof(double), typeof(double),
                    typeof(double), typeof(double), typeof(long), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string),
                    typeof(string), typeof(string), typeof(int), typeof(int), typeof(int) });
            ds.Tables.Add(table);
            try
            {
                TradeQueryResponseVO res = TradeLibrary.TradeQuery(req);
                SetReturnValue(retVal, res, "成交");
                if (retVal.IsError)
                {
                    return ds;
                }
                // TransferPrice goes to OpenpRice, HoldPrice to HoldPrice and TradePrice to
                // ClosePrice; TradeTime fills both OrderTime and TradeTime, and a HoldingID of 0
                // or less shows as empty.
                foreach (TradeInfo info in res.TradeInfoList)
                {
                    // A closing trade carries the open and hold price of the holding it closed and its profit.
                    table.Rows.Add(info.TradeNO, info.CommodityID, CommodityName(info.CommodityID),
                        Global.GetEnumtoResourcesString("BUYSELL", info.BuySell), info.TradeQuantity,
                        info.TransferPrice, info.HoldPrice, info.TradePrice, info.TransferPL, info.Comm, info.OrderNO,
                        info.HoldingID > 0 ? info.HoldingID.ToString() : string.Empty, Global.GetEnumtoResourcesString("SETTLEBASIS", info.SettleBasis),
                        info.OtherID, Global.GetEnumtoResourcesString("TRADEDEALTYPE", info.TradeType),
                        Global.GetEnumtoResourcesString("TRADEOPERATETYPE", info.OperateType),
                        info.TradeTime, info.TradeTime, info.BuySell, info.SettleBasis, info.TradeType);
                }
                // IsNull reflects only the row count of this query.
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 持牌汇总：表 "Holding"，每个商品一行；commodityId 不空时只取该商品
        /// </summary>
        public DataSet QueryHoldingInfo(HoldingQueryRequestVO req, SystemStatus status, ref ResponseReturnValue retVal, string commodityId)
        {
            DataSet ds = new DataSet();
            DataTable table = NewTable("Holding",
                new string[] { "CommodityID", "CommodityName", "BuyHolding", "BuyAverage", "SellHolding", "SellAverage", "GOQuantity", "Bail", "FloatingLP" },
                new Type[] { typeof(string), typeof(string), typeof(long), typeof(double), typeof(long), typeof(double), typeof(long), typeof(double), typeof(double) });
            ds.Tables.Add(table);
            try
            {
                HoldingQueryResponseVO res = TradeLibrary.HoldingQuery(req);
                SetReturnValue(retVal, res, "持牌汇总");
                if (retVal.IsError)
                {
                    return ds;
                }
                // The filter runs on the client after the whole list is fetched, so IsNull is true
                // both when nothing is held and when commodityId matches no row.
                foreach (HoldingInfo info in res.HoldingInfoList)
                {
                    // A null or empty commodityId keeps all rows; otherwise CommodityID must be
                    // equal exactly, with no trimming.
                    if (string.IsNullOrEmpty(commodityId) || info.CommodityID == commodityId)
                    {
                        table.Rows.Add(info.CommodityID, CommodityName(info.CommodityID), info.BuyHolding, info.BuyAverage,
                            info.SellHolding, info.SellAverage, info.GOQuantity, info.Bail, info.FloatingLP);
                    }
                }
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 持牌明细：表 "HoldingDetail"，每笔持牌一行。现价、浮动盈亏由行情刷新时算出
        /// </summary>
        public DataSet QueryHoldingDetailInfo_2_6_6(HoldingDetailRequestVO req, SystemStatus status, ref ResponseReturnValue retVal)
        {
            // The HoldingDetail table is likewise present on every return path.
            DataSet ds = new DataSet();
            DataTable table = NewTable("HoldingDetail",
                new string[] { "HoldingID", "CardID", "Seller", "CommodityID", "CommodityName", "BuySell", "BuySellText", "OpenQuantity",
                    "HoldingQuantity", "OpenPrice", "HoldPrice", "ClosePrice", "StopLoss", "StopLossShow", "StopProfit", "StopProfitShow",
                    "FloatingPrice", "Agio", "CCBail", "CommPrice", "OrderTime", "Bail", "OtherID", "LastApplyDate", "AgentID",
                    "TraderID", "UnitQty" },
                new Type[] { typeof(long), typeof(string), typeof(string), typeof(string), typeof(string), typeof(short), typeof(string), typeof(long),
                    typeof(long), typeof(double), typeof(double), typeof(string), typeof(double), typeof(string), typeof(double), typeof(string),
                    typeof(string), typeof(double), typeof(double), typeof(double), typeof(string), typeof(double), typeof(string), typeof(string), typeof(string),
                    typeof(string), typeof(double) });
            ds.Tables.Add(table);
            try
            {
                // This is the same HoldPtByPrice query that GetLoadholdhedging runs for the
                // logged-in user.
                HoldingDetailResponseVO res = TradeLibrary.HoldPtByPrice(req);
                SetReturnValue(retVal, res, "持牌明细");
                if (retVal.IsError)
                {
                    return ds;
                }
                foreach (HoldingDetailInfo info in res.HoldingDetailInfoList)
                {
                    // UnitQty takes CtrtSize from Global.CommodityData, or 1 when that dictionary
                    // is missing or lacks the commodity, so the column is never left empty.
                    double unitQty = Global.CommodityData != null && Global.CommodityData.ContainsKey(info.CommodityID)
                        ? Global.CommodityData[info.CommodityID].CtrtSize : 1;
                    // OpenQuantity is AmountOnOrder and HoldingQuantity subtracts GOQuantity, so
                    // 10 on order with GOQuantity 3 shows 7. Price fills both OpenPrice and
                    // HoldPrice, and ClosePrice and FloatingPrice start as -- until quotes arrive.
                    // ListingID goes to CardID, Bail fills both CCBail and Bail, OtherID fills
                    // both Seller and OtherID, and AgentID and TraderID are empty.
                    table.Rows.Add(info.HoldingID, info.ListingID, info.OtherID, info.CommodityID, CommodityName(info.CommodityID), info.BuySell,
                        Global.GetEnumtoResourcesString("BUYSELL", info.BuySell), info.AmountOnOrder,
                        info.AmountOnOrder - info.GOQuantity, info.Price, info.Price, "--",
                        info.StopLoss, PriceShow(info.StopLoss), info.StopProfit, PriceShow(info.StopProfit),
                        "--", info.Agio, info.Bail, info.Comm, info.holddate, info.Bail, info.OtherID, info.DeadLine, string.Empty,
                        string.Empty, unitQty);
                }
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 产品详细信息：表 "CommodityInfo"，每项一行（项目、内容）
        /// </summary>
        public DataSet GetCommodityInfo(string commodityId)
        {
            // With IsAgency set, AgencyCommodityData is read instead of Global.CommodityData.
            DataSet ds = new DataSet();
            DataTable table = NewTable("CommodityInfo", new string[] { "Item", "Value" }, new Type[] { typeof(string), typeof(string) });
            ds.Tables.Add(table);
            Dictionary<string, CommodityInfo> commodities = IsAgency ? Global.AgencyCommodityData : Global.CommodityData;
            // A null id, a missing dictionary or an unknown id gives a DataSet with an empty table
            // rather than null, so the grid simply shows no rows.
            if (commodityId == null || commodities == null || !commodities.ContainsKey(commodityId))
            {
                return ds;
            }
            CommodityInfo info = commodities[commodityId];
            // Rows are label and value pairs in a fixed order; numbers are formatted by ToString
            // with the current culture.
            table.Rows.Add("商品代码", info.CommodityID);
            table.Rows.Add("商品名称", info.CommodityName);
            table.Rows.Add("市场", info.MarketID);
            table.Rows.Add("最小变动价位", info.Spread.ToString());
            table.Rows.Add("涨幅上限", info.SpreadUp.ToString());
            table.Rows.Add("跌幅下限", info.SpreadDown.ToString());
            table.Rows.Add("交易单位", info.CtrtSize.ToString());
            table.Rows.Add("最小交易量", info.MinQty.ToString());
            table.Rows.Add("买保证金", info.BMargin.ToString());
            table.Rows.Add("卖保证金", info.SMargin.ToString());
            table.Rows.Add("手续费", info.BOpenComm.ToString());
            table.Rows.Add("交收手续费", info.DeliveryBComm.ToString());
            table.Rows.Add("交收日期", info.DeliveryDate);
            table.Rows.Add("最长持有天数", info.MaxHoldDays);
            return ds;
        }

        /// <summary>
        /// 特别会员（挂牌方）列表；查询失败时为 null
        /// </summary>
        public List<EspecialMemberQuery> GetEspecialMemberList()
        {
            try
            {
                EspecialMemberQueryResponseVO res = TradeLibrary.EspecialMemberQuery(Global.UserID);
                // Null means the query failed or threw; an empty list means success with no
                // members.
                if (res == null || res.RetCode != ErrorCode.SUCCESS)
                {
                    Logger.wirte(MsgType.Error, "特别会员查询失败：" + (res == null ? string.Empty : res.RetMessage));
                    return null;
                }
                return res.EspecialMemberQueryList;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                return null;
            }
        }

        /// <summary>
        /// 全部特别会员，键为会员代码；查询失败时为 null
        /// </summary>
        public Hashtable GetAllEspecialMemberList()
        {
            // A null from GetEspecialMemberList is passed on, so failure and an empty member set
            // stay distinguishable.
            List<EspecialMemberQuery> list = GetEspecialMemberList();
            if (list == null)
            {
                return null;
            }
            Hashtable members = new Hashtable();
            foreach (EspecialMemberQuery member in list)
            {
                // Indexer assignment means a repeated EspecialMemberID keeps the last member seen.
                members[member.EspecialMemberID] = member;
            }
            return members;
        }

        /// <summary>
        /// 客户下单情况（商户）：表 "CODetatable"，每个商品一行，客户在本会员牌面上的买入、卖出持牌。
        /// 浮动盈亏为文字，行情刷新时按牌面价重算，没有牌面价时为 "--"
        /// </summary>
        public DataSet GetCustomerOrder(CustomerOrderQueryRequestVO req, ref ResponseReturnValue retVal)
        {
            DataSet ds = new DataSet();
            DataTable table = NewTable("CODetatable",
                new string[] { "Commodity", "CommodityID", "BuyAveragePrice", "BuyHoldingAmount", "BuyQuantity", "BuyFloat",
                    "SellAveragePrice", "SellHoldingAmount", "SellQuantity", "SellFloat", "JingTouCun", "Float" },
                new Type[] { typeof(string), typeof(string), typeof(double), typeof(double), typeof(long), typeof(string),
                    typeof(double), typeof(double), typeof(long), typeof(string), typeof(long), typeof(string) });
            ds.Tables.Add(table);
            try
            {
                CustomerOrderQueryResponseVO res = TradeLibrary.CustomerOrderQuery(req);
                SetReturnValue(retVal, res, "客户下单情况");
                if (retVal.IsError)
                {
                    return ds;
                }
                foreach (CustomerOrderQuery info in res.CustomerOrderQueryList)
                {
                    table.Rows.Add(CommodityName(info.CommodityID), info.CommodityID, info.BuyAveragePrice, info.BuyHoldingAmount, info.BuyQuantity,
                        info.BuyFloat.ToString("n2"), info.SellAveragePrice, info.SellHoldingAmount, info.SellQuantity, info.SellFloat.ToString("n2"),
                        info.JingTouCun, info.Float.ToString("n2"));
                }
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 会员资金（商户）：表 "FirmHoldSum"，每个市场、商品一行，客户在本会员牌面上的持牌量与持牌金额；
        /// 客户浮动盈亏随客户下单情况算出，此前为 "--"
        /// </summary>
        public DataSet GetFirmHoldSumQuery(string userId, ref ResponseReturnValue retVal)
        {
            DataSet ds = new DataSet();
            DataTable table = NewTable("FirmHoldSum",
                new string[] { "MarketID", "CommodityID", "CommodityName", "CurSum", "CurTotalSum", "CustomerFloat" },
                new Type[] { typeof(string), typeof(string), typeof(string), typeof(double), typeof(double), typeof(string) });
            ds.Tables.Add(table);
            try
            {
                FirmHoldSumResponseVO res = TradeLibrary.FirmHoldSumQuery(userId);
                SetReturnValue(retVal, res, "会员资金");
                if (retVal.IsError)
                {
                    return ds;
                }
                foreach (FirmHoldSumQuery info in res.FirmHoldSumQueryList)
                {
                    table.Rows.Add(info.Market_ID, info.Commodity_ID, CommodityName(info.Commodity_ID), info.CurSum, info.CurTotalSum, "--");
                }
                retVal.IsNull = table.Rows.Count == 0;
                retVal.TableSource = ds;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                retVal.IsError = true;
            }
            return ds;
        }

        /// <summary>
        /// 设置持牌的止损止盈
        /// </summary>
        public ResponseVO SetLossProfit(SetLossProfitRequestVO req)
        {
            // Passes the request straight through with no exception handling; the caller must read
            // RetCode itself.
            return TradeLibrary.SetLossProfit(req);
        }

        /// <summary>
        /// 可交收持牌（GlobalInfo.g_cHoldhedgingquerylist，键为商品代码加特别会员代码）：持有的买入持牌数，
        /// 记在仓库为其存放该商品的每个特别会员下
        /// </summary>
        public void GetLoadholdhedging()
        {
            try
            {
                HoldingDetailResponseVO res = TradeLibrary.HoldPtByPrice(new HoldingDetailRequestVO() { UserID = Global.UserID });
                // The list is cleared before the response is checked, so a failed query leaves it
                // empty rather than holding old entries.
                GlobalInfo.g_cHoldhedgingquerylist.ClearLock();
                if (res == null || res.RetCode != ErrorCode.SUCCESS)
                {
                    return;
                }
                // Each warehouse lists settlement commodities together with a firm id; one entry
                // is made per commodity and firm pair.
                foreach (WarehouseInfo warehouse in GlobalInfo.g_cWarehouseInfoList.CopyLock())
                {
                    foreach (CommodityID commodity in warehouse.m_SettlementCommodityList)
                    {
                        // The total covers every holding of the commodity, not one warehouse, so a
                        // commodity listed under two firms gets the same total under both.
                        long qty = 0;
                        foreach (HoldingDetailInfo info in res.HoldingDetailInfoList)
                        {
                            // Only buy holdings count and GOQuantity is taken off: buys of 10
                            // (GOQuantity 4) and 5 (GOQuantity 0) give 11, and sells add nothing.
                            if (info.CommodityID == commodity.m_id && info.BuySell == (short)BuySell.Buy)
                            {
                                qty += info.AmountOnOrder - info.GOQuantity;
                            }
                        }
                        // A missing member table or an unknown firm leaves member null, and the
                        // firm id is then used as the name.
                        EspecialMemberQuery member = Global.AllEspecialMemberList == null ? null : (EspecialMemberQuery)Global.AllEspecialMemberList[commodity.m_firmId];
                        // Commodities with a zero total are not listed.
                        if (qty > 0)
                        {
                            // The key is the commodity id followed by the firm id with no
                            // separator, and Quantity is stored as text.
                            GlobalInfo.g_cHoldhedgingquerylist.AddLock(commodity.m_id + commodity.m_firmId, new Holdhedging() { CommodityID = commodity.m_id, FinalID = commodity.m_firmId,
                                FinalName = member == null ? commodity.m_firmId : member.EspecialMemberName, Quantity = qty.ToString() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the entries added so far.
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 挂牌牌面存入 GlobalInfo.g_cCardInfoList（键为挂牌号）；查询失败时为 false
        /// </summary>
        public bool GetCardInfo()
        {
            try
            {
                CardQueryResponseVO res = TradeLibrary.CardQuery(Global.UserID);
                if (res == null || res.RetCode != ErrorCode.SUCCESS)
                {
                    Logger.wirte(MsgType.Error, "挂牌牌面查询失败：" + (res == null ? string.Empty : res.RetMessage));
                    return false;
                }
                // Unlike GetLoadholdhedging, the list is cleared only after a successful reply, so
                // a failed query keeps the previous cards.
                GlobalInfo.g_cCardInfoList.ClearLock();
                foreach (CardQuery query in res.CardQueryList)
                {
                    CardInfo card = new CardInfo();
                    card.LISTING_ID = query.ListingID;
                    card.COMMODITY_ID = query.CommodityID;
                    card.FIRM_ID = query.FirmID;
                    // BuySell is stored as its numeric code in text form, not as display text.
                    card.BuyOrSell = query.BuySell.ToString();
                    GlobalInfo.g_cCardInfoList.AddLock(card.LISTING_ID, card);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                return false;
            }
        }

        /// <summary>
        /// 本会员（firmId）自己的挂牌号，存入 GlobalInfo.g_MemberListingList
        /// </summary>
        public void SetMemberListingList(string firmId)
        {
            // Reads g_cCardInfoList, so GetCardInfo must have filled it first; before that the
            // result is empty.
            List<string> listingIds = new List<string>();
            foreach (CardInfo card in GlobalInfo.g_cCardInfoList.CopyLock())
            {
                if (card.FIRM_ID == firmId)
                {
                    listingIds.Add(card.LISTING_ID);
                }
            }
            // The new ids are collected outside the lock and swapped in under it, so code locking
            // the same list never sees it half filled.
            lock (GlobalInfo.g_MemberListingList)
            {
                GlobalInfo.g_MemberListingList.Clear();
                GlobalInfo.g_MemberListingList.AddRange(listingIds);
            }
        }

        /// <summary>
        /// 清理行情订阅：code 为 0 时清空牌面行情，下次取行情时重新取得
        /// </summary>
        public void SetHQCode(int code)
        {
            // Any code other than 0 does nothing.
            if (code == 0)
            {
                GlobalInfo.g_cCardHQInfoList.ClearLock();
            }
        }

        /// <summary>
        /// 登录时按新的牌面重新取行情
        /// </summary>
        public void InitTabCard()
        {
            // Clearing first drops quotes for listings that no longer exist, because GetCardHQ
            // only adds card quotes and never removes them.
            SetHQCode(0);
            GetCardHQ();
        }

        /// <summary>
        /// 取行情：商品行情存入 Global.HQCommData（代理时 AgencyHQCommData），牌面行情存入 GlobalInfo.g_cCardHQInfoList
        /// </summary>
        public void GetCardHQ()
        {
            try
            {
                // A failed card-quote query is skipped without logging, and commodity quotes are
                // still fetched.
                CardHQQueryResponseVO cardRes = TradeLibrary.CardHQQuery(Global.UserID);
                if (cardRes != null && cardRes.RetCode == ErrorCode.SUCCESS)
                {
                    foreach (CardHQQuery query in cardRes.CardHQQueryList)
                    {
                        CardHQInfo quote = new CardHQInfo();
                        quote.Listing_ID = query.ListingID;
                        // The casts from double to decimal throw OverflowException on NaN or
                        // out-of-range prices; the catch below logs it, and the quotes after it
                        // are then not read.
                        quote.BuyPrice = (decimal)query.BuyPrice;
                        quote.SellPrice = (decimal)query.SellPrice;
                        GlobalInfo.g_cCardHQInfoList.AddLock(quote.Listing_ID, quote);
                    }
                }
                CommDataQueryRequestVO req = new CommDataQueryRequestVO();
                req.UserID = Global.UserID;
                CommDataQueryResponseVO res = TradeLibrary.CommDataQuery(req);
                if (res == null || res.RetCode != ErrorCode.SUCCESS)
                {
                    Logger.wirte(MsgType.Warning, "行情查询失败：" + (res == null ? string.Empty : res.RetMessage));
                    return;
                }
                // A fresh dictionary is built and swapped in whole, so on failure the previous
                // quotes stay in place. Keys are trimmed, and a repeated id keeps the last entry.
                Dictionary<string, CommData> quotes = new Dictionary<string, CommData>();
                foreach (CommData data in res.CommDataList)
                {
                    quotes[data.CommodityID.Trim()] = data;
                }
                lock (Global.HQCommDataLock)
                {
                    // IsAgency decides which of the two shared quote dictionaries this window
                    // replaces; both are replaced under HQCommDataLock.
                    if (IsAgency)
                    {
                        Global.AgencyHQCommData = quotes;
                    }
                    else
                    {
                        Global.HQCommData = quotes;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
    }
}
