/*
 * Drives the order-query views of the main form: an all-orders grid and an unfilled-orders grid
 * from which cancellable orders can be withdrawn, a filled-trades grid, and an investor
 * information list. Queries and withdrawals run on thread-pool threads through dataProcess and
 * hand their results back to the UI thread with Invoke and the callback delegates declared at the
 * end. EnableControls disables the form while work is pending, and the result handlers re-enable
 * it. Order and trade grids get an appended 合计 sum row that carries an AutoID value, so column
 * sorts can keep it apart from data rows. Row colours mark which orders are still cancellable, and
 * the shared m_order string flips between ascending and descending on each sorting header click in
 * any of the three grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ToolsLibrary.util;
using TradeInterface.Zenvovel.DataVO;
using TradeClientAppBuy.Library;

namespace TradeClientAppBuy
{

	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region 委托委托
        /// <summary>
        /// Toggles selection in dgAllOrder and flips the button text between 全选 and 全不选 so the next
        /// click does the opposite. Selecting sets column 0 to true only on rows whose Status is
        /// one of the two cancellable statuses (OrderStatusStrArr[1] or [2]) and clears it on all
        /// other rows; deselecting clears column 0 on every row.
        /// </summary>
        private void buttonAllF2_Click(object sender, System.EventArgs e)
        {
            if (buttonAllF2.Text.Equals("全选"))
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                buttonAllF2.Text = "全不选";
            }
            else
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                buttonAllF2.Text = "全选";
            }
        }

        /// <summary>
        /// Withdraws every checked cancellable order in dgAllOrder. Checked rows are split into
        /// cancellable order numbers, which become WithDrawOrderRequestVO items, and other order
        /// numbers, which are only reported. Rows are walked from last to first, so order numbers
        /// appear in the messages in reverse grid order, each prefixed with "--"; e.g. checked rows
        /// with orders 12 then 15 give "--15--12".
        /// </summary>
        private void buttonCancelF2_Click(object sender, System.EventArgs e)
        {
            ArrayList withDrawOrderRequestVOArr = new ArrayList();
            string WithDrawOrderNos = string.Empty;
            string notWithDrawOrderNos = string.Empty;
            MessageForm messageForm;
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)//循环datagridview
            {
                // A null flag means the check box was never set, so the row counts as unchecked;
                // only a true value selects it.
                if (dgAllOrder["SelectFlagF2", i].Value != null)
                {
                    //如果已勾选
                    if ((bool)dgAllOrder["SelectFlagF2", i].Value == true)
                    {
                        if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        {
                            WithDrawOrderNos += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();//委托编号
                            //撤单请求，将委托加入委托list

                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                            withDrawOrderRequestVOArr.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            notWithDrawOrderNos += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }

            // Non-cancellable selections are reported first. If cancellable ones were also
            // checked, the confirmation dialog follows; if none were, the select-first prompt in
            // the else branch is shown as well.
            if (!notWithDrawOrderNos.Equals(""))
            {
                string mess = "委托单号:【" + notWithDrawOrderNos + "】不属于可撤单";
                messageForm = new MessageForm("撤单操作错误提示", mess, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            if (withDrawOrderRequestVOArr.Count > 0)
            {
                messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为:【" + WithDrawOrderNos + "】的委托吗？", 0);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
                // Each confirmed order is queued as its own WithDrawOrder work item, so the
                // requests run concurrently and each reply comes back separately through
                // WithDrawMessage, which re-enables the controls and reloads the order data.
                if (messageForm.isOK)
                {
                    EnableControls(false, "撤单数据提交中");
                    for (int i = 0; i < withDrawOrderRequestVOArr.Count; i++)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)withDrawOrderRequestVOArr[i];
                        WaitCallback WithDrawOrderInfoCallback = new WaitCallback(WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(WithDrawOrderInfoCallback, withDrawOrderRequestVO);
                    }
                }
            }

            else
            {
                messageForm = new MessageForm("删除委托结果", "请选择您要撤的委托单后，点击撤单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking a row withdraws that single order after confirmation. Header clicks
        /// (RowIndex -1) and the sum row are ignored, and a non-cancellable status only produces an
        /// error dialog.
        /// </summary>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //存在空白行，不允许选中
            if (e.RowIndex == -1)
            {

                return;
            }

            //合计行判断
            if (dgAllOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
            {
                return;
            }

            if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(TradeClientAppBuy.Library.Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(TradeClientAppBuy.Library.Global.OrderStatusStrArr[2]))
            {
                MessageForm messageForm;
                // Confirmation dialogs pass 0 as the third argument and are checked through isOK
                // afterwards, while error notices pass 1.
                messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为【" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的委托单吗?", 0);
                messageForm.Owner = this;
                messageForm.ShowDialog();
                messageForm.Dispose();

                if (messageForm.isOK)
                {
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());

                    EnableControls(false, "撤单数据提交中");
                    WaitCallback WithDrawOrderInfoCallback = new WaitCallback(WithDrawOrder);
                    ThreadPool.QueueUserWorkItem(WithDrawOrderInfoCallback, withDrawOrderRequestVO);
                }
            }
            else
            {
                string mess = "委托单号:" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                MessageForm messageForm = new MessageForm("撤单操作错误提示", mess, 1);
                messageForm.Owner = this;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }

        /// <summary>
        /// Shows a hover hint in displayInfo telling whether the row under the pointer can be
        /// withdrawn, including the row's status text when it cannot; header cells (row -1) are
        /// skipped.
        /// </summary>
        private void dgAllOrder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    FillInfoText("双击可撤单！", Global.RightColor, displayInfo);
                }
                else
                {
                    FillInfoText("" + dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value + "状态，不可撤单！", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
                }
            }
        }

        private void dgAllOrder_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                FillInfoText("", Global.RightColor, displayInfo);
            }
        }

        private void dgAllOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <summary>
        /// Rebinding resets row styles, so the colouring is reapplied each time binding finishes.
        /// </summary>
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            HjF3();

        }
        #endregion
        /// <summary>
        /// Rebuilds the 合计 sum row of an order view. An existing sum row, found by Time equal to
        /// 合计, is deleted first, with a fast path that checks only the last row. Then, if at least
        /// two rows remain, Qty and Balance are summed over them and a new sum row is appended. The
        /// totals use int.Parse, so both columns must hold integral text.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {

            //去除游标,重新绑定数据游标.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //加入统计行

            if (dataView.Count > 1)
            {
                // AddNew is refused unless AllowNew is true, and Delete needs AllowDelete, which
                // is why each is switched on just before use.
                dataView.AllowNew = true;
                int TradeNum = 0;
                int balance = 0;
                // AutoID is created on first use; only the sum row gets a value, which the
                // header-click sorts use to keep it apart from the data rows.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    TradeNum += int.Parse(dataView[i].Row["Qty"].ToString());
                    balance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                DataRowView drSum = dataView.AddNew();
                drSum["Time"] = "合计";
                // AddNew has already increased Count, so Count - 1 is the number of data rows:
                // with 3 orders Count is 4 after AddNew and the label reads 共3条.
                drSum["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                drSum["Qty"] = TradeNum;
                drSum["Balance"] = balance;
                drSum["AutoID"] = 1000000;
                // Hidden mapping keeps AutoID out of XML written from the table; HjF3 hides the
                // grid column separately.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                HjF3();
            }
        }

        /// <summary>
        /// Colours dgAllOrder rows: cancellable statuses white, other statuses khaki, and rows with
        /// an empty status, such as the sum row, light pink and read-only. Every row's Status cell
        /// must be non-null, since ToString is called on it.
        /// </summary>
        private void HjF3()
        {
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                string status = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!status.Equals(Global.OrderStatusStrArr[1]) && !status.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (status == "")
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        dgAllOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                    }
                }
                else
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            //隐藏AutoID
            try
            {
                // If the grid has no AutoID column the indexer throws and the exception is
                // ignored, leaving the grid unchanged.
                dgAllOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Sorts dgAllOrder by the clicked column using the shared m_order direction. Column 0, the
        /// cell buttonAllF2_Click sets, returns before any sort or direction change. The grid's
        /// DataSource must be a DataTable.
        /// </summary>
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
                return;
            DataTable dataTable = (DataTable)dgAllOrder.DataSource;
            DataView dataView = dataTable.DefaultView;
            try
            {
                try
                {
                    // Sorting on AutoID first keeps the sum row, the only row with an AutoID
                    // value, after the data rows, whose empty AutoID sorts first in ascending
                    // order. If the table lacks AutoID the Sort assignment throws and the catch
                    // sorts on the clicked column alone.
                    dataView.Sort = " AutoID ASC, " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
                catch (Exception)
                {
                    dataView.Sort = " " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
            }
            finally
            {
                // The direction flips in finally, so it alternates after every attempt; because
                // m_order is shared with the other two grids' header handlers, a click in one grid
                // changes the direction the next click in another grid uses.
                if (m_order == " ASC ")
                {
                    m_order = " Desc ";
                }
                else
                {
                    m_order = " ASC ";
                }
            }
           
        }

        /// <summary>
        ///刷新数据
        /// </summary>
        internal void DelegateRefresh()
        {
            // Nothing is refreshed unless AutoRefresh is set in IniData. On any tab but 0, every
            // query flag is raised and tabMain_SelectedIndexChanged is called for the current tab;
            // on tab 0 the order query is queued directly and the other flags are raised. Unlike
            // DelegateLoad, this path leaves the controls enabled.
            if (IniData.GetInstance().AutoRefresh)
            {
                if (this.tabMain.SelectedIndex != 0)
                {
                    this.DelegateFlag = true;
                    this.QueryOrderInfoFlag = true;
                    this.QueryTradeInfoFlag = true;
                    this.QueryHoldingInfoFlag = true;
                    this.QueryFundsInfoFlag = true;
                    tabMain_SelectedIndexChanged(this, null);
                }
                else
                {
                    ////委托
                    this.QueryOrderInfoFlag = true;
                    this.QueryTradeInfoFlag = true;
                    this.QueryHoldingInfoFlag = true;
                    this.QueryFundsInfoFlag = true;
                    OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
                    orderQueryRequestVO.UserID = Global.UserID;
                    // dgOrderFill must be assigned before QueryOrderInfo runs, since the worker
                    // reads this field to marshal its result back.
                    dgOrderFill = new DateSetArrCallback(this.DgOrderFill);

                    WaitCallback dataQueryCallback = new WaitCallback(this.QueryOrderInfo);
                    ThreadPool.QueueUserWorkItem(dataQueryCallback, orderQueryRequestVO);
                }
            }
            // refreshFlag is cleared whether or not a refresh was started.
            refreshFlag = false;
        }

        /// <summary>
        /// Starts an order and trade query: sets the fill callback, disables the controls and
        /// queues QueryOrderInfo; DgOrderFill re-enables the controls when the results arrive.
        /// </summary>
        private void DelegateLoad()
        {
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = Global.UserID;

            dgOrderFill = new DateSetArrCallback(this.DgOrderFill);
            EnableControls(false, "数据查询中");

            WaitCallback dataQueryCallback = new WaitCallback(this.QueryOrderInfo);
            ThreadPool.QueueUserWorkItem(dataQueryCallback, orderQueryRequestVO);
        }

        private void QueryOrderInfo(object _orderQueryRequestVO)
        {
            // refreshOTFlag lets only one order/trade query run at a time; a request that arrives
            // while one is running returns at once without querying.
            if (!refreshOTFlag)
            {
                return;
            }
            refreshOTFlag = false;
            OrderQueryRequestVO orderQueryRequestVO
                = (OrderQueryRequestVO)_orderQueryRequestVO;
            DataSet orderDataSet = dataProcess.QueryOrderInfo(orderQueryRequestVO);
            TradeQueryRequestVO tradeQueryRequestVO = new TradeQueryRequestVO();
            tradeQueryRequestVO.UserID = Global.UserID;
            // MarketID is copied from the order request; the callers here set only UserID on it.
            tradeQueryRequestVO.MarketID = orderQueryRequestVO.MarketID;
            DataSet tradeOrderDataSet = dataProcess.QueryTradeOrderInfo(tradeQueryRequestVO);

            HandleCreated();
            DateSetArrCallback orderFillCallback = dgOrderFill;
            // Invoke runs DgOrderFill on the UI thread and blocks until it returns, so the flag is
            // reset only after the grids are filled.
            this.Invoke(orderFillCallback, new object[] { orderDataSet, tradeOrderDataSet });
            refreshOTFlag = true;
		}

        /// <summary>
        /// Binds both result sets on the UI thread. The unfilled grid shows only cancellable orders
        /// plus their sum row, highest order number first; the trade grid shows all trades with
        /// their sum row, highest trade number first. Column width, header, format, sortability and
        /// visibility come from orderItemInfo and tradeOrderItemInfo. If either set is null nothing
        /// is rebound, but the controls are still re-enabled.
        /// </summary>
        private void DgOrderFill(DataSet orderDataSet, DataSet tradeOrderDataSet)
        {
            if (orderDataSet != null && tradeOrderDataSet != null)
            {
                //未成交委托
                DataView orderDataView = new DataView(orderDataSet.Tables["Order"]);
                // Only the cancellable statuses are shown in the unfilled-orders grid. The filter
                // is applied to orderDataView and to the default view of the bound table.
                orderDataView.RowFilter = "Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ";
                // The sum row is built on the filtered view, so its totals cover only cancellable
                // orders.
                DataViewAddQueryDgUnTradeSum(orderDataView);
                dgUnTrade.DataSource = orderDataView.Table;
                orderDataView.Table.DefaultView.Sort = "  OrderNo desc ";
                // The widening with Time='合计' lets the appended sum row, which has no Status, pass
                // the filter.
                orderDataView.Table.DefaultView.RowFilter = orderDataView.RowFilter + " or Time='合计' ";

                //成交
                DataView tradeDataView = new DataView(tradeOrderDataSet.Tables["Trade"]);
                DataViewAddQueryF2Sum(tradeDataView);
                dgTradeOrder.DataSource = tradeDataView.Table;
                tradeDataView.Table.DefaultView.Sort = " TradeNo desc ";

                // Columns with no entry in m_htItemInfo keep their default settings; a sortID of 1
                // enables automatic sorting, any other value disables it.
                for (int i = 0; i < dgTradeOrder.Columns.Count; i++)
                {
                    ColItemInfo dataInfo = (ColItemInfo)tradeOrderItemInfo.m_htItemInfo[dgTradeOrder.Columns[i].Name];
                    if (dataInfo != null)
                    {
                        dgTradeOrder.Columns[i].MinimumWidth = dataInfo.width;
                        dgTradeOrder.Columns[i].FillWeight = dataInfo.width;
                        dgTradeOrder.Columns[i].HeaderText = dataInfo.name;
                        dgTradeOrder.Columns[i].DefaultCellStyle.Format = dataInfo.format;
                        if (dataInfo.sortID == 1)
                        {
                            dgTradeOrder.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTradeOrder.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // A trade column stays visible only if m_strItems contains its name
                        // followed by ';'.
                        if (!tradeOrderItemInfo.m_strItems.Contains(dgTradeOrder.Columns[i].Name + ";"))
                        {
                            dgTradeOrder.Columns[i].Visible = false;
                        }
                    }
                }

                for (int i = 0; i < dgUnTrade.Columns.Count; i++)
                {
                    ColItemInfo dataInfo = (ColItemInfo)orderItemInfo.m_htItemInfo[dgUnTrade.Columns[i].Name];
                    if (dataInfo != null)
                    {
                        dgUnTrade.Columns[i].MinimumWidth = dataInfo.width;
                        dgUnTrade.Columns[i].FillWeight = dataInfo.width;
                        dgUnTrade.Columns[i].HeaderText = dataInfo.name;
                        dgUnTrade.Columns[i].DefaultCellStyle.Format = dataInfo.format;
                        if (dataInfo.sortID == 1)
                        {
                            dgUnTrade.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgUnTrade.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // For the unfilled grid the visibility test uses the bare column name,
                        // without the trailing ';'.
                        if (!orderItemInfo.m_strItems.Contains(dgUnTrade.Columns[i].Name))
                        {
                            dgUnTrade.Columns[i].Visible = false;
                        }
                    }
                }
            }
            EnableControls(true, "数据查询完毕");
        }

		#region 未成交委托
        /// <summary>
        /// Withdraws the order in the grid's current row after confirmation. The order number is
        /// read from CurrentRow rather than e.RowIndex, and a parsed value of -1 ends the handler
        /// without any dialog.
        /// </summary>
        protected void dgUnTrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO.UserID = Global.UserID;
                withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgUnTrade.Rows[dgUnTrade.CurrentRow.Index].Cells["OrderNo"].Value.ToString().Trim());
                if (withDrawOrderRequestVO.OrderNo == -1)
                    return;
                string str = "确定要撤消委托单号为【" + withDrawOrderRequestVO.OrderNo + "】的委托单吗？";
                MessageForm messageForm = new MessageForm("撤单操作", str, 0);
                messageForm.textSize = new System.Drawing.Size(250, 48);
                messageForm.Owner = this;
                messageForm.ShowDialog();
                messageForm.Dispose();
                if (messageForm.isOK)
                {
                    EnableControls(false, "撤单数据提交中");
                    WaitCallback WithDrawOrderInfoCallback = new WaitCallback(WithDrawOrder);
                    ThreadPool.QueueUserWorkItem(WithDrawOrderInfoCallback, withDrawOrderRequestVO);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread: sends one withdrawal through dataProcess, then marshals
        /// the ResponseVO to WithDrawMessage on the UI thread.
        /// </summary>
        private void WithDrawOrder(object _withDrawOrderRequestVO)
        {
            WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)_withDrawOrderRequestVO;
            ResponseVO responseVO = dataProcess.WithDrawOrder(withDrawOrderRequestVO);
            HandleCreated();
            ResponseVOCallback WithDrawMessageCall = new ResponseVOCallback(WithDrawMessage);
            this.Invoke(WithDrawMessageCall, new object[] { responseVO });
        }

        /// <summary>
        /// RetCode 0 means success: the order data are reloaded, through DelegateLoad on tab 0 and
        /// QueryOrderInfoLoad otherwise, and the flag for the other view is raised. Any other code
        /// shows RetMessage in the error colour. The controls are re-enabled in both cases.
        /// </summary>
        private void WithDrawMessage(ResponseVO responseVO)
        {
            if (responseVO.RetCode == 0)
            {
                if (this.tabMain.SelectedIndex == 0)
                {
                    this.DelegateLoad();
                    this.QueryOrderInfoFlag = true;
                }
                else
                {
                    this.QueryOrderInfoLoad();
                    this.DelegateFlag = true;
                }
                FillInfoText("撤单成功！", Global.RightColor, displayInfo);
            }
            else
            {
                FillInfoText(responseVO.RetMessage, Global.ErrorColor, displayInfo);
            }
            EnableControls(true, "撤单数据提交完毕");
        }

        /// <summary>
        /// Every data row of the unfilled grid already passed the cancellable-status filter, so the
        /// hint does not check the status.
        /// </summary>
        protected void dgUnTrade_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                {
                    FillInfoText("双击可撤单！", Global.RightColor, displayInfo);
                }
            }
        }

        protected void dgUnTrade_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                FillInfoText("", Global.RightColor, displayInfo);
            }
        }
        #endregion

        /// <summary>
        /// Reapplies the sum-row style to the last row after each rebind.
        /// </summary>
        private void dgUnTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            HjF2(dgUnTrade);

        }

        private void dgTradeOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF2(dgTradeOrder);
        }
        #region 排序
        /// <summary>
        /// Same steps as DataViewAddQueryF3Sum, applied to the unfilled-order view: removes any old
        /// 合计 row, then, with at least two rows, appends one with Qty and Balance totals, the row
        /// count and AutoID 100000, and styles dgUnTrade.
        /// </summary>
        private void DataViewAddQueryDgUnTradeSum(DataView dataView)
        {

            //去除游标.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //加入统计行
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int TradeNum = 0;
                int balance = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    TradeNum += int.Parse(dataView[i].Row["Qty"].ToString());
                    balance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                DataRowView drSum = dataView.AddNew();
                drSum["Time"] = "合计";
                drSum["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                drSum["Qty"] = TradeNum;
                drSum["Balance"] = balance;
                drSum["AutoID"] = 100000;
                // EndEdit commits the row added by AddNew into the table; until then it stays a
                // pending new row of the view.
                drSum.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                HjF2(dgUnTrade);
            }
        }


        /// <summary>
        /// 在DataView加入成交合计统计。
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF2Sum(DataView dataView)
        {

            //去除游标.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["OrderNo"].ToString() == "合计")
            {
                // Trade views mark their sum row with 合计 in OrderNo rather than in Time.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["OrderNo"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //加入统计行
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int TradeNum = 0;
                double feeSum = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty is unboxed straight to int, so the column must hold Int32 values; Comm
                    // is parsed from its text as a double.
                    TradeNum += (int)dataView[i].Row["Qty"];
                    feeSum += double.Parse(dataView[i].Row["Comm"].ToString());
                }
                DataRowView drSum = dataView.AddNew();
                drSum["OrderNo"] = "合计";
                drSum["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                drSum["Qty"] = TradeNum;
                // The fee total is stored as text in "n" format, two decimals with the current
                // culture's group separators; 1234.5 becomes 1,234.50 under en-US.
                drSum["Comm"] = feeSum.ToString("n");
                drSum["AutoID"] = 1000000;
                drSum.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                HjF2(dgTradeOrder);
            }
        }

        ///<summary>
        ///汇总行样式
        ///</summary>
        private void HjF2(DataGridView dg)
        {
            // Only the last row is checked: when the grid has more than one row and that row's
            // second cell reads 合计, it is shaded light pink and made read-only.
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
        }

        /// <summary>
        /// 成交回报datagrid
        /// </summary>

        private void dgTradeOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Same sort logic as dgAllOrder_ColumnHeaderMouseClick, without the column-0 exclusion,
        /// and toggling the same shared m_order.
        /// </summary>
        private void dgUnTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dataTable = (DataTable)dgUnTrade.DataSource;
            DataView dataView = dataTable.DefaultView;
            try
            {
                try
                {
                    dataView.Sort = " AutoID ASC, " + dgUnTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
                catch (Exception)
                {
                    dataView.Sort = " " + dgUnTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
            }
            finally
            {
                if (m_order == " ASC ")
                {
                    m_order = " Desc ";
                }
                else
                {
                    m_order = " ASC ";
                }
            }
           
        }


        /// <summary>
        /// Same sort logic for the trade grid, also sharing m_order.
        /// </summary>
        private void dgTradeOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dataTable = (DataTable)dgTradeOrder.DataSource;
            DataView dataView = dataTable.DefaultView;
            try
            {
                try
                {
                    dataView.Sort = " AutoID ASC, " + dgTradeOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
                catch (Exception)
                {
                    dataView.Sort = " " + dgTradeOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
            }
            finally
            {
                if (m_order == " ASC ")
                {
                    m_order = " Desc ";
                }
                else
                {
                    m_order = " ASC ";
                }
            }
         
        }
        #endregion
        /// <summary>
        /// Carries the order and trade DataSets from QueryOrderInfo to DgOrderFill through Invoke.
        /// </summary>
        private delegate void DateSetArrCallback(DataSet orderDataSet, DataSet tradeOrderDataSet);

        #region 投资人信息
        /// <summary>
        /// Queues the investor query with no state object; lstInvestorFill re-enables the controls
        /// when the data arrive.
        /// </summary>
        private void InvestorInfoLoad()
        {
            lstVInvestorFill = new StringObjCallback(lstInvestorFill);
            EnableControls(false, "数据查询中");

            WaitCallback InvestorInfoQueryCallback = new WaitCallback(this.QueryInvestorInfo);
            ThreadPool.QueueUserWorkItem(InvestorInfoQueryCallback);
        }

        /// <summary>
        /// The parameter is not read; the query takes no arguments.
        /// </summary>
        private void QueryInvestorInfo(object userid)
        {
            InvestorInfoResponseVO investorDataSet = dataProcess.GetInvestorInfo();

            HandleCreated();
            StringObjCallback InvestorInfoQuery = lstVInvestorFill;
            // Invoke marshals the response to lstInvestorFill on the UI thread.
            this.Invoke(InvestorInfoQuery, new object[] { investorDataSet });
        }

        /// <summary>
        /// Builds the investor list as label/value column pairs. investorItemInfo.m_strItems is
        /// split on '|' into groups and each group on ';' into item keys; every group adds a pair
        /// of columns, and the k-th key of each group goes on row k. For "Account;Name|Phone" the
        /// list gets two column pairs and a 708-pixel group box, with Account and Phone on row 0
        /// and Name on row 1. Keys other than the five handled add nothing.
        /// </summary>
        private void lstInvestorFill(object _investorinfoResponseVO)
        {
            InvestorInfoResponseVO investorinfoResponseVO = (InvestorInfoResponseVO)_investorinfoResponseVO;

            string sInvestorName = string.Empty;          
            sInvestorName = investorinfoResponseVO.Account;

            // Clear removes both items and columns, so every call rebuilds the layout from
            // scratch.
            listVInvestor.Clear();
            try
            {
                //投资人信息列表参数
                string[] _strItemInfo = investorItemInfo.m_strItems.Split('|');
                for (int i = 0; i < _strItemInfo.Length; i++)
                {
                    listVInvestor.Columns.Add("项目", 140, HorizontalAlignment.Left);
                    listVInvestor.Columns.Add("项目值", 190, HorizontalAlignment.Right);
                    groupBoxInvestor.Width = 354 * (i + 1);
                    string[] InvestorInfo = _strItemInfo[i].Split(';');
                    for (int k = 0; k < InvestorInfo.Length; k++)
                    {
                        ListViewItem lsviInvestorInfo = null;
                        // Row k already exists when an earlier group had a key at position k;
                        // later groups then append their label and value as subitems of that row
                        // instead of creating a new one.
                        if (k < listVInvestor.Items.Count)
                        {
                            lsviInvestorInfo = listVInvestor.Items[k];
                        }
                        //客户号
                        if (InvestorInfo[k].Equals("Account"))
                        {
                            // The label comes from the item-info table, so each handled key must
                            // have an entry there.
                            ColItemInfo dataInfo = (ColItemInfo)investorItemInfo.m_htItemInfo["Account"];
                            if (lsviInvestorInfo == null)
                            {
                                lsviInvestorInfo = new ListViewItem(dataInfo.name);
                                listVInvestor.Items.Add(lsviInvestorInfo);
                            }
                            else
                            {
                                lsviInvestorInfo.SubItems.Add(dataInfo.name);
                            }
                            lsviInvestorInfo.SubItems.Add(sInvestorName);
                        }
                        //姓名
                        if (InvestorInfo[k].Equals("Name"))
                        {
                            ColItemInfo dataInfo = (ColItemInfo)investorItemInfo.m_htItemInfo["Name"];
                            if (lsviInvestorInfo == null)
                            {
                                lsviInvestorInfo = new ListViewItem(dataInfo.name);
                                listVInvestor.Items.Add(lsviInvestorInfo);
                            }
                            else
                            {
                                lsviInvestorInfo.SubItems.Add(dataInfo.name);
                            }
                            lsviInvestorInfo.SubItems.Add(investorinfoResponseVO.Name);
                        }
                        //开户银行
                        if (InvestorInfo[k].Equals("Bank"))
                        {
                            ColItemInfo dataInfo = (ColItemInfo)investorItemInfo.m_htItemInfo["Bank"];
                            if (lsviInvestorInfo == null)
                            {
                                lsviInvestorInfo = new ListViewItem(dataInfo.name);
                                listVInvestor.Items.Add(lsviInvestorInfo);
                            }
                            else
                            {
                                lsviInvestorInfo.SubItems.Add(dataInfo.name);
                            }
                            lsviInvestorInfo.SubItems.Add(investorinfoResponseVO.Bank);
                        }
                        //电话
                        if (InvestorInfo[k].Equals("Phone"))
                        {
                            ColItemInfo dataInfo = (ColItemInfo)investorItemInfo.m_htItemInfo["Phone"];
                            if (lsviInvestorInfo == null)
                            {
                                lsviInvestorInfo = new ListViewItem(dataInfo.name);
                                listVInvestor.Items.Add(lsviInvestorInfo);
                            }
                            else
                            {
                                lsviInvestorInfo.SubItems.Add(dataInfo.name);
                            }
                            lsviInvestorInfo.SubItems.Add(investorinfoResponseVO.Phone);
                        }
                        //身份证
                        if (InvestorInfo[k].Equals("IDNum"))
                        {
                            ColItemInfo dataInfo = (ColItemInfo)investorItemInfo.m_htItemInfo["IDNum"];
                            if (lsviInvestorInfo == null)
                            {
                                lsviInvestorInfo = new ListViewItem(dataInfo.name);
                                listVInvestor.Items.Add(lsviInvestorInfo);
                            }
                            else
                            {
                                lsviInvestorInfo.SubItems.Add(dataInfo.name);
                            }
                            lsviInvestorInfo.SubItems.Add(investorinfoResponseVO.IDNum);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while building is logged and the list stays as far as it got; the
                // controls are re-enabled either way.
                WriteLog.WriteMsg("查询投资人信息错误：" + ex.Message);
            }
            EnableControls(true, "数据查询完毕");
        }
		#endregion
		#region Delgate
        /// <summary>
        /// These delegates give Control.Invoke a typed target when worker threads hand results back
        /// to the UI thread; above, StringObjCallback and ResponseVOCallback are used that way.
        /// </summary>
        private delegate void CommdityInfoCallback(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo);

        private delegate void Order_CommdityInfoCallback(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo);

        private delegate void PreOrder_CommdityInfoCallback(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo);

        private delegate void NumericQtyInfoCallback(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo, long TradeNum, long ltimes);

        private delegate void BoolCallback(bool result);

        private delegate void DateSetCallback(DataSet DataSet);

        private delegate void RFGetCommoityCallback(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo);

        private delegate void StringObjCallback(object _commodityItem);

        private delegate void ResponseVOArrCallback(ResponseVO[] responseVOArr);

        private delegate void ResponseVOCallback(ResponseVO resultMessage);
        #endregion
	}
}
