/*
 * Two trade grids are configured and filled here: dgvCustomerOrderF10 shows buy and sell positions
 * per commodity with floating profit, and dgvHoldingDetailInfo only gets its column setup.
 * DelegateLoadCOF10 runs on the UI thread. It sets a busy flag and queues QueryCustomerOrderF10 on
 * the thread pool. The worker fetches the DataSet through dataProcess, stores it in
 * _HDIDataTableF10, and posts FillCustomerOrderDataGridF10 back to the UI thread with BeginInvoke.
 * The fill step saves the sort and selection, recomputes floats with UpdateCustomerOrderF10 during
 * trading states, binds, styles the columns and restores the view. UpdateCustomerOrderF10HQ asks
 * for the same recompute on the UI thread without a new query, and the recompute also publishes
 * customerFloatingPT and _CustomerOrderHashtable.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Text;


using TradeClientApp.Library;
using ToolsLibrary;
using Identity = ToolsLibrary.Identity;
using TradeControlLib;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;
using PMESMessage;


namespace TradeClientApp
{
    public partial class TMainForm
    {
        #region 系统数据集

        #region 交易数据

        #region 1.持仓明细数据集

        #region 委托回调方法
        private void InitCustomerOrderF10()
        {
            
            
        }
        /// <summary>
        /// Sets the header text, format, alignment and width of the position summary grid. Each
        /// column is looked up by its name in the bound table. Headers come from the resource
        /// manager with keys built as "PMESStr_CO_...". FillCustomerOrderDataGridF10 calls this
        /// after every bind, because binding a new table to a grid that still generates its columns
        /// can replace the columns and lose these settings.
        /// </summary>
        private void SetCOF10DataGridColText()
        {
            try
            {
                // The row height is set on the template, so it applies to rows created after this
                // call.
                dgvCustomerOrderF10.RowTemplate.Height = 23;
                // String.Format here gives the key "PMESStr_CO_COMMODITYNAME", the same form as
                // the literal keys used in SetHDIDataGridColText.
                dgvCustomerOrderF10.Columns["Commodity"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                dgvCustomerOrderF10.Columns["Commodity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCustomerOrderF10.Columns["Commodity"].Width = 110;

                dgvCustomerOrderF10.Columns["BuyAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_BUYAVERAGEPRICE"));
                // "f2" shows two decimals without group separators, while "n2" on the amount
                // columns adds them. For example, 12345.6 shows as "12345.60" under f2 and as
                // "12,345.60" under n2 in an en-US culture.
                dgvCustomerOrderF10.Columns["BuyAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvCustomerOrderF10.Columns["BuyAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyAveragePrice"].Width = 110;

                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_BUYHOLDINGAMOUNT"));
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].Width = 110;

                // Quantity columns get no Format, so their values show as they come from the
                // table.
                dgvCustomerOrderF10.Columns["BuyQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_BUYQUANTITY"));
                dgvCustomerOrderF10.Columns["BuyQuantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyQuantity"].Width = 100;

                dgvCustomerOrderF10.Columns["BuyFloat"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_BUYFLOAT"));
                dgvCustomerOrderF10.Columns["BuyFloat"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["BuyFloat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyFloat"].Width = 110;
                
                dgvCustomerOrderF10.Columns["SellAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_SELLAVERAGEPRICE"));
                dgvCustomerOrderF10.Columns["SellAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvCustomerOrderF10.Columns["SellAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellAveragePrice"].Width = 110;

                dgvCustomerOrderF10.Columns["SellHoldingAmount"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_SELLHOLDINGAMOUNT"));
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].Width = 110;

                dgvCustomerOrderF10.Columns["SellQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_SELLQUANTITY"));
                dgvCustomerOrderF10.Columns["SellQuantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellQuantity"].Width = 100;

                dgvCustomerOrderF10.Columns["SellFloat"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_SELLFLOAT"));
                dgvCustomerOrderF10.Columns["SellFloat"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["SellFloat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellFloat"].Width = 110;

                // JingTouCun gets a header and alignment only; UpdateCustomerOrderF10 does not
                // write to it.
                dgvCustomerOrderF10.Columns["JingTouCun"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_JINGTOUCUN"));
                dgvCustomerOrderF10.Columns["JingTouCun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["JingTouCun"].Width = 100;

                dgvCustomerOrderF10.Columns["Float"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_FLOAT"));
                dgvCustomerOrderF10.Columns["Float"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["Float"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["Float"].Width = 110;

                // CommodityID stays in the table, because UpdateCustomerOrderF10 uses it as the
                // row key; here it is only hidden from view.
                dgvCustomerOrderF10.Columns["CommodityID"].HeaderText = "CommodityID";
                dgvCustomerOrderF10.Columns["CommodityID"].Visible = false;//隐藏商品ID列
               
            }
            catch (Exception ex)
            {
                // Any exception, such as a column name missing from a new table, is logged and
                // swallowed, so the columns after the failing one keep their defaults.
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 初始化委托回调参数
        /// </summary>
        private void DelegateLoadCOF10()
        {
            try
            {
                // UpdateCustomerOrderF10flag works as a re-entry guard. While a query is queued or
                // running, further calls return at once. QueryCustomerOrderF10 clears it in its
                // finally block, so a failed query does not block later refreshes.
                if (UpdateCustomerOrderF10flag)
                {
                    return;
                }
                UpdateCustomerOrderF10flag = true;
                // The request carries only the logged-in user's ID.
                CustomerOrderQueryRequestVO vo = new CustomerOrderQueryRequestVO();
                vo.UserID = Global.UserID;

                // The callback is kept in a field so that the pool thread can hand it to
                // BeginInvoke later.
                callbackCustomerOrderF10DataGrid = new CallbackCustomerOrderF10DataGrid(this.FillCustomerOrderDataGridF10);

                ThreadPoolParameter tpp = new ThreadPoolParameter();

                // One AutoResetEvent under the key "DelegateLoadCOF10" is created on the first
                // call and reused afterwards. Both branches leave tpp with the same event and
                // request.
                if (DictionarySemaphore.ContainsKey("DelegateLoadCOF10"))
                {
                    tpp.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10"];
                    tpp.obj = vo;
                }
                else
                {
                    // The event is created signaled, so its first state before any query is "not
                    // busy".
                    DictionarySemaphore.Add("DelegateLoadCOF10", new AutoResetEvent(true));


                    tpp.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10"];
                    tpp.obj = vo;
                }


                // The query runs on a thread-pool thread, so the UI thread returns at once and is
                // not held up by the server call.
                WaitCallback CustomerOrder = new WaitCallback(QueryCustomerOrderF10);
                ThreadPool.QueueUserWorkItem(CustomerOrder, tpp);
            }
            catch (Exception exx)
            {
                Logger.wirte(exx);
            }
        }

        /// <summary>
        /// 委托查询服务请求方法
        /// </summary>
        private void QueryCustomerOrderF10(object _CustomerOrder)
        {
            // Declared outside the try so the finally block can still signal it if a later step
            // throws.
            AutoResetEvent Semaphores = null;

            try
            {
                // The state object must be the ThreadPoolParameter built in DelegateLoadCOF10; any
                // other type makes the cast throw, and the exception is logged.
                ThreadPoolParameter tpp = (ThreadPoolParameter)_CustomerOrder;
                Semaphores = tpp.Semaphores;
                // The shared event is made non-signaled while the query runs. The finally block
                // sets it again whether the query succeeds or throws.
                Semaphores.Reset();
                CustomerOrderQueryRequestVO vo = (CustomerOrderQueryRequestVO)tpp.obj;
                ResponseReturnValue RRV = new ResponseReturnValue();
                // The result is stored in the _HDIDataTableF10 field as well as passed on.
                // UpdateCustomerOrderF10 reads that field, under LockDIDataTableF10, to compute
                // floats.
                _HDIDataTableF10 = dataProcess.GetCustomerOrder(vo, ref RRV);

                // BeginInvoke throws if the form has no window handle, so HandleCreated is called
                // right before it.
                HandleCreated();
                // BeginInvoke only posts the fill to the UI thread and does not wait. The finally
                // block can therefore clear the busy flag before the grid has been filled.
                this.BeginInvoke(callbackCustomerOrderF10DataGrid, _HDIDataTableF10);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (Semaphores != null)
                {
                    Semaphores.Set();
                }
                // The flag is cleared even after an exception, so the next DelegateLoadCOF10 call
                // can queue a new query.
                UpdateCustomerOrderF10flag = false;
            }
        }
        /// <summary>
        /// 填充委托浮动盈亏查询结果
        /// </summary>
        /// <param name="CODataSet"></param>
        private void FillCustomerOrderDataGridF10(DataSet CODataSet)
        {
            // The selected row and the sort column are captured before rebinding, because
            // replacing DataSource resets them. A value of -1 means nothing was selected.
            int iSelectedRowIndex = -1;
            string iSelectItemName = string.Empty;
            SortOrder SelectItemOrder = SortOrder.None;
            ListSortDirection SelectOrder = ListSortDirection.Ascending;

            try
            {
                //控件操作都回到主线程中执行
                //设置DataGridView中的行锁定以便跟随刷新重新定位,只有选中行才有意义
                if (dgvCustomerOrderF10.SelectedCells.Count != 0)
                {
                    // Only the row index of the first selected cell is kept. After a refresh that
                    // adds or removes rows, that index can point at a different commodity.
                    iSelectedRowIndex = dgvCustomerOrderF10.SelectedCells[0].RowIndex;
                }
                // check whether there is a sort
                if (dgvCustomerOrderF10.SortedColumn != null)
                {
                    // get the attributes
                    iSelectItemName = dgvCustomerOrderF10.SortedColumn.Name;
                    SelectItemOrder = dgvCustomerOrderF10.SortOrder;

                    // Any sort order other than Ascending maps to Descending.
                    if (SelectItemOrder == SortOrder.Ascending)
                        SelectOrder = ListSortDirection.Ascending;
                    else
                        SelectOrder = ListSortDirection.Descending;
                }


                Logger.wirte(MsgType.Debug, "FillCustomerOrderDataGridF10线程启动 1");
                // With a null DataSet the old binding stays in place, but the columns are still
                // restyled and the sort and selection are still restored.
                if (CODataSet != null)
                {
                    // The view wraps the table named "CODetatable". Only dv.Table is bound, so the
                    // grid shows the table itself, not a filtered view.
                    DataView dv = new DataView(CODataSet.Tables["CODetatable"]);
                    SystemStatus ss;
                    // The status is copied under its lock so that all three comparisons check one
                    // consistent value.
                    lock (_CurrentSystemStatusObject)
                    {
                        ss = _CurrentSystemStatus;
                    }
                    //查询时间不在非交易时间
                    if (ss != SystemStatus.Offline && ss != SystemStatus.StopService && ss != SystemStatus.Opening)
                    {
                        // UpdateCustomerOrderF10 works on _HDIDataTableF10. The worker set that
                        // field to this same DataSet before posting, so floats are written into
                        // the rows just before they are bound.
                        UpdateCustomerOrderF10();
                    }
                    Logger.wirte(MsgType.Debug, "FillCustomerOrderDataGridF10线程2");
                    dgvCustomerOrderF10.DataSource = dv.Table;
                }
                Logger.wirte(MsgType.Debug, "FillCustomerOrderDataGridF10线程3");
                // Styling runs after the bind, because the columns it names come from the bound
                // table.
                SetCOF10DataGridColText();
                Logger.wirte(MsgType.Debug, "FillCustomerOrderDataGridF10线程4");
                // The saved view is restored only when the new data has rows.
                if (dgvCustomerOrderF10.Rows.Count != 0)
                {
                    //恢复对DataGridView中的行锁定
                    if (iSelectItemName != string.Empty)
                        dgvCustomerOrderF10.Sort(dgvCustomerOrderF10.Columns[iSelectItemName], SelectOrder);

                    // The index is checked against the new row count. For example, a saved index
                    // of 5 with only 3 new rows clears the selection instead.
                    if (iSelectedRowIndex > -1 && iSelectedRowIndex < dgvCustomerOrderF10.Rows.Count)
                    {
                        dgvCustomerOrderF10.CurrentCell = dgvCustomerOrderF10.Rows[iSelectedRowIndex].Cells[0];
                    }
                    else
                    {
                        dgvCustomerOrderF10.ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            // This debug line sits outside the try, so it is logged even when the fill threw.
            Logger.wirte(MsgType.Debug, "FillCustomerOrderDataGridF10线程完成");
        }
        private void dgvCustomerOrderF10_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                MouseButtons msBtn = e.Button;


            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 实时更新委托浮动盈亏结果
        /// </summary>
        private void UpdateCustomerOrderF10HQ()
        {
            // This can be called from any thread. It posts a float recompute to the UI thread
            // without a new server query and without waiting. There is no busy flag here, so every
            // call queues its own recompute.
            callbackUpdateCustomerOrderF10HQ = new CallbackUpdateCustomerOrderF10HQ(InvokeUpdateCustomerOrderF10HQ);
            HandleCreated();
            // BeginInvoke returns at once; the work runs later, when the UI thread processes its
            // message queue.
            this.BeginInvoke(callbackUpdateCustomerOrderF10HQ);
        }

        /// <summary>
        /// 实时更新委托浮动盈亏结果
        /// </summary>
        private void InvokeUpdateCustomerOrderF10HQ()
        {
            try
            {
                UpdateCustomerOrderF10();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 刷新当前委托浮动盈亏, 当DataGrid出现更新时，需要Invoke在WorkThread
        /// </summary>
        private void UpdateCustomerOrderF10()
        {
            // Recomputes buy, sell and total floating profit for each row of the last query
            // result. It uses current card quotes and writes the results as text into the table.
            // It also rebuilds the per-commodity float table and the overall total, then updates
            // fund figures.
            try
            {
                lock (Global.HQCommDataLock)
                {
                    if (Global.HQCommData != null)
                    {
                        var hqCommData = Global.gHQCommData;
                    }
                }
                // Locks are taken in this order: table lock, then hashtable lock. Both are held
                // for the whole loop, so readers of either see a finished pass.
                lock (LockDIDataTableF10)
                {
                    // Only the first table of the stored DataSet is used.
                    if (_HDIDataTableF10 != null && _HDIDataTableF10.Tables[0] != null)
                    {
                        lock (_CustomerOrderHashtable)
                        {
                            // The hashtable is rebuilt on every pass, so afterwards it holds only
                            // the commodities that could be priced this time.
                            if (_CustomerOrderHashtable == null)
                            {
                                _CustomerOrderHashtable = new System.Collections.Hashtable();
                            }
                            else
                            {
                                _CustomerOrderHashtable.Clear();
                            }

                            // Running total of the row floats. It is published to
                            // customerFloatingPT after the loop, as 0 when no row could be priced.
                            double floatingTotal = 0;
                            // The firm ID selects this firm's cards in the card lookups below.
                            string FirmID = GlobalInfo.g_FirmID;
                            foreach (DataRow dtRow in _HDIDataTableF10.Tables[0].Rows)
                            {
                                // CommodityID links a row to the commodity data, to the cards and
                                // to the hashtable key.
                                string groupId = dtRow["CommodityID"].ToString();
                                string BuyHoldingAmount = dtRow["BuyHoldingAmount"].ToString();
                                string BuyQuantity = dtRow["BuyQuantity"].ToString();
                                string SellHoldingAmount = dtRow["SellHoldingAmount"].ToString();
                                string SellQuantity = dtRow["SellQuantity"].ToString();

                                double BuyHoldingAmountNum = 0;
                                long BuyQuantityNum = 0;
                                double SellHoldingAmountNum = 0;
                                long SellQuantityNum = 0;

                                // An unparseable value leaves the number at 0 and its flag false.
                                // Only the two buy flags are checked before pricing, so
                                // unparseable sell values take part as 0.
                                bool boolBHANum = double.TryParse(BuyHoldingAmount, out BuyHoldingAmountNum);
                                bool boolBQNum = long.TryParse(BuyQuantity, out BuyQuantityNum);
                                bool boolSHANum = double.TryParse(SellHoldingAmount, out SellHoldingAmountNum);
                                bool boolSQNum = long.TryParse(SellQuantity, out SellQuantityNum);


                                //查找当前交易商主合约对应的买卖分区卡行挂牌
                                CardHQInfoList g_cCardHQInfoListTemp = GlobalInfo.g_cCardHQInfoList.CopyLock();
                                // Pricing needs the copied quote list and an entry for this
                                // commodity in Global.CommodityData. Otherwise the row gets "--"
                                // in all three float columns.
                                if (g_cCardHQInfoListTemp != null && Global.CommodityData != null && Global.CommodityData.ContainsKey(groupId))
                                {
                                    CardInfo buyCard = null, sellCard = null;
                                    CardHQInfo BuyCardHQInfo = null, SellCardHQInfo = null;
                                    // A card is looked up for each direction. Both sides must
                                    // exist for the row to be priced.
                                    buyCard = GlobalInfo.g_cCardInfoList.GetLock(FirmID, groupId, enDirection.Buy);
                                    sellCard = GlobalInfo.g_cCardInfoList.GetLock(FirmID, groupId, enDirection.Sell);

                                    if (buyCard != null && sellCard != null)
                                    {
                                        // Each card's quote is found by its LISTING_ID in the copy
                                        // taken above, not in the live list.
                                        BuyCardHQInfo = g_cCardHQInfoListTemp.GetLock(buyCard.LISTING_ID);
                                        SellCardHQInfo = g_cCardHQInfoListTemp.GetLock(sellCard.LISTING_ID); ;
                                        // Both quotes must exist and both buy values must have
                                        // parsed; otherwise the row shows "--".
                                        if (BuyCardHQInfo != null && SellCardHQInfo != null && boolBHANum != false && boolBQNum != false)
                                        {
                                            // Both legs are valued at the SellPrice of their own
                                            // card's quote.
                                            decimal buySellPrice = BuyCardHQInfo.SellPrice;
                                            decimal SellSellPrice = SellCardHQInfo.SellPrice;
                                            decimal CtrtSzieNum = (decimal)Global.CommodityData[groupId].CtrtSize;
                                            // Buy float = current value minus the amount paid.
                                            // With price 105, quantity 2, contract size 10 and
                                            // holding amount 2000, it is 105*2*10-2000 = 100.
                                            decimal floatingBuy = buySellPrice * BuyQuantityNum * CtrtSzieNum - (decimal)BuyHoldingAmountNum;
                                            // Sell float = amount received minus current value.
                                            // With holding amount 2200, price 106, quantity 2 and
                                            // size 10, it is 2200-2120 = 80, so the row float is
                                            // 100+80 = 180.
                                            decimal floatingSell = (decimal)SellHoldingAmountNum - SellSellPrice * SellQuantityNum * CtrtSzieNum;
                                            decimal floating = floatingBuy + floatingSell;

                                            // The values are stored as "n2" text in the table, so
                                            // the grid shows them as given, with culture group
                                            // separators, for example "1,234.50".
                                            dtRow["BuyFloat"] = floatingBuy.ToString("n2");
                                            dtRow["SellFloat"] = floatingSell.ToString("n2");
                                            dtRow["Float"] = floating.ToString("n2");

                                            //持仓浮动盈亏行情不为空，执行浮动盈亏计算
                                            floatingTotal = (double)((decimal)floatingTotal + floating);


                                            // If two rows share a CommodityID, the float of the
                                            // first one is kept in the hashtable, while both rows
                                            // still add to the total.
                                            if (!_CustomerOrderHashtable.ContainsKey(groupId))
                                                _CustomerOrderHashtable.Add(groupId, floating);
                                        }
                                        else
                                        {
                                            // "--" marks a row whose quotes or buy values were not
                                            // available.
                                            dtRow["BuyFloat"] = "--";
                                            dtRow["SellFloat"] = "--";
                                            dtRow["Float"] = "--";
                                        }
                                    }
                                    else
                                    {
                                        // "--" is used when this firm has no card on one side or
                                        // on both sides.
                                        dtRow["BuyFloat"] = "--";
                                        dtRow["SellFloat"] = "--";
                                        dtRow["Float"] = "--";
                                    }
                                }
                                else
                                {
                                    // "--" is used when the quote copy or the commodity data is
                                    // missing, or when the commodity is unknown.
                                    dtRow["BuyFloat"] = "--";
                                    dtRow["SellFloat"] = "--";
                                    dtRow["Float"] = "--";
                                }
                            }
                            // The total is published while the hashtable lock is still held, so it
                            // matches the hashtable contents.
                            customerFloatingPT = floatingTotal;
                        }
                    }
                }
                // Called after all locks are released. It runs even when no table was loaded,
                // using whatever customerFloatingPT last held.
                UpdateMemberFundPrice();
            }
            catch (Exception ex)
            {
                // Exceptions are logged. A row that failed midway keeps any float values already
                // written to it.
                Logger.wirte(ex);
            }
        }
        #endregion
        #endregion

        #region 1.持仓明细数据集

       
        /// <summary>
        /// Sets the header, alignment, format, width, sort mode and visibility of every
        /// holding-detail column by name. For each column it takes the column's DefaultCellStyle,
        /// edits it and assigns it back. Headers come partly from resource keys and partly from
        /// fixed text.
        /// </summary>
        private void SetHDIDataGridColText()
        {
            try
            {
                
                // The row height is set on the template, so it affects rows created after this
                // call.
                dgvHoldingDetailInfo.RowTemplate.Height = 23;
                DataGridViewCellStyle style1 = dgvHoldingDetailInfo.Columns["HoldingID"].DefaultCellStyle;
                style1.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["HoldingID"].DefaultCellStyle = style1;
                // This key is a literal, unlike the String.Format keys used for CommodityName and
                // BuySellText.
                dgvHoldingDetailInfo.Columns["HoldingID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDINGIDID");
                dgvHoldingDetailInfo.Columns["HoldingID"].Width = 70;

                DataGridViewCellStyle style2 = dgvHoldingDetailInfo.Columns["CardID"].DefaultCellStyle;
                style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["CardID"].DefaultCellStyle = style2;
                dgvHoldingDetailInfo.Columns["CardID"].HeaderText = "挂牌号";
                dgvHoldingDetailInfo.Columns["CardID"].Width = 55;
                // CardID keeps its header and width but is hidden from view.
                dgvHoldingDetailInfo.Columns["CardID"].Visible = false;//隐藏挂牌号列

                DataGridViewCellStyle style3 = dgvHoldingDetailInfo.Columns["Seller"].DefaultCellStyle;
                style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["Seller"].DefaultCellStyle = style3;
                dgvHoldingDetailInfo.Columns["Seller"].HeaderText = "挂牌方";
                dgvHoldingDetailInfo.Columns["Seller"].Width = 55;

                DataGridViewCellStyle style4 = dgvHoldingDetailInfo.Columns["CommodityName"].DefaultCellStyle;
                style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["CommodityName"].DefaultCellStyle = style4;
                dgvHoldingDetailInfo.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                dgvHoldingDetailInfo.Columns["CommodityName"].Width = 110;

                DataGridViewCellStyle style5 = dgvHoldingDetailInfo.Columns["BuySellText"].DefaultCellStyle;
                style5.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["BuySellText"].DefaultCellStyle = style5;
                dgvHoldingDetailInfo.Columns["BuySellText"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_SELLBUY"));
                dgvHoldingDetailInfo.Columns["BuySellText"].Width = 70;

                // The style is named style7 and there is no style6; only the names differ, nothing
                // is skipped between columns.
                DataGridViewCellStyle style7 = dgvHoldingDetailInfo.Columns["OpenQuantity"].DefaultCellStyle;
                style7.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["OpenQuantity"].DefaultCellStyle = style7;
                dgvHoldingDetailInfo.Columns["OpenQuantity"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_OPENQUANTITY");
                dgvHoldingDetailInfo.Columns["OpenQuantity"].Width = 65;

                DataGridViewCellStyle styleQty = dgvHoldingDetailInfo.Columns["HoldingQuantity"].DefaultCellStyle;
                styleQty.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["HoldingQuantity"].DefaultCellStyle = styleQty;
                dgvHoldingDetailInfo.Columns["HoldingQuantity"].HeaderText = "持牌量";
                dgvHoldingDetailInfo.Columns["HoldingQuantity"].Width = 65;

                DataGridViewCellStyle style8 = dgvHoldingDetailInfo.Columns["OpenPrice"].DefaultCellStyle;
                style8.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Prices use "f2": two decimals without group separators.
                style8.Format = "f2";
                dgvHoldingDetailInfo.Columns["OpenPrice"].DefaultCellStyle = style8;
                dgvHoldingDetailInfo.Columns["OpenPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_OPENPRICE");
                dgvHoldingDetailInfo.Columns["OpenPrice"].Width = 85;

                DataGridViewCellStyle style9 = dgvHoldingDetailInfo.Columns["HoldPrice"].DefaultCellStyle;
                style9.Alignment = DataGridViewContentAlignment.MiddleRight;
                style9.Format = "f2";
                dgvHoldingDetailInfo.Columns["HoldPrice"].DefaultCellStyle = style9;
                dgvHoldingDetailInfo.Columns["HoldPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDPRICE");
                dgvHoldingDetailInfo.Columns["HoldPrice"].Width = 85;

                DataGridViewCellStyle style10 = dgvHoldingDetailInfo.Columns["ClosePrice"].DefaultCellStyle;
                style10.Alignment = DataGridViewContentAlignment.MiddleRight;
                style10.Format = "f2";
                dgvHoldingDetailInfo.Columns["ClosePrice"].DefaultCellStyle = style10;
                dgvHoldingDetailInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_CLOSEPRICE");
                // Clicking the ClosePrice header does not sort it; the same holds for
                // FloatingPrice and CCBail.
                dgvHoldingDetailInfo.Columns["ClosePrice"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvHoldingDetailInfo.Columns["ClosePrice"].Width = 85;


                #region 持牌止损

                DataGridViewCellStyle styleHPStopLossShow = dgvHoldingDetailInfo.Columns["StopLossShow"].DefaultCellStyle;
                styleHPStopLossShow.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["StopLossShow"].DefaultCellStyle = styleHPStopLossShow;
                dgvHoldingDetailInfo.Columns["StopLossShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPLOSS");
                // With Programmatic mode, a header click does not sort StopLossShow; only a Sort
                // call from code does.
                dgvHoldingDetailInfo.Columns["StopLossShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvHoldingDetailInfo.Columns["StopLossShow"].Width = 85;


                // StopLoss gets a price format here but is hidden further down; StopLossShow is
                // the visible stop-loss column.
                DataGridViewCellStyle styleHPStopLoss = dgvHoldingDetailInfo.Columns["StopLoss"].DefaultCellStyle;
                styleHPStopLoss.Alignment = DataGridViewContentAlignment.MiddleRight;
                styleHPStopLoss.Format = "f2";
                dgvHoldingDetailInfo.Columns["StopLoss"].DefaultCellStyle = styleHPStopLoss;
                dgvHoldingDetailInfo.Columns["StopLoss"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPLOSS");

                #endregion

                #region 持牌止盈

                // StopProfit is formatted but hidden further down; StopProfitShow carries the
                // visible value.
                DataGridViewCellStyle styleHPStopProfit = dgvHoldingDetailInfo.Columns["StopProfit"].DefaultCellStyle;
                styleHPStopProfit.Alignment = DataGridViewContentAlignment.MiddleRight;
                styleHPStopProfit.Format = "f2";
                dgvHoldingDetailInfo.Columns["StopProfit"].DefaultCellStyle = styleHPStopProfit;
                dgvHoldingDetailInfo.Columns["StopProfit"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPPROFIT");

                DataGridViewCellStyle styleHPStopProfitShow = dgvHoldingDetailInfo.Columns["StopProfitShow"].DefaultCellStyle;
                styleHPStopProfitShow.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["StopProfitShow"].DefaultCellStyle = styleHPStopProfitShow;
                dgvHoldingDetailInfo.Columns["StopProfitShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPPROFIT");
                dgvHoldingDetailInfo.Columns["StopProfitShow"].Width = 85;

                #endregion


                // FloatingPrice uses "f2" and cannot be sorted.
                DataGridViewCellStyle style11 = dgvHoldingDetailInfo.Columns["FloatingPrice"].DefaultCellStyle;
                style11.Alignment = DataGridViewContentAlignment.MiddleRight;
                style11.Format = "f2";
                dgvHoldingDetailInfo.Columns["FloatingPrice"].DefaultCellStyle = style11;
                dgvHoldingDetailInfo.Columns["FloatingPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_FLOATINGPRICE");
                dgvHoldingDetailInfo.Columns["FloatingPrice"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvHoldingDetailInfo.Columns["FloatingPrice"].Width = 110;

                DataGridViewCellStyle style12 = dgvHoldingDetailInfo.Columns["Agio"].DefaultCellStyle;
                style12.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["Agio"].DefaultCellStyle = style12;
                dgvHoldingDetailInfo.Columns["Agio"].HeaderText = "升贴水";
                dgvHoldingDetailInfo.Columns["Agio"].Width = 85;
                // Agio stays in the grid but is hidden.
                dgvHoldingDetailInfo.Columns["Agio"].Visible = false;//隐藏升贴水列

                DataGridViewCellStyle style13 = dgvHoldingDetailInfo.Columns["CCBail"].DefaultCellStyle;
                style13.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["CCBail"].DefaultCellStyle = style13;
                dgvHoldingDetailInfo.Columns["CCBail"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_CC_BAIL");
                dgvHoldingDetailInfo.Columns["CCBail"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvHoldingDetailInfo.Columns["CCBail"].Width = 140;
             
              //增加系统保证金列
                dgvHoldingDetailInfo.Columns["CCBail"].Visible = true;

                DataGridViewCellStyle style14 = dgvHoldingDetailInfo.Columns["CommPrice"].DefaultCellStyle;
                style14.Alignment = DataGridViewContentAlignment.MiddleRight;
                style14.Format = "f2";
                dgvHoldingDetailInfo.Columns["CommPrice"].DefaultCellStyle = style14;
                dgvHoldingDetailInfo.Columns["CommPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_COMMPRICE");
                //隐藏系统综合行情价列
                dgvHoldingDetailInfo.Columns["CommPrice"].Visible = false;                
                // The width is set even though the column is hidden; it takes effect only if the
                // column is shown.
                dgvHoldingDetailInfo.Columns["CommPrice"].Width = 140;

                DataGridViewCellStyle style15 = dgvHoldingDetailInfo.Columns["OrderTime"].DefaultCellStyle;
                style15.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["OrderTime"].DefaultCellStyle = style15;
                dgvHoldingDetailInfo.Columns["OrderTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_ORDERTIME");
                dgvHoldingDetailInfo.Columns["OrderTime"].Width = 140;

                // Bail uses "n2", with group separators, unlike the "f2" price columns.
                DataGridViewCellStyle style16 = dgvHoldingDetailInfo.Columns["Bail"].DefaultCellStyle;
                style16.Alignment = DataGridViewContentAlignment.MiddleRight;
                style16.Format = "n2";
                dgvHoldingDetailInfo.Columns["Bail"].DefaultCellStyle = style16;
                dgvHoldingDetailInfo.Columns["Bail"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_MAR");

                // OtherID is hidden.
                dgvHoldingDetailInfo.Columns["OtherID"].Visible = false;


                // LastApplyDate is centered and gets a fixed header, not a resource string.
                DataGridViewCellStyle styleLastApplyDate = dgvHoldingDetailInfo.Columns["LastApplyDate"].DefaultCellStyle;
                styleLastApplyDate.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfo.Columns["LastApplyDate"].DefaultCellStyle = styleLastApplyDate;
                dgvHoldingDetailInfo.Columns["LastApplyDate"].HeaderText = "最晚交收申请日";
                

                DataGridViewCellStyle style19 = dgvHoldingDetailInfo.Columns["AgentID"].DefaultCellStyle;
                style19.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfo.Columns["AgentID"].DefaultCellStyle = style19;
                dgvHoldingDetailInfo.Columns["AgentID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_AGENTID");
                // AgentID gets a resource header but is hidden.
                dgvHoldingDetailInfo.Columns["AgentID"].Visible = false;


                // The alignment is changed on the style object returned by the getter. For this
                // column the style is not assigned back.
                DataGridViewCellStyle styleTOID = dgvHoldingDetailInfo.Columns["TraderID"].DefaultCellStyle;
                styleTOID.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvHoldingDetailInfo.Columns["TraderID"].HeaderText = "操作人";
                dgvHoldingDetailInfo.Columns["TraderID"].Width = 120;
                //按登录身份决定是否显示操作人列
                dgvHoldingDetailInfo.Columns["TraderID"].Visible = (dataProcess.sIdentity == Identity.sys);
             


                // CommodityID and BuySell get empty headers and are hidden; they stay available to
                // code that reads the bound rows.
                dgvHoldingDetailInfo.Columns["CommodityID"].HeaderText = String.Empty;
                dgvHoldingDetailInfo.Columns["CommodityID"].Visible = false;

                dgvHoldingDetailInfo.Columns["BuySell"].HeaderText = String.Empty;
                dgvHoldingDetailInfo.Columns["BuySell"].Visible = false;
                // The raw stop and unit-quantity columns are hidden; the stop columns are shown
                // through the "...Show" columns.
                dgvHoldingDetailInfo.Columns["StopProfit"].Visible = false;
                dgvHoldingDetailInfo.Columns["StopLoss"].Visible = false;
                dgvHoldingDetailInfo.Columns["UnitQty"].Visible = false;
                
                    // Column generation is turned off last, after all named columns exist, so
                    // later rebinds keep these columns and their settings.
                    dgvHoldingDetailInfo.AutoGenerateColumns = false;//关闭自动创建列
            }
            catch (Exception ex)
            {
                // If any column name is missing, the exception skips all later settings, including
                // turning off AutoGenerateColumns.
                Logger.wirte(ex);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
