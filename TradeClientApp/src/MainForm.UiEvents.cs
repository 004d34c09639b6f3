/*
 * Handles the main trading form's direct user input: clicking quote labels copies a price or
 * quantity into the order fields, and double-clicking a price label also places an order through
 * buttonOrder_Click when a quantity is set. ProcessCmdKey turns the Up and Down keys into a fixed
 * focus cycle through the order-entry controls, except when a DataGridView is active or the lbmain
 * suggestion list is showing. timerLock drives the periodic quote refresh and the idle screen
 * lock. IdleStartTime is reset by the hook's mouse and key events, by unlocking and when the timer
 * starts. Explicit event accessors collect subscribers for the chart, lock, close, server and
 * float events, and the chart buttons raise theirs with a market-prefixed commodity code. Typing
 * in comboCommodity fills lbmain with case-insensitive prefix matches, which the arrow keys and
 * Return then navigate.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Drawing.Drawing2D;

using HttpTrade;

using TradeClientApp.Library;
using TradeClientApp.Library.InterFace;
using ToolsLibrary.util;

namespace TradeClientApp
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form, IMainformBase
    {
        #region UI 事件 Label 事件

        /// <summary>
        /// Copies the displayed offer volume into the order quantity and marks this label as the
        /// chosen one, giving it the only single-line border among the four quote labels. A failed
        /// ToDecimal, or a value outside numericQty's Minimum/Maximum (NumericUpDown throws for
        /// these), lands in the catch and shows UnlawfulNum. Because the assignment runs first, a
        /// failed value leaves all borders unchanged.
        /// </summary>
        private void labelOfferVolV_Click(object sender, EventArgs e)
        {
            try
            {
                numericQty.Value = ToDecimal(labelOfferVolV.Text); 
                labelBidV.BorderStyle = BorderStyle.None;
                labelBidVolV.BorderStyle = BorderStyle.None;
                labelOfferV.BorderStyle = BorderStyle.None;
                labelOfferVolV.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText(UnlawfulNum, Global.ErrorColor, displayInfo);
            }
        }

        /// <summary>
        /// Copies the last traded price into numericPrice and outlines the label in red. The
        /// outline is painted straight onto the label's surface through CreateGraphics rather than
        /// set as a property, so it lasts only until the label is next repainted.
        /// </summary>
        private void labelLastV_Click(object sender, System.EventArgs e)
        {
            try
            {
                numericPrice.Value = ToDecimal(labelLastV.Text);
                Graphics g = this.labelLastV.CreateGraphics();
                ControlPaint.DrawBorder(g, labelLastV.ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
            }
            catch
            {
                FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
            }
        }

        /// <summary>
        /// Quick order at the last price. It acts only when a positive quantity is already entered.
        /// If the price cannot be taken from the label, it returns before ordering, so no order
        /// goes out with the old price. buttonOrder_Click receives null EventArgs here.
        /// </summary>
        private void labelLastV_DoubleClick(object sender, EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                try
                {
                    numericPrice.Value = ToDecimal(labelLastV.Text);
                }
                catch
                {
                    FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
                    return;
                }
                this.buttonOrder_Click(this, null);
            }
        }

        /// <summary>
        /// Same quick-order path as labelLastV_DoubleClick, but it uses the offer price shown in
        /// labelOfferV.
        /// </summary>
        private void labelOfferV_DoubleClick(object sender, EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                try
                {
                    numericPrice.Value = ToDecimal(labelOfferV.Text);
                }
                catch
                {
                    FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
                    return;
                }
                this.buttonOrder_Click(this, null);
            }
        }

        /// <summary>
        /// Expects the label text as a caption followed by a full-width colon "：". Only the part
        /// after the colon becomes the quantity: for "X：12", nIndex is 1, the substring is "12" and
        /// the quantity becomes 12. If there is no full-width colon (an ASCII ':' does not count),
        /// the click does nothing.
        /// </summary>
        private void labelLargestTN_Click(object sender, EventArgs e)
        {
            int nIndex = labelLargestTN.Text.IndexOf("：");

            if (nIndex != -1)
            {
                try
                {
                    numericQty.Value = ToDecimal(labelLargestTN.Text.Substring(nIndex + 1));
                }
                catch
                {
                    string str_ErrorMessage = Global.M_ResourceManager.GetString("TradeStr_MainForm_MaxTransactionError");
                    FillInfoText(str_ErrorMessage, Global.ErrorColor, displayInfo);
                }
            }
        }

        #endregion

        #region UI 事件 快捷键

        /// <summary>
        /// Intercepts Up and Down at form level so they move focus between the order fields instead
        /// of changing a combo selection or a numeric value. Returning true consumes the key. Every
        /// other path goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //判断当前活动窗口
            Control activeControl = this.ActiveControl;

            //如果是SplitContainer容器，找到当前活动窗口，一般情况下来调用3次
            for (int i = 0; i < 3; i++)
            {
                // The form's ActiveControl can be a SplitContainer that wraps the focused control.
                // This loop unwraps up to three nested containers. A container left after three
                // levels is not a DataGridView, so the shortcuts still apply.
                if (activeControl is SplitContainer)
                {
                    SplitContainer splitControl = activeControl as SplitContainer;
                    activeControl = splitControl.ActiveControl;
                }
                else
                {
                    break;
                }
            }

            // Grids keep their arrow keys for moving between rows.
            if (!(activeControl is DataGridView))
            {
                //快捷键
                if (keyData == Keys.Up || keyData == Keys.Down)
                {
                    // While the lbmain suggestion list is visible, the arrows pass through to base
                    // processing, so comboCommodity_KeyDown can move the selection inside the
                    // list.
                    if (!lbmain.Visible)
                    {
                        if (keyData == Keys.Up || keyData == Keys.Down)
                        {
                            // If focus is outside every order-entry control, the first arrow press
                            // only pulls focus into the cycle: to the market combo if it is
                            // visible, otherwise the trade combo, otherwise the commodity combo.
                            // The key is then consumed.
                            if (!comboTranc.Focused & !comboMarKet.Focused & !comboCommodity.Focused & !radioB.Focused & !radioS.Focused & !radioO.Focused & !radioL.Focused & !numericPrice.Focused & !numericQty.Focused & !numericLPrice.Focused & !rbCloseT.Focused & !rbCloseH.Focused & !buttonOrder.Focused & !buttonAddPre.Focused)
                            {
                                if (comboMarKet.Visible)
                                { comboMarKet.Focus(); }
                                else if (comboTranc.Visible)
                                { comboTranc.Focus(); }
                                else
                                { comboCommodity.Focus(); }

                                return true;
                            }
                        }

                        // The cycle runs in this order: market or trade combo, commodity,
                        // buy/sell, open/close, price, quantity, then the limit price or close
                        // mode, then the order button, then buttonAddPre, then back to the top. Up
                        // walks it backward and wraps from the first combo to buttonAddPre. In a
                        // radio pair, focus goes to the checked button so the arrow cannot change
                        // the selection.
                        if (keyData == Keys.Up)
                        {
                            if (comboTranc.Focused || comboMarKet.Focused)
                            {
                                buttonAddPre.Focus();
                            }
                            else if (comboCommodity.Focused)
                            {
                                if (comboMarKet.Visible)
                                { comboMarKet.Focus(); }
                                else if (comboTranc.Visible)
                                { comboTranc.Focus(); }
                                else
                                { buttonAddPre.Focus(); }
                            }
                            else if (radioB.Focused || radioS.Focused)
                            {
                                comboCommodity.Focus();
                            }
                            else if (radioO.Focused || radioL.Focused)
                            {
                                if (radioB.Checked)
                                { radioB.Focus(); }
                                else
                                { radioS.Focus(); }
                            }
                            else if (numericPrice.Focused)
                            {
                                // The open/close pair is skipped when its group box is disabled,
                                // so Up goes straight back to the buy/sell pair.
                                if (groupBoxO_L.Enabled)
                                {
                                    if (radioO.Checked)
                                    { radioO.Focus(); }
                                    else
                                    { radioL.Focus(); }
                                }
                                else
                                {
                                    if (radioB.Checked)
                                    { radioB.Focus(); }
                                    else
                                    { radioS.Focus(); }
                                }
                            }
                            else if (numericQty.Focused)
                            {
                                numericPrice.Focus();
                            }
                            else if (numericLPrice.Focused || rbCloseT.Focused || rbCloseH.Focused)
                            {
                                numericQty.Focus();
                            }
                            else if (buttonOrder.Focused)
                            {
                                // numericLPrice and gbCloseMode are each in the cycle only when
                                // visible. numericLPrice takes precedence, and quantity is the
                                // fallback.
                                if (numericLPrice.Visible)
                                {
                                    numericLPrice.Focus();
                                }
                                else if (gbCloseMode.Visible)
                                {
                                    if (rbCloseT.Checked)
                                    { rbCloseT.Focus(); }
                                    else
                                    { rbCloseH.Focus(); }
                                }
                                else
                                {
                                    numericQty.Focus();
                                }
                            }
                            else if (buttonAddPre.Focused)
                            {
                                buttonOrder.Focus();
                            }
                        }
                        else
                        {
                            // Down walks the same cycle forward. From buttonAddPre it wraps to the
                            // first visible combo, using the same precedence as the entry step.
                            if (comboTranc.Focused || comboMarKet.Focused)
                            {
                                comboCommodity.Focus();
                            }
                            else if (comboCommodity.Focused)
                            {
                                if (radioB.Checked)
                                { radioB.Focus(); }
                                else
                                { radioS.Focus(); }
                            }
                            else if (radioB.Focused || radioS.Focused)
                            {
                                if (groupBoxO_L.Enabled)
                                {
                                    if (radioO.Checked)
                                    { radioO.Focus(); }
                                    else
                                    { radioL.Focus(); }
                                }
                                else
                                {
                                    numericPrice.Focus();
                                }
                            }
                            else if (radioO.Focused || radioL.Focused)
                            {
                                numericPrice.Focus();
                            }
                            else if (numericPrice.Focused)
                            {
                                numericQty.Focus();
                            }
                            else if (numericQty.Focused)
                            {
                                if (numericLPrice.Visible)
                                {
                                    numericLPrice.Focus();
                                }
                                else if (gbCloseMode.Visible)
                                {
                                    if (rbCloseT.Checked)
                                    { rbCloseT.Focus(); }
                                    else
                                    { rbCloseH.Focus(); }
                                }
                                else
                                {
                                    buttonOrder.Focus();
                                }
                            }
                            else if (numericLPrice.Focused || rbCloseT.Focused || rbCloseH.Focused)
                            {
                                buttonOrder.Focus();
                            }
                            else if (buttonOrder.Focused)
                            {
                                buttonAddPre.Focus();
                            }
                            else if (buttonAddPre.Focused)
                            {
                                if (comboMarKet.Visible)
                                { comboMarKet.Focus(); }
                                else if (comboTranc.Visible)
                                { comboTranc.Focus(); }
                                else
                                { comboCommodity.Focus(); }
                            }
                        }
                        // The key is consumed even when no branch moved focus, so the focused
                        // combo or numeric box never also reacts to the arrow.
                        return true;
                    }
                }
            }

            // Reached for every other key, and for arrows while a grid is active or the suggestion
            // list is showing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region UI 事件 MainForm 事件

        #region 锁屏计时器 启动、关闭

        /// <summary>
        /// 启动锁屏计时器
        /// </summary>
        private void StartLock()
        {
            // The period is the HqRefreshTime setting, read by Tools.StrToInt with 3 as its second
            // argument and multiplied by 1000. A setting of 3 therefore gives 3000 ms.
            // timerLock_Tick compares this period against its tick counter.
            this.timerLock.Enabled = true;
            timerLockRefresh = Tools.StrToInt((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
            IdleStartTime = System.DateTime.Now;
            // AddHook starts the idle clock again and subscribes to a new LocalHook on each call.
            this.AddHook();
        }

        #endregion

        #region 锁屏计时器 事件

        /// <summary>
        /// 锁屏计时器 Tick 事件
        /// </summary>
        /// <param name="sender">锁屏计时器</param>
        /// <param name="e">计时器时间间隔</param>
        private void timerLock_Tick(object sender, EventArgs e)
        {
            // Turns the refresh period into a count of timer ticks using integer division.
            // Example: timerLockRefresh 3000 and Interval 500 give 6. After a reset, the counter
            // is checked at 1 through 6, so this block runs on every sixth tick. If Interval is
            // larger than the period, the quotient is 0 and the block runs on every tick. While
            // locked, the period is 60000, so at 500 ms it runs every 120 ticks.
            if (timerLockRefresh / timerLock.Interval <= timerLockCount)
            {
                this.refreshGN();//买卖五档行情刷新

                this.refreshTime(null);

                this.status_DoubleClick(this, null);

                // When locking is enabled in IniData, the screen locks once the minutes since the
                // last recorded input reach LockTime.
                if (IniData.GetInstance().LockEnable) //启用锁屏
                {
                    TimeSpan span = DateTime.Now.Subtract(IdleStartTime);

                    if (span.TotalMinutes >= IniData.GetInstance().LockTime)
                    {
                        this.LockSet(false);
                    }
                }
                // The reset happens only inside the block, so the counter keeps climbing between
                // refreshes and restarts after each one.
                timerLockCount = 0;
            }

            // DelegateRefresh is not throttled by the counter. It runs on every tick while
            // refreshFlag is set.
            if (refreshFlag)
            {
                this.DelegateRefresh();
            }

            // The increment comes after the check, so the first tick after a reset sees a count of
            // 1.
            timerLockCount++;
        }

        #endregion

        private void AddHook()
        {
            IdleStartTime = DateTime.Now;
            hook = new LocalHook();
            //绑定获取键盘和鼠标事件
            hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
            hook.KeyDown += new System.Windows.Forms.KeyEventHandler(hook_KeyDown);
        }

        /// <summary>
        /// Any mouse activity reported by the hook restarts the idle period that timerLock_Tick
        /// measures.
        /// </summary>
        private void hook_OnMouseActivity(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }

        /// <summary>
        /// Key presses reported by the hook restart the idle period in the same way.
        /// </summary>
        private void hook_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }

        /// <summary>
        /// 锁屏界面设置
        /// </summary>
        /// <param name="type">true(Main界面显示) false(Lock界面显示, MainForm.Backcolor黑色)</param>
        public void LockSet(bool type)
        {
            // A single flag switches between the two views. Passing true shows the trading panel
            // and status bar, and passing false shows only the lock panel.
            this.panelMain.Visible = type;
            this.statusInfo.Visible = type;
            this.panelLock.Visible = !type;

            // Centers the lock panel only when the form is larger than it in both dimensions.
            // Example: a form of 800x600 and a panel of 300x200 give a location of (250, 200).
            // Otherwise the panel keeps its current location.
            if ((this.Width - this.panelLock.Width) > 0 && (this.Height - this.panelLock.Height) > 0)
            {
                this.panelLock.Location = new Point((this.Width - this.panelLock.Width) / 2, (this.Height - this.panelLock.Height) / 2);
            }

            // Locking also switches quotes to a one-minute refresh by setting timerLockRefresh,
            // which timerLock_Tick divides by its Interval.
            if (!type)//快速锁屏状态下不刷新行情
            {
                this.BackColor = Color.Black;
                timerLockRefresh = 60000;//设置锁屏状态（1分钟刷新一次行情）
            }
            else
            {
                this.BackColor = SystemColors.Control;
                // Restarting the idle clock on unlock is needed. Without it, the elapsed time
                // would still be at least LockTime, and the next refresh in timerLock_Tick would
                // lock the screen again at once.
                IdleStartTime = DateTime.Now;
                timerLockRefresh = Tools.StrToInt((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
            }

            // Locking closes any open order windows. Only conditionOrder is also disposed and set
            // to null, while formOrder, crazyOrder and billOrder keep their references after
            // Close.
            if (this.formOrder != null && !type)
            {
                this.formOrder.Close();
            }
            if (this.crazyOrder != null && !type)
            {
                this.crazyOrder.Close();
            }

            if (this.billOrder != null && !type)
            {
                this.billOrder.Close();
            }

            if (this.conditionOrder != null && !type)
            {
                this.conditionOrder.Close();
                this.conditionOrder.Dispose();
                this.conditionOrder = null;
            }
        }

        #endregion

        #region UI 事件 解锁密码 事件

        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            // An exact Equals comparison, so case and whitespace must match Global.Password.
            if (this.textBoxPwd.Text.Equals(Global.Password)) // 判断解锁密码
            {
                LockSet(true);

                // Clears the typed password so it is not still in the box at the next lock.
                this.textBoxPwd.Text = "";

                string str_MainInfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPassword");
                this.labelPwdInfo.Text = str_MainInfo;
            }
            else
            {
                // On a wrong password, the lock panel stays up and the typed text is left in
                // place. Only the prompt changes to the error message.
                string str_ErrorInfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_PasswordError");
                this.labelPwdInfo.Text = str_ErrorInfo;
            }
        }

        #endregion

        #region UI 事件 mainFormLoad事件

        /// <summary>
        /// Static, so handlers attached here are shared across all MainForm instances rather than
        /// tied to one form.
        /// </summary>
        public static event EventHandler mainFormLoad
        {
            add
            {
                au += value;
            }

            remove
            {
                au -= value;
            }
        }

        #endregion

        #region UI 事件 MinLine 事件

        /// <summary>
        /// Raised by butMinLine_Click and displayMinLine with the commodity code.
        /// </summary>
        public event CommodityInfoEventHander MinLineEvent
        {
            add
            {
                this.av += value;
            }

            remove
            {
                this.av -= value;
            }
        }

        #endregion

        #region UI 事件 KLine 事件

        /// <summary>
        /// Raised by butKLine_Click with the commodity code.
        /// </summary>
        public event CommodityInfoEventHander KLineEvent
        {
            add
            {
                this.aw += value;
            }

            remove
            {
                this.aw -= value;
            }
        }

        #endregion

        #region UI 事件 LockForm 事件

        /// <summary>
        /// The explicit accessors only combine or remove handlers on the backing delegate.
        /// Subscribers therefore run in the order they attached, as with any multicast delegate.
        /// </summary>
        public event EventHandler LockFormEvent
        {
            add
            {
                this.ax += value;
            }

            remove
            {
                this.ax -= value;
            }
        }

        #endregion

        #region UI 事件 CloseForm事件

        public event EventHandler CloseFormEvent
        {
            add
            {
                this.ay += value;
            }

            remove
            {
                this.ay -= value;
            }
        }

        #endregion

        #region UI 事件 ChangeServer事件

        public event EventHandler ChangeServerEvent
        {
            add
            {
                this.az += value;
            }

            remove
            {
                this.az -= value;
            }
        }

        #endregion

        #region UI FloatForm 事件

        public event EventHandler FloatFormEvent
        {
            add
            {
                this.ba += value;
            }

            remove
            {
                this.ba -= value;
            }
        }

        #endregion

        #region UI 事件 K线图 事件

        /// <summary>
        /// The code is qualified only when several markets exist. For example, marketID "1" and
        /// commodity "ABC" give "1_ABC", while a single market sends just "ABC". The second
        /// argument names the event. With no subscribers, the click does nothing.
        /// </summary>
        private void butKLine_Click(object sender, System.EventArgs e)
        {
            string commodityCode = comboCommodity.Text;

            if (Global.MarketHT.Count > 1)
            {
                commodityCode = marketID + "_" + commodityCode;
            }

            CommodityInfoEventArgs args = new CommodityInfoEventArgs(commodityCode, "KLineEvent");

            if (this.aw != null)
            {
                this.aw(this, args);
            }
        }

        #endregion

        #region UI 事件 分时图 事件

        /// <summary>
        /// Builds the code the same way as butKLine_Click, but raises the minute-line event
        /// instead.
        /// </summary>
        private void butMinLine_Click(object sender, System.EventArgs e)
        {
            string commodityCode = comboCommodity.Text;

            if (Global.MarketHT.Count > 1)
            {
                commodityCode = marketID + "_" + commodityCode;
            }

            CommodityInfoEventArgs args = new CommodityInfoEventArgs(commodityCode, "MinLineEvent");

            if (this.av != null)
            {
                this.av(this, args);
            }
        }

        #endregion

        #region UI 事件 dgHoldingDetail　事件

        /// <summary>
        /// Points the order-entry combos at the holdings row that was clicked. It returns true only
        /// when that row's commodity is found in comboCommodity. A RowIndex of -1 (the header row)
        /// leaves everything untouched and returns false.
        /// </summary>
        public bool setValue(DataGridView dgHoldingDetail, DataGridViewCellEventArgs e)
        {
            bool hasResult = false;

            if (e.RowIndex != -1)
            {
                // The totals row only clears the info line here. The commodity lookup below still
                // runs for it.
                if (dgHoldingDetail.Rows[e.RowIndex].Cells[0].Value.ToString().Trim() == Total)
                {
                    FillInfoText("", Global.RightColor, displayInfo); //总计不显示错误信息
                }

                // With several markets, the market combo is matched first, comparing the row's
                // Market column with each AddValue.Value. The commodity is then matched by item
                // text. If no market matches, the market combo keeps its selection and the
                // commodity search still runs.
                if (Global.MarketHT.Count > 1)
                {
                    for (int i = 0; i < comboMarKet.Items.Count; i++)
                    {
                        AddValue av = (AddValue)comboMarKet.Items[i];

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
                            hasResult = true;
                            break;
                        }
                    }
                }
                else
                {
                    // With a single market, only the commodity is matched. Both the cell value and
                    // the item text are trimmed before comparing.
                    for (int i = 0; i < comboCommodity.Items.Count; i++)
                    {
                        string temp = comboCommodity.Items[i].ToString().Trim();

                        if (dgHoldingDetail["CommodityID", e.RowIndex].Value.ToString().Trim().Equals(temp))
                        {
                            comboCommodity.SelectedIndex = i;
                            hasResult = true;
                            break;
                        }
                    }
                }
            }

            return hasResult;
        }

        #endregion

        #region UI 事件 displayMinLine（显示商品的分时行情） 事件

        /// <summary>
        /// Selects the commodity in the combo when an item matches exactly, without trimming. It
        /// then raises the minute-line event even if no item matched. The prefix uses the market
        /// argument, not the form's marketID.
        /// </summary>
        public void displayMinLine(string market, string commodityCode)
        {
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
            CommodityInfoEventArgs args = new CommodityInfoEventArgs(commodityCode, "MinLineEvent");

            if (this.av != null)
            {
                this.av(this, args);
            }
        }

        #endregion

        #region UI 事件 SetOrderInfo（升单、降单） 事件


        /// <summary>
        /// Splits the code at its first underscore. "2_XYZ" gives market "2" and commodity "XYZ",
        /// and a code without an underscore leaves market empty. Order windows that are open get
        /// the values first, and then the main form's combos and price are synced.
        /// </summary>
        public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
        {
            string market = string.Empty;
            string Commodity = string.Empty;
            int Index = CommodityCode.IndexOf("_");
            if (Index != -1)
            {
                market = CommodityCode.Substring(0, Index);
                Commodity = CommodityCode.Substring(Index + 1);
            }
            else
            {
                Commodity = CommodityCode;
            }
            // ConnectHQ is set only when the incoming commodity differs from the combo's current
            // text.
            if (Commodity != this.comboCommodity.Text)
            {
                ConnectHQ = true;
            }
            if (formOrder != null)
            {
                formOrder.SetOrderInfo(market, Commodity, BuyPrice, SellPrice);
            } 
            if (crazyOrder != null)
            {
                crazyOrder.SetOrderInfo(market, Commodity, BuyPrice, SellPrice);
            }

            // Runs when the market count is anything other than one. An empty market matches an
            // item only if that item's Value is also empty.
            if (Global.MarketHT.Count != 1)
            {
                for (int i = 0; i < this.comboMarKet.Items.Count; i++)
                {
                    AddValue av = (AddValue)this.comboMarKet.Items[i];
                    if (market.Equals(av.Value))
                    {
                        this.comboMarKet.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < this.comboCommodity.Items.Count; i++)
                {
                    if (Commodity.Equals(this.comboCommodity.Items[i].ToString()))
                    {
                        this.comboCommodity.SelectedIndex = i;
                        // A buy is priced at the sell price, and a sell at the buy price. Example:
                        // BuyPrice 100.5 and SellPrice 101 with Buy checked give numericPrice 101.
                        // The float is cast to decimal, and numericPrice throws if the value is
                        // outside its range.
                        if (this.radioB.Checked)
                        {
                            this.numericPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            this.numericPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.comboCommodity.Items.Count; i++)
                {
                    if (Commodity.Equals(this.comboCommodity.Items[i].ToString()))
                    {
                        this.comboCommodity.SelectedIndex = i;
                        if (this.radioB.Checked)
                        {
                            this.numericPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            this.numericPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }

            // Quotes are refreshed even when no combo item matched.
            this.refreshGN();
        }

        #endregion

        #region comboCommodity KeyPress事件 条件单快捷键

        /// <summary>
        /// On the first keypress in a DropDownList combo, it switches the combo to DropDown so text
        /// can be typed. Every combo except comboCommodity then gets list-limited autocomplete.
        /// comboCommodity is excluded because it uses the lbmain list driven by
        /// comboCommodity_TextChanged. Only one SplitContainer level is unwrapped here.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            Control currentControl = this.ActiveControl;

            if (currentControl is SplitContainer)
            {
                SplitContainer splitControl = currentControl as SplitContainer;
                currentControl = splitControl.ActiveControl;
            }

            if (currentControl is ComboBox)//当前事件为下拉菜单
            {
                ComboBox cb = (ComboBox)currentControl;

                if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                }

                if (cb != this.comboCommodity)
                {
                    AutoComplete(cb, e, true);
                }
            }
        }

        /// <summary>
        /// Works out the text the box would hold after this key, then looks for the first item
        /// starting with it (FindString is a case-insensitive prefix search). On a match, it
        /// selects that item and highlights the untyped remainder, so the next key replaces it.
        /// Example: items "Apple" and "Apricot", text "A" with nothing selected, key 'p': strAll is
        /// "Ap", index is 0, and "ple" is highlighted from position 2 for 3 characters.
        /// </summary>
        public void AutoComplete(ComboBox cb, KeyPressEventArgs e, bool blnLimitToList)
        {
            string strAll = "";

            if (e.KeyChar == 8 /* Backspace */)
            {
                // A backspace at the start is swallowed when limiting to the list. Otherwise it
                // clears the whole text.
                if ((cb.SelectionStart == 0))
                {
                    if (blnLimitToList == true)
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
                else if ((cb.SelectionLength == 0))
                {
                    // With no selection, a backspace drops the last character of the text.
                    strAll = cb.Text.Substring(0, (cb.Text.Length - 1));
                }
                else
                {
                    // With a selection, a backspace keeps the text before the selection minus one
                    // character. Example: "Apple" with "ple" selected from position 2 gives "A".
                    strAll = cb.Text.Substring(0, (cb.SelectionStart - 1));
                }
            }
            else
            {
                if ((cb.SelectionLength == 0))
                {
                    // A typed character is appended, or it replaces the highlighted suffix when
                    // one is selected.
                    strAll = cb.Text + e.KeyChar;
                }
                else
                {
                    strAll = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
                }
            }

            int index = -1;

            index = cb.FindString(strAll);

            // If the matching item is already selected, only the highlight moves. The key is
            // swallowed because the text already shows the match.
            if (index == cb.SelectedIndex)
            {
                cb.SelectionStart = strAll.Length;
                cb.SelectionLength = (cb.Text.Length - cb.SelectionStart);
                e.Handled = true;
                return;
            }
            else if (!(index == -1))
            {
                // Clears the selected text before changing SelectedIndex. Selecting the item
                // replaces the box text with the item, and the suffix after strAll is then
                // highlighted.
                cb.SelectedText = "";
                cb.SelectedIndex = index;
                cb.SelectionStart = strAll.Length;
                cb.SelectionLength = (cb.Text.Length - cb.SelectionStart);
                e.Handled = true;
                return;
            }
            else
            {
                // With no match, limiting to the list swallows the key so the text cannot leave
                // the item list. Otherwise the key is typed normally.
                e.Handled = blnLimitToList;
                return;
            }
        }

        #endregion

        #region lbmain（关联comboCommodity的列表）事件

        /// <summary>
        /// Returns the commodity items that start with strvalue, ignoring case and keeping combo
        /// order. For "ab", "AB01" and "abc" match but "A" does not. An empty strvalue matches
        /// every item.
        /// </summary>
        private ArrayList getfilllist(string strvalue)
        {
            ArrayList al = new System.Collections.ArrayList();

            int icount = comboCommodity.Items.Count;
            int iLength = strvalue.Length;

            for (int i = 0; i < icount; i++)
            {
                string strItem = comboCommodity.Items[i].ToString();
                if (strItem.Length >= iLength)
                {
                    if (string.Compare(strItem.Substring(0, iLength), strvalue, true) == 0)
                    {
                        al.Add(strItem);
                    }
                }
            }

            return al;
        }

        private void lbmain_click(object sender, EventArgs e)
        {
            if (lbmain.SelectedItems.Count == 0)
            {
                return;
            }

            // Assigning Text raises comboCommodity_TextChanged, which can show the list again
            // while the combo is focused. That is why the list is hidden last.
            string strItem = lbmain.SelectedItem.ToString();

            this.comboCommodity.Text = strItem;
            // FindStringExact ignores case. If it finds the item, the selection is synced to it.
            // If not, only the text is set.
            int iIndex = comboCommodity.FindStringExact(strItem);
            if (iIndex != -1)
            {
                this.comboCommodity.SelectedIndex = iIndex;
            }

            lbmain.Visible = false;
        }

        /// <summary>
        /// Moves the highlight by one item and stops at either end. Up, Left and PageUp move up,
        /// while Down, Right and PageDown move down. The page keys also move just one item.
        /// </summary>
        private void lbmain_keydown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Prior)
            {
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next)
            {
                if (lbmain.SelectedIndex < lbmain.Items.Count - 1)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }
            }
        }

        #endregion

        #region comboCommodity　事件

        /// <summary>
        /// Every text change updates currentCommodity, refreshes the quote and runs
        /// numericPrice_Enter. Only after that does it manage the suggestion list, which appears
        /// only for non-empty text while the combo has focus.
        /// </summary>
        private void comboCommodity_TextChanged(object sender, EventArgs e)
        {
            currentCommodity = comboCommodity.Text;

            //单商品行情
            refreshGN();
            numericPrice_Enter(null, null);

            if (comboCommodity.Text == "")
            {
                lbmain.Visible = false;
                return;
            }

            if (!comboCommodity.Focused)
            {
                lbmain.Visible = false;
                return;
            }

            // On first use, lbmain is added to the combo's parent, placed 1 px below the combo
            // with the same width and 80 px height, and brought to the front so other controls do
            // not cover it.
            if (!comboCommodity.Parent.Controls.Contains(lbmain))
            {
                lbmain.Width = comboCommodity.Width;
                lbmain.Height = 80;
                lbmain.Parent = comboCommodity.Parent;
                lbmain.Top = comboCommodity.Top + comboCommodity.Height + 1;
                lbmain.Left = comboCommodity.Left;
                comboCommodity.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }

            // The filter uses only the text before the caret. For example, "AB" followed by "C"
            // with the caret after "B" filters by "AB". A caret reported beyond the text length
            // leaves the list as it was.
            int icursorpos = comboCommodity.SelectionStart;
            if (icursorpos > comboCommodity.Text.Length)
            {
                return;
            }

            ArrayList al = getfilllist(comboCommodity.Text.Substring(0, icursorpos));
            lbmain.Items.Clear();
            lbmain.Items.AddRange(al.ToArray());
            // The first match is preselected so that Return in comboCommodity_KeyDown accepts it.
            // The list is shown even when no item matches.
            if (lbmain.Items.Count > 0)
            {
                lbmain.SelectedIndex = 0;
            }

            if (lbmain.Visible == false)
            {
                lbmain.Visible = true;
            }
        }

        /// <summary>
        /// Hides the suggestion list when the native drop-down opens, so the two lists never
        /// overlap.
        /// </summary>
        private void comboCommodity_DropDown(object sender, EventArgs e)
        {
            lbmain.Visible = false;
        }

        /// <summary>
        /// While the suggestion list is visible, arrow and page keys move its highlight and Return
        /// accepts the highlighted item. Setting Handled stops the combo from also changing its own
        /// selection. ProcessCmdKey passes the arrows through in this state so they reach this
        /// handler.
        /// </summary>
        private void comboCommodity_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible == true)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    this.lbmain_keydown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    this.lbmain_click(lbmain, e);
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}
