/*
 * Loads the current user's orders and binds them to a DataGridView, in one of two modes chosen by
 * OrderService.IsOrderNew: the whole day's orders at once, or one page at a time from the server.
 * The query methods run either on thread-pool threads or inline on the caller. They store the
 * result in allOrderDataSet or allOrderPagingDataSet, recompute the page count and raise
 * CompleteQueryData or CompletePageData; RefreshAllOrderInfo instead hands its dataset straight to
 * CompleteRefreshAllOrder. In the whole-day mode, rows are filtered with orderSql, a summary row
 * with AutoID 100000 is kept at the end, and AllOrderF3 cuts the current page out locally. Header
 * clicks flip the sort direction held in Global.m_order, then either re-query the server or
 * re-slice the local data.
 */
using System;
using System.Text;

namespace TradeClientApp.TradeClientAppBLL
{
    /// <summary>
    /// 订单状态为"全部",包含"去向"
    /// </summary>
    public class SelectOrder
    {     
        /// <summary>
        /// 全部订单总记录数
        /// </summary>
        public int AllOrderAllNum;
        /// <summary>
        /// 全部订单总页数
        /// </summary>
        public int AllOrderAllPag;
        /// <summary>
        /// 当前订单的页数
        /// </summary>
        public static int AllOrderCurrentPagNum = 1;
        /// <summary>
        /// 是否首次设置列头格式
        /// </summary>
        private bool allOrder = true;
        /// <summary>
        /// 订单查询排序列头名
        /// </summary>
        public string AllOrderSortFld = "OrderNo";
        /// <summary>
        /// 查询时排序使用(0 ascending,1 descending)
        /// </summary>
        private Int16 AllOrderIsDesc = 1;
        /// <summary>
        /// 订单查询列头是否已点击排序 false=已点击排序，true=未点击排序
        /// </summary>
        private bool AllOrderIsSort = true;
        /// <summary>
        /// 订单类型
        /// </summary>
        public Int16 Type;
        /// <summary>
        /// 订单状态
        /// </summary>
        public Int16 Sta;
        /// <summary>
        /// 当前合约ID
        /// </summary>
        public string CurrentCommodityID = string.Empty;
        /// <summary>
        /// 是否刷新成交记录总量
        /// </summary>
        public bool isReAddAllOrderSun = false;
        /// <summary>
        /// 是否刷新"全部委托界面"
        /// </summary>
        public bool refreshAllOrderFlag = true;
        /// <summary>
        /// 是否刷新"全部委托界面"刷新大小
        /// </summary>
        public bool isResetAllOrderHeight = true;
        /// <summary>
        /// 查询"订单"的过滤语句
        /// </summary>
        public string orderSql = " 1=1 ";

        /// <summary>
        /// 全部订单列头信息
        /// </summary>
        private TradeClientApp.Library.AllOrderItemInfo allOrderItemInfo = new TradeClientApp.Library.AllOrderItemInfo();
        /// <summary>
        /// 数据处理
        /// </summary>
        private TradeClientApp.Library.DataProcess dataProcess = TradeClientApp.Library.DataProcess.Instance();
        //合计
        private string Total = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");     

        #region 全部订单，全部委托事件

        public delegate void OverEventHander(object sender, EventArgs e);

        public delegate void OverPageEventHander(object sender, EventArgs e);

        public delegate void OverRefreshAllOrder(System.Data.DataSet allOrderDataSet);

        /// <summary>
        /// Raised with a null sender and null args once QueryAllOrderInfo has stored
        /// allOrderDataSet. It is invoked without a null check, so a handler must be attached
        /// before that query runs.
        /// </summary>
        public event OverEventHander CompleteQueryData;

        /// <summary>
        /// Raised after QueryPagingAllOrderInfo has stored allOrderPagingDataSet and updated the
        /// page count. Like CompleteQueryData, it is invoked without a null check.
        /// </summary>
        public event OverPageEventHander CompletePageData;

        /// <summary>
        /// Receives the dataset built by RefreshAllOrderInfo, which is not stored in any field. Its
        /// only way out is this event, and the event is skipped when no handler is attached.
        /// </summary>
        public event OverRefreshAllOrder CompleteRefreshAllOrder;

