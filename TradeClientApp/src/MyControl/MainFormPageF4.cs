/*
 * Shows the day's trades in a paged grid, filtered by commodity and trading code, with a pink
 * total row that sums quantity, close profit/loss and commission. QueryTradeInfo runs on a
 * thread-pool thread or on the caller's thread, then marshals the DataSet to the UI thread through
 * dgTradeFill, where DgTradeFill filters, pages and binds it and refreshes the page buttons and
 * navigator. When TradeService.IsTradeNew is set, each page change queries the server again;
 * otherwise the whole day is held in tradeDataSet and sliced locally by TradeF4. The page number
 * is a static field, so every instance of the control shares it, and refreshTradeFlag keeps two
 * queries from overlapping.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data;
using TradeClientApp.TradeClientAppBLL;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 成交查询页(F4)：当日成交，可按商品代码、交易代码过滤，带合计行和分页
    /// </summary>
    public partial class MainFormPageF4 : UserControl
    {
        /// <summary>
        /// 成交查询当前页。DataProcess 只在第一页时把新成交并入本页的成交缓冲。
        /// </summary>
        public static int TradeCurrentPagNumF4 = 1;

        //公共资源
        string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        /// <summary>
        /// Loaded once per instance; the GO handler uses InputPageNum as the message text and
        /// Prompt or PageNumError as the caption.
        /// </summary>
        string PageNumError = Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");
        string InputPageNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
        string Prompt = Global.M_ResourceManager.GetString("TradeStr_MainForm_Prompt");

        /// <summary>
        /// Set only when the form passed in implements IMainformBase; querying, filling and the
        /// context-menu refresh all go through it.
        /// </summary>
        IMainformBase mainform;
        /// <summary>
        /// Created once in the constructor so that Invoke can run DgTradeFill on the UI thread with
        /// the queried DataSet.
        /// </summary>
        DateSetCallback dgTradeFill;

        /// <summary>
        /// 成交列头信息
        /// </summary>
        private TradeItemInfo tradeItemInfo = new TradeItemInfo();
        /// <summary>
        /// 最近一次查询的成交数据
        /// </summary>
        public DataSet tradeDataSet;
        /// <summary>
        /// 成交总记录数、总页数
        /// </summary>
        private int TradeAllNum = 0;
        /// <summary>
        /// TradeSetPag never yields less than 1, so the page clamps in DgTradeFill always end on a
        /// page of at least 1.
        /// </summary>
        private int TradeAllPag = 1;
        /// <summary>
        /// 排序列头名、是否倒序(0 ascending,1 descending)、列头是否已点击排序
        /// </summary>
        private string TradeSortFld = "TradeNo";
        /// <summary>
        /// Sent to the server only in the paging request; local paging takes its direction from the
        /// Global.m_order string instead.
        /// </summary>
        private short TradeIsDesc = 1;
        /// <summary>
        /// Cleared by the first header click; while it is set, both modes sort by TradeNo
        /// descending.
        /// </summary>
        private bool TradeIsSort = true;
        /// <summary>
        /// 是否首次设置列头格式
        /// </summary>
        private bool tradeColumn = true;
        /// <summary>
        /// 查询未完成时，后续请求将被忽略
        /// </summary>
        private bool refreshTradeFlag = true;
        /// <summary>
        /// 导航条显示时表格让出高度，只做一次
        /// </summary>
        private bool isResetTradeHeight = true;
        /// <summary>
        /// 查询"成交"的过滤语句
        /// </summary>
        private string tradeSql = " 1=1 ";

        /// <summary>
        /// 合计行的 AutoID，排序时排在数据行之后
        /// </summary>
        private const int TotalAutoID = 100000;

        public MainFormPageF4(System.Windows.Forms.Form mf)
        {
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            InitializeComponent();

            // Built after InitializeComponent, before any query can call Invoke with it.
            dgTradeFill = new DateSetCallback(DgTradeFill);
        }

        private void MainFormPageF4_Load(object sender, EventArgs e)
        {
            // With fewer than two customers the trading-code filter is hidden and the refresh
            // button moves 150 px left to close the gap.
            if (Global.CustomerCount < 2)
            {
                this.labelTrancF3.Visible = false;
                this.comboTrancF3.Visible = false;
                this.buttonSelF3.Location = new Point(this.buttonSelF3.Location.X - 150, this.buttonSelF3.Location.Y);
            }
            this.groupBoxF3.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF3");
            this.labelCommodityF3.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labelTrancF3.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            buttonSelF3.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF3");
            buttonSelF3.TextAlign = ContentAlignment.TopCenter;

            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
            // With more than one market the trading-code filter is hidden as well.
            if (Global.MarketHT.Count > 1)
            {
                // Unlike the customer check above, this branch leaves the refresh button where it
                // is.
                this.labelTrancF3.Visible = false;
                this.comboTrancF3.Visible = false;
            }
        }

        #region 成交查询
        /// <summary>
        /// 成交查询(线程池中查询，完成后在界面线程填充)
        /// </summary>
        public void QueryTradeInfoLoad()
        {
            // Page 0 asks DataProcess to merge new trades into the buffer it keeps for this page.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfo), 0);
        }

        /// <summary>
        /// 刷新成交查询(在调用线程上查询)
        /// </summary>
        public void RefreshTabF4()
        {
            QueryTradeInfo(0);
        }

        /// <summary>
        /// With TradeService.IsTradeNew the server pages the trades (CurrentPagNum 0 merges new
        /// trades, a page number loads that page); otherwise all trades of the day are fetched and
        /// paged here.
        /// </summary>
        private void QueryTradeInfo(object _currentPagNum)
        {
            // A call made while a query is still running returns at once; the finally block resets
            // the flag, so an exception from the query doesn't leave the page blocked for good.
            if (!refreshTradeFlag) return;
            refreshTradeFlag = false;
            try
            {
                DataSet dataSet;
                if (TradeService.IsTradeNew)
                {
                    TradeQueryPagingRequestVO tradeQueryPagingRequestVO = new TradeQueryPagingRequestVO();
                    tradeQueryPagingRequestVO.UserID = Global.UserID;
                    tradeQueryPagingRequestVO.SortFld = TradeSortFld;
                    // The server sorts the trade price by TR_P, not by the grid column name Price.
                    if (tradeQueryPagingRequestVO.SortFld == "Price") tradeQueryPagingRequestVO.SortFld = "TR_P";
                    tradeQueryPagingRequestVO.IsDesc = TradeIsDesc;
                    // 0 comes from QueryTradeInfoLoad and RefreshTabF4; ShowTradePage passes the
                    // page the user moved to.
                    tradeQueryPagingRequestVO.CurrentPagNum = (int)_currentPagNum;
                    // The page size is Global.PagNum, the same value TradeSetPag and TradeF4
                    // divide by.
                    tradeQueryPagingRequestVO.RecordCount = Global.PagNum;
                    tradeQueryPagingRequestVO.StartNum = 0;

                    // The server returns the record count through TradeAllNum, so the page count
                    // is recalculated before the grid is filled.
                    dataSet = mainform.dataProcess.QueryTradePagingInfo(tradeQueryPagingRequestVO, ref TradeAllNum);
                    TradeSetPag();
                }
                else
                {
                    TradeQueryRequestVO tradeQueryRequestVO = new TradeQueryRequestVO();
                    tradeQueryRequestVO.UserID = Global.UserID;
                    // Nothing is paged here; DgTradeFill counts the filtered rows and slices the
                    // page itself.
                    dataSet = mainform.dataProcess.QueryTradeInfo(tradeQueryRequestVO);
                }
                mainform.HandleCreated();
                // Invoke blocks this thread until DgTradeFill has finished, so the busy flag also
                // covers the binding.
                this.Invoke(dgTradeFill, new object[] { dataSet });
            }
            finally
            {
                refreshTradeFlag = true;
            }
        }

        /// <summary>
        /// 设置总页数
        /// </summary>
        private void TradeSetPag()
        {
            // Ceiling division: 45 records at 20 per page gives 3 pages; one page at most gives 1.
            if (TradeAllNum > Global.PagNum)
            {
                TradeAllPag = TradeAllNum / Global.PagNum + (TradeAllNum % Global.PagNum == 0 ? 0 : 1);
            }
            else
            {
                // A count of zero also gives one page, so the label reads 1/1 rather than 1/0.
                TradeAllPag = 1;
            }
        }

        /// <summary>
        /// 按过滤条件绑定成交数据
        /// </summary>
        private void DgTradeFill(DataSet dataSet)
        {
            // A null DataSet leaves the grid as it was, but the buttons, navigator and message are
            // still refreshed below.
            if (dataSet != null)
            {
                // Kept for ShowTradePage and the filter combos, which reuse it without a new
                // query.
                tradeDataSet = dataSet;
                // The filter is rebuilt from the combos on every bind so that it matches what they
                // currently show.
                TradeSql();
                DataTable tradeTable = dataSet.Tables["Trade"];
                if (!tradeTable.Columns.Contains("AutoID"))
                {
                    // Rows the server sends without an AutoID keep it null, which the filters
                    // below read as a data row.
                    tradeTable.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                tradeTable.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                if (!TradeService.IsTradeNew)
                {
                    DataView view = new DataView(tradeTable);
                    // The total row is left out so that only trades are counted; for example, 45
                    // matching trades at PagNum 20 give TradeAllNum 45 and 3 pages.
                    view.RowFilter = tradeSql + " and (AutoID IS NULL or AutoID <> " + TotalAutoID + ")";
                    TradeAllNum = view.Count;
                    TradeSetPag();
                    // A narrower filter can shrink the page count, so a user on page 3 whose
                    // filter now leaves 15 rows is moved back to page 1.
                    if (TradeCurrentPagNumF4 > TradeAllPag) TradeCurrentPagNumF4 = TradeAllPag;
                    if (TradeCurrentPagNumF4 < 1) TradeCurrentPagNumF4 = 1;
                    // The total row has to be in the table before TradeF4 selects from it, because
                    // TradeF4 takes it as the last sorted row.
                    DataViewAddTradeSum(view);
                    // Until a header is clicked this sorts TradeSortFld, still "TradeNo", in
                    // descending order.
                    dgTrade.DataSource = TradeF4(tradeTable, tradeSql, TradeSortFld, TradeIsSort ? " Desc " : Global.m_order);
                }
                else
                {
                    // The server sends one page with its own total row; the filters apply to the
                    // rows of that page.
                    tradeTable.DefaultView.RowFilter = "(" + tradeSql + ") or AutoID = " + TotalAutoID;
                    if (TradeIsSort)
                    {
                        tradeTable.DefaultView.Sort = " AutoID ASC, TradeNo Desc ";
                    }
                    else
                    {
                        // AutoID ascending stays first so that the total row sorts after the data
                        // rows; TradeNo descending breaks ties in the chosen column.
                        tradeTable.DefaultView.Sort = " AutoID ASC, " + TradeSortFld + Global.m_order + ", TradeNo Desc ";
                    }
                    // Binding the table shows its DefaultView, so the filter and sort set above
                    // take effect.
                    dgTrade.DataSource = tradeTable;
                }
                // Column formats can only be applied once binding has generated the grid columns.
                SetTradeColumns();
            }
            TradeSetEnable();
            TradeF4();
            mainform.displayMessageInfo();
        }

        /// <summary>
        /// 过滤语句：商品代码、交易代码(下标0为"全部")
        /// </summary>
        private void TradeSql()
        {
            // Starting again from " 1=1 " keeps earlier selections from piling up, and gives every
            // condition an " and " to attach to.
            tradeSql = " 1=1 ";
            // Single quotes in combo text are doubled to keep the value inside its literal.
            if (this.comboCommodityF3.SelectedIndex > 0)
            {
                // A code such as A'B thus becomes CommodityID = 'A''B'.
                tradeSql += " and CommodityID = '" + this.comboCommodityF3.Text.Replace("'", "''") + "' ";
            }
            if (this.comboTrancF3.SelectedIndex > 0)
            {
                tradeSql += " and TransactionsCode = '" + this.comboTrancF3.Text.Replace("'", "''") + "' ";
            }
        }

        /// <summary>
        /// 加总行：数量、平仓盈亏、手续费
        /// </summary>
        private void DataViewAddTradeSum(DataView dataView)
        {
            // The previous total row is removed first, so it is never counted into the sums.
            DataTable table = dataView.Table;
            // Select returns an array, so rows can be removed from the table while the loop walks
            // over it.
            foreach (DataRow oldTotal in table.Select("AutoID = " + TotalAutoID))
            {
                table.Rows.Remove(oldTotal);
            }
            // A total row is added only when more than one row passes the filter.
            if (dataView.Count > 1)
            {
                // A DBNull in Qty, Liqpl or Comm makes the Convert calls below throw.
                long qty = 0;
                double liqpl = 0;
                double comm = 0;
                for (int i = 0; i < dataView.Count; i++)
                {
                    qty += Convert.ToInt64(dataView[i].Row["Qty"]);
                    liqpl += Convert.ToDouble(dataView[i].Row["Liqpl"]);
                    comm += Convert.ToDouble(dataView[i].Row["Comm"]);
                }
                DataRow total = table.NewRow();
                // The label goes in the Time column and the row count in TransactionsCode through
                // the resource format string, for example 3 for three filtered trades.
                total["Time"] = Total;
                string strTemp = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                total["TransactionsCode"] = string.Format(strTemp, dataView.Count);
                total["Qty"] = qty;
                total["Liqpl"] = liqpl;
                total["Comm"] = comm;
                // This marker lets the filters take the row back in, makes it sort last, and lets
                // HjF4 colour it.
                total["AutoID"] = TotalAutoID;
                table.Rows.Add(total);
            }
        }

        /// <summary>
        /// 取当前页的成交行(合计行排在最后，每一整页都带上合计行)
        /// </summary>
        private DataTable TradeF4(DataTable tradeTable, string sql, string columnName, string sortFld)
        {
            // The filter keeps the total row whatever the combos select, and AutoID ascending puts
            // it last; sortFld holds only the direction.
            DataRow[] rows = tradeTable.Select("(" + sql + ") or AutoID = " + TotalAutoID, " AutoID ASC, " + columnName + " " + sortFld);
            // Clone copies the schema only, so the grid binds to a separate page table and
            // tradeDataSet itself is never trimmed.
            DataTable table = tradeTable.Clone();
            // Pages are 1-based: with PagNum 20, page 2 takes rows 20..39.
            for (int i = (TradeCurrentPagNumF4 - 1) * Global.PagNum; i < TradeCurrentPagNumF4 * Global.PagNum; i++)
            {
                // Worked case at PagNum 20 with 45 trades plus the total (46 rows): page 1 takes
                // rows 0 to 19 and appends row 45, and page 3 takes rows 40 to 45, ending on the
                // total row itself.
                if (i >= rows.Length)
                    break;
                table.ImportRow(rows[i]);
                // A page that ends before the last row gets the total row appended.
                if (i == TradeCurrentPagNumF4 * Global.PagNum - 1 && i != rows.Length - 1)
                {
                    table.ImportRow(rows[rows.Length - 1]);
                }
            }
            return table;
        }

        /// <summary>
        /// 处理格式及列头(只在首次绑定时；同一列在重新绑定时保留这些设置)
        /// </summary>
        private void SetTradeColumns()
        {
            if (!tradeColumn)
            {
                return;
            }
            for (int i = 0; i < dgTrade.Columns.Count; i++)
            {
                // Columns with no entry in m_htItemInfo keep their generated header, width and
                // format.
                ColItemInfo col = (ColItemInfo)tradeItemInfo.m_htItemInfo[dgTrade.Columns[i].Name];
                if (col != null)
                {
                    dgTrade.Columns[i].HeaderText = col.name; //名称
                    dgTrade.Columns[i].MinimumWidth = col.width; //宽度
                    // FillWeight only matters for columns in Fill auto-size mode, where space is
                    // shared in proportion to the configured widths.
                    dgTrade.Columns[i].FillWeight = col.width;
                    dgTrade.Columns[i].DefaultCellStyle.Format = col.format; //显示格式
                    dgTrade.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo; //千分位格式
                    if (col.sortID == 1)//整型1 可以排序
                    {
                        dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    //隐藏不显示的列(m_strItems 以 ';' 分隔)
                    if (!(";" + tradeItemInfo.m_strItems + ";").Contains(";" + dgTrade.Columns[i].Name + ";"))
                    {
                        dgTrade.Columns[i].Visible = false;
                    }
                }
            }
            tradeColumn = false;
        }

        /// <summary>
        /// 翻页按钮的可用性
        /// </summary>
        private void TradeSetEnable()
        {
            // With a single page, all four buttons are disabled.
            tSBtnTradeFirst.Enabled = TradeCurrentPagNumF4 > 1;
            tSBtnTradePrevious.Enabled = TradeCurrentPagNumF4 > 1;
            tSBtnTradeNext.Enabled = TradeCurrentPagNumF4 < TradeAllPag;
            tSBtnTradeLast.Enabled = TradeCurrentPagNumF4 < TradeAllPag;
        }

        /// <summary>
        /// 页码及导航条
        /// </summary>
        private void TradeF4()
        {
            // Shown as current/total, for example 2/3.
            tSLblTradePage.Text = TradeCurrentPagNumF4.ToString() + "/" + TradeAllPag.ToString();
            // The navigator appears only when the total count exceeds the page size Global.PagNum.
            if (TradeAllNum > Global.PagNum)
            {
                // The grid gives up the navigator's height only once; isResetTradeHeight records
                // that it has done so, so the height is restored at most once.
                if (!bindNavTrade.Visible && isResetTradeHeight)
                {
                    bindNavTrade.Dock = DockStyle.Bottom;
                    dgTrade.Height -= bindNavTrade.Height;
                    bindNavTrade.Visible = true;
                    isResetTradeHeight = false;
                }
            }
            else
            {
                // The height is given back only if it was taken, which keeps repeated refreshes
                // from growing the grid.
                if (bindNavTrade.Visible && !isResetTradeHeight)
                {
                    dgTrade.Height += bindNavTrade.Height;
                    isResetTradeHeight = true;
                }
                bindNavTrade.Visible = false;
            }
        }

        /// <summary>
        /// 显示当前页：服务器分页时查询该页，否则在本地数据中取页
        /// </summary>
        private void ShowTradePage()
        {
            // Server mode queries the new page in the background; DgTradeFill then rebinds and
            // updates the buttons.
            if (TradeService.IsTradeNew)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfo), TradeCurrentPagNumF4);
                return;
            }
            // Local mode slices the page again from the last query, reusing its filter, counts and
            // total row.
            if (tradeDataSet != null)
            {
                dgTrade.DataSource = TradeF4(tradeDataSet.Tables["Trade"], tradeSql, TradeSortFld, TradeIsSort ? " Desc " : Global.m_order);
            }
            TradeSetEnable();
            TradeF4();
        }
        #endregion

        #region 过滤、排序
        private void comboCommodityF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both filter combos share this handler. Nothing is refiltered while the main form is
            // loading or before the first trade query has run.
            if (!mainform.LoadFlag && !mainform.QueryTradeInfoFlag && tradeDataSet != null)
            {
                // Locally paged data starts again at page 1, because the filtered set changes size.
                if (!TradeService.IsTradeNew)
                {
                    // In server mode the page stays as it is, and the new filter applies to the
                    // rows of that page.
                    TradeCurrentPagNumF4 = 1;
                }
                DgTradeFill(tradeDataSet);
            }
        }

        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the row-header column report an index of -1 and are ignored.
            if (e.ColumnIndex < 0)
            {
                return;
            }
            TradeIsSort = false;
            // The grid column name becomes the sort field; QueryTradeInfo maps Price to TR_P for
            // the server.
            TradeSortFld = dgTrade.Columns[e.ColumnIndex].Name;
            if (Global.isShowOrder)
            {
                Global.AddAscOrDescStr(dgTrade, e.ColumnIndex); //修改列头 增加▲▼
            }
            // Global.m_order is shared by the grids and flips on every header click.
            if (Global.m_order == " ASC ")
            {
                // For example, " ASC " becomes " Desc " and the server gets IsDesc 1.
                TradeIsDesc = 1;
                Global.m_order = " Desc ";
            }
            else
            {
                TradeIsDesc = 0;
                Global.m_order = " ASC ";
            }
            // The current page is kept; only its order changes.
            ShowTradePage();
        }

        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind, including each page change, so the total row is recoloured on
            // each page.
            HjF4();
            Global.BSAlign(dgTrade);
        }

        /// <summary>
        /// 设置合计行颜色并隐藏主键列
        /// </summary>
        private void HjF4()
        {
            if (!dgTrade.Columns.Contains("AutoID"))
            {
                return;
            }
            dgTrade.Columns["AutoID"].Visible = false;
            for (int i = 0; i < dgTrade.Rows.Count; i++)
            {
                // Comparing as strings also works for data rows, whose null AutoID converts to an
                // empty string.
                if (Convert.ToString(dgTrade.Rows[i].Cells["AutoID"].Value) == TotalAutoID.ToString())
                {
                    dgTrade.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    dgTrade.Rows[i].ReadOnly = true;
                }
            }
        }
        #endregion

        #region 成交查询下方点击事件
        private void tSBtnTradeFirst_Click(object sender, EventArgs e)
        {
            TradeCurrentPagNumF4 = 1;
            ShowTradePage();
        }

        private void tSBtnTradePrevious_Click(object sender, EventArgs e)
        {
            TradeCurrentPagNumF4--;
            // Clamped so that a click arriving after the button state went stale can't leave page
            // 1.
            if (TradeCurrentPagNumF4 < 1)
            {
                TradeCurrentPagNumF4 = 1;
            }
            ShowTradePage();
        }

        private void tSBtnTradeNext_Click(object sender, EventArgs e)
        {
            TradeCurrentPagNumF4++;
            // Clamped to the last page the same way.
            if (TradeCurrentPagNumF4 > TradeAllPag)
            {
                TradeCurrentPagNumF4 = TradeAllPag;
            }
            ShowTradePage();
        }

        private void tSBtnTradeLast_Click(object sender, EventArgs e)
        {
            TradeCurrentPagNumF4 = TradeAllPag;
            ShowTradePage();
        }

        private void tSBtnTradeGO_Click(object sender, EventArgs e)
        {
            int intCurPage;
            // An empty entry, a non-positive page, or a page above TradeAllPag shows an error.
            // Asking for the current page does nothing.
            if (tSTbxTradeCurPage.Text.Trim().Length == 0)
            {
                MessageBox.Show(InputPageNum, Prompt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxTradeCurPage.Focus();
                return;
            }
            // Non-numeric text, 0, negative numbers and pages past the last one are all rejected
            // here.
            if (!int.TryParse(tSTbxTradeCurPage.Text.Trim(), out intCurPage) || intCurPage <= 0 || intCurPage > TradeAllPag)
            {
                MessageBox.Show(InputPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxTradeCurPage.Focus();
                tSTbxTradeCurPage.SelectAll();
                return;
            }
            // Asking for the page already shown does nothing, so no query is made for it.
            if (intCurPage == TradeCurrentPagNumF4)
            {
                return;
            }
            TradeCurrentPagNumF4 = intCurPage;
            ShowTradePage();
        }

        private void tSTbxTradeCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxNumKeypress(e);
        }
        #endregion

        #region 成交界面右键刷新
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form's own refresh handler does the work, with the main form passed as the
            // sender.
            this.mainform.ToolStripMenuItem_Click(mainform, e);
        }
        #endregion

        /// <summary>
        /// Its signature matches DgTradeFill, which QueryTradeInfo invokes through dgTradeFill.
        /// </summary>
        private delegate void DateSetCallback(DataSet DataSet);
    }
}
