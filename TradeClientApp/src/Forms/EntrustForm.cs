/*
 * Shows the account's order list in a grid, with "all"/"cancellable" filter buttons, single and
 * bulk withdrawal, and a page navigator. Loading starts in QueryOrderInfoLoad: the SelectOrder
 * business object raises CompleteQueryData or CompletePageData, and the handlers wait for the
 * window handle before marshalling the data set onto the UI thread through DgAllOrderFill. Each
 * grid rebind raises DataBindingComplete, which colours rows by status and resets the navigator
 * buttons. When OrderService.IsOrderNew is set, pages are fetched from the server on the thread
 * pool; otherwise they are cut locally from allOrderDataSet with the orderSql filter. Withdrawals
 * run one pool work item per order, and results are reported back through the parent main form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;

using TradeClientApp.Library;
using TradeClientApp.TradeClientAppBLL;

namespace TradeClientApp.Forms
{
    public partial class EntrustForm : Form
    {
        #region 声明变量

        /// <summary>
        /// 商品委托单 business layer
        /// </summary>
        public SelectOrder selectOrderBLL = new SelectOrder();

        /// <summary>
        /// Localized caption of the total row; a double click on a row whose second cell holds this
        /// text is ignored.
        /// </summary>
        string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        /// <summary>
        /// Title of the withdrawal confirmation dialog, used by both bulk and double-click
        /// withdrawal.
        /// </summary>
        string RevokeOrders = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrders");
        public DataProcess dataProcess = DataProcess.Instance();

        string InputRightPageNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPageNum");
        string PageNumError = Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");
        string InputPageNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
        string Prompt = Global.M_ResourceManager.GetString("TradeStr_MainForm_Prompt");

        /// <summary>
        /// Resolved lazily by QueryOrderInfoLoad and never assigned elsewhere, so WithDrawMessage,
        /// the mouse-enter hint and the refresh handler all rely on that method having run once.
        /// </summary>
        private IMainformBase parentMainform;
        #endregion

        /// <summary>
        /// 绑定数据表代理
        /// </summary>
        private DateSetCallback dgAllOrderFill;

        #region 构造函数

        public EntrustForm()
        {
            InitializeComponent();

            // Built once so that background handlers can pass it to Invoke and have the grid
            // filled on the UI thread.
            dgAllOrderFill = new DateSetCallback(DgAllOrderFill);

            // These events can be raised off the UI thread, which is why both handlers wait for
            // the handle and then marshal through Invoke.
            selectOrderBLL.CompletePageData += new SelectOrder.OverPageEventHander(selectOrderBLL_CompletePageData);
            selectOrderBLL.CompleteQueryData += new SelectOrder.OverEventHander(selectOrderBLL_CompleteQueryData);
        }


        /// <summary>
        /// Moves Refresh to the slot of the hidden change-order button (x=172 instead of 230), so
        /// no gap is left in the button row.
        /// </summary>
        private void EntrustForm_Load(object sender, EventArgs e)
        {
            buttonRefresh.Location = buttonChangeOrder.Location;

            SetControlText();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with strings from the resource manager, so the
        /// buttons follow the current UI language.
        /// </summary>
        private void SetControlText()
        {
            buttonAll.Text = Global.M_ResourceManager.GetString("TradeStr_All");
            buttonVoid.Text = Global.M_ResourceManager.GetString("TradeStr_RadioCancelF2");
            buttonVoidTrade.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            buttonAllVoid.Text = Global.M_ResourceManager.GetString("TradeStr_CancelAllOrders");
            buttonRefresh.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF2");
        }
        #endregion

        #region 回调函数

        /// <summary>
        /// Delegate signatures matching the methods passed to Control.Invoke below; Invoke unpacks
        /// its argument array into these parameters.
        /// </summary>
        private delegate void DateSetCallback(DataSet DataSet);

        private delegate void ResponseVOCallback(ResponseVO resultMessage);

        private delegate void BoolCallback(bool result);

        private delegate void ShowPageCallback();

        #endregion

        #region 加载商品委托单

        public static bool QueryOrderInfoFlag = false;

        /// <summary>
        /// Finds the hosting main form before asking the business object to load orders. If the
        /// direct parent is not an IMainformBase, the parent's parent is tried, for when this form
        /// sits one level deeper; the as-cast leaves null if that is not one either.
        /// </summary>
        public void QueryOrderInfoLoad()
        {
            if (parentMainform == null)
            {
                if (this.ParentForm is IMainformBase)
                {
                    parentMainform = this.ParentForm as IMainformBase;
                }
                else
                {
                    parentMainform = this.ParentForm.ParentForm as IMainformBase;
                }

            }

            selectOrderBLL.QueryOrderInfoLoad();
        }

        /// <summary>
        /// Handles the full query result. The form may still be building its handle or may already
        /// be closed, so it waits first and drops the result if disposed.
        /// </summary>
        private void selectOrderBLL_CompleteQueryData(object sender, EventArgs e)
        {
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // Invoke blocks this worker thread until DgAllOrderFill has finished on the UI thread.
            this.Invoke(dgAllOrderFill, selectOrderBLL.allOrderDataSet);
        }

        /// <summary>
        /// Blocks the calling thread, polling every 100 ms, until the window handle exists or the
        /// form is disposed; a disposed form is left without Invoke.
        /// Control.Invoke needs a handle, so every background path calls this right before Invoke.
        /// On the UI thread it returns at once only if the handle is already there.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Same marshalling as the full-query handler, but it passes the single page the server
        /// returned (allOrderPagingDataSet).
        /// </summary>
        private void selectOrderBLL_CompletePageData(object sender, EventArgs e)
        {
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            this.Invoke(dgAllOrderFill, selectOrderBLL.allOrderPagingDataSet);
        }

        /// <summary>
        /// Rebuilds orderSql from the current filter buttons before the business object binds the
        /// set. With a null set the previous filter is kept, and AllOrderFill is still called.
        /// </summary>
        private void DgAllOrderFill(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                OrderSql();
            }

            // buttonAllVoid.Enabled is passed through so the business object knows whether bulk
            // withdrawal is currently possible.
            selectOrderBLL.AllOrderFill(allOrderDataSet, dgAllOrder, buttonAllVoid.Enabled);
        }

        /// <summary>
        /// Starts from " 1=1 " so a clause can always be appended with " and ". The status clause
        /// is added only while the cancellable button is disabled, which marks it as the selected
        /// filter, and bulk withdrawal is enabled. Example: the result becomes " 1=1  and (
        /// Status='a' or Status='b' ) ", where a and b are OrderStatusStrArr[1] and [2].
        /// </summary>
        private void OrderSql()
        {
            selectOrderBLL.orderSql = " 1=1 ";
            if (buttonAllVoid.Enabled && buttonVoid.Enabled == false)
            {
                selectOrderBLL.orderSql += " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) ";
            }
        }
        #endregion

        #region 全部 可撤

        /// <summary>
        /// A disabled, grey filter button marks the active filter. Choosing "all" re-enables the
        /// cancellable button and sets Sta to 0 before querying again.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            buttonAll.Enabled = false;
            buttonAll.BackColor = Color.LightGray;
            buttonVoid.Enabled = true;
            buttonVoid.BackColor = Color.White;

            selectOrderBLL.Sta = 0;
            QueryAllOrVoid();
        }

        /// <summary>
        /// Mirror of buttonAll_Click: disables itself as the active filter, sets Sta to 1 and
        /// queries again.
        /// </summary>
        private void buttonVoid_Click(object sender, EventArgs e)
        {
            buttonAll.Enabled = true;
            buttonAll.BackColor = Color.White;
            buttonVoid.Enabled = false;
            buttonVoid.BackColor = Color.LightGray;

            selectOrderBLL.Sta = 1;
            QueryAllOrVoid();
        }

        /// <summary>
        /// In server-paging mode it jumps to page 1 and fetches that page on the thread pool; the
        /// result comes back through CompletePageData. Otherwise it rebuilds the filter on the UI
        /// thread first, because QueryAllOrder runs on a pool thread and reads it later.
        /// </summary>
        private void QueryAllOrVoid()
        {
            if (OrderService.IsOrderNew)
            {
                SelectOrder.AllOrderCurrentPagNum = 1;
                WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
            else
            {
                OrderSql();
                WaitCallback networkCallback = new WaitCallback(QueryAllOrder);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It only resets the flags and the shared static page number, then
        /// hops to the UI thread, because QueryF2 assigns the grid's DataSource.
        /// </summary>
        private void QueryAllOrder(object obj)
        {
            selectOrderBLL.isReAddAllOrderSun = true;
            SelectOrder.AllOrderCurrentPagNum = 1;

            ShowPageCallback showPageCallback = new ShowPageCallback(QueryF2);
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            this.Invoke(showPageCallback);
        }

        /// <summary>
        /// Rebinding here raises DataBindingComplete, which recolours rows and refreshes the
        /// navigator.
        /// </summary>
        private void QueryF2()
        {       
          
            dgAllOrder.DataSource = selectOrderBLL.QueryF2();
              
           
        }

        /// <summary>
        /// Called with true after every bind. The last-page test comes first, so a single page
        /// (current 1 = total 1) enables First/Previous and disables Next/Last. A first page of
        /// several disables First/Previous, and a middle page enables all four buttons.
        /// </summary>
        private void AllOrderSetEnable(bool isEnable)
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

        /// <summary>
        /// Shows the navigator only when the total count exceeds Global.PagNum.
        /// isResetAllOrderHeight makes sure the grid is shrunk once and restored once. With the
        /// designer sizes, the grid drops from 288 px to 268 px when the 20 px navigator appears
        /// and returns to 288 px when it is hidden.
        /// </summary>
        private void OrderF3()
        {
            if (selectOrderBLL.AllOrderAllNum > Global.PagNum)
            {
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
                if (!bindNavAllOrder.Visible && selectOrderBLL.isResetAllOrderHeight)
                {
                    this.bindNavAllOrder.Dock = DockStyle.Bottom;
                    dgAllOrder.Height -= bindNavAllOrder.Height;
                    this.bindNavAllOrder.Visible = true;
                    selectOrderBLL.isResetAllOrderHeight = false;
                }
            }
            else
            {
                if (bindNavAllOrder.Visible && !selectOrderBLL.isResetAllOrderHeight)
                {
                    dgAllOrder.Height += bindNavAllOrder.Height;
                    selectOrderBLL.isResetAllOrderHeight = true;
                }
                this.bindNavAllOrder.Visible = false;
                // The page label is updated even while the navigator is hidden, so it is correct
                // when the navigator shows again.
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }

        }

        /// <summary>
        /// Runs on the UI thread after each DataSource change, from initial loads, filter switches
        /// and local paging alike.
        /// </summary>
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF3();

            BoolCallback boolCallback = new BoolCallback(AllOrderSetEnable);
            HandleCreated();
            // Called from the UI thread, so Invoke runs AllOrderSetEnable synchronously.
            this.Invoke(boolCallback, true);

            Global.BSAlign(dgAllOrder);
        }

        /// <summary>
        /// Colour code: the two cancellable statuses (OrderStatusStrArr[1] and [2]) are white,
        /// other statuses khaki. A blank-status last row is pink and read-only, and blank rows
        /// above it are gray. The Status cell is read with ToString, so every bound row needs a
        /// non-null Status value.
        /// </summary>
        private void HjF3()
        {
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                string status = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (status.Equals(Global.OrderStatusStrArr[1]) || status.Equals(Global.OrderStatusStrArr[2]))
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else if (status == "")
                {
                    if (i == dgAllOrder.RowCount - 1)
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dgAllOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Gainsboro;
                    }
                }
                else
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                }
            }

            // When there is no AutoID column, Columns["AutoID"] yields null and the resulting
            // exception is swallowed, so grids without that column are accepted.
            try
            {
                dgAllOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            { }
        }
        #endregion

        #region 撤单

        private void buttonVoidTrade_Click(object sender, EventArgs e)
        {
            OrderCancel(false);
        }

        /// <summary>
        /// Walks the rows bottom to top. It takes every row when isAll is true, otherwise rows
        /// whose check box is ticked; an unticked cell whose Value is null is skipped before the
        /// bool cast. Cancellable orders get a request object, and all others are collected in
        /// OrderNosFF.
        /// </summary>
        private void OrderCancel(bool isAll)
        {
            ArrayList arrayA = new ArrayList();
            string OrderNos = string.Empty;
            string OrderNosFF = string.Empty;
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (isAll || dgAllOrder["SelectFlagF2", i].Value != null)
                {
                    if (isAll || ((bool)dgAllOrder["SelectFlagF2", i].Value) == true)
                    {
                        if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        {
                            // Order numbers are joined with a "--" prefix, in bottom-up order.
                            // Example: ticked rows holding orders 11 and 12 give "--12--11".
                            OrderNos += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                            arrayA.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            OrderNosFF += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }
            // For a manual selection, one non-cancellable order blocks the whole batch: only the
            // error dialog appears and the cancellable ones are not sent. Bulk mode ignores
            // OrderNosFF, so rows such as the blank-status last row are simply passed over.
            if (!OrderNosFF.Equals("") && !isAll)
            {
                string message = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_OrdersNumNonCancellation");
                string messegeTltle = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_RevokeOrdersErrorMessege");
                message = string.Format(message, OrderNosFF);
                MessageForm ms = new MessageForm(messegeTltle, message, 1);
                ms.Owner = this.ParentForm;
                ms.ShowDialog();
                ms.Dispose();
            }
            else if (arrayA.Count > 0)
            {
                string format = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersMessge");
                MessageForm messageForm = new MessageForm(RevokeOrders, string.Format(format, OrderNos), 0);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
                // isOK is read after the dialog has closed; only a confirmed dialog queues the
                // requests.
                if (messageForm.isOK)
                {
                    // Each order gets its own work item, so the results arrive independently and
                    // in no guaranteed order.
                    for (int i = 0; i < arrayA.Count; i++)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)arrayA[i];
                        WaitCallback networkCallback = new WaitCallback(WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(networkCallback, withDrawOrderRequestVO);
                    }
                }

            }
            else
            {
                // Reached when nothing cancellable was collected, such as no ticked rows or, in
                // bulk mode, no cancellable orders.
                string messegeTltle = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_DeleteOrdersTitle");
                string message = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_DeleteOrdersContent");
                MessageForm messageForm = new MessageForm(messegeTltle, message, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }



        /// <summary>
        /// Pool-thread worker. It sends one withdrawal request through the DataProcess singleton,
        /// then waits for the form's handle and reports the result on the UI thread. A result that
        /// comes after the form is disposed is dropped.
        /// </summary>
        public void WithDrawOrder(object _withDrawOrderRequestVO)
        {
            WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)_withDrawOrderRequestVO;
            ResponseVO responseVO = dataProcess.WithDrawOrder(withDrawOrderRequestVO);
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            ResponseVOCallback callback = new ResponseVOCallback(WithDrawMessage);
            this.Invoke(callback, responseVO);
        }

        /// <summary>
        /// RetCode 0 counts as success: a success message is shown and the parent's refreshFlag is
        /// set. Any other code shows the server's RetMessage in the error colour.
        /// </summary>
        private void WithDrawMessage(ResponseVO responseVO)
        {
            if (responseVO.RetCode == 0)
            {
                string message = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersSuccess");
                parentMainform.FillInfoText(message, Global.RightColor, true);
                parentMainform.refreshFlag = true;
            }
            else
            {
                parentMainform.FillInfoText(responseVO.RetMessage, Global.ErrorColor, true);
            }
        }

        #endregion

        #region 全部撤单

        private void buttonAllVoid_Click(object sender, EventArgs e)
        {
            OrderCancel(true);
        }
        #endregion

        /// <summary>
        /// Column 0 is the SelectFlagF2 check-box column, the only designer column, so a click on
        /// its header does nothing. All other header clicks are handed to the business object.
        /// </summary>
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                return;
            }
            selectOrderBLL.DgAllOrderHeadClick(dgAllOrder, e);
        }

        /// <summary>
        /// RowIndex -1 is the header row and is skipped. For data rows, the status bar hint tells
        /// whether a double click can withdraw the order; parentMainform.displayInfo is passed
        /// through as the display flag.
        /// </summary>
        private void dgAllOrder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    string hitMessage = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DoubleClickCancellation");
                    parentMainform.FillInfoText(hitMessage, Global.RightColor, parentMainform.displayInfo);
                }
                else
                {
                    string hitMessage = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_StateNonCancellation");
                    parentMainform.FillInfoText(string.Format(hitMessage, dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value), Global.RightColor, parentMainform.displayInfo);
                }
            }
        }
        #region 商品委托单导航条

        /// <summary>
        /// The navigator handlers share one pattern: update the static page number, set the
        /// buttons, then either fetch the page from the server on the pool or recut it locally with
        /// AllOrderF3 and update the label. Assigning DataSource locally raises
        /// DataBindingComplete, which recomputes the buttons again.
        /// </summary>
        private void tSBtnAllOrderFirst_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum = 1;
            this.tSBtnAllOrderFirst.Enabled = false;
            this.tSBtnAllOrderPrevious.Enabled = false;
            if (!this.tSBtnAllOrderNext.Enabled && !this.tSBtnAllOrderLast.Enabled)
            {
                this.tSBtnAllOrderNext.Enabled = true;
                this.tSBtnAllOrderLast.Enabled = true;
            }

            if (OrderService.IsOrderNew)
            {
                WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
            else
            {
                dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);

                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }
        }

        /// <summary>
        /// Clamps at page 1. Example: going back from page 2 lands on 1 and disables First and
        /// Previous.
        /// </summary>
        private void tSBtnAllOrderPrevious_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum--;
            if (!this.tSBtnAllOrderNext.Enabled && !this.tSBtnAllOrderLast.Enabled)
            {
                this.tSBtnAllOrderNext.Enabled = true;
                this.tSBtnAllOrderLast.Enabled = true;
            }
            if (SelectOrder.AllOrderCurrentPagNum <= 1)
            {
                SelectOrder.AllOrderCurrentPagNum = 1;
                this.tSBtnAllOrderFirst.Enabled = false;
                this.tSBtnAllOrderPrevious.Enabled = false;
            }


            if (OrderService.IsOrderNew)
            {
                WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
            else
            {
                dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }
        }

        /// <summary>
        /// Clamps at the last page. Example: going forward from page 4 of 5 lands on 5 and disables
        /// Next and Last.
        /// </summary>
        private void tSBtnAllOrderNext_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum++;
            if (!this.tSBtnAllOrderFirst.Enabled && !this.tSBtnAllOrderPrevious.Enabled)
            {
                this.tSBtnAllOrderFirst.Enabled = true;
                this.tSBtnAllOrderPrevious.Enabled = true;
            }
            if (SelectOrder.AllOrderCurrentPagNum >= selectOrderBLL.AllOrderAllPag)
            {
                SelectOrder.AllOrderCurrentPagNum = selectOrderBLL.AllOrderAllPag;
                this.tSBtnAllOrderNext.Enabled = false;
                this.tSBtnAllOrderLast.Enabled = false;
            }


            if (OrderService.IsOrderNew)
            {
                WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
            else
            {
                dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }
        }

        /// <summary>
        /// Jumps straight to AllOrderAllPag; Next and Last are always disabled afterwards.
        /// </summary>
        private void tSBtnAllOrderLast_Click(object sender, EventArgs e)
        {
            SelectOrder.AllOrderCurrentPagNum = selectOrderBLL.AllOrderAllPag;
            if (!this.tSBtnAllOrderFirst.Enabled && !this.tSBtnAllOrderPrevious.Enabled)
            {
                this.tSBtnAllOrderFirst.Enabled = true;
                this.tSBtnAllOrderPrevious.Enabled = true;
            }
            this.tSBtnAllOrderNext.Enabled = false;
            this.tSBtnAllOrderLast.Enabled = false;

            if (OrderService.IsOrderNew)
            {
                WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                ThreadPool.QueueUserWorkItem(networkCallback, null);
            }
            else
            {
                dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
                tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
            }
        }

        /// <summary>
        /// The page number must be non-empty, greater than 0 and at most the page count; the
        /// current page is a no-op. Example with 5 pages: 7 shows the error and selects the text, 5
        /// sets the last-page state, and 3 enables all four buttons.
        /// </summary>
        private void tSBtnAllOrderGO_Click(object sender, EventArgs e)
        {
            if (this.tSTbxAllOrderCurPage.Text.Trim().Length == 0)
            {
                string title = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_ErrorInfo");
                MessageBox.Show(InputPageNum, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.tSTbxAllOrderCurPage.Focus();
                return;
            }
            int m = int.Parse(this.tSTbxAllOrderCurPage.Text.Trim());
            if (m > 0)
            {
                if (m == SelectOrder.AllOrderCurrentPagNum)
                {
                    return;
                }
                else
                {
                    if (m <= selectOrderBLL.AllOrderAllPag)
                    {
                        SelectOrder.AllOrderCurrentPagNum = m;

                        if (OrderService.IsOrderNew)
                        {
                            WaitCallback networkCallback = new WaitCallback(selectOrderBLL.QueryPagingAllOrderInfo);
                            ThreadPool.QueueUserWorkItem(networkCallback, null);
                        }
                        else
                        {
                            dgAllOrder.DataSource = selectOrderBLL.AllOrderF3(selectOrderBLL.allOrderDataSet, selectOrderBLL.orderSql, selectOrderBLL.AllOrderSortFld, Global.m_order);
                            tSLblAllOrderPage.Text = SelectOrder.AllOrderCurrentPagNum.ToString() + "/" + selectOrderBLL.AllOrderAllPag.ToString();
                        }
                        if (m == 1)
                        {
                            this.tSBtnAllOrderFirst.Enabled = false;
                            this.tSBtnAllOrderPrevious.Enabled = false;
                            this.tSBtnAllOrderNext.Enabled = true;
                            this.tSBtnAllOrderLast.Enabled = true;
                        }
                        else if (m == selectOrderBLL.AllOrderAllPag)
                        {
                            this.tSBtnAllOrderFirst.Enabled = true;
                            this.tSBtnAllOrderPrevious.Enabled = true;
                            this.tSBtnAllOrderNext.Enabled = false;
                            this.tSBtnAllOrderLast.Enabled = false;
                        }
                        else
                        {
                            this.tSBtnAllOrderFirst.Enabled = true;
                            this.tSBtnAllOrderPrevious.Enabled = true;
                            this.tSBtnAllOrderNext.Enabled = true;
                            this.tSBtnAllOrderLast.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show(InputPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.tSTbxAllOrderCurPage.Focus();
                        this.tSTbxAllOrderCurPage.SelectAll();
                    }
                }
            }
            else
            {
                MessageBox.Show(InputPageNum, PageNumError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.tSTbxAllOrderCurPage.Focus();
                this.tSTbxAllOrderCurPage.SelectAll();

            }
        }

        /// <summary>
        /// Key filtering is delegated to Global.TextBoxNumKeypress.
        /// </summary>
        private void tSTbxAllOrderCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxNumKeypress(e);
        }

        #endregion

        /// <summary>
        /// Shared by the Refresh button and the context menu. It reloads only when the parent's
        /// idle counter exceeds MaxIdleRefreshButton (converted by Tools.StrToInt with 5 as second
        /// argument), then resets the counter. With a limit of 5, a counter of 6 reloads and a
        /// counter of 5 does nothing.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (parentMainform.IdleRefreshButton > Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"],5))
            {
                QueryOrderInfoLoad();
                parentMainform.IdleRefreshButton = 0;
            }
        }


        /// <summary>
        /// Double-click withdrawal of a single order. Header clicks (RowIndex -1) and the row whose
        /// second cell holds the Total caption are ignored. A cancellable order is confirmed and
        /// sent as one pool work item, and any other order gets the non-cancellable error dialog.
        /// </summary>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == Total)
                {
                    return;
                }
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    string format = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrdersMessge");
                    MessageForm messageForm = new MessageForm(RevokeOrders, string.Format(format, dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim()), 0);
                    messageForm.Owner = this;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    if (messageForm.isOK)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());

                        WaitCallback networkCallback = new WaitCallback(WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(networkCallback, withDrawOrderRequestVO);

                    }
                }
                else
                {
                    string message = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_OrdersNumNonCancellation");
                    message = string.Format(message, dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                    string messegeTltle = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_RevokeOrdersErrorMessege");
                    MessageForm ms = new MessageForm(messegeTltle, message, 1);
                    ms.Owner = this;
                    ms.ShowDialog();
                    ms.Dispose();
                }
            }
        }

    }
}