        /// <summary>
        /// 全部委托DataSet
        /// </summary>
        public System.Data.DataSet allOrderDataSet;
        /// <summary>
        /// 全部委托分页DataSet
        /// </summary>
        public System.Data.DataSet allOrderPagingDataSet;

        #endregion

        #region 全部订单查询
        /// <summary>
        /// 全部订单查询
        /// </summary>
        public void QueryOrderInfoLoad()
        {
            // Resets the shared Global.orderCount to zero before the reload is queued.
            TradeClientApp.Library.Global.orderCount = 0;
            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();
            orderQueryRequestVO.UserID = TradeClientApp.Library.Global.UserID;
            // The query runs on a pool thread, so its completion event fires off the calling
            // thread. In paging mode the request object passed here is non-null, so
            // QueryPagingAllOrderInfo does not copy AllOrderCurrentPagNum into the request.
            if (!OrderService.IsOrderNew)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(
                    new System.Threading.WaitCallback(this.QueryAllOrderInfo), orderQueryRequestVO);
            }
            else
            {
                System.Threading.ThreadPool.QueueUserWorkItem(
                    new System.Threading.WaitCallback(this.QueryPagingAllOrderInfo), orderQueryRequestVO);
            }
        }
        /// <summary>
        /// 全部订单查询
        /// </summary>
        /// <param name="_orderQueryRequestVO">_orderQueryRequestVO</param>
        private void QueryAllOrderInfo(Object _orderQueryRequestVO)
        {
            // refreshAllOrderFlag works as a busy marker. A call that arrives while an earlier one
            // is between setting it false and setting it back returns without querying.
            if (!this.refreshAllOrderFlag)
                return;
            this.refreshAllOrderFlag = false;
            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = (TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO)_orderQueryRequestVO;
            // The result is stored in the field before the event is raised, because handlers
            // receive no data and must read allOrderDataSet.
            this.allOrderDataSet = dataProcess.QueryTodayOrderInfo(orderQueryRequestVO); //查询数据
            this.CompleteQueryData(null, null);
            this.refreshAllOrderFlag = true;
        }
        #endregion

        #region 刷新"七"合1
        /// <summary>
        /// F3用不分页  刷新首页F3
        /// </summary>
        public void RefreshTabF3()
        {
            //重置总数量
            TradeClientApp.Library.Global.orderCount = 0;

            TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO orderQueryRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryRequestVO();
            orderQueryRequestVO.UserID = TradeClientApp.Library.Global.UserID;
            // Both calls run synchronously on the calling thread.
            if (!OrderService.IsOrderNew)
            {
                // Because the call is inline, the refreshAllOrderFlag check still applies: if a
                // pooled query is in progress, this refresh returns without loading anything.
                QueryAllOrderInfo(orderQueryRequestVO);
            }
            else
            {
                QueryPagingAllOrderInfo(orderQueryRequestVO);
            }
        }

        /// <summary>
        /// 刷新全部委托订单 
        /// </summary>
        public void RefreshAllOrderInfo()
        {
            // Unlike QueryPagingAllOrderInfo, this method neither checks nor sets
            // refreshAllOrderFlag and never sets CurrentPagNum on the request. It also leaves
            // allOrderDataSet and allOrderPagingDataSet unchanged.
            System.Data.DataSet _allOrderDataSet = null;
            if (OrderService.IsOrderNew)
            {
                TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryPagingRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO();
                orderQueryPagingRequestVO.UserID = TradeClientApp.Library.Global.UserID; //交易员代码
                orderQueryPagingRequestVO.IsQueryAll = 0; //必须从服务器端获取最新数据
                orderQueryPagingRequestVO.IsDesc = this.AllOrderIsDesc; //排序类型
                orderQueryPagingRequestVO.RecordCount = TradeClientApp.Library.Global.PagNum; //一页面显示记录数
                orderQueryPagingRequestVO.SortFld = this.AllOrderSortFld; //排序字段
                // Only the grid column name "Price" is mapped to a different server sort field,
                // "OR_P". Every other column name is passed through unchanged.
                if (orderQueryPagingRequestVO.SortFld == "Price")//排序字段"委托价格"
                {
                    orderQueryPagingRequestVO.SortFld = "OR_P";
                }
                orderQueryPagingRequestVO.Pri = CurrentCommodityID; //合约代码
                orderQueryPagingRequestVO.Type = Type;//"类型"
                orderQueryPagingRequestVO.Sta = Sta;//"状态"
                //全部订单
                _allOrderDataSet = dataProcess.QueryPagingAllOrderInfoR(orderQueryPagingRequestVO, ref AllOrderAllNum);
                this.AllOrderSetPag(); //设置总页数
            }
            else
            {
                // The whole-day branch calls the parameterless QueryTodayOrderInfo rather than the
                // overload that takes a request.
                _allOrderDataSet = dataProcess.QueryTodayOrderInfo();  //查询数据
            }
            if (CompleteRefreshAllOrder != null)
            {
                CompleteRefreshAllOrder(_allOrderDataSet);
            }
        }

