using System.Drawing;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using TradeInterface;
using ToolsLibrary;
using TradeClientAppBuy.Library;
using System.Runtime.Serialization.Formatters.Binary;
using PluginInterface;
using System.Xml.Serialization;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientAppBuy
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region ==========持仓==========
        /// <summary>
        /// Sets hover hints by column position only. Columns 2 and 3 get the best-bid hint and
        /// columns 4 and 5 the best-offer hint; other columns are left alone. The double-click
        /// handler picks its columns by name (BuyHolding, SellHolding and so on), so both must be
        /// kept in step when the grid's column order changes.
        /// </summary>
        private void dgHoldingCollect_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                DataGridViewCell mycell = dgHoldingCollect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mycell.ToolTipText = "双击以市场最高买价产生该藏品的卖出委托";
            }
            else if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                DataGridViewCell mycell = dgHoldingCollect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mycell.ToolTipText = "双击以市场最低卖价产生藏品的卖出委托";
            }
        }
        /// <summary>
        /// For price columns 3 and 4, the hint depends on the row's B_S text. A "买入" (buy) row
        /// points to the best bid and a "卖出" (sell) row to the best offer. A row with any other B_S
        /// text gets no tooltip.
        /// </summary>
        private void dgHoldingDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
            {
                DataGridViewCell mycell = dgHoldingDetail.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == "买入")
                {
                    mycell.ToolTipText = "双击以市场最高买价产生该藏品的卖出委托";
                }
                else if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == "卖出")
                {
                    mycell.ToolTipText = "双击以市场最低卖价产生该藏品的卖出委托";
                }
            }
        }

        /// <summary>
        /// A click on the header row has RowIndex -1 and is ignored. For columns 3 and 4, the
        /// matching double-click hint is written to the displayInfo area through FillInfoText, and
        /// the text is chosen by the row's B_S side.
        /// </summary>
        private void dgHoldingDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == "买入")
                    {
                        FillInfoText("双击可以市场最高买价产生该藏品的卖出信息", Global.RightColor,displayInfo);
                    }
                    else if (dgHoldingDetail.Rows[e.RowIndex].Cells["B_S"].Value.ToString() == "卖出")
                    {
                        FillInfoText("双击可以市场最低卖价产生该藏品的卖出信息", Global.RightColor, displayInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Points the market and commodity combos at the clicked row and returns true only when the
        /// row's CommodityID matches a commodity entry. The parameter hides the field of the same
        /// name, so both holding grids can use this method. Both double-click handlers query with
        /// marketID and currentCommodity right after this returns, so they rely on the selection
        /// made here being carried into those fields.
        /// </summary>
        private bool setValue(DataGridView dgHoldingDetail, DataGridViewCellEventArgs e)
        {
            bool success = false;
            if (e.RowIndex != -1)
            {
                // Clicking the summary row only clears the info text. The method does not return
                // early, so the commodity search below still runs for that row.
                if (dgHoldingDetail.Rows[e.RowIndex].Cells[0].Value.ToString().Trim() == "合计")
                {
                    FillInfoText("", Global.RightColor, displayInfo);
                }
                // When there is only one market, the market combo is left as it is and only the
                // commodity is matched.
                if (Global.MarketHT.Count > 1)
                {
                    for (int i = 0; i < comboMarKet.Items.Count; i++)
                    {
                        AddValue objValue = (AddValue)comboMarKet.Items[i];
                        // The trimmed Market cell is compared with each AddValue.Value, and the
                        // first match is selected. A market match by itself does not set success.
                        if (dgHoldingDetail["Market", e.RowIndex].Value.ToString().Trim().Equals(objValue.Value))
                        {
                            this.comboMarKet.SelectedIndex = i;
                            break;
                        }
                    }

                    // Each item's display text goes through GetCommodityID before it is compared.
                    // The first match sets SelectedIndex, which raises the combo's change event,
                    // and marks success.
                    for (int i = 0; i < comboCommodity.Items.Count; i++)
                    {
                        if (dgHoldingDetail["CommodityID", e.RowIndex].Value.ToString().Trim().Equals(GetCommodityID(comboCommodity.Items[i].ToString())))
                        {
                            this.comboCommodity.SelectedIndex = i;
                            success = true;
                            break;
                        }
                    }
                }
                else 
                {
                    for (int i = 0; i < comboCommodity.Items.Count; i++)
                    {
                        string pzid = GetCommodityID(comboCommodity.Items[i].ToString().Trim());
                        if (dgHoldingDetail["CommodityID", e.RowIndex].Value.ToString().Trim().Equals(pzid))
                        {
                            this.comboCommodity.SelectedIndex = i;
                            success = true;
                            break;
                        }
                    }
                }

            }
            return success;
        }
        /// <summary>
        /// Prefills the order panel so the user can close the position on the double-clicked row.
        /// Columns on the buy-holding side choose sell (radioS) at the current Bid with the
        /// BuyVHolding quantity. Columns on the sell-holding side choose buy (radioB) at the Offer
        /// with the SellVHolding quantity. For example, a BuyAvg click on a row with BuyVHolding 30
        /// and Bid 12.5 gives sell, 12.5, 30. Other columns only update the combos.
        /// </summary>
        private void dgHoldingCollect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (setValue(this.dgHoldingCollect,e))
            {
                // The quote is read after setValue has moved the combos, so it belongs to the
                // row's market and commodity.
                TradeInterface.Zenvovel.DataVO.CommData comData = this.dataProcess.QueryGNCommodityInfo(marketID, currentCommodity);
                if (e.ColumnIndex == dgHoldingCollect.Columns["BuyHolding"].Index
                    || e.ColumnIndex == dgHoldingCollect.Columns["BuyVHolding"].Index
                    || e.ColumnIndex == dgHoldingCollect.Columns["BuyAvg"].Index)
                {
                    radioS.Checked = true;
                    radioL.Checked = true;                   
                    // Appending "" turns the numeric bid into text for ToDecimal.
                    // NumericUpDown.Value throws if the result falls outside the control's
                    // Minimum..Maximum range.
                    numericPrice.Value = ToDecimal(comData.Bid + "");
                    numericQty.Value = ToDecimal(dgHoldingCollect["BuyVHolding", e.RowIndex].Value.ToString());
                }
                else if (e.ColumnIndex == dgHoldingCollect.Columns["SellHolding"].Index
                    || e.ColumnIndex == dgHoldingCollect.Columns["SellAvg"].Index
                    || e.ColumnIndex == dgHoldingCollect.Columns["SellVHolding"].Index)
                {
                    radioB.Checked = true;
                    radioL.Checked = true;                    
                    numericPrice.Value = ToDecimal(comData.Offer + "");
                    numericQty.Value = ToDecimal(dgHoldingCollect["SellVHolding", e.RowIndex].Value.ToString());
                }
            }
            else
            {
                FillInfoText("藏品下拉框中不存在该藏品，请在设置中添加！", Global.ErrorColor, displayInfo);
            }
        }

        /// <summary>
        /// Only the Price and B_S columns prefill the order panel. The side is set opposite to the
        /// row's B_S, and radioL is then checked. Value.Equals("买入") matches only when the cell
        /// holds a string, so a row with any other value keeps the previous side.
        /// </summary>
        private void dgHoldingDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (setValue(this.dgHoldingDetail, e))
            {
                TradeInterface.Zenvovel.DataVO.CommData comData = this.dataProcess.QueryGNCommodityInfo(marketID, currentCommodity);
                if (e.ColumnIndex == dgHoldingDetail.Columns["Price"].Index
                  || e.ColumnIndex == dgHoldingDetail.Columns["B_S"].Index)
                {
                    if (dgHoldingDetail["B_S", e.RowIndex].Value.Equals("买入"))
                    {
                        radioS.Checked = true;
                    }
                    else if (dgHoldingDetail["B_S", e.RowIndex].Value.Equals("卖出"))
                    {
                        radioB.Checked = true;
                    }
                    radioL.Checked = true;
                    // The limit price is written only while its label and input are both visible.
                    // It uses decimal.Parse, which throws on text it cannot parse, while the
                    // quantity goes through ToDecimal.
                    if (labelLPrice.Visible && numericLPrice.Visible)
                    {
                        numericLPrice.Value = decimal.Parse(dgHoldingDetail["Price", e.RowIndex].Value.ToString());
                    }
                    numericQty.Value = ToDecimal(dgHoldingDetail["Cur_Open", e.RowIndex].Value.ToString());
                    
                }
            }
            else
            {
                FillInfoText("藏品下拉框中不存在该藏品，请在设置中添加！", Global.ErrorColor,displayInfo);
            }
        }
        /// <summary>
        /// The summary grid gets both the background pass (HjF5) and the profit-colour pass; the
        /// detail grid below gets only the background pass.
        /// </summary>
        private void dgHoldingCollect_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF5(dgHoldingCollect);
            HjF5HoldingCollect(dgHoldingCollect);
        }

        private void dgHoldingDetail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF5(dgHoldingDetail);
        }

        private void HjF5HoldingCollect(DataGridView dg)
        {
            if (dg.RowCount > 0)
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    string temp = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (temp == "合计")
                    {
                        double lpProfitAndLoss = Convert.ToDouble(dg.Rows[i].Cells["NewPriceLP"].Value.ToString());
                        if (lpProfitAndLoss >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                    else
                    {
                        double lpProfitAndLoss = Global.PercentToDouble(dg.Rows[i].Cells["LPRatio"].Value.ToString());
                        if (lpProfitAndLoss >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the summary row pink and read-only. If the last of at least two rows is the
        /// summary row, only that row is painted and the other rows keep their current colour.
        /// Otherwise every row is scanned: summary rows become pink and all others white. A grid
        /// with a single row always takes the scan path.
        /// </summary>
        private void HjF5(DataGridView dg)
        {
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    string temp = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (temp == "合计")
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dg.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
            // The AutoID column is hidden when it exists. Any exception raised because the column
            // is missing is swallowed, so grids without AutoID pass through.
            try
            {
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            
            }
        }

        /// <summary>
        /// The colours are applied again after sorting, because the sort can reorder rows against
        /// the styles already applied.
        /// </summary>
        private void dgHoldingCollect_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgHoldingCollect, e);
            HjF5(dgHoldingCollect);
            HjF5HoldingCollect(dgHoldingCollect);
        }

        private void dgHoldingDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgHoldingDetail, e);
        }

        /// <summary>
        /// Sorts by AutoID first and then by the clicked column. In the trade view only the summary
        /// row has an AutoID (1000000), so it stays at the bottom. When the table has no AutoID
        /// column, the Sort setter throws and the catch sorts by the clicked column alone. The
        /// grid's DataSource must be a DataView, or the cast fails before the try block.
        /// </summary>
        private void columnHeaderClickSort(DataGridView dg,DataGridViewCellMouseEventArgs e)
        {
            DataView dv = (DataView)dg.DataSource;
            try
            {
                dv.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + m_order + "";
            }
            catch (Exception)
            {
                dv.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + m_order + "";
            }
            finally
            {
                // m_order toggles after every header click, whatever the outcome. It is shared by
                // all grids, so a click on one grid's header flips the next direction for the
                // others too. For example, with " ASC ", a click on Price sorts "AutoID ASC, Price
                // ASC" and leaves " Desc " for the next click.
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

        #region ==========成交==========
        /// <summary>
        /// Sets isFTradeSum so that the first switch between the detail and summary views after
        /// this load queries the server again. The grid and B_S filter for the checked view are
        /// shown, and only that view's query is started.
        /// </summary>
        private void QueryTradeInfoLoad()
        {
            isFTradeSum = true;
            if (this.radioTradeDetail.Checked)
            {
                this.dgTrade.Visible = true;
                this.dgTradeSum.Visible = false;
                this.labelB_S.Visible = true;
                this.comboB_S.Visible = true;
                TradeQueryThread();
            }
            else if (this.radioTradeSum.Checked)
            {
                this.dgTrade.Visible = false;
                this.dgTradeSum.Visible = true;
                this.labelB_S.Visible = false;
                this.comboB_S.Visible = false;
                TradeSumQueryThread();
            }
        }
        /// <summary>
        /// The callback is stored in dgTradeFill before the work item is queued, because the worker
        /// invokes it by that field. The request carries only the user ID. The controls disabled
        /// here are enabled again by DgTradeFill once the results are bound.
        /// </summary>
        private void TradeQueryThread()
        {
            TradeQueryRequestVO tradeQueryRequestVO = new TradeQueryRequestVO();
            tradeQueryRequestVO.UserID = Global.UserID;
            dgTradeFill = new DateSetCallback(DgTradeFill);
            EnableControls(false, "数据查询中");
            WaitCallback a = new WaitCallback(QueryTradeInfo);
            ThreadPool.QueueUserWorkItem(a, tradeQueryRequestVO);
        }
        private void TradeSumQueryThread()
        {
            TradeSumQueryRequestVO tradeQuerySumRequestVO = new TradeSumQueryRequestVO();
            tradeQuerySumRequestVO.UserID = Global.UserID;
            
            
            dgTradeSumFill = new DateSetCallback(DgTradeSumFill);
            EnableControls(false, "数据查询中");
            WaitCallback a = new WaitCallback(QueryTradeSumInfo);
            ThreadPool.QueueUserWorkItem(a, tradeQuerySumRequestVO);
        }

        /// <summary>
        /// Runs on a thread-pool thread. refreshTradeFlag makes a second request return at once
        /// while one is already running, so that request leaves no callback of its own; the running
        /// query's fill re-enables the controls. Invoke blocks until DgTradeFill has finished on
        /// the UI thread, so the flag is cleared only after the grid is filled.
        /// </summary>
        private void QueryTradeInfo(Object _tradeQueryRequestVO)
        {
            if (!refreshTradeFlag)
            {
                return;
            }
            refreshTradeFlag = false;
            TradeQueryRequestVO tradeQueryRequestVO = (TradeQueryRequestVO)_tradeQueryRequestVO;
            DataSet dataSet = dataProcess.QueryTradeInfo(tradeQueryRequestVO);            
            // Called before Invoke, because Control.Invoke needs the form's window handle to
            // marshal the call.
            HandleCreated();
            Invoke(dgTradeFill, new Object[] { dataSet });
            refreshTradeFlag = true;
        }

        /// <summary>
        /// Follows the same single-flight pattern as QueryTradeInfo, using refreshTradeSumFlag for
        /// the trade summary query.
        /// </summary>
        private void QueryTradeSumInfo(Object _TradeQuerySumRequestVO)
        {
            if (!refreshTradeSumFlag)
            {
                return;
            }
            refreshTradeSumFlag = false;
            TradeSumQueryRequestVO tradeSumQueryRequestVO = (TradeSumQueryRequestVO)_TradeQuerySumRequestVO;
            DataSet dataSet = dataProcess.QuerySumTradeInfo(tradeSumQueryRequestVO);
            HandleCreated();
            Invoke(dgTradeSumFill, new Object[] { dataSet });
            refreshTradeSumFlag = true;
        }
        /// <summary>
        /// Runs on the UI thread. It applies the current filters, adds the summary row, binds the
        /// table and applies per-column display settings from tradeItemInfo. Selection index 0 in
        /// the combos means no filter. With commodity "A01" and B_S index 1, the filter becomes "
        /// 1=1  and CommodityID = 'A01'  and B_S='…' ", where the side text is BuySellStrArr[1].
        /// Controls are enabled again even when the data set is null.
        /// </summary>
        private void DgTradeFill(DataSet tradeDataSet) 
        {
            if (tradeDataSet != null)
            {
                DataView dataView = tradeDataSet.Tables["Trade"].DefaultView;
                string condition = " 1=1 ";
                if (comboCommodityF3.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF3.Text + "' "; }
                if (comboTrancF3.SelectedIndex != 0) { condition = condition + " and TransactionsCode= '" + comboTrancF3.Text + "' "; }
                if (comboB_S.SelectedIndex == 1) { condition = condition + " and B_S='" + Global.BuySellStrArr[1] + "' "; }
                else if (comboB_S.SelectedIndex == 2) { condition = condition + " and B_S='" + Global.BuySellStrArr[2] + "' "; }
                if (radioOF3.Checked) { condition = condition + " and O_L='" + Global.SettleBasisStrArr[1] + "' "; }
                else if (radioLF3.Checked) { condition = condition + " and O_L='" + Global.SettleBasisStrArr[2] + "' "; }
                dataView.RowFilter = condition;
                // dataView is the table's DefaultView, so the summary row is built from the rows
                // that pass the filter just set.
                DataViewAddSum(dataView.Table.DefaultView);
                this.dgTrade.DataSource = dataView.Table;
                dataView.Table.DefaultView.Sort = " TradeNo desc ";
                dgTrade.Sort(dgTrade.Columns[0],ListSortDirection.Descending);
                for (int i = 0; i < dgTrade.Columns.Count; i++)
                {
                    // Columns that have no entry in m_htItemInfo keep the grid's default settings.
                    // The width is used both as the minimum width and as the fill weight.
                    ColItemInfo objColItemInfo = (ColItemInfo)tradeItemInfo.m_htItemInfo[this.dgTrade.Columns[i].Name];
                    if (objColItemInfo != null)
                    {
                        dgTrade.Columns[i].HeaderText = objColItemInfo.name;
                        dgTrade.Columns[i].MinimumWidth = objColItemInfo.width;
                        dgTrade.Columns[i].FillWeight = objColItemInfo.width;
                        dgTrade.Columns[i].DefaultCellStyle.Format = objColItemInfo.format;
                        if (objColItemInfo.sortID == 1)
                        {
                            dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // A column stays visible only if its name followed by ";" appears in
                        // m_strItems, so one name cannot match part of another.
                        if (!tradeItemInfo.m_strItems.Contains(this.dgTrade.Columns[i].Name + ";"))
                        {
                            dgTrade.Columns[i].Visible = false;
                        }
                    }

                }
            }
            EnableControls(true,"数据查询完毕");
        }

        /// <summary>
        /// This is the trade summary version of DgTradeFill. It filters by commodity only, adds no
        /// summary row and sorts by CommodityID descending. Column settings come from
        /// tradeSumItemInfo, using the same name-plus-";" visibility rule.
        /// </summary>
        private void DgTradeSumFill(DataSet tradeSumDataSet)
        {
            if (tradeSumDataSet != null)
            {
                DataView dataView = tradeSumDataSet.Tables["TradeSum"].DefaultView;
                string condition = " 1=1 ";
                if (comboCommodityF3.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF3.Text + "' "; }
                dataView.RowFilter = condition;
                dataView.Table.DefaultView.Sort = " CommodityID desc ";
                this.dgTradeSum.DataSource = dataView.Table;
                for (int i = 0; i < dgTradeSum.Columns.Count; i++)
                {
                    ColItemInfo objColItemInfo = (ColItemInfo)tradeSumItemInfo.m_htItemInfo[this.dgTradeSum.Columns[i].Name];
                    if (objColItemInfo != null)
                    {
                        dgTradeSum.Columns[i].HeaderText = objColItemInfo.name;
                        dgTradeSum.Columns[i].MinimumWidth = objColItemInfo.width;
                        dgTradeSum.Columns[i].FillWeight = objColItemInfo.width;
                        dgTradeSum.Columns[i].DefaultCellStyle.Format = objColItemInfo.format;
                        if (objColItemInfo.sortID == 1)
                        {
                            dgTradeSum.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTradeSum.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        if (!tradeSumItemInfo.m_strItems.Contains(this.dgTradeSum.Columns[i].Name + ";"))
                        {
                            dgTradeSum.Columns[i].Visible = false;
                        }
                    }

                }
            }
            EnableControls(true,"数据查询完毕");
        }
        /// <summary>
        /// Filters the already-loaded trade table again without a new query, so DgTradeFill must
        /// have bound a DataTable first. With no code or side chosen, it adds
        /// TransactionsCode&lt;&gt;'' and B_S&lt;&gt;'' terms. BSCondition has no leading space and
        /// relies on the preceding term ending with one. With no code chosen, sell side and
        /// radioOF3 checked, the filter is " 1=1  and TransactionsCode&lt;&gt;''  and B_S='…'  and
        /// O_L='…' ". The summary row is then rebuilt for the new view.
        /// </summary>
        private void QueryF3()
        {

            DataTable dataTable = (DataTable)dgTrade.DataSource;
            DataView dataView = dataTable.DefaultView;
            if (dataView == null)
            {
                return;
            }        
            string condition = " 1=1 ";
            if (comboCommodityF3.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF3.Text + "' "; }
            string tranCondition = " and TransactionsCode<>'' ";
            string BSCondition = "and B_S<>''";
            if (comboTrancF3.SelectedIndex != 0)
            {
                tranCondition = " and TransactionsCode= '" + comboTrancF3.Text + "' ";
                condition += tranCondition;
            }
            else
            {
               condition += tranCondition;
            }
            if (comboB_S.SelectedIndex == 1) { condition = condition + " and B_S='" + Global.BuySellStrArr[1] + "' "; }
            else if (comboB_S.SelectedIndex == 2) { condition = condition + " and B_S='" + Global.BuySellStrArr[2] + "' "; }
            else
            {
               condition += BSCondition;
            }
            if (radioOF3.Checked) { condition = condition + " and O_L='" + Global.SettleBasisStrArr[1] + "' "; }
            else if (radioLF3.Checked) { condition = condition + " and O_L='" + Global.SettleBasisStrArr[2] + "' "; }

            dataView.RowFilter = condition;
               DataViewAddSum(dataView);
        }
        /// <summary>
        /// Filters only by commodity. The trade summary table has no summary row to rebuild.
        /// </summary>
        private void QuerySumF3()
        {
            DataTable dataTable = (DataTable)dgTradeSum.DataSource;
            DataView dataView = dataTable.DefaultView;
            if (dataView == null)
            {
                return;
            }        
            string condition = " 1=1 ";
            if (comboCommodityF3.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF3.Text + "' "; }
            dataView.RowFilter = condition;
        }

        /// <summary>
        /// This handler also receives RadioButton events. The event from the radio being cleared
        /// returns early, so only the newly checked one triggers a refilter. Nothing runs while
        /// LoadFlag or QueryTradeInfoFlag is set, which stops a load or query in progress from
        /// being refiltered halfway through.
        /// </summary>
        private void comboCommodityF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is RadioButton)
            {
                RadioButton radioButton = (RadioButton)sender;
                if (!radioButton.Checked)
                {
                    return;
                }
            }
            if (radioTradeDetail.Checked)
            {
                if (!LoadFlag && !QueryTradeInfoFlag)
                {
                    QueryF3();
                }
            }
            else if (radioTradeSum.Checked)
            {
                if (!LoadFlag && !QueryTradeInfoFlag)
                {
                    QuerySumF3();
                }
            }        
        }
        /// <summary>
        /// Rebuilds the summary row for the rows the view shows. The old summary row is removed
        /// first so it is not counted again in the new totals. When the last row is the summary
        /// row, only that row is deleted; otherwise every row is checked for the "合计" marker in
        /// Time.
        /// </summary>
        private void DataViewAddSum(DataView dataView)
        {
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

            // A view with zero or one row gets no summary row. Qty is cast directly to int, so the
            // column must hold int values. Liqpl and Comm are parsed from text.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int qty = 0;
                double liqpl = 0;
                double comm = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    qty += (int)dataView[i].Row["Qty"];
                    liqpl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    comm += double.Parse(dataView[i].Row["Comm"].ToString());                    
                }
                // After AddNew, Count already includes the new row, so Count - 1 is the number of
                // data rows. Three trades with quantities 10, 20 and 5 give a Qty of 35 and "共3条".
                // Liqpl and Comm are stored as "n"-formatted text, which those columns must
                // accept.
                DataRowView rowViewSum = dataView.AddNew();
                rowViewSum["Time"] = "合计";
                rowViewSum["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                rowViewSum["Qty"] = qty;
                rowViewSum["Liqpl"] = liqpl.ToString("n");
                rowViewSum["Comm"] = comm.ToString("n");
                // Only the summary row gets an AutoID. The header-click sort uses this value to
                // keep that row last. Setting the column's mapping to Hidden keeps it out of XML
                // element output.
                rowViewSum["AutoID"] = 1000000;                
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjF4();
            }
        }

        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF4();
        }

        /// <summary>
        /// Only the last row is checked, and it is checked in cell 1, where the trade grid shows
        /// Time. Unlike HjF5, this method does not scan the other rows.
        /// </summary>
        private void HjF4()
        {
            if (dgTrade.RowCount > 1 && dgTrade.Rows[dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")
            {
                dgTrade.Rows[dgTrade.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dgTrade.Rows[dgTrade.RowCount - 1].ReadOnly = true;
            }
            try
            {
                dgTrade.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// Sorts the same way as columnHeaderClickSort, but for a grid bound to a DataTable: the
        /// view comes from the table's DefaultView. It shares the same m_order toggle.
        /// </summary>
        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dataTable = (DataTable)dgTrade.DataSource;
            DataView dataView = dataTable.DefaultView;
            try
            {
                dataView.Sort = " AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + m_order + "";               
            }
            catch(Exception)
            {
                dataView.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + m_order + "";  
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
        /// Switches between the trade detail and summary views. The first switch after
        /// QueryTradeInfoLoad queries the server, because the view not shown at load has no data
        /// yet. Later switches only refilter the table already loaded. isFTradeSum is a single
        /// flag, so after that first query both views refilter.
        /// </summary>
        private void radioTradeDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadFlag && !QueryTradeInfoFlag)
            {
                if (radioTradeDetail.Checked)
                {
                    if (isFTradeSum)
                    {
                        TradeQueryThread();
                        isFTradeSum = false;                       
                    }
                    else
                    {
                        QueryF3();
                    }
                    this.dgTrade.Visible = true;
                    this.dgTradeSum.Visible = false;
                    this.labelB_S.Visible = true;
                    this.comboB_S.Visible = true;                    
                }
                else if (radioTradeSum.Checked)
                {
                    if (isFTradeSum)
                    {
                        TradeSumQueryThread();
                        isFTradeSum = false;                       
                    }
                    else
                    {
                        QuerySumF3();
                    }
                    this.dgTrade.Visible = false;
                    this.dgTradeSum.Visible = true;
                    this.labelB_S.Visible = false;
                    this.comboB_S.Visible = false;                   
                }
            }
        }
        #endregion

        #region ==========委托==========
        /// <summary>
        /// Creates the column-layout objects whose m_htItemInfo and m_strItems the fill methods
        /// read. It must run before any of those methods, or the lookups fail.
        /// </summary>
        private void InitFieldInfo()
        {
            orderItemInfo = new OrderItemInfo();
            tradeOrderItemInfo = new TradeOrderItemInfo();
            allOrderItemInfo = new AllOrderItemInfo();
            tradeItemInfo = new TradeItemInfo();
            tradeSumItemInfo = new TradeSumItemInfo();
            holdingItemInfo = new HoldingItemInfo();
            holdingDetailItemInfo = new HoldingDetailItemInfo();
            fundsItemInfo = new FundsItemInfo();
            investorItemInfo = new InvestorItemInfo();
            commodityItemInfo = new CommodityItemInfo();
            preOrderItemInfo = new PreOrderItemInfo();
        }
        
        /// <summary>
        /// Resets the side filter to its three fixed entries and selects all order statuses before
        /// the order query starts. DgAllOrderFill therefore filters against these defaults. Unlike
        /// the trade query, this path has no guard against a second query starting while one is
        /// still running.
        /// </summary>
        private void QueryOrderInfoLoad()
        {            
            comboB_SF3.Items.Clear();
            comboB_SF3.Items.Add("全部");
            comboB_SF3.Items.Add("买入");
            comboB_SF3.Items.Add("卖出");
            comboB_SF3.SelectedIndex = 0;
            this.radioAllF2.Checked = true;
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = Global.UserID;
            dgAllOrderFill = new DateSetCallback(DgAllOrderFill);
            EnableControls(false, "数据查询中");
            WaitCallback a = new WaitCallback(QueryAllOrderInfo);
            ThreadPool.QueueUserWorkItem(a, orderQueryRequestVO);
        }
        
        /// <summary>
        /// Runs on a thread-pool thread. The empty DataSet created first is replaced by the query
        /// result. Invoke then blocks until DgAllOrderFill has bound the data on the UI thread.
        /// </summary>
        private void QueryAllOrderInfo(Object _orderQueryRequestVO)
        {
            OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;
            DataSet dataSet = new DataSet();
            dataSet = dataProcess.QueryTodayOrderInfo(orderQueryRequestVO);
            HandleCreated();
            Invoke(dgAllOrderFill, new Object[] { dataSet });
        }

        /// <summary>
        /// Builds the order filter. When radioAllF2 is unchecked, only orders whose Status equals
        /// OrderStatusStrArr[1] or OrderStatusStrArr[2] are kept. The side filter comes from
        /// comboB_SF3, whose entries are set in QueryOrderInfoLoad. The summary is built by
        /// DataViewAddQueryF3Sum on the filtered view, and the controls are enabled again even when
        /// the data set is null.
        /// </summary>
        private void DgAllOrderFill(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                DataView dataView = allOrderDataSet.Tables["Order"].DefaultView;
                string condition = " 1=1 ";
                if (comboCommodityF2.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF2.Text + "' "; }
                if (comboTrancF2.SelectedIndex != 0) { condition = condition + " and TransactionsCode= '" + comboTrancF2.Text + "' "; }
                if (!radioAllF2.Checked) { condition = condition + " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) "; }
                if (comboB_SF3.SelectedIndex == 1) { condition = condition + " and B_S='" + Global.BuySellStrArr[1] + "' "; }
                else if (comboB_SF3.SelectedIndex == 2) { condition = condition + " and B_S='" + Global.BuySellStrArr[2] + "' "; }
                dataView.RowFilter = condition;
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);
                this.dgAllOrder.DataSource = dataView.Table;
                dataView.Table.DefaultView.Sort = " OrderNo desc ";
                for (int i = 0; i < dgAllOrder.Columns.Count; i++)
                {
                    ColItemInfo objColItemInfo = (ColItemInfo)allOrderItemInfo.m_htItemInfo[this.dgAllOrder.Columns[i].Name];
                    if (objColItemInfo != null)
                    {
                        dgAllOrder.Columns[i].HeaderText = objColItemInfo.name;
                        dgAllOrder.Columns[i].MinimumWidth = objColItemInfo.width;
                        dgAllOrder.Columns[i].FillWeight = objColItemInfo.width;
                        dgAllOrder.Columns[i].DefaultCellStyle.Format = objColItemInfo.format;
                        if (objColItemInfo.sortID == 1)
                        {
                            dgAllOrder.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgAllOrder.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // Unlike the trade grids, this check uses no ";" separator. A column stays
                        // visible whenever its name appears anywhere in m_strItems, including
                        // inside a longer name.
                        if (!allOrderItemInfo.m_strItems.Contains(this.dgAllOrder.Columns[i].Name))
                        {
                            dgAllOrder.Columns[i].Visible = false;
                        }
                        // Only the first configured column stays editable; all other configured
                        // columns are read-only.
                        if (i == 0)
                        {
                            dgAllOrder.Columns[i].ReadOnly = false;
                        }
                        else
                        {
                            dgAllOrder.Columns[i].ReadOnly = true;
                        }
                    }
                }
            }
            EnableControls(true,"数据查询完毕");
        }       
        /// <summary>
        /// Filters the loaded order table again without a new query, using the same rules as
        /// DgAllOrderFill. It adds the TransactionsCode&lt;&gt;'' and B_S&lt;&gt;'' terms when no
        /// code or side is chosen, and then rebuilds the summary through DataViewAddQueryF3Sum.
        /// </summary>
        private void QueryF2()
        {
            DataTable dataTable = (DataTable)dgAllOrder.DataSource;
            DataView dataView = dataTable.DefaultView;
            if (dataView == null)
            {
                return;
            }      
            string condition = " 1=1 ";
            string tranCondition = " and TransactionsCode<>'' ";
            string BSCondition = " and B_S<>''";
            if (comboCommodityF2.SelectedIndex != 0) { condition = condition + " and CommodityID = '" + comboCommodityF2.Text + "' "; }
            if (comboTrancF2.SelectedIndex != 0) 
            { 
                tranCondition = " and TransactionsCode= '" + comboTrancF2.Text + "' ";
                condition += tranCondition;
            }
            else
            {
                condition += tranCondition;
            }
            if (!radioAllF2.Checked) { condition = condition + " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) "; }
            if (comboB_SF3.SelectedIndex == 1) { condition = condition + " and B_S='" + Global.BuySellStrArr[1] + "' "; }
            else if (comboB_SF3.SelectedIndex == 2) { condition = condition + " and B_S='" + Global.BuySellStrArr[2] + "' "; }
            else
            {
               condition += BSCondition;
            }
            dataView.RowFilter = condition;
            DataViewAddQueryF3Sum(dataView);
        }
        /// <summary>
        /// Shared by the order-tab combos and radios. The event from a radio being cleared is
        /// ignored, and nothing runs while LoadFlag or QueryOrderInfoFlag is set.
        /// </summary>
        private void comboCommodityF2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is RadioButton)
            {
                RadioButton radioButton = (RadioButton)sender;
                if (!radioButton.Checked)
                {
                    return;
                }
            }
            if (!LoadFlag && !QueryOrderInfoFlag)
            {
                QueryF2();
            }
        }
        #endregion
        
    }
}
