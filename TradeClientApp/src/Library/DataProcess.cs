/*
 * Wraps the trading service calls the client needs and turns their responses into DataSets or
 * plain results for display. One shared instance, got from Instance() and dropped by Dispose(),
 * holds in-memory buffers of orders, trades and conditional orders, plus session counters that
 * Order() raises. Paged queries rebuild a buffer when a positive page number is requested and
 * merge into it by order or trade number on page 0. The R variants redraw from those buffers
 * without a server call. Commodity and trading-code lists are also written to local XML files, and
 * the entries the user had ticked stay ticked.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using TradeInterface.Zenvovel.DataVO;
using TradeVersionInfo;
using ToolsLibrary.util;
using ToolsLibrary.IO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 数据处理
    /// </summary>
    public partial class DataProcess
    {
        /// <summary>
        /// The single shared instance. It is null until the first Instance() call and null again
        /// after Dispose(). Every buffer, lookup table and counter below belongs to it, so code
        /// that keeps a DataProcess reference across a Dispose() call keeps working on state that
        /// no longer matches what Instance() returns.
        /// </summary>
        private static volatile DataProcess instance;
        //商品交易模式
        public Hashtable ht_TradeMode;
        /// <summary>
        /// Both lookup tables are created anew by each GetCommodity call. They map a trimmed
        /// commodity code to its trade mode (ht_TradeMode) or variety id (ht_Variety), each stored
        /// as ToString() text. They stay null until GetCommodity has run, and they hold only
        /// commodities whose trade mode text is non-empty, so a lookup for any other code returns
        /// null.
        /// </summary>
        public Hashtable ht_Variety;
        //委托查询缓存记录
        private List<OrderInfo> unOrderListBuffer = new List<OrderInfo>();
        //委托查询缓存记录(全部)
        private List<OrderInfo> allOrderListBuffer = new List<OrderInfo>();
        //成交查询缓存记录
        private List<TradeInfo> tradeListBufferF2 = new List<TradeInfo>();
        //成交查询缓存记录
        private List<TradeInfo> tradeListBufferF4 = new List<TradeInfo>();
        //未成交委托总数
        private int orderAllNum = 0;
        //未成交委托手数
        private int orderQty = 0;
        //未成交剩余手数
        private int orderUnTradeNum = 0;
        //当日委托总数
        private int allOrderAllNum = 0;
        //当日委托手数
        private int allOrderQty = 0;
        //当日剩余手数
        private int allOrderUnTradeNum = 0;

        //条件下单查询缓存记录
        private List<ConditionQueryOrderInfo> ConditionQueryInfoListBuff = new List<ConditionQueryOrderInfo>();

        //条件下单浏览缓存记录
        private List<ConditionQueryOrderInfo> ConditionCurPageInfoListBuff = new List<ConditionQueryOrderInfo>();

        //商品代码 → 十档行情及各档挂单（HQMore 显示）
        internal Dictionary<string, TradeClientApp.DataVO.CommodityHQVO> commodityHQVODic = new Dictionary<string, TradeClientApp.DataVO.CommodityHQVO>();

        /// <summary>
        /// Optional override for the trade connection. In this file only Order() goes through the
        /// TradeLibrary property. Every other call uses Global.TradeLibrary directly, so assigning
        /// an override changes how orders are placed but not how queries, withdrawals or password
        /// changes are sent.
        /// </summary>
        private TradeInterface.Zenvovel.Interface.ITradeLibrary tradeLibrary;

        /// <summary>
        /// 交易通讯组件，未设置时为 Global.TradeLibrary
        /// </summary>
        public TradeInterface.Zenvovel.Interface.ITradeLibrary TradeLibrary
        {
            // The fallback is evaluated on each read while the field is null, so a later change to
            // Global.TradeLibrary is picked up without reassigning anything. Assigning null
            // restores that fallback.
            get { return tradeLibrary ?? Global.TradeLibrary; }
            set { tradeLibrary = value; }
        }

        /// <summary>
        /// 登录身份（客户或会员）
        /// </summary>
        public ToolsLibrary.Identity sIdentity;


        /// <summary>
        /// 返回Instance()实例
        /// </summary>
        /// <returns>Instance()对象</returns>
        public static DataProcess Instance()
        {
            // Double-checked locking. The volatile field keeps a second thread from seeing a
            // half-built instance.
            if (instance == null)
            {
                lock (typeof(DataProcess))
                {
                    // Checked again under the lock, because another thread may have created the
                    // instance while this one was waiting. Without the second check two threads
                    // could each build an instance, and one thread's buffers would be lost.
                    if (instance == null)
                    {
                        instance = new DataProcess();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public static void Dispose()
        {
            // Dropping the instance discards all buffers and session counters; the next Instance()
            // call starts empty.
            instance = null;
        }

       
        /// <summary>
        ///修改用户密码
        /// </summary>
        /// <returns>密码修改信息</returns>
        public String ChangePassword(String textOldPwd, String textNewPwd, String textAfmPwd)
        {
            // The branches below are exclusive, so the returned string always holds exactly one
            // message: a wrong old password, a mismatched confirmation, success, or the server's
            // failure reason.
            String msg = String.Empty;

            // The old password is checked against the one cached at login, with no round trip. The
            // cache is updated only after the server accepts the change.
            if (!textOldPwd.Equals(Global.Password))
            {
                msg = msg + "密码修改信息：旧密码不正确！";
            }
            else if (!textNewPwd.Equals(textAfmPwd))
            {
                // The confirmation is compared before any server call. Both comparisons use
                // string.Equals, which is ordinal and case-sensitive, so "Abc" and "abc" count as
                // different. A null old or new password makes Equals throw instead of producing a
                // message.
                msg = msg + "密码修改信息：两次新密码输入不一致！";
            }
            else
            {
                ChgPwdRequestVO req = new ChgPwdRequestVO();
                req.UserID = Global.UserID;
                req.OldPassword = textOldPwd;
                // The confirmation value is sent as the new password. At this point it is equal to
                // textNewPwd, so either field would give the same request.
                req.NewPassword = textAfmPwd;
                // Only RetCode is checked. A value of 0 is success. Any other value is written to
                // the log and returned to the caller together with the server's RetMessage, and
                // Global.Password keeps the old value so a second attempt is checked against it.
                ResponseVO res = Global.TradeLibrary.ChangePwd(req);
                if (res.RetCode == 0)
                {
                    msg = msg + "密码修改信息：成功！";
                    Global.Password = textAfmPwd;
                }
                else
                {
                    WriteLog.WriteMsg("密码修改信息：失败！原因：" + res.RetMessage);
                    msg = msg + "密码修改信息：失败！原因：" + res.RetMessage;
                }
            }

            return msg;
        }

        /// <summary>
        /// 取得商品
        /// </summary>
        /// <returns>0 正确；3 商品查询失败</returns>
        public int GetCommodity()
        {
            // Both lookup tables are replaced before anything else. A call that throws at the file
            // check, or that fails at the server, therefore leaves them empty rather than still
            // holding the previous commodity list.
            ht_TradeMode = new Hashtable();
            ht_Variety = new Hashtable();

            // The schema path is the data path cut at its first '.' plus ".xsd". For example,
            // "Comm.xml" gives "Comm.xsd". A '.' in a directory name would cut the path there.
            string xsdPath = Global.CommCodeXml.Substring(0, Global.CommCodeXml.IndexOf(".")) + ".xsd";
            // Both the data file and its schema must exist. Otherwise an exception is thrown
            // before the server is queried, and nothing in the file or the lookup tables is
            // filled.
            if (!File.Exists(Global.CommCodeXml) || !File.Exists(xsdPath))
            {
                throw new Exception("没有发现商品架构文件！");
            }

            // The current rows are read before the query, because their Flag values are needed
            // after the file has been emptied and rewritten further down.
            XmlDataSet xmlDataSet = new XmlDataSet(Global.CommCodeXml);
            DataSet dataSet = xmlDataSet.GetDataSetByXml();

            //查询商品信息
            CommodityQueryRequestVO request = new CommodityQueryRequestVO();
            request.UserID = Global.UserID;
            // An empty CommodityID is sent and no MarketID is set. The whole list that comes back
            // is written to the file, unlike QueryCommodityInfo, which asks for one market and
            // commodity.
            request.CommodityID = "";
            CommodityQueryResponseVO res =
                Global.TradeLibrary.CommodityQuery(request);
            // The list is taken through an as-cast. A response whose list is null, or is not a
            // List<CommodityInfo>, leaves commodityInfoList null. On success that case falls to
            // the next branch and returns 3 without touching the file.
            List<CommodityInfo> commodityInfoList = res.CommodityInfoList as List<CommodityInfo>;
            if (res.RetCode == ErrorCode.SUCCESS && commodityInfoList != null &&
                commodityInfoList.Count > 0)
            {
                string idStr = string.Empty;
                // Commodity codes the user had ticked are remembered as "A-B-" before the file is
                // rewritten, then ticked again below.
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // Every Flag cell must hold a bool, because the explicit cast throws on a null
                    // cell. Each ticked code is appended with a trailing '-'. For example, ticks
                    // on "AU" and "AG" build "AU-AG-".
                    if ((bool)row["Flag"] == true)
                    {
                        idStr += row["commodityCode"] + "-";
                    }
                }

                // Every row is removed before the fresh list is written. Commodities the server no
                // longer returns therefore drop out of the file, and their ticks can only come
                // back if the code is in the new list.
                xmlDataSet.DeleteXmlAllRows();

                string[] nameArr = { "Flag", "ID", "CommodityCode", "MarKet" };
                string[] valueArr = new string[4];
                for (int i = 0; i < commodityInfoList.Count; i++)
                {
                    CommodityInfo commodity = commodityInfoList[i];
                    // Each row is first written unticked, with an ID equal to its position in the
                    // response starting at 0. The code is trimmed before it is stored, so later
                    // matching compares trimmed text. The ticks are put back in a second pass once
                    // all rows exist.
                    valueArr[0] = "false";
                    valueArr[1] = i.ToString();
                    valueArr[2] = commodity.CommodityID.Trim();
                    valueArr[3] = commodity.MarketID;
                    xmlDataSet.WriteBoolXml(nameArr, valueArr);
                    // Only commodities with a trade mode get entries in the lookup tables. A
                    // repeated CommodityID makes Hashtable.Add throw.
                    if (commodity.TradeMode.ToString().Trim().Length > 0)
                    {
                        // TradeMode and VarietyID are stored as their ToString() text. Readers of
                        // these tables must therefore compare strings, not numbers.
                        ht_TradeMode.Add(commodity.CommodityID.Trim(), commodity.TradeMode.ToString());
                        ht_Variety.Add(commodity.CommodityID.Trim(), commodity.VarietyID.ToString());
                    }
                }

                String[] nameArr2 = { "Flag" };
                String[] valueArr2 = { "true" };
                string[] idStrArr = idStr.Split(new char[] { '-' });
                // The trailing '-' leaves an empty last element after Split, so it is skipped. For
                // example, "A-B-" gives ["A","B",""].
                for (int j = 0; j < idStrArr.Length - 1; j++)
                {
                    // Each remembered code is ticked again by matching the commodityCode column. A
                    // remembered code that is not in the new list has no row to match. Example:
                    // old ticks A and B and a new list of A and C leave only A ticked, and C
                    // starts unticked.
                    xmlDataSet.UpdateXmlRow(nameArr2, valueArr2, "commodityCode", idStrArr[j]);
                }

                return ErrorCode.SUCCESS;
            }
            else if (res.RetCode == ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("商品查询时无商品："
                    + res.RetMessage);
                // In both failure branches the lookup tables made at the top stay empty. This
                // branch keeps the previous file rows, Flags included, while the branch below
                // clears the file.
                return 3;
            }
            else
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("商品查询错误："
                    + res.RetMessage);
                // A failed query empties the commodity file. An empty but successful result leaves
                // the file untouched.
                xmlDataSet.DeleteXmlAllRows();
                return 3;
            }
        }

        /// <summary>
        /// Returns a new table whose columns follow the order in items. Columns not named there
        /// come after, in their original order. A DataColumn can belong to only one table, so each
        /// one is removed from dt before it is added here. dt is left empty and must not be used by
        /// the caller afterwards.
        /// </summary>
        private DataTable HeadSort(DataTable dt, string[] items)
        {
            // This short-circuit does not fire for the callers in this class. Splitting even an
            // empty config string yields one item, so they always get a rebuilt table. Names that
            // match no column are skipped.
            if (items.Length == 0)
            {
                return dt;
            }

            // The new table keeps dt's name. The DataSet built by each caller therefore still
            // holds a table named, for example, "Order" or "Trade".
            DataTable dataTable = new DataTable(dt.TableName);

            foreach (string headName in items)
            {
                // Names are matched exactly and are case-sensitive. A name repeated in items finds
                // nothing the second time, because its column has already moved. Example: items
                // "Time;OrderNo" against columns OrderNo, Time, Qty gives Time, OrderNo, Qty.
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.ColumnName == headName)
                    {
                        // The column leaves dt before it joins the new table. The break right
                        // after it is needed, because going on with this foreach over dt.Columns
                        // after the collection has changed would throw.
                        dt.Columns.Remove(column.ColumnName);
                        dataTable.Columns.Add(column);
                        break;
                    }
                }
            }

            // Columns not named in items are moved here. Every moved column keeps its data type
            // and settings, so the AutoID column added by the paged views is still Hidden and
            // still typed int after sorting.
            if (dt.Columns.Count != 0)
            {
                // The count is captured first and index 0 is always taken, because each Remove
                // shifts the remaining columns down. Example: with 3 columns left, the loop runs 3
                // times, each time moving the current first column.
                for (int i = dt.Columns.Count, j = 0; j < i; j++)
                {
                    DataColumn column = dt.Columns[0];
                    dt.Columns.Remove(dt.Columns[0]);
                    dataTable.Columns.Add(column);
                }

            }

            return dataTable;
        }

        /// <summary>
        /// 取得会员信息列表
        /// </summary>
        public void GetFirmInfoList()
        {
            // The schema path is built as in GetCommodity, from the text before the first '.' of
            // the trading-code file path. The data file and its schema must both exist, or an
            // exception is thrown before the server is asked.
            string xsdPath = Global.TrancCodeXml.Substring(0, Global.TrancCodeXml.IndexOf(".")) + ".xsd";
            if (!File.Exists(Global.TrancCodeXml) || !File.Exists(xsdPath))
            {
                throw new Exception("没有发现交易员架构文件！");
            }

            //交易员下会员列表
            FirmInfoResponseVO resFirmInfo = Global.TradeLibrary.GetFirmInfo(Global.UserID);

            XmlDataSet xmlDataSet = new XmlDataSet(Global.TrancCodeXml);
            DataSet dataSet = xmlDataSet.GetDataSetByXml();

            // FirmID and the customer count are copied to Global straight from the response,
            // before any file work and without checking RetCode. They therefore take whatever the
            // response carries, even after a failed query.
            Global.FirmID = resFirmInfo.FirmID;

            // The trading-code file is refreshed the same way as the commodity file: remember the
            // ticked codes, rewrite, re-tick. Each code is FirmID followed by CD.
            Global.CustomerCount = resFirmInfo.CDS.Count;

            //添加交易编码
            if (resFirmInfo.CDS.Count > 0)
            {
                string idStr = string.Empty;
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // As in GetCommodity, each Flag cell must be a bool. Ticked codes are joined
                    // as "X-Y-", and the empty piece after the last '-' is skipped when the ticks
                    // are restored.
                    if ((bool)row["Flag"] == true)
                    {
                        idStr += row["TransactionsCode"] + "-";
                    }
                }
                xmlDataSet.DeleteXmlAllRows();

                string[] nameArr = { "Flag", "ID", "TransactionsCode" };
                string[] valueArr = new string[3];
                for (int i = 0; i < resFirmInfo.CDS.Count; i++)
                {
                    valueArr[0] = "false";
                    valueArr[1] = i.ToString();
                    Code code = resFirmInfo.CDS[i];
                    // Each stored code is the firm id followed by the customer code, with no
                    // separator. Example: FirmID "F01" and CD "007" give "F01007". That is also
                    // the text later matched in the TransactionsCode column when the ticks are
                    // restored.
                    valueArr[2] = resFirmInfo.FirmID + code.CD;
                    xmlDataSet.WriteBoolXml(nameArr, valueArr);
                }

                String[] nameArr2 = { "Flag" };
                String[] valueArr2 = { "true" };
                string[] idStrArr = idStr.Split(new char[] { '-' });
                for (int j = 0; j < idStrArr.Length - 1; j++)
                {
                    xmlDataSet.UpdateXmlRow(nameArr2, valueArr2,"TransactionsCode",idStrArr[j]);
                }

                // Returning here keeps the single-row case below from running after a list with
                // codes has been written.
                return;
            }

            // With no customer codes, the file holds a single unticked row with the bare FirmID.
            xmlDataSet.DeleteXmlAllRows();

            string[] nameArr3 = { "Flag", "ID", "TransactionsCode" };
            string[] valueArr3 = new string[3];
            valueArr3[0] = "false";
            valueArr3[1] = "0";
            valueArr3[2] = resFirmInfo.FirmID;
            // Any code ticked before is lost in this case. The single row is written with Flag
            // false, and no ticks are restored.
            xmlDataSet.WriteBoolXml(nameArr3, valueArr3);
        }
        
        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="req">请求</param>
        /// <returns>返回响应</returns>
        public ResponseVO Order(OrderRequestVO req)
        {
            ResponseVO res = TradeLibrary.Order(req);
            // A successful order is recorded locally right away, so the R views show it before the
            // next server refresh. A response with OrderNo 0 or less is not recorded.
            if (res.RetCode == ErrorCode.SUCCESS && res.OrderNo > 0)
            {
                // The local record is built from the request and the response, not from a server
                // query. Fields the request lacks get fixed values: CBasis and BillTradeType 0 and
                // an empty withdraw time. Balance starts at the full quantity, since nothing has
                // traded yet.
                OrderInfo order = new OrderInfo();
                order.OrderNO = res.OrderNo;
                order.Time = res.orderTime;
                // State 1 keeps the new order visible in both unfinished views, whose filters pass
                // only states 1 and 2. A later page-0 merge replaces this record with the server's
                // copy once its OrderNO comes back.
                order.State = 1;
                order.BuySell = req.BuySell;
                order.SettleBasis = req.SettleBasis;
                order.TraderID = req.UserID;
                order.FirmID = req.UserID;        
                order.CustomerID = req.CustomerID;
                order.CBasis = (short)0;
                order.BillTradeType = (short)0;
                order.MarketID = req.MarketID;
                order.CommodityID = req.CommodityID;
                order.OrderPrice = req.Price;
                order.OrderQuantity = req.Quantity;
                order.Balance = req.Quantity;
                order.LPrice = req.LPrice;
                order.WithDrawTime = string.Empty;

                // Both order counts rise by one for each accepted order. In this file only Order()
                // changes these counters, and QueryPagingOrderInfoR and QueryPagingAllOrderInfoR
                // show them in their total rows.
                orderAllNum++;
                allOrderAllNum++;
                // The session counters rise by the order quantity. Both the untraded balances
                // start equal to the full quantity.
                orderQty += ToolsLibrary.util.Tools.StrToInt(req.Quantity.ToString(), 0);
                allOrderQty += ToolsLibrary.util.Tools.StrToInt(req.Quantity.ToString(), 0);
                orderUnTradeNum += ToolsLibrary.util.Tools.StrToInt(req.Quantity.ToString(), 0);
                allOrderUnTradeNum += ToolsLibrary.util.Tools.StrToInt(req.Quantity.ToString(), 0);

                //第一页才往缓冲区添加记录
                if (TradeClientApp.TradeClientAppBLL.OrderService.OrderCurrentPagNum == 1)
                {
                    // A linear scan by OrderNO keeps the order from being added twice. This
                    // matters when a page-0 merge has already brought the same order in from the
                    // server before this record is built.
                    bool flag = false;
                    for (int i = 0; i < unOrderListBuffer.Count; i++)
                    {
                        if (unOrderListBuffer[i].OrderNO == order.OrderNO)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        // New orders go to the end of the buffer. The paged views sort before they
                        // display, so buffer position does not decide where the order appears on
                        // screen.
                        unOrderListBuffer.Add(order);
                    }
                }

                //第一页才往缓冲区添加记录
                if (TradeClientApp.TradeClientAppBLL.SelectOrder.AllOrderCurrentPagNum == 1)
                {
                    // The all-orders buffer gets the same record under its own page number, read
                    // from SelectOrder rather than OrderService. The two views can be on different
                    // pages, so the order may reach one buffer and not the other.
                    bool flag = false;
                    for (int i = 0; i < allOrderListBuffer.Count; i++)
                    {
                        if (allOrderListBuffer[i].OrderNO == order.OrderNO)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        allOrderListBuffer.Add(order);
                    }
                }
            }
            // The response is returned unchanged, whether or not a local record was made, so the
            // caller reads RetCode and any message itself.
            return res;
        }
        
        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="req">请求</param>
        /// <returns>返回响应</returns>
        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO req)
        {            
            // Withdrawing changes no local buffer or counter here. The cancelled order's new state
            // reaches the buffers through a later page-0 merge, and the session counters keep the
            // quantity Order() added.
            return Global.TradeLibrary.WithDrawOrder(req);
        }    

        /// <summary>
        /// 成交委托查询（清算后）
        /// </summary>
        /// <param name="tradeQueryRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryTradeOrderInfo(TradeQueryRequestVO tradeQueryRequestVO)
        {
            // One TradeQuery result is turned into a fresh table. Unlike the paged trade views,
            // this touches no buffer, so repeated calls never show trades from earlier calls.
            TradeQueryResponseVO resTrade = Global.TradeLibrary.TradeQuery(tradeQueryRequestVO);
            List<TradeInfo> tradeInfoList = resTrade.TradeInfoList;

            DataSet dataSet = new DataSet("tradeDataSet");
            DataTable tableTrade = new DataTable("Trade");
            // Price, Qty, LPrice, Comm and the two numbers are typed columns, so a view sort on
            // them compares numbers. The columns given no type are string columns, and they sort
            // as text.
            DataColumn TradeNO = new DataColumn("TradeNo", typeof(long));
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn TradePrice = new DataColumn("Price", typeof(double));
            DataColumn TradeQuantity = new DataColumn("Qty", typeof(int));
            DataColumn LPrice = new DataColumn("LPrice", typeof(double));
            DataColumn Comm = new DataColumn("Comm", typeof(double));
            DataColumn Market = new DataColumn("Market");
            tableTrade.Columns.Add(TradeNO);
            tableTrade.Columns.Add(OrderNO);
            tableTrade.Columns.Add(Time);
            tableTrade.Columns.Add(CustomerID);
            tableTrade.Columns.Add(CommodityID);
            tableTrade.Columns.Add(BuySell);
            tableTrade.Columns.Add(SettleBasis);
            tableTrade.Columns.Add(TradePrice);
            tableTrade.Columns.Add(TradeQuantity);
            tableTrade.Columns.Add(LPrice);
            tableTrade.Columns.Add(Comm);
            tableTrade.Columns.Add(Market);

            //排序
            tableTrade = HeadSort(tableTrade, Global.HTConfig["TradeOrderItems"].ToString().Split(new char[] { ';' }));

            // The DataSet gets the table that HeadSort returned, because HeadSort leaves the table
            // it was given empty. The TradeOrderItems key must exist in Global.HTConfig, as its
            // value is read with ToString() before the split.
            dataSet.Tables.Add(tableTrade);

            // The early return fires only when the list is empty and the query failed. A failed
            // response that still carries rows is rendered like a successful one, and its failure
            // is not logged.
            if (tradeInfoList.Count == 0 && resTrade.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("成交委托情况查询错误："
                    + resTrade.RetMessage);
                return dataSet;
            }

            DataRow rowTrade;
            for (int k = 0; k < tradeInfoList.Count; k++)
            {
                TradeInfo ti = tradeInfoList[k];

                rowTrade = tableTrade.NewRow();
                rowTrade["TradeNo"] = ti.TradeNO;
                rowTrade["OrderNo"] = ti.OrderNO;
                // Times go through Global.toTime. Buy/sell and settle basis are used as indexes
                // into Global's text arrays, so each value must lie inside its array or the row
                // assignment throws.
                rowTrade["Time"] = Global.toTime(ti.TradeTime);
                rowTrade["TransactionsCode"] = ti.CustomerID;
                rowTrade["CommodityID"] = ti.CommodityID;
                rowTrade["B_S"] = Global.BuySellStrArr[ti.BuySell];
                rowTrade["O_L"] = Global.SettleBasisStrArr[ti.SettleBasis];
                rowTrade["Price"] = ti.TradePrice;
                rowTrade["Qty"] = ti.TradeQuantity;
                rowTrade["LPrice"] = ti.TransferPrice;
                rowTrade["Comm"] = ti.Comm;
                rowTrade["Market"] = ti.MarketID;
                tableTrade.Rows.Add(rowTrade);
            }

            return dataSet;
        }

        /// <summary>
        /// 成交查询（清算后）
        /// </summary>
        /// <param name="tradeQueryRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryTradeInfo(TradeQueryRequestVO tradeQueryRequestVO)
        {
            // Same shape as QueryTradeOrderInfo, but this table has a Liqpl column and no order
            // number. Its column order comes from the TradeItems setting, and no buffer is read or
            // changed.
            TradeQueryResponseVO resTrade = Global.TradeLibrary.TradeQuery(tradeQueryRequestVO);
            List<TradeInfo> tradeInfoList = resTrade.TradeInfoList;

            DataSet dataSet = new DataSet("tradeDataSet");
            DataTable tableTrade = new DataTable("Trade");
            DataColumn TradeNO = new DataColumn("TradeNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn TradePrice = new DataColumn("Price", typeof(double));
            DataColumn TradeQuantity = new DataColumn("Qty", typeof(int));
            DataColumn TransferPL = new DataColumn("Liqpl", typeof(double));
            DataColumn TransferPrice = new DataColumn("LPrice", typeof(double));
            DataColumn Comm = new DataColumn("Comm", typeof(double));
            DataColumn Market = new DataColumn("Market");
            tableTrade.Columns.Add(TradeNO);
            tableTrade.Columns.Add(Time);
            tableTrade.Columns.Add(CustomerID);
            tableTrade.Columns.Add(CommodityID);
            tableTrade.Columns.Add(BuySell);
            tableTrade.Columns.Add(SettleBasis);
            tableTrade.Columns.Add(TradePrice);
            tableTrade.Columns.Add(TradeQuantity);
            tableTrade.Columns.Add(TransferPL);
            tableTrade.Columns.Add(TransferPrice);
            tableTrade.Columns.Add(Comm);
            tableTrade.Columns.Add(Market);

            //排序
            tableTrade = HeadSort(tableTrade, Global.HTConfig["TradeItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableTrade);

            if (tradeInfoList.Count == 0 && resTrade.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("成交情况查询错误："
                    + resTrade.RetMessage);
                return dataSet;
            }

            DataRow rowTrade;
            for (int k = 0; k < tradeInfoList.Count; k++)
            {
                TradeInfo ti = tradeInfoList[k];

                rowTrade = tableTrade.NewRow();
                rowTrade["TradeNo"] = ti.TradeNO;
                rowTrade["Time"] = Global.toTime(ti.TradeTime);
                rowTrade["TransactionsCode"] = ti.CustomerID;
                rowTrade["CommodityID"] = ti.CommodityID;
                rowTrade["B_S"] = Global.BuySellStrArr[ti.BuySell];
                rowTrade["O_L"] = Global.SettleBasisStrArr[ti.SettleBasis];
                rowTrade["Price"] = ti.TradePrice;
                rowTrade["Qty"] = ti.TradeQuantity;
                // TransferPL is turned into text here, and the double-typed Liqpl column parses it
                // back into a number when the value is assigned. The stored value is therefore a
                // double, like the other money columns.
                rowTrade["Liqpl"] = ti.TransferPL.ToString();
                rowTrade["LPrice"] = ti.TransferPrice;
                rowTrade["Comm"] = ti.Comm;
                rowTrade["Market"] = ti.MarketID;
                tableTrade.Rows.Add(rowTrade);
            }

            return dataSet;
        }

        /// <summary>
        /// 获取服务器系统时间
        /// </summary>
        /// <returns>服务器系统时间</returns>
        public DateTime GetTradeTime()
        {
            DateTime serverDateTime = new DateTime();
            SysTimeQueryRequestVO req = new SysTimeQueryRequestVO();
            req.UserID = Global.UserID;
            // Each call makes its own request. No time is cached, so every call waits for a server
            // round trip.
            SysTimeQueryResponseVO res = Global.TradeLibrary.GetSysTime(req);
            
            string serverDate = string.Empty;
            string serverTime = string.Empty;
            if (res.RetCode == ErrorCode.SUCCESS)
            {
                // Date and time must both be non-empty for a parse to be tried. A null in either
                // one makes Equals throw, rather than falling back to the default value.
                if (!res.CurrentDate.Equals("") && !res.CurrentTime.Equals(""))
                {
                    serverDate = res.CurrentDate;
                    serverTime = res.CurrentTime;
                    try
                    {
                        // The date and time are joined with one space and parsed with
                        // DateTime.Parse, which follows the current culture. The server's text
                        // must therefore be in a form that culture accepts, or the catch below
                        // takes over.
                        serverDateTime = DateTime.Parse(serverDate + " " + serverTime);
                    }
                    catch (Exception exc)
                    {
                        // A failed parse, an empty date or time, or a failed query all return
                        // DateTime.MinValue. Callers should treat that value as "unknown".
                        serverDateTime = new DateTime();
                    }
                }
            }
            else
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("获取服务器系统时间错误："
                    + res.RetMessage);
            }
            return serverDateTime;
        }

        /// <summary>
        /// 当日委托查询
        /// </summary>
        /// <param name="orderQueryRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryOrderInfo(OrderQueryRequestVO orderQueryRequestVO)
        {
            // Unlike the paged order views, this builds the table straight from one OrderQuery
            // result and touches no buffer, so the local records made by Order() do not appear
            // here.
            OrderQueryResponseVO resOrder = Global.TradeLibrary.OrderQuery(orderQueryRequestVO);
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(double));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add(BillTradeType);

            //排序
            tableOrder = HeadSort(tableOrder, Global.HTConfig["OrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableOrder);

            // Any failure returns the empty, sorted table, whatever the list holds. On success the
            // list's Count is read directly, so a successful response is expected to carry a list.
            if (resOrder.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("委托查询错误："
                    + resOrder.RetMessage);
                return dataSet;
            }

            DataRow rowOrder; ;
            for (int i = 0; i < orderInfoList.Count; i++)
            {
                OrderInfo oi = orderInfoList[i];

                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                // Status, CBasis and BillTradeType are indexes into Global text arrays, so each
                // code must lie within its array. A state outside OrderStatusStrArr's bounds
                // throws while the rows are being built.
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            return dataSet;
        }

        /// <summary>
        /// Overload with no request. HeadSort is not applied, so the columns keep their built-in
        /// order. A null or empty list returns the empty table without looking at RetCode or
        /// writing a log entry.
        /// </summary>
        public DataSet QueryOrderInfo()
        {
            OrderQueryResponseVO resOrder = Global.TradeLibrary.OrderQuery();
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(double));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add(BillTradeType);
            dataSet.Tables.Add(tableOrder);

            if (orderInfoList == null || orderInfoList.Count == 0)
            {
                return dataSet;
            }

            DataRow rowOrder; ;
            for (int i = 0; i < orderInfoList.Count; i++)
            {
                OrderInfo oi = orderInfoList[i];

                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            return dataSet;
        }

        /// <summary>
        /// 当日委托查询
        /// </summary>
        /// <param name="orderQueryRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryTodayOrderInfo(OrderQueryRequestVO orderQueryRequestVO)
        {
            // Same as QueryOrderInfo(request), except that the server call is AllOrderQuery and
            // the column order comes from the AllOrderItems setting.
            OrderQueryResponseVO resOrder = Global.TradeLibrary.AllOrderQuery(orderQueryRequestVO);
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(double));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add(BillTradeType);

            //排序
            tableOrder = HeadSort(tableOrder, Global.HTConfig["AllOrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableOrder);

            if (resOrder.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("当日委托指令浏览查询错误："
                    + resOrder.RetMessage);
                return dataSet;
            }

            DataRow rowOrder; ;
            for (int i = 0; i < orderInfoList.Count; i++)
            {
                OrderInfo oi = orderInfoList[i];

                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            return dataSet;
        }

        /// <summary>
        /// Parameterless form of QueryTodayOrderInfo. Like QueryOrderInfo(), it skips HeadSort and
        /// returns an empty table for a null or empty list, without checking RetCode.
        /// </summary>
        public DataSet QueryTodayOrderInfo()
        {
            OrderQueryResponseVO resOrder = Global.TradeLibrary.AllOrderQuery();
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(double));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add(BillTradeType);
            dataSet.Tables.Add(tableOrder);

            if (orderInfoList == null || orderInfoList.Count == 0)
            {
                return dataSet;
            }

            DataRow rowOrder; ;
            for (int i = 0; i < orderInfoList.Count; i++)
            {
                OrderInfo oi = orderInfoList[i];

                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            return dataSet;
        }



        /// <summary>
        /// 持仓查询
        /// </summary>
        /// <param name="holdingQueryRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryHoldingInfo(HoldingQueryRequestVO holdingQueryRequestVO)
        {
            // Builds one row per holding from a single HoldingQuery. No buffer is kept, so every
            // call reflects only that response.
            HoldingQueryResponseVO resHolding = Global.TradeLibrary.HoldingQuery(holdingQueryRequestVO);
            List<HoldingInfo> holdingInfoList = resHolding.HoldingInfoList;

            DataSet dataSet = new DataSet("holdingDataSet");
            DataTable tableHolding = new DataTable("Holding");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn BuyHolding = new DataColumn("BuyHolding", typeof(int));
            DataColumn BuyAverage = new DataColumn("BuyAvg", typeof(double));
            DataColumn SellHolding = new DataColumn("SellHolding", typeof(int));
            DataColumn SellAverage = new DataColumn("SellAvg", typeof(double));
            DataColumn Bail = new DataColumn("Margin", typeof(double));
            DataColumn Floatpl = new DataColumn("Floatpl", typeof(double));
            DataColumn BuyVHolding = new DataColumn("BuyVHolding", typeof(int));
            DataColumn SellVHolding = new DataColumn("SellVHolding", typeof(int));
            DataColumn GoodsQty = new DataColumn("GoodsQty", typeof(int));
            DataColumn NewPriceLP = new DataColumn("NewPriceLP", typeof(double));
            DataColumn Market = new DataColumn("Market");
            DataColumn NetHolding = new DataColumn("NetHolding", typeof(int));
            DataColumn AllHolding = new DataColumn("AllHolding", typeof(int));
            tableHolding.Columns.Add(CommodityID);
            tableHolding.Columns.Add(CustomerID);
            tableHolding.Columns.Add(BuyHolding);
            tableHolding.Columns.Add(BuyAverage);
            tableHolding.Columns.Add(SellHolding);
            tableHolding.Columns.Add(SellAverage);
            tableHolding.Columns.Add(Bail);
            tableHolding.Columns.Add(Floatpl);
            tableHolding.Columns.Add(BuyVHolding);
            tableHolding.Columns.Add(SellVHolding);
            tableHolding.Columns.Add(GoodsQty);
            tableHolding.Columns.Add(NewPriceLP);
            tableHolding.Columns.Add(Market);
            tableHolding.Columns.Add(NetHolding);
            tableHolding.Columns.Add(AllHolding);

            //排序
            tableHolding = HeadSort(tableHolding, Global.HTConfig["HoldingItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableHolding);

            // Failure returns the empty, sorted table. The caller cannot tell it apart from an
            // empty success except through the log entry.
            if (resHolding.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("持仓查询错误："
                    + resHolding.RetMessage);
                return dataSet;
            }

            DataRow rowHoldingInfo;
            for (int i = 0; i < holdingInfoList.Count; i++)
            {
                HoldingInfo holding = holdingInfoList[i];
                rowHoldingInfo = tableHolding.NewRow();
                rowHoldingInfo["CommodityID"] = holding.CommodityID;
                rowHoldingInfo["TransactionsCode"] = holding.CustomerID;
                rowHoldingInfo["BuyHolding"] = holding.BuyHolding;
                rowHoldingInfo["BuyAvg"] = holding.BuyAverage;
                rowHoldingInfo["SellHolding"] = holding.SellHolding;
                rowHoldingInfo["SellAvg"] = holding.SellAverage;
                rowHoldingInfo["Margin"] = holding.Bail;
                rowHoldingInfo["Floatpl"] = holding.FloatingLP;
                rowHoldingInfo["BuyVHolding"] = holding.BuyVHolding;
                rowHoldingInfo["SellVHolding"] = holding.SellVHolding;
                rowHoldingInfo["GoodsQty"] = holding.GOQuantity;
                rowHoldingInfo["NewPriceLP"] = holding.NewPriceLP;
                rowHoldingInfo["Market"] = holding.MarketID;
                // Net and total positions are computed here from the two holding counts. Example:
                // BuyHolding 5 and SellHolding 3 give NetHolding 2 and AllHolding 8. BuyHolding 1
                // and SellHolding 4 give NetHolding -3.
                rowHoldingInfo["NetHolding"] = holding.BuyHolding - holding.SellHolding;
                rowHoldingInfo["AllHolding"] = holding.SellHolding + holding.BuyHolding;
                tableHolding.Rows.Add(rowHoldingInfo);
            }

            return dataSet;
        }

        /// <summary>
        /// 订货明细查询
        /// </summary>
        /// <param name="HoldingDetailRequestVO">请求</param>
        /// <returns>返回结果集</returns>
        public DataSet QueryHoldingDetailInfo(HoldingDetailRequestVO HoldingDetailRequestVO)
        {
            // The detail data comes from HoldPtByPrice. The rows are built one per detail entry,
            // with no local buffer and no total row.
            HoldingDetailResponseVO resHoldingDetail = Global.TradeLibrary.HoldPtByPrice(HoldingDetailRequestVO);
            List<HoldingDetailInfo> holdingDetailInfoList = resHoldingDetail.HoldingDetailInfoList;

            DataSet dataSet = new DataSet("holdingDetailDataSet");
            DataTable tableHoldingDetail = new DataTable("HoldingDetail");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn Buy_Sell = new DataColumn("B_S");
            DataColumn AmountOnOrder = new DataColumn("Cur_Open", typeof(int));
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Bail = new DataColumn("Margin", typeof(double));
            DataColumn GOQuantity = new DataColumn("GoodsQty", typeof(int));
            DataColumn DeadLine = new DataColumn("DeadLine");
            DataColumn RemainDay = new DataColumn("RemainDay");
            DataColumn holddate = new DataColumn("holddate");
            tableHoldingDetail.Columns.Add(CommodityID);
            tableHoldingDetail.Columns.Add(CustomerID);
            // Cur_Open is added before B_S here, which differs from the order in which the columns
            // were created. The HoldingDetailItems setting, applied by HeadSort, decides the final
            // order in any case.
            tableHoldingDetail.Columns.Add(AmountOnOrder);
            tableHoldingDetail.Columns.Add(Buy_Sell);
            tableHoldingDetail.Columns.Add(Price);
            tableHoldingDetail.Columns.Add(Bail);
            tableHoldingDetail.Columns.Add(GOQuantity);
            tableHoldingDetail.Columns.Add(DeadLine);
            tableHoldingDetail.Columns.Add(RemainDay);
            tableHoldingDetail.Columns.Add(holddate);

            //排序
            tableHoldingDetail = HeadSort(tableHoldingDetail, Global.HTConfig["HoldingDetailItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableHoldingDetail);

            if (resHoldingDetail.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("订货明细查询错误："
                    + resHoldingDetail.RetMessage);
                return dataSet;
            }

            DataRow rowHoldingDetailInfo;
            for (int i = 0; i < holdingDetailInfoList.Count; i++)
            {
                HoldingDetailInfo holdingDetail = holdingDetailInfoList[i];
                rowHoldingDetailInfo = tableHoldingDetail.NewRow();
                rowHoldingDetailInfo["CommodityID"] = holdingDetail.CommodityID;
                rowHoldingDetailInfo["TransactionsCode"] = holdingDetail.CustomerID;
                rowHoldingDetailInfo["Price"] = holdingDetail.Price;
                rowHoldingDetailInfo["B_S"] = Global.BuySellStrArr[holdingDetail.BuySell];
                rowHoldingDetailInfo["Margin"] = holdingDetail.Bail;
                rowHoldingDetailInfo["Cur_Open"] = holdingDetail.AmountOnOrder;
                rowHoldingDetailInfo["GoodsQty"] = holdingDetail.GOQuantity;
                rowHoldingDetailInfo["DeadLine"] = holdingDetail.DeadLine;
                // DeadLine, RemainDay and holddate are string columns, so their values are stored
                // and sorted as text. For example, "10" sorts before "9" in RemainDay.
                rowHoldingDetailInfo["RemainDay"] = holdingDetail.RemainDay;
                rowHoldingDetailInfo["holddate"] = holdingDetail.holddate;
                tableHoldingDetail.Rows.Add(rowHoldingDetailInfo);
            }

            return dataSet;
        }

        

        /// <summary>
        /// 会员信息查询
        /// </summary>
        public FirmInfoResponseVO QueryFundsInfo()
        {
            // The response is returned even when RetCode reports a failure, so callers read its
            // fields either way. CalculatLargestTradeNum adds RealFund and ImpawnFund from it with
            // no check of its own.
            FirmInfoResponseVO resFundsInfo = Global.TradeLibrary.GetFirmInfo(Global.UserID);
            if (resFundsInfo.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("会员信息查询错误："
                    + resFundsInfo.RetMessage);
            }
            return resFundsInfo;
        }

        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="MarKet">市场ID</param>
        /// <param name="CommodityID">商品ID</param>
        /// <returns>返回商品对象</returns>
        public CommodityInfo QueryCommodityInfo(string MarKet, string CommodityID)
        {
            // A null or empty id returns null at once, without a server call.
            if (CommodityID == null || CommodityID.Length == 0)
            {
                return null;
            }

            // An id of the form "market_commodity" overrides MarKet, split at the first '_'. For
            // example, "M1_AU" queries market "M1" for commodity "AU".
            int i = CommodityID.IndexOf("_");
            if (i != -1)
            {
                MarKet = CommodityID.Substring(0, i);
                CommodityID = CommodityID.Substring(i + 1);
            }

            //查询商品信息
            CommodityQueryRequestVO request = new CommodityQueryRequestVO();
            request.UserID = Global.UserID;
            // Unlike GetCommodity, this request carries a market as well as a commodity.
            request.MarketID = MarKet;
            request.CommodityID = CommodityID;
            CommodityQueryResponseVO res =
                Global.TradeLibrary.CommodityQuery(request);
            if (res.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("查询商品信息错误："
                    + res.RetMessage);
                return null;
            }
            else
            {
                // On success the list goes through an as-cast and its Count is read directly, so a
                // successful response must carry a List<CommodityInfo>.
                List<CommodityInfo> commodityInfoList = res.CommodityInfoList as List<CommodityInfo>;
                // Only the first match is returned.
                if (commodityInfoList.Count > 0)
                {
                    return commodityInfoList[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 查询商品行情信息
        /// </summary>
        /// <param name="MarketID"></param>
        /// <param name="CommodityID"></param>
        /// <returns></returns>
        public CommData QueryGNCommodityInfo(string MarketID, string CommodityID)
        {
            // Asks CommDataQuery about one market and commodity and returns the first entry, or
            // null on failure or an empty list. Unlike QueryCommodityInfo, the id is not split at
            // '_', so the caller passes the market and the commodity separately.
            CommDataQueryRequestVO commDataReq = new CommDataQueryRequestVO();
            commDataReq.UserID = Global.UserID;
            commDataReq.MarketID = MarketID;
            commDataReq.CommodityID = CommodityID;

            CommDataQueryResponseVO res = Global.TradeLibrary.CommDataQuery(commDataReq);
            if (res.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("查询商品行情错误："
                    + res.RetMessage);
                return null;
            }
            else
            {
                List<CommData> CommodityInfoList = res.CommDataList as List<CommData>;
                if (CommodityInfoList.Count > 0)
                {
                    return CommodityInfoList[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 查询市场信息
        /// </summary>
        /// <param name="req">marketid</param>
        /// <returns>返回信息</returns>
        public Hashtable QueryMarketInfo(MarketQueryRequestVO req)
        {
            // The table is created first, so a failure returns it empty and never null. On success
            // each entry is keyed by its MarketID.
            Hashtable ht = new Hashtable();
            MarketQueryResponseVO res = Global.TradeLibrary.MarketQuery(req);
            if (res.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("市场详细信息查询错误："
                    + res.RetMessage);
                return ht;
            }
            else
            {
                List<MarkeInfo> markeInfoList = res.MarkeInfoList as List<MarkeInfo>;
                for (int i = 0; i < markeInfoList.Count; i++)
                {
                    // A MarketID that appears twice makes Hashtable.Add throw.
                    ht.Add(markeInfoList[i].MarketID, markeInfoList[i]);
                }
                
                return ht;
            }            
        }

        /// <summary>
        /// 主持交易商交易商品种查询
        /// </summary>
        /// <returns>返回交易商品种列表</returns>
        public List<FirmBreedInfo> QueryFirmbreed()
        {
            FirmbreedQueryResponseVO res = Global.TradeLibrary.FirmbreedQuery(Global.UserID);

            if (res.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("主持交易商品种信息查询错误："
                    + res.RetMessage);
            }

            // The list is returned even when the query failed, so it may be null or empty.
            return res.FirmBreedInfoList;
        }

        /// <summary>
        /// 委托查询总条数
        /// </summary>
        /// <param name="req">请求</param>
        /// <returns>返回总条数</returns>
        public List<TotalRow> Querydateqty(QuerydateqtyRequestVO req)
        {
            // The list goes through an as-cast before RetCode is checked, so a response list of
            // another type also comes back as null.
            QuerydateqtyResponseVO res = Global.TradeLibrary.Querydateqty(req);
            List<TotalRow> querydateqtyList = res.totalRowList as List<TotalRow>;
            // Returns null on failure, and a possibly null list on success.
            if (res.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("总条数查询错误："
                    + res.RetMessage);
                return null;
            }
            return querydateqtyList;
        }

        /// <summary>
        /// 当日委托浏览
        /// </summary>
        /// <param name="orderQueryPagingRequestVO">请求对象</param>
        /// <param name="OrderAllNum">返回总委托条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryPagingOrderInfo(OrderQueryPagingRequestVO orderQueryPagingRequestVO, ref int OrderAllNum)
        {
            // A positive page number means a different page was requested, so the buffer is
            // rebuilt from the response. Page 0 means refreshing the current view, and the
            // response is merged into what is already shown.
            if (orderQueryPagingRequestVO.CurrentPagNum > 0)
            {
                unOrderListBuffer.Clear();
            }
            // The same AllOrderQueryPaging call serves this unfinished view and the all-orders
            // view. Which orders come back depends on the request, and the state filter further
            // down still narrows the rows to states 1 and 2.
            OrderQueryPagingResponseVO resOrder = Global.TradeLibrary.AllOrderQueryPaging(orderQueryPagingRequestVO);
            // TotalRow is read before RetCode is checked, so the response must carry it even on
            // failure.
            OrderAllNum = resOrder.TotalRow.TotalNum;
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            // Both counts are taken before the merge, so rows appended during the loop are never
            // compared against themselves.
            int uoLBCount = unOrderListBuffer.Count;
            int aoLBCount = allOrderListBuffer.Count;

            // A null list leaves both buffers as they are. If a positive page was requested,
            // though, the unfinished buffer has already been cleared above, so the view comes back
            // empty.
            if (orderInfoList != null)
            {
                // Page 0 merges into both buffers. Refreshing the unfinished view therefore also
                // updates the rows held for the all-orders view, and the all-orders view shows
                // those updates on its next redraw.
                if (orderQueryPagingRequestVO.CurrentPagNum == 0)
                {
                    for (int i = 0; i < orderInfoList.Count; i++)
                    {
                        bool isInList = false;
                        for (int m = 0; m < uoLBCount; m++)
                        {
                            if (orderInfoList[i].OrderNO == unOrderListBuffer[m].OrderNO)
                            {
                                // An order already shown is replaced in place, so its state and
                                // balance update without changing its position.
                                unOrderListBuffer[m] = orderInfoList[i];

                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList)
                        {
                            // A new order enters the unfinished buffer only if its state is 1 or 2
                            // and that view is on page 1. Later pages keep a fixed set of rows.
                            if ((orderInfoList[i].State == 1 || orderInfoList[i].State == 2)
                                && TradeClientApp.TradeClientAppBLL.OrderService.OrderCurrentPagNum == 1)
                            {
                                unOrderListBuffer.Add(orderInfoList[i]);
                            }
                        }
                        else
                        {
                            // The flag is reset so the second search, over the all-orders buffer,
                            // starts clean. Without it, an order found in the first buffer would
                            // never be added to the second.
                            isInList = false;
                        }

                        // Second search. An order found in the all-orders buffer is replaced
                        // there, and one not found is added only while that view is on page 1.
                        // Example: a new open order with both views on page 1 goes to the end of
                        // both buffers; a new finished one goes only to the all-orders buffer.
                        for (int n = 0; n < aoLBCount; n++)
                        {
                            if (orderInfoList[i].OrderNO == allOrderListBuffer[n].OrderNO)
                            {
                                allOrderListBuffer[n] = orderInfoList[i];
                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList && TradeClientApp.TradeClientAppBLL.SelectOrder.AllOrderCurrentPagNum == 1)
                        {
                            allOrderListBuffer.Add(orderInfoList[i]);
                        }
                    }
                }
                else
                {
                    // A page request adds the server's page to the just-cleared buffer as it is,
                    // finished orders included. The state filter below keeps those out of the
                    // table.
                    unOrderListBuffer.AddRange(orderInfoList);
                }
            }

            // Orders that became finished during a merge stay in the buffer but are filtered out
            // here, so they disappear from the view.
            List<OrderInfo> orderInfoListIzi = unOrderListBuffer.FindAll(o => o.State == 1 || o.State == 2);

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(int));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            // AutoID exists only in the paged tables. Its Hidden mapping keeps it out of XML
            // output, and only the total row sets it, so data rows leave it null.
            tableOrder.Columns.Add("AutoID", typeof(int));
            tableOrder.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            tableOrder.Columns.Add(BillTradeType);

            //排序
            tableOrder = HeadSort(tableOrder, Global.HTConfig["OrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableOrder);

            // The buffers have already been merged before this check. A failed query still leaves
            // them updated with whatever list it carried, while the table returned is empty.
            if (resOrder.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("委托查询错误："
                    + resOrder.RetMessage);
                return dataSet;
            }

            DataRow rowOrder;
            for (int i = 0; i < orderInfoListIzi.Count; i++)
            {
                OrderInfo oi = orderInfoListIzi[i];
                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            // "OR_P" is the server's sort field for order price. The local column is named
            // "Price", and any other SortFld must already equal a column name or setting Sort
            // throws.
            string sort = orderQueryPagingRequestVO.SortFld;
            if (sort == "OR_P")
            {
                sort = "Price"; ;
            }
            if (orderQueryPagingRequestVO.IsDesc == 0)
            {
                // The view sort is set before trimming. The rows kept are therefore the first
                // RecordCount in sorted order, not in buffer order. An IsDesc of 0 sorts
                // ascending, and any other value sorts descending.
                tableOrder.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableOrder.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableOrder.DefaultView.Count, j = orderQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                // Each pass deletes the view row at index RecordCount, and the rows behind it move
                // up. Example: 25 sorted rows and RecordCount 20 make five passes and leave the
                // first 20. The rows are still in the Added state, so Delete removes them from the
                // table outright. A RecordCount of 0 removes every data row.
                tableOrder.DefaultView.AllowDelete = true;
                tableOrder.DefaultView.Delete(orderQueryPagingRequestVO.RecordCount);
            }

            // The total row is added after sorting and trimming, so it is never cut off. It is
            // left out only when on page 1 with at most one data row. AutoID 100000 marks it in
            // the hidden column so the UI can tell it apart from data rows.
            if (TradeClientApp.TradeClientAppBLL.OrderService.OrderCurrentPagNum != 1 || orderInfoListIzi.Count > 1)
            {
                DataRow rowOrderTotalRow = tableOrder.NewRow();
                rowOrderTotalRow["Time"] = "合计";
                // The count text uses OrderAllNum, the server's total, not the number of rows
                // shown. Qty and Balance also come from the server's totals, so they cover every
                // page, not just this one.
                rowOrderTotalRow["TransactionsCode"] = "共" + OrderAllNum.ToString() + "条";
                rowOrderTotalRow["Qty"] = resOrder.TotalRow.TotalQty;
                rowOrderTotalRow["Balance"] = resOrder.TotalRow.UnTradeQty;
                rowOrderTotalRow["AutoID"] = 100000;
                tableOrder.Rows.Add(rowOrderTotalRow);
            }

            return dataSet;
        }

        /// <summary>
        /// 当日委托浏览
        /// </summary>
        /// <param name="orderQueryPagingRequestVO">请求对象</param>
        /// <param name="OrderAllNum">返回总委托条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryPagingOrderInfoR(OrderQueryPagingRequestVO orderQueryPagingRequestVO, ref int OrderAllNum)
        {
            // Uses only local buffers and counters kept by Order(); no server call is made. The
            // total row therefore reflects orders placed in this session on top of the last server
            // load.
            OrderAllNum = orderAllNum;
            // Reads the buffer as it stands, including records added by Order() since the last
            // server load. The same state 1 or 2 filter as in the server-backed view is applied.
            List<OrderInfo> orderInfoListIzi = this.unOrderListBuffer.FindAll(o => { return o.State == 1 || o.State == 2; });

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(int));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add("AutoID", typeof(int));
            tableOrder.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            tableOrder.Columns.Add(BillTradeType);

            // Unlike the server-backed view, no HeadSort is applied, so the columns keep their
            // built-in order, with AutoID before BillTradeType.
            dataSet.Tables.Add(tableOrder);

            // With no open orders the table is returned empty and without a total row. FindAll
            // always returns a list, so only the count matters here.
            if (orderInfoListIzi == null || orderInfoListIzi.Count == 0)
            {
                return dataSet;
            }

            DataRow rowOrder;
            for (int i = 0; i < orderInfoListIzi.Count; i++)
            {
                OrderInfo oi = orderInfoListIzi[i];
                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            string sort = orderQueryPagingRequestVO.SortFld;
            if (sort == "OR_P")
            {
                sort = "Price"; ;
            }
            if (orderQueryPagingRequestVO.IsDesc == 0)
            {
                tableOrder.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableOrder.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableOrder.DefaultView.Count, j = orderQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                tableOrder.DefaultView.AllowDelete = true;
                tableOrder.DefaultView.Delete(orderQueryPagingRequestVO.RecordCount);
            }

            if (TradeClientApp.TradeClientAppBLL.OrderService.OrderCurrentPagNum != 1 || orderInfoListIzi.Count > 1)
            {
                DataRow rowOrderTotalRow = tableOrder.NewRow();
                rowOrderTotalRow["Time"] = "合计";
                rowOrderTotalRow["TransactionsCode"] = "共" + OrderAllNum.ToString() + "条";
                // Qty and Balance are orderQty and orderUnTradeNum. In this file only Order()
                // raises them, each by the order quantity, so after orders of 3 and 4 lots both
                // have grown by 7.
                rowOrderTotalRow["Qty"] = orderQty;
                rowOrderTotalRow["Balance"] = orderUnTradeNum;
                rowOrderTotalRow["AutoID"] = 100000;
                tableOrder.Rows.Add(rowOrderTotalRow);
            }
            return dataSet;
        }

        /// <summary>
        /// 当当日委托明细浏览
        /// </summary>
        /// <param name="orderQueryPagingRequestVO">请求对象</param>
        /// <param name="AllOrderAllNum">返回总委托条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryPagingAllOrderInfo(OrderQueryPagingRequestVO orderQueryPagingRequestVO, ref int AllOrderAllNum)
        {
            // Same merge scheme as QueryPagingOrderInfo. Here the all-orders buffer is the one
            // rebuilt on a page change.
            if (orderQueryPagingRequestVO.CurrentPagNum > 0)
            {
                allOrderListBuffer.Clear();
            }
            OrderQueryPagingResponseVO resOrder = Global.TradeLibrary.AllOrderQueryPaging(orderQueryPagingRequestVO);
            // As in the unfinished view, the total is taken from the response before RetCode is
            // checked, so the response must carry TotalRow even on failure.
            AllOrderAllNum = resOrder.TotalRow.TotalNum;
            List<OrderInfo> orderInfoList = resOrder.OrderInfoList;

            int uoLBCount = unOrderListBuffer.Count;
            int aoLBCount = allOrderListBuffer.Count;
            if (orderInfoList != null)
            {
                //当页码为0时，做纠正操作
                if (orderQueryPagingRequestVO.CurrentPagNum == 0)
                {
                    // The merge body is the same as in QueryPagingOrderInfo. Both buffers are
                    // replaced by OrderNO. New open orders join the unfinished buffer only with
                    // OrderService on page 1, and new orders join the all-orders buffer only with
                    // SelectOrder on page 1.
                    for (int i = 0; i < orderInfoList.Count; i++)
                    {
                        bool isInList = false;
                        for (int m = 0; m < uoLBCount; m++)
                        {
                            if (orderInfoList[i].OrderNO == unOrderListBuffer[m].OrderNO)
                            {
                                unOrderListBuffer[m] = orderInfoList[i];

                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList)
                        {
                            if ((orderInfoList[i].State == 1 || orderInfoList[i].State == 2)
                                && TradeClientApp.TradeClientAppBLL.OrderService.OrderCurrentPagNum == 1)
                            {
                                unOrderListBuffer.Add(orderInfoList[i]);
                            }
                        }
                        else
                        {
                            isInList = false;
                        }

                        for (int n = 0; n < aoLBCount; n++)
                        {
                            if (orderInfoList[i].OrderNO == allOrderListBuffer[n].OrderNO)
                            {
                                allOrderListBuffer[n] = orderInfoList[i];
                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList && TradeClientApp.TradeClientAppBLL.SelectOrder.AllOrderCurrentPagNum == 1)
                        {
                            allOrderListBuffer.Add(orderInfoList[i]);
                        }
                    }
                }
                else
                {
                    // A page request fills only the all-orders buffer. The unfinished buffer keeps
                    // the rows it already had.
                    allOrderListBuffer.AddRange(orderInfoList);
                }

            }

            List<OrderInfo> orderInfoListIzi = new List<OrderInfo>();
            // Sta 1 shows only orders in state 1 or 2. Any other value shows the whole buffer,
            // including finished orders.
            if (orderQueryPagingRequestVO.Sta == 1)
            {
                orderInfoListIzi = allOrderListBuffer.FindAll(o => { return o.State == 1 || o.State == 2; });
            }
            else
            {
                // When Sta is not 1, the buffer itself is used rather than a copy. The rows are
                // read from it here, and it is not changed.
                orderInfoListIzi = allOrderListBuffer;
            }

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(int));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add("AutoID", typeof(int));
            tableOrder.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            tableOrder.Columns.Add(BillTradeType);

            //排序
            tableOrder = HeadSort(tableOrder, Global.HTConfig["AllOrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableOrder);

            if (resOrder.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("委托查询错误："
                    + resOrder.RetMessage);
                return dataSet;
            }

            DataRow rowOrder;
            for (int i = 0; i < orderInfoListIzi.Count; i++)
            {
                OrderInfo oi = orderInfoListIzi[i];
                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            string sort = orderQueryPagingRequestVO.SortFld;
            if (sort == "OR_P")
            {
                sort = "Price"; ;
            }
            if (orderQueryPagingRequestVO.IsDesc == 0)
            {
                tableOrder.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableOrder.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableOrder.DefaultView.Count, j = orderQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                tableOrder.DefaultView.AllowDelete = true;
                tableOrder.DefaultView.Delete(orderQueryPagingRequestVO.RecordCount);
            }

            // The total row depends on SelectOrder's page number and on the filtered list. With
            // Sta 1 and a single open order on page 1, no total row is added, even if the buffer
            // also holds finished orders.
            if (TradeClientApp.TradeClientAppBLL.SelectOrder.AllOrderCurrentPagNum != 1 || orderInfoListIzi.Count > 1)
            {
                DataRow rowOrderTotalRow = tableOrder.NewRow();
                rowOrderTotalRow["Time"] = "合计";
                rowOrderTotalRow["TransactionsCode"] = "共" + AllOrderAllNum.ToString() + "条";
                rowOrderTotalRow["Qty"] = resOrder.TotalRow.TotalQty;
                rowOrderTotalRow["Balance"] = resOrder.TotalRow.UnTradeQty;
                rowOrderTotalRow["AutoID"] = 100000;
                tableOrder.Rows.Add(rowOrderTotalRow);
            }

            return dataSet;
        }


        /// <summary>
        /// 当当日委托明细浏览
        /// </summary>
        /// <param name="orderQueryPagingRequestVO">请求对象</param>
        /// <param name="AllOrderAllNum">返回总委托条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryPagingAllOrderInfoR(OrderQueryPagingRequestVO orderQueryPagingRequestVO, ref int AllOrderAllNum)
        {
            // Local counterpart of QueryPagingAllOrderInfo. It makes no server call, takes its
            // count from allOrderAllNum, uses the same Sta filter, and applies no HeadSort.
            AllOrderAllNum = allOrderAllNum;
            List<OrderInfo> orderInfoListIzi = new List<OrderInfo>();
            if (orderQueryPagingRequestVO.Sta == 1)
            {
                orderInfoListIzi = allOrderListBuffer.FindAll(o => { return o.State == 1 || o.State == 2; });
            }
            else
            {
                orderInfoListIzi = allOrderListBuffer;
            }

            DataSet dataSet = new DataSet("orderDataSet");
            DataTable tableOrder = new DataTable("Order");
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(int));
            DataColumn Balance = new DataColumn("Balance", typeof(int));
            DataColumn State = new DataColumn("Status");
            DataColumn Market = new DataColumn("Market");
            DataColumn CBasis = new DataColumn("CBasis");
            DataColumn BillTradeType = new DataColumn("BillTradeType");
            tableOrder.Columns.Add(OrderNO);
            tableOrder.Columns.Add(Time);
            tableOrder.Columns.Add(CustomerID);
            tableOrder.Columns.Add(CommodityID);
            tableOrder.Columns.Add(BuySell);
            tableOrder.Columns.Add(SettleBasis);
            tableOrder.Columns.Add(Price);
            tableOrder.Columns.Add(Qty);
            tableOrder.Columns.Add(Balance);
            tableOrder.Columns.Add(State);
            tableOrder.Columns.Add(Market);
            tableOrder.Columns.Add(CBasis);
            tableOrder.Columns.Add("AutoID", typeof(int));
            tableOrder.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            tableOrder.Columns.Add(BillTradeType);
            dataSet.Tables.Add(tableOrder);

            if (orderInfoListIzi == null || orderInfoListIzi.Count == 0)
            {
                return dataSet;
            }

            DataRow rowOrder;
            for (int i = 0; i < orderInfoListIzi.Count; i++)
            {
                OrderInfo oi = orderInfoListIzi[i];
                rowOrder = tableOrder.NewRow();
                rowOrder["OrderNo"] = oi.OrderNO;
                rowOrder["Time"] = Global.toTime(oi.Time);
                rowOrder["TransactionsCode"] = oi.CustomerID;
                rowOrder["CommodityID"] = oi.CommodityID;
                rowOrder["B_S"] = Global.BuySellStrArr[oi.BuySell];
                rowOrder["O_L"] = Global.SettleBasisStrArr[oi.SettleBasis];
                rowOrder["Price"] = oi.OrderPrice;
                rowOrder["Qty"] = oi.OrderQuantity;
                rowOrder["Balance"] = oi.Balance;
                rowOrder["Status"] = Global.OrderStatusStrArr[oi.State];
                rowOrder["Market"] = oi.MarketID;
                rowOrder["CBasis"] = Global.CBasisStrArr[oi.CBasis];
                rowOrder["BillTradeType"] = Global.BillTradeTypeStrArr[oi.BillTradeType];
                tableOrder.Rows.Add(rowOrder);
            }

            string sort = orderQueryPagingRequestVO.SortFld;
            if (sort == "OR_P")
            {
                sort = "Price"; ;
            }
            if (orderQueryPagingRequestVO.IsDesc == 0)
            {
                tableOrder.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableOrder.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableOrder.DefaultView.Count, j = orderQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                tableOrder.DefaultView.AllowDelete = true;
                tableOrder.DefaultView.Delete(orderQueryPagingRequestVO.RecordCount);
            }

            if (TradeClientApp.TradeClientAppBLL.SelectOrder.AllOrderCurrentPagNum != 1 || orderInfoListIzi.Count > 1)
            {
                DataRow rowOrderTotalRow = tableOrder.NewRow();
                rowOrderTotalRow["Time"] = "合计";
                rowOrderTotalRow["TransactionsCode"] = "共" + AllOrderAllNum.ToString() + "条";
                // The totals are allOrderQty and allOrderUnTradeNum, which Order() raises together
                // with the counters of the unfinished view.
                rowOrderTotalRow["Qty"] = allOrderQty;
                rowOrderTotalRow["Balance"] = allOrderUnTradeNum;
                rowOrderTotalRow["AutoID"] = 100000;
                tableOrder.Rows.Add(rowOrderTotalRow);
            }

            return dataSet;
        }


        /// <summary>
        /// 成交委托浏览
        /// </summary>
        /// <param name="tradeQueryPagingRequestVO">请求对象</param>
        /// <param name="tradeAllNum">成交委托总条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryOrderTradePagingInfo(TradeQueryPagingRequestVO tradeQueryPagingRequestVO, ref int tradeAllNum)
        {
            // A page change rebuilds the trade buffer. On page 0 both trade buffers are merged by
            // TradeNO, so the two trade views stay in step with new fills.
            if (tradeQueryPagingRequestVO.CurrentPagNum > 0)
            {
                tradeListBufferF2.Clear();
            }

            TradeQueryPagingResponseVO resTrade = Global.TradeLibrary.TradeQueryPaging(tradeQueryPagingRequestVO);
            // TradeTotalRow is read before RetCode, and the list's Count is read right after. A
            // response must therefore carry both even when the query fails.
            tradeAllNum = resTrade.TradeTotalRow.TotalNum;

            if (resTrade.TradeInfoList.Count > 0)
            {
                if (tradeQueryPagingRequestVO.CurrentPagNum == 0)
                {
                    int tLBCountF2 = tradeListBufferF2.Count;
                    int tLBCountF4 = tradeListBufferF4.Count;
                    // When both buffers are empty, the first load fills both straight from the
                    // response without checking for duplicates.
                    if (tLBCountF2 == 0 && tLBCountF4 == 0)
                    {
                        this.tradeListBufferF2.AddRange(resTrade.TradeInfoList);
                        this.tradeListBufferF4.AddRange(resTrade.TradeInfoList);
                    }
                    else
                    {
                        for (int i = 0; i < resTrade.TradeInfoList.Count; i++)
                        {
                            bool isInList = false;
                            // The F2 search covers only the rows that were there before the loop,
                            // so trades added during this loop are not compared again.
                            for (int j = 0; j < tLBCountF2; j++)
                            {
                                if (resTrade.TradeInfoList[i].TradeNO == tradeListBufferF2[j].TradeNO)
                                {
                                    isInList = true;
                                    break;
                                }
                            }
                            // Trades already shown are left as they are, since trades do not
                            // change once recorded. New ones are added only while that view is on
                            // page 1.
                            if (!isInList && TradeClientApp.TradeClientAppBLL.OrderService.TradeCurrentPagNum == 1)
                            {
                                tradeListBufferF2.Add(resTrade.TradeInfoList[i]);
                            }

                            if (isInList)
                            {
                                isInList = false;
                            }

                            for (int j = 0; j < tLBCountF4; j++)
                            {
                                if (resTrade.TradeInfoList[i].TradeNO == tradeListBufferF4[j].TradeNO)
                                {
                                    isInList = true;
                                    break;
                                }
                            }
                            // F4 additions depend on MainFormPageF4's page number, while the F2
                            // additions above used OrderService's trade page number. Example: with
                            // F2 on page 2 and F4 on page 1, a new trade lands only in the F4
                            // buffer.
                            if (!isInList && TradeClientApp.MyControl.MainFormPageF4.TradeCurrentPagNumF4 == 1)
                            {
                                tradeListBufferF4.Add(resTrade.TradeInfoList[i]);
                            }
                        }

                    }
                }
                else
                {
                    // A page request fills only the F2 buffer, which was cleared above. F4 keeps
                    // its rows.
                    this.tradeListBufferF2.AddRange(resTrade.TradeInfoList);
                }

            }

            // The table is built from the F2 buffer after any merge, not from the response list.
            // Trades kept from earlier loads therefore still show after this call.
            List<TradeInfo> tradeInfoList = tradeListBufferF2;

            DataSet dataSet = new DataSet("tradeDataSet");
            DataTable tableTrade = new DataTable("Trade");
            DataColumn TradeNO = new DataColumn("TradeNo", typeof(long));
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn TradePrice = new DataColumn("Price", typeof(double));
            DataColumn TradeQuantity = new DataColumn("Qty", typeof(int));
            DataColumn LPrice = new DataColumn("LPrice", typeof(double));
            DataColumn Comm = new DataColumn("Comm", typeof(double));
            DataColumn Market = new DataColumn("Market");
            tableTrade.Columns.Add(TradeNO);
            tableTrade.Columns.Add(OrderNO);
            tableTrade.Columns.Add(Time);
            tableTrade.Columns.Add(CustomerID);
            tableTrade.Columns.Add(CommodityID);
            tableTrade.Columns.Add(BuySell);
            tableTrade.Columns.Add(SettleBasis);
            tableTrade.Columns.Add(TradePrice);
            tableTrade.Columns.Add(TradeQuantity);
            tableTrade.Columns.Add(LPrice);
            tableTrade.Columns.Add(Comm);
            tableTrade.Columns.Add(Market);
            tableTrade.Columns.Add("AutoID", typeof(int));
            tableTrade.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

            //排序
            tableTrade = HeadSort(tableTrade, Global.HTConfig["TradeOrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableTrade);

            // A failed query with an empty buffer returns the bare table. If rows are still
            // buffered, they are shown even though the query failed.
            if (tradeInfoList.Count == 0 && resTrade.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("成交情况查询错误："
                    + resTrade.RetMessage);
                return dataSet;
            }

            DataRow rowTrade;
            for (int k = 0; k < tradeInfoList.Count; k++)
            {
                TradeInfo ti = tradeInfoList[k];

                rowTrade = tableTrade.NewRow();
                rowTrade["TradeNo"] = ti.TradeNO;
                rowTrade["OrderNo"] = ti.OrderNO;
                rowTrade["Time"] = Global.toTime(ti.TradeTime);
                rowTrade["TransactionsCode"] = ti.CustomerID;
                rowTrade["CommodityID"] = ti.CommodityID;
                rowTrade["B_S"] = Global.BuySellStrArr[ti.BuySell];
                rowTrade["O_L"] = Global.SettleBasisStrArr[ti.SettleBasis];
                rowTrade["Price"] = ti.TradePrice;
                rowTrade["Qty"] = ti.TradeQuantity;
                rowTrade["LPrice"] = ti.TransferPrice;
                rowTrade["Comm"] = ti.Comm;
                rowTrade["Market"] = ti.MarketID;
                tableTrade.Rows.Add(rowTrade);
            }

            // "TR_P" is the server's name for trade price; the local column is "Price".
            string sort = tradeQueryPagingRequestVO.SortFld;
            if (sort == "TR_P")
            {
                sort = "Price";
            }
            if (tradeQueryPagingRequestVO.IsDesc == 0)
            {
                tableTrade.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableTrade.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableTrade.DefaultView.Count, j = tradeQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                tableTrade.DefaultView.AllowDelete = true;
                tableTrade.DefaultView.Delete(tradeQueryPagingRequestVO.RecordCount);
            }

            // This view decides whether to show its total row from the OrderService trade page
            // number. The trade view below uses the MainFormPageF4 number instead.
            if (TradeClientApp.TradeClientAppBLL.OrderService.TradeCurrentPagNum != 1 || tradeInfoList.Count > 1)
            {
                DataRow rowTradeTotalRow = tableTrade.NewRow();
                rowTradeTotalRow["Time"] = "合计";
                // The count and totals are the server's TradeTotalRow values, not sums of the rows
                // shown, so they stay the same whichever page is on screen.
                rowTradeTotalRow["TransactionsCode"] = "共" + tradeAllNum.ToString() + "条";
                rowTradeTotalRow["Qty"] = resTrade.TradeTotalRow.TotalQty;
                rowTradeTotalRow["Comm"] = resTrade.TradeTotalRow.TotalComm;
                rowTradeTotalRow["AutoID"] = 100000;
                tableTrade.Rows.Add(rowTradeTotalRow);
            }

            return dataSet;
        }

        /// <summary>
        /// 成交浏览
        /// </summary>
        /// <param name="tradeQueryPagingRequestVO">请求对象</param>
        /// <param name="tradeAllNum">成交委托总条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet QueryTradePagingInfo(TradeQueryPagingRequestVO tradeQueryPagingRequestVO, ref int tradeAllNum)
        {
            // Mirror of QueryOrderTradePagingInfo with the roles swapped. A page change clears the
            // F4 buffer, a page request fills F4 alone, and the table is built from F4 with the
            // TradeItems column order.
            if (tradeQueryPagingRequestVO.CurrentPagNum > 0)
            {
                tradeListBufferF4.Clear();
            }

            TradeQueryPagingResponseVO resTrade = Global.TradeLibrary.TradeQueryPaging(tradeQueryPagingRequestVO);
            tradeAllNum = resTrade.TradeTotalRow.TotalNum;

            if (resTrade.TradeInfoList.Count > 0)
            {
                if (tradeQueryPagingRequestVO.CurrentPagNum == 0)
                {
                    int tLBCountF2 = tradeListBufferF2.Count;
                    int tLBCountF4 = tradeListBufferF4.Count;
                    // When both buffers are empty, both are filled from this one response.
                    // Whichever trade view loads first therefore also fills the other view's
                    // buffer.
                    if (tLBCountF2 == 0 && tLBCountF4 == 0)
                    {
                        this.tradeListBufferF2.AddRange(resTrade.TradeInfoList);
                        this.tradeListBufferF4.AddRange(resTrade.TradeInfoList);
                    }
                    else
                    {
                        for (int i = 0; i < resTrade.TradeInfoList.Count; i++)
                        {
                            bool isInList = false;
                            for (int j = 0; j < tLBCountF2; j++)
                            {
                                if (resTrade.TradeInfoList[i].TradeNO == tradeListBufferF2[j].TradeNO)
                                {
                                    isInList = true;
                                    break;
                                }
                            }
                            if (!isInList && TradeClientApp.TradeClientAppBLL.OrderService.TradeCurrentPagNum == 1)
                            {
                                tradeListBufferF2.Add(resTrade.TradeInfoList[i]);
                            }

                            if (isInList)
                            {
                                isInList = false;
                            }

                            for (int j = 0; j < tLBCountF4; j++)
                            {
                                if (resTrade.TradeInfoList[i].TradeNO == tradeListBufferF4[j].TradeNO)
                                {
                                    isInList = true;
                                    break;
                                }
                            }
                            if (!isInList && TradeClientApp.MyControl.MainFormPageF4.TradeCurrentPagNumF4 == 1)
                            {
                                tradeListBufferF4.Add(resTrade.TradeInfoList[i]);
                            }
                        }

                    }
                }
                else
                {
                    this.tradeListBufferF4.AddRange(resTrade.TradeInfoList);
                }

            }

            List<TradeInfo> tradeInfoList = tradeListBufferF4;

            DataSet dataSet = new DataSet("tradeDataSet");
            DataTable tableTrade = new DataTable("Trade");
            DataColumn TradeNO = new DataColumn("TradeNo", typeof(long));
            DataColumn Time = new DataColumn("Time");
            DataColumn CustomerID = new DataColumn("TransactionsCode");
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn BuySell = new DataColumn("B_S");
            DataColumn SettleBasis = new DataColumn("O_L");
            DataColumn TradePrice = new DataColumn("Price", typeof(double));
            DataColumn TradeQuantity = new DataColumn("Qty", typeof(int));
            DataColumn TransferPL = new DataColumn("Liqpl", typeof(double));
            DataColumn TransferPrice = new DataColumn("LPrice", typeof(double));
            DataColumn Comm = new DataColumn("Comm", typeof(double));
            DataColumn Market = new DataColumn("Market");
            tableTrade.Columns.Add(TradeNO);
            tableTrade.Columns.Add(Time);
            tableTrade.Columns.Add(CustomerID);
            tableTrade.Columns.Add(CommodityID);
            tableTrade.Columns.Add(BuySell);
            tableTrade.Columns.Add(SettleBasis);
            tableTrade.Columns.Add(TradePrice);
            tableTrade.Columns.Add(TradeQuantity);
            tableTrade.Columns.Add(TransferPL);
            tableTrade.Columns.Add(TransferPrice);
            tableTrade.Columns.Add(Comm);
            tableTrade.Columns.Add(Market);
            tableTrade.Columns.Add("AutoID", typeof(int));
            tableTrade.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

            //排序
            tableTrade = HeadSort(tableTrade, Global.HTConfig["TradeItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableTrade);

            if (tradeInfoList.Count == 0 && resTrade.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("成交情况查询错误："
                    + resTrade.RetMessage);
                return dataSet;
            }

            DataRow rowTrade;
            for (int k = 0; k < tradeInfoList.Count; k++)
            {
                TradeInfo ti = tradeInfoList[k];

                rowTrade = tableTrade.NewRow();
                rowTrade["TradeNo"] = ti.TradeNO;
                rowTrade["Time"] = Global.toTime(ti.TradeTime);
                rowTrade["TransactionsCode"] = ti.CustomerID;
                rowTrade["CommodityID"] = ti.CommodityID;
                rowTrade["B_S"] = Global.BuySellStrArr[ti.BuySell];
                rowTrade["O_L"] = Global.SettleBasisStrArr[ti.SettleBasis];
                rowTrade["Price"] = ti.TradePrice;
                rowTrade["Qty"] = ti.TradeQuantity;
                rowTrade["Liqpl"] = ti.TransferPL;
                rowTrade["LPrice"] = ti.TransferPrice;
                rowTrade["Comm"] = ti.Comm;
                rowTrade["Market"] = ti.MarketID;
                tableTrade.Rows.Add(rowTrade);
            }

            string sort = tradeQueryPagingRequestVO.SortFld;
            if (sort == "TR_P")
            {
                sort = "Price";
            }
            if (tradeQueryPagingRequestVO.IsDesc == 0)
            {
                tableTrade.DefaultView.Sort = sort + " ASC ";
            }
            else
            {
                tableTrade.DefaultView.Sort = sort + " Desc ";
            }

            //仅使dataGridView中的行数等于请求的记录数
            //建立循环，删除数据行，调用Deleted
            for (int i = tableTrade.DefaultView.Count, j = tradeQueryPagingRequestVO.RecordCount; j < i; j++)
            {
                tableTrade.DefaultView.AllowDelete = true;
                tableTrade.DefaultView.Delete(tradeQueryPagingRequestVO.RecordCount);
            }

            // Unlike the F2 view, this total row also carries the summed liquidation P/L.
            if (TradeClientApp.MyControl.MainFormPageF4.TradeCurrentPagNumF4 != 1 || tradeInfoList.Count > 1)
            {
                DataRow rowTradeTotalRow = tableTrade.NewRow();
                rowTradeTotalRow["Time"] = "合计";
                rowTradeTotalRow["TransactionsCode"] = "共" + tradeAllNum.ToString() + "条";
                rowTradeTotalRow["Qty"] = resTrade.TradeTotalRow.TotalQty;
                rowTradeTotalRow["Liqpl"] = resTrade.TradeTotalRow.TotalLiqpl;
                rowTradeTotalRow["Comm"] = resTrade.TradeTotalRow.TotalComm;
                rowTradeTotalRow["AutoID"] = 100000;
                tableTrade.Rows.Add(rowTradeTotalRow);
            }

            return dataSet;
        }


        /// <summary>
        /// 计算最大交易量
        /// </summary>
        /// <param name="commodityInfo">商品信息</param>
        /// <param name="price">价格</param>
        /// <param name="B_SType">交易类型</param>
        /// <param name="O_LType">收益方式</param>
        /// <param name="prevClear">预清标记</param>
        /// <returns>当前交易商可交易的最大量</returns>
        public long CalculatLargestTradeNum(CommodityInfo commodityInfo, double price,
            short B_SType, short O_LType, int prevClear, string MarketID, string CustomerID)
        {
            double mostHand = 0;

            // Settlement type 1 sizes the order from available funds. Any other type sizes it from
            // the position that can be closed.
            if (O_LType == 1)
            {
                //可用资金总额
                double allFunds = 0;
                //交易价格
                double tradePrice = price;
                //保证金方式
                short marginType = 1;
                //买保证金
                double buyMarginUnit = 0;
                //卖保证金
                double sellMarginUnit = 0;
                double buyMarginUnit_G = 0;
                double sellMarginUnit_G = 0;
                //交易手续费
                short commType = 1;
                //手续费率
                double commRate = 0;
                //每手收费
                double commUnit = 0;
                // ctrtSize times the price gives the value of one lot. A size of zero or less
                // leaves both the margin and the fee at 0, which leads to the 99999 cap below.
                double ctrtSize = 0;

                //每手交易保证金
                double CMargin = 0;
                //交易手续费
                double CComm = 0;

                //查询用户资金信息
                FirmInfoResponseVO resFundsInfo = QueryFundsInfo();
                // Spendable funds are real funds plus pledged funds. A total of zero or less means
                // nothing can be opened.
                allFunds = resFundsInfo.RealFund + resFundsInfo.ImpawnFund;

                // All commodity fields are read before the fund check. A null commodityInfo
                // therefore throws even when the funds are zero.
                marginType = commodityInfo.MarginType;
                buyMarginUnit = commodityInfo.BMargin;
                sellMarginUnit = commodityInfo.SMargin;
                buyMarginUnit_G = commodityInfo.BMargin_g;
                sellMarginUnit_G = commodityInfo.SMargin_g;
                commType = commodityInfo.CommType;
                ctrtSize = commodityInfo.CtrtSize;

                if (allFunds <= 0)
                {
                    return 0;
                }

                try
                {
                    // BOpenComm is used for both B_SType values. The sell branch below reads the
                    // same commUnit.
                    commUnit = commodityInfo.BOpenComm;
                }
                catch
                {
                    commUnit = 0;
                }

                // A margin of -1 means full value: price times contract size per lot. With
                // marginType 2 the margin is a fixed amount per lot. Otherwise it is a percentage
                // of price times size. Either way, the _g part is subtracted first.
                if (B_SType == 1)
                {
                    // The buy side runs only when the buy margin is positive or exactly -1, and
                    // the price and size are both positive. Otherwise the margin and the fee stay
                    // 0.
                    if ((buyMarginUnit > 0 || buyMarginUnit == -1) && tradePrice > 0 && ctrtSize > 0)
                    {
                        if (marginType == 2)
                        {
                            if (buyMarginUnit == -1)
                            {
                                // Full-value case: a price of 100 and a size of 10 give a margin
                                // of 1000 per lot, and marginType does not change that.
                                CMargin = tradePrice * ctrtSize;
                            }
                            else
                            {
                                // Fixed margin per lot: BMargin 50 and BMargin_g 10 give 40 per
                                // lot, whatever the price.
                                CMargin = buyMarginUnit - buyMarginUnit_G;
                            }
                        }
                        else
                        {
                            if (buyMarginUnit == -1)
                            {
                                CMargin = tradePrice * ctrtSize;
                            }
                            else
                            {
                                // Example: price 100, size 10, BMargin 10, BMargin_g 2 gives
                                // 100*10*8/100 = 80 per lot.
                                CMargin = tradePrice * ctrtSize
                                    * (buyMarginUnit - buyMarginUnit_G) / 100;
                            }

                        }
                        if (commType == 2)
                        {
                            CComm = commUnit;
                        }
                        else
                        {
                            // commType 2 means a fixed fee per lot. Otherwise the fee is a
                            // percentage of contract value. Example: 100*10*0.5/100 = 5 per lot.
                            CComm = tradePrice * ctrtSize * commUnit / 100;
                        }
                    }
                }
                else if (B_SType == 2)
                {
                    // The sell side mirrors the buy side, using SMargin and SMargin_g. Example
                    // with marginType 2: SMargin 50, SMargin_g 10, commType 2 and BOpenComm 3 give
                    // 40 + 3 = 43 per lot, so funds of 1000 allow 1000 / 43 = 23.25 lots, returned
                    // as 23.
                    if ((sellMarginUnit > 0 || sellMarginUnit == -1) && tradePrice > 0 && ctrtSize > 0)
                    {
                        if (marginType == 2)
                        {
                            if (sellMarginUnit == -1)
                            {
                                CMargin = tradePrice * ctrtSize;
                            }
                            else
                            {
                                CMargin = sellMarginUnit - sellMarginUnit_G;
                            }
                        }
                        else
                        {
                            if (sellMarginUnit == -1)
                            {
                                CMargin = tradePrice * ctrtSize;
                            }
                            else
                            {
                                CMargin = tradePrice * ctrtSize
                                    * (sellMarginUnit - sellMarginUnit_G) / 100;
                            }
                        }
                        if (commType == 2)
                        {
                            CComm = commUnit;
                        }
                        else
                        {
                            CComm = tradePrice * ctrtSize * commUnit / 100;
                        }
                    }
                }

                if (CMargin + CComm > 0)
                {
                    // Continuing the example: 8500 / (80 + 5) = 100 lots. The cast on return
                    // truncates fractions, so 100.9 becomes 100.
                    mostHand = allFunds / (CMargin + CComm);
                }
                else
                {
                    // With no per-lot cost, for example a B_SType other than 1 or 2 or a zero
                    // price, the result is capped at 99999.
                    mostHand = 99999;
                }
            }
            else
            {
                // The holding query is filtered by user and commodity only. Matching by customer
                // happens in the loop below.
                HoldingQueryRequestVO holdingReq = new HoldingQueryRequestVO();
                holdingReq.UserID = Global.UserID;
                holdingReq.CommodityID = commodityInfo.CommodityID;
                HoldingQueryResponseVO holdingRes = Global.TradeLibrary.HoldingQuery(holdingReq);
                if (holdingRes.RetCode == ErrorCode.SUCCESS)
                {
                    List<HoldingInfo> holdingInfoList = holdingRes.HoldingInfoList as List<HoldingInfo>;
                    for (int i = 0; i < holdingInfoList.Count; i++)
                    {
                        HoldingInfo holdingInfo = holdingInfoList[i];
                        // CustomerID is compared with string.Equals, which is ordinal and
                        // case-sensitive, so the code must match exactly.
                        if (holdingInfo.CustomerID.Equals(CustomerID))
                        {
                            // Closing a buy uses the sell position that can be closed, and closing
                            // a sell uses the buy position. Only the first holding matching
                            // CustomerID counts. If none matches or the query fails, the result is
                            // 0.
                            if (B_SType == 1)
                            {
                                mostHand = holdingInfo.SellVHolding;
                            }
                            else
                            {
                                mostHand = holdingInfo.BuyVHolding;
                            }
                            break;
                        }
                    }
                }
            }
            return (long)mostHand;
        }

        /// <summary>
        /// 获取新版详细版本信息
        /// </summary>
        /// <param name="req">请求</param>
        /// <returns>返回详细版本</returns>
        public TradeVersionInfo.VersionInfo GetDetailServerVersion(VerifyVersionRequestVO req)
        {
            // Only the server version string from a successful VerifyVersion is used.
            // DetailVersion turns it into the detailed version object that is returned.
            VerifyVersionResponseVO res = Global.TradeLibrary.VerifyVersion(req);

            if (res.RetCode == ErrorCode.SUCCESS)
            {
                string strQSVersion = res.ServerVersion;
                //返回详细版本信息
                DetailVersion detailVersion = new DetailVersion();
                TradeVersionInfo.VersionInfo serverDetailVerInfo= detailVersion.GetDetailVersion(strQSVersion);
                return serverDetailVerInfo; 
            }

            // Null means the version check failed.
            return null;
        }

        /// <summary>
        /// 条件下单
        /// </summary>
        /// <param name="req">请求对象</param>
        /// <returns>返回条件下单响应对象</returns>
        public ConditionOrderResponseVO ConditionOrder(ConditionOrderRequestVO req)
        {
            // Passed straight through. Unlike Order(), nothing is recorded locally here, so a new
            // conditional order shows in the buffers only once a conditional-order query returns
            // it.
            return Global.TradeLibrary.ConditionOrder(req);
        }

        /// <summary>
        /// 条件下单撤单
        /// </summary>
        /// <param name="req">请求对象</param>
        /// <returns>返回条件下单撤单响应对象</returns>
        public ConditionRevokeResponseVO WithDrawConditionOrder(ConditionRevokeRequestVO req)
        {
            // The withdrawal is likewise passed straight through, without touching
            // ConditionQueryInfoListBuff or ConditionCurPageInfoListBuff.
            return Global.TradeLibrary.ConditionRevoke(req);
        }

        /// <summary>
        /// 查询条件下单
        /// </summary>
        /// <param name="conditionQueryRequestVO">请求</param>
        /// <param name="conditionOrderAllNum">返回总条数</param>
        /// <returns>返回查询结果集</returns>
        public DataSet ConditionQueryOrderInfo(ConditionQueryRequestVO conditionQueryRequestVO,ref long conditionOrderAllNum)
        {
            ConditionQueryResponseVO resCondition = Global.TradeLibrary.ConditionQuery(conditionQueryRequestVO);

            List<ConditionQueryOrderInfo> conditionInfoList = resCondition.ConditionQueryInfoList;

            // This query merges every response into one buffer keyed by OrderNO and never clears
            // it. The reported count is the buffer size, not a server total.
            if (conditionInfoList != null)
            {
                for (int i = 0; i < conditionInfoList.Count; i++)
                {
                    bool isInList = false;
                    for (int j = 0; j < ConditionQueryInfoListBuff.Count; j++)
                    {
                        // A matching OrderNO is replaced in place, so its state updates, and a new
                        // one is added at the end. The scan covers the buffer as it grows, so two
                        // entries with the same OrderNO in one response leave one row, holding the
                        // later entry.
                        if (conditionInfoList[i].OrderNO == ConditionQueryInfoListBuff[j].OrderNO )
                        {
                            ConditionQueryInfoListBuff[j] = conditionInfoList[i];
                            isInList = true;
                            break;
                        }
                    }
                    if (!isInList)
                    {
                        ConditionQueryInfoListBuff.Add(conditionInfoList[i]);
                    }
                }
            }

            DataSet dataSet = new DataSet("ConditionDataSet");
            DataTable tableCondition = new DataTable("Corder");
            //构建结果集
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn B_S = new DataColumn("B_S");
            DataColumn O_L = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(long));
            DataColumn ConditionCommodityID = new DataColumn("ConditionCommodityID");
            DataColumn CoditionType = new DataColumn("CoditionType");
            DataColumn ConditionSign = new DataColumn("ConditionSign");
            DataColumn ConditionPrice = new DataColumn("ConditionPrice", typeof(double));
            DataColumn PrepareTime = new DataColumn("PrepareTime");
            DataColumn MatureTime = new DataColumn("MatureTime");
            DataColumn OrderTime = new DataColumn("OrderTime");
            DataColumn OrderState = new DataColumn("OrderState");
            DataColumn TransactionsCode = new DataColumn("TransactionsCode");
            tableCondition.Columns.Add(OrderNO);
            tableCondition.Columns.Add(CommodityID);
            // OrderState is added third, before B_S. The ConditionOrderItems setting then decides
            // the order that is shown.
            tableCondition.Columns.Add(OrderState);
            tableCondition.Columns.Add(B_S);
            tableCondition.Columns.Add(O_L);
            tableCondition.Columns.Add(Price);
            tableCondition.Columns.Add(Qty);
            tableCondition.Columns.Add(ConditionCommodityID);
            tableCondition.Columns.Add(CoditionType);
            tableCondition.Columns.Add(ConditionSign);
            tableCondition.Columns.Add(ConditionPrice);
            tableCondition.Columns.Add(PrepareTime);
            tableCondition.Columns.Add(MatureTime);
            tableCondition.Columns.Add(OrderTime);
            tableCondition.Columns.Add(TransactionsCode);

            //排序
            tableCondition = HeadSort(tableCondition, Global.HTConfig["ConditionOrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableCondition);

            // On failure the merge above has still run, so the buffer keeps the failed response's
            // rows, if it carried any, while the table returned is empty.
            if (resCondition.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("条件下单查询错误："
                    + resCondition.RetMessage);
                return dataSet;
            }

            // The count is set only on success; on failure the caller's value is left unchanged.
            conditionOrderAllNum = ConditionQueryInfoListBuff.Count;

            // Unlike the paged conditional view, this table has no AutoID column, no total row, no
            // sort and no trim, so every buffered order is shown in buffer order.
            DataRow rowQueryInfo;
            for (int i = 0; i < ConditionQueryInfoListBuff.Count; i++)
            {
                ConditionQueryOrderInfo condition = ConditionQueryInfoListBuff[i];
                rowQueryInfo = tableCondition.NewRow();
                rowQueryInfo["OrderNo"] = condition.OrderNO;
                rowQueryInfo["CommodityID"] = condition.CommodityID;
                rowQueryInfo["B_S"] = Global.
                    BuySellStrArr[condition.BuySell_Type];
                rowQueryInfo["O_L"] = Global.
                    SettleBasisStrArr[condition.SettleBasis];
                rowQueryInfo["Price"] = condition.OrderPrice;
                rowQueryInfo["Qty"] = condition.OrderQuantity;
                rowQueryInfo["ConditionCommodityID"] = condition.Condition_CommodityID;
                rowQueryInfo["CoditionType"] = Global.
                    ConditionTypeStrArr[condition.ConditionType];
                rowQueryInfo["ConditionSign"] = Global.
                    ConditionSignStrArr[(condition.ConditionOperator + 2)];
                rowQueryInfo["ConditionPrice"] = condition.ConditionPrice;
                // PrePareTime must hold at least 10 characters, otherwise Substring throws. Only
                // the date part is shown.
                rowQueryInfo["PrepareTime"] = condition.PrePareTime.Substring(0,10);
                rowQueryInfo["MatureTime"] = condition.MatureTime;
                // An OrderTime of length 0 or 1 is shown as it is; longer values must parse as a
                // date or Convert throws.
                if (condition.OrderTime.Length > 1)
                {
                    rowQueryInfo["OrderTime"] = Convert.ToDateTime(condition.OrderTime).ToString();
                }
                else
                {
                    rowQueryInfo["OrderTime"] = condition.OrderTime;
                }
                // OrderStare is stored as given, without going through a text array as the other
                // codes do.
                rowQueryInfo["OrderState"] = condition.OrderStare;
                rowQueryInfo["TransactionsCode"] = condition.CustomerID;
                tableCondition.Rows.Add(rowQueryInfo);
            }
            return dataSet;
        }


        /// <summary>
        /// 条件查询浏览
        /// </summary>
        /// <param name="conditionQueryRequestVO">请求</param>
        /// <param name="conditionOrderAllNum"></param>
        /// <returns></returns>
        public DataSet ConditionCurPageOrderInfo(ConditionQueryRequestVO conditionQueryRequestVO, ref long conditionOrderAllNum)
        {
            // A positive page number clears the page buffer. The server's TotalInfo is read before
            // RetCode is checked, so a response must carry it even on failure.
            if (conditionQueryRequestVO.PageNumber > 0)
            {
                ConditionCurPageInfoListBuff.Clear();
            }
            ConditionQueryResponseVO resCondition = Global.TradeLibrary.ConditionQuery(conditionQueryRequestVO);
            conditionOrderAllNum = resCondition.TotalInfo.TotalNum;
            List<ConditionQueryOrderInfo> conditionInfoList = resCondition.ConditionQueryInfoList;

            int cPageLBCount = ConditionCurPageInfoListBuff.Count;

            if (conditionInfoList != null)
            {
                //当页码为0时，做纠正操作
                if (cPageLBCount == 0)
                {
                    // An empty buffer is filled straight from the response, whatever the page
                    // number. The first load therefore needs no matching step and skips the page-1
                    // check.
                    ConditionCurPageInfoListBuff.AddRange(conditionInfoList);
                }
                else if (conditionQueryRequestVO.PageNumber == 0)
                {
                    for (int i = 0; i < conditionInfoList.Count; i++)
                    {
                        bool isInList = false;
                        for (int j = 0; j < cPageLBCount; j++)
                        {
                            if (conditionInfoList[i].OrderNO == ConditionCurPageInfoListBuff[j].OrderNO)
                            {
                                ConditionCurPageInfoListBuff[j] = conditionInfoList[i];
                                isInList = true;
                                break;
                            }
                        }
                        // New orders join only while ConditionOrder is on page 1, as in the other
                        // merged views. A row already shown is replaced in place, so its state
                        // updates.
                        if (!isInList && TradeClientApp.ConditionOrder.ConditionOrderCurPageNum == 1)
                        {
                            ConditionCurPageInfoListBuff.Add(conditionInfoList[i]);
                        }
                    }
                }
                else
                {
                    // A page request adds the server's page to the buffer that was just cleared
                    // above.
                    ConditionCurPageInfoListBuff.AddRange(conditionInfoList);
                }

            }

            DataSet dataSet = new DataSet("ConditionDataSet");
            DataTable tableCondition = new DataTable("Corder");
            //构建结果集
            DataColumn OrderNO = new DataColumn("OrderNo", typeof(long));
            DataColumn CommodityID = new DataColumn("CommodityID");
            DataColumn B_S = new DataColumn("B_S");
            DataColumn O_L = new DataColumn("O_L");
            DataColumn Price = new DataColumn("Price", typeof(double));
            DataColumn Qty = new DataColumn("Qty", typeof(long));
            DataColumn ConditionCommodityID = new DataColumn("ConditionCommodityID");
            DataColumn CoditionType = new DataColumn("CoditionType");
            DataColumn ConditionSign = new DataColumn("ConditionSign");
            DataColumn ConditionPrice = new DataColumn("ConditionPrice", typeof(double));
            DataColumn PrepareTime = new DataColumn("PrepareTime");
            DataColumn MatureTime = new DataColumn("MatureTime");
            DataColumn OrderTime = new DataColumn("OrderTime");
            DataColumn OrderState = new DataColumn("OrderState");
            DataColumn TransactionsCode = new DataColumn("TransactionsCode");
            tableCondition.Columns.Add(OrderNO);
            tableCondition.Columns.Add(CommodityID);
            tableCondition.Columns.Add(OrderState);
            tableCondition.Columns.Add(B_S);
            tableCondition.Columns.Add(O_L);
            tableCondition.Columns.Add(Price);
            tableCondition.Columns.Add(Qty);
            tableCondition.Columns.Add(ConditionCommodityID);
            tableCondition.Columns.Add(CoditionType);
            tableCondition.Columns.Add(ConditionSign);
            tableCondition.Columns.Add(ConditionPrice);
            tableCondition.Columns.Add(PrepareTime);
            tableCondition.Columns.Add(MatureTime);
            tableCondition.Columns.Add(OrderTime);
            tableCondition.Columns.Add(TransactionsCode);
            // AutoID is hidden and set only on the total row, as in the paged order and trade
            // tables.
            tableCondition.Columns.Add("AutoID", typeof(int));
            tableCondition.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

            //排序
            tableCondition = HeadSort(tableCondition, Global.HTConfig["ConditionOrderItems"].ToString().Split(new char[] { ';' }));

            dataSet.Tables.Add(tableCondition);

            if (resCondition.RetCode != ErrorCode.SUCCESS)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("条件下单查询错误："
                    + resCondition.RetMessage);
                return dataSet;
            }

            // Rows are shown in buffer order. Unlike the paged order and trade views, this one
            // applies no view sort and no trim to RecordCount.
            DataRow rowQueryInfo;
            for (int i = 0; i < ConditionCurPageInfoListBuff.Count; i++)
            {
                ConditionQueryOrderInfo condition = ConditionCurPageInfoListBuff[i];
                rowQueryInfo = tableCondition.NewRow();
                rowQueryInfo["OrderNo"] = condition.OrderNO;
                rowQueryInfo["CommodityID"] = condition.CommodityID;
                rowQueryInfo["B_S"] = Global.
                    BuySellStrArr[condition.BuySell_Type];
                rowQueryInfo["O_L"] = Global.
                    SettleBasisStrArr[condition.SettleBasis];
                rowQueryInfo["Price"] = condition.OrderPrice;
                rowQueryInfo["Qty"] = condition.OrderQuantity;
                rowQueryInfo["ConditionCommodityID"] = condition.Condition_CommodityID;
                rowQueryInfo["CoditionType"] = Global.
                    ConditionTypeStrArr[condition.ConditionType];
                rowQueryInfo["ConditionSign"] = Global.
                    ConditionSignStrArr[(condition.ConditionOperator + 2)];
                rowQueryInfo["ConditionPrice"] = condition.ConditionPrice;
                rowQueryInfo["PrepareTime"] = condition.PrePareTime.Substring(0, 10);
                rowQueryInfo["MatureTime"] = condition.MatureTime;
                if (condition.OrderTime.Length > 1)
                {
                    rowQueryInfo["OrderTime"] = Convert.ToDateTime(condition.OrderTime).ToString();
                }
                else
                {
                    rowQueryInfo["OrderTime"] = condition.OrderTime;
                }
                rowQueryInfo["OrderState"] = condition.OrderStare;
                rowQueryInfo["TransactionsCode"] = condition.CustomerID;
                tableCondition.Rows.Add(rowQueryInfo);
            }

            // The total row is placed in CommodityID/B_S because this table has no Time column.
            if (TradeClientApp.ConditionOrder.ConditionOrderCurPageNum != 1 || ConditionCurPageInfoListBuff.Count > 1)
            {
                DataRow rowSumInfo = tableCondition.NewRow();
                rowSumInfo["CommodityID"] = "合计";
                // The count text is the server's TotalNum, read earlier, and Qty is the server's
                // TotalQty, not a sum of the rows shown.
                rowSumInfo["B_S"] = "共" + conditionOrderAllNum.ToString() + "条";
                rowSumInfo["Qty"] = resCondition.TotalInfo.TotalQty;
                rowSumInfo["AutoID"] = 100000;
                tableCondition.Rows.Add(rowSumInfo);
            }

            return dataSet;
        }

    }
}