        #endregion


        #region 全部订单分页查询
        /// <summary>
        /// 全部订单分页查询
        /// </summary>
        /// <param name="_orderQueryRequestVO">_orderQueryRequestVO</param>
        public void QueryPagingAllOrderInfo(Object _orderQueryRequestVO)
        {
            if (!this.refreshAllOrderFlag)
                return;
            // Everything from here to the final step that restores the flag runs as one pass. A
            // second call arriving in the meantime is dropped, not queued.
            this.refreshAllOrderFlag = false;
            {
                TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO orderQueryPagingRequestVO = new TradeInterface.Zenvovel.DataVO.OrderQueryPagingRequestVO();
                orderQueryPagingRequestVO.UserID = TradeClientApp.Library.Global.UserID; //交易员代码
                orderQueryPagingRequestVO.IsQueryAll = 0; //必须从服务器端获取最新数据
                orderQueryPagingRequestVO.IsDesc = this.AllOrderIsDesc; //排序类型
                orderQueryPagingRequestVO.RecordCount = TradeClientApp.Library.Global.PagNum; //一页面显示记录数
                orderQueryPagingRequestVO.SortFld = this.AllOrderSortFld; //排序字段
                if (orderQueryPagingRequestVO.SortFld == "Price")//排序字段"委托价格"  
                {
                    orderQueryPagingRequestVO.SortFld = "OR_P";
                } 
                // Only a null argument carries the shared current page in the request. Null comes
                // from header clicks and from the re-queries in AllOrderFill. QueryOrderInfoLoad
                // and RefreshTabF3 pass a non-null OrderQueryRequestVO that is otherwise unused,
                // so CurrentPagNum is left unset.
                if (_orderQueryRequestVO == null)
                {
                    orderQueryPagingRequestVO.CurrentPagNum = SelectOrder.AllOrderCurrentPagNum; //当前页次 
                }

                orderQueryPagingRequestVO.Pri = CurrentCommodityID;  //合约代码
                orderQueryPagingRequestVO.Type = Type;//"类型"
                orderQueryPagingRequestVO.Sta = Sta;//"状态"
                //全部订单
                this.allOrderPagingDataSet = dataProcess.QueryPagingAllOrderInfo(orderQueryPagingRequestVO, ref AllOrderAllNum);
                this.AllOrderSetPag(); //设置总页数
                CompletePageData(null, null); //激活页数完成事件
                this.refreshAllOrderFlag = true;
            }

        }
        /// <summary>
        /// 设置总页数
        /// </summary>
        private void AllOrderSetPag()
        {
            // For example, 45 records at 20 per page gives 3 pages, and 40 gives 2. At or below
            // one page there is one page.
            if (AllOrderAllNum > TradeClientApp.Library.Global.PagNum)
            {
                //计算页
                if ((AllOrderAllNum % TradeClientApp.Library.Global.PagNum) == 0)
                {
                    AllOrderAllPag = (int)((int)(AllOrderAllNum / TradeClientApp.Library.Global.PagNum));
                }
                else
                {
                    AllOrderAllPag = (int)((int)(AllOrderAllNum / TradeClientApp.Library.Global.PagNum) + 1);
                }
            }
            else
            {
                // Zero records also yields one page, so AllOrderAllPag stays at least 1. Clamping
                // AllOrderCurrentPagNum to it therefore never produces page 0.
                AllOrderAllPag = 1;
            }
        }
        #endregion

