/*
 * Fetches the account's holdings in two forms, totals per commodity and a split by buy/sell
 * direction, and shows them in DataGridViews. The Query methods store the result in holdingDataSet
 * or holdingDetailDataSet and then raise CompleteQueryHolding or CompleteQueryHoldingDetail; the
 * Load variants run that work on a thread-pool thread. The Fill methods wrap a table in a
 * filtered, sorted DataView and bind it to the grid. They then append a recomputed total row
 * tagged through an AutoID column, and set up the columns from configuration on the first fill
 * only. Header clicks re-sort by AutoID first so the total row stays last.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using System.Data;
using System.Drawing;
using System.Threading;

namespace TradeClientApp.TradeClientAppBLL
{
    //持仓查询业务操作
    public class HoldingService
    {
        public bool IsFTime = false;
        //品种总持仓查询完成事件
        public event OverHoldingEventHander CompleteQueryHolding;
        //品种分方向持仓查询完成事件
        public event OverHoldingDetailEventHander CompleteQueryHoldingDetail;
        //持仓表格的列设置是否需要初始化
        private bool orderF5 = true;
        /// <summary>
        /// Same first-fill flag for the detail grid, cleared by DgHoldDetailFill; the two grids are
        /// set up independently.
        /// </summary>
        private bool orderF5Other = true;
        //持仓列表配置文件
        private HoldingItemInfo holdingItemInfo = new HoldingItemInfo();
        //持仓列表排序
        public string DgHoldingSortFld = "CommodityID";
        /// <summary>
        /// Sort column for the per-commodity grid; DgHoldingFill uses this one, while
        /// DgHoldDetailFill uses the public DgHoldingSortFld.
        /// </summary>
        private string DgHoldingAllSortFld = "CommodityID";
        //持仓明细列表
        private HoldingDetailItemInfo holdingDetailItemInfo = new HoldingDetailItemInfo();
        /// <summary>
        /// Shared data-access object that performs the two holding queries.
        /// </summary>
        DataProcess dataProcess = DataProcess.Instance();
        /// <summary>
        /// Localized "all" label: a commodity or session filter equal to it (or empty) means no
        /// filtering on that field.
        /// </summary>
        string All = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
        /// <summary>
        /// Localized label written into CommodityID to mark the total row, and used to find and
        /// remove an earlier total row before recomputing.
        /// </summary>
        string Total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
        /// <summary>
        /// 品种总持仓查询返回数据集
        /// </summary>
        public DataSet holdingDataSet;
        /// <summary>
        /// 品种分方向持仓查询返回数据集
        /// </summary>
        public DataSet holdingDetailDataSet;
        /// <summary>
        /// Both events are raised with a null sender and null EventArgs, so handlers read the
        /// result from the public DataSet fields.
        /// </summary>
        public delegate void OverHoldingEventHander(object sender, EventArgs e);
        public delegate void OverHoldingDetailEventHander(object sender, EventArgs e);

        /// <summary>
        /// 持仓列表格数据展示
        /// </summary>
        /// <param name="holdingDataSet">查询数据集</param>
        /// <param name="dg">表格</param>
        /// <param name="commodity">品种</param>
        /// <param name="tranc">交易节</param>
        /// <param name="BSIndex">买卖，默认为全部0</param>
        public void DgHoldingFill(DataSet holdingDataSet, DataGridView dg, string commodity, string tranc, int BSIndex)
        {
            // The Holding table must exist in the DataSet, otherwise the view has no table to
            // filter.
            DataView dataView = new DataView(holdingDataSet.Tables["Holding"]);
            // Starting from an always-true condition lets each optional filter be appended with "
            // and ...".
            string rowFilterStr = " 1=1 ";
            if (!string.IsNullOrEmpty(commodity) && commodity != All)
            {
                // Single quotes are doubled so a value like A'B becomes 'A''B' inside the
                // RowFilter literal.
                rowFilterStr += " and CommodityID = '" + commodity.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(tranc) && tranc != All)
            {
                rowFilterStr += " and TransactionsCode= '" + tranc.Replace("'", "''") + "'";
            }
            dataView.RowFilter = rowFilterStr;
            string order = "";
            // Global.m_order holds the direction for the next header click (columnHeaderClickSort
            // flips it after sorting), so the opposite value is the one last applied. If m_order
            // is " ASC ", the last click sorted descending and the refill stays descending.
            if (Global.m_order == " ASC ")
            {
                order = " Desc ";
            }
            else
            {
                order = " ASC ";
            }
            dataView.Sort = DgHoldingAllSortFld + order;

            dg.DataSource = dataView;

            // The total row is rebuilt on every fill, so the binding must be set first: it adds
            // the row through this view and formats rows through the grid.
            DataViewAddHoldingSum(dataView, dg);

            //首次加载时设置表头显示名与列格式
            if (orderF5)
            {
                for (int i = 0; i < dg.Columns.Count; i++)
                {
                    // Config lookup by column name; columns without an entry get a null here and
                    // keep the grid's defaults.
                    ColItemInfo cItemInfo = (ColItemInfo)holdingItemInfo.m_htItemInfo[dg.Columns[i].Name];

                    if (cItemInfo != null)
                    {
                        dg.Columns[i].HeaderText = cItemInfo.name;
                        dg.Columns[i].MinimumWidth = cItemInfo.width;
                        dg.Columns[i].FillWeight = cItemInfo.width;
                        dg.Columns[i].DefaultCellStyle.Format = cItemInfo.format;
                        dg.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                        if (cItemInfo.sortID == 1)
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        //配置中不存在的列隐藏
                        if (!holdingItemInfo.m_strItems.Contains(dg.Columns[i].Name))
                        {
                            dg.Columns[i].Visible = false;
                        }
                    }
                }
                // Cleared after the first pass, so the header texts, widths, formats and
                // visibility set here persist for later fills of the same grid.
                orderF5 = false;
            }
            // Paints the last row whenever there are at least two rows, which is where the total
            // row sits after DataViewAddHoldingSum.
            if (dg.RowCount > 1)
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
            }
        }

        /// <summary>
        /// 持仓明细数据展示
        /// </summary>
        /// <param name="holdingDetailDataSet">查询数据集</param>
        /// <param name="dg">表格</param>
        /// <param name="commodity">品种</param>
        /// <param name="tranc">交易节</param>
        /// <param name="BSIndex">买卖，默认为全部0</param>
        public void DgHoldDetailFill(DataSet holdingDetailDataSet, DataGridView dg, string commodity, string tranc, int BSIndex)
        {
            // Same filtering, sorting and first-time column setup as DgHoldingFill, plus a
            // buy/sell filter, against the HoldingDetail table.
            DataView dataView = new DataView(holdingDetailDataSet.Tables["HoldingDetail"]);
            string rowFilterStr = " 1=1 ";
            if (!string.IsNullOrEmpty(commodity) && commodity != All)
            {
                rowFilterStr += " and CommodityID = '" + commodity.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(tranc) && tranc != All)
            {
                rowFilterStr += " and TransactionsCode= '" + tranc.Replace("'", "''") + "'";
            }
            // BSIndex 1 or 2 selects the matching label in Global.BuySellStrArr; any other value,
            // including the default 0, leaves both directions in.
            if (BSIndex == 1)
            {
                rowFilterStr += " and B_S = '" + Global.BuySellStrArr[1] + "' ";
            }
            else if (BSIndex == 2)
            {
                rowFilterStr += " and B_S = '" + Global.BuySellStrArr[2] + "' ";
            }
            

            dataView.RowFilter = rowFilterStr;

            string order = "";
            if (Global.m_order == " ASC ")
            {
                order = " Desc ";
            }
            else
            {
                order = " ASC ";
            }
            dataView.Sort = DgHoldingSortFld +order;

            dg.DataSource = dataView;

            DataViewAddDetailHoldingSum(dataView, dg);

            //首次加载时设置表头显示名与列格式
            if (orderF5Other)
            {
                for (int i = 0; i < dg.Columns.Count; i++)
                {
                    ColItemInfo cItemInfo = (ColItemInfo)holdingDetailItemInfo.m_htItemInfo[dg.Columns[i].Name];

                    if (cItemInfo != null)
                    {
                        dg.Columns[i].HeaderText = cItemInfo.name;
                        dg.Columns[i].MinimumWidth = cItemInfo.width;
                        dg.Columns[i].FillWeight = cItemInfo.width;
                        dg.Columns[i].DefaultCellStyle.Format = cItemInfo.format;
                        dg.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;
                        if (cItemInfo.sortID == 1)
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        //配置中不存在的列隐藏
                        if (!holdingDetailItemInfo.m_strItems.Contains(dg.Columns[i].Name))
                        {
                            dg.Columns[i].Visible = false;
                        }
                    }
                }
                orderF5Other = false;
            }
        }
        /// <summary>
        /// 刷新F5
        /// </summary>
        public void RefreshTabF5()
        {
            // Runs both queries synchronously on the caller's thread, so each Complete event fires
            // here before the method returns.
            HoldingQueryRequestVO holdingQueryRequestVO = new HoldingQueryRequestVO();
            //加入参数信息

            holdingQueryRequestVO.UserID = Global.UserID;
            this.QueryHoldingInfo(holdingQueryRequestVO);

            HoldingDetailRequestVO holdingDetailRequestVO = new HoldingDetailRequestVO();
            //加入参数信息
            holdingDetailRequestVO.UserID = Global.UserID;
            this.QueryHoldingDetailInfo(holdingDetailRequestVO);
        }
        /// <summary>
        /// 品种总持仓查询数据加载操作
        /// </summary>
        public void QueryHoldingInfoLoad()
        {
            HoldingQueryRequestVO holdingQueryRequestVO = new HoldingQueryRequestVO();
            holdingQueryRequestVO.UserID = Global.UserID;
            // Queues QueryHoldingInfo on the thread pool, so CompleteQueryHolding is raised on a
            // pool thread, not the UI thread.
            WaitCallback waitCallBack = new WaitCallback(QueryHoldingInfo);
            ThreadPool.QueueUserWorkItem(waitCallBack, holdingQueryRequestVO);
        }

        /// <summary>
        /// 品种总持仓查询
        /// </summary>
        /// <param name="_holdingQueryRequestVO">请求参数</param>
        public void QueryHoldingInfo(object _holdingQueryRequestVO)
        {
            HoldingQueryRequestVO holdingQueryRequestVO = (HoldingQueryRequestVO)_holdingQueryRequestVO;
            holdingDataSet = dataProcess.QueryHoldingInfo(holdingQueryRequestVO);
            // The event is invoked directly, so a handler must be attached before any query runs.
            CompleteQueryHolding(null, null);
        }
        
        /// <summary>
        /// 品种分方向持仓查询数据加载操作
        /// </summary>
        public void QueryHoldingDetailInfoLoad()
        {
            HoldingDetailRequestVO holdingDetailRequestVO = new HoldingDetailRequestVO();
            holdingDetailRequestVO.UserID = Global.UserID;
            WaitCallback waitCallBack = new WaitCallback(QueryHoldingDetailInfo);
            ThreadPool.QueueUserWorkItem(waitCallBack, holdingDetailRequestVO);
        }

        /// <summary>
        /// 品种分方向持仓查询
        /// </summary>
        /// <param name="_holdingDetailRequestVO">请求参数</param>
        private void QueryHoldingDetailInfo(object _holdingDetailRequestVO)
        {
            HoldingDetailRequestVO holdingDetailRequestVO = (HoldingDetailRequestVO)_holdingDetailRequestVO;
            holdingDetailDataSet = dataProcess.QueryHoldingDetailInfo(holdingDetailRequestVO);
            // Invoked directly like CompleteQueryHolding; a detail handler must be attached first.
            CompleteQueryHoldingDetail(null, null);
        }
        /// <summary>
        /// 在持仓查询中增加总合计项
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dg"></param>
        public void DataViewAddHoldingSum(DataView dataView, DataGridView dg)
        {
            //删除合计行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //重新计算并添加合计行
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int buy = 0;
                int sell = 0;
                int hold = 0;
                double margin = 0;
                double floatpl = 0;

                // AutoID is added to the table once and reused. Data rows get 1 and the total row
                // 100, so sorting on "AutoID ASC" first keeps the total last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", System.Type.GetType("System.Int32")));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    // Each value is parsed from its text with int.Parse or double.Parse, so every
                    // data row must hold a parseable number in these columns; an empty cell
                    // throws.
                    buy = buy + int.Parse(dataView[i].Row["BuyHolding"].ToString());
                    sell = sell + int.Parse(dataView[i].Row["SellHolding"].ToString());
                    hold = hold + int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    margin += Double.Parse(dataView[i].Row["Margin"].ToString());
                    floatpl += double.Parse(dataView[i].Row["Floatpl"].ToString());
                }
                // AddNew puts the row into the view at once, so Count below includes it and Count
                // - 1 is the number of data rows. With 3 rows, Count becomes 4 and the label shows
                // 3.
                DataRowView drv = dataView.AddNew();
                drv["CommodityID"] = Total;
                string formatStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                drv["TransactionsCode"] = string.Format(formatStr, dataView.Count - 1);
                drv["BuyHolding"] = buy;
                drv["SellHolding"] = sell;
                drv["GoodsQty"] = hold;
                drv["Margin"] = margin;
                drv["Floatpl"] = floatpl;
                drv["AutoID"] = 100;
                // Hidden mapping keeps AutoID out of the table's XML; the grid column is hidden
                // separately in HjF5.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjF5(dg);
            }
        }

        /// <summary>
        /// 在持仓明细查询中增加总合计项
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dg"></param>
        public void DataViewAddDetailHoldingSum(DataView dataView, DataGridView dg)
        {
            //删除合计行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //重新计算并添加合计行
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int hold = 0;
                int CanClear = 0;
                double margin = 0;


                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", System.Type.GetType("System.Int32")));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    hold = hold + int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    // Cur_Open is summed as an integer in the same way as GoodsQty, so it must be
                    // present and numeric on every data row.
                    CanClear = CanClear + int.Parse(dataView[i].Row["Cur_Open"].ToString());
                    margin += Double.Parse(dataView[i].Row["Margin"].ToString());
                }
                DataRowView drv = dataView.AddNew();
                drv["CommodityID"] = Total;
                string formatStr = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                drv["TransactionsCode"] = string.Format(formatStr, dataView.Count - 1);
                drv["Cur_Open"] = CanClear;
                drv["GoodsQty"] = hold;
                drv["Margin"] = margin;
                drv["AutoID"] = 100;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjF5(dg);
            }
        }

        
        /// <summary>
        /// 合计行格式化与锁定表头显示
        /// </summary>
        /// <param name="dg"></param>
        public void HjF5(DataGridView dg)
        {

            // Reads the first cell of each row as text and marks rows whose trimmed text is 合计. If
            // only the last row carries it, just that row is styled; otherwise every row is
            // visited and non-matching rows are reset to white. Every first cell needs a non-null
            // value, since ToString is called on it.
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    string Value = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (Value == "合计")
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

            // The grid's indexer returns null when no AutoID column exists, so setting Visible
            // throws; catching it just ends the method.
            try
            {
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 点击表头排序
        /// 先按自动ID排序以保持合计行在底部，统一处理所有Tab页表头排序
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        public void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            DataView dataView = (DataView)dg.DataSource;
            try
            {
                // Sorting on AutoID first keeps the total row (AutoID 100) below the data rows
                // (AutoID 1) in either direction of the clicked column.
                dataView.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            catch (Exception)
            {
                // If the table has no AutoID column, the combined sort throws and only the clicked
                // column is used.
                dataView.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            finally {

                // Flipped after sorting, so the next click on any grid reverses the direction; the
                // Fill methods read the opposite of this value to keep the last direction.
                if (Global.m_order == " ASC ")
                {//第二次升序
                    Global.m_order = " Desc ";
                }
                else
                {//默认降序
                    Global.m_order = " ASC ";
                }

                if (Global.isShowOrder)
                {
                    Global.AddAscOrDescStr(dg, e.ColumnIndex);
                }                
            }           
        }
    }
}
