/*
 * Loads a user's unfilled orders and filled trades through the DataProcess singleton and shapes
 * them for two DataGridViews. Each side runs in one of two modes. When IsOrderNew or
 * TradeService.IsTradeNew is set, sort and page parameters are passed to dataProcess. Otherwise
 * the whole result is fetched once, a total row is appended, and OrderF2 or TradeOrderF2 sorts and
 * pages it locally. DelegateLoad, SelectOrderInfo and SelectTradeOrderInfo queue their queries on
 * the thread pool, store the result in a DataSet field and raise a Complete event so the caller
 * can bind it with FillUnTrade or FillTrade. Header clicks flip Library.Global.m_order and then
 * either re-query or re-slice the cached data.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;
using System.Threading;

namespace TradeClientApp.TradeClientAppBLL
{
    /// <summary>
    /// OrderService 
    /// </summary>
    public class OrderService
    {
        #region 声明

        /// <summary>
        /// Every query in this class goes through this one shared DataProcess instance.
        /// </summary>
        private Library.DataProcess dataProcess = Library.DataProcess.Instance();

        public bool isResetTradeOrderHeight = true;
        public bool isResetUnOrderHeight = true;


        #region 页面刷新标记
        /// <summary>
        /// Serialises queries: QueryOrderInfo, SelectOrderInfo and SelectTradeOrderInfo return at
        /// once while it is false. It is set true again only when their work finishes.
        /// </summary>
        public bool refreshOTFlag = true;
        #endregion


        #region 辅助变量

        /// <summary>
        /// 数据集为空时的合计
        /// </summary>
        private string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        /// <summary>
        /// Gates the column setup in SetUnTraderDGStyle. Unlike tradeOrder, FillUnTrade does not
        /// clear it, so that setup runs on every fill while it stays true.
        /// </summary>
        public bool order = true;
        private bool tradeOrder = true;
        /// <summary>
        /// 列的数据的处理
        /// </summary>
        OrderItemInfo orderItemInfo = new OrderItemInfo();
        /// <summary>
        /// Sort state for orders, used both in paged requests and in local sorting. IsDesc 1 means
        /// descending, matching ClickHeadUnTradeSort, which sets 1 when it switches m_order to "
        /// Desc ".
        /// </summary>
        public string OrderSortFld = "OrderNo";
        public short OrderIsDesc = 1;
        /// <summary>
        /// The first paged order query in QueryOrderInfoChild sends IsQueryAll 1, and later ones
        /// send 2.
        /// </summary>
        private bool orderQueryFirst = true;

        /// <summary>
        /// Stays true until the first trade header click. While true, local trade sorting uses
        /// TradeSortFld descending instead of m_order.
        /// </summary>
        private bool TradeOrderIsSort = true;
        private TradeOrderItemInfo tradeOrderItemInfo = new TradeOrderItemInfo();

        public string TradeSortFld = "TradeNo";
        public short TradeIsDesc = 1;
        /// <summary>
        /// Same role for orders as TradeOrderIsSort: true until the first order header click.
        /// </summary>
        private bool UnOrderIsSort = true;

        /// <summary>
        /// Static, so it is shared by every instance. True selects server paging for orders; false
        /// selects full load with a local total row.
        /// </summary>
        public static bool IsOrderNew = false;
        /// <summary>
        /// One-based page numbers. OrderF2 and TradeOrderF2 start their slice at (page - 1) *
        /// PagNum.
        /// </summary>
        public static int TradeCurrentPagNum = 1;
        public static int OrderCurrentPagNum = 1;
        #endregion

        /// <summary>
        /// Filled by OrderQueryPaging on a pool thread just before CompletePageData is raised.
        /// </summary>
        public DataSet orderQueryPaging;

        #region 委托信息
        private delegate void BoolCallback(bool result);
        public delegate void OverEventHander(object sender, EventArgs e);
        public delegate void OverPageEventHander(object sender, EventArgs e);
        public delegate void OverRefreshOrder(DataSet unOrderData, DataSet TradeOrderData);
        public delegate void OverSortEventHander(object sender, EventArgs e);

        /// <summary>
        /// 请求服务器后的事件处理
        /// </summary>
        public event OverEventHander CompleteQueryData;

        /// <summary>
        /// 请求服务器后的事件处理
        /// </summary>
        public event OverSortEventHander CompleteSortData;

        /// <summary>
        /// 请求服务器后的事件处理
        /// </summary>
        public event OverPageEventHander CompletePageData;

        /// <summary>
        /// 请求服务器后的事件处理
        /// </summary>
        public event OverRefreshOrder CompleteRefreshData;
        #endregion
        #endregion

        #region 初始化委托
        /// <summary>
        /// 执行请求数据
        /// </summary>
        public void DelegateLoad()
        {
            #region 新增查询实时处理

            // Resets the global order counter before a full reload.
            Global.orderCount = 0;


            ///定义请求服务器数据后返回的数据类
            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();

            orderQueryRequestVO.UserID = Global.UserID;

            // QueryOrderInfo runs on a pool thread, so CompleteQueryData handlers also run there.
            WaitCallback queryOrderData = new WaitCallback(QueryOrderInfo);
            ThreadPool.QueueUserWorkItem(queryOrderData, orderQueryRequestVO);
            #endregion
        }
        #endregion

        /// <summary>
        /// Performs the same reload as DelegateLoad, but synchronously on the caller's thread,
        /// blocking until both queries and the CompleteQueryData handlers return.
        /// </summary>
        public void RefreshTabF2()
        {
            Global.orderCount = 0;

            ///定义请求服务器数据后返回的数据类
            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();

            orderQueryRequestVO.UserID = Global.UserID;

            QueryOrderInfo(orderQueryRequestVO);
        }

        public void SelectTradeOrderInfo(string _TradeSortld, short _TradeIsDesc, int _TradeCurrentPag)
        {
            ///页面刷新的标记1(请求未完成时，后续请求将被忽略)
            if (!refreshOTFlag) return;
            // Cleared here on the caller's thread before queueing, and restored by
            // TradeQueryPaging once the query returns.
            refreshOTFlag = false;

            ///定义请求服务器数据后返回的数据类
            TradeInterface.Zenvovel.DataVO.TradeQueryPagingRequestVO tradeQueryRequestVO = new TradeQueryPagingRequestVO();

            tradeQueryRequestVO.UserID = Global.UserID;

            tradeQueryRequestVO.SortFld = _TradeSortld;
            // The grid's Price column is sent to the server under the name TR_P.
            if (tradeQueryRequestVO.SortFld == "Price") tradeQueryRequestVO.SortFld = "TR_P";
            tradeQueryRequestVO.IsDesc = _TradeIsDesc;
            tradeQueryRequestVO.CurrentPagNum = _TradeCurrentPag;

            // The page size is the global PagNum. The chosen page is given by CurrentPagNum, with
            // StartNum left at 0.
            tradeQueryRequestVO.RecordCount = Global.PagNum;

            tradeQueryRequestVO.StartNum = 0;

            WaitCallback TradeQueryCondition = new WaitCallback(TradeQueryPaging);
            ThreadPool.QueueUserWorkItem(TradeQueryCondition, tradeQueryRequestVO);
        }

        /// <summary>
        /// Result of TradeQueryPaging, read by CompleteSortData handlers.
        /// </summary>
        public DataSet tradeQueryPaging;

        /// <summary>
        /// 翻页的条件（正序和逆序）
        /// </summary>
        /// <param name="_tradeQueryRequestVO"></param>
        public void TradeQueryPaging(object _tradeQueryRequestVO)
        {
            TradeInterface.Zenvovel.DataVO.TradeQueryPagingRequestVO tradeQueryRequestVO =
                (TradeQueryPagingRequestVO)_tradeQueryRequestVO;

            // TradeService.TradeAllNum is passed by ref, so the query also updates the shared
            // total trade count.
            tradeQueryPaging = dataProcess.QueryOrderTradePagingInfo(tradeQueryRequestVO, ref TradeService.TradeAllNum);


            #region 页面刷新的标记2
            // The flag is restored before the event is raised, so a handler may start another
            // request.
            refreshOTFlag = true;
            #endregion
            // Raised on the pool thread that ran this method.
            CompleteSortData(null, null);
        }

        /// <summary>
        /// Server-paged order data and the page count computed by UnOrderSetPag.
        /// </summary>
        public DataSet orderPagingDataSet;
        public int OrderAllPag = 0;

        /// <summary>
        /// Full order result in local mode. The total row is appended to its Order table, and
        /// header clicks re-slice it through OrderF2.
        /// </summary>
        public DataSet orderDataSet;

        #region dataGridView点击头事件
        /// <summary>
        /// 未成交点击头事件
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        public void ClickHeadUnTradeSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Clearing this makes later local fills sort by m_order instead of the fixed " Desc ".
            UnOrderIsSort = false;
            if (OrderSortFld != dg.Columns[e.ColumnIndex].Name.ToString())
            {
                OrderSortFld = dg.Columns[e.ColumnIndex].Name.ToString();
            }

            if (Library.Global.isShowOrder)
            {
                Library.Global.AddAscOrDescStr(dg, e.ColumnIndex);
            }

            // Each click toggles direction. If m_order is " ASC ", OrderIsDesc becomes 1 and
            // m_order becomes " Desc ", so the next click reverses it again.
            if (Library.Global.m_order == " ASC ")
            {
                OrderIsDesc = 1;
                Library.Global.m_order = " Desc ";
            }
            else
            {
                OrderIsDesc = 0;
                Library.Global.m_order = " ASC ";
            }

            // In paged mode the server re-sorts the current page. Otherwise the cached
            // orderDataSet is sorted and sliced locally.
            if (IsOrderNew)
            {
                SelectOrderInfo(OrderSortFld, OrderIsDesc, OrderCurrentPagNum);
                return;
            }

            // orderDataSet still holds the total row, which OrderF2 keeps last on each page.
            dg.DataSource = OrderF2(orderDataSet, OrderSortFld, Library.Global.m_order);
        }

        /// <summary>
        /// 已成交点击头事件
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        public void ClickHeadTradeSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Mirrors ClickHeadUnTradeSort for the trade grid, using TradeSortFld, TradeIsDesc and
            // TradeService.IsTradeNew.
            TradeOrderIsSort = false;
            if (TradeSortFld != dg.Columns[e.ColumnIndex].Name.ToString())
            {
                TradeSortFld = dg.Columns[e.ColumnIndex].Name.ToString();
            }

            if (Library.Global.isShowOrder)
            {
                Library.Global.AddAscOrDescStr(dg, e.ColumnIndex);
            }

            if (Library.Global.m_order == " ASC ")
            {
                TradeIsDesc = 1;
                Library.Global.m_order = " Desc ";
            }
            else
            {
                TradeIsDesc = 0;
                Library.Global.m_order = " ASC ";
            }

            if (TradeService.IsTradeNew)
            {
                SelectTradeOrderInfo(TradeSortFld, TradeIsDesc, TradeCurrentPagNum);
                return;
            }

            // Re-slices the cached tradeOrderDataSet on the current trade page with the new
            // direction.
            dg.DataSource = TradeOrderF2(tradeOrderDataSet, TradeSortFld, Library.Global.m_order);
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 请求服务器数据
        /// </summary>
        /// <param name="_orderQueryRequestVO"></param>
        public void QueryOrderInfo(object _orderQueryRequestVO)
        {
            #region 新增查询实时处理
            //页面刷新的标记1(请求未完成时，后续请求将被忽略)
            if (!refreshOTFlag) return;
            // Stays false through both queries and the event below, so any select call made by a
            // CompleteQueryData handler returns early.
            refreshOTFlag = false;
            #endregion

            // Runs both the order query and the trade query before anything is reported.
            QueryOrderInfoChild(_orderQueryRequestVO);

            #region 新增查询实时处理

            // Raised on whichever thread called QueryOrderInfo: a pool thread from DelegateLoad,
            // or the caller's thread from RefreshTabF2.
            if (CompleteQueryData != null) CompleteQueryData(null, null);
            #endregion

            #region 页面刷新的标记2
            refreshOTFlag = true;
            #endregion
        }
        #endregion
        /// <summary>
        /// Total order count, set by ref in paged mode or from the row count in local mode. It
        /// feeds UnOrderSetPag and the re-query check in FillUnTrade.
        /// </summary>
        public int OrderAllNum = 10;

        #region DataGridView操作

        #region 设置合计行颜色
        /// <summary>
        /// 设置合计行颜色
        /// </summary>
        /// <param name="dg"></param>
        public void HjF2(DataGridView dg)
        {
            // A grid with one row or none is left untouched. Only a last row whose Time cell
            // equals the localised Total label is coloured and locked.
            if (dg.RowCount > 1)
            {
                if (dg.Rows[dg.RowCount - 1].Cells["Time"].Value.ToString().Trim() == Total)
                {
                    dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                    dg.Rows[dg.RowCount - 1].ReadOnly = true;
                }
            }
        }
        #endregion

        #region 添加未成交合计
        /// <summary>
        /// 添加未成交合计
        /// </summary>
        /// <param name="dataView"></param>
        public void DataViewAddQueryDgUnTradeSum(DataView dataView)
        {
            // Removes a previous total so that repeated calls on the same table do not stack
            // totals. The second-to-last row is checked first, and otherwise every row is scanned.
            if (dataView.Count > 1 && dataView[dataView.Count - 2].Row["Time"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 2);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            // A total is added only when at least two rows remain, so a single order gets no total
            // row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int qty = 0;
                int Balance = 0;
                // AutoID is added only to carry the total row's marker value. Data rows leave it
                // empty.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Every row must hold integer text in Qty and Balance, since an empty or
                    // non-numeric value makes int.Parse throw.
                    qty += int.Parse(dataView[i].Row["Qty"].ToString());
                    Balance += int.Parse(dataView[i].Row["Balance"].ToString());
                }

                string strTotalNum = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                DataRowView drView = dataView.AddNew();
                drView["Time"] = Total;
                // DataView.Count already includes the row being added. With 5 orders, Count is 6
                // and the label shows 5.
                drView["TransactionsCode"] = string.Format(strTotalNum, dataView.Count - 1);
                drView["Qty"] = qty;
                drView["Balance"] = Balance;
                // 100000 is the sort key that OrderF2 and TradeOrderF2 use, via AutoID ASC, to
                // keep this row after the data rows.
                drView["AutoID"] = 100000;
                drView.EndEdit();
                // Marks AutoID as Hidden in the table's column mapping.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }
        #endregion

        #region 添加成交合计
        /// <summary>
        /// 添加成交合计
        /// </summary>
        /// <param name="dataView"></param>
        public void DataViewAddQueryF2Sum(DataView dataView)
        {
            // Here the old total is looked for by Time, where the new total writes its label, and
            // expected to be the last row.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            if (dataView.Count > 1)
            {
                // Same steps as the order total, but it sums Qty and Comm. The casts require Qty
                // to be Int32 and Comm to be double in every row; any other type throws
                // InvalidCastException.
                dataView.AllowNew = true;
                int qty = 0;
                double Comm = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    qty += (Int32)dataView[i].Row["Qty"];
                    Comm += (double)dataView[i].Row["Comm"];
                }

                string strTotalNum = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                DataRowView drView = dataView.AddNew();
                drView["Time"] = Total;
                // With 7 trades, Count is 8 once the new row is in the view, so the label shows 7.
                drView["TransactionsCode"] = string.Format(strTotalNum, dataView.Count - 1);
                drView["Qty"] = qty;
                drView["Comm"] = Comm;
                // Same marker as the order total, keeping this row last under AutoID ASC.
                drView["AutoID"] = 100000;
                drView.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }
        #endregion

        private void TradeOrderSetPag()
        {
            // Ceiling division: 45 records at 20 per page gives 3 pages. At or below one page,
            // there is one page.
            if (TradeService.TradeAllNum > Global.PagNum)
            {
                if (TradeService.TradeAllNum % Global.PagNum == 0)
                {
                    TradeAllPag = TradeService.TradeAllNum / Global.PagNum;
                }
                else
                {
                    TradeAllPag = TradeService.TradeAllNum / Global.PagNum + 1;
                }
            }
            else
            {
                TradeAllPag = 1;
            }
        }

        public DataSet tradeOrderDataSet;

        public DataSet tradeOrderPagingDataSet;

        /// <summary>
        /// Page count for trades, set by TradeOrderSetPag from the shared TradeService.TradeAllNum.
        /// </summary>
        public int TradeAllPag = 0;

        public void QueryOrderInfoChild(object _orderQueryRequestVO)
        {
            // The request object only supplies MarketID for the local trade query. User and sort
            // fields are taken from Global and this instance.
            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;

            #region 判断是新表还是老表
            if (IsOrderNew)
            {
                TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryPagingRequestVO = new OrderQueryPagingRequestVO();

                orderQueryPagingRequestVO.UserID = Global.UserID;
                orderQueryPagingRequestVO.SortFld = OrderSortFld;
                // The grid's Price column is sent to the server under the name OR_P.
                if (orderQueryPagingRequestVO.SortFld == "Price") orderQueryPagingRequestVO.SortFld = "OR_P";
                orderQueryPagingRequestVO.IsDesc = OrderIsDesc;
                // orderQueryFirst is per instance, so only this instance's first paged load asks
                // with IsQueryAll 1.
                if (this.orderQueryFirst)
                {
                    this.orderQueryFirst = false;
                    orderQueryPagingRequestVO.IsQueryAll = 1;
                }
                else
                {
                    orderQueryPagingRequestVO.IsQueryAll = 2;
                }
                orderQueryPagingRequestVO.RecordCount = Global.PagNum;

                // OrderAllNum is updated by ref, then turned into a page count.
                orderPagingDataSet = dataProcess.QueryPagingOrderInfo(orderQueryPagingRequestVO, ref OrderAllNum);
                UnOrderSetPag();
            }
            else
            {
                orderDataSet = dataProcess.QueryOrderInfo(orderQueryRequestVO);
                // The count comes from the fresh result, before any total row is appended.
                OrderAllNum = orderDataSet.Tables["Order"].Rows.Count;

                UnOrderSetPag();
            }
            #endregion

            #region 判断是新表还是老表
            // The trade half is independent of the order half and chooses its mode from
            // TradeService.IsTradeNew.
            if (TradeService.IsTradeNew)
            {
                ///定义请求服务器数据后返回的数据类
                TradeInterface.Zenvovel.DataVO.TradeQueryPagingRequestVO tradeQueryRequestVO = new TradeQueryPagingRequestVO();

                tradeQueryRequestVO.UserID = Global.UserID;
                tradeQueryRequestVO.IsDesc = TradeIsDesc;
                tradeQueryRequestVO.SortFld = TradeSortFld;
                if (tradeQueryRequestVO.SortFld == "Price") tradeQueryRequestVO.SortFld = "TR_P";
                tradeQueryRequestVO.RecordCount = Global.PagNum;

                tradeQueryRequestVO.StartNum = 0;
                // The paged trade result goes to tradeOrderPagingDataSet, not tradeQueryPaging,
                // which only TradeQueryPaging fills.
                tradeOrderPagingDataSet = dataProcess.QueryOrderTradePagingInfo(tradeQueryRequestVO, ref TradeService.TradeAllNum);

                TradeOrderSetPag();
            }
            else
            {
                TradeInterface.Zenvovel.DataVO.TradeQueryRequestVO tradeQueryRequestVO = new TradeQueryRequestVO();

                tradeQueryRequestVO.UserID = Global.UserID;
                tradeQueryRequestVO.MarketID = orderQueryRequestVO.MarketID;

                tradeOrderDataSet = dataProcess.QueryTradeOrderInfo(tradeQueryRequestVO);
                // The count is taken before DataViewAddQueryF2Sum appends the total row.
                TradeService.TradeAllNum = tradeOrderDataSet.Tables["Trade"].Rows.Count;
                TradeOrderSetPag();
            }
            #endregion
        }

        /// <summary>
        /// 重读DataGridView中成交数据
        /// </summary>
        public void RefreshDgOrderFill()
        {
            // Reloads order data only, on the caller's thread, without checking or changing
            // refreshOTFlag. The result is passed to CompleteRefreshData with null as the trade
            // argument.
            DataSet myDataSet = null;
            if (IsOrderNew)
            {
                TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryPagingRequestVO = new OrderQueryPagingRequestVO();

                orderQueryPagingRequestVO.UserID = Global.UserID;
                orderQueryPagingRequestVO.SortFld = OrderSortFld;
                if (orderQueryPagingRequestVO.SortFld == "Price") orderQueryPagingRequestVO.SortFld = "OR_P";
                orderQueryPagingRequestVO.IsDesc = OrderIsDesc;

                orderQueryPagingRequestVO.RecordCount = Global.PagNum;

                // Unlike QueryOrderInfoChild, this request leaves IsQueryAll unset.
                myDataSet = dataProcess.QueryPagingOrderInfoR(orderQueryPagingRequestVO, ref OrderAllNum);
                UnOrderSetPag();
            }
            else
            {
                // The result is only handed to the event, not stored in orderDataSet.
                myDataSet = dataProcess.QueryOrderInfo();
            }
            if (CompleteRefreshData != null)
            {
                CompleteRefreshData(myDataSet, null);
            }
        }
        private void UnOrderSetPag()
        {
            // Same ceiling division as the trade side: 20 records at 20 per page gives 1, as
            // does any count below one page.
            if (OrderAllNum >= Library.Global.PagNum)
            {
                if (OrderAllNum % Library.Global.PagNum == 0)
                {
                    OrderAllPag = OrderAllNum / Library.Global.PagNum;
                }
                else
                {
                    OrderAllPag = OrderAllNum / Library.Global.PagNum + 1;
                }
            }
            else
            {
                OrderAllPag = 1;
            }
        }
        /// <summary>
        /// Sorts the Order table and returns one page of it as a new table. The sortFld argument is
        /// the direction text, such as " Desc ", appended after columnName.
        /// </summary>
        public DataTable OrderF2(DataSet orderDS, string columnName, string sortFld)
        {

            DataTable dt = orderDS.Tables["Order"];
            DataRow[] rows;

            try
            {
                // AutoID first keeps the total row, marked 100000, after the data rows, and
                // columnName orders the rest.
                rows = dt.Select("", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (Exception)
            {
                // Reached when the sort expression fails, for example when no total was ever added
                // and AutoID does not exist. Rows are then sorted by the column alone.
                rows = dt.Select("", columnName + " " + sortFld);
            }

            // Clone copies only the schema, so the page is built into an empty table of the same
            // shape.
            DataTable newDt = dt.Clone();
            newDt.Clear();

            // With PagNum 20 and page 2, indices 20 through 39 are imported. The loop stops early
            // once past the last row.
            for (int i = (OrderCurrentPagNum - 1) * Library.Global.PagNum; i < OrderCurrentPagNum * Library.Global.PagNum; i++)
            {
                if (i >= rows.Length)
                {
                    break;
                }
                newDt.ImportRow(rows[i]);
                // When a full page ends before the last row, the last row, normally the total, is
                // appended too. With 45 rows and PagNum 20, page 1 gets rows 0–19 plus row 44,
                // which makes 21 rows.
                if (i == OrderCurrentPagNum * Library.Global.PagNum - 1 && i != rows.Length - 1)
                {
                    newDt.ImportRow(rows[rows.Length - 1]);
                }
            }

            return newDt;
        }

        /// <summary>
        /// DataGridView绑定数据未成交
        /// </summary>
        /// <param name="orderDataSet"></param>
        /// <param name="dg"></param>
        public void FillUnTrade(DataSet orderDataSet, DataGridView dg)
        {
            // A null DataSet binds this empty table and clears the grid.
            DataTable newDt = new DataTable();
            if (orderDataSet != null)
            {
                newDt = GetUnTradeDt(orderDataSet, dg);

                // Re-queries when the grid shows at most half a page while more records exist than
                // fit on one. With PagNum 20, that means 10 rows or fewer.
                if (dg.RowCount - 1 <= Library.Global.PagNum / 2 && IsOrderNew && OrderAllNum > Library.Global.PagNum)
                {
                    if (OrderCurrentPagNum > OrderAllPag)
                    {
                        // After rows disappear, the current page can exceed the new page count. It
                        // is pulled back to the last page before re-querying.
                        OrderCurrentPagNum = OrderAllPag;
                        SelectOrderInfo(OrderSortFld, OrderIsDesc, OrderCurrentPagNum);
                    }
                    else if (OrderCurrentPagNum == OrderAllPag)
                    {
                        // On the last page, only a grid with RowCount 1 triggers a re-query.
                        if (dg.RowCount == 1)
                        {
                            SelectOrderInfo(OrderSortFld, OrderIsDesc, OrderCurrentPagNum);
                        }
                    }
                    else
                    {
                        SelectOrderInfo(OrderSortFld, OrderIsDesc, OrderCurrentPagNum);
                    }
                }
            }
            WriteLog.WriteMsg("获取datatable，绑定数据");
            // Binding happens even when a re-query was queued above. That result arrives later
            // through CompletePageData.
            dg.DataSource = newDt;
            WriteLog.WriteMsg("绑定数据完成");
            SetUnTraderDGStyle(dg);
        }

        /// <summary>
        /// DataGridView绑定数据已成交
        /// </summary>
        /// <param name="orderDataSet"></param>
        /// <param name="dg"></param>
        public void FillTrade(DataSet orderDataSet, DataGridView dg)
        {
            // Unlike FillUnTrade, a null DataSet leaves the grid's current binding unchanged.
            DataTable newDt = new DataTable();
            if (orderDataSet != null)
            {
                newDt = GetTradeDt(dg, orderDataSet);
                // The column setup below runs once: it clears its own trade flag, so the order
                // grid styling in SetUnTraderDGStyle is not affected.
                dg.DataSource = newDt;
                //判断显示
                if (tradeOrder)
                {
                    for (int i = 0; i < dg.Columns.Count; i++)
                    {
                        //如果稍后配置类存在该列
                        ColItemInfo item = (ColItemInfo)tradeOrderItemInfo.m_htItemInfo[dg.Columns[i].Name];
                        // Columns without an entry in the configuration keep their defaults.
                        if (item != null)
                        {
                            dg.Columns[i].MinimumWidth = item.width;
                            dg.Columns[i].FillWeight = item.width;
                            dg.Columns[i].HeaderText = item.name;
                            dg.Columns[i].DefaultCellStyle.Format = item.format;
                            dg.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                            if (item.sortID == 1)
                            {
                                dg.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                            }
                            else
                            {
                                dg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            // A configured column stays visible only if its name followed by ";"
                            // appears in m_strItems.
                            if (!tradeOrderItemInfo.m_strItems.Contains(dg.Columns[i].Name + ";"))
                            {
                                dg.Columns[i].Visible = false;
                            }

                        }
                    }
                    tradeOrder = false;     //只执行一次排序
                }
            }
        }

        /// <summary>
        /// 获取成交DataTable
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataTable GetTradeDt(DataGridView dg, DataSet ds)
        {
            DataTable dataTable = new DataTable();
            // The view wraps the same Trade table, so a total row added through it goes into that
            // table.
            DataView dataView = new DataView(ds.Tables["Trade"]);
            if (!TradeService.IsTradeNew)
            {
                DataViewAddQueryF2Sum(dataView);
                if (dataView.Count > 1)
                {
                    // HjF2 styles the grid's current rows, before the table returned here is
                    // bound.
                    HjF2(dg);
                }
                if (TradeOrderIsSort)
                {
                    dataTable = TradeOrderF2(ds, TradeSortFld, " Desc ");
                }
                else
                {
                    dataTable = TradeOrderF2(ds, TradeSortFld, Library.Global.m_order);
                }
            }
            else
            {
                // The whole table is returned and its DefaultView sort is set. A grid bound to a
                // DataTable displays that DefaultView.
                dataTable = dataView.Table;    //合计行只在成交未成交时出现
                try
                {
                    if (TradeOrderIsSort)
                    {
                        dataView.Table.DefaultView.Sort = " AutoID ASC , TradeNo Desc ";
                    }
                    else
                    {
                        // m_order carries its own surrounding spaces, so it can be concatenated
                        // directly after the field name. TradeNo Desc breaks ties.
                        dataView.Table.DefaultView.Sort = " AutoID ASC , " + TradeSortFld + Library.Global.m_order + " , TradeNo Desc ";
                    }
                }
                catch (Exception)
                {
                    // Setting a sort that names a missing AutoID column throws, so the same order
                    // is retried without it.
                    if (TradeOrderIsSort)
                    {
                        dataView.Table.DefaultView.Sort = " TradeNo Desc ";
                    }
                    else
                    {
                        dataView.Table.DefaultView.Sort = TradeSortFld + Library.Global.m_order + " , TradeNo Desc ";
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Trade counterpart of OrderF2. It uses the Trade table and TradeCurrentPagNum, with the
        /// same AutoID-first sort and total-row repeat.
        /// </summary>
        public DataTable TradeOrderF2(DataSet tradeOrderDS, string columnName, string sortFld)
        {

            DataTable dt = tradeOrderDS.Tables["Trade"];
            DataRow[] rows;

            try
            {
                rows = dt.Select("", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (Exception)
            {
                rows = dt.Select("", columnName + " " + sortFld);
            }
            DataTable newDt = dt.Clone();
            newDt.Clear();
            for (int i = (TradeCurrentPagNum - 1) * Library.Global.PagNum; i < TradeCurrentPagNum * Library.Global.PagNum; i++)
            {
                if (i >= rows.Length)
                {
                    break;
                }
                newDt.ImportRow(rows[i]);
                // With 45 rows and PagNum 20, page 2 imports rows 20–39 and then row 44, the
                // total.
                if (i == TradeCurrentPagNum * Library.Global.PagNum - 1 && i != rows.Length - 1)
                {
                    newDt.ImportRow(rows[rows.Length - 1]);
                }
            }

            return newDt;
        }

        /// <summary>
        /// 获取未成交DataTable
        /// </summary>
        /// <param name="orderDataSet"></param>
        /// <param name="dg"></param>
        /// <returns></returns>
        private DataTable GetUnTradeDt(DataSet orderDataSet, DataGridView dg)
        {
            DataTable dataTable = new DataTable();
            // The view wraps the Order table itself, so the total added in local mode is stored in
            // orderDataSet.
            DataView dataView = new DataView(orderDataSet.Tables["Order"]);
            if (!IsOrderNew)
            {
                DataViewAddQueryDgUnTradeSum(dataView);
                if (dataView.Count > 1)
                {
                    HjF2(dg);
                }
                if (UnOrderIsSort)
                {
                    // Before any header click, the local order view is sorted by OrderSortFld
                    // descending.
                    dataTable = OrderF2(orderDataSet, OrderSortFld, " Desc ");
                }
                else
                {
                    dataTable = OrderF2(orderDataSet, OrderSortFld, Library.Global.m_order);
                }
            }
            else
            {
                // Paged mode returns the full Order table, with its DefaultView sorted AutoID
                // first and OrderNo descending as the tie-break.
                dataTable = dataView.Table;    //合计行只在成交未成交时出现
                try
                {
                    if (UnOrderIsSort)
                    {
                        dataView.Table.DefaultView.Sort = " AutoID ASC , OrderNo Desc ";
                    }
                    else
                    {
                        dataView.Table.DefaultView.Sort = " AutoID ASC , " + OrderSortFld + Library.Global.m_order + " , OrderNo Desc ";
                    }
                }
                catch (Exception)
                {
                    // Fallback for when the AutoID column does not exist.
                    if (UnOrderIsSort)
                    {
                        dataView.Table.DefaultView.Sort = " OrderNo Desc ";
                    }
                    else
                    {
                        dataView.Table.DefaultView.Sort = OrderSortFld + Library.Global.m_order + " , OrderNo Desc ";
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// 设置未成交DataGrid列风格
        /// </summary>
        /// <param name="dg"></param>
        private void SetUnTraderDGStyle(DataGridView dg)
        {
            //判断显示
            if (order)
            {
                // Applies the configured width, header text, number format and sort mode to each
                // grid column with an entry in orderItemInfo.
                for (int i = 0; i < dg.Columns.Count; i++)
                {
                    //如果稍后配置类存在该列
                    ColItemInfo item = (ColItemInfo)orderItemInfo.m_htItemInfo[dg.Columns[i].Name];
                    if (item != null)
                    {
                        dg.Columns[i].MinimumWidth = item.width;
                        dg.Columns[i].FillWeight = item.width;
                        dg.Columns[i].HeaderText = item.name;
                        dg.Columns[i].DefaultCellStyle.Format = item.format;
                        dg.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                        if (item.sortID == 1)
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // The bare column name is looked for in m_strItems, without the ";" that
                        // FillTrade appends.
                        if (!orderItemInfo.m_strItems.Contains(dg.Columns[i].Name))
                        {
                            dg.Columns[i].Visible = false;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 上页下页。。。时候 请求服务器数据
        /// </summary>
        /// <param name="_OrderSortld"></param>
        /// <param name="_OrderIsDesc"></param>
        /// <param name="_OrderCurrentPag"></param>
        public void SelectOrderInfo(string _OrderSortld, short _OrderIsDesc, int _OrderCurrentPag)
        {
            ///页面刷新的标记1(请求未完成时，后续请求将被忽略)
            if (!refreshOTFlag) return;
            // Cleared on the caller's thread and restored in OrderQueryPaging after the query
            // returns.
            refreshOTFlag = false;

            ///定义请求服务器数据后返回的数据类
            TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryRequestVO = new OrderQueryPagingRequestVO();

            orderQueryRequestVO.UserID = Global.UserID;

            orderQueryRequestVO.SortFld = _OrderSortld;
            if (orderQueryRequestVO.SortFld == "Price") orderQueryRequestVO.SortFld = "OR_P";
            orderQueryRequestVO.IsDesc = _OrderIsDesc;
            orderQueryRequestVO.CurrentPagNum = _OrderCurrentPag;
            // Every page request made here sends IsQueryAll 1.
            orderQueryRequestVO.IsQueryAll = 1;

            orderQueryRequestVO.RecordCount = Global.PagNum;

            // OrderQueryPaging runs on a pool thread, and CompletePageData is raised from that
            // thread.
            WaitCallback queryOrderData = new WaitCallback(OrderQueryPaging);
            ThreadPool.QueueUserWorkItem(queryOrderData, orderQueryRequestVO);
        }

        /// <summary>
        /// 翻页的条件（正序和逆序）
        /// </summary>
        /// <param name="_orderQueryRequestVO"></param>
        public void OrderQueryPaging(object _orderQueryRequestVO)
        {
            TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryRequestVO =
                (OrderQueryPagingRequestVO)_orderQueryRequestVO;

            // OrderAllNum is updated by ref, but OrderAllPag is not recomputed here.
            orderQueryPaging = dataProcess.QueryPagingOrderInfo(orderQueryRequestVO, ref OrderAllNum);
            #region 页面刷新的标记2
            // Restored before the event, so a CompletePageData handler can request another page.
            refreshOTFlag = true;
            #endregion
            CompletePageData(null, null);
        }

    }
}