        #region 全部订单绑定
        /// <summary>
        /// /全部订单绑定
        /// </summary>
        public void AllOrderFill(System.Data.DataSet allOrderDataSet, System.Windows.Forms.DataGridView dg, bool isVoid)
        {
            // A null dataset leaves the grid bound to whatever it showed before.
            if (allOrderDataSet != null)
            {
                System.Data.DataView view = new System.Data.DataView(allOrderDataSet.Tables["Order"]);
                // The default orderSql " 1=1 " matches every row, including a summary row if one
                // is present.
                view.RowFilter = orderSql;
                if (!OrderService.IsOrderNew)
                {
                    // The count is taken before DataViewAddQueryF3Sum removes and re-adds the
                    // summary row.
                    AllOrderAllNum = view.Count;
                    this.AllOrderSetPag(); //设置总页数
                    DataViewAddQueryF3Sum(view);
                    // AllOrderIsSort stays true until the first header click, so until then the
                    // order is fixed descending. Afterwards it follows the shared Global.m_order.
                    if (this.AllOrderIsSort)
                        dg.DataSource = AllOrderF3(allOrderDataSet, orderSql, this.AllOrderSortFld," Desc ");
                    else
                        dg.DataSource = AllOrderF3(allOrderDataSet, orderSql, this.AllOrderSortFld, TradeClientApp.Library.Global.m_order);
                }
                else
                {
                    // Paging mode binds the unfiltered table, not the filtered view, and sorts
                    // through Table.DefaultView. AutoID ASC comes first so the chosen column only
                    // orders rows within the same AutoID.
                    dg.DataSource = view.Table;
                    //合计行不参加排序
                    try
                    {
                        if (this.AllOrderIsSort)
                        {
                            view.Table.DefaultView.Sort = " AutoID ASC,OrderNo Desc ";
                        }
                        else
                        {
                            view.Table.DefaultView.Sort = " AutoID ASC, " + this.AllOrderSortFld + TradeClientApp.Library.Global.m_order + " ,OrderNo Desc";

                        }
                    }
                    catch (System.Exception)
                    {
                        // Setting Sort throws when a named column such as AutoID is missing. The
                        // fallback repeats the same ordering without AutoID.
                        if (this.AllOrderIsSort)
                        {
                            view.Table.DefaultView.Sort = " OrderNo Desc";
                        }
                        else
                        {
                            view.Table.DefaultView.Sort = this.AllOrderSortFld + TradeClientApp.Library.Global.m_order + " ,OrderNo Desc";
                        }
                    }
                }

                // This re-fill applies only in paging mode when a row removal (isVoid) leaves at
                // most half a page and the total exceeds one page. With PagNum 20, a grid of 9
                // rows gives 8 ≤ 10. If the current page is now past the last page, it is clamped
                // and re-queried. On the last page it is re-queried only when one grid row is
                // left. On an earlier page it is always re-queried to refill it.
                if ((dg.RowCount - 1) <= (TradeClientApp.Library.Global.PagNum / 2) && OrderService.IsOrderNew)
                {
                    if (isVoid && AllOrderAllNum > TradeClientApp.Library.Global.PagNum)//作废成交加载当前页
                    {
                        if (SelectOrder.AllOrderCurrentPagNum > AllOrderAllPag)
                        {
                            SelectOrder.AllOrderCurrentPagNum = AllOrderAllPag;
                            System.Threading.ThreadPool.QueueUserWorkItem(
                                new System.Threading.WaitCallback(this.QueryPagingAllOrderInfo), null);
                        }
                        else if (SelectOrder.AllOrderCurrentPagNum == AllOrderAllPag)
                        {
                            if (dg.RowCount == 1)
                            {
                                System.Threading.ThreadPool.QueueUserWorkItem(
                                    new System.Threading.WaitCallback(this.QueryPagingAllOrderInfo), null);
                            }
                        }
                        else
                        {
                            System.Threading.ThreadPool.QueueUserWorkItem(
                                new System.Threading.WaitCallback(this.QueryPagingAllOrderInfo), null);
                        }
                    }
                }
                //处理格式及列头
                if (this.allOrder)
                {
                    // This block runs on the first fill only and uses allOrder as a one-shot flag.
                    // Column metadata is looked up by column name, and columns without an entry
                    // keep their generated settings.
                    for (int i = 0; i < dg.Columns.Count; i++)
                    {
                        TradeClientApp.Library.ColItemInfo col = (TradeClientApp.Library.ColItemInfo)allOrderItemInfo.m_htItemInfo[dg.Columns[i].Name];
                        if (col != null)
                        {
                            dg.Columns[i].HeaderText = col.name; //名称
                            dg.Columns[i].MinimumWidth = col.width; //宽度
                            dg.Columns[i].FillWeight = col.width;
                            dg.Columns[i].DefaultCellStyle.Format = col.format; //显示格式
                            dg.Columns[i].DefaultCellStyle.FormatProvider = TradeClientApp.Library.Global.MyNumberFormatInfo; //千分位格式
                            if (col.sortID == 1)//整型1 可以排序
                            {
                                dg.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                            }
                            else
                            {
                                dg.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                            }
                            //隐藏不显示的列
                            if (!allOrderItemInfo.m_strItems.Contains(dg.Columns[i].Name))
                            {
                                dg.Columns[i].Visible = false;
                            }
                            // Only column 0 is left editable; every other column with metadata is
                            // read-only.
                            if (i == 0)
                            {
                                dg.Columns[i].ReadOnly = false;
                            }
                            else
                            {
                                dg.Columns[i].ReadOnly = true;
                            }

                        }
                    }
                    allOrder = false;
                }
            }
        }

