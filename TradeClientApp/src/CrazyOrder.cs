/*
 * Quick-order window built on FormOrder. One button submits a buy at the sell price and the other
 * a sell at the buy price, each with the entered quantity. It hides the base form's direction,
 * price and order controls and moves the quantity row up. It then fills two base hooks: ShowPrice
 * writes the current prices onto the buttons, and EnableOrder switches them on or off. Like
 * BillOrder, it keeps a single instance that Dispose clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp
{
    /// <summary>
    /// 疯狂报单（快速下单）：买入、卖出两个按钮，点击即以对手价（买入取卖一价、卖出取买一价）
    /// 按所填数量下单，不弹确认框。价格来自所选商品的行情或主窗体 SetOrderInfo 带入的行情。
    /// </summary>
    public class CrazyOrder : FormOrder
    {
        private static volatile CrazyOrder instance = null;

        private System.Windows.Forms.Button buttonBuy;
        private System.Windows.Forms.Button buttonSell;

        public CrazyOrder()
        {
            // Set before the layout changes so the fast-order flag is in place for the base form
            // from construction on.
            m_bFastOrder = true;
            InitializeCrazyOrder();
        }

        public static new CrazyOrder Instance()
        {
            if (instance == null)
            {
                lock (typeof(CrazyOrder))
                {
                    if (instance == null)
                    {
                        instance = new CrazyOrder();
                    }
                }
            }
            return instance;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the current singleton clears the field, so a later Instance call builds a fresh
            // window.
            if (instance == this)
            {
                instance = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 价格显示在买卖按钮上
        /// </summary>
        protected override void ShowPrice()
        {
            // The buy button shows the sell price because buying takes the opposite side. The
            // 0.#### format keeps up to four decimals and drops trailing zeros, so 12.5000 shows
            // as 12.5 and 12.34567 as 12.3457.
            buttonBuy.Text = radioB.Text + "\r\n" + m_dSellPrice.ToString("0.####");
            buttonSell.Text = radioS.Text + "\r\n" + m_dBuyPrice.ToString("0.####");
        }

        protected override void EnableOrder(bool enable)
        {
            // Both buttons follow the base form's enable state in place of the hidden order
            // button.
            buttonBuy.Enabled = enable;
            buttonSell.Enabled = enable;
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            // Side 1 (buy) pairs with m_dSellPrice and side 2 (sell) with m_dBuyPrice, matching
            // the labels that ShowPrice writes.
            SubmitOrder(1, m_dSellPrice);
        }

        private void buttonSell_Click(object sender, EventArgs e)
        {
            SubmitOrder(2, m_dBuyPrice);
        }

        /// <summary>
        /// 在报单窗口的布局上，用买入、卖出按钮代替买卖方向、价格和下单按钮
        /// </summary>
        private void InitializeCrazyOrder()
        {
            this.buttonBuy = new System.Windows.Forms.Button();
            this.buttonSell = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.groupBoxB_S.Visible = false;
            this.labPrice.Visible = false;
            this.numericPrice.Visible = false;
            this.buttonOrder.Visible = false;
            // AcceptButton is cleared so that Enter in the quantity box submits nothing; every
            // order needs an explicit button click.
            this.AcceptButton = null;
            // The quantity row moves up into the space left by the hidden controls.
            this.labQty.Location = new System.Drawing.Point(12, 83);
            this.numericQty.Location = new System.Drawing.Point(90, 80);
            // 
            // buttonBuy
            // 
            this.buttonBuy.ForeColor = System.Drawing.Color.Red;
            this.buttonBuy.Location = new System.Drawing.Point(12, 168);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(110, 60);
            this.buttonBuy.TabIndex = 12;
            this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
            // 
            // buttonSell
            // 
            this.buttonSell.ForeColor = System.Drawing.Color.Green;
            this.buttonSell.Location = new System.Drawing.Point(130, 168);
            this.buttonSell.Name = "buttonSell";
            this.buttonSell.Size = new System.Drawing.Size(110, 60);
            this.buttonSell.TabIndex = 13;
            this.buttonSell.Click += new System.EventHandler(this.buttonSell_Click);
            // 
            // CrazyOrder
            // 
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.buttonSell);
            this.Name = "CrazyOrder";
            this.Text = "疯狂报单";
            // ShowPrice runs on Load so the buttons carry prices as soon as the window opens.
            this.Load += new System.EventHandler(this.CrazyOrder_Load);
            this.ResumeLayout(false);
        }

        private void CrazyOrder_Load(object sender, EventArgs e)
        {
            ShowPrice();
        }
    }
}
