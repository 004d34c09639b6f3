/*
 * Styles the trading window, owner-draws its tab headers, resizes the order panel when the
 * splitter moves, and handles the order-entry controls. The selected order-mode tab is held in
 * clickNum, which decides three things: which picture-box tab paints highlighted, what
 * buttonSubmit does, and which vertical layout setHeight applies. Double-clicks on the holding
 * grids prefill direction, price and quantity in the order panel. Combo handlers write CloseMode,
 * SetDoubleClick and AutoAddBSPQ into the IniData singleton and read them back. Slow lookups
 * (GetCom, Qty, ButConditionOrder, ConditionOrderReq) run on the ThreadPool and hand results back
 * to the UI thread through Invoke.
 */
#region using

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PluginInterface;
using SoftKeyboard;
using ToolsLibrary;
using TradeClientApp.Library;
using static TradeClientApp.Library.Global;
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;
using TradeVersionInfo;
#endregion using

namespace TradeClientApp
{
    public partial class T8MainForm : Form, IMainformBase
    {
        #region 初始化 界面样式
        /// <summary>
        /// 根据界面类型设置界面控件的显示样式
        /// </summary>
        private void SetSkin()
        {
            // Group boxes and the close-mode radio buttons get a transparent background, so the
            // parent's background shows through them.
            groupBoxOrder.BackColor = Color.Transparent;
            groupBoxB_S.BackColor = Color.Transparent;
            groupBoxO_L.BackColor = Color.Transparent;
            gbCloseMode.BackColor = Color.Transparent;

            rbCloseT.BackColor = Color.Transparent;
            rbCloseH.BackColor = Color.Transparent;

            // Only direct Label children are changed; other controls inside the group box keep
            // their own background colors.
            foreach (Control c in groupBoxOrder.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }

            groupBoxGNCommodit.BackColor = Color.Transparent;
            panelTop.BackColor = Color.Transparent;
            foreach (Control c in groupBoxGNCommodit.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }
            // In OwnerDrawFixed mode tabMain raises DrawItem, so header painting goes to
            // tabMain_DrawItem. A mode that is already owner-drawn is left as it is.
            if (this.tabMain.DrawMode == TabDrawMode.Normal)
            {
                this.tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            }

            // Each tab page is made transparent, and every GroupBox placed directly on a page gets
            // Gainsboro. The page color is set inside the control loop, so a page with no controls
            // keeps its color.
            for (int i = 0; i < tabMain.TabCount; i++)
            {
                foreach (Control c in tabMain.TabPages[i].Controls)
                {
                    tabMain.TabPages[i].BackColor = Color.Transparent;
                    if (c is GroupBox)
                    {
                        c.BackColor = Color.Gainsboro;
                    }
                }
            }

            MFF2.groupBoxTrade.BackColor = Color.Gainsboro;

            // Every result grid in the MFF2 to MFF9 windows takes its cell style and header style
            // from controlLayout, so all the grids look the same.
            MFF2.dgUnTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF2.dgTradeOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF3.dgAllOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF4.dgTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF5.dgHoldingCollect.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            MFF5.dgHoldingDetail.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF9.dgAllConditionOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF9.dgAllConditionOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF8.dgPreDelegate.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            MFF2.dgUnTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF2.dgTradeOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            MFF3.dgAllOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            MFF4.dgTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            MFF5.dgHoldingCollect.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            MFF5.dgHoldingDetail.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            MFF8.dgPreDelegate.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            MFF9.dgAllConditionOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            // Grid backgrounds use the same Gainsboro as the group boxes on the tab pages.
            MFF2.dgUnTrade.BackgroundColor = Color.Gainsboro;
            MFF2.dgTradeOrder.BackgroundColor = Color.Gainsboro;

            MFF3.dgAllOrder.BackgroundColor = Color.Gainsboro;

            MFF4.dgTrade.BackgroundColor = Color.Gainsboro;

            MFF5.dgHoldingCollect.BackgroundColor = Color.Gainsboro;
            MFF5.dgHoldingDetail.BackgroundColor = Color.Gainsboro;

            MFF8.dgPreDelegate.BackgroundColor = Color.Gainsboro;

            MFF9.dgAllConditionOrder.BackgroundColor = Color.Gainsboro;
        }

        /// <summary>
        /// DrawItem fires once per tab, but this handler repaints every tab header on each call.
        /// The selected tab is worked out inside DrawTab from SelectedIndex, not from e.State.
        /// </summary>
        private void tabMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            for (int i = 0; i < tabMain.TabCount; i++)
            {
                DrawTab(e.Graphics, tabMain.TabPages[i], i);
            }
        }

