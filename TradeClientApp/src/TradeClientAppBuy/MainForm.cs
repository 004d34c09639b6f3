/*
 * Manages the pre-placed order tab of the main trading form: orders saved in a local XML store are
 * shown in dgPreDelegate, filtered by market, trading code and commodity, deleted, or submitted.
 * dgPreDelegateRefresh is the shared reload path. It rereads the XML, binds the grid, rebuilds the
 * filter combos from the unfiltered data set, and then appends a total row. Selection, sorting and
 * deletion all skip that total row. Submission turns the ticked rows into order requests plus a
 * matching list of row ids in idColumns, sends them through dataProcess.Order on a thread-pool
 * worker, and marshals the responses back to the UI thread. Only the orders that were accepted are
 * then removed from the XML store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeClientAppBuy.Library;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.DataVO;
using TradeClientAppBuy.Library.InterFace;

namespace TradeClientAppBuy
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so every MainForm instance reads and writes the same pre-placed order store at
        /// Global.PreDelegate.
        /// </summary>
        private static XmlDataSet XmlPreDelegate = new XmlDataSet(Global.PreDelegate);
        /// <summary>
        /// Snapshot of the whole store taken by each dgPreDelegateRefresh; comboLoad builds the
        /// filter lists from it, not from the possibly filtered grid source.
        /// </summary>
        private static DataSet dsPreDelegate = null;
        /// <summary>
        /// Delegate types matching the callback fields below; an instance of one can be passed to
        /// Invoke to run its target with the given arguments on the UI thread.
        /// </summary>
        private delegate void PreOrder_CommdityInfoCallback(PreOrder_CommdityInfo commdityInfo);
        private delegate void Order_CommdityInfoCallback(CommdityInfo commdityInfo);
        private delegate void CommdityInfoCallback(CommdityInfo commdityInfo);
        private delegate void NumericQtyInfoCallback(int len, int count);
        private delegate void RFGetCommoityCallback(DataSet ds);
        private bool ConnectHQ = true;
        private bool isDirectfirm = false;
        private int IdleOnMoudel;
        private int IdleRefreshButton;
        private double sPrice;
        private double bPrice;
        private Broadcast broadcast = null;
        private int broadcastCount = 0;
        private int MeInfoNum = 0;
        private PreOrder_CommdityInfoCallback preorder_commodityInfo = null;
        private Order_CommdityInfoCallback butOrderComm = null;
        private CommdityInfoCallback commdityInfo = null;
        private NumericQtyInfoCallback numericQtyInfo = null;
        private RFGetCommoityCallback rfgetcommodity = null;
        public XmlDataSet XmlCommodity = null;
        internal DataSet dsCommodity = null;
        internal XmlDataSet XmlTransactions = null;
        internal DataSet dsTransactions = null;
        private int connectStatus = 0;
        private ListBox lbmain;
        #region 报价输入框参数
        private bool buttonClick = false;
        private double oldPrice = 0;
        private double newPrice = 0;
        #endregion
        private long querytimes = 0;
        private BillOrder billOrder = null;
        private FormOrder formOrder = null;
        private StringObjCallback fillGNText = null;
        private int timerLockCount;

        private int sysTimeCount;
        private LocalHook hook = null;
        private static EventHandler refreshSysTimeHandler;
        private CommodityInfoEventHander quotationsByComFromQHandler;
        private CommodityInfoEventHander transationPriceHandler;
        private EventHandler eventHandler = null;
        bool isAutoPrice = false;

        private ConditionOrder conditionOrder = null;
        private StringObjCallback lstVCommodityFill = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tradeTime;
        private ComboBox comboBox7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private GroupBox groupBoxOrder;
        private ComboBox comboCommodity;
        private NumericUpDown numericQty;
        private NumericUpDown numericPrice;
        private Label labQty;
        private Label labPrice;
        private Label labComCode;
        private ComboBox comboTranc;
        private Label labTrancCode;
        private GroupBox groupBoxB_S;
        private RadioButton radioS;
        private RadioButton radioB;
        private GroupBox groupBoxO_L;
        private RadioButton radioL;
        private RadioButton radioO;
        private Button buttonAddPre;
        private StatusStrip statusInfo;
        private ToolStripStatusLabel info;
        private ToolStripStatusLabel user;
        private ToolStripStatusLabel status;
        private ToolStripStatusLabel time;
        private ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private TabPage TabPageF8;
        private GroupBox groupBoxF7;
        private DataGridView dgPreDelegate;
        private DataGridViewCheckBoxColumn SelectFlag;
        private Button buttonDel;
        private Button selAll;
        private Button buttonSel;
        private ComboBox comTranc;
        private ComboBox comCommodity;
        private Label labelTrancF6;
        private Label labelCommodityF6;
        private TabPage TabPageF6;
        private GroupBox groupBoxMoney;
        private ListView lstVFunds;
        private TabPage TabPageF5;
        private GroupBox groupBoxF4;
        private DataGridView dgHoldingCollect;
        private ComboBox comboTrancF4;
        private ComboBox comboCommodityF4;
        private Label labelTrancF4;
        private Label labelCommodityF4;
        private Button buttonSelF4;
        private TabPage TabPageF4;
        private GroupBox groupBoxF3;
        private ComboBox comboB_S;
        private Label labelB_S;
        private DataGridView dgTrade;
        private ComboBox comboTrancF3;
        private ComboBox comboCommodityF3;
        private Label labelTrancF3;
        private Label labelCommodityF3;
        private Button buttonSelF3;
        private GroupBox groupBoxF3_1;
        private RadioButton radioLF3;
        private RadioButton radioAllF3;
        private TabPage TabPageF3;
        private GroupBox groupBoxF2;
        private ComboBox comboTrancF2;
        private ComboBox comboCommodityF2;
        private Label labelTrancF2;
        private Label labelCommodityF2;
        private Button buttonCancelF2;
        private Button buttonAllF2;
        private Button buttonSelF2;
        private GroupBox groupBoxF2_1;
        private RadioButton radioCancelF2;
        private RadioButton radioAllF2;
        private TabPage TabPageF2;
        private GroupBox groupBoxTrade;
        private GroupBox groupBoxUnTrade;
        private TabControl tabMain;
        private Button buttonSelFundsF4;
        private System.Windows.Forms.Timer timerLock;
        private Panel panelLock;
        private Button buttonUnLock;
        private Label labelPwd;
        private TextBox textBoxPwd;
        private Label labelPwdInfo;
        private GroupBox groupBoxGNCommodit;
        private Label labelGNInfo;
        private Label labelBP2;
        private Label labelSP2;
        private Label labelBV3;
        private Label labelSV1;
        private Label labelLimitUpV;
        private Label labelLimitUp;
        private Label labelBP3;
        private Label labelSP1;
        private Label labelB3;
        private Label labelS1;
        private Label labelBV1;
        private Label labelSV3;
        private Label labelLimitDown;
        private Label labelLast;
        private Label labelBP1;
        private Label labelSP3;
        private Label labelB1;
        private Label labelBV2;
        private Label labelS3;
        private Label labelLastP;
        private Label labelSV2;
        private Label labelB2;
        private Label labelCount;
        private Label labelS2;
        private ComboBox comboMarKet;
        private Label labelMarKet;
        private ToolStripButton toolStripButtonLock;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripButton toolStripButtonAbout;
        private ToolStripButton toolStripButtonExit;
        private ToolTip toolTip;
        private HelpProvider helpProvider;
        private Label MessageInfo;
        private Label labelLargestTN;
        private NumericUpDown numericLPrice;
        private Label labelLPrice;
        private ToolStripButton toolStripButtonMsg;
        private SplitContainer splitOrder;
        private Label labelSpread;
        private Button butMinLine;
        private Button butKLine;
        public ToolStrip toolStrip;
        private Button buttonFundsTransfer;
        private SplitContainer m_splitContainer;
        private ToolStripButton toolStripButtonSet;
        private ToolStripButton toolStripButtonOrder;
        private TextBox tbTranc;
        private RadioButton radioOF3;
        private DataGridView dgUnTrade;
        private DataGridView dgTradeOrder;
        private ComboBox comboB_SF3;
        private Label labelB_SF3;
        private DataGridView dgAllOrder;
        private DataGridViewCheckBoxColumn SelectFlagF2;
        private GroupBox gbCloseMode;
        private RadioButton rbCloseH;
        private RadioButton rbCloseT;
        public Button buttonOrder;
        public Button buttonOrder6;
        private Button butConditionOrder;
        private ToolStripButton toolStripButtonBill;
        private Label labelB_SF5;
        private ComboBox comboB_SF5;
        private Panel groupBoxF4_1;
        private RadioButton radioHdCollect;
        private RadioButton radioHdDetail;
        private DataGridView dgHoldingDetail;
        private TabPage TabPageF9;
        private GroupBox groupBoxInvestor;
        private ListView listVInvestor;
        private Label labelLimitDownV;
        private Label labelCountV;
        private Label labelPrevClearV;
        private Panel panel1;
        private Panel SplitterPanel;
        private System.Windows.Forms.Timer timerSysTime;
        private RadioButton radioTradeSum;
        private RadioButton radioTradeDetail;
        private DataGridView dgTradeSum;
        private StringObjCallback lstVFundsFill;
        private FundsTransfer fundsTransfer;
        private DateSetCallback dgHoldingFill;
        private DateSetCallback dgHoldingDetailFill;
        private bool IsFTime;
        private DateSetCallback dgTradeFill;
        private DateSetCallback dgTradeSumFill;
        /// <summary>
        /// Column metadata tables; PreDelegateLoad reads preOrderItemInfo's m_htItemInfo (keyed by
        /// grid column name) and m_strItems (the visible columns).
        /// </summary>
        private OrderItemInfo orderItemInfo;
        private TradeOrderItemInfo tradeOrderItemInfo;
        private AllOrderItemInfo allOrderItemInfo;
        private TradeItemInfo tradeItemInfo;
        private TradeSumItemInfo tradeSumItemInfo;
        private HoldingItemInfo holdingItemInfo;
        private HoldingDetailItemInfo holdingDetailItemInfo;
        private FundsItemInfo fundsItemInfo;
        private InvestorItemInfo investorItemInfo;
        private CommodityItemInfo commodityItemInfo;
        private PreOrderItemInfo preOrderItemInfo;
        private DateSetCallback dgAllOrderFill;
        private DateSetArrCallback dgOrderFill;
        /// <summary>
        /// Set to true by OrderMessage6 once at least one pre-placed order has been accepted and
        /// removed from the store.
        /// </summary>
        internal bool refreshFlag;
        private StringObjCallback lstVInvestorFill;

        #region 从数据集加载dgPreDelegate数据
        /// <summary>
        /// Binds the grid, then styles every column that has an entry in preOrderItemInfo; columns
        /// without an entry keep their designer settings.
        /// </summary>
        private void PreDelegateLoad()
        {

            try
            {
                dgPreDelegateRefresh();
                for (int subFlag = 0; subFlag < dgPreDelegate.Columns.Count; subFlag++)
                {
                    // Hashtable lookup by column name returns null for unknown names, which the
                    // next check uses to skip the column.
                    ColItemInfo colInfo = (ColItemInfo)preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[subFlag].Name];
                    if (colInfo != null)
                    {
                        dgPreDelegate.Columns[subFlag].HeaderText = colInfo.name;
                        dgPreDelegate.Columns[subFlag].MinimumWidth = colInfo.width;
                        // Width doubles as fill weight, so in fill mode wider configured columns
                        // get a proportionally larger share of the grid.
                        dgPreDelegate.Columns[subFlag].FillWeight = (float)colInfo.width;
                        dgPreDelegate.Columns[subFlag].DefaultCellStyle.Format = colInfo.format;
                        if (colInfo.sortID == 1)
                        {
                            dgPreDelegate.Columns[subFlag].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgPreDelegate.Columns[subFlag].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // Columns with metadata but not listed in m_strItems stay bound but
                        // hidden, so their values (such as the row id in cell 1) can still be
                        // read.
                        if (!preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[subFlag].Name))
                        {
                            dgPreDelegate.Columns[subFlag].Visible = false;
                        }

                        // Column 0 is the SelectFlag checkbox, the only cell the user may edit;
                        // every other cell is read-only.
                        if (subFlag == 0)
                        {
                            dgPreDelegate.Columns[subFlag].ReadOnly = false;
                        }
                        else
                        {
                            dgPreDelegate.Columns[subFlag].ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during binding or styling is only logged, so the tab may show an
                // unstyled or empty grid.
                WriteLog.WriteMsg(e.ToString());
            }

        }
        #endregion
        #region 加载查询条件下拉菜单comboLoad
        /// <summary>
        /// Refills both filter combos with "全部" (all) at index 0 followed by the distinct commodity
        /// and trading codes found in dsPreDelegate; QueryF8 reads index 0 as no filter.
        /// </summary>
        private void comboLoad()
        {
            comCommodity.Items.Clear();
            comTranc.Items.Clear();
            comCommodity.Items.Add("全部");
            comTranc.Items.Add("全部");
            comCommodity.SelectedIndex = 0;
            comTranc.SelectedIndex = 0;
            bool putIn1;
            bool putIn2;
            // Runs before the total row is appended in dgPreDelegateRefresh, so "合计" never shows
            // up as a trading code.
            foreach (DataRow i in dsPreDelegate.Tables[0].Rows)
            {
                putIn1 = true;
                putIn2 = true;
                for (int j = 0; j < comCommodity.Items.Count; j++)
                {
                    // With several markets and a market chosen, rows from other markets are kept
                    // out of the commodity list only; their trading codes are still added to
                    // comTranc.
                    if (Global.MarketHT.Count > 1 && queryMarketID != null && queryMarketID.Length > 0)
                    {
                        if (!i["MarKet"].ToString().Equals(queryMarketID))
                        {
                            putIn1 = false;
                            break;
                        }
                    }

                    // Linear duplicate check against the items already added; for example, rows
                    // with commodity codes A, B, A give the list 全部, A, B.
                    if (i["commodityCode"].ToString().Equals(comCommodity.Items[j].ToString()))
                    {
                        putIn1 = false;
                    }
                }
                for (int j = 0; j < comTranc.Items.Count; j++)
                {
                    if (i["TransactionsCode"].ToString().Equals(comTranc.Items[j].ToString()))
                    {
                        putIn2 = false;
                    }
                }
                if (putIn1)
                {
                    comCommodity.Items.Add(i["commodityCode"].ToString());
                }
                if (putIn2)
                {
                    comTranc.Items.Add(i["TransactionsCode"].ToString());
                }
            }

        }
        #endregion
        #region 刷新dgPreDelegate数据dgPreDelegateRefresh
        /// <summary>
        /// Rereads the XML on every call, so the grid always reflects the store after deletions or
        /// submissions rather than earlier in-memory edits.
        /// </summary>
        private void dgPreDelegateRefresh()
        {
            dsPreDelegate = XmlPreDelegate.GetDataSetByXml();
            if (Global.MarketHT.Count > 1)
            {
                string filterStr = string.Empty;
                if (queryMarketID != null && queryMarketID.Length > 0)
                {
                    filterStr += " MarKet= '" + queryMarketID + "'";
                }
                // Multi-market case binds a detached copy of the filtered view, sorted by ID; the
                // single-market case binds the data set's own table.
                DataTable DT = XmlPreDelegate.GetDataViewByXml(filterStr, " ID asc").ToTable();
                dgPreDelegate.DataSource = DT;
            }
            else
            {
                dgPreDelegate.DataSource = dsPreDelegate.Tables[0];
            }
            // Order matters: the combos are built before the total row is appended to the bound
            // table.
            comboLoad();
            DataViewAddQueryF8Sum(this.dgPreDelegate);
        }
        #endregion
        #region tabF8 连接Xml临时数据  包括grid  和两个条件 comboBox ----全选selAll_Click
        /// <summary>
        /// Toggles between ticking and clearing every row, using the button caption ("全选" select
        /// all / "全不选" select none) as the state.
        /// </summary>
        private void selAll_Click(object sender, EventArgs e)
        {
            if (selAll.Text.Equals("全选"))
            {
                for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
                {
                    // The total row is never ticked, so it cannot be picked up by delete or
                    // submit.
                    if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString() == "合计")
                    {
                        continue;
                    }
                    dgPreDelegate.Rows[i].Cells[0].Value = true;
                }
                selAll.Text = "全不选";
            }
            else
            {
                // Clearing walks every row, including the total row, which is harmless because
                // that row is never ticked.
                for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
                {
                    dgPreDelegate.Rows[i].Cells[0].Value = false;
                }
                selAll.Text = "全选";
            }
        }
        #endregion

        private void comCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comTranc_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region 查询预委托：buttonSel_Click
        /// <summary>
        /// 查询预委托
        /// </summary>
        private void buttonSel_Click(object sender, EventArgs e)
        {
            QueryF8();
        }

        /// <summary>
        /// Builds a DataView row filter: " 1=1 " lets each optional condition be appended with "
        /// and " whatever comes before it.
        /// </summary>
        private void QueryF8()
        {
            string filterStr = string.Empty;
            try
            {
                filterStr = " 1=1 ";
                if (Global.MarketHT.Count > 1)
                {
                    if (queryMarketID != null && queryMarketID.Length > 0)
                    {
                        filterStr += " and MarKet= '" + queryMarketID + "'";
                    }
                }
                // Index 0 is "全部", so only a concrete selection adds a condition; the selected
                // text is placed in the filter quoted as a string literal.
                if (comTranc.SelectedIndex != 0)
                {
                    filterStr += " and TransactionsCode= '" + comTranc.Text + "'";
                }
                if (comCommodity.SelectedIndex != 0)
                {
                    filterStr += " and  commodityCode = '" + comCommodity.Text + "'";
                }
                // Binding a new table replaces the grid source, which is why the total row is
                // recomputed and the select-all caption reset afterwards.
                dgPreDelegate.DataSource = XmlPreDelegate.GetDataViewByXml(filterStr, " ID asc").ToTable();
                DataViewAddQueryF8Sum(this.dgPreDelegate);
                selAll.Text = "全选";
            }
            catch (Exception ex)
            {
                // Filter or binding errors are logged with their message only; the grid keeps its
                // previous source if binding did not happen.
                WriteLog.WriteMsg("查询预埋委托信息错误：" + ex.Message);
            }
        }
        #endregion
        #region 删除预期托操作 buttonDel_Click
        private void buttonDel_Click(object sender, EventArgs e)
        {
            DeletePreDelegate();

        }

        /// <summary>
        /// Deletes all ticked rows after one confirmation, then reloads; no result dialog appears
        /// when the user cancels, because msg stays empty.
        /// </summary>
        private void DeletePreDelegate()
        {
            MessageForm mf;
            string temp = "true", ids = string.Empty, msg = string.Empty;
            // Cell 1 holds the row id; ids are joined as "id_id_..." and split again on '_' after
            // the trailing separator is removed.
            for (int i = dgPreDelegate.Rows.Count - 1; i >= 0; i--)
            {
                if ((dgPreDelegate)["SelectFlag", i].Value != null && (bool)(dgPreDelegate)["SelectFlag", i].Value)
                {
                    ids += dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            if (!ids.Equals(""))
            {
                mf = new MessageForm("删除预埋委托信息提示", "确定要删除选定的预埋委托单吗？", 0);
                mf.Owner = ParentForm;
                mf.ShowDialog();
                mf.Dispose();
                if (mf.isOK)
                {
                    ids = ids.Remove(ids.Length - 1);
                    string[] arrIds = ids.Split('_');
                    // DeleteXmlRows reports success as the string "true"; any other return is
                    // shown as a failed deletion.
                    temp = XmlPreDelegate.DeleteXmlRows("id", arrIds);
                    if (temp.Equals("true"))
                    {
                        msg = "删除成功！";
                    }
                    else
                    {
                        msg = "删除失败！";
                    }
                    dgPreDelegateRefresh();
                }
            }
            else
            {
                msg = "请至少选择一条记录！";
            }
            if (!msg.Equals(""))
            {
                mf = new MessageForm("删除预埋委托结果", msg, 1);
                mf.Owner = ParentForm;
                mf.ShowDialog();
                mf.Dispose();
            }

        }
        #endregion
        #region 提交预埋委托 buttonOrder6_Click
        /// <summary>
        /// The confirmation dialog is shown lazily on the first ticked row, so nothing is asked
        /// when nothing is ticked; its answer is read only after the loop.
        /// </summary>
        private void buttonOrder6_Click(object sender, EventArgs e)
        {
            MessageForm mf = new MessageForm("委托操作", "确定提交所选预埋委托吗？", 0);
            ArrayList arrOrderVO = new ArrayList();
            bool isSelected = false;
            for (int i = 0; i <= dgPreDelegate.Rows.Count - 1; i++)
            {
                if ((dgPreDelegate)["SelectFlag", i].Value != null && (bool)(dgPreDelegate)["SelectFlag", i].Value)
                {
                    if (!isSelected)
                    {
                        isSelected = true;

                        mf.Owner = ParentForm;
                        mf.ShowDialog();
                        mf.Dispose();
                    }
                    // Each grid row becomes one order request; the text cells are turned back into
                    // codes with the BuySell and SettleBasis tables, and BillType is fixed at 0.
                    OrderRequestVO orderRequestVO = new OrderRequestVO();
                    orderRequestVO.UserID = Global.UserID;
                    orderRequestVO.CustomerID = dgPreDelegate["TransactionsCode", i].Value.ToString();
                    orderRequestVO.BuySell = Global.StrToShort(Global.BuySellStrArr, dgPreDelegate["B_S", i].Value.ToString());
                    orderRequestVO.MarketID = dgPreDelegate["MarKet", i].Value.ToString();
                    orderRequestVO.CommodityID = dgPreDelegate["commodityCode", i].Value.ToString();
                    orderRequestVO.Price = Tools.StrToDouble(dgPreDelegate["price", i].Value.ToString());
                    orderRequestVO.Quantity = Tools.StrToLong(dgPreDelegate["qty", i].Value.ToString());
                    orderRequestVO.SettleBasis = Global.StrToShort(Global.SettleBasisStrArr, dgPreDelegate["O_L", i].Value.ToString());
                    orderRequestVO.LPrice = Tools.StrToDouble(dgPreDelegate["LPrice", i].Value.ToString());
                    orderRequestVO.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", i].Value.ToString());
                    orderRequestVO.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", i].Value.ToString());
                    orderRequestVO.BillType = 0;
                    arrOrderVO.Add(orderRequestVO);
                    // idColumns receives the row id at the same index as the request in
                    // arrOrderVO; later steps depend on the two lists staying aligned.
                    idColumns.Add(dgPreDelegate.Rows[i].Cells[1].Value.ToString());
                }
            }
            if (isSelected)
            {
                if (mf.isOK)
                {
                    ArrayList arrOrderVOTemp = new ArrayList();
                    int removedCount = 0;
                    // Requests for which GetOppInfo returns false are dropped, and their ids are
                    // removed too. For example, with three requests where the second is dropped,
                    // j=1 removes index 1, then j=2 is kept, leaving idColumns matching
                    // arrOrderVOTemp.
                    for (int j = 0; j < arrOrderVO.Count; j++)
                    {
                        OrderRequestVO orderVO = (OrderRequestVO)arrOrderVO[j];
                        if (GetOppInfo(orderVO))
                        {
                            arrOrderVOTemp.Add(orderVO);
                        }
                        else
                        {
                            idColumns.RemoveAt(j - removedCount);
                            removedCount++;
                        }
                    }
                    // Controls are disabled before the worker starts and re-enabled only in
                    // OrderMessage6, which runs on both the empty and non-empty paths.
                    EnableControls(false, "数据提交中");
                    buttonOrder6.Enabled = false;
                    WaitCallback waitCallback = new WaitCallback(Order6);
                    System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, arrOrderVOTemp);

                }
                else
                {
                    // On cancel the collected ids are discarded so they don't leak into the next
                    // submission.
                    idColumns.Clear();
                }

            }
            else
            {
                mf = new MessageForm("委托", "请至少选择一条记录！", 1);
                mf.Owner = ParentForm;
                mf.ShowDialog();
                mf.Dispose();
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread and sends the orders one after another; respArr[i] answers
        /// arrOrderVOTemp[i] and so also matches idColumns[i].
        /// </summary>
        private void Order6(object _orderArr)
        {
            ArrayList arrOrderVOTemp = (ArrayList)_orderArr;
            ResponseVO[] respArr = new ResponseVO[arrOrderVOTemp.Count];
            for (int i = 0; i < arrOrderVOTemp.Count; i++)
            {
                OrderRequestVO orderVO = (OrderRequestVO)arrOrderVOTemp[i];
                respArr[i] = this.dataProcess.Order(orderVO);
            }
            if (arrOrderVOTemp.Count > 0)
            {
                ResponseVOArrCallback responseVOArr = new ResponseVOArrCallback(OrderMessage6);
                HandleCreated();
                // Invoke blocks this worker until OrderMessage6 has finished on the UI thread,
                // because that method touches controls.
                this.Invoke(responseVOArr, new object[] { respArr });
            }
            else
            {
                // Nothing was sent, but the controls still have to be turned back on.
                HandleCreated();
                this.Invoke(new ResponseVOArrCallback(OrderMessage6), new object[] { respArr });
            }
        }

        /// <summary>
        /// Pairs each response with idColumns by index. RetCode 0 counts as accepted; anything else
        /// adds "[预埋委托单 id：message]" to one combined error line.
        /// </summary>
        private void OrderMessage6(ResponseVO[] responseVOArr)
        {
            bool isOk = true;
            string info = string.Empty;
            ArrayList idArr = new ArrayList();
            for (int i = 0; i < responseVOArr.Length; i++)
            {
                ResponseVO r = responseVOArr[i];
                if (r.RetCode != 0)
                {
                    isOk = false;
                    info += "[预埋委托单" + idColumns[i] + "：" + r.RetMessage.Trim() + "]";
                }
                else
                {
                    idArr.Add(idColumns[i]);
                }
            }
            if (!isOk)
            {
                FillInfoText(info, Global.ErrorColor, displayInfo);
            }

            // Re-enabled whether or not any order failed; idColumns is cleared so the next
            // submission starts with an empty list.
            EnableControls(true, "数据提交完毕");
            buttonOrder6.Enabled = true;
            idColumns.Clear();
            // Only accepted orders are deleted from the store; rejected ones remain so they can be
            // edited or sent again.
            if (idArr.Count > 0)
            {
                XmlPreDelegate.DeleteXmlRows("id", (string[])idArr.ToArray(typeof(string)));
                dgPreDelegateRefresh();
                this.refreshFlag = true;
            }
        }

        /// <summary>
        /// After each binding, the total row is shaded light pink and made read-only so its
        /// checkbox cannot be ticked.
        /// </summary>
        private void dgPreDelegate_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int j = 0; j < this.dgPreDelegate.Rows.Count; j++)
            {
                if (this.dgPreDelegate.Rows[j].Cells["TransactionsCode"].Value.ToString().Trim() == "合计")
                {
                    this.dgPreDelegate.Rows[j].DefaultCellStyle.BackColor = Color.LightPink;
                    this.dgPreDelegate.Rows[j].ReadOnly = true;

                }
            }
        }
        #endregion
        #region 预埋委托F8记录合计
        /// <summary>
        /// Appends a "合计" (total) row to the bound table when it has at least two rows. For
        /// example, quantities 3 and 5 give Qty 8 and "共2条", since the count is taken before the
        /// new row is added.
        /// </summary>
        private void DataViewAddQueryF8Sum(DataGridView dataGridView)
        {
            if (dataGridView.DataSource == null) return;
            DataTable dataTable = (System.Data.DataTable)dataGridView.DataSource;
            if (dataTable.Rows.Count < 2) return;
            // The helper column AutoID is "1" on data rows and "2" on the total row, so sorting on
            // it first keeps the total at the bottom.
            dataTable.Columns.Add("AutoID");
            int qtyValues = 0;
            foreach (DataRow dr in dataTable.Rows)
            {
                // Int32.Parse throws if any Qty cell is empty or not an integer.
                qtyValues = qtyValues + Int32.Parse(dr["Qty"].ToString());
                dr["AutoId"] = "1";
            }

            DataRow drr = dataTable.NewRow();
            drr["TransactionsCode"] = "合计";
            drr["CommodityCode"] = "共" + dataTable.Rows.Count + "条";
            drr["Qty"] = qtyValues;
            drr["AutoID"] = "2";
            dataTable.Rows.Add(drr);
            dgPreDelegate.Columns["AutoId"].Visible = false;
        }
        #endregion
        #region 预埋委托F8排序 dgPreDelegate_ColumnHeaderMouseClick
        /// <summary>
        /// Each header click re-sorts the bound table's default view and then flips the direction
        /// held in m_order for the next click; the checkbox column is ignored.
        /// </summary>
        private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0) return;
            DataTable DT = (DataTable)dgPreDelegate.DataSource;
            try
            {
                // Sorting by AutoID first keeps the total row last whichever column is clicked.
                DT.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + m_order;
            }
            catch (Exception)
            {
                // When AutoID is absent (fewer than two rows, so no total row was added), the
                // first sort throws and the table is sorted by the clicked column alone.
                DT.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + m_order;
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
        #region 删除行 dgPreDelegate_CellDoubleClick
        /// <summary>
        /// Double-clicking a data row deletes just that row after confirmation; header clicks
        /// (RowIndex -1) and the total row are ignored.
        /// </summary>
        private void dgPreDelegate_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && dgPreDelegate.Rows[e.RowIndex].Cells["TransactionsCode"].Value.ToString() != "合计")
            {
                MessageForm mf;
                string temp = "true", ids = string.Empty, msg = string.Empty;
                ids = dgPreDelegate.Rows[e.RowIndex].Cells[1].Value.ToString();
                if (!ids.Equals(""))
                {
                    mf = new MessageForm("删除预埋委托信息提示", "确定要删除选定的预埋委托单吗？", 0);
                    mf.Owner = ParentForm;
                    mf.ShowDialog();
                    mf.Dispose();
                    if (mf.isOK)
                    {
                        string[] arrIds = { ids };
                        temp = XmlPreDelegate.DeleteXmlRows("id", arrIds);
                        if (temp.Equals("true"))
                        {
                            msg = "删除成功！";
                        }
                        else
                        {
                            msg = "删除失败！";
                        }
                        dgPreDelegateRefresh();
                    }
                }
                else
                {
                    msg = "请至少选择一条记录！";
                }
                if (!msg.Equals(""))
                {
                    mf = new MessageForm("删除预埋委托结果", msg, 1);
                    mf.Owner = ParentForm;
                    mf.ShowDialog();
                    mf.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Queues refreshTime on the thread pool with no state object, so the caller does not wait
        /// for it.
        /// </summary>
        private void QuerySysTime()
        {
            WaitCallback waitCallback = new WaitCallback(refreshTime);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, null);
        }
    }
}
