/*
 * Sets up the position and trade-history query tabs of the main form, where each filter combo
 * lists enum codes, member IDs or commodities under a "show all" item keyed "-2" at index 0. The
 * query buttons are throttled by comparing IdleOnMoudel with the configured MaxIdleOnMoudel before
 * UpDataTabCtrl is called. The trade-history load runs in three steps. DelegateLoadOIF4 builds a
 * request, disables the controls and queues QueryTradeInfoF4 on the thread pool with a shared
 * AutoResetEvent. The worker fetches a DataSet and hands it to FillTradeInfoDataGridF4 on the UI
 * thread through BeginInvoke. The fill method then filters the "Trade" table by the current combo
 * selections, binds it, and sets the column headers and which columns are visible for the chosen
 * settlement basis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Data;
using System.Collections;
using TradeControlLib;
using TradeInterface;
using TradeInterface.Zenvovel.Interface;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;
using ToolsLibrary;
using ToolsLibrary.util;


namespace TradeClientApp
{
    public partial class TMainForm : Form
    {
        #region 持仓查询
        /// <summary>
        /// 绑定结算模式（逐笔，净额）
        /// </summary>
        private void BindSettleBasis()
        {
            try
            {
                cbSettleBasis.Items.Clear();
                // Distinct collapses enum members that share a number, so each numeric code
                // becomes one item, and its key is the decimal string of that number (a member
                // valued 1 gets key "1").
                foreach (int i in Enum.GetValues(typeof(SettleBasis)).Cast<int>().Distinct())
                {
                    string name = Global.GetEnumtoResourcesString("SETTLEBASIS", i);
                    string value = string.Format("{0}", i);
                    CBListItem cbli = new CBListItem(value, name);
                    cbSettleBasis.Items.Add(cbli);
                }
                {
                    // The "show all" item is inserted after the loop so it lands at index 0, the
                    // index the reset handlers select and the layout the filter checks rely on.
                    string ShowAll = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "DL_SHOWALL");
                    CBListItem cbli = new CBListItem("-2", ShowAll);
                    cbSettleBasis.Items.Insert(0, cbli);
                    cbSettleBasis.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 持仓查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selectbt_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting F3Flag just before the test makes that half of the condition true, so
                // the request goes through only when IdleOnMoudel has reached the MaxIdleOnMoudel
                // config value (parsed by Tools.StrToInt with 5 as its second argument); otherwise
                // a dialog asks the user to retry later.
                F3Flag = true;
                //频率过高的请求进行控制
                if (F3Flag && IdleOnMoudel >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    // The button is disabled before the refresh starts so a second click cannot
                    // start another one while it runs.
                    Selectbt.Enabled = false;
                    UpDataTabCtrl();
                }
                else
                {
                    MessageForm message = new MessageForm("提示", "刷新频率过高请稍候重试！", 1,StatusBarType.Text);
                    message.ShowDialog();
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        private void btReset_Click(object sender, EventArgs e)
        {
            // Each position filter returns to its first item; for cbSettleBasis that is the "show
            // all" entry added by BindSettleBasis.
            cbCommodity.SelectedIndex = 0;
            cbSeller.SelectedIndex = 0;
            cbOrderInfoType.SelectedIndex = 0;
            cbBuySell.SelectedIndex = 0;
            cbStatic.SelectedIndex = 0;
            cbSettleBasis.SelectedIndex = 0;
        }

        /// <summary>
        /// 持仓信息界面数据表格排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfoF3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // StopLossShow and StopProfitShow are sorted by their companion columns StopLoss
                // and StopProfit, so rows are ordered by those values while the sort arrow is
                // drawn on the header that was clicked.
                if (e.Button == MouseButtons.Left)
                {
                    if (dgvOrderInfoF3.Columns[e.ColumnIndex].Name.CompareTo("StopLossShow") == 0) //止损
                    {
                        // The field holds the direction the next click will use: starting from
                        // Ascending, the first click sorts ascending and flips it to Descending,
                        // the second sorts descending and flips it back.
                        if (_LossSortOrderOIF3 == System.Windows.Forms.SortOrder.Ascending)
                        {
                            dgvOrderInfoF3.Sort(dgvOrderInfoF3.Columns["StopLoss"], ListSortDirection.Ascending);
                            _LossSortOrderOIF3 = System.Windows.Forms.SortOrder.Descending;
                            dgvOrderInfoF3.Columns["StopLossShow"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                        }
                        else
                        {
                            dgvOrderInfoF3.Sort(dgvOrderInfoF3.Columns["StopLoss"], ListSortDirection.Descending);
                            _LossSortOrderOIF3 = System.Windows.Forms.SortOrder.Ascending;
                            dgvOrderInfoF3.Columns["StopLossShow"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                        }
                    }
                    else
                    {
                        // A click on any other header resets the stop-loss toggle, so the next
                        // click on StopLossShow starts ascending again; the stop-profit block
                        // below does the same for its own field.
                        _LossSortOrderOIF3 = System.Windows.Forms.SortOrder.Ascending;
                    }
                    if (dgvOrderInfoF3.Columns[e.ColumnIndex].Name.CompareTo("StopProfitShow") == 0) //止盈
                    {
                        if (_ProfitSortOrderOIF3 == System.Windows.Forms.SortOrder.Ascending)
                        {
                            dgvOrderInfoF3.Sort(dgvOrderInfoF3.Columns["StopProfit"], ListSortDirection.Ascending);
                            _ProfitSortOrderOIF3 = System.Windows.Forms.SortOrder.Descending;
                            dgvOrderInfoF3.Columns["StopProfitShow"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                        }
                        else
                        {
                            dgvOrderInfoF3.Sort(dgvOrderInfoF3.Columns["StopProfit"], ListSortDirection.Descending);
                            _ProfitSortOrderOIF3 = System.Windows.Forms.SortOrder.Ascending;
                            dgvOrderInfoF3.Columns["StopProfitShow"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                        }
                    }
                    else
                    {
                        _ProfitSortOrderOIF3 = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }

        #endregion
        /// <summary>
        /// 成交持仓查询
        /// 绑定数据
        /// </summary>
        private void SetTIF4DataGridColText()
        {
            // Columns are found by name, so this must run after the grid has columns with these
            // names; a missing name makes the indexer return null, and the exception that follows
            // skips every later line through the catch.
            try
            {
                dvgTradeInfo.Columns["StradeNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_STRADENO");
                dvgTradeInfo.Columns["StradeNo"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "CO_COMMODITYNAME");
                dvgTradeInfo.Columns["CommodityName"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["BuySell"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_BUYSELL");
                dvgTradeInfo.Columns["BuySell"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["Quantity"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_QUANTITY");
                dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENPRICE");
                dvgTradeInfo.Columns["HoldPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_HOLDPRICE");
                dvgTradeInfo.Columns["HoldPrice"].DefaultCellStyle.Format = "f2";
                dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_CLOSEPRICE");
                dvgTradeInfo.Columns["ClosePrice"].DefaultCellStyle.Format = "f2";
                // Two headers use fixed text instead of resource strings; "n2" shows two decimals
                // with group separators (1234.5 becomes 1,234.50 under a culture with comma
                // groups), while "f2" on the price columns shows two decimals without grouping.
                dvgTradeInfo.Columns["TransferPL"].HeaderText = "盈亏";
                dvgTradeInfo.Columns["TransferPL"].DefaultCellStyle.Format = "n2";
                dvgTradeInfo.Columns["HoldPrice"].DefaultCellStyle.Format = "f2";
                dvgTradeInfo.Columns["Comm"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_COMM");
                dvgTradeInfo.Columns["Comm"].DefaultCellStyle.Format = "f2";
                dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_ORDERNO");
                dvgTradeInfo.Columns["OrderNo"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["HoldingNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_HOLDINGNO");
                dvgTradeInfo.Columns["HoldingNo"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["SettleBasis"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_SETTLEBASIS");
                dvgTradeInfo.Columns["SettleBasis"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["OtherID"].HeaderText = "挂牌方";
                dvgTradeInfo.Columns["OtherID"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["TradeType"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_TRADEDEALTYPE");
                dvgTradeInfo.Columns["TradeType"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["TradeOperateType"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_TRADEOPERATETYPE");
                dvgTradeInfo.Columns["TradeOperateType"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgTradeInfo.Columns["OrderTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_ORDERTIME");
                dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_TRADETIME");
                // The *Val columns and CommodityID hold the raw codes that FillTradeInfoDataGridF4
                // filters on, so they stay in the view but are hidden.
                dvgTradeInfo.Columns["BuySellVal"].HeaderText = "BuySellval";
                dvgTradeInfo.Columns["BuySellVal"].Visible = false;
                dvgTradeInfo.Columns["SettleBasisVal"].HeaderText = "SettleBasisVal";
                dvgTradeInfo.Columns["SettleBasisVal"].Visible = false;
                dvgTradeInfo.Columns["CommodityID"].HeaderText = "CommodityID";
                dvgTradeInfo.Columns["CommodityID"].Visible = false;
                dvgTradeInfo.Columns["TradeTypeVal"].HeaderText = "TradeTypeVal";
                dvgTradeInfo.Columns["TradeTypeVal"].Visible = false;
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 成交持仓查询
        /// 访问数据库查询数据，相当于一个中间商
        /// </summary>
        private void DelegateLoadOIF4()
        {
            try
            {
                // Only the user ID goes into the request, so the query returns the user's whole
                // trade set and every combo filter is applied on the client afterwards in
                // FillTradeInfoDataGridF4.
                TradeQueryRequestVO requestVo = new TradeQueryRequestVO();
                requestVo.UserID = Global.UserID;
                // The callback field must be assigned before the work item is queued because the
                // worker reads it when it calls BeginInvoke.
                callFillTradeInfoF4DataGrid = new CallbackTradeInfoF4DataGrid(FillTradeInfoDataGridF4);
                // The controls stay disabled until FillTradeInfoDataGridF4 or the worker's catch
                // block enables them again.
                EnableControls(false, "数据查询中");
                ThreadPoolParameter tpp = new ThreadPoolParameter();
                // One AutoResetEvent for this key is created on first use, in the signalled state,
                // and kept in DictionarySemaphore so every later call passes the same instance to
                // the worker.
                if (DictionarySemaphore.ContainsKey("DelegateLoadOIF4"))
                {
                    tpp.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOIF4"];
                    tpp.obj = requestVo;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadOIF4", new AutoResetEvent(true));
                    tpp.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOIF4"];
                    tpp.obj = requestVo;
                }
                WaitCallback c = new WaitCallback(QueryTradeInfoF4);
                // The query runs on a pool thread so the UI thread is not blocked while data is
                // fetched.
                System.Threading.ThreadPool.QueueUserWorkItem(c, tpp);
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 历史持仓查询
        /// </summary>
        /// <param name="_TradeQueryRequestVO"></param>
        private void QueryTradeInfoF4(Object _TradeQueryRequestVO)
        {
            AutoResetEvent Semaphore = null;
            try
            {
                // When the running flag is already set, this call returns at once without
                // querying.
                if (FillTradeInfoDataGridF4flag) //界面数据处理中的线程是否正在运行 ，true 正在运行
                {
                    return;
                }
                FillTradeInfoDataGridF4flag = true;
                ThreadPoolParameter tpp = (ThreadPoolParameter)_TradeQueryRequestVO;
                Semaphore = tpp.Semaphores;
                // The shared event stays unsignalled while the query runs and is set again in
                // finally, whether the query succeeded or failed.
                Semaphore.Reset();
                TradeQueryRequestVO RequestVo = (TradeQueryRequestVO)tpp.obj;
                ResponseReturnValue resultTradeInfo = new ResponseReturnValue();
                // This call runs on the pool thread; the DataSet it returns may be null, and the
                // fill method allows for that.
                DataSet TradeInfoDataView = dataProcess.QueryTradeInfo(RequestVo, ref resultTradeInfo);
                HandleCreated();
                // The grid and combos belong to the UI thread, so the result is passed over with
                // BeginInvoke, which returns without waiting for the fill to finish.
                BeginInvoke(callFillTradeInfoF4DataGrid, new object[] { TradeInfoDataView });
            }
            catch (Exception err)
            {
                Logger.wirte(err);
                try
                {
                    // On failure the fill method never runs, so the controls and btSelectF4 are
                    // enabled again here through BeginInvoke; the inner try catches the case where
                    // BeginInvoke itself throws, such as when the form has no window handle.
                    BeginInvoke(new MethodInvoker(delegate { EnableControls(true, string.Empty); btSelectF4.Enabled = true; }));
                }
                catch (Exception err2)
                {
                    Logger.wirte(err2);
                }
            }
            finally
            {
                // Semaphore is still null if the method returned at the running-flag check or
                // failed before reading the parameter, so in those cases no event is set.
                if (Semaphore != null)
                {
                    
                    Semaphore.Set();
                }
                FillTradeInfoDataGridF4flag = false;
            }
        }
        /// <summary>
        /// 成交持仓查询界面初始化 
        /// </summary>
        private void InitComboxLableF4()
        {
            try
            {
                // Each bind method clears its combo first, so calling this again rebuilds the
                // lists instead of adding to them.
                BindCommodityF4();
                BindSellerF4();
                BindSettleBasisF4();    //（全部、净额、逐笔）
                BindBuySellF4();    //（、多、空）

            }
            catch (Exception err)
            {

                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 成交持仓查询界面绑定
        /// </summary>
        /// <param name="TradeInfoDataView"></param>
        private void FillTradeInfoDataGridF4(DataSet TradeInfoDataView)
        {
            try
            {
                Logger.wirte(MsgType.Normal, "FillTradeInfoDataGridF4线程启动1");

                //过滤条件字符串
                string whereStr = " 1=1 ";//连结空格字符串防止无参数进行过滤（所有数据均会展现）
                //当品种选择项不为全部时
                if (cbCommodityF4.SelectedIndex > 0)
                {
                    CBListItem selectItem = (CBListItem)cbCommodityF4.Items[cbCommodityF4.SelectedIndex];
                    whereStr += " and CommodityID = '" + selectItem.Key + "'";
                }
                //当选择卖家不为全部时
                if (cbSellerF4.SelectedIndex > 0)
                {
                    CBListItem selectItem = (CBListItem)cbSellerF4.Items[cbSellerF4.SelectedIndex];
                    whereStr += " and OtherID = '" + selectItem.Key + "'";
                }

                //当结算模式选择项不是空时
                if (cbSettleBasisF4.SelectedIndex >= 0)//（逐笔，净额）
                {
                    CBListItem selectItem = (CBListItem)cbSettleBasisF4.Items[cbSettleBasisF4.SelectedIndex];
                    if (selectItem.Key != "-2")
                    {
                        whereStr += " and SettleBasisVal = '" + Convert.ToInt32(selectItem.Key) + "'";
                       
                    }
                }


                //当买卖类型选择项不是空时
                if (cbBuySellF4.SelectedIndex > 0)
                {
                    CBListItem selectItem = (CBListItem)cbBuySellF4.Items[cbBuySellF4.SelectedIndex];
                    if (selectItem.Key != "-2")
                    {
                        //根据选择买卖类型数值在DataTable中的键名进行匹配
                        whereStr += " and BuySellVal ='" + Convert.ToInt32(selectItem.Key) + "' ";
                    }
                }

                //滤选符合数据,然后将数据绑定在dataGrid中
                if (TradeInfoDataView != null)
                {
                    // A null DataSet leaves the grid on its previous data source; the view reads
                    // the table named "Trade" and lists the newest trade times first.
                    DataView TradeInfoDataView1 = new DataView(TradeInfoDataView.Tables["Trade"]);
                    TradeInfoDataView1.RowFilter = whereStr;
                    TradeInfoDataView1.Sort = "TradeTime desc ";
                    dvgTradeInfo.DataSource = TradeInfoDataView1;
                }
                Logger.wirte(MsgType.Normal, "FillTradeInfoDataGridF4线程2");
                this.gbTradeInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_GB_TRADEINFO");
                // Headers are set after binding, and SetDataGridColumnBySettleBasis then overrides
                // some of them for the chosen basis, so these two calls must stay in this order.
                SetTIF4DataGridColText();
                Logger.wirte(MsgType.Normal, "FillTradeInfoDataGridF4线程3");

                //根据cbSettleBasisF4.SelectedIndex来控制订单数据的列显示
                SetDataGridColumnBySettleBasis();
                Logger.wirte(MsgType.Normal, "FillTradeInfoDataGridF4线程4");
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            // These lines are outside the try, so the controls and btSelectF4 are enabled again
            // even when the filtering or header setup throws.
            EnableControls(true, string.Empty);
            btSelectF4.Enabled = true;
            Logger.wirte(MsgType.Normal, "FillTradeInfoDataGridF4线程完成");
        }
        /// <summary>
        /// 绑定卖家
        /// </summary>
        private void BindSellerF4()
        {
            try
            {
                cbSellerF4.Items.Clear();
                CBListItem cbli;
                List<string> listEspecialMemberID = new List<string>();
                listEspecialMemberID.Clear();
                // Each entry's value is read as an EspecialMemberQuery. The IDs are sorted with
                // List.Sort's default string comparison, and each ID serves as both key and
                // display text, matching the OtherID column in the trade filter. Duplicate IDs are
                // kept.
                foreach (DictionaryEntry entry in Global.AllEspecialMemberList)
                {
                    string especialMemberID = ((EspecialMemberQuery)entry.Value).EspecialMemberID;

                    listEspecialMemberID.Add(especialMemberID);
                }
                listEspecialMemberID.Sort();
                foreach (string especialMemberID in listEspecialMemberID)
                {
                    cbli = new CBListItem(especialMemberID, especialMemberID);
                    cbSellerF4.Items.Add(cbli);

                }
                {
                    string ShowAll = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "DL_SHOWALL");
                    CBListItem cbli1 = new CBListItem("-2", ShowAll);
                    cbSellerF4.Items.Insert(0, cbli1);
                    cbSellerF4.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 绑定品种
        /// </summary>
        private void BindCommodityF4()
        {
            try
            {
                cbCommodityF4.Items.Clear();
                // When CommodityData is null the method returns before adding "show all", leaving
                // the combo empty with SelectedIndex -1, so the commodity filter adds no
                // condition.
                if (Global.CommodityData == null) return;
                // Items appear in the dictionary's enumeration order, and each key is the
                // CommodityID compared against the hidden CommodityID column.
                foreach (KeyValuePair<string, CommodityInfo> CommodityData in Global.CommodityData)
                {
                    string name = CommodityData.Value.CommodityName;
                    string value = CommodityData.Value.CommodityID;
                    CBListItem cbli = new CBListItem(value, name);
                    cbCommodityF4.Items.Add(cbli);
                }
                {
                    string ShowAll = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "DL_SHOWALL");
                    CBListItem cbli = new CBListItem("-2", ShowAll);
                    cbCommodityF4.Items.Insert(0, cbli);
                    cbCommodityF4.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 绑定结算模式（逐笔，净额）
        /// </summary>
        private void BindSettleBasisF4()
        {
            try
            {
                cbSettleBasisF4.Items.Clear();
                // Same layout as BindSettleBasis: one item per distinct enum number, keyed by its
                // decimal string, with "-2" inserted at index 0.
                foreach (int i in Enum.GetValues(typeof(SettleBasis)).Cast<int>().Distinct())
                {
                    string name = Global.GetEnumtoResourcesString("SETTLEBASIS", i);
                    string value = string.Format("{0}", i); ;
                    CBListItem cbli = new CBListItem(value, name);
                    cbSettleBasisF4.Items.Add(cbli);
                }
                {
                    string ShowAll = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "DL_SHOWALL");
                    CBListItem cbli = new CBListItem("-2", ShowAll);
                    cbSettleBasisF4.Items.Insert(0, cbli);
                    cbSettleBasisF4.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 绑定买卖类型（多、空）
        /// </summary>
        private void BindBuySellF4()
        {
            try
            {
                cbBuySellF4.Items.Clear();
                // Keys are the enum numbers as strings, which FillTradeInfoDataGridF4 turns back
                // into numbers with Convert.ToInt32 for the BuySellVal comparison.
                foreach (int i in Enum.GetValues(typeof(BuySell)).Cast<int>().Distinct())
                {
                    string name = Global.GetEnumtoResourcesString("BUYSELL", i);
                    string value = string.Format("{0}", i); ;
                    CBListItem cbli = new CBListItem(value, name);
                    cbBuySellF4.Items.Add(cbli);
                }
                {
                    string ShowAll = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "DL_SHOWALL");
                    CBListItem cbli = new CBListItem("-2", ShowAll);
                    cbBuySellF4.Items.Insert(0, cbli);
                    cbBuySellF4.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
        }
        /// <summary>
        /// 根据结算模式的选择项不同 进行数据初始化
        /// </summary>
        private void SetDataGridColumnBySettleBasis()
        {
            try
            {
                //获得该项的键值析取结算模式对应的枚举代码，结合持仓信息进行比较
                string Key =((CBListItem)cbSettleBasisF4.SelectedItem).Key;

                // ToString("d") gives the enum's number as text, the same form the bind method
                // stored as the key. For None, order time, hold price, P/L and open price are
                // hidden, and the time and close price carry opening labels. Detail shows those
                // columns with closing labels. Any other key, including "-2" for show all, uses
                // trade-time and deal-price labels and keeps P/L visible.
                if (Key == SettleBasis.None.ToString("d"))
                {
                    dvgTradeInfo.Columns["OrderTime"].Visible = false;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENTIME");
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_ORDERNO");
                    dvgTradeInfo.Columns["HoldPrice"].Visible = false;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENPRICE");
                    dvgTradeInfo.Columns["TransferPL"].Visible = false;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENPRICE");
                    dvgTradeInfo.Columns["OpenpRice"].Visible = false;

                }
                else if (Key == SettleBasis.Detail.ToString("d"))
                {
                    dvgTradeInfo.Columns["OrderTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENTIME");
                    dvgTradeInfo.Columns["OrderTime"].Visible = true;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_CLOSETIME");
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_ORDERNO");
                    dvgTradeInfo.Columns["HoldPrice"].Visible = true;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_CLOSEPRICE");
                    dvgTradeInfo.Columns["TransferPL"].Visible = true;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENPRICE");
                    dvgTradeInfo.Columns["OpenpRice"].Visible = true;
                }
                else
                {
                    dvgTradeInfo.Columns["OrderTime"].Visible = false;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_TRADETIME");
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_ORDERNO");
                    dvgTradeInfo.Columns["HoldPrice"].Visible = false;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_TRADEDEALPRICE");
                    dvgTradeInfo.Columns["TransferPL"].Visible = true;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr" + "_" + "TI_OPENPRICE");
                    dvgTradeInfo.Columns["OpenpRice"].Visible = false;
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }

        }
        /// <summary>
        /// 成交持仓查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSelectF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Same throttle as Selectbt_Click; in this code, btSelectF4 is enabled again only
                // by FillTradeInfoDataGridF4 or by the catch block in QueryTradeInfoF4.
                F4Flag = true;
                //频率过高的请求进行控制
                if (F4Flag && IdleOnMoudel >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    btSelectF4.Enabled = false;
                    UpDataTabCtrl();
                }
                else
                {
                    MessageForm message = new MessageForm("提示", "刷新频率过高请稍候重试！", 1,StatusBarType.Text);
                    message.ShowDialog();
                }
            }
            catch (Exception err)
            {
                Logger.wirte(err);
            }
            
        }
        /// <summary>
        /// 初始化事件列表的选择框状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butReset_Click(object sender, EventArgs e)
        {
            // Only the selections change here; the grid is filtered again the next time
            // FillTradeInfoDataGridF4 runs. If BindCommodityF4 left cbCommodityF4 empty, setting
            // index 0 throws ArgumentOutOfRangeException.
            cbCommodityF4.SelectedIndex = 0;
            cbSellerF4.SelectedIndex = 0;
            cbBuySellF4.SelectedIndex = 0;
            cbSettleBasisF4.SelectedIndex = 0;
        }
        /// <summary>
        /// dataGrid中的单元格格式化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvgTradeInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the TransferPL column is coloured. Null or DBNull counts as zero and shows in
            // black; for example, 12.5 shows in red and -3 in green.
            if (e.ColumnIndex == this.dvgTradeInfo.Columns["TransferPL"].Index)
            {
                decimal plValue = (e.Value == null || e.Value == DBNull.Value) ? 0 : Convert.ToDecimal(e.Value);
                if (plValue > 0)
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
                else if (plValue < 0)
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }     
        }
    }
}