        public void DrawTab(Graphics g, TabPage tabPage, int nIndex)
        {
            // Builds a closed seven-point outline with 3-pixel chamfered corners on the side away
            // from the page. It fills the outline with a texture brush from
            // ControlLayout.SkinImage, draws the edge with the button-highlight pen, and then
            // centers the caption in the tab rectangle.
            Rectangle recBounds = this.tabMain.GetTabRect(nIndex);
            RectangleF tabTextArea = (RectangleF)this.tabMain.GetTabRect(nIndex);
            bool bSelected = (this.tabMain.SelectedIndex == nIndex);
            Point[] pt = new Point[7];
            // For tabs on top with bounds Left=10, Top=0, Right=90, Bottom=20, the points are
            // (10,20), (10,3), (13,0), (87,0), (90,3), (90,20), then back to (10,20). Any other
            // alignment uses the mirrored shape with the corners cut at the bottom.
            if (this.tabMain.Alignment == TabAlignment.Top)
            {
                pt[0] = new Point(recBounds.Left, recBounds.Bottom);
                pt[1] = new Point(recBounds.Left, recBounds.Top + 3);
                pt[2] = new Point(recBounds.Left + 3, recBounds.Top);
                pt[3] = new Point(recBounds.Right - 3, recBounds.Top);
                pt[4] = new Point(recBounds.Right, recBounds.Top + 3);
                pt[5] = new Point(recBounds.Right, recBounds.Bottom);
                pt[6] = new Point(recBounds.Left, recBounds.Bottom);
            }
            else
            {
                pt[0] = new Point(recBounds.Left, recBounds.Top);
                pt[1] = new Point(recBounds.Right, recBounds.Top);
                pt[2] = new Point(recBounds.Right, recBounds.Bottom - 3);
                pt[3] = new Point(recBounds.Right - 3, recBounds.Bottom);
                pt[4] = new Point(recBounds.Left + 3, recBounds.Bottom);
                pt[5] = new Point(recBounds.Left, recBounds.Bottom - 3);
                pt[6] = new Point(recBounds.Left, recBounds.Top);
            }
            Brush br = new TextureBrush(ControlLayout.SkinImage);
            g.FillPolygon(br, pt);
            g.DrawPolygon(SystemPens.ButtonHighlight, pt);
            // On the selected tab, lines in the page's BackColor are drawn over the edge where the
            // tab meets the page (two lines for Top, three for Bottom) so the tab blends into it.
            // Left and Right alignment draw no such lines.
            if (bSelected)
            {
                Pen p2 = new Pen(tabPage.BackColor);

                switch (this.tabMain.Alignment)
                {
                    case TabAlignment.Top:
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Bottom, recBounds.Right - 1, recBounds.Bottom);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Bottom + 1, recBounds.Right - 1, recBounds.Bottom + 1);
                        break;
                    case TabAlignment.Bottom:
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top, recBounds.Right - 1, recBounds.Top);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top - 1, recBounds.Right - 1, recBounds.Top - 1);
                        g.DrawLine(p2, recBounds.Left + 1, recBounds.Top - 2, recBounds.Right - 1, recBounds.Top - 2);
                        break;
                }

                p2.Dispose();
            }
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // The selected tab's caption is drawn in red; the others use the page's ForeColor.
            br = new SolidBrush(tabPage.ForeColor);
            if (bSelected)
            {
                br = new SolidBrush(Color.Red);
            }
            g.DrawString(tabPage.Text, this.Font, br, tabTextArea, stringFormat);
            br.Dispose();
        }

        private void m_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // offset is how much wider Panel2 is than its AutoScrollMinSize width. The extra width
            // is shared out in bands: first to the order controls, then to the commodity box and
            // the quote labels. A zero offset returns at once; a negative one sets every share to
            // zero, which restores the base sizes.
            int offset = m_splitContainer.Panel2.Width - m_splitContainer.Panel2.AutoScrollMinSize.Width;
            int groupBoxOrderOffset = 0; int buysellgapOffset = 0; int panelLeftOffset = 0; int panelRightOffset = 0;
            if (offset == 0)
                return;
            if (offset < 0)
            {
                groupBoxOrderOffset = 0;
                buysellgapOffset = 0;
                panelRightOffset = 0;
                panelLeftOffset = 0;
            }
            else if (offset > 0 && offset <= 30)
            {
                // Up to 30 pixels, all the extra width goes to both the order group box and its
                // inner controls; for example, offset 20 makes both shares 20.
                groupBoxOrderOffset = offset;
                buysellgapOffset = offset;
                panelRightOffset = 0;
                panelLeftOffset = 0;
            }
            else if (offset > 30 && offset <= 50)
            {
                // From 31 to 50, the order group box takes the whole offset while its inner
                // controls stop at 30.
                groupBoxOrderOffset = offset;
                buysellgapOffset = 30;
                panelRightOffset = 0;
                panelLeftOffset = 0;
            }
            else if (offset > 50 && offset <= 120)
            {
                // From 51 to 120, the shares are capped at 50 and 30, and the rest goes to the
                // commodity box and the labels. For example, offset 100 gives 50, 30, 50 and 50.
                groupBoxOrderOffset = 50;
                buysellgapOffset = 30;
                panelRightOffset = offset - 50;
                panelLeftOffset = offset - 50;
            }
            else
            {
                // Above 120, the label shift stops at 70 while the commodity box keeps growing.
                // For example, offset 200 gives panelRightOffset 150 and panelLeftOffset 70.
                groupBoxOrderOffset = 50;
                buysellgapOffset = 30;
                panelRightOffset = offset - 50;
                panelLeftOffset = 70;
            }
            // Every new size below is a base value plus an offset, so a zero base width for the
            // order group box stops all resizing.
            if (0 == controlLayout.groupBoxOrder_Width)
                return;
            // Sizes and positions are recomputed from the stored base values instead of being
            // incremented, so repeated splitter moves do not add up.
            groupBoxOrder.Width = controlLayout.groupBoxOrder_Width + groupBoxOrderOffset;                            // 交易模块宽度
            comboMarKet.Width = controlLayout.comboMarKet_Width + buysellgapOffset;
            comboTranc.Width = controlLayout.comboTranc_Width + buysellgapOffset;
            comboCommodity.Width = controlLayout.comboCommodity_Width + buysellgapOffset;
            groupBoxB_S.Width = controlLayout.groupBoxB_S_Width + buysellgapOffset;                                    // 买卖方向
            groupBoxO_L.Width = controlLayout.groupBoxO_L_Width + buysellgapOffset;                                    // 开平方式
            numericQty.Width = controlLayout.numericQty_Width + buysellgapOffset;
            numericLPrice.Width = controlLayout.numericLPrice_Width + buysellgapOffset;
            buttonAddPre.Left = controlLayout.buttonAddPre_Left + buysellgapOffset;                            // 加入预埋单按钮

            gbCloseMode.Width = controlLayout.groupBoxCloseMode_Width + buysellgapOffset;
            rbCloseH.Left = controlLayout.radioCloseH_Left + buysellgapOffset;
            groupBoxGNCommodit.Width = controlLayout.groupBoxGNCommodit_Width + panelRightOffset;                    // 合约模块宽度
            // The commodity box moves right by the same amount the order box grew, so the two stay
            // next to each other.
            groupBoxGNCommodit.Left = controlLayout.groupBoxGNCommodit_Left + groupBoxOrderOffset;

            // Each caption label and its value label move by the same panelLeftOffset, so they
            // stay aligned as a pair.
            labelAvg.Left = controlLayout.labelAvg_Left + panelLeftOffset;                                              // 均价
            labelAvgV.Left = controlLayout.labelAvgV_Left + panelLeftOffset;
            labelLiquidToday.Left = controlLayout.labelLiquidToday_Left + panelLeftOffset;                              // 今日平仓盈亏
            labelLiquidTodayV.Left = controlLayout.labelLiquidTodayV_Left + panelLeftOffset;
            labelChange.Left = controlLayout.labelChange_Left + panelLeftOffset;                                        // 涨幅
            labelChangeV.Left = controlLayout.labelChangeV_Left + panelLeftOffset;
            labelLow.Left = controlLayout.labelLow_Left + panelLeftOffset;                                              // 当日最低
            labelLowV.Left = controlLayout.labelLowV_Left + panelLeftOffset;
            labelBidVol.Left = controlLayout.labelBidVol_Left + panelLeftOffset;                                        // 买盘挂单总数
            labelBidVolV.Left = controlLayout.labelBidVolV_Left + panelLeftOffset;
            labelOfferVol.Left = controlLayout.labelOfferVol_Left + panelLeftOffset;                                    // 卖盘挂单总数
            labelOfferVolV.Left = controlLayout.labelOfferVolV_Left + panelLeftOffset;

            butMinLine.Left = controlLayout.butMinLine_Left + panelLeftOffset;                                          // 分时上一步、回延伸、下一步按钮
        }
        #endregion 初始化 界面样式

        #region 下单面板设置

        private void radioO_CheckedChanged(object sender, EventArgs e)
        {
            // When the transfer combo is on its first entry, the limit-price label, the
            // limit-price box and the close-mode group are hidden.
            if (comboBoxTransfer.SelectedIndex == 0)
            {
                comboBoxTransfer.SelectedIndex = 0;
                labelLPrice.Visible = false;
                numericLPrice.Visible = false;
                gbCloseMode.Visible = false;
            }
        }

        private void labPrice_DoubleClick(object sender, EventArgs e)
        {
        }

        private void numericLPrice_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects as many characters as the current Value's text has, so the next typed digits
            // replace the price.
            numericLPrice.Select(0, numericLPrice.Value.ToString().Length);
        }

        private void radioS_CheckedChanged(object sender, EventArgs e)
        {
            // Re-checks which direction and open/close radio options are enabled for the commodity
            // currently in comboCommodity.
            setRadioEnable(comboCommodity.Text.ToString());
        }

        /// <summary>
        /// The soft keyboard is created on the first click, bound to textBoxPwd, and reused
        /// afterwards.
        /// </summary>
        private SoftKey softKeyBoard = null;

        private void picSoftKey_Click(object sender, EventArgs e)
        {
            if (softKeyBoard == null)
            {
                softKeyBoard = new SoftKey(this.textBoxPwd);                ///软键盘初始化
            }
            // A click toggles the keyboard: if it is visible it is hidden; otherwise it is
            // repositioned with SoftKeyLocation and then shown.
            if (softKeyBoard.Visible)                                               ///软键盘显示隐藏控制
            {
                softKeyBoard.Hide();
                return;
            }
            softKeyBoard.SoftKeyLocation();
            softKeyBoard.Show();
        }

        private void picSoftKey_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picSoftKey_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void picSoftKey_MouseHover(object sender, EventArgs e)
        {
            picSoftKey.Cursor = Cursors.Hand;
        }

        private void picSoftKey_MouseEnter(object sender, EventArgs e)
        {
            // Entering and leaving swap picSoftKey between two images from the resource manager as
            // hover feedback.
            picSoftKey.Image = (Image)M_ResourceManager.GetObject("TradeImg_enterKeyBoard");
        }

        private void picSoftKey_MouseLeave(object sender, EventArgs e)
        {
            picSoftKey.Image = (Image)M_ResourceManager.GetObject("TradeImg_defalutKeyBoard");
        }
        #endregion 下单面板设置

        #region 持仓窗口

        private void dgHoldingCollect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // setValue decides whether the double-clicked row can be used; when it returns false,
            // the "goods does not exist" message is shown instead. Buy-side columns select
            // direction index 1, price from the commodity's Bid and quantity from BuyVHolding.
            // Sell-side columns select index 0, price from Offer and quantity from SellVHolding.
            // Any other column changes nothing here.
            if (setValue(MFF5.dgHoldingCollect, e))
            {
                string getCommInfoFalid = M_ResourceManager.GetString("TradeStr_MainFormF5_QuickOrderFailed");
                // commData is read before any column check. A null result only fails once Bid or
                // Offer is read inside the try blocks, where it is reported as a failed quick
                // order.
                CommData commData = dataProcess.QueryGNCommodityInfo(marketID, currentCommodity);

                if (e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyVHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["BuyAvg"].Index)
                {
                    comboBoxBuyOrSall.SelectedIndex = 1;
                    comboBoxTransfer.SelectedIndex = 1;
                    try
                    {
                        // Bid is turned into text and passed through ToDecimal. A NumericUpDown
                        // rejects values outside its Minimum to Maximum range with
                        // ArgumentOutOfRangeException, which lands in the catch below.
                        numericUpDownPrice.Value = ToDecimal(commData.Bid + "");
                        numericUpDownNum.Value = ToDecimal(MFF5.dgHoldingCollect["BuyVHolding", e.RowIndex].Value.ToString());
                    }
                    catch (Exception)
                    {
                        FillInfoText(getCommInfoFalid, ErrorColor, displayInfo);
                        return;
                    }

                }
                else if (e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellHolding"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellAvg"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingCollect.Columns["SellVHolding"].Index)
                {
                    comboBoxBuyOrSall.SelectedIndex = 0;
                    comboBoxTransfer.SelectedIndex = 1;
                    try
                    {
                        numericUpDownPrice.Value = ToDecimal(commData.Offer + "");
                        numericUpDownNum.Value = ToDecimal(MFF5.dgHoldingCollect["SellVHolding", e.RowIndex].Value.ToString());
                    }
                    catch
                    {
                        FillInfoText(getCommInfoFalid, ErrorColor, displayInfo);
                        return;
                    }
                }



            }
            else
            {
                string getCommInfoFalid = M_ResourceManager.GetString("TradeStr_MainFormF5_NotExistGoods");
                FillInfoText(getCommInfoFalid, ErrorColor, displayInfo);
                return;
            }
        }
        /// <summary>
        /// 持仓明续窗体双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHoldingDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Price and B_S columns prefill the order. Buy rows select direction index 1
            // and sell rows index 0, matching the summary grid handler. The transfer combo is
            // moved off entry 0, and the quantity comes from Cur_Open.
            if (setValue(MFF5.dgHoldingDetail, e))
            {
                numericUpDownPrice_Enter(null, null);
                CommData commData = dataProcess.QueryGNCommodityInfo(marketID, currentCommodity);
                if (e.ColumnIndex == MFF5.dgHoldingDetail.Columns["Price"].Index ||
                    e.ColumnIndex == MFF5.dgHoldingDetail.Columns["B_S"].Index)
                {
                    // The B_S cell is compared with the localized buy and sell captions. A row
                    // matching neither leaves the direction as it was.
                    string radioBuy = M_ResourceManager.GetString("TradeStr_RadioB");
                    string radioSell = M_ResourceManager.GetString("TradeStr_RadioS");
                    if (MFF5.dgHoldingDetail["B_S", e.RowIndex].Value.Equals(radioBuy))
                    {
                        comboBoxBuyOrSall.SelectedIndex = 1;
                    }
                    else if (MFF5.dgHoldingDetail["B_S", e.RowIndex].Value.Equals(radioSell))
                    {
                        comboBoxBuyOrSall.SelectedIndex = 0;
                    }
                    if (comboBoxTransfer.SelectedIndex == 0)
                    {
                        comboBoxTransfer.SelectedIndex = 1;
                    }
                    try
                    {
                        if (labelLPrice.Visible && numericUpDownPrice.Visible)
                        {
                            // The limit price is copied from the row only while both the
                            // limit-price label and the price box are visible. A parse failure or
                            // out-of-range value shows the quick-order-failed message.
                            numericLPrice.Value = decimal.Parse(MFF5.dgHoldingDetail["Price", e.RowIndex].Value.ToString());
                        }
                        numericUpDownNum.Value = ToDecimal(MFF5.dgHoldingDetail["Cur_Open", e.RowIndex].Value.ToString());
                    }
                    catch (Exception)
                    {
                        string getCommInfoFalid = M_ResourceManager.GetString("TradeStr_MainFormF5_QuickOrderFailed");
                        FillInfoText(getCommInfoFalid, ErrorColor, displayInfo);
                        return;
                    }
                }
            }
            else
            {
                string getCommInfoFalid = M_ResourceManager.GetString("TradeStr_MainFormF5_NotExistGoods");
                FillInfoText(getCommInfoFalid, ErrorColor, displayInfo);
                return;
            }
        }
        #endregion 持仓窗体

        #region 放入交易模块的下单按钮设置

        /// <summary>
        /// 给选项卡样式改变按钮的边框，并画出其中的文字
        /// </summary>
        /// <param name="e"></param>
        /// <param name="label"></param>
        private void changeBorder(PaintEventArgs e, PictureBox label)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen p = Pens.Black;
            // The tab outline is a trapezoid running from (0,0) down to (8,h-1), across to
            // (w-8,h-1), and up to (w,0).
            Point[] point = new Point[4];
            point[0] = new Point(0, 0);
            point[1] = new Point(8, label.Height - 1);
            point[2] = new Point(label.Width - 8, label.Height - 1);
            point[3] = new Point(label.Width, 0);
            // A tab is highlighted (white fill, bold red text) when its Name contains the digit in
            // clickNum; for example, clickNum 2 matches "pictureBox2". Other tabs get regular
            // black text.
            if (label.Name.Contains(clickNum.ToString()))
            {

                e.Graphics.FillPolygon(Brushes.White, point);

                font = new Font("宋体", 11f, FontStyle.Bold);

                PicClickBrush = Brushes.Red;
            }
            else
            {

                font = new Font("宋体", 11f, FontStyle.Regular);
                PicClickBrush = Brushes.Black;
            }

            Image img;
            try
            {
                // Substring(10, 1) takes the character after the ten-letter prefix "pictureBox",
                // so "pictureBox3" loads images\imageBt3.gif from a path relative to the working
                // directory. A missing file or a name too short for the substring leaves img null,
                // and no icon is drawn.
                img = System.Drawing.Image.FromFile("images\\imageBt" + label.Name.Substring(10, 1) + ".gif");

            }
            catch (System.Exception)
            {
                img = null;
            }
            if (img != null)
            {
                e.Graphics.DrawImage(img, 8, 3);
            }
            if (label.Tag != null)
            {
                int imgWidth = 0;
                if (img != null)
                {
                    imgWidth = img.Width;
                }
                // 第一次要改变文字的大小，使其最大限度的符合tag框的大小
                if (isRunOnceDraw == true)
                {
                    // The shrink runs only while isRunOnceDraw is set. The first width comes from
                    // label.Font. Then, while text width + 15 + icon width is greater than label
                    // width + 2, the font is rebuilt at 10, 9, 8 points and so on, and measured
                    // again. For example, with label width 80, icon 16 and text 60, 91 > 82, so
                    // shrinking starts.
                    int fontSize = 10;
                    var textWidth = e.Graphics.MeasureString(label.Tag.ToString(), label.Font);
                    float tagWidth = textWidth.Width;
                    while (tagWidth + 15 + imgWidth > label.Width + 2)
                    {
                        font = new Font(font.FontFamily, fontSize--, font.Style);
                        tagWidth = e.Graphics.MeasureString(label.Tag.ToString(), font).Width;
                    }
                    // 使得以后都无须调整文字大小了。
                    isRunOnceDraw = false;

                }

                // The caption comes from Tag and is drawn just right of the icon, at x = icon
                // width + 8.
                e.Graphics.DrawString(label.Tag.ToString(), font, PicClickBrush, imgWidth + 8, 3);
            }

            //划笔，把button的样式给画出来

            e.Graphics.DrawLine(p, 0, 0, 8, label.Height - 1);
            // With the line above, these draw the left slant, the bottom and the right slant; the
            // top edge is left undrawn.
            e.Graphics.DrawLine(p, 8, label.Height - 1, label.Width - 8, label.Height - 1);
            e.Graphics.DrawLine(p, label.Width - 8, label.Height - 1, label.Width - 1, 0);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The picture-box tabs share this Paint handler, which passes the box being painted to
            // changeBorder.
            PictureBox label = sender as PictureBox;
            changeBorder(e, label);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            PictureBox pictureClick = sender as PictureBox;

            // The previously selected box, found by the name "pictureBox" plus clickNum, is
            // invalidated so it repaints without the highlight.
            foreach (Control con in panelPicBt.Controls)
            {
                if (con.Name == "pictureBox" + clickNum)
                {
                    con.Invalidate();
                    break;
                }
            }
            // The new clickNum is the digit after "pictureBox" in the clicked box's name.
            // Invalidating the clicked box makes changeBorder repaint it highlighted.
            clickNum = Convert.ToInt32(pictureClick.Name.Substring(10, 1));

            pictureClick.Invalidate();

            // Boxes 1 to 4 are brought to the front in order, then the clicked one last, so it
            // sits on top of any neighbour it overlaps.
            pictureBox1.BringToFront();
            pictureBox2.BringToFront();
            pictureBox3.BringToFront();
            pictureBox4.BringToFront();
            pictureClick.BringToFront();
            // setHeight compares the button's Text with ConditionOrderStr, so the caption must be
            // copied from Tag before setHeight is called.
            buttonSubmit.Text = pictureClick.Tag.ToString();
            setHeight();
            // Mode 4 locks manual price entry and turns on SetDoubleClick and AutoAddBSPQ. With
            // AutoAddBSPQ on, a direction change copies sPrice or bPrice into the price box. Every
            // other mode turns both flags off.
            if (clickNum == 4)
            {
                numericUpDownPrice.Enabled = false;
                IniData.GetInstance().SetDoubleClick = true;
                IniData.GetInstance().AutoAddBSPQ = true;
            }
            else
            {
                numericUpDownPrice.Enabled = true;
                IniData.GetInstance().SetDoubleClick = false;
                IniData.GetInstance().AutoAddBSPQ = false;
            }
        }

        /// <summary>
        /// 设置界面样式高度
        /// </summary>
        private void setHeight()
        {
            // In the condition-order layout, panelTiaoJian is shown and the submit button moves
            // into it, 20 pixels right of dateTimePicker. The top panel gets the full
            // topPanelHeight, and the split container moves down by aotuHeight. Other layouts move
            // that same height from the top panel to the split container; for example, with
            // topPanelHeight 200 and aotuHeight 40, the top panel is 200 in one layout and 160 in
            // the other.
            if (buttonSubmit.Text == ConditionOrderStr)
            {
                panelTiaoJian.Visible = true;
                panelPicBt.Location = new Point(panelPicBt.Location.X, picBtPanelLocationY);
                buttonSubmit.Parent = this.panelTiaoJian;
                buttonSubmit.Location = new Point(dateTimePicker.Location.X + dateTimePicker.Width + 20,
                                                  dateTimePicker.Location.Y - 2);
                panelTop.Height = topPanelHeight;
                m_splitContainer.Location = new Point(m_splitContainer.Location.X, bottonY + aotuHeight);
                m_splitContainer.Height = bottonHeight;
                buttonSubmit.BringToFront();
                // The transfer combo has four entries in normal mode and two in condition mode.
                // Removing index 2 twice drops the third and fourth entries. The count checks make
                // each branch idempotent.
                if (this.comboBoxTransfer.Items.Count == 4)
                {
                    this.comboBoxTransfer.Items.RemoveAt(2);
                    this.comboBoxTransfer.Items.RemoveAt(2);
                }
                this.comboBoxTransfer.SelectedIndex = 0;
            }
            else
            {
                panelTiaoJian.Visible = false;
                panelPicBt.Location = new Point(panelPicBt.Location.X, picBtPanelLocationY - aotuHeight);
                buttonSubmit.Location = pointSubmitBt;
                buttonSubmit.Parent = this.panel1;
                panelTop.Height = topPanelHeight - aotuHeight;
                m_splitContainer.Location = new Point(m_splitContainer.Location.X, bottonY);
                m_splitContainer.Height = bottonHeight + aotuHeight;
                // Restores the third and fourth entries with number prefixes startKeyNum + 2 and
                // startKeyNum + 3; for example, startKeyNum 1 gives "3." and "4.".
                if (this.comboBoxTransfer.Items.Count == 2)
                {
                    string item2 = M_ResourceManager.GetString("TradeStr_TransferToday");
                    this.comboBoxTransfer.Items.Add((startKeyNum + 2) + "." + item2);
                    string item3 = M_ResourceManager.GetString("Global_CloseModeStrArr2");
                    this.comboBoxTransfer.Items.Add((startKeyNum + 3) + "." + item3);
                }
            }
        }

        #endregion // 放入交易模块的下单按钮设置 结束

        #region 下单计算
        /// <summary>
        /// 下单条件改变触发 例:买；开；限价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTransfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item whose text contains the HQStr_Dingli string switches the label to the
            // can-amount text and resets the selection to 0 with the limit-price controls hidden.
            // Any other item shows the grantable-amount text and sets CloseMode.
            String canSellStr = M_ResourceManager.GetString("HQStr_Dingli");
            if (comboBoxTransfer.SelectedItem != null && comboBoxTransfer.SelectedItem.ToString().Contains(canSellStr))
            {
                string canSellText = M_ResourceManager.GetString("TradeStr_T8MainForm_CanAmount");
                labelCanTransfer.Text = canSellText;
                comboBoxTransfer.SelectedIndex = 0;
                labelLPrice.Visible = false;
                numericLPrice.Visible = false;
                gbCloseMode.Visible = false;
            }
            else
            {
                string realCanSellText = M_ResourceManager.GetString("TradeStr_T8MainForm_CanGrantAmount");
                labelCanTransfer.Text = realCanSellText;

                //喊话提示
                KeyTip(2);
                // Index 1 maps to CloseMode 1 and index 2 to CloseMode 2. Every other index,
                // including 0 and -1 (no selection), maps to CloseMode 3.
                if (this.comboBoxTransfer.SelectedIndex == 1)
                {
                    IniData.GetInstance().CloseMode = 1;
                }
                else if (this.comboBoxTransfer.SelectedIndex == 2)
                {
                    IniData.GetInstance().CloseMode = 2;
                }
                else
                {
                    IniData.GetInstance().CloseMode = 3;
                }
                // CloseMode is read back from IniData, and only mode 3 shows the limit-price label
                // and box.
                switch (IniData.GetInstance().CloseMode)
                {
                    case 1:
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        break;
                    case 2:
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        break;
                    case 3:
                        labelLPrice.Visible = true;
                        numericLPrice.Visible = true;
                        break;
                    default:
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        break;
                }
            }
            // Both the transfer handler and the direction handler clear IsChangePrice on every
            // change.
            this.IsChangePrice = false;
        }
        /// <summary>
        /// 买卖方向改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBuyOrSall_SelectedIndexChanged(object sender, EventArgs e)
        {
            // setBS1ToPrice runs first. Then, when AutoAddBSPQ is on (order mode 4), index 0 takes
            // sPrice and any other index takes bPrice, converted to decimal through double.
            this.IsChangePrice = false;
            this.setBS1ToPrice();
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                if (this.comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    this.numericUpDownPrice.Value = (decimal)(double)sPrice;
                }
                else
                {
                    this.numericUpDownPrice.Value = (decimal)(double)bPrice;
                }
            }
        }
        /// <summary>
        /// 输入过程中自动控制不能超出范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Replaces the text with Maximum when the integer part is longer than six digits,
            // meaning a '.' after index 6 or no '.' in text longer than six characters. For
            // example, "1234567" is replaced, while "123456.5" (dot at index 6) is kept.
            if ((numericUpDownPrice.Text.ToString().IndexOf('.') > 6) ||
                ((numericUpDownPrice.Text.ToString().IndexOf('.') < 0)
                 && numericUpDownPrice.Text.ToString().Length > 6))
            {
                numericUpDownPrice.Text = numericUpDownPrice.Maximum.ToString();
                e.Handled = true;
            }
            // For whole-number prices, the decimal-point key only moves the caret to the end of
            // the text.
            if (this.numericUpDownPrice.DecimalPlaces == 0)
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    this.numericUpDownPrice.Select(this.numericUpDownPrice.Value.ToString().Length, 0);
                    e.Handled = true;
                }
                // KeyValue % 48 turns both main-row digit codes (48 to 57) and numeric-keypad
                // codes (96 to 105) into 0 to 9; for example, keypad 5 is 101, and 101 % 48 = 5.
                // When that digit equals Value, the caret moves to the end instead of selecting
                // the text.
                if (((decimal)e.KeyValue % 48) == this.numericUpDownPrice.Value)
                {
                    this.numericUpDownPrice.Select(this.numericUpDownPrice.Value.ToString().Length, 0);
                }
            }
        }
        /// <summary>
        /// 价格框进入 焦点全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericPrice_Enter(object sender, EventArgs e)
        {
            // Selects all of the price text, then queues GetCom on the ThreadPool with the
            // commodity text as it is at this moment.
            numericUpDownPrice.Select(0, numericUpDownPrice.Text.Length);
            WaitCallback waitCallback = new WaitCallback(GetCom);
            ThreadPool.QueueUserWorkItem(waitCallback, comboCommodity.Text);
        }
        /// <summary>
        /// 数量框输入过程中自动控制不能超出范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownNum_KeyUp(object sender, KeyEventArgs e)
        {
            // A quantity whose text is longer than six characters, for example 1234567, is
            // replaced by Maximum. The % 48 check below uses the same digit mapping as the price
            // box.
            decimal One = this.numericUpDownNum.Value;
            if (One.ToString().Length > 6)
            {
                this.numericUpDownNum.Value = this.numericUpDownNum.Maximum;
                e.Handled = true;
            }
            ///按小键盘数字时 焦点全选去除
            if (((int)e.KeyValue % 48) == numericUpDownNum.Value)
            {
                this.numericUpDownNum.Select(numericUpDownNum.Value.ToString().Length, 0);
            }
        }
        /// <summary>
        /// 焦点进入数量框 全选数量框 设置标签参数 创建访问最大可开可平数量子线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownNum_Enter(object sender, EventArgs e)
        {
            try
            {
                // Each focus entry increments querytimes, and the new count goes to Qty as
                // "Times".
                ++querytimes;
            }
            catch (Exception)
            {
                querytimes = 0;
            }
            isEnterFocuseNum = true;
            numericUpDownNum.Select(0, numericUpDownNum.Value.ToString().Length);
            labelLargestTN.ForeColor = LightColor;
            textBoxInfo.ForeColor = labelLargestTN.ForeColor;

            // Direction index 0 maps to bs 1 and any other index to 2. Transfer index 0 maps to oc
            // 1 and any other index to 2. The labels show "--" and textBoxCanNum shows "0" until
            // Qty reports.
            short bs = 2;
            if (this.comboBoxBuyOrSall.SelectedIndex == 0)
            {
                bs = 1;
            }
            short oc = 1;
            if (this.comboBoxTransfer.SelectedIndex != 0)
            {
                oc = 2;
                labelLargestTN.Text = MessegeTransfer + "--";
                textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                textBoxCanNum.Text = "0";
            }
            else
            {
                labelLargestTN.Text = MessegeConclude + "--";
                textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                textBoxCanNum.Text = "0";
            }

            // Qty receives its inputs in a Hashtable built on the UI thread, so the worker never
            // reads the controls itself.
            Hashtable par = new Hashtable();
            par.Add("Commodity", comboCommodity.Text);
            par.Add("B_SType", bs);
            par.Add("O_LType", oc);
            par.Add("numericUpDownPrice", Convert.ToDouble(numericUpDownPrice.Value));
            // The previous-clear value goes through ToDecimal and then Convert.ToInt32, which
            // rounds half to even; for example, "12.5" becomes 12.
            par.Add("labelPrevClearV", Convert.ToInt32(ToDecimal(labelPrevClearV.Text)));
            par.Add("tbTranc_comboTranc", tbTranc.Text + comboTranc.Text);
            par.Add("Times", this.querytimes);

            WaitCallback waitCallback = new WaitCallback(Qty);
            ThreadPool.QueueUserWorkItem(waitCallback, par);



            return;
        }
        #endregion	// 下单

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // bottonHeight is re-derived from the split container's current height. In mode 3 the
            // height is stored as it is; in other modes aotuHeight is subtracted first, matching
            // the extra height setHeight adds for those modes.
            if (clickNum == 3)
            {
                bottonHeight = m_splitContainer.Height;
            }
            else
            {
                bottonHeight = m_splitContainer.Height - aotuHeight;
            }
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Modes 1 and 4 both place a normal order, mode 2 adds a pre-entered order, and mode 3
            // sends a condition order. Any other clickNum does nothing.
            switch (clickNum)
            {
                case 1:
                    buttonOrderClick();
                    break;
                case 2:
                    buttonAddPreClick();
                    break;
                case 3:
                    btnOrderClick();
                    break;
                case 4:
                    buttonOrderClick();
                    break;
            }
        }

        #region 条件委托
        /// <summary>
        /// 条件委托的委托
        /// </summary>
        private void btnOrderClick()
        {
            // The submit button is disabled at once. If no condition commodity is chosen, a
            // message is shown and logged, focus moves to the combo, and the button is enabled
            // again. The queued path does not enable it again in this method.
            buttonSubmit.Enabled = false;
            if (this.comboConCommodity.Text == PleaseSelect)
            {
                string message = M_ResourceManager.GetString("TradeStr_ConditionOrder_PleaseSelectGoodsId");
                FillInfoText(message, ErrorColor, displayInfo);
                WriteLog.WriteMsg("请选择条件商品代码！");
                comboConCommodity.Focus();
                buttonSubmit.Enabled = true;
                return;
            }
            // The commodity text is captured on the UI thread and passed to the worker.
            System.Threading.WaitCallback wCallback = ButConditionOrder;
            ThreadPool.QueueUserWorkItem(wCallback, comboCommodity.Text);
        }
        private void ButConditionOrder(object o)
        {
            // GetCommodityInfo runs on the pool thread. Invoke then runs ButConditionOrderComm on
            // the UI thread with the result, and the worker waits until it finishes.
            CommodityInfo info = GetCommodityInfo(o as string);
            butConditionOrderComm = new ButCondidionOrderCallback(ButConditionOrderComm);
            this.Invoke(butConditionOrderComm, info);
        }

        private void ConditionOrderReq(object _ConditionRequestVO)
        {
            // The argument must be a ConditionOrderRequestVO, or the cast throws. The request is
            // sent synchronously through dataProcess, and ConditionOrderMessgae handles the
            // response on the UI thread.
            ConditionOrderRequestVO req = (ConditionOrderRequestVO)_ConditionRequestVO;
            ConditionOrderResponseVO rsp = dataProcess.ConditionOrder(req);
            ResponseVOCallbackComdition rsc = new ResponseVOCallbackComdition(ConditionOrderMessgae);
            HandleCreated();
            this.Invoke(rsc, rsp);
        }




        #endregion 条件委托 结束
    }
}