        /// <summary>
        /// F2用,查询时通过DataTable查询
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable QueryF2()
        {
            System.Data.DataTable allOrderTable = new System.Data.DataTable();
            // allOrderDataSet must already be loaded, because its "Order" table is read without a
            // null check.
            System.Data.DataView view = new System.Data.DataView(allOrderDataSet.Tables["Order"]);
            try
            {
                // AutoID>='100000' keeps the summary row visible whatever orderSql filters. If the
                // table has no AutoID column, setting the filter throws and the plain orderSql is
                // used instead.
                view.RowFilter = orderSql + " or AutoID>='100000'"; //加上最后一行为了求和;
            }
            catch (System.Exception)
            {
                view.RowFilter = orderSql;
            }
            // In paging mode nothing else happens, and the new empty DataTable is returned.
            if (!OrderService.IsOrderNew)
            {
                if (this.isReAddAllOrderSun)
                {
                    // isReAddAllOrderSun is a one-shot request to rebuild the total. Here the view
                    // still contains the old summary row, so 21 visible rows give AllOrderAllNum
                    // 20.
                    AllOrderAllNum = view.Count - 1; //不要最后的加总
                    this.AllOrderSetPag(); //设置总页数
                    this.DataViewAddQueryF3Sum(view);
                    this.isReAddAllOrderSun = false;
                }

                allOrderTable = AllOrderF3(allOrderDataSet, orderSql, this.AllOrderSortFld, TradeClientApp.Library.Global.m_order);
            }
            return allOrderTable;
        }
        #endregion

