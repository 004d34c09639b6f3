/*
 * Dialog that takes a listed card. It fills the direction and price from the card and its quote,
 * asks for confirmation, then sends the order on a pool thread and returns to the UI thread with
 * the reply. The direction is opposite to the card's side, and the price can be edited only in the
 * limit variant. _waitCommit is true from the start of confirmation until the reply is handled,
 * and IsWaitCommit exposes it. Success closes the form; a failed reply keeps it open with submit
 * enabled again.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    /// <summary>
    /// 摘牌单：在选中的牌面上下单（市价摘牌取牌面价，指价摘牌价格可改），订立方向与牌面相反
    /// </summary>
    public class DelistOrderForm : Form, TMainForm.IOrderForm
    {
        private TMainForm _ParentForm = null;
        private CardInfo _Card = null;
        /// <summary>
        /// Default only; the constructor always overwrites it.
        /// </summary>
        private TradeType _TradeType = TradeType.ShiJiaDan;
        /// <summary>
        /// Written only on the UI thread: before the confirm dialog, on cancel or exception, and in
        /// OrderMessage.
        /// </summary>
        private Boolean _waitCommit = false;

        private NumericUpDown numericUpDownPrice = new NumericUpDown();
        private NumericUpDown numericUpDownQty = new NumericUpDown();
        private Button buttonSubmit = new Button();
        private Button buttonCancel = new Button();

        public DelistOrderForm(TMainForm parentForm, CardInfo card, TradeType tradeType)
        {
            _ParentForm = parentForm;
            _Card = card;
            _TradeType = tradeType;

            // XianJiaDan is the limit variant; every other trade type gets the market title.
            this.Text = tradeType == TradeType.XianJiaDan ? "指价摘牌" : "市价摘牌";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(260, 190);

            // With no quote yet for the listing, the price stays at 0.
            CardHQInfo quote = GlobalInfo.g_cCardHQInfoList.GetLock(card.LISTING_ID);
            // 卖牌（"2"）上买入，取交货价；买牌上卖出，取收货价
            decimal price = quote == null ? 0m : (card.BuyOrSell == "2" ? quote.SellPrice : quote.BuyPrice);
            AddRow(0, "挂牌号：", new Label() { Text = card.LISTING_ID });
            AddRow(1, "产品：", new Label() { Text = card.COMMODITY_ID });
            AddRow(2, "方向：", new Label() { Text = Global.BuySellStrArr[GetBuySell()] });
            numericUpDownPrice.DecimalPlaces = 2;
            numericUpDownPrice.Maximum = 99999999m;
            // Value must fall within 0 to 99999999, so Maximum is set before it; DecimalPlaces 2
            // affects only the display.
            numericUpDownPrice.Value = price;
            numericUpDownPrice.Enabled = tradeType == TradeType.XianJiaDan;
            AddRow(3, "价格：", numericUpDownPrice);
            // A Minimum of 1 also raises the initial value from 0 to 1.
            numericUpDownQty.Minimum = 1;
            numericUpDownQty.Maximum = 99999;
            AddRow(4, "数量：", numericUpDownQty);

            buttonSubmit.Text = "确定";
            buttonSubmit.Location = new Point(50, 150);
            buttonSubmit.Click += new EventHandler(buttonSubmit_Click);
            buttonCancel.Text = "取消";
            buttonCancel.Location = new Point(140, 150);
            buttonCancel.Click += delegate { this.Close(); };
            this.Controls.Add(buttonSubmit);
            this.Controls.Add(buttonCancel);
        }

        /// <summary>
        /// Rows are 26 pixels apart; row 3 puts the label at y 92 and the control at y 90.
        /// </summary>
        private void AddRow(int row, String title, Control control)
        {
            this.Controls.Add(new Label() { Text = title, Location = new Point(20, 14 + row * 26), Size = new Size(70, 20) });
            control.Location = new Point(95, 12 + row * 26);
            control.Size = new Size(140, 20);
            this.Controls.Add(control);
        }

        private short GetBuySell()
        {
            // A sell card ("2") is taken by buying; any other value is taken by selling.
            return (short)(_Card.BuyOrSell == "2" ? BuySell.BUY : BuySell.SALE);
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                OrderRequestVO orderRequestVO = new OrderRequestVO();
                orderRequestVO.UserID = Global.UserID;
                orderRequestVO.MarketID = string.Empty;
                orderRequestVO.ListingID = _Card.LISTING_ID;
                orderRequestVO.CommodityID = _Card.COMMODITY_ID;
                orderRequestVO.BuySell = GetBuySell();
                // The decimal price and quantity are converted to the double and long fields of
                // the request.
                orderRequestVO.Price = Convert.ToDouble(numericUpDownPrice.Value);
                orderRequestVO.Quantity = Convert.ToInt64(numericUpDownQty.Value);
                orderRequestVO.SettleBasis = (short)SettleBasis.OPEN;
                orderRequestVO.TradeType = (short)_TradeType;
                // 市价摘牌不限价差，同回购单
                orderRequestVO.DotDiff = _TradeType == TradeType.XianJiaDan ? (short)0 : (short)32767;
                // The confirmation text indexes SettleBasisStrArr and BuySellStrArr with the enum
                // values, showing settlement basis then direction.
                String msg = string.Format("产品：{0}\r\n产品价格：{1}   产品数量：{2}\r\n交收方式：{3}{4}\r\n\r\n确定下单吗？  ",
                                           orderRequestVO.CommodityID,
                                           orderRequestVO.Price,
                                           orderRequestVO.Quantity,
                                           Global.SettleBasisStrArr[(int)orderRequestVO.SettleBasis],
                                           Global.BuySellStrArr[Convert.ToInt32(orderRequestVO.BuySell)]);
                // Set before the modal confirm so IsWaitCommit reports true while it is open;
                // every path that does not reach the pool thread resets it.
                _waitCommit = true;
                MessageForm fom2 = new MessageForm("订单信息", msg, 0, StatusBarType.ACTIVE);
                fom2.Owner = this;
                fom2.ShowDialog();
                fom2.Dispose();
                if (!fom2.isOK)
                {
                    _waitCommit = false;
                    return;
                }
                // Disabled so a second click cannot queue another order while one is in flight.
                buttonSubmit.Enabled = false;
                Logger.wirte(MsgType.Normal, "下单线程提交，等待程序处理");
                // The order call runs on the thread pool so the dialog stays responsive.
                ThreadPool.QueueUserWorkItem(new WaitCallback(Order), orderRequestVO);
            }
            catch (Exception ex)
            {
                _waitCommit = false;
                Logger.wirte(ex);
            }
        }

        private void Order(Object _orderRequestVO)
        {
            ResponseVO responseVO = null;
            try
            {
                // An exception here leaves responseVO null, and OrderMessage reports that as an
                // unknown error.
                responseVO = _ParentForm.dataProcess.Order((OrderRequestVO)_orderRequestVO);
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            // BeginInvoke returns to the UI thread because OrderMessage touches controls; the call
            // is reached even after an exception.
            this.BeginInvoke(new Action<ResponseVO>(OrderMessage), responseVO);
        }

        private void OrderMessage(ResponseVO responseVO)
        {
            // Clears the wait flag and re-enables submit on every outcome.
            _waitCommit = false;
            buttonSubmit.Enabled = true;
            // RetCode 0 means success: show the notice, then close the form.
            if (responseVO != null && responseVO.RetCode == 0)
            {
                MessageForm fom2 = new MessageForm("提示", "操作成功！", 1, StatusBarType.INFORMATION);
                fom2.Owner = this;
                fom2.ShowDialog();
                fom2.Dispose();
                this.Close();
                return;
            }
            // A null reply shows a generic message; otherwise the server text is followed by its
            // code, for example text[-1].
            String msg = responseVO == null ? "未知异常!" : string.Format("{0}[{1}]", responseVO.RetMessage, responseVO.RetCode);
            MessageForm fom = new MessageForm("系统提示", msg, 1, StatusBarType.HINTERROR);
            fom.Owner = this;
            fom.ShowDialog();
            fom.Dispose();
        }

        /// <summary>
        /// 确认后到应答返回前为 true
        /// </summary>
        public Boolean IsWaitCommit
        {
            get { return _waitCommit; }
        }
    }
}
