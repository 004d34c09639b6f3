/*
 * Shows one listed order's details and lets the user take some or all of its remaining quantity.
 * The constructor fills the labels from the pending data and from the main form's current
 * commodity. The confirm button checks the typed count, shows a colored summary dialog and, if the
 * user accepts, builds an order request and queues it on the thread pool. The worker thread sends
 * the order through the main form's data process, waits for this window's handle, then hands the
 * response back to the UI thread with Invoke. On success the main form is refreshed and this form
 * closes; on failure the returned message is shown.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

using TradeClientApp.DataVO;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;


namespace TradeClientApp.SubForm
{
    /// <summary>
    /// 摘单确认窗体
    /// </summary>
    public class PendingSure : Form
    {
        /// <summary>
        /// Supplies the current commodity, commodity info lookups, the data process that sends the
        /// order, and RefreshData after a successful take.
        /// </summary>
        private MainForm mainForm;
        private TradeClientApp.DataVO.PendingDataVO pendingData;
        private System.Drawing.Color messageBoxColor;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbCommodityID;
        private System.Windows.Forms.Label lbCommodityIDValue;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityNameValue;
        private System.Windows.Forms.Label lbOrderNO;
        private System.Windows.Forms.Label lbOrderNOValue;
        private System.Windows.Forms.Label lbOrderPrice;
        private System.Windows.Forms.Label lbOrderPriceValue;
        private System.Windows.Forms.Label lbOrderNum;
        private System.Windows.Forms.Label lbOrderNumValue;
        private System.Windows.Forms.Label lbOrderNumBalance;
        private System.Windows.Forms.Label lbOrderNumBalanceValue;
        private System.Windows.Forms.Label lbOrderPerson;
        private System.Windows.Forms.Label lbOrderPersonValue;
        private System.Windows.Forms.Label lbOrderTime;
        private System.Windows.Forms.Label lbOrderTimeValue;
        private System.Windows.Forms.Label lbPendingCount;
        private System.Windows.Forms.TextBox tbPendingCount;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Status-bar text showing the commodity's minimum change quantity, set in SetControl.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel minNum;

        /// <summary>
        /// Carries the response from the thread-pool worker back to the UI thread through Invoke.
        /// </summary>
        private delegate void ResponseVOCallback(ResponseVO resultMessage);

        /// <summary>
        /// Buy/sell direction, 1 meaning buy per the request comment below; it indexes
        /// Global.BuySellStrArr, picks the dialog color and is sent as both BuySell and
        /// SettleBasis.
        /// </summary>
        private short BS = 1;

        public PendingSure(MainForm form, PendingDataVO data, short buysell)
        {
            // Must run before SetControl, which writes into the controls created here.
            InitializeComponent();

            Icon = (System.Drawing.Icon)Global.M_ResourceManager.GetObject("Logo.ico");

            mainForm = form;
            this.pendingData = data;
            this.BS = buysell;
            SetControl();
        }

        private void SetControl()
        {
            // The commodity ID comes from the main form's current selection, not from the pending
            // data.
            lbCommodityIDValue.Text = mainForm.currentCommodity;
            TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo = mainForm.GetCommodityInfo(lbCommodityIDValue.Text);
            lbCommodityNameValue.Text = commodityInfo.CommodityName;
            lbOrderNOValue.Text = pendingData.ON.ToString();
            lbOrderNumValue.Text = pendingData.OQ.ToString();
            lbOrderPriceValue.Text = pendingData.OP.ToString();
            lbOrderNumBalanceValue.Text = pendingData.SQ.ToString();
            // The owner ID passes through Global.Hide before display, and the confirm dialog
            // quotes this displayed text.
            lbOrderPersonValue.Text = Global.Hide(pendingData.BI.ToString());
            lbOrderTimeValue.Text = pendingData.OT.ToString();
            // Prefills the count with the remaining balance and selects it so typing replaces it;
            // with a balance of 30 the box shows 30, and confirming takes all of it.
            tbPendingCount.Text = lbOrderNumBalanceValue.Text;
            tbPendingCount.SelectAll();
            minNum.Text = string.Format("最小变动数量为{0}", commodityInfo.MinQty);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Validation shows its own message boxes, so a false result simply ends the click.
            if (ValidatePendingCount())
            {
                System.Text.StringBuilder sbMessage = new System.Text.StringBuilder();

                sbMessage.Append(string.Format("藏品代码：{0}", this.lbCommodityIDValue.Text)).Append("\r\n");
                sbMessage.Append(string.Format("藏品价格：{0}", this.lbOrderPriceValue.Text)).Append("\r\n");
                sbMessage.Append(string.Format("藏品数量：{0}", this.tbPendingCount.Text)).Append("\r\n");
                sbMessage.Append(string.Format("买卖方式：{0}", Global.BuySellStrArr[BS])).Append("\r\n").Append("\r\n");

                sbMessage.Append(string.Format("您是否确认与“ {0}”交易", this.lbOrderPersonValue.Text)).Append("\r\n");
                sbMessage.Append(string.Format("“{0}”（藏品代码：{1}）", this.lbCommodityNameValue.Text, this.lbCommodityIDValue.Text)).Append("\r\n").Append("并进行交割？").Append("\r\n").Append("\r\n");

                sbMessage.Append("确认后系统将生成电子合同，您可在").Append("\r\n");
                sbMessage.Append("“报表查询”—“历史成交记录”中查看并打印").Append("\r\n").Append("\r\n");

                sbMessage.Append("买卖需谨慎，请确认后提交");

                MessageForm msgForm = new MessageForm("挂单信息", sbMessage.ToString(), 0);

                // Red text when BS is 1, green for any other value.
                msgForm.ForeColor = BS == 1 ? System.Drawing.Color.Red : System.Drawing.Color.Green;

                msgForm.Owner = this;
                msgForm.Height = 210;
                // Blocks until the dialog closes; the user's choice is then read from isOK.
                msgForm.ShowDialog();
                msgForm.Dispose();
                if (msgForm.isOK)
                {
                    PendingOrder();
                }
            }
        }

        /// <summary>
        /// Builds the request from the label and text box contents rather than from pendingData, so
        /// price and pending number are parsed back from what SetControl wrote.
        /// </summary>
        private void PendingOrder()
        {
            //摘牌
            OrderRequestVO orderRequestVO = new OrderRequestVO();
            orderRequestVO.UserID = Global.UserID;
            // Customer number is the firm ID with "00" appended.
            orderRequestVO.CustomerID = Global.FirmID + "00";               //客户号码
            orderRequestVO.MarketID = string.Empty;                           //品种不在下单界面显示，下单不需要该字段
            orderRequestVO.BuySell = BS;                                  //买卖方向  1–买入，-1-卖出
            orderRequestVO.CommodityID = lbCommodityIDValue.Text;          //商品编码
            orderRequestVO.Price = Convert.ToDouble(lbOrderPriceValue.Text);                 //委托价格
            // The count has already passed the digit-only and balance checks in
            // ValidatePendingCount.
            orderRequestVO.Quantity = Convert.ToInt32(tbPendingCount.Text);                       //委托数量
            orderRequestVO.SettleBasis = BS;                              //交收方式
            orderRequestVO.CloseMode = 1;                      //开平仓  平仓，开仓；1-开仓，2平仓
            orderRequestVO.BillType = 0;                         //订单类型
            orderRequestVO.OperatoeType = 1;                       //委托类型 1-摘牌下单，2-市场下单
            orderRequestVO.PendingNO = this.lbOrderNOValue.Text;                    //挂牌单号
            WriteLog.WriteMsg("下单线程提交，等待程序处理");

            WaitCallback _wcbOrder = new WaitCallback(this.Order);
            // Sending on a pool thread keeps the UI thread responsive; this method returns right
            // after queuing.
            ThreadPool.QueueUserWorkItem(_wcbOrder, orderRequestVO);
        }

        private void Order(object _orderRequestVO)
        {
            OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;

            // Runs on the pool thread, so no control may be touched until the Invoke below.
            ResponseVO respVO = mainForm.dataProcess.Order(orderRequestVO);
            ResponseVOCallback me = new ResponseVOCallback(this.OrderMessage);
            // Invoke needs a window handle, so the worker waits for it first.
            HandleCreated();
            this.Invoke(me, new object[] { respVO });
        }

        /// <summary>
        /// Runs on the UI thread via Invoke; RetCode 0 means success, any other code shows
        /// RetMessage and leaves the form open for another try.
        /// </summary>
        private void OrderMessage(ResponseVO responseVO)
        {
            if (responseVO.RetCode == 0)
            {
                MessageBox.Show("摘单成功", "提示", MessageBoxButtons.OK);
                mainForm.RefreshData();
                this.Close();
            }
            else
            {
                MessageBox.Show(responseVO.RetMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //等待Form生成。解决Invoke异常
        private void HandleCreated()
        {
            // Polls every 100 ms on the worker thread until the handle exists.
            while (!this.IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }

        //验证数据
        private bool ValidatePendingCount()
        {
            bool result = true;
            // Only digits are accepted, so signs, spaces and decimal points fail; "-5" and "1.5"
            // are rejected here.
            Regex regex = new Regex(@"^\d+$");
            if (string.IsNullOrEmpty(tbPendingCount.Text))
            {
                MessageBox.Show("摘单数量不能为空", "提示", MessageBoxButtons.OK);
                result = false;
            }
            else if (!regex.IsMatch(tbPendingCount.Text) || Convert.ToInt32(tbPendingCount.Text) <= 0)
            {
                // Also reached for "0", since the check rejects counts of zero or less.
                MessageBox.Show("摘单数量必须是非负整数", "提示", MessageBoxButtons.OK);
                result = false;
            }
            else if (Convert.ToInt32(tbPendingCount.Text) > Convert.ToInt32(lbOrderNumBalanceValue.Text))
            {
                // With a remaining balance of 30, a count of 40 stops here.
                MessageBox.Show("摘单数量不能大于剩余挂单量", "提示", MessageBoxButtons.OK);
                result = false;
            }
            else
            {
                // The count must be a multiple of MinQty: with MinQty 5, 15 passes and 12 fails
                // because 12 % 5 is 2. If no commodity info is found, this check is skipped and
                // the count is accepted.
                TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo = mainForm.GetCommodityInfo(lbCommodityIDValue.Text);
                if (commodityInfo != null)
                {
                    if (Convert.ToInt32(tbPendingCount.Text) % Convert.ToInt32(commodityInfo.MinQty) != 0)
                    {
                        MessageBox.Show("摘单数量不符合要求", "提示", MessageBoxButtons.OK);
                        result = false;
                    }
                }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only during explicit disposal, then lets the base Form
            // release the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels, the count text box and the two buttons, and wires the confirm and
        /// cancel click handlers; tbPendingCount is the only editable input.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.lbCommodityIDValue = new System.Windows.Forms.Label();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityNameValue = new System.Windows.Forms.Label();
            this.lbOrderNO = new System.Windows.Forms.Label();
            this.lbOrderNOValue = new System.Windows.Forms.Label();
            this.lbOrderPrice = new System.Windows.Forms.Label();
            this.lbOrderPriceValue = new System.Windows.Forms.Label();
            this.lbOrderNum = new System.Windows.Forms.Label();
            this.lbOrderNumValue = new System.Windows.Forms.Label();
            this.lbOrderNumBalance = new System.Windows.Forms.Label();
            this.lbOrderNumBalanceValue = new System.Windows.Forms.Label();
            this.lbOrderPerson = new System.Windows.Forms.Label();
            this.lbOrderPersonValue = new System.Windows.Forms.Label();
            this.lbOrderTime = new System.Windows.Forms.Label();
            this.lbOrderTimeValue = new System.Windows.Forms.Label();
            this.lbPendingCount = new System.Windows.Forms.Label();
            this.tbPendingCount = new System.Windows.Forms.TextBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.minNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(132, 34);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityID.TabIndex = 0;
            this.lbCommodityID.Text = "商品代码：";
            // 
            // lbCommodityIDValue
            // 
            this.lbCommodityIDValue.AutoSize = true;
            this.lbCommodityIDValue.Location = new System.Drawing.Point(205, 34);
            this.lbCommodityIDValue.Name = "lbCommodityIDValue";
            this.lbCommodityIDValue.Size = new System.Drawing.Size(11, 12);
            this.lbCommodityIDValue.TabIndex = 0;
            this.lbCommodityIDValue.Text = "-";
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(132, 75);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityName.TabIndex = 0;
            this.lbCommodityName.Text = "商品名称：";
            // 
            // lbCommodityNameValue
            // 
            this.lbCommodityNameValue.AutoSize = true;
            this.lbCommodityNameValue.Location = new System.Drawing.Point(205, 75);
            this.lbCommodityNameValue.Name = "lbCommodityNameValue";
            this.lbCommodityNameValue.Size = new System.Drawing.Size(11, 12);
            this.lbCommodityNameValue.TabIndex = 0;
            this.lbCommodityNameValue.Text = "-";
            // 
            // lbOrderNO
            // 
            this.lbOrderNO.AutoSize = true;
            this.lbOrderNO.Location = new System.Drawing.Point(132, 109);
            this.lbOrderNO.Name = "lbOrderNO";
            this.lbOrderNO.Size = new System.Drawing.Size(53, 12);
            this.lbOrderNO.TabIndex = 0;
            this.lbOrderNO.Text = "挂单号：";
            // 
            // lbOrderNOValue
            // 
            this.lbOrderNOValue.AutoSize = true;
            this.lbOrderNOValue.Location = new System.Drawing.Point(193, 109);
            this.lbOrderNOValue.Name = "lbOrderNOValue";
            this.lbOrderNOValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderNOValue.TabIndex = 0;
            this.lbOrderNOValue.Text = "-";
            // 
            // lbOrderPrice
            // 
            this.lbOrderPrice.AutoSize = true;
            this.lbOrderPrice.Location = new System.Drawing.Point(132, 152);
            this.lbOrderPrice.Name = "lbOrderPrice";
            this.lbOrderPrice.Size = new System.Drawing.Size(65, 12);
            this.lbOrderPrice.TabIndex = 0;
            this.lbOrderPrice.Text = "挂单价格：";
            // 
            // lbOrderPriceValue
            // 
            this.lbOrderPriceValue.AutoSize = true;
            this.lbOrderPriceValue.Location = new System.Drawing.Point(205, 152);
            this.lbOrderPriceValue.Name = "lbOrderPriceValue";
            this.lbOrderPriceValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderPriceValue.TabIndex = 0;
            this.lbOrderPriceValue.Text = "-";
            // 
            // lbOrderNum
            // 
            this.lbOrderNum.AutoSize = true;
            this.lbOrderNum.Location = new System.Drawing.Point(132, 190);
            this.lbOrderNum.Name = "lbOrderNum";
            this.lbOrderNum.Size = new System.Drawing.Size(65, 12);
            this.lbOrderNum.TabIndex = 0;
            this.lbOrderNum.Text = "挂单数量：";
            // 
            // lbOrderNumValue
            // 
            this.lbOrderNumValue.AutoSize = true;
            this.lbOrderNumValue.Location = new System.Drawing.Point(205, 190);
            this.lbOrderNumValue.Name = "lbOrderNumValue";
            this.lbOrderNumValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderNumValue.TabIndex = 0;
            this.lbOrderNumValue.Text = "-";
            // 
            // lbOrderNumBalance
            // 
            this.lbOrderNumBalance.AutoSize = true;
            this.lbOrderNumBalance.Location = new System.Drawing.Point(132, 230);
            this.lbOrderNumBalance.Name = "lbOrderNumBalance";
            this.lbOrderNumBalance.Size = new System.Drawing.Size(77, 12);
            this.lbOrderNumBalance.TabIndex = 0;
            this.lbOrderNumBalance.Text = "剩余挂单量：";
            // 
            // lbOrderNumBalanceValue
            // 
            this.lbOrderNumBalanceValue.AutoSize = true;
            this.lbOrderNumBalanceValue.Location = new System.Drawing.Point(214, 231);
            this.lbOrderNumBalanceValue.Name = "lbOrderNumBalanceValue";
            this.lbOrderNumBalanceValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderNumBalanceValue.TabIndex = 0;
            this.lbOrderNumBalanceValue.Text = "-";
            // 
            // lbOrderPerson
            // 
            this.lbOrderPerson.AutoSize = true;
            this.lbOrderPerson.Location = new System.Drawing.Point(132, 265);
            this.lbOrderPerson.Name = "lbOrderPerson";
            this.lbOrderPerson.Size = new System.Drawing.Size(53, 12);
            this.lbOrderPerson.TabIndex = 0;
            this.lbOrderPerson.Text = "所属人：";
            // 
            // lbOrderPersonValue
            // 
            this.lbOrderPersonValue.AutoSize = true;
            this.lbOrderPersonValue.Location = new System.Drawing.Point(193, 266);
            this.lbOrderPersonValue.Name = "lbOrderPersonValue";
            this.lbOrderPersonValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderPersonValue.TabIndex = 0;
            this.lbOrderPersonValue.Text = "-";
            // 
            // lbOrderTime
            // 
            this.lbOrderTime.AutoSize = true;
            this.lbOrderTime.Location = new System.Drawing.Point(132, 305);
            this.lbOrderTime.Name = "lbOrderTime";
            this.lbOrderTime.Size = new System.Drawing.Size(65, 12);
            this.lbOrderTime.TabIndex = 0;
            this.lbOrderTime.Text = "挂单时间：";
            // 
            // lbOrderTimeValue
            // 
            this.lbOrderTimeValue.AutoSize = true;
            this.lbOrderTimeValue.Location = new System.Drawing.Point(205, 306);
            this.lbOrderTimeValue.Name = "lbOrderTimeValue";
            this.lbOrderTimeValue.Size = new System.Drawing.Size(11, 12);
            this.lbOrderTimeValue.TabIndex = 0;
            this.lbOrderTimeValue.Text = "-";
            // 
            // lbPendingCount
            // 
            this.lbPendingCount.AutoSize = true;
            this.lbPendingCount.Location = new System.Drawing.Point(132, 340);
            this.lbPendingCount.Name = "lbPendingCount";
            this.lbPendingCount.Size = new System.Drawing.Size(65, 12);
            this.lbPendingCount.TabIndex = 1;
            this.lbPendingCount.Text = "摘单数量：";
            // 
            // tbPendingCount
            // 
            this.tbPendingCount.Location = new System.Drawing.Point(201, 336);
            this.tbPendingCount.Name = "tbPendingCount";
            this.tbPendingCount.Size = new System.Drawing.Size(100, 21);
            this.tbPendingCount.TabIndex = 2;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(123, 383);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 23);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确 认";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(225, 383);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minNum});
            this.statusStrip1.Location = new System.Drawing.Point(0, 432);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(448, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // minNum
            // 
            this.minNum.Name = "minNum";
            this.minNum.Size = new System.Drawing.Size(0, 17);
            // 
            // PendingSure
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(448, 454);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.tbPendingCount);
            this.Controls.Add(this.lbPendingCount);
            this.Controls.Add(this.lbOrderTimeValue);
            this.Controls.Add(this.lbOrderPersonValue);
            this.Controls.Add(this.lbOrderNumBalanceValue);
            this.Controls.Add(this.lbOrderNumValue);
            this.Controls.Add(this.lbOrderPriceValue);
            this.Controls.Add(this.lbOrderNOValue);
            this.Controls.Add(this.lbCommodityNameValue);
            this.Controls.Add(this.lbCommodityIDValue);
            this.Controls.Add(this.lbOrderTime);
            this.Controls.Add(this.lbOrderPerson);
            this.Controls.Add(this.lbOrderNumBalance);
            this.Controls.Add(this.lbOrderNum);
            this.Controls.Add(this.lbOrderPrice);
            this.Controls.Add(this.lbOrderNO);
            this.Controls.Add(this.lbCommodityName);
            this.Controls.Add(this.lbCommodityID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PendingSure";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "确认";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
