using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeControlLib
{
    /// <summary>
    /// 行情显示控件: one quote tile. It paints the commodity name, the current sell and buy prices
    /// and the high and low over its category background, and has a context menu of TradeMenu
    /// items whose enabled state the owner decides through _ShowMenu.
    /// </summary>
    public class TradeCtrl : UserControl
    {
        #region 属性字段

        /// <summary>定义交易控件的高度 (every tile uses the same size; owners scale it by font)</summary>
        public static int m_iHeight = 119;

        /// <summary>定义交易控件的宽度</summary>
        public static int m_iWidth = 170;

        /// <summary>Asks the owner for the state of the named menu; the owner answers through contextMenuStripHQCtrlEnable.</summary>
        public delegate bool ShowMenu(string menuname);

        /// <summary>Raised with "TradeCtrl" when the tile's context menu opens.</summary>
        public event ShowMenu _ShowMenu;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStripHQCtrl;
        private DrawProperties m_oDrawProperties = new DrawProperties();
        private DrawState m_emDrawState = DrawState.Drawbg2;
        private string m_strTradeName = string.Empty;
        private string m_strCommodityID = string.Empty;

        /// <summary>商品代码</summary>
        public string CommodityID
        {
            get { return m_strCommodityID; }
            set { m_strCommodityID = value; }
        }

        #endregion

        #region 构造

        public TradeCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法集合

        /// <summary>
        /// 设置背景图片: the category image is stretched over the whole tile.
        /// </summary>
        public void SetBackGroundImage(Image image)
        {
            this.BackgroundImage = image;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 初始化交易控件: takes the shared tile size and fills the context menu in TradeMenu order.
        /// </summary>
        public void InitTradeCtrl()
        {
            this.Size = new Size(m_iWidth, m_iHeight);
            this.contextMenuStripHQCtrl.Items.Clear();
            foreach (TradeMenu em in Enum.GetValues(typeof(TradeMenu)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(GetTradeMenuText(em));
                item.Tag = em;
                this.contextMenuStripHQCtrl.Items.Add(item);
            }
            this.ContextMenuStrip = this.contextMenuStripHQCtrl;
            this.Invalidate();
        }

        public void SetTradeNameLable(string strName)
        {
            m_strTradeName = strName;
            this.Invalidate();
        }

        public void SetHightPrice(string strPrice)
        {
            m_oDrawProperties.m_strhight = strPrice;
            this.Invalidate();
        }

        public void SetLowPrice(string strPrice)
        {
            m_oDrawProperties.m_strlow = strPrice;
            this.Invalidate();
        }

        public void SetCurrentPriceSell(string strPrice)
        {
            m_oDrawProperties.m_strCurrentPriceSe = strPrice;
            this.Invalidate();
        }

        public void SetCurrentPriceBuy(string strPrice)
        {
            m_oDrawProperties.m_strCurrentPriceBy = strPrice;
            this.Invalidate();
        }

        /// <summary>
        /// 设置右键菜单项是否可用
        /// </summary>
        public void contextMenuStripHQCtrlEnable(bool bEnable)
        {
            foreach (ToolStripItem item in this.contextMenuStripHQCtrl.Items)
            {
                item.Enabled = bEnable;
            }
        }

        /// <summary>
        /// 显示或隐藏右键菜单: false while the screen is locked, true on unlock.
        /// </summary>
        public void SetShowMenu(bool bShow)
        {
            if (!bShow)
            {
                this.contextMenuStripHQCtrl.Close();
            }
            this.ContextMenuStrip = bShow ? this.contextMenuStripHQCtrl : null;
        }

        private static string GetTradeMenuText(TradeMenu em)
        {
            switch (em)
            {
                case TradeMenu.em_OpenPrice_S:
                    return "市价建仓";
                case TradeMenu.em_ClosePrice_S:
                    return "市价平仓";
                default:
                    return "指价建仓";
            }
        }

        #endregion

        #region 绘制

        /// <summary>
        /// Name in the top quarter, sell and buy prices in the middle half, high and low in the
        /// bottom quarter; a frame is drawn while the mouse is over the tile.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            int iHalf = w / 2;
            int iTop = h / 4;
            int iBottom = h * 3 / 4;
            int iCaption = iTop + (iBottom - iTop) / 3;

            using (StringFormat sf = new StringFormat())
            using (Font fontName = new Font(this.Font, FontStyle.Bold))
            using (Font fontPrice = new Font(this.Font.FontFamily, this.Font.Size * 1.5f, FontStyle.Bold))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                g.DrawString(m_strTradeName, fontName, Brushes.Black, new RectangleF(0, 0, w, iTop), sf);

                g.DrawString("卖出价", this.Font, Brushes.Black, new RectangleF(0, iTop, iHalf, iCaption - iTop), sf);
                g.DrawString("买入价", this.Font, Brushes.Black, new RectangleF(iHalf, iTop, w - iHalf, iCaption - iTop), sf);
                g.DrawString(m_oDrawProperties.m_strCurrentPriceSe, fontPrice, Brushes.Red, new RectangleF(0, iCaption, iHalf, iBottom - iCaption), sf);
                g.DrawString(m_oDrawProperties.m_strCurrentPriceBy, fontPrice, Brushes.Green, new RectangleF(iHalf, iCaption, w - iHalf, iBottom - iCaption), sf);

                g.DrawString("高 " + m_oDrawProperties.m_strhight, this.Font, Brushes.Black, new RectangleF(0, iBottom, iHalf, h - iBottom), sf);
                g.DrawString("低 " + m_oDrawProperties.m_strlow, this.Font, Brushes.Black, new RectangleF(iHalf, iBottom, w - iHalf, h - iBottom), sf);
            }

            if (m_emDrawState == DrawState.Drawbg3)
            {
                g.DrawRectangle(Pens.Orange, 0, 0, w - 1, h - 1);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_emDrawState = DrawState.Drawbg3;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_emDrawState = DrawState.Drawbg2;
            this.Invalidate();
        }

        private void contextMenuStripHQCtrl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_ShowMenu != null)
            {
                _ShowMenu("TradeCtrl");
            }
        }

        #endregion

        #region 实例化控件

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripHQCtrl = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStripHQCtrl
            // 
            this.contextMenuStripHQCtrl.Name = "contextMenuStripHQCtrl";
            this.contextMenuStripHQCtrl.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHQCtrl_Opening);
            // 
            // TradeCtrl
            // 
            this.DoubleBuffered = true;
            this.Name = "TradeCtrl";
            this.Size = new System.Drawing.Size(m_iWidth, m_iHeight);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
