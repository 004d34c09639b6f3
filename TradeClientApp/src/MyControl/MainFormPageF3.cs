/*
 * Shows the order-query page: a grid of orders with filters for commodity, transaction code,
 * buy/sell and "all vs. cancellable", a pager, a select-all toggle, and cancellation by button or
 * double-click. Each filter change goes through one shared handler, which picks one of two paths
 * by OrderService.IsOrderNew. In the first path it copies the filters into selectOrderBLL and
 * queues a paged query on the thread pool. In the second it builds a filter string with OrderSql
 * and queues QueryAllOrder. SelectOrder's completion events arrive off the UI thread and are
 * marshalled back with Invoke into DgAllOrderFill and AllOrderSetEnable, which rebind the grid,
 * recolour rows and resize the pager. The current page lives in the static
 * SelectOrder.AllOrderCurrentPagNum, shared by the pager handlers, the filter handler and
 * QueryAllOrder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Data;
using ToolsLibrary.util;
using TradeClientApp.TradeClientAppBLL;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.MyControl
{
    public partial class MainFormPageF3 : UserControl
    {
        /// <summary>
        /// Query object shared by every path on this page; it holds the filter state, the filter
        /// string, the page totals and the datasets its events hand back.
        /// </summary>
        public SelectOrder selectOrderBLL = new SelectOrder();

        //公共资源
        string DataSelecting = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
        /// <summary>
        /// Localised texts are read once, when the control is constructed, from the global resource
        /// manager.
        /// </summary>
        string DataSelected = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        string InputRightPageNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPageNum");
        string PageNumError = Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");
        string InputPageNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
        string Prompt = Global.M_ResourceManager.GetString("TradeStr_MainForm_Prompt");
        
        string RevokeOrders = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrders");
        string RevokeOrdersSubmiting = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSubmiting");
        /// <summary>
        /// AllCheck and AllNotCheck double as the select-all toggle state: buttonAllF2_Click
        /// decides what to do by comparing the button's text with them, and every reload puts the
        /// text back to AllCheck.
        /// </summary>
        string AllCheck = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllCheck");
        string AllNotCheck = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllNotCheck");
        

        /// <summary>
        /// Set only when the constructor's form implements IMainformBase; nearly every handler
        /// dereferences it, so the form passed in is expected to implement that interface.
        /// </summary>
        IMainformBase mainform;
        /// <summary>
        /// Built once in the constructor and reused for each Invoke that rebinds the grid from a
        /// dataset.
        /// </summary>
        DateSetCallback dgAllOrderFill;

        /// <summary>
        /// Rebuilt on each ShowMessageF3 call, wrapping mainform.EnableControls for Invoke.
        /// </summary>
        ShowMessageCallback showMessage;

        /// <summary>
        /// Takes the host form so this page can call back into it for status text, control
        /// enabling, withdrawals and refresh.
        /// </summary>
        public MainFormPageF3(System.Windows.Forms.Form mf)
        {
            if (mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            InitializeComponent();
            
            // The delegate must exist before any SelectOrder event can fire, so it is created
            // before the subscriptions below.
            dgAllOrderFill = new DateSetCallback(DgAllOrderFill);

            // Subscribes to the paged, full and refresh completion events. Their handlers use
            // Invoke rather than touching controls directly, so they can be called from worker
            // threads.
            selectOrderBLL.CompletePageData += new SelectOrder.OverPageEventHander(selectOrderBLL_CompletePageData);
            selectOrderBLL.CompleteQueryData += new SelectOrder.OverEventHander(selectOrderBLL_CompleteQueryData);
            selectOrderBLL.CompleteRefreshAllOrder += new SelectOrder.OverRefreshAllOrder(selectOrderBLL_CompleteRefreshAllOrder);
        }

        /// <summary>
        /// Completion of a full query: rebinds the grid from allOrderDataSet, then updates the
        /// pager buttons. Invoke is synchronous, so the rows are in place before the buttons and
        /// pager label are set. HandleCreated is called on the main form before each Invoke.
        /// </summary>
        private void selectOrderBLL_CompleteQueryData(object sender, EventArgs e)
        {
            {
                mainform.HandleCreated();
                this.Invoke(dgAllOrderFill, new object[] { selectOrderBLL.allOrderDataSet });
                BoolCallback boolCallback = new BoolCallback(AllOrderSetEnable);
                mainform.HandleCreated();
                this.Invoke(boolCallback, new object[] { true });
            }
        }

        /// <summary>
        /// Same sequence as the full-query handler, but binds allOrderPagingDataSet, the single
        /// page just fetched.
        /// </summary>
        private void selectOrderBLL_CompletePageData(object sender, EventArgs e)
        {
            {
                mainform.HandleCreated();
                this.Invoke(dgAllOrderFill, new object[] { selectOrderBLL.allOrderPagingDataSet });
                BoolCallback boolCallback = new BoolCallback(AllOrderSetEnable);
                mainform.HandleCreated();
                this.Invoke(boolCallback, new object[] { true });
            }
        }

        /// <summary>
        /// A refresh binds the dataset passed in the event and leaves the pager buttons as they
        /// are.
        /// </summary>
        private void selectOrderBLL_CompleteRefreshAllOrder(DataSet allOrderDataSet)
        {
            {
                mainform.HandleCreated();
                this.Invoke(dgAllOrderFill, new object[] { allOrderDataSet });
            }
        }

        /// <summary>
        /// Tightens layout and localises texts once the control loads.
        /// </summary>
        private void MainformPageF3_Load(object sender, EventArgs e)
        {
            // Caps the page-number box at 10 characters.
            tSTbxAllOrderCurPage.MaxLength = 10;
            // With fewer than two customers the transaction-code filter is hidden and every
            // control to its right shifts 150 px left to close the gap; for example the buy/sell
            // label moves from X=302 to 152 and the cancel button from 627 to 477.
            if (Global.CustomerCount < 2)
            {
                this.labelTrancF2.Visible = false;
                this.comboTrancF2.Visible = false;
                this.labelB_SF3.Location = new Point(this.labelB_SF3.Location.X - 150, this.labelB_SF3.Location.Y);
                this.comboB_SF3.Location = new Point(this.comboB_SF3.Location.X - 150, this.comboB_SF3.Location.Y);
                this.groupBoxF2_1.Location = new Point(this.groupBoxF2_1.Location.X - 150, this.groupBoxF2_1.Location.Y);
                this.buttonSelF2.Location = new Point(this.buttonSelF2.Location.X - 150, this.buttonSelF2.Location.Y);
                this.buttonAllF2.Location = new Point(this.buttonAllF2.Location.X - 150, this.buttonAllF2.Location.Y);
                this.buttonCancelF2.Location = new Point(this.buttonCancelF2.Location.X - 150, this.buttonCancelF2.Location.Y);
            }
            // Resource strings replace the Chinese defaults set in the designer.
            this.groupBoxF2.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF2");
            this.labelCommodityF2.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labelTrancF2.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            radioAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioAllF2");
            radioCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioCancelF2");
            buttonSelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF2");
            buttonAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAllF2");
            buttonCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");

            buttonSelF2.TextAlign = ContentAlignment.TopCenter;
            buttonAllF2.TextAlign = ContentAlignment.TopCenter;
            buttonCancelF2.TextAlign = ContentAlignment.TopCenter;

            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");

            labelB_SF3.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            // With more than one market the transaction-code filter is also hidden, but nothing is
            // shifted, so a blank gap remains.
            if (Global.MarketHT.Count > 1)
            {
                this.labelTrancF2.Visible = false;
                this.comboTrancF2.Visible = false;
            }
            // Starts each load on the "all orders" filter.
            radioAllF2.Checked = true;
        }

        /// <summary>
        /// QueryOrderInfoLoad, RefreshAllOrderInfo and RefreshTabF3 forward straight to the
        /// same-named SelectOrder methods, so the host form can trigger them through this control.
        /// </summary>
        public void QueryOrderInfoLoad()
        {
            selectOrderBLL.QueryOrderInfoLoad();
        }

        public void RefreshAllOrderInfo()
        {
            selectOrderBLL.RefreshAllOrderInfo();
        }

        public void RefreshTabF3()
        {
            selectOrderBLL.RefreshTabF3();
        }

        /// <summary>
        /// Shared by the commodity, transaction-code and buy/sell combos and by both radio buttons.
        /// It first syncs the filters into selectOrderBLL, then decides whether to start a query.
        /// </summary>
        private void comboCommodityF2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Paged path: commodity index 0 means no commodity filter (empty ID). Type is the raw
            // buy/sell index, so no selection gives -1. Sta is 0 for all orders and 1 for
            // cancellable ones.
            if (OrderService.IsOrderNew)
            {
                if (this.comboCommodityF2.SelectedIndex != 0)
                {
                    selectOrderBLL.CurrentCommodityID = this.comboCommodityF2.Text;
                }
                else
                {
                    selectOrderBLL.CurrentCommodityID = string.Empty;
                }
                selectOrderBLL.Type = (short)this.comboB_SF3.SelectedIndex;
                if (this.radioAllF2.Checked)
                {
                    selectOrderBLL.Sta = 0;
                }
                else
                {
                    selectOrderBLL.Sta = 1;
                }

            }
            // Switching radios raises CheckedChanged on both buttons; returning for the one that
            // became unchecked keeps a switch to a single query.
            if (sender != null && sender is RadioButton)
            {
                RadioButton radioButton = (RadioButton)sender;
                if (!radioButton.Checked)
                {
                    return;
                }
            }
            // No query starts while the main form reports it is still loading or already querying
            // orders.
            if (!mainform.LoadFlag && !mainform.QueryOrderInfoFlag)
            {
                if (OrderService.IsOrderNew)
                {
                    // Paged path: only a focused commodity or buy/sell combo, or a radio, starts a
                    // query; the transaction-code combo is not in this test. Any new filter
                    // restarts at page 1.
                    if (this.comboCommodityF2.Focused || this.comboB_SF3.Focused||sender is RadioButton)
                    {
                        SelectOrder.AllOrderCurrentPagNum = 1;
                        WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                        ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                    }
                }
                else
                {
                    // Filter-string path: the string must be rebuilt before QueryAllOrder runs,
                    // because QueryF2 works from selectOrderBLL's stored state.
                    OrderSql();
                    WaitCallback asyncLoadOrder = new WaitCallback(QueryAllOrder);
                    ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                }
            }
        }

        /// <summary>
        /// Has the WaitCallback shape (object argument) and marshals through Invoke, so it can be
        /// called from a worker thread. It disables the main form's controls with the "selecting
        /// data" text unless a background refresh is running.
        /// </summary>
        public void ShowMessageF3(object obj)
        {
            if (!selectOrderBLL.refreshAllOrderFlag)
            {
                showMessage = new ShowMessageCallback(mainform.EnableControls);
                this.Invoke(showMessage, new object[] { false, DataSelecting });
            }
        }

        /// <summary>
        /// Sets the first/previous/next/last buttons from the current page, then updates the label
        /// and pager visibility. With isEnable true: last page enables first/previous and disables
        /// next/last, page 1 does the reverse, any other page enables all four. The last-page test
        /// comes first, so with one page in total (1 == 1) first/previous end up enabled.
        /// </summary>
        private void AllOrderSetEnable(bool isEnable)
        {
            {
                if (SelectOrder.AllOrderCurrentPagNum == selectOrderBLL.AllOrderAllPag)
                {
                    tSBtnAllOrderFirst.Enabled = isEnable;
                    tSBtnAllOrderPrevious.Enabled = isEnable;
                    tSBtnAllOrderNext.Enabled = !isEnable;
                    tSBtnAllOrderLast.Enabled = !isEnable;
                }
                else if (SelectOrder.AllOrderCurrentPagNum == 1)
                {
                    tSBtnAllOrderFirst.Enabled = !isEnable;
                    tSBtnAllOrderPrevious.Enabled = !isEnable;
                    tSBtnAllOrderNext.Enabled = isEnable;
                    tSBtnAllOrderLast.Enabled = isEnable;
                }
                else
                {
                    tSBtnAllOrderFirst.Enabled = isEnable;
                    tSBtnAllOrderPrevious.Enabled = isEnable;
                    tSBtnAllOrderNext.Enabled = isEnable;
                    tSBtnAllOrderLast.Enabled = isEnable;
                }
                OrderF3();
            }
        }
  
        /// <summary>
        /// Runs on the UI thread via Invoke. A non-null dataset first refreshes orderSql from the
        /// current filter controls. Then SelectOrder.AllOrderFill loads the grid, passing whether
        /// only cancellable orders are shown.
        /// </summary>
        private void DgAllOrderFill(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                OrderSql();
            }
            
            selectOrderBLL.AllOrderFill(allOrderDataSet, dgAllOrder, radioCancelF2.Checked);
            // Fresh rows carry no ticks, so the select-all toggle goes back to its "check all"
            // state.
            if (buttonAllF2.Text.Equals(AllNotCheck))
            {
                buttonAllF2.Text = AllCheck;
            }
   
            mainform.displayMessageInfo();
        }

        /// <summary>
        /// Shows the pager only when the total count exceeds Global.PagNum, and resizes the grid to
        /// match. isResetAllOrderHeight pairs each shrink with one grow, so repeated calls never
        /// change the height twice. Example: grid 198 px and pager 20 px give 178 px when the pager
        /// appears and 198 px again when it hides.
        /// </summary>
        private void OrderF3()
        {
            if (selectOrderBLL.AllOrderAllNum > Global.PagNum)
            {
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
                if (!bindNavAllOrder.Visible)
                {
                    if (selectOrderBLL.isResetAllOrderHeight)
                    {
                        bindNavAllOrder.Dock = DockStyle.Bottom;
                        dgAllOrder.Height = dgAllOrder.Height - bindNavAllOrder.Height;
                        bindNavAllOrder.Visible = true;
                        selectOrderBLL.isResetAllOrderHeight = false;
                    }
                }
            }
            else
            {
                // The grid regains the pager's height only if it was shrunk (flag clear); the
                // pager is hidden in either case.
                if (bindNavAllOrder.Visible)
                {
                    if (!selectOrderBLL.isResetAllOrderHeight)
                    {
                        dgAllOrder.Height = dgAllOrder.Height + bindNavAllOrder.Height;
                        selectOrderBLL.isResetAllOrderHeight = true;
                    }
                }
                bindNavAllOrder.Visible = false;
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }
        }

        /// <summary>
        /// Builds a row filter from the filter controls. It starts with " 1=1 " so every clause can
        /// be appended with " and ". Single quotes in typed text are doubled, so O'K becomes O''K.
        /// </summary>
        private void OrderSql()
        {
            selectOrderBLL.orderSql = " 1=1 ";
            string tradeStr = " and TransactionsCode<>'' ";
            string b_sStr = " and B_S<>''";
            if (this.comboCommodityF2.SelectedIndex != 0)
            {
                selectOrderBLL.orderSql += " and CommodityID = '" + this.comboCommodityF2.Text.Replace("'", "''") + "' ";
            }
            // Without a chosen transaction code the clause still requires TransactionsCode to be
            // non-empty, and the buy/sell fallback below requires a non-empty B_S. Both exclude
            // rows whose value is empty, such as the totals row.
            if (this.comboTrancF2.SelectedIndex != 0)
            {
                tradeStr = " and TransactionsCode= '" + this.comboTrancF2.Text.Replace("'", "''") + "' ";
                selectOrderBLL.orderSql += tradeStr;
            }
            else
            {
                selectOrderBLL.orderSql += tradeStr;
            }
            // The "cancellable" filter keeps only the two statuses that every other handler here
            // also treats as cancellable, OrderStatusStrArr[1] and [2].
            if (!this.radioAllF2.Checked)
            {
                selectOrderBLL.orderSql += " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) ";
            }
            // Buy/sell index 1 or 2 maps to the same index of BuySellStrArr; index 0 or no
            // selection (-1) only requires B_S to be non-empty. Example: commodity AG, no
            // transaction code, all orders, index 1 gives " 1=1  and CommodityID = 'AG'  and
            // TransactionsCode<>''  and B_S='…' ".
            if (this.comboB_SF3.SelectedIndex == 1)
            {
                selectOrderBLL.orderSql += " and B_S='" + Global.BuySellStrArr[1] + "' ";
            }
            else if (this.comboB_SF3.SelectedIndex == 2)
            {
                selectOrderBLL.orderSql += " and B_S='" + Global.BuySellStrArr[2] + "' ";
            }
            else
            {
                selectOrderBLL.orderSql += b_sStr;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It resets to page 1 and marks the result to be re-added,
        /// then marshals QueryF2 to the UI thread, because DataSource may only be set there.
        /// </summary>
        private void QueryAllOrder(object obj)
        {
            selectOrderBLL.isReAddAllOrderSun = true;
            SelectOrder.AllOrderCurrentPagNum = 1;
            ShowPageCallback showPage = new ShowPageCallback(QueryF2);
            {
                mainform.HandleCreated();
                this.Invoke(showPage);
            }
        }
        /// <summary>
        /// Setting DataSource raises DataBindingComplete, which recolours the rows.
        /// </summary>
        private void QueryF2()
        {
            dgAllOrder.DataSource = selectOrderBLL.QueryF2();
        }
        /// <summary>
        /// Toggles on the button text. "Check all" ticks only rows with a cancellable status and
        /// clears all others; the other state clears every row, since both of its branches assign
        /// false. Every row needs a non-null Status value.
        /// </summary>
        private void buttonAllF2_Click(object sender, EventArgs e)
        {
            if (buttonAllF2.Text.Equals(AllCheck))
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                }
                buttonAllF2.Text = AllNotCheck;
            }
            else
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                }
                buttonAllF2.Text = AllCheck;
            }
        }
        /// <summary>
        /// Cancels the ticked orders. Rows are scanned bottom-up and sorted into withdraw requests
        /// (cancellable) and a list of refused order numbers. Example: ticked order 101
        /// (cancellable) above 102 (not) gives refused "--102" and a request for "--101".
        /// </summary>
        private void buttonCancelF2_Click(object sender, EventArgs e)
        {
            MessageForm msgBox;
            ArrayList list = new ArrayList();
            string returnMessage = string.Empty;
            string noCancelOrderInfo = string.Empty;
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                // An untouched check-box cell can hold null, so it is checked before the cast to
                // bool.
                if (dgAllOrder["SelectFlagF2", i].Value != null && (bool)dgAllOrder["SelectFlagF2", i].Value)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        returnMessage += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO vo = new WithDrawOrderRequestVO();
                        vo.UserID = Global.UserID;
                        vo.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        list.Add(vo);
                    }
                    else
                    {
                        noCancelOrderInfo += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            // Refused orders are reported first. If nothing cancellable was ticked, the "no orders
            // selected" dialog from the else branch then follows as well.
            if (!noCancelOrderInfo.Equals(""))
            {
                string noError = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_OrdersNumNonCancellation");
                string msg = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_RevokeOrdersErrorMessege");
                string rightMessage = string.Format(noError, noCancelOrderInfo);
                msgBox = new MessageForm(msg, rightMessage, 1);
                msgBox.Owner = this.ParentForm;
                msgBox.ShowDialog();
                msgBox.Dispose();
            }
            if (list.Count > 0)
            {
                string right = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersMessge");
                msgBox = new MessageForm(RevokeOrders, string.Format(right, returnMessage), 0);
                msgBox.Owner = this.ParentForm;
                msgBox.ShowDialog();
                msgBox.Dispose();
                // After confirmation, one WithDrawOrder is queued per order on the thread pool.
                // They run independently, with no set order among them, after the main form's
                // controls have been disabled with the "submitting" text.
                if (msgBox.isOK)
                {
                    {
                        mainform.EnableControls(false, RevokeOrdersSubmiting);
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        WithDrawOrderRequestVO vo = (WithDrawOrderRequestVO)list[i];
                        WaitCallback asyncLoadOrder = new WaitCallback(mainform.WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(asyncLoadOrder, vo);
                    }
                }
            }
            else
            {
                string msg = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_DeleteOrdersTitle");
                string error = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_DeleteOrdersContent");
                msgBox = new MessageForm(msg, error, 1);
                msgBox.Owner = this.ParentForm;
                msgBox.ShowDialog();
                msgBox.Dispose();
            }
        }
        /// <summary>
        /// Header double-clicks (row -1) are ignored. A cancellable row asks for confirmation and
        /// queues a single withdrawal; any other row reports that the order cannot be cancelled.
        /// These dialogs are owned by the main form, not ParentForm.
        /// </summary>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // The totals row (Total in its Time cell, after the check box and OrderNo) is
                // skipped, so double-clicking it cancels nothing.
                if (dgAllOrder.Rows[e.RowIndex].Cells[2].Value.ToString() == this.Total)
                {
                    return;
                }
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    string right = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersMessge");
                    MessageForm msgBox = new MessageForm(this.RevokeOrders, string.Format(right, dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim()), 0);
                    msgBox.Owner = mainform as Form;
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                    if (msgBox.isOK)
                    {
                        WithDrawOrderRequestVO vo = new WithDrawOrderRequestVO();
                        vo.UserID = Global.UserID;
                        vo.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        {
                            mainform.EnableControls(false, RevokeOrdersSubmiting);
                        }
                        WaitCallback asyncLoadOrder = new WaitCallback(mainform.WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(asyncLoadOrder, vo);
                    }
                }
                else
                {
                    string rightMessage = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_OrdersNumNonCancellation");
                    string rihgt = string.Format(rightMessage, dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                    string msg = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_RevokeOrdersErrorMessege");
                    MessageForm msgBox = new MessageForm(msg, rihgt, 1);
                    msgBox.Owner = mainform as Form;
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                }
            }
        }
        /// <summary>
        /// Hovering a data row shows a hint in the main form's info area: the
        /// double-click-to-cancel text for cancellable rows, or a message naming the row's status.
        /// </summary>
        private void dgAllOrder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    string str = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DoubleClickCancellation");
                    mainform.FillInfoText(str, Global.RightColor, mainform.displayInfo);
                }
                else
                {
                    string str = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_StateNonCancellation");
                    mainform.FillInfoText(string.Format(str, dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value), Global.RightColor, mainform.displayInfo);
                }
            }
        }

        /// <summary>
        /// Leaving a data row clears that hint with an empty string.
        /// </summary>
        private void dgAllOrder_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                mainform.FillInfoText(string.Empty, Global.RightColor, mainform.displayInfo);
            }
        } 

        private void dgAllOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        /// <summary>
        /// Runs after each rebind: row colours first, then Global.BSAlign adjusts the grid.
        /// </summary>
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF3();
            Global.BSAlign(dgAllOrder);
        }

        /// <summary>
        /// Colours by status: cancellable rows white, other filled statuses khaki. A row with an
        /// empty status is light pink and read-only when it is the last row, gainsboro otherwise.
        /// </summary>
        private void HjF3()
        {
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                String sta = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!sta.Equals(Global.OrderStatusStrArr[1]) &&
                    !sta.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (sta == "")
                    {
                        if (i == dgAllOrder.RowCount - 1)
                        {
                            dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                            dgAllOrder.Rows[i].ReadOnly = true;
                        }
                        else
                            dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Gainsboro;
                    }
                    else
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                }
                else
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
            // The column indexer finds no AutoID in datasets without that column; the catch lets
            // those bind without hiding anything.
            try
            {
                //主键存在的话需隐藏
                dgAllOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Column 0 is the selection check-box column, so its header click does not sort; other
        /// headers hand sorting to SelectOrder.
        /// </summary>
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                return;
            }
            selectOrderBLL.DgAllOrderHeadClick(dgAllOrder, e);
        }

        #region 委托查询下方点击事件

        /// <summary>
        /// Pager handlers share one pattern: move the page, adjust the buttons, and reset the
        /// select-all toggle. In the paged path they queue a fetch whose completion handler sets
        /// the buttons again; otherwise AllOrderF3 slices the stored dataset synchronously with the
        /// current filter and sort, and the label is updated.
        /// </summary>
        private void tSBtnAllOrderFirst_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum = 1;
            tSBtnAllOrderFirst.Enabled = false;
            tSBtnAllOrderPrevious.Enabled = false;
            if (buttonAllF2.Text == AllNotCheck)
            {
                buttonAllF2.Text = AllCheck;
            }
            if (!tSBtnAllOrderNext.Enabled && !tSBtnAllOrderLast.Enabled)
            {
                tSBtnAllOrderNext.Enabled = true;
                tSBtnAllOrderLast.Enabled = true;
            }
            if (OrderService.IsOrderNew)
            {
                WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                return;
            }
            dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
            tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
        }

        /// <summary>
        /// Decrements first and then clamps, so from page 2 it reaches 1 and disables
        /// first/previous; from page 1 it stays at 1.
        /// </summary>
        private void tSBtnAllOrderPrevious_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum--;
            if (buttonAllF2.Text == AllNotCheck)
            {
                buttonAllF2.Text = AllCheck;
            }
            if (!tSBtnAllOrderNext.Enabled && !tSBtnAllOrderLast.Enabled)
            {
                tSBtnAllOrderNext.Enabled = true;
                tSBtnAllOrderLast.Enabled = true;
            }
            if (SelectOrder.AllOrderCurrentPagNum <= 1)
            {
                SelectOrder.AllOrderCurrentPagNum = 1;
                tSBtnAllOrderFirst.Enabled = false;
                tSBtnAllOrderPrevious.Enabled = false;
            }
            if (OrderService.IsOrderNew)
            {
                WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                return;
            }
            dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
            tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
        }

        /// <summary>
        /// Increments and clamps at AllOrderAllPag; reaching the last page disables next/last.
        /// </summary>
        private void tSBtnAllOrderNext_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum++;
            if (buttonAllF2.Text == AllNotCheck)
            {
                buttonAllF2.Text = AllCheck;
            }
            if (!tSBtnAllOrderFirst.Enabled && !tSBtnAllOrderPrevious.Enabled)
            {
                tSBtnAllOrderFirst.Enabled = true;
                tSBtnAllOrderPrevious.Enabled = true;
            }
            if (SelectOrder.AllOrderCurrentPagNum >= selectOrderBLL.AllOrderAllPag)
            {
                SelectOrder.AllOrderCurrentPagNum = selectOrderBLL.AllOrderAllPag;
                tSBtnAllOrderNext.Enabled = false;
                tSBtnAllOrderLast.Enabled = false;
            }
            if (OrderService.IsOrderNew)
            {
                WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                return;
            }
            dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
            tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
        }

        /// <summary>
        /// Jumps to AllOrderAllPag and always disables next/last.
        /// </summary>
        private void tSBtnAllOrderLast_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum = selectOrderBLL.AllOrderAllPag;
            if (buttonAllF2.Text == AllNotCheck)
            {
                buttonAllF2.Text = AllCheck;
            }
            if (!tSBtnAllOrderFirst.Enabled && !tSBtnAllOrderPrevious.Enabled)
            {
                tSBtnAllOrderFirst.Enabled = true;
                tSBtnAllOrderPrevious.Enabled = true;
            }
            tSBtnAllOrderNext.Enabled = false;
            tSBtnAllOrderLast.Enabled = false;
            if (OrderService.IsOrderNew)
            {
                WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                return;
            }
            dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
            tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
        }

        /// <summary>
        /// Jumps to a typed page. Empty text gives an error. The current page is a no-op. A page
        /// from 1 to AllOrderAllPag loads it. Zero, negative or too-large values show PageNumError
        /// and select the text for correction.
        /// </summary>
        private void tSBtnAllOrderGO_Click(object sender, EventArgs e)
        {
            string tradingError;
            if (tSTbxAllOrderCurPage.Text.Trim().Length == 0)
            {
                tradingError = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_ErrorInfo");
                MessageBox.Show(InputPageNum, tradingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxAllOrderCurPage.Focus();
                return;
            }
            int intCurPage = int.Parse(tSTbxAllOrderCurPage.Text.Trim());
            if (intCurPage > 0)
            {
                if (intCurPage == SelectOrder.AllOrderCurrentPagNum)
                {
                    return;
                }
                if (intCurPage <= selectOrderBLL.AllOrderAllPag)
                {
                    SelectOrder.AllOrderCurrentPagNum = intCurPage;
                    if (buttonAllF2.Text == AllNotCheck)
                    {
                        buttonAllF2.Text = AllCheck;
                    }
                    if (OrderService.IsOrderNew)
                    {
                        WaitCallback asyncLoadOrder = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                        ThreadPool.QueueUserWorkItem(asyncLoadOrder, null);
                    }
                    else
                    {
                        dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
                        tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
                    }

                    // The buttons are set right after the load is queued; in the paged path,
                    // AllOrderSetEnable applies them again when the page arrives.
                    if (intCurPage == 1)
                    {
                        tSBtnAllOrderFirst.Enabled = false;
                        tSBtnAllOrderPrevious.Enabled = false;
                        tSBtnAllOrderNext.Enabled = true;
                        tSBtnAllOrderLast.Enabled = true;
                    }
                    else if (intCurPage == selectOrderBLL.AllOrderAllPag)
                    {
                        tSBtnAllOrderFirst.Enabled = true;
                        tSBtnAllOrderPrevious.Enabled = true;
                        tSBtnAllOrderNext.Enabled = false;
                        tSBtnAllOrderLast.Enabled = false;
                    }
                    else
                    {
                        tSBtnAllOrderFirst.Enabled = true;
                        tSBtnAllOrderPrevious.Enabled = true;
                        tSBtnAllOrderNext.Enabled = true;
                        tSBtnAllOrderLast.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show(InputPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tSTbxAllOrderCurPage.Focus();
                    tSTbxAllOrderCurPage.SelectAll();
                }
            }
            else
            {
                MessageBox.Show(InputPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSTbxAllOrderCurPage.Focus();
                tSTbxAllOrderCurPage.SelectAll();
            }
        }

        /// <summary>
        /// Key filtering for the page box is left to Global.TextBoxNumKeypress.
        /// </summary>
        private void tSTbxAllOrderCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxNumKeypress(e);
        }

        #endregion

        #region 委托界面右键刷新

        /// <summary>
        /// Both the context menu item and the refresh button are wired here; the refresh runs in
        /// the main form's handler, with the main form as sender.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainform.ToolStripMenuItem_Click(mainform, e);
        }
        #endregion

        /// <summary>
        /// Delegate shapes for the Invoke calls above, which run these methods on the UI thread.
        /// </summary>
        private delegate void BoolCallback(bool result);
        private delegate void DateSetCallback(DataSet DataSet);
        private delegate void ShowMessageCallback(bool enable, string message);
        private delegate void ShowPageCallback();
    }
}
