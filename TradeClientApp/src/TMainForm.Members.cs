/*
 * Loads the main trading form's grids and holds its remaining state and host hooks. Most loads
 * follow one pattern: a Delegate* method builds a request and queues a Query* method on the thread
 * pool, passing a per-key AutoResetEvent from NewThreadPoolParameter. The Query* method resets the
 * event, calls dataProcess, posts a Fill* method to the UI thread with BeginInvoke, and sets the
 * event again. A busy flag per query makes an overlapping call return at once. Holding-detail rows
 * kept in _HDIDataTable under LockHDIDataTable supply the floating profit shown in the holding
 * summary and the account table, and each quote refresh recomputes them. Card tables are rebuilt
 * per commodity, and context-menu handlers open repurchase, delist and delivery forms that global
 * "is open" flags keep single.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ToolsLibrary;
using ToolsLibrary.util;
using TradeClientApp.Library;
using TradeControlLib;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;

namespace TradeClientApp
{
    /// <summary>
    /// TMainForm 的其余部分：宿主回调、事件、状态字段，以及各表格的加载（线程池查询后回到界面线程填表）
    /// </summary>
    public partial class TMainForm
    {
        #region 委托与类型

        /// <summary>
        /// Public delegate types the host uses to hook logout, locking, loading progress, relogon
        /// and message playback; RefreshHQHanlder is also the type of the quote refresh event and
        /// its aliases.
        /// </summary>
        public delegate void RefreshHQHanlder();
        public delegate void CalculatefloatingHanlder();
        public delegate void EventLogOut();
        public delegate void EventLock(bool type);
        public delegate void EventProcess(string info, int value);
        public delegate void EventReLogon();
        public delegate void EventPlayMessage();

        /// <summary>
        /// Private delegate types used with BeginInvoke to carry pool-thread results to the UI
        /// thread; CallbackDataGrid passes the ResponseReturnValue along with the DataSet so the
        /// fill method can show or hide the grid's error label.
        /// </summary>
        private delegate void EnableControl(bool enable, string messageInfo);
        private delegate void Checkstatus(object sender, EventArgs e);
        private delegate void FillHQDataGrid(ThreadPoolParameter parameter);
        private delegate void StringObjCallback(object obj);
        private delegate void UpdataEvent();
        private delegate void UpdataCommodityInfoEvent();
        private delegate void UpdataCurrentSystemStatus(string text);
        private delegate void UpdataTimerInfo(string text);
        private delegate void LockTmain(bool type);
        private delegate void ResponseVOWithdrawOrderCallback(ResponseVO responseVO);
        private delegate void CallbackTradeInfoF4DataGrid(DataSet ds);
        private delegate void CallbackCustomerOrderF10DataGrid(DataSet ds);
        private delegate void CallbackUpdateCustomerOrderF10HQ();
        private delegate void CallbackYuJing();
        private delegate void CallbackYuJingInfo();
        private delegate void _InvokeNextMultiServerList();
        private delegate void CallbackDataGrid(DataSet ds, ResponseReturnValue retVal);
        private delegate void CallbackFirmInfoDataGrid(DataSet ds);

        /// <summary>
        /// 页面：值为 tabTMain 的页序号；会员的 F7、F8 页不在 tabTMain 中
        /// </summary>
        private enum enTrade
        {
            /// <summary>
            /// iSelecttab holds one of these values, so renumbering a member changes which page
            /// that field refers to.
            /// </summary>
            holding = 0,
            orderinput = 1,
            deal = 2,
            holdingS = 3,
            commondityinfo = 4,
            entrust = 5,
            warningInfo = 6,
            firminfo = 100,
            warningSet = 101,
        }

        /// <summary>
        /// 下单窗口（摘牌单）：提交后等待应答时 IsWaitCommit 为 true
        /// </summary>
        internal interface IOrderForm
        {
            bool IsWaitCommit { get; }
            /// <summary>
            /// Through Ordersform, the open delist form is reachable only through these members.
            /// </summary>
            void Close();
            void Dispose();
        }

        #endregion

        #region 宿主回调与事件

        /// <summary>
        /// 注销（宿主设置）
        /// </summary>
        public EventLogOut logout;

        /// <summary>
        /// 同 logout（交易退出时调用）
        /// </summary>
        public EventLogOut p
        {
            // Reads and writes the logout field itself, so assigning through p or logout replaces
            // the same delegate.
            get { return logout; }
            set { logout = value; }
        }

        /// <summary>
        /// 锁定状态改变（参数 true 为解锁）
        /// </summary>
        public EventLock q;

        /// <summary>
        /// 登录加载进度（提示，进度值）；未设置时 Initdata 只加载商品和特别会员
        /// </summary>
        public EventProcess LoadingProcessForm;

        /// <summary>
        /// 同 LoadingProcessForm
        /// </summary>
        public EventProcess k
        {
            // Reads and writes LoadingProcessForm itself, so a host setting k is seen by any code
            // testing LoadingProcessForm.
            get { return LoadingProcessForm; }
            set { LoadingProcessForm = value; }
        }

        /// <summary>
        /// 重新登录（协议 2 至 5 时由宿主完成）
        /// </summary>
        public EventReLogon ReLogon;

        /// <summary>
        /// 有新公告时播放提示
        /// </summary>
        public EventPlayMessage PlayMessageEvent;

        /// <summary>
        /// 行情刷新（每次取行情后引发）。文件中此事件有四个名字：YuJing 是引发的那个，
        /// j、RefreshHQ、HQRefreashed 的订阅都加在它上面
        /// </summary>
        public event RefreshHQHanlder YuJing;

        /// <summary>
        /// Because every alias adds to and removes from YuJing, a handler added through one name
        /// can be removed through any other, and raising YuJing reaches all of them.
        /// </summary>
        public event RefreshHQHanlder j
        {
            add { YuJing += value; }
            remove { YuJing -= value; }
        }

        public event RefreshHQHanlder RefreshHQ
        {
            add { YuJing += value; }
            remove { YuJing -= value; }
        }

        public event RefreshHQHanlder HQRefreashed
        {
            add { YuJing += value; }
            remove { YuJing -= value; }
        }

        /// <summary>
        /// 持牌浮动盈亏重算后引发
        /// </summary>
        private event CalculatefloatingHanlder m_funFloatingHanlder;

        #endregion

        #region 状态字段

        private bool IsInitLoad = false;
        private bool m_bIsLoadForm = false;
        private bool m_bUPDateCommodityInfo = false;
        private bool refreshFlag = false;
        private bool firstRefreshTime = false;
        private bool blogout = false;
        private bool Member = false;

        /// <summary>
        /// Busy flags: each Query* or calculation method returns at once when its flag is set,
        /// otherwise sets it and clears it in finally, so a request arriving while the same work
        /// runs is dropped rather than queued.
        /// </summary>
        private bool CardInfoFlag = false;
        private bool FillHoldingInfoFloatingPriceflag = false;
        private bool FillOrderInfoDataGridF3flag = false;
        private bool FillTradeInfoDataGridF4flag = false;
        private bool FirmInfoF7flag = false;
        private bool FirmInfoF7flagNew = false;
        private bool FirmInfoflag = false;
        private bool QueryCommodityInfoF8flag = false;
        private bool UpDataHoldingDetailInfoF5flag = false;
        private bool UpDataHoldingDetailInfoflag = false;
        private bool UpdateCustomerOrderF10flag = false;
        private bool UpdateMemberFundPriceflag = false;
        private bool UpdateOrderInfoDataGridflag = false;
        private bool UpdateOrderInfoDataGridflagNew = false;
        private bool WithdrawLossProfitflag = false;
        private bool WithdrawOrderXflag = false;
        private bool YuJingMessageflag = false;

        private int IdleRefreshButton = 0;
        private int IntervaltimerMember = 0;
        private int timerMember = 3;
        private int stoptime = 0;
        private int YuJingCs = 0;

        private long LastID = 0;
        private long LastTradeID = 0;

        /// <summary>
        /// 服务器时间（每秒加一秒，心跳时校正）
        /// </summary>
        private DateTime ServerTime = DateTime.Now;
        private Font SysFont;
        private enTrade iSelecttab = enTrade.holding;

        /// <summary>
        /// _HDIDataTable is the last holding-detail result; FillHoldingDataGrid replaces it, and
        /// every read in this file takes LockHDIDataTable first.
        /// </summary>
        private DataSet _HDIDataTable;
        private DataSet _HDIDataTableF10;
        /// <summary>
        /// Set by InitLoadFIF7_XH_NEW during login; null when that query fails.
        /// </summary>
        private DataSet m_InitFIDataSet;
        private DataRow _YuJingCurrentRow;
        private string _YuJingMessage = string.Empty;
        private double customerFloatingPT = 0;

        /// <summary>
        /// 产品信息下拉框：商品名称 → 商品代码
        /// </summary>
        private Dictionary<string, string> m_Commoditydata = new Dictionary<string, string>();

        private CreateXmlFile _CreateXml;
        private Process m_pCalc;
        private LocalHook hook;
        private LocalHook hookKey;
        private EventHandler messageevent;

        private UserSet userSet;
        private TMainYJSZ FromYJSZ;
        private YuJingMessage yujingmessage;
        private IOrderForm Ordersform;
        private PWarehouseForm pWarehouseForm;
        private NewOrdersXH deliveryForm;
        private Form deliveryCommodityInfofrom;
        private Form listingquery;

        private CallbackTradeInfoF4DataGrid callFillTradeInfoF4DataGrid;
        private CallbackCustomerOrderF10DataGrid callbackCustomerOrderF10DataGrid;
        private CallbackUpdateCustomerOrderF10HQ callbackUpdateCustomerOrderF10HQ;
        private CallbackYuJing callbackyujing;

        #endregion

        #region 线程池查询

        /// <summary>
        /// 取名为 key 的信号，与其他查询的同一模式：初始有信号，查询期间无信号
        /// </summary>
        private ThreadPoolParameter NewThreadPoolParameter(string key, object obj)
        {
            // An event is created the first time a key is used and reused afterwards, so all calls
            // with the same key share one event; the cast requires every value stored in
            // DictionarySemaphore to be an AutoResetEvent.
            if (!DictionarySemaphore.ContainsKey(key))
            {
                DictionarySemaphore.Add(key, new AutoResetEvent(true));
            }
            ThreadPoolParameter tpp = new ThreadPoolParameter();
            tpp.Semaphores = (AutoResetEvent)DictionarySemaphore[key];
            tpp.obj = obj;
            return tpp;
        }

        private SystemStatus CurrentSystemStatus()
        {
            // Reads the status under _CurrentSystemStatusObject so a pool thread takes the value
            // another thread stored; the caller then uses the returned value without the lock.
            lock (_CurrentSystemStatusObject)
            {
                return _CurrentSystemStatus;
            }
        }

        /// <summary>
        /// 错误提示标签：查询失败时显示在表格中间
        /// </summary>
        private void ShowErrorMessage(string key, Control grid, bool isError)
        {
            // Keys without a label in DictionaryErrorMessage are ignored; the label is
            // repositioned over the grid on every call before its visibility is set, so it stays
            // centred when the grid has changed size.
            if (DictionaryErrorMessage != null && DictionaryErrorMessage.ContainsKey(key))
            {
                SetErrorMessageBounds(key, grid);
                DictionaryErrorMessage[key].Visible = isError;
            }
        }

        #endregion

        #region 持牌明细 F2

        /// <summary>
        /// 重新加载持牌明细（保证金变化时）
        /// </summary>
        private void UpDataHoldingDetailInfo(bool showMessage)
        {
            // Called with false after a repurchase form closes, so that reload leaves the controls
            // enabled.
            DelegateLoadHDI(showMessage);
        }

        private void DelegateLoadHDI(bool showMessage)
        {
            try
            {
                HoldingDetailRequestVO req = new HoldingDetailRequestVO();
                req.UserID = Global.UserID;
                // With showMessage the controls are disabled with a busy text; FillHoldingDataGrid
                // re-enables them when the result arrives on the UI thread.
                if (showMessage)
                {
                    EnableControls(false, "数据查询中");
                }
                // The fixed key means every holding-detail reload shares one event.
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldingDetailInfo), NewThreadPoolParameter("DelegateLoadHDI", req));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void QueryHoldingDetailInfo(object obj)
        {
            // If a holding-detail query is already running, this call returns without touching the
            // event, and its request is dropped.
            if (UpDataHoldingDetailInfoflag)
            {
                return;
            }
            UpDataHoldingDetailInfoflag = true;
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                semaphore = tpp.Semaphores;
                // Reset marks the query as running for anything waiting on this key's event; the
                // finally block sets it again whether the query succeeds or throws.
                semaphore.Reset();
                ResponseReturnValue retVal = new ResponseReturnValue();
                DataSet ds;
                SystemStatus status = CurrentSystemStatus();
                // Holding LockHDIDataTable during the query keeps it from overlapping the
                // UI-thread code that reads or replaces _HDIDataTable under the same lock.
                lock (LockHDIDataTable)
                {
                    ds = dataProcess.QueryHoldingDetailInfo_2_6_6((HoldingDetailRequestVO)tpp.obj, status, ref retVal);
                }
                HandleCreated();
                // BeginInvoke only posts FillHoldingDataGrid and returns, so the event is set and
                // the flag cleared before the grid is actually filled.
                BeginInvoke(new CallbackDataGrid(FillHoldingDataGrid), new object[] { ds, retVal });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                UpDataHoldingDetailInfoflag = false;
            }
        }

        private void FillHoldingDataGrid(DataSet ds, ResponseReturnValue retVal)
        {
            try
            {
                // A null result, or one without a HoldingDetail table, leaves the grid and
                // _HDIDataTable as they were; only the error label is updated.
                if (ds != null && ds.Tables.Contains("HoldingDetail"))
                {
                    lock (LockHDIDataTable)
                    {
                        // The new set is stored and its prices computed inside one lock, so code
                        // reading _HDIDataTable under the lock only ever sees it with ClosePrice
                        // and FloatingPrice already filled.
                        _HDIDataTable = ds;
                        CalculateHoldingFloating(ds.Tables["HoldingDetail"]);
                    }
                    dgvHoldingDetailInfo.DataSource = ds.Tables["HoldingDetail"];
                    SetHDIDataGridColText();
                }
                ShowErrorMessage("FillHoldingDataGrid", dgvHoldingDetailInfo, retVal.IsError);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            // Placed after the catch so the controls are re-enabled even when filling throws.
            EnableControls(true, string.Empty);
        }

        /// <summary>
        /// 按商品行情（卖价）算持牌的现价与浮动盈亏：买入为 (现价 - 持牌价) × 持牌量 × 交易单位，卖出相反
        /// </summary>
        private double CalculateHoldingFloating(DataTable table)
        {
            // The lock only covers taking the dictionary reference; its entries are read afterward
            // without it. Agency mode reads AgencyHQCommData, otherwise HQCommData.
            Dictionary<string, CommData> quotes;
            lock (Global.HQCommDataLock)
            {
                quotes = dataProcess.IsAgency ? Global.AgencyHQCommData : Global.HQCommData;
            }
            double total = 0;
            foreach (DataRow row in table.Rows)
            {
                string commodityId = Convert.ToString(row["CommodityID"]);
                // A commodity with no quote gets "--" in both columns and adds nothing to the
                // total; HoldingFloatingByCommodity later fails to parse that text and skips the
                // row.
                if (quotes == null || !quotes.ContainsKey(commodityId))
                {
                    row["ClosePrice"] = "--";
                    row["FloatingPrice"] = "--";
                    continue;
                }
                double price = quotes[commodityId].SellPrice;
                // Both directions are priced at the quote's SellPrice. Example: a buy holding of 5
                // at 100.00 with UnitQty 10 and a sell price of 102.50 gives (102.50 - 100.00) × 5
                // × 10 = 125.00; the same row as a sell gives -125.00.
                double floating = (price - Convert.ToDouble(row["HoldPrice"])) * Convert.ToInt64(row["HoldingQuantity"]) * Convert.ToDouble(row["UnitQty"]);
                if (Convert.ToInt16(row["BuySell"]) == (short)BuySell.Sell)
                {
                    floating = -floating;
                }
                // The values are stored as two-decimal strings, so later sums re-parse these
                // rounded figures rather than the exact ones.
                row["ClosePrice"] = price.ToString("f2");
                row["FloatingPrice"] = floating.ToString("f2");
                total += floating;
            }
            return total;
        }

        /// <summary>
        /// 行情刷新后重算持牌浮动盈亏（在界面线程上），再通知账户与持牌汇总
        /// </summary>
        private void UpDataHoldingDetailInfoHQ()
        {
            try
            {
                HandleCreated();
                // Posts the recalculation to the UI thread, where the rows bound to
                // dgvHoldingDetailInfo can be changed; exceptions inside the posted method are
                // caught and logged there.
                BeginInvoke(new UpdataEvent(InvokeUpDataHoldingDetailInfoHQ));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void InvokeUpDataHoldingDetailInfoHQ()
        {
            try
            {
                lock (LockHDIDataTable)
                {
                    // Before any holding detail has loaded, this returns before
                    // m_funFloatingHanlder is raised, so subscribers are not notified.
                    if (_HDIDataTable == null || !_HDIDataTable.Tables.Contains("HoldingDetail"))
                    {
                        return;
                    }
                    CalculateHoldingFloating(_HDIDataTable.Tables["HoldingDetail"]);
                }
                // Raised after the lock is released, once the new FloatingPrice values are in the
                // table.
                if (m_funFloatingHanlder != null)
                {
                    m_funFloatingHanlder();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 持牌明细中各商品的浮动盈亏合计，键为商品代码
        /// </summary>
        private Dictionary<string, double> HoldingFloatingByCommodity()
        {
            // Sums the stored FloatingPrice strings per commodity. Example: rows for one commodity
            // holding "125.00" and "-40.50" give 84.50 under its code. With no holding detail
            // loaded, the result is an empty dictionary.
            Dictionary<string, double> sums = new Dictionary<string, double>();
            lock (LockHDIDataTable)
            {
                if (_HDIDataTable == null || !_HDIDataTable.Tables.Contains("HoldingDetail"))
                {
                    return sums;
                }
                foreach (DataRow row in _HDIDataTable.Tables["HoldingDetail"].Rows)
                {
                    double floating;
                    // Rows showing "--" because they had no quote fail TryParse and add nothing,
                    // so their commodity may be absent from the result.
                    if (double.TryParse(Convert.ToString(row["FloatingPrice"]), out floating))
                    {
                        string commodityId = Convert.ToString(row["CommodityID"]);
                        // Adds onto any earlier sum for the same code, starting from 0 for a code
                        // not yet seen.
                        sums[commodityId] = (sums.ContainsKey(commodityId) ? sums[commodityId] : 0) + floating;
                    }
                }
            }
            return sums;
        }

        #endregion

        #region 指价摘牌单、委托查询

        private void FillOrderInfoDataGrid(DataSet ds, ResponseReturnValue retVal)
        {
            try
            {
                if (ds != null && ds.Tables.Contains("Order"))
                {
                    // Only the orders still waiting can be withdrawn, so only they are listed here.
                    DataView view = new DataView(ds.Tables["Order"]);
                    // The filter compares the integer OrderInfoStateVal column with the numeric
                    // value of HasCommissioned, and the sort puts the largest OrderNo first; the
                    // view only wraps the table, so FillOrderInfoDataGridF3 still receives every
                    // order.
                    view.RowFilter = string.Format("OrderInfoStateVal = {0}", (int)OrderInfoState.HasCommissioned);
                    view.Sort = "OrderNo desc";
                    dgvOrderInfo.DataSource = view;
                }
                // The error label follows retVal even when an Order table was bound.
                ShowErrorMessage("FillOrderInfoDataGrid", dgvOrderInfo, retVal.IsError);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// One order query feeds both the withdrawable-order grid and the F3 order grid.
        /// </summary>
        private void DelegateLoadOI_New(bool showMessage)
        {
            try
            {
                OrderQueryRequestVO req = new OrderQueryRequestVO();
                req.UserID = Global.UserID;
                if (showMessage)
                {
                    EnableControls(false, "数据查询中");
                }
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryOrderInfo), NewThreadPoolParameter("DelegateLoadOI_New", req));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void QueryOrderInfo(object obj)
        {
            // If an order query is already running, this call returns and its request is dropped;
            // the running one fills both grids.
            if (UpdateOrderInfoDataGridflagNew)
            {
                return;
            }
            UpdateOrderInfoDataGridflagNew = true;
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                semaphore = tpp.Semaphores;
                semaphore.Reset();
                ResponseReturnValue retVal = new ResponseReturnValue();
                DataSet ds = dataProcess.QueryOrderInfo((OrderQueryRequestVO)tpp.obj, CurrentSystemStatus(), ref retVal);
                HandleCreated();
                // The result goes through FillOrderInfoDataGrids, which hands this one DataSet to
                // both order grids.
                BeginInvoke(new CallbackDataGrid(FillOrderInfoDataGrids), new object[] { ds, retVal });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                UpdateOrderInfoDataGridflagNew = false;
            }
        }

        /// <summary>
        /// 指价摘牌单和委托查询用同一查询结果
        /// </summary>
        private void FillOrderInfoDataGrids(DataSet ds, ResponseReturnValue retVal)
        {
            FillOrderInfoDataGrid(ds, retVal);
            // The F3 grid is skipped on an error result and keeps its old rows, while
            // FillOrderInfoDataGrid above still binds any Order table returned and shows the error
            // label.
            if (!retVal.IsError)
            {
                FillOrderInfoDataGridF3(ds);
            }
            // Controls are re-enabled only after both grids have been handled.
            EnableControls(true, string.Empty);
        }

        #endregion

        #region 持牌汇总 F6

        private void DelegateLoadHIF6()
        {
            try
            {
                HoldingQueryRequestVO req = new HoldingQueryRequestVO();
                req.UserID = Global.UserID;
                // Unlike the other loaders, the busy text is always shown here.
                EnableControls(false, "数据查询中");
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldingInfoF6), NewThreadPoolParameter("DelegateLoadHIF6", req));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void QueryHoldingInfoF6(object obj)
        {
            // Guarded by its own flag, not the holding-detail one, so a summary query and a detail
            // query can run at the same time.
            if (UpDataHoldingDetailInfoF5flag)
            {
                return;
            }
            UpDataHoldingDetailInfoF5flag = true;
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                semaphore = tpp.Semaphores;
                semaphore.Reset();
                ResponseReturnValue retVal = new ResponseReturnValue();
                DataSet ds = dataProcess.QueryHoldingInfo((HoldingQueryRequestVO)tpp.obj, CurrentSystemStatus(), ref retVal, null);
                HandleCreated();
                BeginInvoke(new CallbackDataGrid(FillHoldingInfoDataGridF6), new object[] { ds, retVal });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                UpDataHoldingDetailInfoF5flag = false;
            }
        }

        private void FillHoldingInfoDataGridF6(DataSet ds, ResponseReturnValue retVal)
        {
            try
            {
                if (ds != null && ds.Tables.Contains("Holding"))
                {
                    // Header texts are matched to columns by array index; every name must exist in
                    // the returned Holding table, because a missing column makes the indexer
                    // return null and the loop throws, leaving the rest of the setup undone.
                    this.dgvHoldingInfoF6.DataSource = ds.Tables["Holding"];
                    string[] columns = { "CommodityID", "CommodityName", "BuyHolding", "BuyAverage", "SellHolding", "SellAverage", "GOQuantity", "Bail", "FloatingLP" };
                    string[] headers = { "商品代码", "商品名称", "买入持牌", "买入均价", "卖出持牌", "卖出均价", "交收冻结", "保证金", "浮动盈亏" };
                    for (int i = 0; i < columns.Length; i++)
                    {
                        this.dgvHoldingInfoF6.Columns[columns[i]].HeaderText = headers[i];
                    }
                    // CommodityID stays bound but hidden, because
                    // InvokeFillHoldingInfoFloatingPrice and the summary's repurchase handler read
                    // it.
                    this.dgvHoldingInfoF6.Columns["CommodityID"].Visible = false;
                    this.dgvHoldingInfoF6.Columns["BuyAverage"].DefaultCellStyle.Format = "f2";
                    this.dgvHoldingInfoF6.Columns["SellAverage"].DefaultCellStyle.Format = "f2";
                    this.dgvHoldingInfoF6.Columns["Bail"].DefaultCellStyle.Format = "n2";
                    this.dgvHoldingInfoF6.Columns["FloatingLP"].DefaultCellStyle.Format = "n2";
                    // The FloatingLP values in the server's table are replaced straight after
                    // binding with sums taken from the holding detail.
                    InvokeFillHoldingInfoFloatingPrice();
                }
                ShowErrorMessage("FillHoldingInfoDataGridF6", this.dgvHoldingInfoF6, retVal.IsError);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            EnableControls(true, string.Empty);
        }

        /// <summary>
        /// 持牌汇总的浮动盈亏取持牌明细中该商品的合计
        /// </summary>
        private void InvokeFillHoldingInfoFloatingPrice()
        {
            if (FillHoldingInfoFloatingPriceflag)
            {
                return;
            }
            FillHoldingInfoFloatingPriceflag = true;
            try
            {
                // Works on the table bound to the grid, so changes show directly; a commodity with
                // no parsed holding-detail floating value keeps the server's FloatingLP.
                DataTable table = this.dgvHoldingInfoF6.DataSource as DataTable;
                if (table != null)
                {
                    Dictionary<string, double> sums = HoldingFloatingByCommodity();
                    foreach (DataRow row in table.Rows)
                    {
                        string commodityId = Convert.ToString(row["CommodityID"]);
                        if (sums.ContainsKey(commodityId))
                        {
                            row["FloatingLP"] = sums[commodityId];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                FillHoldingInfoFloatingPriceflag = false;
            }
        }

        #endregion

        #region 产品信息 F8

        /// <summary>
        /// 产品下拉框：商品名称，m_Commoditydata 由名称取代码
        /// </summary>
        private void InitCommodityInfoF8()
        {
            try
            {
                Dictionary<string, CommodityInfo> commodities = dataProcess.IsAgency ? Global.AgencyCommodityData : Global.CommodityData;
                // The selected name is saved before clearing so a reload keeps the same commodity
                // selected. Example: with "A" selected and new items B, A, index 1 is selected;
                // with only B and C, index 0.
                string selected = (string)cbCommodityInfo.SelectedItem;
                cbCommodityInfo.Items.Clear();
                m_Commoditydata.Clear();
                if (commodities == null)
                {
                    // With no commodity data, both the combo box and m_Commoditydata stay empty
                    // and nothing is selected.
                    return;
                }
                foreach (CommodityInfo info in commodities.Values)
                {
                    // Duplicate names are skipped, so each name appears once and maps to the first
                    // code seen.
                    if (!m_Commoditydata.ContainsKey(info.CommodityName))
                    {
                        m_Commoditydata.Add(info.CommodityName, info.CommodityID);
                        cbCommodityInfo.Items.Add(info.CommodityName);
                    }
                }
                if (cbCommodityInfo.Items.Count > 0)
                {
                    int index = selected == null ? -1 : cbCommodityInfo.Items.IndexOf(selected);
                    cbCommodityInfo.SelectedIndex = index < 0 ? 0 : index;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void DelegateLoadCIF8()
        {
            // Runs on the caller's thread, not the pool; the flag only stops a nested call while
            // one is in progress.
            if (QueryCommodityInfoF8flag)
            {
                return;
            }
            QueryCommodityInfoF8flag = true;
            try
            {
                if (cbCommodityInfo.SelectedItem != null)
                {
                    // The selected name is turned back into a code through m_Commoditydata; a name
                    // missing from it throws KeyNotFoundException, which is caught and logged.
                    FillCommodityInfoDataGridF8(dataProcess.GetCommodityInfo(m_Commoditydata[(string)cbCommodityInfo.SelectedItem]));
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                QueryCommodityInfoF8flag = false;
            }
        }

        private void FillCommodityInfoDataGridF8(DataSet ds)
        {
            try
            {
                if (ds != null && ds.Tables.Contains("CommodityInfo"))
                {
                    dgvCommodityInfo.DataSource = ds.Tables["CommodityInfo"];
                    // The CommodityInfo table must have Item and Value columns; Value takes the
                    // remaining width.
                    dgvCommodityInfo.Columns["Item"].HeaderText = "项目";
                    dgvCommodityInfo.Columns["Value"].HeaderText = "内容";
                    dgvCommodityInfo.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region 预警 F9

        /// <summary>
        /// 读入预警文件（表格的列只建一次）
        /// </summary>
        private void DelegateLoadCIF9()
        {
            try
            {
                // dataviewcolset runs only while dtyj has no columns, so repeated loads keep the
                // same schema; getdataview runs on every call.
                if (dtyj.Columns.Count == 0)
                {
                    dataviewcolset();
                }
                getdataview();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 挂牌方 firmId 在商品 commodityId 上的牌面行情：条件 0 至 2 看收货（买）牌，3 至 5 看交货（卖）牌
        /// </summary>
        private CardHQInfo GetCardHQInfo(string firmId, string commodityId, int condition)
        {
            // Example: condition 2 looks up the firm's buy card and condition 3 its sell card.
            // When no card matches, the result is null without a quote lookup; otherwise the quote
            // is looked up by the card's LISTING_ID.
            CardInfo card = GlobalInfo.g_cCardInfoList.GetLock(firmId, commodityId, condition < 3 ? enDirection.enBuy : enDirection.enSell);
            return card == null ? null : GlobalInfo.g_cCardHQInfoList.GetLock(card.LISTING_ID);
        }

        private CardInfo GetCardInfo(string listingId)
        {
            return GlobalInfo.g_cCardInfoList.GetLock(listingId);
        }

        #endregion

        #region 账户资金 F7

        /// <summary>
        /// 账户表：标题行与数值行相间，数值行中每个值右边一格是它的键（预警按键取值）
        /// </summary>
        private DataSet BuildFirmInfoDataSet(FirmInfoResponseVO res)
        {
            // The risk ratio is equity over margin as a percentage, and 0 when no margin is used.
            // Example: CurrentRight 12000 and CurrentBail 4000 give 300.00%.
            double risk = res.CurrentBail > 0 ? res.CurrentRight / res.CurrentBail * 100 : 0;
            DataTable table = new DataTable("FirmInfo");
            // Columns are added in the order V1, K1, V2, K2 through V4, K4, so each value in a row
            // sits just left of its key.
            for (int i = 1; i <= 4; i++)
            {
                table.Columns.Add("V" + i, typeof(string));
                table.Columns.Add("K" + i, typeof(string));
            }
            // Rows 0 and 2 are captions with empty keys and rows 1 and 3 hold values;
            // QueryFirmInfoDataSet and CalculateFirmInfoF7_NEW address cells by these row
            // positions, so the row order must stay fixed.
            table.Rows.Add("风险率", "", "当前权益", "", "可用资金", "", "浮动盈亏", "");
            table.Rows.Add(risk.ToString("f2") + "%", "FUNDS_RISK", res.CurrentRight.ToString("f2"), "EQT", res.RealFund.ToString("f2"), "UF", res.CurrentFL.ToString("f2"), "RF");
            table.Rows.Add("占用保证金", "", "冻结资金", "", "手续费", "", "期初权益", "");
            // Frozen funds are the sum of order-frozen and other frozen amounts.
            table.Rows.Add(res.CurrentBail.ToString("f2"), "BAIL", (res.OrderFrozenFund + res.OtherFrozenFund).ToString("f2"), "FROZEN", res.Comm.ToString("f2"), "COMM", res.InitFund.ToString("f2"), "INIT");
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 查询账户资金；同时记下可用保证金与按键存放的资金数据
        /// </summary>
        private DataSet QueryFirmInfoDataSet()
        {
            // Runs on whichever thread calls it; on a null response or a non-success code it logs
            // the server message and returns null, leaving the stored funds data unchanged.
            FirmInfoResponseVO res = dataProcess.TradeLibrary.GetFirmInfo(Global.UserID);
            if (res == null || res.RetCode != ErrorCode.SUCCESS)
            {
                Logger.wirte(MsgType.Error, "账户查询失败：" + (res == null ? string.Empty : res.RetMessage));
                return null;
            }
            DataSet ds = BuildFirmInfoDataSet(res);
            // g_UserDBail takes RealFund, the same figure shown as available funds.
            GlobalInfo.g_UserDBail = res.RealFund;
            DataRow values = ds.Tables[0].Rows[1];
            DataRow values2 = ds.Tables[0].Rows[3];
            lock (GlobalInfo.g_oFirmInfoDataLock)
            {
                Dictionary<string, string> data = dataProcess.IsAgency ? GlobalInfo.g_oAgencyFirmInfoData : GlobalInfo.g_oFirmInfoData;
                data.Clear();
                // Steps through even positions 0, 2, 4 and 6, storing the value at i under the key
                // at i + 1. Example: row 1 gives FUNDS_RISK, EQT, UF and RF, and row 3 gives BAIL,
                // FROZEN, COMM and INIT, eight entries in all.
                for (int i = 0; i < 8; i += 2)
                {
                    data[(string)values[i + 1]] = (string)values[i];
                    data[(string)values2[i + 1]] = (string)values2[i];
                }
            }
            return ds;
        }

        /// <summary>
        /// 登录时加载账户资金
        /// </summary>
        private bool InitLoadFIF7_XH_NEW()
        {
            try
            {
                // Called directly during login; it returns false only when the query fails, while
                // an exception during filling is logged and still returns true.
                m_InitFIDataSet = QueryFirmInfoDataSet();
                if (m_InitFIDataSet == null)
                {
                    return false;
                }
                FillFirmInfoDataGridF7(m_InitFIDataSet);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return true;
        }

        private void DelegateLoadFIF7_NEW()
        {
            try
            {
                // Uses its own event key, but shares QueryFirmInfoF7 and its busy flag with
                // DelegateLoadFIF7_Member, so a member timer tick during an F7 load is dropped.
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmInfoF7), NewThreadPoolParameter("DelegateLoadFIF7New", null));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 会员的账户资金（会员资金定时器与 F7）
        /// </summary>
        private void DelegateLoadFIF7_Member()
        {
            try
            {
                // Different key from DelegateLoadFIF7_NEW, so the two have separate events while
                // still sharing FirmInfoF7flagNew.
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmInfoF7), NewThreadPoolParameter("DelegateLoadFIF7Member", null));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void QueryFirmInfoF7(object obj)
        {
            if (FirmInfoF7flagNew)
            {
                return;
            }
            FirmInfoF7flagNew = true;
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                semaphore = tpp.Semaphores;
                semaphore.Reset();
                DataSet ds = QueryFirmInfoDataSet();
                HandleCreated();
                // ds may be null here; FillFirmInfoDataGridF7 then keeps the old table and shows
                // the error label.
                BeginInvoke(new CallbackFirmInfoDataGrid(FillFirmInfoDataGridF7), new object[] { ds });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                FirmInfoF7flagNew = false;
            }
        }

        private void FillFirmInfoDataGridF7(DataSet ds)
        {
            try
            {
                if (ds != null)
                {
                    // The K columns stay in the table for key lookups but are hidden from the
                    // grid.
                    dgv_firminfo.DataSource = ds.Tables[0];
                    for (int i = 1; i <= 4; i++)
                    {
                        dgv_firminfo.Columns["K" + i].Visible = false;
                    }
                    // Floating profit and the values derived from it are recomputed straight away
                    // from the current holding detail.
                    CalculateFirmInfoF7_NEW();
                }
                ShowErrorMessage("FillFirmInfoDataGridF7", dgv_firminfo, ds == null);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 账户的浮动盈亏取持牌明细的合计（行情刷新后），当前权益与风险率随之：权益为可用资金、占用保证金、
        /// 冻结资金与浮动盈亏之和
        /// </summary>
        private void CalculateFirmInfoF7_NEW()
        {
            if (FirmInfoF7flag)
            {
                return;
            }
            FirmInfoF7flag = true;
            try
            {
                DataTable table = dgv_firminfo.DataSource as DataTable;
                lock (LockHDIDataTable)
                {
                    // Returns without change until both an account table is bound and a holding
                    // detail has been loaded.
                    if (table == null || _HDIDataTable == null)
                    {
                        return;
                    }
                }
                double total = 0;
                foreach (double floating in HoldingFloatingByCommodity().Values)
                {
                    total += floating;
                }
                lock (floatingPriceTotalLock)
                {
                    // Reads margin from V1 of row 3, available funds from V3 of row 1 and frozen
                    // funds from V2 of row 3, parsing their two-decimal strings back into numbers.
                    double bail = Convert.ToDouble(table.Rows[3]["V1"]);
                    // Example: available 10000, margin 5000, frozen 500 and floating total 125
                    // give equity 15625.00 and risk 15625 / 5000 × 100 = 312.50%; with margin 0
                    // the risk shows 0.00%.
                    double equity = Convert.ToDouble(table.Rows[1]["V3"]) + bail + Convert.ToDouble(table.Rows[3]["V2"]) + total;
                    table.Rows[1]["V1"] = (bail > 0 ? equity / bail * 100 : 0).ToString("f2") + "%";
                    table.Rows[1]["V2"] = equity.ToString("f2");
                    table.Rows[1]["V4"] = total.ToString("f2");
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                FirmInfoF7flag = false;
            }
        }

        /// <summary>
        /// 会员资金定时刷新
        /// </summary>
        private void updataMember(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Raised by a System.Timers timer, usually on a pool thread; it only queues the query,
            // and the result still reaches the grid through BeginInvoke.
            DelegateLoadFIF7_Member();
        }

        #endregion

        #region 客户下单情况、会员资金 F10

        /// <summary>
        /// 工具栏查询（商户）：显示客户下单情况页，重查客户下单情况与会员资金
        /// </summary>
        private void tbCustomQuery_Click(object sender, EventArgs e)
        {
            // Does nothing when tabPage11 has been taken off its tab control; otherwise it selects
            // the page and starts DelegateLoadCOF10, then InitLoadCOF10_2.
            if (tabPage11.Parent == null)
            {
                return;
            }
            tabTMain.SelectedTab = tabPage11;
            DelegateLoadCOF10();
            InitLoadCOF10_2();
        }

        private void FillFirmFundsDataGridF10(DataSet ds)
        {
            try
            {
                // Takes whatever table comes first; the loop below requires each named column to
                // exist in it, or the setup stops at the first missing one.
                if (ds != null && ds.Tables.Count > 0)
                {
                    dgvFirmFundsF10.DataSource = ds.Tables[0];
                    // The named columns exist once DataSource has made them
                    string[] columns = { "MarketID", "CommodityID", "CommodityName", "CurSum", "CurTotalSum", "CustomerFloat" };
                    string[] headers = { "市场", "商品代码", "商品名称", "持牌量", "持牌金额", "客户浮动盈亏" };
                    for (int i = 0; i < columns.Length; i++)
                    {
                        dgvFirmFundsF10.Columns[columns[i]].HeaderText = headers[i];
                    }
                    dgvFirmFundsF10.Columns["CommodityID"].Visible = false;
                    dgvFirmFundsF10.Columns["CurTotalSum"].DefaultCellStyle.Format = "n2";
                    // Customer floating values are applied right after binding, so the grid never
                    // shows the server's CustomerFloat column as it was returned.
                    UpdateMemberFundPrice();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 会员资金中各商品的客户浮动盈亏取客户下单情况算出的（没有时为 "--"）
        /// </summary>
        private void UpdateMemberFundPrice()
        {
            if (UpdateMemberFundPriceflag)
            {
                return;
            }
            UpdateMemberFundPriceflag = true;
            try
            {
                DataTable table = dgvFirmFundsF10.DataSource as DataTable;
                if (table != null && table.Columns.Contains("CustomerFloat"))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // An entry that comes back null shows "--"; any value present is unboxed
                        // as decimal, so only boxed decimals may be stored, or the cast throws and
                        // the remaining rows keep their old text.
                        object floating = _CustomerOrderHashtable[row["CommodityID"]];
                        row["CustomerFloat"] = floating == null ? "--" : ((decimal)floating).ToString("n2");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                UpdateMemberFundPriceflag = false;
            }
        }

        #endregion

        #region 牌面与行情

        /// <summary>
        /// 登录时取牌面
        /// </summary>
        private bool GetCardInfo()
        {
            // The version without arguments fetches all cards at login; the overload taking a
            // listing ID looks up a single card.
            return dataProcess.GetCardInfo();
        }

        /// <summary>
        /// 登录时取行情
        /// </summary>
        private bool InitCardHQ()
        {
            // Success is judged only by whether the quote dictionary for the current mode exists
            // after the request.
            dataProcess.GetCardHQ();
            lock (Global.HQCommDataLock)
            {
                return (dataProcess.IsAgency ? Global.AgencyHQCommData : Global.HQCommData) != null;
            }
        }

        /// <summary>
        /// 商品改变后重新取牌面，并重建牌面表
        /// </summary>
        private void DelegateLoadCardInfo()
        {
            try
            {
                // The fixed key means every card reload shares one event.
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCardInfo), NewThreadPoolParameter("DelegateLoadCardInfo", null));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void QueryCardInfo(object obj)
        {
            if (CardInfoFlag)
            {
                return;
            }
            CardInfoFlag = true;
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                semaphore = tpp.Semaphores;
                semaphore.Reset();
                // Only a successful card fetch rebuilds the tables and tabs; on failure the
                // existing pages stay as they are.
                if (GetCardInfo())
                {
                    dataProcess.InitTabCard();
                    HandleCreated();
                    BeginInvoke(new UpdataEvent(RebuildHQTab));
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                CardInfoFlag = false;
            }
        }

        private void RebuildHQTab()
        {
            // UpdateHQForCard must run first, because InitHQTab builds one page from each table it
            // leaves in m_TabCardInfo.
            UpdateHQForCard();
            InitHQTab();
        }

        /// <summary>
        /// 牌面表：每个商品一张（挂牌号、挂牌方、方向、收货价、交货价）
        /// </summary>
        private void UpdateHQForCard()
        {
            try
            {
                // Tables are rebuilt from scratch each time; cards are grouped by COMMODITY_ID,
                // and a table is created for a commodity the first time it appears.
                m_TabCardInfo.Clear();
                foreach (CardInfo card in GlobalInfo.g_cCardInfoList.CopyLock())
                {
                    DataTable table;
                    if (!m_TabCardInfo.TryGetValue(card.COMMODITY_ID, out table))
                    {
                        table = new DataTable(card.COMMODITY_ID);
                        table.Columns.Add("ListingID", typeof(string));
                        table.Columns.Add("Seller", typeof(string));
                        table.Columns.Add("BuySell", typeof(string));
                        table.Columns.Add("BuyPrice", typeof(decimal));
                        table.Columns.Add("SellPrice", typeof(decimal));
                        m_TabCardInfo.Add(card.COMMODITY_ID, table);
                    }
                    // The seller column shows the special member's name when the firm is in
                    // AllEspecialMemberList, and the raw FIRM_ID otherwise.
                    string seller = card.FIRM_ID;
                    if (Global.AllEspecialMemberList != null && Global.AllEspecialMemberList.ContainsKey(card.FIRM_ID))
                    {
                        seller = ((EspecialMemberQuery)Global.AllEspecialMemberList[card.FIRM_ID]).EspecialMemberName;
                    }
                    // Prices start at 0 and are filled by FillCardHQ below; BuyOrSell is parsed
                    // with 0 as the fallback before being turned into display text.
                    table.Rows.Add(card.LISTING_ID, seller, Global.GetEnumtoResourcesString("BUYSELL", Tools.StrToInt(card.BuyOrSell, 0)), 0m, 0m);
                }
                FillCardHQ();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 牌面页：每张牌面表一页，放在行情区左侧
        /// </summary>
        private void InitHQTab()
        {
            try
            {
                Control.ControlCollection host = splitContainerHQ.Panel2.Controls;
                // Clearing the panel and m_TabDgv together keeps the map in step with the grids on
                // screen; with no cards the panel stays empty.
                host.Clear();
                m_TabDgv.Clear();
                if (m_TabCardInfo.Count == 0)
                {
                    return;
                }
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;
                host.Add(tabs);
                foreach (KeyValuePair<string, DataTable> pair in m_TabCardInfo)
                {
                    // The page title is the commodity name when known and the code otherwise;
                    // page.Name is always the code, which dgvHQ_MouseDown and
                    // tbCreatWareHouse_Click use to find the commodity.
                    TabPage page = new TabPage(Global.CommodityData != null && Global.CommodityData.ContainsKey(pair.Key) ? Global.CommodityData[pair.Key].CommodityName : pair.Key);
                    page.Name = pair.Key;
                    DataGridView dgv = new DataGridView();
                    dgv.Dock = DockStyle.Fill;
                    dgv.ReadOnly = true;
                    dgv.AllowUserToAddRows = false;
                    dgv.RowHeadersVisible = false;
                    dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgv.BackgroundColor = SystemColors.Window;
                    // With AutoGenerateColumns off only the five columns below appear, each bound
                    // to the table column of the same name through DataPropertyName.
                    dgv.AutoGenerateColumns = false;
                    string[] names = { "ListingID", "Seller", "BuySell", "BuyPrice", "SellPrice" };
                    string[] headers = { "挂牌号", "挂牌方", "方向", "收货价", "交货价" };
                    for (int i = 0; i < names.Length; i++)
                    {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        column.Name = names[i];
                        column.DataPropertyName = names[i];
                        column.HeaderText = headers[i];
                        dgv.Columns.Add(column);
                    }
                    page.Controls.Add(dgv);
                    tabs.TabPages.Add(page);
                    // Mono 在表格的句柄创建时才填入绑定的行（未显示的页：该页第一次显示时）：绑定之前先创建
                    GC.KeepAlive(dgv.Handle);
                    dgv.DataSource = pair.Value;
                    dgv.ContextMenuStrip = contextMenuStripHQ;
                    // Every card grid shares contextMenuStripHQ; the MouseDown handler records
                    // which grid and row the menu applies to.
                    dgv.MouseDown += new MouseEventHandler(dgvHQ_MouseDown);
                    m_TabDgv.Add(pair.Key, dgv);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 右键选中牌面：记下商品页、挂牌号，菜单按身份启用；不在牌面行上时不选牌面
        /// </summary>
        private void dgvHQ_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Button == MouseButtons.Right)
            {
                // HitTest gives -1 off the rows, such as on the header or the empty area; m_CardID
                // is then cleared, so menu actions find no card.
                int rowIndex = dgv.HitTest(e.X, e.Y).RowIndex;
                dgv.ClearSelection();
                _HQGridContextMenuRowIndex = rowIndex;
                // m_Tab takes the parent page's Name, which InitHQTab set to the commodity code.
                m_Tab = dgv.Parent.Name;
                m_CardID = rowIndex < 0 ? string.Empty : Convert.ToString(dgv.Rows[rowIndex].Cells["ListingID"].Value);
                if (rowIndex >= 0)
                {
                    dgv.Rows[rowIndex].Selected = true;
                }
                SetMenuDisenable("contextMenuStripHQ");
            }
        }

        /// <summary>
        /// 牌面表中的收货价、交货价取牌面行情
        /// </summary>
        private void FillCardHQ()
        {
            // Rows whose listing has no quote keep their previous prices, or 0 for newly built
            // rows; values change in place, so the bound grids show them without rebinding.
            CardHQInfoList quotes = GlobalInfo.g_cCardHQInfoList.CopyLock();
            foreach (DataTable table in m_TabCardInfo.Values)
            {
                foreach (DataRow row in table.Rows)
                {
                    CardHQInfo quote = quotes.GetLock((string)row["ListingID"]);
                    if (quote != null)
                    {
                        row["BuyPrice"] = quote.BuyPrice;
                        row["SellPrice"] = quote.SellPrice;
                    }
                }
            }
        }

        /// <summary>
        /// 行情刷新（界面线程）：行情牌显示商品行情，牌面表显示牌面行情
        /// </summary>
        private void FillDataGrid(ThreadPoolParameter parameter)
        {
            // The parameter may be null, and then no event is touched; otherwise the event is
            // reset at the start and set again in finally.
            AutoResetEvent semaphore = parameter == null ? null : parameter.Semaphores;
            try
            {
                if (semaphore != null)
                {
                    semaphore.Reset();
                }
                Dictionary<string, CommData> quotes;
                lock (Global.HQCommDataLock)
                {
                    quotes = dataProcess.IsAgency ? Global.AgencyHQCommData : Global.HQCommData;
                }
                // Only commodities that have both a TradeCtrl and a quote are updated; the others
                // keep the prices already shown.
                if (quotes != null && m_MyTradeCtrl != null)
                {
                    foreach (KeyValuePair<string, TradeCtrl> pair in m_MyTradeCtrl)
                    {
                        CommData quote;
                        if (!quotes.TryGetValue(pair.Key, out quote))
                        {
                            continue;
                        }
                        string format = "f2";
                        if (Global.CommodityData != null && Global.CommodityData.ContainsKey(pair.Key))
                        {
                            // Decimal places follow BizController's count for the commodity, and
                            // unknown commodities use two. Example: a count of 1 gives format f1,
                            // so 102.456 shows as 102.5.
                            format = "f" + BizController.GetMinSpreadPriceCount(Global.CommodityData[pair.Key]);
                        }
                        pair.Value.SetHightPrice(quote.High.ToString(format));
                        pair.Value.SetLowPrice(quote.Low.ToString(format));
                        // The buy side shows Bid and the sell side SellPrice.
                        pair.Value.SetCurrentPriceBuy(quote.Bid.ToString(format));
                        pair.Value.SetCurrentPriceSell(quote.SellPrice.ToString(format));
                    }
                }
                // Card prices are refreshed in the same pass, so both areas show the same quote
                // snapshot.
                FillCardHQ();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
            }
        }

        #endregion

        #region 交易日变化

        /// <summary>
        /// 交易日变化：各页重新加载
        /// </summary>
        private void DelegateLoadQZMM()
        {
            try
            {
                // F2Flag through F8Flag are all set first; only holding detail, orders and account
                // funds are queried here, all without busy text, and UpDataTabCtrl is posted to
                // the UI thread afterwards.
                F2Flag = true;
                F3Flag = true;
                F4Flag = true;
                F5Flag = true;
                F6Flag = true;
                F7Flag = true;
                F8Flag = true;
                DelegateLoadHDI(false);
                DelegateLoadOI_New(false);
                DelegateLoadFIF7_NEW();
                HandleCreated();
                BeginInvoke(new UpdataEvent(UpDataTabCtrl));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region 界面文字

        /// <summary>
        /// 页标题加上切换的功能键
        /// </summary>
        private void InitTabName()
        {
            tabPage1.Text = "持牌明细(F2)";
            tabPage3.Text = "成交查询(F4)";
            tabPage4.Text = "持牌汇总(F5)";
            tabPage5.Text = "产品信息(F6)";
            tabPage6.Text = "委托查询(F7)";
            tabPage8.Text = "预警信息(F8)";
        }

        /// <summary>
        /// 下拉框、标签中代码的中文描述（GlobalInfo.ShowCnForKey）
        /// </summary>
        private void InitShowCnForKey()
        {
            lock (GlobalInfo.ShowCnForKey)
            {
                // Keys take the form BuySell_ followed by the enum's integer value, and the text
                // comes from BuySellStrArr at that same index, so the array needs an entry at both
                // values; the lock is on the dictionary object itself.
                foreach (BuySell buySell in new BuySell[] { BuySell.Buy, BuySell.Sell })
                {
                    GlobalInfo.ShowCnForKey[string.Format("BuySell_{0}", (int)buySell)] = Global.BuySellStrArr[(int)buySell];
                }
            }
        }

        #endregion

        #region 个人偏好（商品顺序）

        private string PreferencesXmlPath()
        {
            // The file name is the user ID followed by m_szGXXml inside Global.UserOutPath, so
            // each user has a separate file.
            return Path.Combine(Global.UserOutPath, Global.UserID + m_szGXXml);
        }

        /// <summary>
        /// 新建空的偏好文件
        /// </summary>
        private void NewFile_PreferencesXml(Dictionary<string, CommodityInfo> commodities)
        {
            try
            {
                // Writes only the declaration and an empty Preferences root; a later
                // LoadFile_PreferencesXml then lists every commodity in the dictionary's own
                // order.
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("Preferences"));
                doc.Save(PreferencesXmlPath());
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 偏好文件写入全部商品（按现在的顺序），并作为个人偏好
        /// </summary>
        private void InitFile_PreferencesXml(Dictionary<string, CommodityInfo> commodities)
        {
            try
            {
                // The order saved is the dictionary's key order; if SavePreferences throws,
                // SetPreferences is skipped and the exception is logged.
                List<string> order = new List<string>(commodities.Keys);
                SavePreferences(order);
                SetPreferences(order, commodities);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 按偏好文件的顺序取商品；文件中没有的新商品排在后面，已下市的去掉
        /// </summary>
        private void LoadFile_PreferencesXml(Dictionary<string, CommodityInfo> commodities)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver null, no external resources named in the file are resolved
                // while it loads.
                doc.XmlResolver = null;
                doc.Load(PreferencesXmlPath());
                List<string> order = new List<string>();
                // Only direct Commodity children of the root count; text is trimmed, and unknown
                // or repeated codes are dropped. Example: file order C, A, X with current
                // commodities A, B, C gives C, A, then B appended.
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("Commodity"))
                {
                    string id = node.InnerText.Trim();
                    if (commodities.ContainsKey(id) && !order.Contains(id))
                    {
                        order.Add(id);
                    }
                }
                foreach (string id in commodities.Keys)
                {
                    if (!order.Contains(id))
                    {
                        order.Add(id);
                    }
                }
                // A missing or unreadable file throws inside Load and is logged, leaving
                // g_oCommodityData unchanged.
                SetPreferences(order, commodities);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void SavePreferences(List<string> order)
        {
            // Rebuilds and overwrites the whole file; exceptions go to the caller.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Preferences");
            doc.AppendChild(root);
            foreach (string id in order)
            {
                XmlElement node = doc.CreateElement("Commodity");
                node.InnerText = id;
                root.AppendChild(node);
            }
            doc.Save(PreferencesXmlPath());
        }

        private void SetPreferences(List<string> order, Dictionary<string, CommodityInfo> commodities)
        {
            // Keys are positions 0 to n - 1 in the chosen order, and g_oCommodityData is replaced
            // rather than merged; every code in order must be in commodities or the indexer
            // throws.
            Dictionary<int, CommodityInfo> preferences = new Dictionary<int, CommodityInfo>();
            for (int i = 0; i < order.Count; i++)
            {
                preferences.Add(i, commodities[order[i]]);
            }
            Global.g_oCommodityData = preferences;
        }

        #endregion

        #region 持牌右键：回购

        /// <summary>
        /// Both repurchase items open the same form and differ only in CloseTradeType; only the PF
        /// one also reloads the holding detail after a confirmed close.
        /// </summary>
        private void toolStripMenuItemSP_Click(object sender, EventArgs e)
        {
            OpenPWarehouse(TradeType.HQ);
        }

        private void toolStripMenuItemXP_Click(object sender, EventArgs e)
        {
            OpenPWarehouse(TradeType.PF);
        }

        /// <summary>
        /// 以持牌明细的当前行打开回购单。回购单与给它的牌面反向下单，所以给它回购所对的牌面：
        /// 持牌的挂牌方在该商品上与持牌同向的牌面（买入持牌卖给其买牌，卖出持牌从其卖牌买回）
        /// </summary>
        private void OpenPWarehouse(TradeType tradeType)
        {
            DataGridViewRow row = dgvHoldingDetailInfo.CurrentRow;
            // Returns when no row is current or a repurchase form is already open, so only one can
            // be open at a time.
            if (row == null || Global.IsOpenPWarehouse)
            {
                return;
            }
            CardInfo card = GetCardInfo(Convert.ToString(row.Cells["CardID"].Value));
            // The holding's own card is looked up only to learn its firm and commodity; the
            // direction is the holding's BuySell cast to enDirection, so the BuySell values must
            // line up with enDirection values. A missing card at either step opens nothing.
            card = card == null ? null : GlobalInfo.g_cCardInfoList.GetLock(card.FIRM_ID, card.COMMODITY_ID, (enDirection)Convert.ToInt32(row.Cells["BuySell"].Value));
            if (card == null)
            {
                return;
            }
            pWarehouseForm = new PWarehouseForm(this);
            pWarehouseForm.CardId = card.LISTING_ID;
            pWarehouseForm.HoldID = Convert.ToString(row.Cells["HoldingID"].Value);
            pWarehouseForm.HoldCount = Convert.ToInt32(row.Cells["HoldingQuantity"].Value);
            pWarehouseForm.StopLoss = Convert.ToString(row.Cells["StopLoss"].Value);
            pWarehouseForm.StopProfit = Convert.ToString(row.Cells["StopProfit"].Value);
            pWarehouseForm.CloseTradeType = tradeType;
            Global.IsOpenPWarehouse = true;
            // 止损止盈设在持牌上：设置成功、窗口关闭后重查持牌明细
            if (tradeType == TradeType.PF)
            {
                pWarehouseForm.FormClosed += delegate(object sender, FormClosedEventArgs e)
                {
                    // The reload runs only when IsCloseButtonOKOrCancel is true on the closed
                    // form, and it shows no busy text.
                    if (((PWarehouseForm)sender).IsCloseButtonOKOrCancel)
                    {
                        UpDataHoldingDetailInfo(false);
                    }
                };
            }
            // Show(this) opens the form modeless with the main form as owner, so this method
            // returns at once.
            pWarehouseForm.Show(this);
        }

        /// <summary>
        /// 持牌汇总右键市价回购：回购持牌明细中该商品的第一笔持牌
        /// </summary>
        private void toolStripMenuItemF6SP_Click(object sender, EventArgs e)
        {
            // Takes the first detail row, in grid order, whose CommodityID equals the summary's
            // and makes it current, since OpenPWarehouse reads the current row; with no match
            // nothing opens.
            DataGridViewRow summary = dgvHoldingInfoF6.CurrentRow;
            if (summary == null)
            {
                return;
            }
            foreach (DataGridViewRow row in dgvHoldingDetailInfo.Rows)
            {
                if (Equals(row.Cells["CommodityID"].Value, summary.Cells["CommodityID"].Value))
                {
                    dgvHoldingDetailInfo.CurrentCell = row.Cells["HoldingID"];
                    OpenPWarehouse(TradeType.HQ);
                    return;
                }
            }
        }

        #endregion

        #region 牌面右键：摘牌

        /// <summary>
        /// toolStripMenuItemSO and toolStripMenuItemSC both pass TradeType.ShiJiaDan; only
        /// toolStripMenuItemXO passes XianJiaDan.
        /// </summary>
        private void toolStripMenuItemSO_Click(object sender, EventArgs e)
        {
            OpenDelistOrder(TradeType.ShiJiaDan);
        }

        private void toolStripMenuItemSC_Click(object sender, EventArgs e)
        {
            OpenDelistOrder(TradeType.ShiJiaDan);
        }

        private void toolStripMenuItemXO_Click(object sender, EventArgs e)
        {
            OpenDelistOrder(TradeType.XianJiaDan);
        }

        /// <summary>
        /// 工具栏、交易菜单的建仓：在牌面页中当前的牌面上摘牌
        /// </summary>
        private void tbCreatWareHouse_Click(object sender, EventArgs e)
        {
            // Uses the current row of the selected card page, so the toolbar works without a
            // right-click; when no page or row is current, the m_CardID left by the last
            // right-click is used.
            TabControl tabs = splitContainerHQ.Panel2.Controls.Count == 0 ? null : splitContainerHQ.Panel2.Controls[0] as TabControl;
            DataGridView dgv;
            if (tabs != null && tabs.SelectedTab != null && m_TabDgv.TryGetValue(tabs.SelectedTab.Name, out dgv) && dgv.CurrentRow != null)
            {
                m_CardID = Convert.ToString(dgv.CurrentRow.Cells["ListingID"].Value);
            }
            OpenDelistOrder(TradeType.ShiJiaDan);
        }

        /// <summary>
        /// 以右键选中的牌面打开摘牌单；关闭后重查指价摘牌单
        /// </summary>
        private void OpenDelistOrder(TradeType tradeType)
        {
            // An empty or outdated m_CardID finds no card, so nothing opens; a second form is
            // refused while Global.IsOpenNewOrders is set.
            CardInfo card = GlobalInfo.g_cCardInfoList.GetLock(m_CardID);
            if (card == null || Global.IsOpenNewOrders)
            {
                return;
            }
            DelistOrderForm form = new DelistOrderForm(this, card, tradeType);
            Ordersform = form;
            Global.IsOpenNewOrders = true;
            // On close the flag is cleared and orders are reloaded without busy text, whether or
            // not an order was sent.
            form.FormClosed += delegate { Global.IsOpenNewOrders = false; DelegateLoadOI_New(false); };
            form.Show(this);
        }

        #endregion

        #region 持牌右键、工具栏：交收

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (Global.IsOpenDelivery)
            {
                return;
            }
            // Settlement info and hedging data are fetched on the UI thread, in that order, before
            // the form is created; Global.IsOpenDelivery is cleared when the form closes.
            new SerialCommunication().GetSettlementInfo(Global.UserID, GlobalInfo.g_szSessionID);
            dataProcess.GetLoadholdhedging();
            deliveryForm = new NewOrdersXH(this);
            Global.IsOpenDelivery = true;
            deliveryForm.FormClosed += delegate { Global.IsOpenDelivery = false; };
            deliveryForm.Show(this);
        }

        #endregion
    }
}
