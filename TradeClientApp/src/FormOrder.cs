/*
 * Shows a separate order-entry window that takes its commodity and transaction-code lists and its
 * quote and order calls from the main form (m_MainForm). Work is split between threads: the UI
 * thread reads the inputs, a pool thread fetches commodity data, the UI thread checks the order
 * and asks for confirmation, and a pool thread sends the order. Each result comes back to the UI
 * thread through InvokeUI. Subclasses change the bill type and the fast-order flag, and can
 * override ShowPrice and EnableOrder. The order button stays disabled from submission until a
 * check fails, the confirmation is refused or the response arrives.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    /// <summary>
    /// 报单窗口：主窗体之外的独立下单窗口。商品和交易代码取自主窗体，校验与主窗体下单相同，
    /// 委托经主窗体的 dataProcess 提交。Instance() 返回唯一窗口，关闭即释放，下次重新创建。
    /// BillOrder（电子单）和 CrazyOrder（快速下单）在此基础上改变单据类型和下单方式。
    /// </summary>
    public class FormOrder : Form
    {
        /// <summary>
        /// Must be set before the form loads, because FormOrder_Load and every query read the main
        /// form's datasets, market and dataProcess through it.
        /// </summary>
        internal IMainformBase m_MainForm;
        /// <summary>
        /// Volatile so the unlocked first null test in Instance() sees a fully published form.
        /// Dispose resets it to null.
        /// </summary>
        private static volatile FormOrder instance = null;

        /// <summary>
        /// 提单类型，普通委托为 0
        /// </summary>
        protected short m_sBillType = 0;
        /// <summary>
        /// 快速下单：不弹确认框，下单后不清空
        /// </summary>
        protected bool m_bFastOrder = false;
        /// <summary>
        /// 买一价、卖一价，来自行情查询或 SetOrderInfo
        /// </summary>
        protected double m_dBuyPrice = 0;
        protected double m_dSellPrice = 0;
        /// <summary>
        /// SetOrderInfo 带来的市场，空时用主窗体当前市场
        /// </summary>
        private string m_strMarketID = string.Empty;

        /// <summary>
        /// Signatures used with InvokeUI to bring pool-thread results back to the UI thread.
        /// </summary>
        private delegate void CommodityCallback(CommodityInfo commodityInfo, CommData commData);
        private delegate void OrderCheckCallback(CommodityInfo commodityInfo, OrderRequestVO orderRequestVO);
        private delegate void ResponseVOCallback(ResponseVO responseVO);

        /// <summary>
        /// Protected so derived windows can reposition, hide or relabel the controls.
        /// </summary>
        protected System.Windows.Forms.Label labComCode;
        protected System.Windows.Forms.ComboBox comboCommodity;
        protected System.Windows.Forms.Label labTrancCode;
        protected System.Windows.Forms.ComboBox comboTranc;
        protected System.Windows.Forms.GroupBox groupBoxB_S;
        protected System.Windows.Forms.RadioButton radioB;
        protected System.Windows.Forms.RadioButton radioS;
        protected System.Windows.Forms.GroupBox groupBoxO_L;
        protected System.Windows.Forms.RadioButton radioO;
        protected System.Windows.Forms.RadioButton radioL;
        protected System.Windows.Forms.Label labPrice;
        protected System.Windows.Forms.NumericUpDown numericPrice;
        protected System.Windows.Forms.Label labQty;
        protected System.Windows.Forms.NumericUpDown numericQty;
        protected System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.StatusStrip statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel info;

        public FormOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Double-checked locking: the lock is taken only while no window exists. The second test
        /// stops two threads from each creating a window.
        /// </summary>
        public static FormOrder Instance()
        {
            if (instance == null)
            {
                lock (typeof(FormOrder))
                {
                    if (instance == null)
                    {
                        instance = new FormOrder();
                    }
                }
            }
            return instance;
        }

        protected override void Dispose(bool disposing)
        {
            // 清除单例，下次 Instance() 重新创建窗口
            if (instance == this)
            {
                instance = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 主窗体行情带入：选中商品（在列表中时），记下买一、卖一价并填入价格
        /// </summary>
        public void SetOrderInfo(string market, string commodity, float buyPrice, float sellPrice)
        {
            // The main form may still hold a reference to a closed window, and touching its
            // controls would fail.
            if (this.IsDisposed)
            {
                return;
            }
            m_strMarketID = market;
            m_dBuyPrice = buyPrice;
            m_dSellPrice = sellPrice;
            // If the commodity is not in this window's list, the selection and quote query are
            // skipped, but the prices passed in are still shown. When the query does run, its Bid
            // and Offer later replace these prices.
            int index = comboCommodity.Items.IndexOf(commodity);
            if (index >= 0)
            {
                comboCommodity.SelectedIndex = index;
                RefreshCommodity();
            }
            ShowPrice();
        }

        #region 界面加载

        /// <summary>
        /// Loads both lists first, then selects the first commodity so a quote query starts as soon
        /// as the window opens.
        /// </summary>
        private void FormOrder_Load(object sender, EventArgs e)
        {
            radioB.Text = Global.BuySellStrArr[1];
            radioS.Text = Global.BuySellStrArr[2];
            radioO.Text = Global.SettleBasisStrArr[1];
            radioL.Text = Global.SettleBasisStrArr[2];
            ComboCommodityLoad();
            ComboTrancLoad();
            if (comboCommodity.Items.Count > 0)
            {
                comboCommodity.SelectedIndex = 0;
                RefreshCommodity();
            }
        }

        /// <summary>
        /// 商品列表：与主窗体相同，取主窗体当前市场中选中的商品，没有选中的则取全部
        /// </summary>
        private void ComboCommodityLoad()
        {
            comboCommodity.Items.Clear();
            // Two passes: the first (bAll false) takes only rows with Flag set. The second runs
            // only if the first added nothing, and takes every row. The market filter applies only
            // when Global.MarketHT holds more than one market.
            foreach (bool bAll in new bool[] { false, true })
            {
                foreach (DataRow row in m_MainForm.dsCommodity.Tables[0].Rows)
                {
                    if ((bAll || (bool)row["Flag"]) &&
                        (Global.MarketHT.Count <= 1 || row["MarKet"].ToString().Equals(m_MainForm.marketID)))
                    {
                        comboCommodity.Items.Add(row["commodityCode"].ToString());
                    }
                }
                if (comboCommodity.Items.Count > 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 交易代码列表：选中的交易代码，没有选中的则取全部；只有一个时不显示
        /// </summary>
        private void ComboTrancLoad()
        {
            comboTranc.Items.Clear();
            // Same two-pass fallback as the commodity list, with no market filter.
            foreach (bool bAll in new bool[] { false, true })
            {
                foreach (DataRow row in m_MainForm.dsTransactions.Tables[0].Rows)
                {
                    if (bAll || (bool)row["Flag"])
                    {
                        comboTranc.Items.Add(row["TransactionsCode"].ToString());
                    }
                }
                if (comboTranc.Items.Count > 0)
                {
                    break;
                }
            }
            if (comboTranc.Items.Count > 0)
            {
                comboTranc.SelectedIndex = 0;
            }
            // With zero or one code there is nothing to choose, so the label and combo are hidden.
            // SubmitOrder still reads comboTranc.Text when one item exists.
            labTrancCode.Visible = comboTranc.Items.Count > 1;
            comboTranc.Visible = comboTranc.Items.Count > 1;
        }

        #endregion

        #region 商品信息与行情

        private void comboCommodity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 手工选择的商品属于主窗体当前市场
            m_strMarketID = string.Empty;
            RefreshCommodity();
        }

        /// <summary>
        /// 后台查询所选商品的信息和行情
        /// </summary>
        private void RefreshCommodity()
        {
            // Needs a selected item; every caller runs only after setting SelectedIndex or after a
            // user selection.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadCommodity), comboCommodity.SelectedItem.ToString());
        }

        /// <summary>
        /// Runs on a pool thread. The quote query always uses the main form's marketID. Any
        /// exception is logged, and then nothing is marshalled back.
        /// </summary>
        private void ThreadCommodity(object commodityID)
        {
            try
            {
                CommodityInfo commodityInfo = m_MainForm.GetCommodityInfo((string)commodityID);
                CommData commData = m_MainForm.dataProcess.QueryGNCommodityInfo(m_MainForm.marketID, (string)commodityID);
                InvokeUI(new CommodityCallback(FillCommodity), commodityInfo, commData);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(this.Text + "查询商品行情出错：" + ex.Message);
            }
        }

        private void FillCommodity(CommodityInfo commodityInfo, CommData commData)
        {
            if (commodityInfo != null && commodityInfo.Spread > 0)
            {
                // 价格的步长和小数位跟随最小变动价位，如 0.25 为两位小数
                string[] spread = ((decimal)commodityInfo.Spread).ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
                numericPrice.DecimalPlaces = spread.Length == 2 ? spread[1].Length : 0;
                numericPrice.Increment = (decimal)commodityInfo.Spread;
            }
            if (commodityInfo != null && commodityInfo.MinQty > 0)
            {
                numericQty.Increment = (decimal)commodityInfo.MinQty;
            }
            if (commData != null)
            {
                // The stored Bid and Offer are updated whenever a quote arrives. They are shown
                // only in fast mode or when AutoAddBSPQ is on.
                m_dBuyPrice = commData.Bid;
                m_dSellPrice = commData.Offer;
                // 快速下单的价格总是跟随行情
                if (m_bFastOrder || IniData.GetInstance().AutoAddBSPQ)
                {
                    ShowPrice();
                }
            }
        }

        /// <summary>
        /// radioB and radioS share a group box, so this fires on every switch between buy and sell.
        /// </summary>
        private void radioB_CheckedChanged(object sender, EventArgs e)
        {
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                ShowPrice();
            }
        }

        /// <summary>
        /// 买入填卖一价，卖出填买一价
        /// </summary>
        protected virtual void ShowPrice()
        {
            // Buying uses the sell-side price (m_dSellPrice) and selling uses the buy-side price.
            // The clamp keeps Value inside Minimum (default 0) and Maximum, because
            // NumericUpDown.Value throws when set outside them. For example, a price of -1 becomes
            // 0.
            decimal price = (decimal)(radioB.Checked ? m_dSellPrice : m_dBuyPrice);
            numericPrice.Value = Math.Max(numericPrice.Minimum, Math.Min(numericPrice.Maximum, price));
        }

        #endregion

        #region 下单

        private void buttonOrder_Click(object sender, EventArgs e)
        {
            SubmitOrder(radioB.Checked ? (short)1 : (short)2, (double)numericPrice.Value);
        }

        /// <summary>
        /// 下单：读取界面输入，后台取商品信息后在界面线程校验
        /// </summary>
        /// <param name="buySell">1 买 2 卖</param>
        /// <param name="price">委托价格</param>
        protected void SubmitOrder(short buySell, double price)
        {
            if (comboCommodity.SelectedItem == null)
            {
                FillInfoText("请选择商品代码", Global.ErrorColor);
                return;
            }
            // Disabled before any work is queued, which prevents double submission. CheckOrder and
            // OrderMessage turn it back on.
            EnableOrder(false);

            OrderRequestVO orderRequestVO = new OrderRequestVO();
            orderRequestVO.UserID = Global.UserID;
            // The selected transaction code is used when the list has items; otherwise the firm ID
            // is used.
            orderRequestVO.CustomerID = comboTranc.Items.Count > 0 ? comboTranc.Text : Global.FirmID;
            orderRequestVO.MarketID = m_strMarketID.Length > 0 ? m_strMarketID : m_MainForm.marketID;
            orderRequestVO.CommodityID = comboCommodity.SelectedItem.ToString();
            orderRequestVO.BuySell = buySell;
            // 1 is the first settle-basis option (radioO) and 2 is the second (radioL), matching
            // the indexes used for their labels.
            orderRequestVO.SettleBasis = radioO.Checked ? (short)1 : (short)2;
            if (radioL.Checked)
            {
                // 本窗口不录入平仓时间和平仓价，按一般平仓
                orderRequestVO.CloseMode = 1;
            }
            // Rounds to the price box's current decimal places. For example, 3.14159 with 2 places
            // becomes 3.14.
            orderRequestVO.Price = Math.Round(price, numericPrice.DecimalPlaces);
            orderRequestVO.Quantity = (long)numericQty.Value;
            orderRequestVO.BillType = m_sBillType;

            // GetCommodityInfo runs off the UI thread; CheckOrder then runs back on the UI thread
            // with its result.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadOrderCommodity), orderRequestVO);
        }

        private void ThreadOrderCommodity(object _orderRequestVO)
        {
            OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;
            CommodityInfo commodityInfo = m_MainForm.GetCommodityInfo(orderRequestVO.CommodityID);
            InvokeUI(new OrderCheckCallback(CheckOrder), commodityInfo, orderRequestVO);
        }

        /// <summary>
        /// 与主窗体下单相同的校验：商品存在、价格在涨跌停内且符合最小变动价位、数量为最小变动量的整数倍
        /// </summary>
        private void CheckOrder(CommodityInfo commodityInfo, OrderRequestVO orderRequestVO)
        {
            // Checks run in order and only the first failure is reported. Each failure re-enables
            // the order button.
            string error = null;
            if (commodityInfo == null || !m_MainForm.CheckCommodity(orderRequestVO.CommodityID))
            {
                error = "商品代码不存在";
            }
            else if (orderRequestVO.Price > commodityInfo.SpreadUp || orderRequestVO.Price < commodityInfo.SpreadDown)
            {
                error = string.Format("价格超出范围【{0}-{1}】", commodityInfo.SpreadDown, commodityInfo.SpreadUp);
            }
            else if (commodityInfo.Spread > 0 &&
                Convert.ToInt64(orderRequestVO.Price * 100000) % Convert.ToInt64(commodityInfo.Spread * 100000) != 0)
            {
                error = "价格须符合最小变动价位【" + commodityInfo.Spread + "】";
            }
            else if (orderRequestVO.Quantity <= 0)
            {
                error = "数量必须大于0";
            }
            else if (commodityInfo.MinQty > 0 && orderRequestVO.Quantity % commodityInfo.MinQty != 0)
            {
                error = "数量须为最小变动数量【" + commodityInfo.MinQty + "】的整数倍";
            }
            if (error != null)
            {
                FillInfoText(error, Global.ErrorColor);
                EnableOrder(true);
                return;
            }

            // The confirmation dialog is skipped in fast mode or when ShowDialog is off in the
            // settings.
            if (!m_bFastOrder && IniData.GetInstance().ShowDialog)
            {
                string message = "商品代码：" + orderRequestVO.CommodityID + "\r\n"
                    + "价格：" + orderRequestVO.Price + "   数量：" + orderRequestVO.Quantity + "\r\n"
                    + "买卖：" + Global.BuySellStrArr[orderRequestVO.BuySell] + "   " + Global.SettleBasisStrArr[orderRequestVO.SettleBasis]
                    + "\r\n确认下单吗？";
                MessageForm messageForm = new MessageForm(this.Text, message, 0);
                // Buy orders are confirmed in red and sell orders in green, matching the radio
                // button colors.
                messageForm.ForeColor = orderRequestVO.BuySell == 1 ? Color.Red : Color.Green;
                messageForm.Owner = this;
                messageForm.ShowDialog();
                messageForm.Dispose();
                if (!messageForm.isOK)
                {
                    EnableOrder(true);
                    return;
                }
            }
            WriteLog.WriteMsg(this.Text + "下单线程提交，等待程序处理");
            // The network call runs on a pool thread so the window stays responsive while the
            // order is processed.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Order), orderRequestVO);
        }

        private void Order(object _orderRequestVO)
        {
            ResponseVO responseVO = m_MainForm.dataProcess.Order((OrderRequestVO)_orderRequestVO);
            InvokeUI(new ResponseVOCallback(OrderMessage), responseVO);
        }

        /// <summary>
        /// Runs on the UI thread. The button is re-enabled first, whatever the outcome.
        /// </summary>
        private void OrderMessage(ResponseVO responseVO)
        {
            EnableOrder(true);
            if (responseVO.RetCode == 0)
            {
                FillInfoText("委托成功", Global.RightColor);
                // 主窗体据此刷新委托、持仓等页面
                m_MainForm.refreshFlag = true;
                // Only the quantity is reset, and only outside fast mode, so the next order keeps
                // the commodity, direction and price.
                if (!m_bFastOrder && IniData.GetInstance().ClearData)
                {
                    numericQty.Value = 0;
                }
            }
            else if (IniData.GetInstance().FailShowDialog && !string.IsNullOrEmpty(responseVO.RetMessage))
            {
                MessageBox.Show(responseVO.RetMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                FillInfoText(responseVO.RetMessage, Global.ErrorColor);
            }
        }

        /// <summary>
        /// 下单处理期间禁用下单按钮，防止重复提交
        /// </summary>
        protected virtual void EnableOrder(bool enable)
        {
            buttonOrder.Enabled = enable;
        }

        private void FillInfoText(string infoMessage, Color color)
        {
            info.ForeColor = color;
            info.Text = infoMessage;
        }

        /// <summary>
        /// 把后台线程的结果交回界面线程；窗口已关闭（锁屏时主窗体会关闭它）则丢弃
        /// </summary>
        private void InvokeUI(Delegate method, params object[] args)
        {
            // Invoke is synchronous, so the pool thread waits until the UI handler finishes. If
            // the form has been closed, the result is dropped and no handler runs.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.Invoke(method, args);
            }
        }

        #endregion

        /// <summary>
        /// Designer layout. Buy and Open are checked by default, and AcceptButton lets Enter submit
        /// the order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labComCode = new System.Windows.Forms.Label();
            this.comboCommodity = new System.Windows.Forms.ComboBox();
            this.labTrancCode = new System.Windows.Forms.Label();
            this.comboTranc = new System.Windows.Forms.ComboBox();
            this.groupBoxB_S = new System.Windows.Forms.GroupBox();
            this.radioB = new System.Windows.Forms.RadioButton();
            this.radioS = new System.Windows.Forms.RadioButton();
            this.groupBoxO_L = new System.Windows.Forms.GroupBox();
            this.radioO = new System.Windows.Forms.RadioButton();
            this.radioL = new System.Windows.Forms.RadioButton();
            this.labPrice = new System.Windows.Forms.Label();
            this.numericPrice = new System.Windows.Forms.NumericUpDown();
            this.labQty = new System.Windows.Forms.Label();
            this.numericQty = new System.Windows.Forms.NumericUpDown();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.statusInfo = new System.Windows.Forms.StatusStrip();
            this.info = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxB_S.SuspendLayout();
            this.groupBoxO_L.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).BeginInit();
            this.statusInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // labComCode
            // 
            this.labComCode.Location = new System.Drawing.Point(12, 15);
            this.labComCode.Name = "labComCode";
            this.labComCode.Size = new System.Drawing.Size(70, 18);
            this.labComCode.TabIndex = 0;
            this.labComCode.Text = "商品代码";
            // 
            // comboCommodity
            // 
            this.comboCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCommodity.Location = new System.Drawing.Point(90, 12);
            this.comboCommodity.Name = "comboCommodity";
            this.comboCommodity.Size = new System.Drawing.Size(150, 20);
            this.comboCommodity.TabIndex = 1;
            this.comboCommodity.SelectionChangeCommitted += new System.EventHandler(this.comboCommodity_SelectionChangeCommitted);
            // 
            // labTrancCode
            // 
            this.labTrancCode.Location = new System.Drawing.Point(12, 45);
            this.labTrancCode.Name = "labTrancCode";
            this.labTrancCode.Size = new System.Drawing.Size(70, 18);
            this.labTrancCode.TabIndex = 2;
            this.labTrancCode.Text = "交易代码";
            // 
            // comboTranc
            // 
            this.comboTranc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTranc.Location = new System.Drawing.Point(90, 42);
            this.comboTranc.Name = "comboTranc";
            this.comboTranc.Size = new System.Drawing.Size(150, 20);
            this.comboTranc.TabIndex = 3;
            // 
            // groupBoxB_S
            // 
            this.groupBoxB_S.Controls.Add(this.radioB);
            this.groupBoxB_S.Controls.Add(this.radioS);
            this.groupBoxB_S.Location = new System.Drawing.Point(12, 70);
            this.groupBoxB_S.Name = "groupBoxB_S";
            this.groupBoxB_S.Size = new System.Drawing.Size(228, 42);
            this.groupBoxB_S.TabIndex = 4;
            this.groupBoxB_S.TabStop = false;
            // 
            // radioB
            // 
            this.radioB.Checked = true;
            this.radioB.ForeColor = System.Drawing.Color.Red;
            this.radioB.Location = new System.Drawing.Point(15, 14);
            this.radioB.Name = "radioB";
            this.radioB.Size = new System.Drawing.Size(90, 22);
            this.radioB.TabIndex = 0;
            this.radioB.TabStop = true;
            this.radioB.CheckedChanged += new System.EventHandler(this.radioB_CheckedChanged);
            // 
            // radioS
            // 
            this.radioS.ForeColor = System.Drawing.Color.Green;
            this.radioS.Location = new System.Drawing.Point(120, 14);
            this.radioS.Name = "radioS";
            this.radioS.Size = new System.Drawing.Size(90, 22);
            this.radioS.TabIndex = 1;
            // 
            // groupBoxO_L
            // 
            this.groupBoxO_L.Controls.Add(this.radioO);
            this.groupBoxO_L.Controls.Add(this.radioL);
            this.groupBoxO_L.Location = new System.Drawing.Point(12, 115);
            this.groupBoxO_L.Name = "groupBoxO_L";
            this.groupBoxO_L.Size = new System.Drawing.Size(228, 42);
            this.groupBoxO_L.TabIndex = 5;
            this.groupBoxO_L.TabStop = false;
            // 
            // radioO
            // 
            this.radioO.Checked = true;
            this.radioO.Location = new System.Drawing.Point(15, 14);
            this.radioO.Name = "radioO";
            this.radioO.Size = new System.Drawing.Size(90, 22);
            this.radioO.TabIndex = 0;
            this.radioO.TabStop = true;
            // 
            // radioL
            // 
            this.radioL.Location = new System.Drawing.Point(120, 14);
            this.radioL.Name = "radioL";
            this.radioL.Size = new System.Drawing.Size(90, 22);
            this.radioL.TabIndex = 1;
            // 
            // labPrice
            // 
            this.labPrice.Location = new System.Drawing.Point(12, 168);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(70, 18);
            this.labPrice.TabIndex = 6;
            this.labPrice.Text = "价格";
            // 
            // numericPrice
            // 
            this.numericPrice.DecimalPlaces = 2;
            this.numericPrice.Location = new System.Drawing.Point(90, 165);
            this.numericPrice.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericPrice.Name = "numericPrice";
            this.numericPrice.Size = new System.Drawing.Size(150, 21);
            this.numericPrice.TabIndex = 7;
            // 
            // labQty
            // 
            this.labQty.Location = new System.Drawing.Point(12, 198);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(70, 18);
            this.labQty.TabIndex = 8;
            this.labQty.Text = "数量";
            // 
            // numericQty
            // 
            this.numericQty.Location = new System.Drawing.Point(90, 195);
            this.numericQty.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericQty.Name = "numericQty";
            this.numericQty.Size = new System.Drawing.Size(150, 21);
            this.numericQty.TabIndex = 9;
            // 
            // buttonOrder
            // 
            this.buttonOrder.Location = new System.Drawing.Point(90, 228);
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size(150, 30);
            this.buttonOrder.TabIndex = 10;
            this.buttonOrder.Text = "下单";
            this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // statusInfo
            // 
            this.statusInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.info });
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.TabIndex = 11;
            // 
            // info
            // 
            this.info.Name = "info";
            this.info.Spring = true;
            this.info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormOrder
            // 
            this.AcceptButton = this.buttonOrder;
            this.ClientSize = new System.Drawing.Size(254, 292);
            this.Controls.Add(this.labComCode);
            this.Controls.Add(this.comboCommodity);
            this.Controls.Add(this.labTrancCode);
            this.Controls.Add(this.comboTranc);
            this.Controls.Add(this.groupBoxB_S);
            this.Controls.Add(this.groupBoxO_L);
            this.Controls.Add(this.labPrice);
            this.Controls.Add(this.numericPrice);
            this.Controls.Add(this.labQty);
            this.Controls.Add(this.numericQty);
            this.Controls.Add(this.buttonOrder);
            this.Controls.Add(this.statusInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报单";
            this.Load += new System.EventHandler(this.FormOrder_Load);
            this.groupBoxB_S.ResumeLayout(false);
            this.groupBoxO_L.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericQty)).EndInit();
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
