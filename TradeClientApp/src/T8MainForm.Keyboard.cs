/*
 * Turns mouse and keyboard input on the trading form into order-entry actions, and runs the
 * idle-lock and background refresh timers. Clicking a bid, offer or last-price label copies its
 * value into the price or quantity fields, and double-clicking also places the order.
 * ProcessCmdKey moves focus up and down a fixed chain of order-entry controls with the arrow keys.
 * The lock timer tracks idle time through LocalHook events, refreshes the other tabs on a
 * background thread and drives LockSet, which swaps the working view for a password panel. The
 * commodity combo's text feeds a prefix-matched suggestion list, lbmain, that the keyboard can
 * drive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using TradeInterface;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;


using ToolsLibrary;
using ToolsLibrary.util;

using SoftKeyboard;
using System.IO.Compression;

using TradeClientApp.Library;
using PluginInterface;
using TradeClientApp;


namespace TradeClientApp
{
    public partial class T8MainForm : System.Windows.Forms.Form, IMainformBase
    {
        #region 买卖档事件

        /// <summary>
        /// Double-clicking the bid price places an order at that price in one step, but only when
        /// numericQty is above zero; at zero nothing happens. If setting the price throws (text
        /// that will not convert, or a value outside the control's range), an error is shown and
        /// the return stops buttonOrder_Click from sending the old price.
        /// </summary>
        private void labelBidV_DoubleClick(object sender, System.EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                try
                {
                    numericUpDownPrice.Value = ToDecimal(this.labelBidV.Text);
                }
                catch
                {
                    FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
                    return;
                }
                buttonOrder_Click(this, null);
            }
        }

        /// <summary>
        /// A single click only fills the price and moves the highlight. The four bid and offer
        /// labels share one FixedSingle border, so the other three are cleared before this label
        /// gets it.
        /// </summary>
        private void labelOfferV_Click(object sender, System.EventArgs e)
        {
            try
            {
                numericUpDownPrice.Value = ToDecimal(labelOfferV.Text);
                labelBidV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelBidVolV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelOfferVolV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelOfferV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
            }
        }

        /// <summary>
        /// The offer volume goes into the quantity field numericUpDownNum, not the price. A failed
        /// conversion reports UnlawfulNum rather than UnlawfulPrice.
        /// </summary>
        private void labelOfferVolV_Click(object sender, System.EventArgs e)
        {
            try
            {
                numericUpDownNum.Value = ToDecimal(labelOfferVolV.Text);
                labelBidV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelBidVolV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelOfferV.BorderStyle = System.Windows.Forms.BorderStyle.None;
                labelOfferVolV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText(UnlawfulNum, Global.ErrorColor, displayInfo);
            }
        }
        private void labelLastV_Click(object sender, System.EventArgs e)
        {
            try
            {
                numericUpDownPrice.Value = ToDecimal(labelLastV.Text);
                // The red border is drawn straight onto the label through CreateGraphics rather
                // than set as a BorderStyle, so it is not stored and goes away on the label's next
                // repaint. The bid and offer borders are left unchanged.
                Graphics g = labelLastV.CreateGraphics();
                ControlPaint.DrawBorder(g, labelLastV.ClientRectangle,
                                                   Color.Red, ButtonBorderStyle.Solid);
            }
            catch
            {
                FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
            }
        }
        /// <summary>
        /// Same one-step order as the bid double-click, priced from the last traded value and also
        /// gated on numericQty being above zero.
        /// </summary>
        private void labelLastV_DoubleClick(object sender, System.EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                try
                {
                    numericUpDownPrice.Value = ToDecimal(labelLastV.Text);
                }
                catch
                {
                    FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
                    return;
                }
                buttonOrder_Click(this, null);
            }
        }

        /// <summary>
        /// Same one-step order as the bid double-click, priced from the offer label.
        /// </summary>
        private void labelOfferV_DoubleClick(object sender, System.EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                try
                {
                    numericUpDownPrice.Value = ToDecimal(labelOfferV.Text);
                }
                catch
                {
                    FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
                    return;
                }
                buttonOrder_Click(this, null);
            }
        }

        private void labelLargestTN_Click(object sender, System.EventArgs e)
        {
            // Only the text after the first full-width colon is parsed into numericQty; a label
            // without that colon changes nothing.
            int iPosition = labelLargestTN.Text.IndexOf("：");
            if (iPosition != -1)
            {
                try
                {
                    numericQty.Value = ToDecimal(this.labelLargestTN.Text.Substring(iPosition + 1));
                }
                catch
                {
                    // On a parse failure the label text, prefixed with the time label, is copied
                    // into textBoxInfo and the available-count box is reset to "0".
                    string s = Global.M_ResourceManager.GetString("TradeStr_MainForm_MaxTransactionError");
                    FillInfoText(s, Global.ErrorColor, displayInfo);
                    textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                    textBoxCanNum.Text = "0";
                }
            }
        }

        #endregion

        #region 四一一版本改动

        /// <summary>
        /// 处理键盘
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form's ActiveControl may be a SplitContainer. The loop descends through at most
            // three nested containers to reach the control that actually has focus, and stops at
            // the first control that is not a SplitContainer.
            Control c = this.ActiveControl;
            for (int i = 0; i < 3; i++)
            {
                if (c is SplitContainer)
                {
                    SplitContainer ss = (SplitContainer)c;
                    c = ss.ActiveControl;
                }
                else
                    break;
            }
            // When UpDownFocus is off in the ini settings, Left and Right drive the navigation
            // instead, and Up and Down fall through to base handling.
            Keys upKey = Keys.Up;//上移
            Keys downKey = Keys.Down;//下移
            if (!IniData.GetInstance().UpDownFocus)//是否左右切换
            {
                upKey = Keys.Left;
                downKey = Keys.Right;
            }
            // Grids keep their own arrow-key movement. While lbmain is visible the keys also fall
            // through to base, so comboCommodity_KeyDown can move the suggestion selection instead
            // of focus.
            if (!(c is DataGridView))
            {
                if (keyData == upKey || keyData == downKey)
                {
                    if (!lbmain.Visible)//没有可选商品列表
                    {
                        // Read downwards, the chain is comboCommodity, comboBoxBuyOrSall,
                        // comboBoxTransfer, numericUpDownPrice (skipped when disabled),
                        // numericUpDownNum, then either the condition controls or numericLPrice,
                        // then buttonSubmit, which wraps back to comboCommodity. The up key walks
                        // the same chain backwards.
                        if (keyData == upKey)//上移
                        {
                            // Up from the market or trade combo goes to buttonAddPre. That button
                            // has no entry in the down chain, so pressing down there is consumed
                            // without moving focus.
                            if (comboTranc.Focused || comboMarKet.Focused)
                            {
                                buttonAddPre.Focus();
                            }
                            else if (comboCommodity.Focused)
                            {
                                buttonSubmit.Focus();
                            }
                            else if (comboBoxBuyOrSall.Focused)
                            {
                                // With LimitFocus on and clickNum equal to 1 or 4, comboCommodity
                                // is skipped and focus cycles only between comboBoxBuyOrSall and
                                // buttonSubmit. The early return keeps the fallback
                                // comboCommodity.Focus below from running.
                                if (IniData.GetInstance().LimitFocus)
                                {
                                    if (clickNum == 1 || clickNum == 4)
                                    {
                                        buttonSubmit.Focus();
                                        return true;
                                    }
                                }
                                comboCommodity.Focus();
                            }
                            else if (comboBoxTransfer.Focused)
                            {
                                comboBoxBuyOrSall.Focus();
                            }
                            else if (numericUpDownPrice.Focused)
                            {
                                comboBoxTransfer.Focus();
                            }
                            else if (numericUpDownNum.Focused)
                            {
                                if (numericUpDownPrice.Enabled)
                                {
                                    numericUpDownPrice.Focus();
                                }
                                else
                                {
                                    comboBoxTransfer.Focus();
                                }
                            }
                            else if (comboConCommodity.Focused)
                            {
                                numericUpDownNum.Focus();
                            }
                            else if (comboConTypeOrder.Focused)
                            {
                                comboConCommodity.Focus();
                            }
                            else if (comboOperator.Focused)
                            {
                                comboConTypeOrder.Focus();
                            }
                            else if (txtConPrice.Focused)
                            {
                                comboOperator.Focus();
                            }
                            else if (dateTimePicker.Focused)
                            {
                                txtConPrice.Focus();
                            }
                            else if (buttonSubmit.Focused)
                            {
                                // Up from buttonSubmit goes to the last visible field before it:
                                // numericLPrice whenever it is visible, otherwise dateTimePicker
                                // if panelTiaoJian is shown, otherwise numericUpDownNum.
                                if (panelTiaoJian.Visible)
                                {
                                    if (numericLPrice.Visible)
                                    {
                                        numericLPrice.Focus();
                                    }
                                    else
                                    {
                                        dateTimePicker.Focus();
                                    }
                                }
                                else
                                {
                                    if (numericLPrice.Visible)
                                    {
                                        numericLPrice.Focus();
                                    }
                                    else
                                    {
                                        numericUpDownNum.Focus();
                                    }
                                }
                            }
                            else if (numericLPrice.Focused)
                            {
                                numericUpDownNum.Focus();
                            }

                        }
                        else
                        {
                            if (comboTranc.Focused || comboMarKet.Focused)
                            {
                                comboCommodity.Focus();
                            }
                            else if (comboCommodity.Focused)
                            {
                                comboBoxBuyOrSall.Focus();
                            }
                            else if (comboBoxBuyOrSall.Focused)
                            {
                                comboBoxTransfer.Focus();
                            }
                            else if (comboBoxTransfer.Focused)
                            {
                                // Mirrors the up branch: a disabled price box is skipped, so focus
                                // goes straight to the quantity.
                                if (numericUpDownPrice.Enabled)
                                {
                                    numericUpDownPrice.Focus();
                                }
                                else
                                {
                                    numericUpDownNum.Focus();
                                }
                            }
                            else if (numericUpDownPrice.Focused)
                            {
                                numericUpDownNum.Focus();
                            }
                            else if (numericUpDownNum.Focused)
                            {
                                // Down from the quantity prefers the condition block
                                // (comboConCommodity), then numericLPrice, then the submit button,
                                // depending on which is visible.
                                if (comboConCommodity.Visible)
                                {
                                    comboConCommodity.Focus();
                                }
                                else if (numericLPrice.Visible)
                                {
                                    numericLPrice.Focus();
                                }
                                else
                                {
                                    buttonSubmit.Focus();
                                }
                            }
                            else if (comboConCommodity.Focused)
                            {
                                comboConTypeOrder.Focus();
                            }
                            else if (comboConTypeOrder.Focused)
                            {
                                comboOperator.Focus();
                            }
                            else if (comboOperator.Focused)
                            {
                                txtConPrice.Focus();
                            }
                            else if (txtConPrice.Focused)
                            {
                                dateTimePicker.Focus();
                            }
                            else if (dateTimePicker.Focused)
                            {
                                buttonSubmit.Focus();
                            }
                            else if (buttonSubmit.Focused)
                            {
                                // The LimitFocus case mirrors the up branch, so with clickNum 1 or
                                // 4 pressing down on submit returns to comboBoxBuyOrSall.
                                if (IniData.GetInstance().LimitFocus)
                                {
                                    if (clickNum == 1 || clickNum == 4)
                                    {
                                        comboBoxBuyOrSall.Focus();
                                        return true;
                                    }
                                }
                                comboCommodity.Focus();
                            }
                            else if (numericLPrice.Focused)
                            {
                                buttonSubmit.Focus();
                            }
                        }
                        // Once the list is hidden and the control is not a grid, every navigation
                        // key is consumed here, even when the focused control is none of those
                        // listed and focus stays where it is.
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 失去焦点锁定

        /// <summary>
        /// 锁屏
        /// </summary>
        private void StartLock()
        {
            this.timerLock.Enabled = true;
            // The config values are in seconds, with 3 passed as the fallback, and are multiplied
            // into milliseconds. For example, an HqRefreshTime of "5" gives 5000.
            timerLockRefresh = Tools.StrToDouble((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
            this.timerCommodity.Enabled = true;
            timerRefreshGN = Tools.StrToDouble((string)Global.HTConfig["GNRefreshTime"], 3) * 1000;
            // IdleStartTime is the start of the idle period. The hooks added next move it forward
            // on every mouse or key event they report.
            IdleStartTime = DateTime.Now;
            AddHook();
        }
        /// <summary>
        /// 计时器，判断是否到锁屏时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLock_Tick(object sender, System.EventArgs e)
        {
            // Submit is disabled while the thread pool reports no free worker threads, and is
            // enabled again on the first tick that finds one free.
            ThreadPool.GetAvailableThreads(out this.taskThreads, out this.ioTask);
            if (this.taskThreads == 0)
            {
                buttonSubmit.Enabled = false;
            }
            else
            {
                buttonSubmit.Enabled = true;
            }
            // TimeSpan.Seconds is only the seconds component (0–59) of the gap, not the total, so
            // a gap of 1 minute 1 second reads as 1. When this branch fires, preOrderTime catches
            // up with curOrderTime.
            if ((curOrderTime - preOrderTime).Seconds >= 2)
            {
                timerLockCount = 0;
                preOrderTime = curOrderTime;
                QuerySysTime();
            }
            else if ((timerLockRefresh / timerLock.Interval) <= timerLockCount)
            {
                timerLockCount = 0;
                QuerySysTime();
            }
            // When the tab-refresh count is reached, the counter is parked at -1, so the increment
            // below stops. No further tab refresh starts until something, such as the refreshFlag
            // branch, sets it back to 0.
            if ((timerRefreshTab / timerLock.Interval) <= timerRefreshTabCount)
            {
                timerRefreshTabCount = -1;

                //用户用“商品行情”标签，刷新其他所有标签数据
                int selTabIndex = tabMain.SelectedIndex;

                // The refresh runs on a background thread so the tick returns at once. The
                // selected tab index is read here, on the UI thread, and passed in as the thread
                // argument.
                Thread t = new Thread(new ParameterizedThreadStart(RefreshOtherTab));
                t.IsBackground = true;
                t.Start(selTabIndex);
            }
            if (timerRefreshTabCount >= 0)
            {
                timerRefreshTabCount++;
            }


            // The refreshFlag branch zeroes Global.orderCount and restarts the tab-refresh counter
            // from 0 before calling DelegateRefresh.
            if (refreshFlag)//刷新抢单，界面返回数量
            {
                Global.orderCount = 0;
                timerRefreshTabCount = 0;
                DelegateRefresh();
            }
            // Which reload runs depends on the current tab: tab 0 reloads through MFF2, and any
            // other tab reloads through MFF3.
            if (Global.orderCount > maxOrderCount)//刷新实时委托
            {
                if (tabMain.SelectedIndex == 0)
                {
                    MFF2.DelegateLoad();
                }
                else
                {
                    MFF3.QueryOrderInfoLoad();
                }
            }
            // The counter is incremented last, so a branch above that reset it to 0 leaves it at 1
            // when the tick ends.
            timerLockCount++;
        }
        /// <summary>
        /// 用户用“商品行情”标签，刷新其他所有标签数据
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshOtherTab(object obj)
        {
            // The argument arrives boxed from the thread start. Any value other than 0–3,
            // including the -1 fallback, matches no case and nothing is refreshed.
            int selTabIndex = Tools.StrToInt(obj.ToString(), -1);
            switch (selTabIndex)
            {
                case 0://商品行情
                    MFF3.RefreshTabF3();//实时委托
                    // isRefreshTrade is a one-shot flag: the first refresh that finds it set
                    // clears it and does the extra refresh. In cases 0 and 1 it gates MFF4. In
                    // case 3 it gates MFF3 instead, because MFF4 is always refreshed there.
                    if (isRefreshTrade)
                    {
                        isRefreshTrade = false;
                        MFF4.RefreshTabF4();//实时成交
                    }
                    MFF5.RefreshTabF5();//历史委托
                    break;
                case 1://商品交易
                    MFF2.RefreshTabF2();//实时持仓
                    if (isRefreshTrade)
                    {
                        isRefreshTrade = false;
                        MFF4.RefreshTabF4();//实时成交
                    }
                    MFF5.RefreshTabF5();//历史委托
                    break;
                case 2://实时委托
                    MFF2.RefreshTabF2();//实时持仓
                    MFF3.RefreshTabF3();//实时委托
                    MFF5.RefreshTabF5();//历史委托
                    break;
                case 3://实时成交
                    MFF2.RefreshTabF2();//实时持仓
                    if (isRefreshTrade)
                    {
                        isRefreshTrade = false;
                        MFF3.RefreshTabF3();//实时委托
                    }
                    MFF4.RefreshTabF4();//实时成交
                    break;
            }
        }
        /// <summary>
        /// 添加全局鼠标和键盘钩子
        /// </summary>
        private void AddHook()
        {
            // Each call creates a new LocalHook and subscribes both handlers. Any mouse or key
            // activity the hook reports then resets the idle start time, through the two callbacks
            // below.
            IdleStartTime = DateTime.Now;
            hook = new LocalHook();
            hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
            hook.KeyDown += new KeyEventHandler(hook_KeyDown);
        }
        /// <summary>
        /// 鼠标钩子事件回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }
        /// <summary>
        /// 键盘钩子事件回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hook_KeyDown(object sender, KeyEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }
        #endregion

        #region 事件声明
        /// <summary>
        /// 关闭窗体
        /// </summary>
        public event EventHandler CloseFormEvent;
        /// <summary>
        /// 选择服务器的事件
        /// </summary>
        public event EventHandler ChangeServerEvent;
        /// <summary>
        /// 用户悬浮窗事件
        /// </summary>
        public event EventHandler FloatFormEvent;
        /// <summary>
        /// 窗体加载完毕（Load 结束时激发）
        /// </summary>
        public event EventHandler init;
        /// <summary>
        /// 锁定客户端（锁定按钮点击时先激发）
        /// </summary>
        public event EventHandler SwitchContext;
        #endregion
        #region 锁定

        /// <summary>
        /// 设置锁定状态
        /// </summary>
        /// <param name="type"></param>
        public void LockSet(bool type)
        {
            // true shows the normal working view; false hides it and shows the password panel
            // alone.
            this.m_splitContainer.Visible = type;
            this.statusInfo.Visible = type;
            this.panelLock.Visible = !type;
            this.panelTop.Visible = type;
            // panelLock is moved directly onto the form so it stays visible while the split
            // container and top panel that could hold it are hidden.
            if (this.panelLock.Parent != this)
            {
                this.panelLock.Parent = this;
            }
            // The panel is centred only when the form is larger in both directions. For example,
            // an 800×600 form and a 300×200 panel give a location of (250, 200). Otherwise the
            // previous location is kept.
            if (this.Width - panelLock.Width > 0 && this.Height - panelLock.Height > 0)
            {
                this.panelLock.Location = new System.Drawing.Point((this.Width - panelLock.Width) / 2, (this.Height - panelLock.Height) / 2);
            }
            if (!type)
            {
                this.BackColor = System.Drawing.Color.Black;
                // While locked, both refresh intervals are slowed to 60 seconds. Unlocking
                // restores the configured values (fallback 3 s) and restarts the idle clock.
                timerLockRefresh = 60 * 1000;
                timerRefreshGN = 60 * 1000;
            }
            else
            {
                this.BackColor = System.Drawing.SystemColors.Control;
                IdleStartTime = DateTime.Now;
                timerLockRefresh = Tools.StrToDouble((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
                timerRefreshGN = Tools.StrToDouble((string)Global.HTConfig["GNRefreshTime"], 3) * 1000;
            }
        }
        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUnlock_Click(object sender, System.EventArgs e)
        {
            // string.Equals with a string argument is an ordinal, case-sensitive match. On a
            // mismatch the typed text is kept and only the prompt changes to the error message.
            if (textBoxPwd.Text.Equals(Global.Password))
            {
                LockSet(true);
                textBoxPwd.Text = "";
                string s = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPassword");
                labelPwdInfo.Text = s;
            }
            else
            {
                string s = Global.M_ResourceManager.GetString("TradeStr_MainForm_PasswordError");
                labelPwdInfo.Text = s;
            }
        }
        #endregion
        #region 统一事件源
        /// <summary>
        /// mainform 的数值加载完毕后激发该事件
        /// </summary>
        public static event EventHandler mainFormLoad;

        /// <summary>
        /// 买卖档位直接调用 分时图的事件
        /// </summary>
        public event Library.InterFace.CommodityInfoEventHander MinLineEvent;
        /// <summary>
        /// 买卖档位直接调用 K线图事件
        /// </summary>
        public event Library.InterFace.CommodityInfoEventHander KLineEvent;
        /// <summary>
        /// 锁定悬浮框事件
        /// </summary>
        public event System.EventHandler LockFormEvent;

        /// <summary>
        /// 查看K线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butKLine_Click(object sender, System.EventArgs e)
        {
            // With more than one market the code is prefixed with the market id, so "ABC" in
            // market "M1" becomes "M1_ABC". With a single market the bare code is sent.
            string s = comboCommodity.Text;
            if (Global.MarketHT.Count > 1)
            {
                s = marketID + "_" + s;
            }
            Library.InterFace.CommodityInfoEventArgs c = new TradeClientApp.Library.InterFace.CommodityInfoEventArgs(s, "KLineEvent");
            // With no subscriber the event is simply not raised and the click has no effect.
            if (KLineEvent != null)
            {
                KLineEvent(this, c);
            }
        }
        /// <summary>
        /// 查看分时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butMinLine_Click(object sender, System.EventArgs e)
        {
            string s = comboCommodity.Text;
            if (Global.MarketHT.Count > 1)
            {
                s = marketID + "_" +s;
            }
            Library.InterFace.CommodityInfoEventArgs c = new TradeClientApp.Library.InterFace.CommodityInfoEventArgs(s, "MinLineEvent");
            if (MinLineEvent != null)
            {
                MinLineEvent(this, c);
            }
        }
        /// <summary>
        /// dgvPosition 单元格双击设置交易商品
        /// </summary>
        /// <param name="dgHoldingDetail"></param>
        /// <param name="e"></param>
        public bool setValue(DataGridView dgHoldingDetail, DataGridViewCellEventArgs e)
        {
            // Returns true only when the row's CommodityID matched an item in comboCommodity and
            // that item was selected. The header row (RowIndex -1) always returns false.
            bool flag = false;
            if (e.RowIndex != -1)
            {
                // A row whose first cell is the Total text only clears the info line; matching
                // still continues for that row.
                if (dgHoldingDetail.Rows[e.RowIndex].Cells[0].Value.ToString().Trim() == Total)
                {
                    FillInfoText("", Global.RightColor, displayInfo);
                }
                if (Global.MarketHT.Count > 1)
                {
                    // The market combo is matched on AddValue.Value before the commodity search
                    // runs. In this branch the combo items are compared untrimmed, while the
                    // single-market branch trims them.
                    for (int i = 0; i < comboMarKet.Items.Count; i++)
                    {
                        Library.AddValue av = (AddValue)comboMarKet.Items[i];
                        if (dgHoldingDetail["Market", e.RowIndex].Value.ToString().Trim().Equals(av.Value))
                        {
                            comboMarKet.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 0; i < comboCommodity.Items.Count; i++)
                    {
                        if (dgHoldingDetail["CommodityID", e.RowIndex].Value.ToString().Trim().Equals(comboCommodity.Items[i].ToString()))
                        {
                            comboCommodity.SelectedIndex = i;
                            flag = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < comboCommodity.Items.Count; i++)
                    {
                        string comm = comboCommodity.Items[i].ToString().Trim();
                        if (dgHoldingDetail["CommodityID", e.RowIndex].Value.ToString().Trim().Equals(comm))
                        {
                            comboCommodity.SelectedIndex = i;
                            flag = true;
                            break;
                        }
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// 切换分时图到KLine 的回调处理
        /// </summary>
        /// <param name="market"></param>
        /// <param name="commodityCode"></param>
        public void displayMinLine(string market, string commodityCode)
        {
            // The combo is matched on the bare code before the market prefix is added, so the
            // selection works against the unprefixed item text.
            for (int i = 0; i < comboCommodity.Items.Count; i++)
            {
                if (commodityCode.Equals(comboCommodity.Items[i].ToString()))
                {
                    comboCommodity.SelectedIndex = i;
                    break;
                }
            }
            if (Global.MarketHT.Count > 1)
            {
                commodityCode = market + "_" + commodityCode;
            }
            Library.InterFace.CommodityInfoEventArgs c = new TradeClientApp.Library.InterFace.CommodityInfoEventArgs(commodityCode, "MinLineEvent");
            if (MinLineEvent != null)
            {
                MinLineEvent(this, c);
            }
        }
        #endregion

        /// <summary>
        /// 撤单回填界面
        /// </summary>
        /// <param name="CommodityCode"></param>
        /// <param name="BuyPrice"></param>
        /// <param name="SellPrice"></param>
        public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
        {
            #region SetOrderInfo
            string market = string.Empty;
            string marCode = string.Empty;
            // The code is split at the first underscore, so "M1_ABC" gives market "M1" and code
            // "ABC". Text without an underscore leaves market empty and uses the whole string as
            // the code.
            int duanhao = CommodityCode.IndexOf("_");
            if (duanhao != -1)
            {
                market = CommodityCode.Substring(0, duanhao);
                marCode = CommodityCode.Substring(duanhao + 1);
            }
            else
            {
                marCode = CommodityCode;
            }
            // The comparison is made before the combo selection below changes comboCommodity.Text,
            // so ConnectHQ is only raised when the commodity actually changes.
            if (marCode != comboCommodity.Text)//撤单成功之后更新商品
            {
                ConnectHQ = true; //通知刷新行情
            }
            // Exactly one market uses the plain search. Any other count goes through market
            // matching first.
            if (Global.MarketHT.Count == 1)
            {
                for (int i = 0; i < comboCommodity.Items.Count; i++)
                {
                    if (marCode.Equals(comboCommodity.Items[i].ToString()))
                    {
                        comboCommodity.SelectedIndex = i;
                        // With comboBoxBuyOrSall at index 0 the price box is filled from
                        // SellPrice; any other index takes BuyPrice.
                        if (comboBoxBuyOrSall.SelectedIndex == 0)
                        {
                            numericUpDownPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            numericUpDownPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < comboMarKet.Items.Count; i++)
                {
                    Library.AddValue av = (AddValue)comboMarKet.Items[i];
                    if (market.Equals(av.Value))
                    {
                        comboMarKet.SelectedIndex = i;
                        break;
                    }
                }
                for (int j = 0; j < comboCommodity.Items.Count; j++)
                {
                    if (marCode.Equals(comboCommodity.Items[j].ToString()))
                    {
                        comboCommodity.SelectedIndex = j;
                        if (comboBoxBuyOrSall.SelectedIndex == 0)
                        {
                            numericUpDownPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            numericUpDownPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }
            // IsChangePrice is cleared after the price has been written, whether or not a matching
            // commodity was found.
            IsChangePrice = false;
            #endregion
        }

        #region 模糊查询
      
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Unlike ProcessCmdKey, this unwraps only one SplitContainer level.
            Control c = this.ActiveControl;
            if (c is SplitContainer)
            {
                SplitContainer ss = (SplitContainer)c;
                c = ss.ActiveControl;
            }
            if (c is ComboBox)
            {
                ComboBox dt = (ComboBox)c;
                // A DropDownList combo cannot be typed into, so it is switched to DropDown for
                // good on the first key press.
                if (dt.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    dt.DropDownStyle = ComboBoxStyle.DropDown;
                }
                // comboCommodity is left out because its typing is handled by
                // comboCommodity_TextChanged and the lbmain list.
                if (dt != comboCommodity)
                {
                    AutoComplete(dt, e, true);
                }
            }
        }

        /// <summary>
        /// 自动完成
        /// </summary>  
        /// <param name="cb"></param>
        /// <param name="e"></param>
        /// <param name="blnLimitToList"></param>
        public void AutoComplete(ComboBox cb, KeyPressEventArgs e, bool blnLimitToList)
        {
            string strSearch = "";
            // Character 8 is backspace. With the caret at the start, a list-limited combo swallows
            // the key, and an unlimited one is cleared.
            if (e.KeyChar == 8)        //删除键 
            {
                if (cb.SelectionStart <= 0)        //是否为开始的位置 
                {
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
                if (cb.SelectionLength == 0)        //是否有选中的文本 
                {
                    // With no selection the search text is the current text minus its last
                    // character, wherever the caret is. For example, "ABC" becomes "AB".
                    strSearch = cb.Text.Substring(0, cb.Text.Length - 1);
                }
                else
                {
                    // With a selection the text is cut to one character before the selection
                    // start. For example, "ABC" with the selection starting at 2 gives "A".
                    strSearch = cb.Text.Substring(0, cb.SelectionStart - 1);
                }
            }
            else        //不是删除键 
            {
                if (cb.SelectionLength == 0)       //是否有选中的文本 
                {
                    // For other keys the search text is what the combo would hold after the key:
                    // the text plus the character, or the text up to the selection start plus the
                    // character.
                    strSearch = cb.Text + e.KeyChar;
                }
                else
                {
                    strSearch = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
                }
            }
            int intIndex = -1;
            // FindString is a case-insensitive prefix search that returns the first matching
            // index, or -1.
            intIndex = cb.FindString(strSearch);        //根据编辑的文本查找列表符合该文本的 
            // When the match is the item already selected, the untyped tail is highlighted. For
            // example, with search "APP" and item "APPLE", SelectionStart is 3 and SelectionLength
            // is 2, so "LE" is selected. Handled stops the character from being inserted a second
            // time.
            if (intIndex == cb.SelectedIndex)       //如果下拉框选中的项符合查找的要求 
            {
                cb.SelectionStart = strSearch.Length;
                cb.SelectionLength = cb.Text.Length - cb.SelectionStart;
                e.Handled = true;
            }
            else if (intIndex != -1)        //没有找到或者下拉框已选中的项不符合查找要求得到新的下拉框的选中项 
            {
                // The selection is cleared before SelectedIndex replaces the text. The tail past
                // the typed prefix is then highlighted the same way.
                cb.SelectedText = "";
                cb.SelectedIndex = intIndex;
                cb.SelectionStart = strSearch.Length;
                cb.SelectionLength = cb.Text.Length - cb.SelectionStart;
                e.Handled = true;
            }
            else//没有符合查找的项 
            {
                // With no match, a list-limited combo rejects the key; otherwise the character is
                // typed normally.
                e.Handled = blnLimitToList;      //不替换原有的值 
            }
        }
        /// <summary>
        /// 模糊查询匹配
        /// </summary>
        /// <param name="strvalue"></param>
        /// <returns></returns>
        private ArrayList getfilllist(string strvalue)
        {
            // Keeps the items whose text starts with strvalue, ignoring case, in combo order. An
            // empty strvalue matches every item, and items shorter than the prefix are skipped.
            ArrayList arr = new ArrayList();
            int comcount = this.comboCommodity.Items.Count;
            int strvaluecount = strvalue.Length;
            for (int i = 0; i < comcount; i++)
            {
                string comvalue = comboCommodity.Items[i].ToString();
                if (comvalue.Length >= strvaluecount)
                {
                    if (string.Compare(comvalue.Substring(0, strvaluecount), strvalue, true) == 0)
                    {
                        arr.Add(comvalue);
                    }
                }
            }
            return arr;
        }
        private void lbmain_click(object sender, System.EventArgs e)
        {
            if (lbmain.SelectedItems.Count == 0)
            {
                return;
            }
            // Setting Text raises comboCommodity_TextChanged, which may show and refill lbmain
            // again. Hiding the list at the end of this method therefore has to come after the
            // text change.
            string strvalue = lbmain.SelectedItem.ToString();
            comboCommodity.Text = strvalue;
            // FindStringExact picks the item whose whole text matches. If none does, the typed
            // text stays but SelectedIndex is not changed.
            int foundindex = comboCommodity.FindStringExact(strvalue);
            if (foundindex != -1)
            {
                comboCommodity.SelectedIndex = foundindex;
            }
            lbmain.Visible = false;

        }
        private void lbmain_keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.PageUp)//键盘的上移
            {
                // Movement is clamped at both ends of the list. An empty list (SelectedIndex -1)
                // does not move.
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageDown)//键盘的下移
            {
                if (lbmain.SelectedIndex < (lbmain.Items.Count - 1))
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }

            }
        }
        private void comboCommodity_TextChanged(object sender, System.EventArgs e)
        {
            // Every text change refreshes the commodity data and reruns the price and quantity
            // enter handlers with null arguments, before any decision about the suggestion list.
            currentCommodity = comboCommodity.Text;
            updateNumInfo = true;
            refreshGN();
            numericUpDownPrice_Enter(null, null);
            numericUpDownNum_Enter(null, null);
            // An empty text, the PleaseSelect placeholder, or a change made while the combo does
            // not have focus (such as a programmatic selection) hides the list instead of filling
            // it.
            if (comboCommodity.Text == "" || comboCommodity.Text == PleaseSelect)
            {
                lbmain.Visible = false;
                return;
            }
            if (!comboCommodity.Focused)
            {
                lbmain.Visible = false;
                return;
            }
            else
            {
                // lbmain is attached once to the combo's great-grandparent and placed one pixel
                // below the combo. Adding Parent.Top converts the combo's Top from its parent's
                // coordinates into that container's.
                if (!(comboCommodity.Parent.Parent.Parent.Controls.Contains(lbmain)))
                {
                    lbmain.Width = comboCommodity.Width;
                    lbmain.Height = 80;
                    lbmain.Parent = comboCommodity.Parent.Parent.Parent;
                    lbmain.Top = comboCommodity.Top + comboCommodity.Height + 1 + comboCommodity.Parent.Top;
                    lbmain.Left = comboCommodity.Left;
                    comboCommodity.Parent.Parent.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                int selstart = comboCommodity.SelectionStart;
                // The prefix is the text up to the caret, so with "ABC" and the caret after "AB"
                // only "AB" is matched. The guard skips a caret position beyond the text.
                if (selstart > comboCommodity.Text.Length)
                {
                    return;
                }
                ArrayList arr = getfilllist(comboCommodity.Text.Substring(0, selstart));
                lbmain.Items.Clear();
                lbmain.Items.AddRange(arr.ToArray());
                if (lbmain.Items.Count > 0)
                {
                    // The first match is preselected so Enter can accept it at once. With no
                    // matches the list is still shown, but empty.
                    lbmain.SelectedIndex = 0;
                }
                if (!lbmain.Visible)
                {
                    lbmain.Visible = true;
                }
            }
        }
        private void comboCommodity_DropDown(object sender, System.EventArgs e)
        {
            lbmain.Visible = false;
        }
        private void comboCommodity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                // Keys.Next and Keys.Prior are the same values as PageDown and PageUp. Left and
                // Right are routed to the list as well while it is visible.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.PageDown||e.KeyCode==Keys.Prior) //上下移动
                {
                    this.lbmain_keydown(lbmain, e); //上下移动
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return) //键盘的回车
                {
                    // Enter accepts the highlighted suggestion through the same path as a mouse
                    // click, which fills the combo and hides the list.
                    this.lbmain_click(lbmain, e); //键盘的回车
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