        #region 加总行
        /// <summary>
        /// 加总行
        /// </summary>
        /// <param name="orderDS"></param>
        /// <param name="sql"></param>
        /// <param name="columnName"></param>
        /// <param name="sortFld"></param>
        public System.Data.DataTable AllOrderF3(System.Data.DataSet orderDS, string sql, string columnName, string sortFld)
        {
            System.Data.DataTable allOrderTable = orderDS.Tables["Order"];
            System.Data.DataRow[] row;
            try
            {
                // The parameter named sortFld holds the direction (" ASC " or " Desc "), and
                // columnName holds the field. The added condition pulls in the summary row, and
                // ordering by AutoID first places it after rows with lower AutoIDs.
                row = allOrderTable.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (System.Exception)
            {
                // The fallback runs when the table has no AutoID column, and selects and sorts on
                // the given field alone.
                row = allOrderTable.Select(sql, columnName + " " + sortFld);
            }
            // Clone copies only the schema, so the page is built in a new table and the source
            // rows stay where they are.
            System.Data.DataTable table = allOrderTable.Clone();
            table.Clear();
            // This copies the slice for AllOrderCurrentPagNum. With PagNum 20 and page 2, it
            // copies indexes 20 to 39 and stops early once the rows run out.
            for (int i = (int)(AllOrderCurrentPagNum - 1) * TradeClientApp.Library.Global.PagNum; i < AllOrderCurrentPagNum * TradeClientApp.Library.Global.PagNum; i++)
            {
                if (i >= row.Length)
                    break;
                table.ImportRow(row[i]);
                // On the last index of a full page, the final selected row is appended too, unless
                // that index is already the final row. For 44 orders plus a summary row (45 rows),
                // page 1 gets rows 0 to 19 plus row 44, 21 rows in all. Page 3 gets rows 40 to 44,
                // which already end with the summary.
                if (i == AllOrderCurrentPagNum * TradeClientApp.Library.Global.PagNum - 1 && i != row.Length - 1)
                {
                    table.ImportRow(row[row.Length - 1]);
                }
            }
            return table;
        }



        /// <summary>
        /// 查询加上（统计量）条数据 0-序号 1-成交时间 2-成交流水号 3-合约 4-价格 5-成交数量 6-货款 7-成交类型 8-买/卖 9->0-序号 10合约
        ///                             11-价格 12-数量 13-剩余数量 14-委托类型 15-委托条件 16-委托号 17-签章 18-备注 19-AutoID
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF3Sum(System.Data.DataView dataView)
        {
            #region 去掉原总行
            // The old summary row is recognised by its Time text equalling the Total resource
            // string. The last row is checked first; otherwise, including when the view has a
            // single row, every row is scanned.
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
            #endregion

            // A total is added only when more than one row remains. A view with zero rows or one
            // row gets no summary row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int iQty = 0;
                decimal dBalance = 0;
                //解决没有"AutoID"列不能开始计算情况
                if (!dataView.Table.Columns.Contains("AutoID"))
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(System.Int32)));
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty and Balance are parsed from their text, so every row needs a value in
                    // both. A null cell turns into an empty string, which Parse rejects.
                    iQty = iQty + int.Parse(dataView[i].Row["Qty"].ToString());//数量统计
                    dBalance = dBalance + decimal.Parse(dataView[i].Row["Balance"].ToString());//钱数相加统计
                }
                System.Data.DataRowView drv = dataView.AddNew();
                drv["Time"] = Total;
                string strTemp = TradeClientApp.Library.Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                // AddNew has already put the new row into the view, so Count - 1 is the number of
                // order rows. That number fills the resource template.
                drv["TransactionsCode"] = string.Format(strTemp, (dataView.Count - 1));
                drv["Qty"] = iQty;
                drv["Balance"] = dBalance;
                // 100000 is the AutoID marker that QueryF2 and AllOrderF3 filter on to find the
                // summary row.
                drv["AutoID"] = 100000;
                drv.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;//隐藏列AutoID
            }
        }
        #endregion




        #region 全部订单头标单击事件
        /// <summary>
        /// A header click switches fills over to the shared Global.m_order by clearing
        /// AllOrderIsSort, and sets the sort field to the clicked column's name. The direction is
        /// then flipped: exactly " ASC " becomes " Desc " with AllOrderIsDesc 1, and any other
        /// value becomes " ASC " with AllOrderIsDesc 0. Paging mode re-queries the current page on
        /// a pool thread. The whole-day mode re-slices allOrderDataSet inline, so that dataset must
        /// already be loaded.
        /// </summary>
        public void DgAllOrderHeadClick(System.Windows.Forms.DataGridView dg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            //修正排序前合计行问题
            AllOrderIsSort = false;
           
            
            
            if (this.AllOrderSortFld != dg.Columns[e.ColumnIndex].Name.ToString())
            {
                this.AllOrderSortFld = dg.Columns[e.ColumnIndex].Name.ToString();
            }
            if (TradeClientApp.Library.Global.isShowOrder)
            {
                TradeClientApp.Library.Global.AddAscOrDescStr(dg, e.ColumnIndex); //修改列头 增加▲▼
            }
            
            if (TradeClientApp.Library.Global.m_order == " ASC ")
            {
                AllOrderIsDesc = 1;
                TradeClientApp.Library.Global.m_order = " Desc ";
            }
            else
            {
                AllOrderIsDesc = 0;
                TradeClientApp.Library.Global.m_order = " ASC ";
            }
            // Global.m_order is shared state, so the direction flipped here also applies to later
            // fills and QueryF2 calls.
            if (OrderService.IsOrderNew == true)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(
                            new System.Threading.WaitCallback(this.QueryPagingAllOrderInfo), null);
            }
            else
            {
                dg.DataSource = AllOrderF3(allOrderDataSet, orderSql, this.AllOrderSortFld, TradeClientApp.Library.Global.m_order); //加总
            }
        }
        #endregion
    }
}
