/*
 * Lists, filters, pages, sorts and revokes condition orders in a grid. Loading localizes the
 * labels and filter combos, then runs one query. QueryConditionOrderInfoLoad builds a request from
 * the combos, disables the main form and hands the request to a thread-pool worker. The worker
 * fetches a DataSet through mainform.dataProcess, works out the page count and marshals the grid
 * fill back to the UI thread with Invoke. When isQueryPageData is true, every page, filter or sort
 * change asks the server for one page; when it is false, the cached allConditionDataSet is
 * filtered, totalled and sliced locally by AllSelect and ConditionOrderScreen. Revoking queues one
 * worker per selected order, and each reply triggers a fresh query.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel;
using System.Threading;
using TradeClientApp.Library;
using ToolsLibrary.util;
namespace TradeClientApp.MyControl
{
    /// <summary>
    /// ConditionOrder 这里只是条件下单的一部分
    /// </summary>
    public partial class MainFormPageF9 : UserControl
    {
        //中间交易主窗体
        private IMainformBase mainform;

        /// <summary>
        /// 当前条件委托查询条目
        /// </summary>
        public static int ConditionOrderCurPageNum = 1;

        /// <summary>
        /// Holds the lazily created ConditionOrder that Instance returns; volatile so the unlocked
        /// first check in Instance sees a fully published reference.
        /// </summary>
        private static volatile ConditionOrder instance = null;

        /// <summary>
        /// These delegates let thread-pool workers run UI work through Control.Invoke: this one
        /// sets the paging buttons, the next fills the grid, and the third reports a revoke reply.
        /// </summary>
        private delegate void BoolCallback(bool result);
        private delegate void DateSetCallback(DataSet DataSet);
        private delegate void ResponseCallback(ConditionRevokeResponseVO resultMessage);

        //条件下单查询
        private DateSetCallback dgAllConditionFill;//查询结构集委托
        /// <summary>
        /// QueryAllConditionInfo returns at once while this is false, so a query queued while
        /// another is running is dropped rather than run in parallel; it is set back to true only
        /// after the grid fill has run on the UI thread.
        /// </summary>
        private bool refreshOTFlagCom = true;//查询订单超时控制

        public int MeInfoNumCon = 0;//手工刷新计数器
        /// <summary>
        /// Picks the mode. When true, each page change asks the server for that page only
        /// (ConditionCurPageOrderInfo, UpdateTime 1). When false, the full result is fetched once
        /// (ConditionQueryOrderInfo, UpdateTime 0) and filtered, sorted and sliced on the client.
        /// </summary>
        public bool isQueryPageData=false;//是否从数据库分页查询数据
        /// <summary>
        /// Column configuration looked up by grid column name in m_htItemInfo, plus m_strItems, the
        /// names of the columns to show; DgAllConditionFill applies both after each bind.
        /// </summary>
        ConditionOrderItemInfo allConditionItemInfo = new ConditionOrderItemInfo();//条件下单查询全部信息
        /// <summary>
        /// Filled by ref from the data-process call; in local mode AllSelect recomputes it from the
        /// filtered view minus the total row.
        /// </summary>
        private long ConditionOrderAllNum = 0;//委托总条数
        /// <summary>
        /// Derived in ConditionOrderSetPag; it keeps its last value whenever the total does not
        /// exceed PageNum.
        /// </summary>
        private int ConditionOrderAllPag = 0;//委托总页数

        /// <summary>
        /// Starts at 0 and is set from Global.PagNum only inside ConditionOrderSetPag, and only
        /// once the total exceeds it, so the first request goes out with RecordCount 0.
        /// </summary>
        private int PageNum = 0;//一页的行数
        /// <summary>
        /// Counts timerCondition ticks (one every 1000 ms); BtnRefresh_Click re-queries only after
        /// it passes the configured limit and then resets it to 0.
        /// </summary>
        public int RefreshButton = 0;
        /// <summary>
        /// Set by ConditionOrder_FormClosing when a close is turned into a hide.
        /// </summary>
        public bool isHideCondition = false;//是否隐藏

        private string TitleInfo = string.Empty;//显示的表头

        /// <summary>
        /// Sent to the server as SortField and used in the local Select and Sort expressions; a
        /// column header click replaces it with that column's name.
        /// </summary>
        private string ConditionOrderSortFld = "OrderNo";//排序字符串
        /// <summary>
        /// Sent as request.ISDesc. The header-click handler sets it to 1 when it switches
        /// Global.m_order to " Desc " and to 0 when it switches it to " ASC ".
        /// </summary>
        private short isDesc = 1;//排序方式1为升序，0为降序。
        /// <summary>
        /// While true, the default ordering (OrderNo descending) is used. The first sortable header
        /// click sets it to false, and nothing in this class sets it back, so from then on the
        /// chosen column and Global.m_order decide the order.
        /// </summary>
        private bool ConditionOrderIsSort = true;//是否按默认的时间排序 
        /// <summary>
        /// Makes ConditionOrderSet shrink the grid by the navigator height only once when the
        /// navigator appears, and give the height back only once when it hides.
        /// </summary>
        private bool isResetConOrderHeight = true;//是否设置dgAllConditionOrder的高度
        /// <summary>
        /// Lets ConditionOrderLoad issue the initial query exactly once.
        /// </summary>
        private bool isRunOnce = true;//只在初始化入口孤加载一次，在查询时置外false

        private long querytimesCom = 0;//条件下单超时时间控制

        /// <summary>
        /// Set to true before each query and each local re-filter; AllSelect reads it and clears it
        /// after recounting the rows and rebuilding the total row.
        /// </summary>
        private bool isReAddConditionOrderSun = false;//是否需要添加总数
        /// <summary>
        /// Latest result from the server. In local mode, AllSelect and ConditionOrderScreen filter
        /// and page this same set, and DataViewAddQueryConditionSum appends the total row to its
        /// Corder table.
        /// </summary>
        private DataSet allConditionDataSet = new DataSet();

        public MainFormPageF9(Form mf)
        {
            // The parent form must implement IMainformBase. Otherwise mainform stays null and the
            // first query fails with a NullReferenceException at mainform.EnableControls.
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }

            // Wires the grid, combo, paging and refresh handlers, and starts timerCondition, which
            // is created with Enabled true.
            InitializeComponent();

          
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void MainFormPageF9_Load(object sender, EventArgs e)
        {
            // Texts and combo items must be in place before the first query, because
            // QueryConditionOrderInfoLoad and GetScreenInfo read the combos' selected indices.
            SetControlText();

            ConditionOrderLoad();
        }

        /// <summary>
        /// 设置控件显示的文本
        /// </summary>
        private void SetControlText()
        {
            // Localized texts from Global.M_ResourceManager replace the fixed texts set when the
            // controls were created.
            this.labComCode3.Text = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_ConditionCode");
            this.labBS2.Text = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_BS");
            this.labOL2.Text = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_OG");
            this.labType2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labType2");
            this.labState.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labState");
            this.btnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_btnRevoke");
            this.BtnRefresh.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_BtnRefresh");
            // The items are rebuilt in a fixed order because every mapping in this class works by
            // index: 0 is always "all", buy/sell and open/close use 1 and 2, condition type 1 to
            // 3, and state 1 to 5.
            this.comboBSQuery.Items.Clear();
            this.comboOLQuery.Items.Clear();
            this.comboConTypeQuery.Items.Clear();
            this.comboState.Items.Clear();
            string strAll = Global.M_ResourceManager.GetString("TradeStr_All");
            comboBSQuery.Text = strAll;
            comboOLQuery.Text = strAll;
            comboConTypeQuery.Text = strAll;
            comboState.Text = strAll;
            this.comboBSQuery.Items.Add(strAll);
            this.comboOLQuery.Items.Add(strAll);
            this.comboConTypeQuery.Items.Add(strAll);
            this.comboState.Items.Add(strAll);
            this.comboBSQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems1"));
            this.comboBSQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2"));

            this.comboOLQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems1"));
            this.comboOLQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems2"));


            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems1"));
            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems2"));
            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems3"));


            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem1"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem2"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem3"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem4"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem5"));

            // Each assignment can raise comboCommodity3_SelectedIndexChanged, which resets the
            // page to 1 and re-filters. comboCommodityQuery is not cleared here, so its index 0 is
            // the "all" item added when the controls were created.
            comboBSQuery.SelectedIndex = 0;
            comboCommodityQuery.SelectedIndex = 0;
            comboOLQuery.SelectedIndex = 0;
            comboConTypeQuery.SelectedIndex = 0;
            comboState.SelectedIndex = 0;
            
        }

        #region 条件下单查询

        //得到委托实例
        public static ConditionOrder Instance()
        {
            //双判断线程锁定
            if (instance == null)
            {
                // The second null check inside the lock means that when two threads both pass the
                // outer check, only the first one constructs the instance.
                lock (typeof(ConditionOrder))
                {
                    if (instance == null)
                    {
                        instance = new ConditionOrder();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 条件下单查询
        /// </summary>
        public void ConditionOrderLoad()
        {
            // Later calls do nothing; after this, data is reloaded through
            // QueryConditionOrderInfoLoad by the refresh, filter, paging and revoke paths.
            if (isRunOnce)
            {
                QueryConditionOrderInfoLoad(0);
                isRunOnce = false;
            }

        }

        /// <summary>
        /// 条件下单查询
        /// </summary>
        public void QueryConditionOrderInfoLoad(int num)
        {
            // A num of 1 also sends ConditionOrderCurPageNum as PageNumber. Page, filter and sort
            // changes pass 1; the initial load, refreshes and revoke replies pass 0.
            isReAddConditionOrderSun = true;

            //查询条件下单
            ConditionQueryRequestVO request = new ConditionQueryRequestVO();
            request.UserID = Global.UserID;
            // Index 0 is "all", so CommodityID stays unset and the server gets no commodity
            // restriction.
            if (this.comboCommodityQuery.SelectedIndex != 0)
            {
                request.CommodityID = comboCommodityQuery.Text;
            }
            // Buy/sell and, below, settle basis are sent as the raw combo index: 0 for all, then 1
            // and 2 in item order.
            request.BuySell = (short)this.comboBSQuery.SelectedIndex;
            // Maps the condition-type index to the code sent: 0→0, 3→1, 1→2, 2→3. Choosing index 2
            // sends 2+1 = 3. GetScreenInfo uses the same order with Global.ConditionTypeStrArr.
            if (this.comboConTypeQuery.SelectedIndex == 0)//全部
            {
                request.ConditionType = (short)this.comboConTypeQuery.SelectedIndex;
            }
            else if (this.comboConTypeQuery.SelectedIndex == 3)//最新价
            {
                request.ConditionType = 1;
            }
            else//申买卖价
            {
                request.ConditionType = (short)(this.comboConTypeQuery.SelectedIndex + 1);
            }
            
            request.ISDesc = isDesc;
            // Maps the state index to the status code sent: 0→"0", 1→"01", 2→"02", 3→"11", 4→"12",
            // and any other index, in practice 5, →"2".
            if (comboState.SelectedIndex == 0)//全部
            {
                request.OrderStatus = comboState.SelectedIndex.ToString();
            }
            else if (comboState.SelectedIndex == 1)//未委托
            {
                request.OrderStatus = "01";
            }
            else if (comboState.SelectedIndex == 2)//已过期
            {
                request.OrderStatus = "02";
            }
            else if (comboState.SelectedIndex == 3)//委托成功
            {
                request.OrderStatus = "11";
            }
            else if (comboState.SelectedIndex == 4)//委托失败
            {
                request.OrderStatus = "12";
            }
            else
            {
                request.OrderStatus = "2";//已撤单
            }

            // Stays 0 until ConditionOrderSetPag has loaded Global.PagNum.
            request.RecordCount = PageNum;//每页的记录数
            request.SettleBasis = (short)this.comboOLQuery.SelectedIndex;
            request.SortField = ConditionOrderSortFld;
            // With num 0, PageNumber is never assigned, so it keeps the value the request object
            // starts with.
            if (num == 1)
            {
                request.PageNumber = ConditionOrderCurPageNum;//新增页号
            }
            // UpdateTime carries the paging mode to the data layer: 1 for one server page, 0 for
            // the full result.
            if (isQueryPageData)
                request.UpdateTime = 1;
            else
                request.UpdateTime = 0;

            // Stored in a field because the worker thread reads it when it calls Invoke.
            dgAllConditionFill = new DateSetCallback(DgAllConditionFill);
            string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
            // The controls stay disabled until the end of DgAllConditionFill, which runs only when
            // a non-null data set comes back.
            mainform.EnableControls(false, info);
            WaitCallback queryAllConditionInfo = new WaitCallback(QueryAllConditionInfo);
            // The blocking server call runs on a pool thread so the UI keeps responding; the
            // request travels as the work item's state object.
            ThreadPool.QueueUserWorkItem(queryAllConditionInfo, request);
        }

        //查询全部条件下单信息
        private void QueryAllConditionInfo(object _ConditionOrderQueryRequestVO)
        {
            //查询订单超时控制，当终端设置的超时时间小于服务器返回数据的时间时就不在执行返回的查询数据
            if (!refreshOTFlagCom)
                return;

            // Cleared before the blocking call so that queries queued meanwhile return early until
            // this one has handed its result to the UI.
            refreshOTFlagCom = false;

            ConditionQueryRequestVO request = (ConditionQueryRequestVO)_ConditionOrderQueryRequestVO;
            // Both calls write the server's total record count into ConditionOrderAllNum by ref,
            // which ConditionOrderSetPag then turns into a page count.
            if (!isQueryPageData)
            {
                allConditionDataSet = mainform.dataProcess.ConditionQueryOrderInfo(request, ref ConditionOrderAllNum);
            }
            else
            {
                allConditionDataSet = mainform.dataProcess.ConditionCurPageOrderInfo(request, ref ConditionOrderAllNum);
            }

            // Runs on the worker thread; ConditionOrderSetPag marshals its button updates to the
            // UI thread itself.
            ConditionOrderSetPag();

            mainform.HandleCreated();
            // Invoke blocks this worker until DgAllConditionFill has finished on the UI thread, so
            // the gate below reopens only after the grid is bound.
            this.Invoke(dgAllConditionFill, new object[] { allConditionDataSet });

            refreshOTFlagCom = true;




        }

        //绑定查询条件下单的dataGrid
        private void DgAllConditionFill(DataSet allConditionDataSet)
        {
            // A null result leaves the grid as it was and the controls disabled.
            if (allConditionDataSet != null)
            {
                DataView dataView = new DataView(allConditionDataSet.Tables["Corder"]);
                if (dataView != null)
                {
                    // Starting with the always-true "1=1" lets GetScreenInfo add " and ..."
                    // clauses without a special first case; choosing state index 1, for example,
                    // gives "1=1 and OrderState ='<OrderTypeStrArr[1]>'".
                    string sql = "1=1";
                    sql = GetScreenInfo(sql);
                    dataView.RowFilter = sql;
                    // Server-paged branch: the table itself is bound, so the grid follows the
                    // table's DefaultView and the Sort set below, not the RowFilter on dataView.
                    if (isQueryPageData)
                    {
                        dgAllConditionOrder.DataSource = dataView.Table;
                        // The first sort names AutoID. If the expression is rejected, for instance
                        // because the table has no AutoID column, the catch retries without it.
                        try
                        {
                            if (ConditionOrderIsSort)
                            {
                                dataView.Table.DefaultView.Sort = " AutoID ASC,OrderNo Desc ";
                            }
                            else
                            {
                                // Global.m_order carries its own spaces, so with
                                // ConditionOrderSortFld "Qty" this builds " AutoID ASC, Qty Desc
                                // ,OrderNo Desc".
                                dataView.Table.DefaultView.Sort = " AutoID ASC, " + ConditionOrderSortFld + Global.m_order + " ,OrderNo Desc";
                            }
                        }
                        catch (Exception)
                        {
                            if (ConditionOrderIsSort)
                            {
                                dataView.Table.DefaultView.Sort = " OrderNo Desc";
                            }
                            else
                            {
                                dataView.Table.DefaultView.Sort = ConditionOrderSortFld + Global.m_order + " ,OrderNo Desc";
                            }
                        }
                    }
                    else
                    {
                        // Local branch: the total row is rebuilt first, then ConditionOrderScreen
                        // sorts, slices the current page and binds it. Default ordering sorts the
                        // sort field descending; after a header click, Global.m_order sets the
                        // direction.
                        DataViewAddQueryConditionSum(dataView);

                        if (ConditionOrderIsSort)
                        {
                            ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, "Desc");
                        }
                        else
                        {
                            ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, Global.m_order);
                        }
                    }

                    // Only columns that have an entry in m_htItemInfo get a header text, minimum
                    // width, fill weight, format and sort mode; a column is hidden when its name
                    // is not in m_strItems.
                    for (int i = 0; i < dgAllConditionOrder.Columns.Count; i++)
                    {
                        ColItemInfo colItem = (ColItemInfo)allConditionItemInfo.m_htItemInfo[dgAllConditionOrder.Columns[i].Name];
                        if (colItem != null)
                        {
                            dgAllConditionOrder.Columns[i].HeaderText = colItem.name;
                            dgAllConditionOrder.Columns[i].MinimumWidth = colItem.width;
                            dgAllConditionOrder.Columns[i].FillWeight = colItem.width;
                            dgAllConditionOrder.Columns[i].DefaultCellStyle.Format = colItem.format;
                            dgAllConditionOrder.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                            dgAllConditionOrder.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            if (colItem.sortID == 1)//如果需要排序
                            {
                                dgAllConditionOrder.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                            }
                            else
                            {
                                dgAllConditionOrder.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            //根据XML配置文件设置是否显示
                            if (!allConditionItemInfo.m_strItems.Contains(dgAllConditionOrder.Columns[i].Name))
                            {
                                dgAllConditionOrder.Columns[i].Visible = false;
                            }

                            // Column 0 is the SelectAll checkbox, so it stays editable for ticking
                            // rows to revoke; every other configured column becomes read-only.
                            if (i == 0)
                            {
                                dgAllConditionOrder.Columns[i].ReadOnly = false;
                            }
                            else
                            {
                                dgAllConditionOrder.Columns[i].ReadOnly = true;
                            }
                        }
                    }
                    // Applied after the loop, so the checkbox column always ends up with an empty
                    // header and a width of 30 whatever the configuration says.
                    dgAllConditionOrder.Columns[0].HeaderText = "";
                    dgAllConditionOrder.Columns[0].Width = 30;

                    // Re-enables the controls that QueryConditionOrderInfoLoad disabled.
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
                    mainform.EnableControls(true, info);


                }
            }
        }

        /// <summary>
        /// 计算新的条件总页数
        /// </summary>
        private void ConditionOrderSetPag()//分页的总页数
        {
            // Rounds the page count up. For example, 45 records at 20 per page gives 45 % 20 = 5,
            // so 45/20 + 1 = 3 pages; 40 records gives 2. When the total does not exceed PageNum,
            // the page count is left unchanged.
            if (ConditionOrderAllNum > PageNum)
            {
                if (PageNum == 0)
                {
                    PageNum = Global.PagNum;
                }
                if (ConditionOrderAllNum % PageNum == 0)
                {
                    ConditionOrderAllPag = (int)ConditionOrderAllNum / PageNum;
                }
                else
                {
                    ConditionOrderAllPag = (int)ConditionOrderAllNum / PageNum + 1;
                }

            }

            // Called both from the worker (QueryAllConditionInfo) and from the UI thread
            // (AllSelect); Control.Invoke runs the delegate directly when already on the UI
            // thread.
            BoolCallback setEnable = new BoolCallback(ConditionOrderSetEnable);
            mainform.HandleCreated();
            this.Invoke(setEnable, new object[] { true });


        }

        //判断按钮不可用
        private void ConditionOrderSetEnable(bool isEnable)
        {
            // Called with true. On the last page, First and Previous are enabled and Next and Last
            // disabled; on page 1 it is the reverse; between them all four are enabled. The
            // last-page test comes first, so with one page (1 of 1) that branch applies.
            if (ConditionOrderCurPageNum == ConditionOrderAllPag)
            {
                tSBtnConOrderFirst.Enabled = isEnable;
                tSBtnConOrderPrevious.Enabled = isEnable;
                tSBtnConOrderNext.Enabled = !isEnable;
                tSBtnConOrderLast.Enabled = !isEnable;
            }
            else if (ConditionOrderCurPageNum == 1)//已经为第一页
            {
                tSBtnConOrderFirst.Enabled = !isEnable;
                tSBtnConOrderPrevious.Enabled = !isEnable;
                tSBtnConOrderNext.Enabled = isEnable;
                tSBtnConOrderLast.Enabled = isEnable;
            }
            else
            {
                tSBtnConOrderFirst.Enabled = isEnable;
                tSBtnConOrderPrevious.Enabled = isEnable;
                tSBtnConOrderNext.Enabled = isEnable;
                tSBtnConOrderLast.Enabled = isEnable;
            }
            // Then refreshes the "current/total" label and the navigator's visibility.
            ConditionOrderSet();

        }

        //设置分页信息
        private void ConditionOrderSet()
        {
            // The navigator is shown only when the total exceeds one page; its label reads, for
            // example, "2/3".
            if (ConditionOrderAllNum > PageNum)
            {
                this.tSLblConOrderPage.Text = ConditionOrderCurPageNum + "/" + ConditionOrderAllPag;
                if ((!bindNavConOrder.Visible) && isResetConOrderHeight)
                {
                    bindNavConOrder.Dock = DockStyle.Bottom;
                    // Shrinks the grid so the navigator docked at the bottom does not cover rows;
                    // isResetConOrderHeight keeps this from happening twice.
                    dgAllConditionOrder.Height -= bindNavConOrder.Height;
                    bindNavConOrder.Visible = true;
                    isResetConOrderHeight = false;
                }
            }
            else
            {
                // Gives the grid back the height it lost, but only when it had been shrunk.
                if (bindNavConOrder.Visible && !isResetConOrderHeight)
                {
                    dgAllConditionOrder.Height += bindNavConOrder.Height;
                    isResetConOrderHeight = true;
                }
                bindNavConOrder.Visible = false;
                this.tSLblConOrderPage.Text = ConditionOrderCurPageNum + "/" + ConditionOrderAllPag;
            }
        }

        /// <summary>
        /// 分页的显示
        /// </summary>
        /// <param name="orderDS"></param>
        /// <param name="sql"></param>
        /// <param name="columnName"></param>
        /// <param name="sortFld"></param>
        private void ConditionOrderScreen(DataSet orderDS, string sql, string columnName, string sortFld)
        {
            // With no Corder table, the grid keeps its previous binding.
            DataTable dt = orderDS.Tables["Corder"];
            if (dt == null)
                return;

            DataRow[] rows;
            try
            {
                // The OR clause keeps the total row, tagged with AutoID '100000', through any
                // filter. Sorting on AutoID first keeps it after rows with a lower or empty
                // AutoID.
                rows = dt.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (Exception)
            {
                // Falls back to the plain filter and sort when the expression is rejected, for
                // example when there is no AutoID column.
                rows = dt.Select(sql, " " + columnName.ToString() + " " + sortFld);
            }


            // Clone copies only the schema, so the page gets a new table to fill with ImportRow.
            DataTable dt1 = dt.Clone();
            dt1.Clear();
            // Takes rows (page-1)*PageNum up to page*PageNum-1 and stops at the end of the rows;
            // with PageNum 0 the range is empty. On a full page that is not the end, the last
            // selected row (the total row) is appended too: 45 rows, page 1, imports rows 0 to 19,
            // then row 44.
            for (int i = (ConditionOrderCurPageNum - 1) * PageNum; i < ConditionOrderCurPageNum * PageNum; i++)
            {
                if (i >= rows.Length)
                    break;
                dt1.ImportRow(rows[i]);
                if (i == ConditionOrderCurPageNum * PageNum - 1 && i != rows.Length - 1)//如果不是最后一行
                {
                    dt1.ImportRow(rows[rows.Length - 1]);//增加最后一行
                }
            }
            // Binding through bdsConOrder raises DataBindingComplete, which recolours the rows.
            bdsConOrder.DataSource = dt1;
            dgAllConditionOrder.DataSource = bdsConOrder;
        }
        /// <summary>
        /// 添加查询条件下单的总计数,在mytclbindersource中添加只读的DataTable
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryConditionSum(DataView dataView)
        {

            // A total row is recognised by its CommodityID text matching this localized label.
            string Hj = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
            // An old total row is removed before a new one is added: directly when it is the last
            // row, otherwise by scanning the view for it.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["commodityID"].ToString() == Hj)//删除原来的合计行在重新添加
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);

            }
            else
            {
                for (int j = 0; j < dataView.Count; j++)//计数数据行的数
                {
                    if (dataView[j].Row["commodityID"].ToString() == Hj)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(j);
                    }
                }
            }
            // A total row is added only when more than one row remains after the filter.
            if (dataView.Count > 1)  //计算合计行
            {
                dataView.AllowNew = true;
                long total = 0;
                // AutoID is created on demand so the total row can carry the 100000 tag that the
                // filters and sorts look for; order rows leave it empty.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int j = 0; j < dataView.Count; j++)
                {
                    // Adds up Qty over every row in the view; Int64.Parse throws when a Qty cell
                    // is empty or not numeric.
                    total += Int64.Parse(dataView[j].Row["Qty"].ToString());

                }
                DataRowView newRow = dataView.AddNew();
                newRow["CommodityID"] = Hj;
                string TotalNum = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                // TotalNum is formatted with dataView.Count - 1, read after AddNew has been
                // called.
                newRow["B_S"] = string.Format(TotalNum, dataView.Count - 1);
                newRow["Qty"] = total;
                newRow["AutoID"] = 100000;
                newRow.EndEdit();
                // AutoID is marked MappingType.Hidden, and HjCondition also hides the grid column
                // by name.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjCondition();
            }
        }
        /// <summary>
        /// 设置合计行背景颜色
        /// </summary>
        private void HjCondition()
        {
            // Colours rows by the text in cell 3, so this depends on column order. Rows whose text
            // equals OrderTypeStrArr[1] are white. An empty text marks a total row, which is pink
            // and read-only when it is the last row and gray otherwise. Any other text gives
            // khaki.
            for (int i = 0; i < dgAllConditionOrder.Rows.Count; i++)
            {
                string strbs = dgAllConditionOrder.Rows[i].Cells[3].Value.ToString().Trim();

                if (!strbs.Equals(Global.OrderTypeStrArr[1]))//如果不为"未委托"
                {
                    if (strbs == "")//是合计行
                    {
                        //最后一行为合计行，设置高亮色，否则设置灰色
                        if (i == dgAllConditionOrder.RowCount - 1)
                        {
                            dgAllConditionOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                            dgAllConditionOrder.Rows[i].ReadOnly = true;
                        }
                        else
                        {
                            dgAllConditionOrder.Rows[i].DefaultCellStyle.BackColor = Color.Gainsboro;
                        }
                    }
                    else
                    {
                        dgAllConditionOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                }
                else
                {
                    dgAllConditionOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            // When the grid has no AutoID column, Columns["AutoID"] is null, and the exception is
            // logged instead of stopping the colouring.
            try
            {
                //设置隐藏列
                dgAllConditionOrder.Columns["AutoID"].Visible = false;

            }
            catch (Exception ex1)
            {
                WriteLog.WriteMsg(ex1.Message);
            }
        }
        /// <summary>
        /// 设置合计行背景颜色
        /// </summary>
        private void dgAllConditionOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind so that the new rows get the colours and buy/sell alignment
            // again.
            HjCondition();
            Global.BSAlign(dgAllConditionOrder);
        }

        private void checkConditionAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the header box selects only rows whose OrderState equals OrderTypeStrArr[1],
            // the only state btnRevoke_Click will revoke, and unticks the rest; clearing the box
            // unticks every row.
            if (checkConditionAll.Checked)
            {
                for (int i = 0; i < dgAllConditionOrder.Rows.Count; i++)
                {
                    if (dgAllConditionOrder.Rows[i].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        dgAllConditionOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgAllConditionOrder.Rows.Count; i++)
                {
                    if (dgAllConditionOrder.Rows[i].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                }
            }
        }

        private void btnRevoke_Click(object sender, EventArgs e)
        {

            MessageForm messageF;
            ArrayList requestList = new ArrayList();
            string str = string.Empty;
            string str1 = string.Empty;
            // Walks the rows from the bottom up. Selected rows in state OrderTypeStrArr[1] become
            // revoke requests; any other selected row's OrderNo is added to str1.
            for (int i = dgAllConditionOrder.Rows.Count - 1; i >= 0; i--)
            {
                // A checkbox cell the user has never touched holds null, hence the check before
                // the cast.
                if (dgAllConditionOrder["SelectAll", i].Value != null && (bool)dgAllConditionOrder["SelectAll", i].Value)
                {

                    if (dgAllConditionOrder.Rows[i].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        str = str + "-" + dgAllConditionOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        ConditionRevokeRequestVO request = new ConditionRevokeRequestVO();
                        request.UserID = Global.UserID;//用户名
                        request.ConditionOrderNo = Tools.StrToLong(dgAllConditionOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        requestList.Add(request);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(str1))
                        {
                            str1 += ",";
                        }
                        str1 += dgAllConditionOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            // A single selected order in another state cancels the whole batch: ticking an
            // eligible A and an ineligible B shows an error naming B and revokes neither.
            if (!str1.Equals(""))
            {
                string strTop = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorOrderStr");

                string strBottom = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorOrderMessage");
                string strMsg = string.Format(strTop, str1);
                WriteLog.WriteMsg("条件下单委托单号:【" + str1 + "】不可撤销");
                messageF = new MessageForm(strBottom, strMsg, MessageType.OK);

                messageF.Owner = this.ParentForm;
                messageF.ShowDialog();
                messageF.Dispose();
                return;
            }
            if (requestList.Count > 0)
            {
                int totalCount = requestList.Count;
                string str4 = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrders");
                string revokeOrdersMessage = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_RevokeOrdersMessage");
                messageF = new MessageForm(str4, string.Format(revokeOrdersMessage, totalCount), MessageType.Q);
                messageF.Owner = this.ParentForm;
                messageF.ShowDialog();
                messageF.Dispose();

                // Requests are queued only when the user confirms the dialog.
                if (messageF.isOK)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_DataSubmiting");
                    // Controls are disabled once for the batch. Each reply re-enables them and
                    // starts a new query, so N revokes lead to N query attempts, each passing
                    // through the refreshOTFlagCom gate.
                    mainform.EnableControls(false, info);

                    for (int i = 0; i < requestList.Count; i++)
                    {
                        ConditionRevokeRequestVO request = (ConditionRevokeRequestVO)requestList[i];
                        WaitCallback queryAllConditionInfo = new WaitCallback(withDrawCondition);
                        // One work item per order; they run in parallel, so replies can arrive in
                        // any order.
                        ThreadPool.QueueUserWorkItem(queryAllConditionInfo, request);
                    }
                }
            }
            else
            {
                string strTop = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_CancelMessageContent");
                string strBotton = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_CancelMessageTitle");
                messageF = new MessageForm(strBotton, strTop, MessageType.OK);
                WriteLog.WriteMsg("请至少选择一笔条件下单委托后撤单！");
                messageF.Owner = this.ParentForm;
                messageF.ShowDialog();
                messageF.Dispose();
            }
        }


        //撤单
        private void withDrawCondition(object _withDrawConditionOrderRequestVO)
        {
            ConditionRevokeRequestVO request = (ConditionRevokeRequestVO)_withDrawConditionOrderRequestVO;
            // The revoke call blocks this pool thread; its reply is then shown on the UI thread
            // through Invoke.
            ConditionRevokeResponseVO responseVO = mainform.dataProcess.WithDrawConditionOrder(request);

            mainform.HandleCreated();
            ResponseCallback responseC = new ResponseCallback(WithDrawConditionOrderMessage);
            this.Invoke(responseC, new object[] { responseVO });
        }

        //撤单是否成功
        private void WithDrawConditionOrderMessage(ConditionRevokeResponseVO responseVO)
        {
            string info;
            // RetCode 0 means success: a localized message appears and checkConditionAll is
            // cleared, which through its handler unticks every row. Any other code shows the
            // server's RetMessage in the error colour.
            if (responseVO.RetCode == 0)
            {
                info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_RevokeConditionOrder");
                mainform.FillInfoText(info, Global.RightColor, mainform.displayInfo);
                checkConditionAll.Checked = false;
                WriteLog.WriteMsg("条件下单撤销委托成功");
            }
            else
            {
                mainform.FillInfoText(responseVO.RetMessage, Global.ErrorColor, mainform.displayInfo);
                ToolsLibrary.IO.WriteLog.WriteMsg(responseVO.RetMessage);
            }

            //查询条件下单
            string info2 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_DataSubmited");
            // Whatever the outcome, the controls are re-enabled and the list is reloaded with num
            // 0.
            mainform.EnableControls(true, info2);
            QueryConditionOrderInfoLoad(0);
        }

        #endregion

        #region 条件委托查询的事件

        /// <summary>
        /// Shared by all five filter combos. A filter change always returns to page 1, then either
        /// re-queries that page from the server or re-filters the cached set.
        /// </summary>
        private void comboCommodity3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConditionOrderCurPageNum = 1;
            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        /// <summary>
        /// 全部选择品种刷新数据
        /// </summary>
        private void AllSelect()
        {
            // Local re-filter: builds a new view over the cached Corder table each time, so
            // earlier filters never accumulate.
            DataView dataView = new DataView(allConditionDataSet.Tables["Corder"]);
            if (dataView == null)
                return;
            string sql = "1=1";
            sql = GetScreenInfo(sql);
            try
            {
                // AutoID>='100000' keeps the total row visible under any filter; the catch drops
                // that clause when AutoID is missing.
                dataView.RowFilter = sql + " or AutoID>='100000'";//因为合计行的AutoID大约100000
            }
            catch (Exception)
            {
                dataView.RowFilter = sql;
            }



            // Set and then consumed at once, so each local call recounts the rows, recomputes the
            // page count and rebuilds the total row.
            isReAddConditionOrderSun = true;
            // In server-paged mode this method only sets a filter on a view nothing binds, so it
            // changes nothing on screen.
            if (!isQueryPageData)
            {
                if (isReAddConditionOrderSun)
                {
                    // Subtracts the total row that the filter keeps: 21 visible rows give 20
                    // orders, and with PageNum 20 that is not more than one page, so the navigator
                    // hides.
                    ConditionOrderAllNum = dataView.Count - 1;//如果是全部查询总数要减去合计行一行
                    ConditionOrderSetPag();
                    DataViewAddQueryConditionSum(dataView);
                    isReAddConditionOrderSun = false;
                }

                // Uses the Global.m_order direction even before any header click.
                ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, Global.m_order);
            }
        }

        /// <summary>
        /// 查询的条件下单筛选方法
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private string GetScreenInfo(string sql)
        {
            // Single quotes are doubled so the commodity code stays one RowFilter literal: A'B
            // becomes 'A''B'.
            if (this.comboCommodityQuery.SelectedIndex != 0)
            {
                sql += " and commodityID = '" + comboCommodityQuery.Text.Replace("'", "''") + "'";
            }
            // Each non-zero combo adds a clause that compares a grid column with the text at that
            // index in the matching Global string array.
            if (this.comboBSQuery.SelectedIndex != 0)
            {
                if (this.comboBSQuery.SelectedIndex == 1)//买入
                {
                    sql += " and B_S ='" + Global.BuySellStrArr[1] + "'";
                }
                else if (this.comboBSQuery.SelectedIndex == 2)
                {
                    sql += " and B_S ='" + Global.BuySellStrArr[2] + "'";
                }
            }

            if (this.comboOLQuery.SelectedIndex != 0)
            {
                if (this.comboOLQuery.SelectedIndex == 1)//订立
                {
                    sql += " and O_L ='" + Global.SettleBasisStrArr[1] + "'";
                }
                else if (this.comboOLQuery.SelectedIndex == 2)
                {
                    sql += " and O_L ='" + Global.SettleBasisStrArr[2] + "'";
                }
            }

            // Uses the same index order as the request mapping: 1 → ConditionTypeStrArr[2], 2 →
            // [3], 3 → [1]. The column name CoditionType must match the table's column exactly.
            if (this.comboConTypeQuery.SelectedIndex != 0)
            {
                if (this.comboConTypeQuery.SelectedIndex == 1)//申买价
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[2] + "'";
                }
                else if (this.comboConTypeQuery.SelectedIndex == 2)
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[3] + "'";
                }
                else if (this.comboConTypeQuery.SelectedIndex == 3)
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[1] + "'";
                }
            }
            // State index n (1 to 5) compares OrderState with OrderTypeStrArr[n].
            if (this.comboState.SelectedIndex != 0)
            {
                if (this.comboState.SelectedIndex == 1)//未委托
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[1] + "'";
                }
                else if (this.comboState.SelectedIndex == 2)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[2] + "'";
                }
                else if (this.comboState.SelectedIndex == 3)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[3] + "'";
                }
                else if (this.comboState.SelectedIndex == 4)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[4] + "'";
                }
                else if (this.comboState.SelectedIndex == 5)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[5] + "'";
                }
            }
            return sql;

        }

        /// <summary>
        /// 关闭时改为隐藏
        /// </summary>
        private void ConditionOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps the control and its cached data for the next
            // time it is shown.
            isHideCondition = true;
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// 单击标题进行排序
        /// </summary>
        private void dgAllConditionOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //第一列或者表头为"详细"时直接return。
            if (e.ColumnIndex == dgAllConditionOrder.Columns["SelectAll"].Index
                || e.ColumnIndex == dgAllConditionOrder.Columns["TransactionsCode"].Index)
                return;

            // The checkbox and TransactionsCode columns were skipped above. Any other header click
            // turns off the default ordering and makes this column the sort field.
            ConditionOrderIsSort = false;
            if (ConditionOrderSortFld != dgAllConditionOrder.Columns[e.ColumnIndex].Name.ToString())
            {
                ConditionOrderSortFld = dgAllConditionOrder.Columns[e.ColumnIndex].Name.ToString();
            }
            if (Global.isShowOrder)//需要显示升降序
            {
                Global.AddAscOrDescStr(dgAllConditionOrder, e.ColumnIndex);
            }

            // Global.m_order flips on every click, whichever column is clicked. Clicking Qty while
            // it is " ASC " sorts Qty descending and sends ISDesc 1.
            if (Global.m_order == " ASC ")
            {
                isDesc = 1;
                Global.m_order = " Desc ";
            }
            else
            {
                isDesc = 0;
                Global.m_order = " ASC ";
            }
            // The current page number is kept: the server re-sorts that page, or AllSelect
            // re-sorts the cached set locally.
            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        #region 翻页按钮事件
        //上一页
        private void tSBtnConOrderPrevious_Click(object sender, EventArgs e)
        {
            // Steps back, re-enables Next and Last when both were off, and stops at page 1, where
            // First and Previous are switched off.
            ConditionOrderCurPageNum -= 1;

            if ((!tSBtnConOrderNext.Enabled) && (!tSBtnConOrderLast.Enabled))
            {
                tSBtnConOrderNext.Enabled = true;
                tSBtnConOrderLast.Enabled = true;
            }
            if (ConditionOrderCurPageNum <= 1)
            {
                ConditionOrderCurPageNum = 1;
                tSBtnConOrderFirst.Enabled = false;
                tSBtnConOrderPrevious.Enabled = false;
            }
            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        //下一页
        private void tSBtnConOrderNext_Click(object sender, EventArgs e)
        {
            // Steps forward and stops at ConditionOrderAllPag, where Next and Last are switched
            // off.
            ConditionOrderCurPageNum += 1;
            if ((!tSBtnConOrderFirst.Enabled) && (!tSBtnConOrderPrevious.Enabled))
            {
                tSBtnConOrderFirst.Enabled = true;
                tSBtnConOrderPrevious.Enabled = true;
            }
            if (ConditionOrderCurPageNum >= ConditionOrderAllPag)
            {
                ConditionOrderCurPageNum = ConditionOrderAllPag;
                tSBtnConOrderNext.Enabled = false;
                tSBtnConOrderLast.Enabled = false;
            }
            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        //首页
        private void tSBtnConOrderFirst_Click(object sender, EventArgs e)
        {
            // Jumps to page 1; First and Previous go off, and Next and Last come back on when both
            // were off.
            ConditionOrderCurPageNum = 1;
            tSBtnConOrderFirst.Enabled = false;
            tSBtnConOrderPrevious.Enabled = false;
            if ((!tSBtnConOrderNext.Enabled) && (!tSBtnConOrderLast.Enabled))
            {
                tSBtnConOrderNext.Enabled = true;
                tSBtnConOrderLast.Enabled = true;

            }

            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        //末页
        private void tSBtnConOrderLast_Click(object sender, EventArgs e)
        {
            // Jumps to the last page as counted by ConditionOrderSetPag; Next and Last go off.
            ConditionOrderCurPageNum = ConditionOrderAllPag;
            if ((!tSBtnConOrderFirst.Enabled) && (!tSBtnConOrderPrevious.Enabled))
            {
                tSBtnConOrderFirst.Enabled = true;
                tSBtnConOrderPrevious.Enabled = true;
            }
            tSBtnConOrderNext.Enabled = false;
            tSBtnConOrderLast.Enabled = false;


            if (isQueryPageData)
            {
                QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        //跳转
        private void tSBtnConOrderGO_Click(object sender, EventArgs e)
        {
            string info1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPageNum");
            string info2 = Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");

            // An empty box shows an error and gives it focus without changing the page.
            if (tSTbxConOrderCurP.Text.Trim().Length == 0)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
                string info3 = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_ErrorInfo");
                MessageBox.Show(info, info3, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSTbxConOrderCurP.Focus();
                return;
            }
            // txtOrderNumber_KeyPress lets only digits and backspace be typed into this box.
            int i = int.Parse(tSTbxConOrderCurP.Text.Trim());
            // Valid pages run from 1 to ConditionOrderAllPag, and the current page returns without
            // a reload. With 3 pages, entering 5 or 0 shows an error and selects the text.
            if (i > 0)
            {
                if (i == ConditionOrderCurPageNum)
                {
                    return;
                }
                if (i <= ConditionOrderAllPag)
                {
                    ConditionOrderCurPageNum = i;
                    if (isQueryPageData)
                    {
                        QueryConditionOrderInfoLoad(1);
                    }
                    else
                    {
                        AllSelect();
                    }
                    // The buttons are set right after the load call; in server mode the query
                    // finishes later, and ConditionOrderSetEnable then sets them again.
                    if (i == 1)//已经为第一页
                    {
                        tSBtnConOrderFirst.Enabled = false;
                        tSBtnConOrderPrevious.Enabled = false;
                        tSBtnConOrderNext.Enabled = true;
                        tSBtnConOrderLast.Enabled = true;
                    }
                    else if (i == ConditionOrderAllPag)//已经为最后一页
                    {
                        tSBtnConOrderFirst.Enabled = true;
                        tSBtnConOrderPrevious.Enabled = true;
                        tSBtnConOrderNext.Enabled = false;
                        tSBtnConOrderLast.Enabled = false;
                    }
                    else
                    {
                        tSBtnConOrderFirst.Enabled = true;
                        tSBtnConOrderPrevious.Enabled = true;
                        tSBtnConOrderNext.Enabled = true;
                        tSBtnConOrderLast.Enabled = true;
                    }

                }
                else
                {
                    MessageBox.Show(info1, info2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tSTbxConOrderCurP.Focus();
                    this.tSTbxConOrderCurP.SelectAll();
                }
            }
            else
            {
                MessageBox.Show(info1, info2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSTbxConOrderCurP.Focus();
                this.tSTbxConOrderCurP.SelectAll();
            }
        }
        #endregion

        //刷新条件下单数据
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            //|| e==null-->不光是10秒刷新
            if (RefreshButton > Tools.StrToInt((string)(Global.HTConfig["MaxIdleRefreshButton"]), 5) || e == null)
            {
                // Queries only after more ticks than MaxIdleRefreshButton, with 5 passed to
                // Tools.StrToInt as the fallback: with 5, a click takes effect after 6 ticks
                // (about 6 s). A null EventArgs skips this wait.
                QueryConditionOrderInfoLoad(0);
                RefreshButton = 0;
            }

        }

        private void timerCondition_Tick(object sender, EventArgs e)
        {
            // Only counts ticks; BtnRefresh_Click and its reset decide when a refresh happens.
            RefreshButton += 1;
        }

        #endregion


        //申卖价文本框
        private void txtConPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (8), Enter (13) and '.'; Handled = true drops any other
            // key.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)13)
            {

            }
            else if (e.KeyChar == '.')
            {

            }
            else
            {
                e.Handled = true;//不引发keyPress事件
            }
            // A second '.' is rejected when the text already contains one.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
        }
        //单价
        private void txtOrderPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)13)
            {

            }
            else if (e.KeyChar == '.')
            {

            }
            else
            {
                e.Handled = true;//不引发keyPress事件
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
        }
        //数字框，只能输入是数字和删除
        private void txtOrderNumber_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only digits pass; backspace is allowed again below, and Enter and every other key
            // are dropped.
            e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        //刷新数据
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the main form's own refresh first. When that form is a T1MainForm whose idle
            // counter has passed the limit, this list is reloaded as well and the counter is
            // reset.
            mainform.ToolStripMenuItem_Click(mainform, e);//强制刷新
            if (mainform is T1MainForm)
            {
                if (mainform.IdleRefreshButton > Tools.StrToInt((string)(Global.HTConfig["MaxIdleRefreshButton"]), 5))
                {
                    QueryConditionOrderInfoLoad(0);
                    mainform.IdleRefreshButton = 0;
                }
            }

        }

    }
}
