/*
 * Handles input and appearance for the order-entry area of MainForm. Typing in the commodity combo
 * filters its items by the text before the caret into the lbmain list, which is attached beside
 * the combo on first use. In the combo, arrow and paging keys move through that list, and Return
 * or a click copies the chosen item back and hides the list. Key filters limit numeric fields to
 * digits and turn fullwidth digits into ASCII, and clicking a quote label copies its price into
 * numericPrice. Skin handling makes panels transparent over ControlLayout.SkinImage, owner-draws
 * the tabs, and widens the order panels as the splitter leaves spare room.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Data;
using TradeClientAppBuy.Library;
using System.Text;

namespace TradeClientAppBuy
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region 自动补全

        /// <summary>
        /// 自动补全
        /// </summary>
        /// <param name="cb">组合框对象</param>
        /// <param name="e">按键事件</param>
        /// <param name="blnLimitToList">是否限制输入</param>
        public void AutoComplete(ComboBox cb, KeyPressEventArgs e, bool blnLimitToList)
        {
            // strTyped becomes the text as it will read once this key is applied, with any
            // highlighted completion dropped; it is then used as the prefix to search for.
            string strTyped = "";  //键入的字符
            // Character 8 is backspace.
            if (e.KeyChar == (char)8)
            {
                // BackSpace
                if (cb.SelectionStart < 1) // 如果光标位置在最前
                {
                    // Backspace with the caret at the start: with a limited list the key is
                    // swallowed and the text stays; otherwise the whole text is cleared.
                    if (blnLimitToList)
                    {
                        e.Handled = blnLimitToList;
                        return;
                    }
                    else
                    {
                        cb.Text = "";
                        return;
                    }
                }
                else if (cb.SelectionLength == 0)
                {
                    // 无选定字符
                    strTyped = cb.Text.Substring(0, cb.Text.Length - 1);
                }
                else // 有选定字符
                {
                    // With a highlighted part, backspace removes that part and the character
                    // before it: text "ABCD" with "CD" selected from position 2 gives "A". Without
                    // a selection the last character is dropped, wherever the caret is.
                    strTyped = cb.Text.Substring(0, cb.SelectionStart - 1);
                }
            }
            else
            {
                // A typed character is appended to the whole text when nothing is highlighted, or
                // replaces the highlighted tail: "ABCD" with "BCD" selected from position 1 and
                // key 'X' gives "AX".
                if (cb.SelectionLength == 0)
                {
                    // 无选定字符
                    strTyped = cb.Text + e.KeyChar;
                }
                else
                {
                    // 有选定字符
                    strTyped = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
                }
            }

            int iSelection = -1;
            // FindString returns the index of the first item starting with strTyped, ignoring
            // case, or -1.
            iSelection = cb.FindString(strTyped);//查找到第一个开始符合字符的索引

            // The match is already the selected item, so only the highlight is reset: the typed
            // prefix stays and the rest of the item text is selected. Handled stops the key from
            // being inserted a second time.
            if (iSelection != -1 && iSelection == cb.SelectedIndex) //无符合搜索条件的对象 保留原值
            {
                cb.SelectionStart = strTyped.Length;
                cb.SelectionLength = cb.Text.Length - cb.SelectionStart;
                e.Handled = true;
            }
            else
            {
                // When nothing matches, Handled takes blnLimitToList, so a limited combo discards
                // the key and an open one lets it be inserted normally.
                if (iSelection != -1) // 有符合搜索条件的项目
                {
                    // The highlighted completion is cleared first, then setting SelectedIndex
                    // replaces the text with the whole item. The tail beyond strTyped is then
                    // highlighted: "CU" against item "CU2401" gives start 2 and length 4.
                    cb.SelectedText = ""; // 不显示补完部分
                    cb.SelectedIndex = iSelection;
                    // 显示补完部分
                    cb.SelectionStart = strTyped.Length;
                    cb.SelectionLength = cb.Text.Length - cb.SelectionStart;
                    e.Handled = true;

                }
                else
                {
                    // 无符合搜索条件的项目
                    e.Handled = blnLimitToList;
                }
            }
        }

        /// <summary>
        /// 根据输入的值获取符合条件的匹配项
        /// </summary>
        /// <param name="strvalue">输入的字符</param>
        /// <returns>符合条件的列表</returns>
        private ArrayList getfilllist(string strvalue)
        {
            // Collects, in item order, every commodity item whose text starts with strvalue,
            // ignoring case. An empty strvalue matches all items, and no match gives an empty
            // list, never null.
            ArrayList retarraylist = new ArrayList();
            int icount = this.comboCommodity.Items.Count;//品种个数
            int ilength = strvalue.Length;//输入字符的长度

            for (int i = 0; i < icount; i++)
            {
                String strcurcommodity = this.comboCommodity.Items[i].ToString();
                // The length check keeps Substring from throwing on items shorter than the input.
                if (strcurcommodity.Length >= ilength && string.Compare(strcurcommodity.Substring(0, ilength), strvalue, true) == 0)
                {
                    retarraylist.Add(strcurcommodity);
                }
            }



            return retarraylist;
        }

        /// <summary>
        /// 单击显示列表
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void lbmain_click(object sender, EventArgs e)
        {
            // Copies the chosen suggestion into the combo and hides the list; does nothing when no
            // item is selected.
            if (this.lbmain.SelectedItems.Count == 0)
            {
                return;
            }
            string strcurcommodity = this.lbmain.SelectedItem.ToString();
            // Setting Text raises comboCommodity_TextChanged, which can rebuild and show lbmain
            // again, so hiding the list has to come last.
            this.comboCommodity.Text = strcurcommodity;
            // FindStringExact keeps SelectedIndex in step with the text; when the text is not an
            // exact item, the index is left as it is.
            int i = this.comboCommodity.FindStringExact(strcurcommodity);
            if (i != -1)
            {
                this.comboCommodity.SelectedIndex = i;
            }
            lbmain.Visible = false;

            return;

        }

        /// <summary>
        /// 下拉列表按键事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">按键事件</param>
        private void lbmain_keydown(object sender, KeyEventArgs e)
        {
            // Up, Left and PageUp move the selection up by one and stop at the first item. Down,
            // Right and PageDown move it down by one and stop at the last, so the paging keys do
            // not jump a whole page.
            if ((Keys)e.KeyCode == Keys.Up || (Keys)e.KeyCode == Keys.Left || (Keys)e.KeyCode == Keys.Prior)
            {
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }
            }
            else if ((Keys)e.KeyCode == Keys.Down || (Keys)e.KeyCode == Keys.Right || (Keys)e.KeyCode == Keys.Next)
            {
                if (lbmain.SelectedIndex < lbmain.Items.Count - 1)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }
            }

        }
        #endregion
        #region 合约代码输入框代码
        private void comboCommodity_TextChanged(object sender, EventArgs e)
        {
            // The commodity ID, the price entry state and refreshGN are updated on every text
            // change, before the checks below that may hide the list, so they also run for empty
            // text and for changes made from code.
            this.currentCommodity = GetCommodityID(this.comboCommodity.Text);

            numericPrice_Enter(null, null);
            isAutoPrice = true;
            refreshGN();
            if (this.comboCommodity.Text == "")
            {
                lbmain.Visible = false;
                return;
            }

            // Changes made while the combo has no focus, for example from code, only hide the
            // suggestions.
            if (!this.comboCommodity.Focused)
            {
                lbmain.Visible = false;
                return;
            }

            #region
            // lbmain is attached to the combo's parent only once, at the combo's width, 80 pixels
            // high and 1 pixel below it; BringToFront keeps it above sibling controls.
            if (!this.comboCommodity.Parent.Controls.Contains(this.lbmain))
            {
                lbmain.Width = this.comboCommodity.Width;
                lbmain.Height = 80;
                lbmain.Parent = this.comboCommodity.Parent;
                lbmain.Top = comboCommodity.Top + comboCommodity.Height + 1;
                lbmain.Left = comboCommodity.Left;
                this.comboCommodity.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }

            //插入时的光标位置
            int icaretindex = this.comboCommodity.SelectionStart;
            // Only the text before the caret is used as the filter: with text "CU24" and the caret
            // at 2, items starting with "CU" are listed.
            if (icaretindex > this.comboCommodity.Text.Length)
            {
                return;
            }
            ArrayList arraylist = getfilllist(this.comboCommodity.Text.Substring(0, icaretindex));
            this.lbmain.Items.Clear();
            this.lbmain.Items.AddRange(arraylist.ToArray());
            // The first match is preselected so that Return in comboCommodity_KeyDown can take it
            // straight away.
            if (this.lbmain.Items.Count > 0)
            {
                this.lbmain.SelectedIndex = 0;
            }
            if (!lbmain.Visible)
            {
                lbmain.Visible = true;
            }
            #endregion
        }

        private void comboCommodity_Leave(object sender, EventArgs e)
        {
            // The list stays visible when focus moved into it, so a click on it can still reach
            // lbmain_click.
            if (!this.lbmain.Focused)
            {
                lbmain.Visible = false;
            }
        }

        private void comboCommodity_DropDown(object sender, EventArgs e)
        {
            // Opening the combo's own drop-down hides the suggestion list, so the two lists are
            // not shown together.
            lbmain.Visible = false;
        }

        private void comboCommodity_KeyDown(object sender, KeyEventArgs e)
        {
            // While suggestions show, navigation keys go to lbmain and Return picks its selected
            // item, and Handled keeps the combo from also acting on them. Other keys, and all keys
            // while the list is hidden, reach the combo unchanged.
            if (this.lbmain.Visible)
            {
                if ((Keys)e.KeyCode == Keys.Up || (Keys)e.KeyCode == Keys.Down || (Keys)e.KeyCode == Keys.Left || (Keys)e.KeyCode == Keys.Right || (Keys)e.KeyCode == Keys.Next || (Keys)e.KeyCode == Keys.Prior)
                {
                    lbmain_keydown(lbmain, e);
                    e.Handled = true;
                }
                else if ((Keys)e.KeyCode == Keys.Return)
                {
                    lbmain_click(lbmain, e);
                    e.Handled = true;
                }
            }
        }

        #endregion
        #region skin

        private void SetSkin()
        {
            // Group boxes and tab pages get ControlLayout.SkinImage stretched as their background,
            // while radio buttons, labels and nested group boxes get a transparent back color so
            // the image shows through.
            this.groupBoxOrder.BackColor = Color.Transparent;
            this.groupBoxOrder.BackgroundImage = ControlLayout.SkinImage;
            this.groupBoxOrder.BackgroundImageLayout = ImageLayout.Stretch;

            this.groupBoxB_S.BackColor = Color.Transparent;
            this.radioB.BackColor = Color.Transparent;
            this.radioS.BackColor = Color.Transparent;

            this.groupBoxO_L.BackColor = Color.Transparent;
            this.radioO.BackColor = Color.Transparent;
            this.radioL.BackColor = Color.Transparent;

            this.gbCloseMode.BackColor = Color.Transparent;
            this.rbCloseT.BackColor = Color.Transparent;
            this.rbCloseH.BackColor = Color.Transparent;

            foreach (Control c in this.groupBoxOrder.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }

            this.groupBoxGNCommodit.BackColor = Color.Transparent;
            this.groupBoxGNCommodit.BackgroundImage = ControlLayout.SkinImage;
            this.groupBoxGNCommodit.BackgroundImageLayout = ImageLayout.Stretch;

            foreach (Control c in this.groupBoxGNCommodit.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }

            // OwnerDrawFixed makes tabMain raise DrawItem, which tabMain_DrawItem handles through
            // DrawTab.
            if (this.tabMain.DrawMode == TabDrawMode.Normal)
            {
                this.tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            }


            for (int i = 0; i < this.tabMain.TabCount; i++)
            {
                // The page background is set inside the loop over the page's controls, so a page
                // without child controls keeps its own background.
                foreach (Control c in this.tabMain.TabPages[i].Controls)
                {
                    this.tabMain.TabPages[i].BackColor = Color.Transparent;
                    this.tabMain.TabPages[i].BackgroundImage = ControlLayout.SkinImage;
                    this.tabMain.TabPages[i].BackgroundImageLayout = ImageLayout.Stretch;

                    if (c is GroupBox)
                    {
                        c.BackColor = Color.Transparent;
                    }
                }
            }

            // All eight grids take their cell and header styles from controlLayout and get a
            // Gainsboro background.
            this.dgUnTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgTradeOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgAllOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgTradeSum.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgHoldingCollect.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgHoldingDetail.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            this.dgPreDelegate.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            this.dgUnTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgTradeOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgTradeSum.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgHoldingCollect.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgHoldingDetail.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            this.dgPreDelegate.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            this.dgUnTrade.BackgroundColor = Color.Gainsboro;
            this.dgTradeOrder.BackgroundColor = Color.Gainsboro;

            this.dgAllOrder.BackgroundColor = Color.Gainsboro;
            this.dgTrade.BackgroundColor = Color.Gainsboro;

            this.dgTradeSum.BackgroundColor = Color.Gainsboro;
            this.dgHoldingCollect.BackgroundColor = Color.Gainsboro;

            this.dgHoldingDetail.BackgroundColor = Color.Gainsboro;
            this.dgPreDelegate.BackgroundColor = Color.Gainsboro;

        }

        private void tabMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Each DrawItem event repaints every tab, not only e.Index, so the selected tab's
            // page-colored edge is redrawn whenever any tab is drawn.
            for (int i = 0; i < this.tabMain.TabCount; i++)
            {
                DrawTab(e.Graphics, this.tabMain.TabPages[i], i);
            }
        }

        internal void DrawTab(Graphics g, TabPage tabPage, int nIndex)
        {
            // The same tab rectangle bounds both the outline and the centered caption.
            Rectangle recBounds = this.tabMain.GetTabRect(nIndex);
            RectangleF tabTextArea = (RectangleF)this.tabMain.GetTabRect(nIndex);

            bool bSelected = (this.tabMain.SelectedIndex == nIndex);
            //创建填充区域
            Point[] points = new Point[7];

            // Seven points trace the tab with 3-pixel cut corners, and the last point repeats the
            // first to close the outline. For Top the top corners are cut; any other alignment
            // cuts the bottom corners.
            if (this.tabMain.Alignment == TabAlignment.Top)
            {
                points[0] = new Point(recBounds.Left, recBounds.Bottom);
                points[1] = new Point(recBounds.Left, recBounds.Top + 3);
                points[2] = new Point(recBounds.Left + 3, recBounds.Top);
                points[3] = new Point(recBounds.Right - 3, recBounds.Top);
                points[4] = new Point(recBounds.Right, recBounds.Top + 3);
                points[5] = new Point(recBounds.Right, recBounds.Bottom);
                points[6] = new Point(recBounds.Left, recBounds.Bottom);
            }
            else
            {
                points[0] = new Point(recBounds.Left, recBounds.Top);
                points[1] = new Point(recBounds.Right, recBounds.Top);
                points[2] = new Point(recBounds.Right, recBounds.Bottom - 3);
                points[3] = new Point(recBounds.Right - 3, recBounds.Bottom);
                points[4] = new Point(recBounds.Left + 3, recBounds.Bottom);
                points[5] = new Point(recBounds.Left, recBounds.Bottom - 3);
                points[6] = new Point(recBounds.Left, recBounds.Top);
            }

            // The shape is filled with the skin image as a texture and outlined with the system
            // button-highlight pen.
            Brush br = new TextureBrush(ControlLayout.SkinImage);
            g.FillPolygon(br, points);
            g.DrawPolygon(SystemPens.ButtonHighlight, points);

            // For the selected tab, lines in the page's back color are drawn along the edge that
            // meets the page, covering the outline there so tab and page appear joined. Top
            // alignment gets two lines, Bottom gets three, and Left or Right get none.
            if (bSelected)
            {
                Pen pen = new Pen(tabPage.BackColor);
                switch (this.tabMain.Alignment)
                {
                    case TabAlignment.Top:
                        g.DrawLine(pen, recBounds.Left + 1, recBounds.Bottom, recBounds.Right - 1, recBounds.Bottom);
                        g.DrawLine(pen, recBounds.Left + 1, recBounds.Bottom + 1, recBounds.Right - 1, recBounds.Bottom + 1);
                        break;
                    case TabAlignment.Bottom:
                        g.DrawLine(pen, recBounds.Left + 1, recBounds.Top, recBounds.Right - 1, recBounds.Top);
                        g.DrawLine(pen, recBounds.Left + 1, recBounds.Top - 1, recBounds.Right - 1, recBounds.Top - 1);
                        g.DrawLine(pen, recBounds.Left + 1, recBounds.Top - 2, recBounds.Right - 1, recBounds.Top - 2);
                        break;
                }

                pen.Dispose();
            }

            // The caption is centered both ways in the tab rectangle, in the form's font and the
            // page's ForeColor.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            br = new SolidBrush(tabPage.ForeColor);
            g.DrawString(tabPage.Text, this.Font, br, tabTextArea, stringFormat);
            br.Dispose();
        }

        private void m_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {

            // num is how much wider Panel2 is than its AutoScrollMinSize width; a zero result
            // leaves the layout as it is.
            int num = m_splitContainer.Panel2.Width - m_splitContainer.Panel2.AutoScrollMinSize.Width;
            int row1 = 0;
            int row2 = 0, row3 = 0, row4 = 0;
            if (num == 0)
            {
                return;
            }

            // The spare width is split into offsets. row1 widens groupBoxOrder and shifts
            // groupBoxGNCommodit, up to 50. row2 widens the inner fields and shifts the right-hand
            // radios and button, up to 30. row3 widens groupBoxGNCommodit, and row4 shifts
            // butMinLine, up to 70. Example: num 40 gives row1 40, row2 30, row3 0, row4 0; num 80
            // gives 50, 30, 30, 30; num 200 gives 50, 30, 150, 70. A negative num sets all four to
            // zero.
            if (num < 0)
            {
                row1 = 0;
                row2 = 0;
                row4 = 0;
                row3 = 0;
            }
            else if (num > 0 && num <= 30)
            {
                row1 = num;
                row2 = num;
                row4 = 0;
                row3 = 0;
            }
            else if (num > 30 && num <= 50)
            {
                row1 = num;
                row2 = 30;
                row4 = 0;
                row3 = 0;

            }
            else if (num > 50 && num <= 120)
            {
                row1 = 50;
                row2 = 30;
                row4 = num - 50;
                row3 = num - 50;

            }
            else
            {
                row1 = 50;
                row2 = 30;
                row4 = 70;
                row3 = num - 50;

            }
            // A zero base width means the base layout in controlLayout has not been recorded yet,
            // so nothing is resized.
            if (controlLayout.groupBoxOrder_Width == 0)
            {
                return;
            }

            // Each size is the base plus an offset, not the current size plus an offset, so
            // repeated splitter moves do not accumulate.
            this.groupBoxOrder.Width = controlLayout.groupBoxOrder_Width + row1;

            this.comboMarKet.Width = controlLayout.comboMarKet_Width + row2;

            this.comboTranc.Width = controlLayout.comboTranc_Width + row2;

            this.comboCommodity.Width = controlLayout.comboCommodity_Width + row2;

            this.groupBoxB_S.Width = controlLayout.groupBoxB_S_Width + row2;

            this.radioS.Left = controlLayout.radioS_Left + row2;


            this.groupBoxO_L.Width = controlLayout.groupBoxO_L_Width + row2;

            this.radioL.Left = controlLayout.radioL_Left + row2;


            this.numericPrice.Width = controlLayout.numericPrice_Width + row2;

            this.numericQty.Width = controlLayout.numericQty_Width + row2;

            this.numericLPrice.Width = controlLayout.numericLPrice_Width + row2;

            this.buttonAddPre.Left = controlLayout.buttonAddPre_Left + row2;

            this.gbCloseMode.Width = controlLayout.groupBoxCloseMode_Width + row2;

            this.rbCloseH.Left = controlLayout.radioCloseH_Left + row2;


            this.groupBoxGNCommodit.Width = controlLayout.groupBoxGNCommodit_Width + row3;

            this.groupBoxGNCommodit.Left = controlLayout.groupBoxGNCommodit_Left + row1;

            this.butMinLine.Left = controlLayout.butMinLine_Left + row4;
        }
        #endregion
        private void MainForm_Shown(object sender, EventArgs e)
        {
        }
        private void radioO_CheckedChanged(object sender, EventArgs e)
        {
            // Checking radioO hides the limit price field and the close-mode group; unchecking it
            // does nothing here.
            if (this.radioO.Checked)
            {
                labelLPrice.Visible = false;
                numericLPrice.Visible = false;

                gbCloseMode.Visible = false;
            }
        }
        private void labPrice_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when double-click switching is enabled in IniData.
            if (!IniData.GetInstance().SetDoubleClick)
            {
                return;
            }
            // The label text is chosen from the value before the toggle: TradeStr_LabPrice2 when
            // it was true and becomes false, TradeStr_LabPrice1 when it was false and becomes
            // true.
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
            }
            else
            {
                labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
            }
            IniData.GetInstance().AutoAddBSPQ = !IniData.GetInstance().AutoAddBSPQ;
            // The new value is written to section "Set", key "AutoAddBSPQ" of Trade.ini as "True"
            // or "False", so it persists.
            IniFile iniFile = new IniFile("Trade.ini");
            iniFile.IniWriteValue("Set", "AutoAddBSPQ", IniData.GetInstance().AutoAddBSPQ.ToString());
        }
        private void butConditionOrder_Click(object sender, EventArgs e)
        {
            // One ConditionOrder window is kept in Global.HTConfig under "conditionOrder". If one
            // is registered, it is restored and brought to the front instead of a new one being
            // opened.
            if (Global.HTConfig.ContainsKey("conditionOrder") && Global.HTConfig["conditionOrder"] != null)
            {
                conditionOrder = (ConditionOrder)Global.HTConfig["conditionOrder"];
                conditionOrder.WindowState = FormWindowState.Normal;
                conditionOrder.Activate();
                return;
            }

            string relativeurl = "";
            relativeurl = "/conditionOrder/conditionOrder.do?method=conditionOrderQuery&SendStatus=0";

            // The query path replaces the "\httpXmlServlet" part of the communication URL; if that
            // text is absent, the URL stays unchanged.
            relativeurl = Global.TradeLibrary.CommunicationUrl.Replace("\\httpXmlServlet", relativeurl);
            conditionOrder = new ConditionOrder(relativeurl);
            conditionOrder.Show();
            // The new window is registered after Show so that later clicks find it.
            Global.HTConfig.Add("conditionOrder", conditionOrder);

        }


        /// <summary>
        /// 金额型文本框获取焦点全选
        /// </summary>
        private void numericLPrice_MouseDown(object sender, MouseEventArgs e)
        {
            // The selection length comes from Value.ToString(), while the price and quantity
            // handlers use Text.Length.
            numericLPrice.Select(0, numericLPrice.Value.ToString().Length);
        }

        private void radioS_CheckedChanged(object sender, System.EventArgs e)
        {
            // Recomputes which radio options are enabled for the commodity ID currently typed.
            this.setRadioEnable(this.GetCommodityID(this.comboCommodity.Text.ToString()));
        }
        /// <summary>
        /// 金额型文本框获取焦点全选
        /// </summary>
        private void numericPrice_Click(object sender, EventArgs e)
        {
            numericPrice.Select(0, numericPrice.Text.Length);
        }
        /// <summary>
        /// 数量型文本框获取焦点全选
        /// </summary>
        private void numericQty_Click(object sender, EventArgs e)
        {
            numericQty.Select(0, numericQty.Text.Length);
        }

        /// <summary>
        /// 文本框只能录入整型数
        /// </summary>
        private void comboCommodity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits, fullwidth digits (U+FF10 to U+FF19) and backspace (8) get
            // through; every other key is marked handled and dropped.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                           (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19) ||
                           (e.KeyChar == 8));
            // Fullwidth digits are let through but rewritten to ASCII before the control sees
            // them, so '３' becomes '3'.
            if (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19)
            {
                e.KeyChar = this.ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 文本框只能录入浮点数
        /// </summary>
        private void numericPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as comboCommodity_KeyPress plus '.', so the price can take a decimal
            // point.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                           (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19) ||
                           (e.KeyChar == 8) || (e.KeyChar == '.')
                           );
            if (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19)
            {
                e.KeyChar = this.ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 文本框只能录入整型数
        /// </summary>
        private void numericQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-only filter as comboCommodity_KeyPress.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                                       (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19) ||
                                       (e.KeyChar == 8));
            if (e.KeyChar >= 0xff10 && e.KeyChar <= 0xff19)
            {
                e.KeyChar = this.ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 全角输入转半角
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public char ChangeKeyChar(char c)
        {
            char KeyChar = c;
            // Callers in this file pass only fullwidth digits, so from them only the ten digit
            // cases are reached.
            switch (KeyChar)
            {
                case '０':
                    return '0';
                case '１':
                    return '1';
                case '２':
                    return '2';
                case '３':
                    return '3';
                case '４':
                    return '4';
                case '５':
                    return '5';
                case '６':
                    return '6';
                case '７':
                    return '7';
                case '８':
                    return '8';
                case '９':
                    return '9';
                default:
                    return '9';

            }
        }






        private void lbSplitterHide_Click(object sender, EventArgs e)
        {

            // Invokes h with the same sender and arguments when it is set; with nothing set, the
            // click does nothing.
            if (h != null)
                h(sender, e);




        }


        #region 买卖报价点击填价
        private void labelSP1_Click(object sender, EventArgs e)
        {
            try
            {
                // ToDecimal parses the label text. A parse failure, or a value outside
                // numericPrice's Minimum and Maximum (for which NumericUpDown.Value throws), is
                // logged and leaves the price unchanged.
                numericPrice.Value = ToDecimal(labelSP1.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("卖一价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelSP2_Click(object sender, EventArgs e)
        {
            try
            {
                // Second sell quote, handled like labelSP1_Click.
                numericPrice.Value = ToDecimal(labelSP2.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("卖二价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelSP3_Click(object sender, EventArgs e)
        {
            try
            {
                // Third sell quote, handled like labelSP1_Click.
                numericPrice.Value = ToDecimal(labelSP3.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("卖三价传入出错:" + ex.Message + ex.StackTrace);
            }
        }

        private void labelBP1_Click(object sender, EventArgs e)
        {
            try
            {
                // First buy quote, handled like labelSP1_Click.
                numericPrice.Value = ToDecimal(labelBP1.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("买一价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelBP2_Click(object sender, EventArgs e)
        {
            try
            {
                // Second buy quote, handled like labelSP1_Click.
                numericPrice.Value = ToDecimal(labelBP2.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("买二价穿入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelBP3_Click(object sender, EventArgs e)
        {
            try
            {
                // Third buy quote, handled like labelSP1_Click.
                numericPrice.Value = ToDecimal(labelBP3.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("买三价传入出错：" + ex.Message + ex.StackTrace);
            }
        }
        #endregion


        private void labelLimitUpV_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the limit-up price label in the same way; errors are logged and leave the
                // price unchanged.
                numericPrice.Value = ToDecimal(labelLimitUpV.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("涨停价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelLimitDownV_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the limit-down price label in the same way; errors are logged and leave
                // the price unchanged.
                numericPrice.Value = ToDecimal(labelLimitDownV.Text);
            }
            catch (Exception ex)
            {
                ToolsLibrary.IO.WriteLog.WriteMsg("跌停价传入出错：" + ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are released only on explicit
            // disposal, before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
