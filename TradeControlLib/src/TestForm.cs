/*
 * Test window that places one TradeCtrl, filled with fixed sample values, in a docked panel and
 * arranges the panel's controls in a grid. The constructor scales TradeCtrl's static m_iHeight and
 * m_iWidth by the form font. The Load handler adds the control and then lays it out, so the layout
 * uses the scaled sizes. The commodity XML is read when the form is built, through the
 * commodityClass field initializer.
 */
using System.Windows.Forms;

namespace TradeControlLib
{
    /// <summary>
    /// TestForm
    /// </summary>
    public class TestForm : Form
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>定义交易控件的高度</summary>
        private const int TradeCtrl_m_iHeight = 119;

        /// <summary>定义交易控件的宽度</summary>
        private const int TradeCtrl_m_iWidth = 170;
        private System.Windows.Forms.Panel panel1;

        CommodityClass commodityClass = new CommodityClass();
        /// <summary>
        /// Half the gap in pixels: controls sit 2 * 10 = 20 pixels apart and 20 pixels from the
        /// panel's top and left edges.
        /// </summary>
        private int m_iTradeCtrl = 10;

        /// <summary>
        /// TestForm
        /// </summary>
        public TestForm()
        {
            InitializeComponent();

            float ff_iOriFontSize = this.Font.Size;
            //缩小控件的大小
            float ff_iFontSizeRatio = 9f / ff_iOriFontSize;
            //调整交易控件的高度和宽度
            TradeCtrl.m_iHeight = (int)(TradeCtrl_m_iHeight / ff_iFontSizeRatio);
            TradeCtrl.m_iWidth = (int)(TradeCtrl_m_iWidth / ff_iFontSizeRatio);
        }

        /// <summary>
        /// TestForm_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TestForm_Load(object sender, System.EventArgs e)
        {
            AddTradeCtrl();
            MoveTradeCtrl(panel1);
        }

        /// <summary>
        /// 添加交易控件
        /// </summary>
        private void AddTradeCtrl()
        {
            try
            {
                TradeCtrl oTradeCtrl = new TradeCtrl();
                // Setting Parent adds the control to panel1.Controls, which MoveTradeCtrl walks.
                oTradeCtrl.Parent = this.panel1;
                // With no categories loaded, this index throws, and the catch leaves the control
                // in the panel without the later set-up.
                oTradeCtrl.SetBackGroundImage(this.commodityClass.commodityClassList[0].c_backImage);
                oTradeCtrl.InitTradeCtrl();
                oTradeCtrl.SetTradeNameLable("再生银");
                oTradeCtrl.SetHightPrice("222.22");
                oTradeCtrl.SetLowPrice("222.22");
                oTradeCtrl.SetCurrentPriceSell("222.22");
                oTradeCtrl.SetCurrentPriceBuy("222.22");
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// 移动交易控件
        /// </summary>
        /// <param name="panel">面板</param>
        private void MoveTradeCtrl(System.Windows.Forms.Panel panel)
        {
            int i = 0;//水平股数
            int j = 0;//垂直股数
            int k = 0;
            panel.VerticalScroll.Value = 0;
            foreach (Control c in panel.Controls)
            {
                // At the default sizes, slot (i, j) starts at x = 20 * (i + 1) + 170 * i and y =
                // 20 * (j + 1) + 119 * j; slot (1, 0) is at x 210, y 20.
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(
                    m_iTradeCtrl * 2 * (i + 1) + TradeCtrl.m_iWidth * i,
                    m_iTradeCtrl * 2 * (j + 1) + j * TradeCtrl.m_iHeight,
                    TradeCtrl.m_iWidth,
                    TradeCtrl.m_iHeight);

                // A control stays on the current row while its right edge fits within the panel's
                // width.
                if (panel.Bounds.Width >= r.Right)
                {
                    i++;

                    c.SetBounds(r.X, r.Y, r.Width, r.Height);
                }
                else
                {
                    // Otherwise the control wraps to the next row, except the first control (k is
                    // 0) or a control on a still-empty row (i is 0), which is placed at column 0
                    // of the current row.
                    if (k != 0 && i != 0)
                    {
                        j++;
                    }
                    i = 0;
                    c.SetBounds(
                        m_iTradeCtrl * 2 * (i + 1) + TradeCtrl.m_iWidth * i,
                        m_iTradeCtrl * 2 * (j + 1) + j * TradeCtrl.m_iHeight,
                        r.Width,
                        r.Height);
                    i++;
                }
                k++;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 266);
            this.panel1.TabIndex = 0;
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.panel1);
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.Load += new System.EventHandler(this.TestForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
