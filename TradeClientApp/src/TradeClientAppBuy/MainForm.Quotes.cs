/*
 * Runs the order-entry and quote side of the main trading window. Commodity details and the
 * three-level bid/ask quote are fetched on thread-pool threads and handed back to the UI thread
 * with Invoke. Clicking quote labels copies prices or quantities into the order inputs, and
 * double-clicking also places the order. The commodity's trade mode decides which of the
 * radioB/radioS/radioO/radioL buttons can be used. Two form timers share counters to pace quote
 * refresh, reconnect prompts, system-time queries and an idle auto-lock that mouse and keyboard
 * hooks reset.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using ToolsLibrary.IO;
using ToolsLibrary.util;
using TradeClientAppBuy.Library;
using TradeClientAppBuy.Library.InterFace;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientAppBuy
{
    public partial class MainForm : Form
    {
        #region 窗体初始化
        /// <summary>
        /// Runs only while radioL is checked; unchecking leaves the three close-price controls as
        /// they were. IniData CloseMode picks which of them show: 2 shows only gbCloseMode, 3 shows
        /// only the label and numeric close price, and 1 or any other value hides all three.
        /// </summary>
        public void radioL_CheckedChanged(object sender, EventArgs e)
        {
            if (radioL.Checked)
            {
                switch (IniData.GetInstance().CloseMode)
                {
                    case 1:         //一口价
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        gbCloseMode.Visible = false;
                        break;
                    case 2:         //按规则
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        gbCloseMode.Visible = true;
                        break;
                    case 3:         //自定义
                        labelLPrice.Visible = true;
                        numericLPrice.Visible = true;
                        gbCloseMode.Visible = false;
                        break;
                    default:
                        labelLPrice.Visible = false;
                        numericLPrice.Visible = false;
                        gbCloseMode.Visible = false;
                        break;
                }
            }
        }

        private void radioO_MouseHover(object sender, EventArgs e)
        {
        }

        private void radioL_MouseHover(object sender, EventArgs e)
        {
        }
        #endregion
        #region 事件处理
        private void numericPrice_Enter(object sender, EventArgs e)
        {
            // A zero price is fully selected on entry, so the first keystroke replaces it instead
            // of adding to "0".
            if (numericPrice.Value == 0)
            {
                numericPrice.Select(0, numericPrice.Text.Length);
            }
            // The commodity lookup runs on a thread-pool thread so the UI does not wait for it;
            // the ID is parsed from the combo text here, on the UI thread, before queuing.
            WaitCallback waitCallback = new WaitCallback(GetCom);
            ThreadPool.QueueUserWorkItem(waitCallback, GetCommodityID(comboCommodity.Text));
        }
        private void GetCom(Object o)
        {
            // Runs on the pool thread. Invoke then marshals CommdityInfo onto the UI thread and
            // blocks this worker until it returns.
            CommodityInfo _commodityInfo = GetCommodityInfo(o as string);
            commdityInfo = new CommdityInfoCallback(CommdityInfo);
            HandleCreated();
            this.Invoke(commdityInfo, _commodityInfo);
        }
        private void CommdityInfo(CommodityInfo commodityInfo)
        {
            // A null lookup result changes nothing. Decimal places follow the tick size Spread:
            // 0.05 gives 2, 0.5 gives 1, and 5 gives 0. The price step becomes Spread and the
            // quantity step becomes MinQty; numericLPrice gets the decimal places but not the
            // step.
            if (commodityInfo != null)
            {
                string minAndMax = "藏品名称:" + commodityInfo.CommodityName + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                FillInfoText(minAndMax, Global.RightColor, displayInfo);
                if (commodityInfo.Spread < 0.1)
                {
                    numericPrice.DecimalPlaces = 2;
                    numericLPrice.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    numericPrice.DecimalPlaces = 1;
                    numericLPrice.DecimalPlaces = 1;
                }
                else
                {
                    numericPrice.DecimalPlaces = 0;
                    numericLPrice.DecimalPlaces = 0;
                }
                numericPrice.Increment = (decimal)commodityInfo.Spread;
                numericQty.Increment = (decimal)commodityInfo.MinQty;
                labelSpread.Text = " 价格：" + commodityInfo.SpreadDown + "–" + commodityInfo.SpreadUp;
            }
        }
        private void status_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when connectStatus is 1. timerLock_Tick calls this on every refresh cycle,
            // and disabling both timers here stops the dialog from being raised again while it is
            // open.
            if (connectStatus == 1)
            {
                timerLock.Enabled = false;
                timerSysTime.Enabled = false;
                Configuration cf = new Configuration();
                Hashtable configParms = cf.getSection("Systems");
                string title = configParms["Title"].ToString();
                // The dialog offers re-logon or cancel. On cancel, both timers stay disabled.
                DialogResult dResult = MessageBoxEx.Show("连接中断，请检查网络状态，重新登录！", title ?? "", MessageBoxButtons.OKCancel, new string[] { "重新登录(&O)", "取消(&C)" }, MessageBoxIcon.Asterisk);
                if (dResult == DialogResult.OK)
                {
                    // Re-logon reuses the credentials kept in Global from the first login.
                    LogonRequestVO request = new LogonRequestVO();
                    request.UserID = Global.UserID;
                    request.Password = Global.Password;
                    request.RegisterWord = Global.RegisterWord;
                    LogonResponseVO responseVO = Global.TradeLibrary.Logon(request) as LogonResponseVO;
                    if (responseVO.RetCode != 0)
                    {
                        // On a failed re-logon only the message is shown, and the timers stay off.
                        FillInfoText(responseVO.RetMessage, Global.ErrorColor, displayInfo);
                    }
                    else
                    {
                        this.buttonOrder.Enabled = true;
                        this.buttonOrder6.Enabled = true;
                        toolStripButtonOrder.Enabled = true;
                        toolStripButtonBill.Enabled = true;
                        if (!timerLock.Enabled)
                        {
                            timerLock.Enabled = true;
                        }
                        if (!timerSysTime.Enabled)
                        {
                            timerSysTime.Enabled = true;
                        }
                        // connectStatus is cleared and the status bar reset only when MenuRefresh
                        // is disabled.
                        if (!MenuRefresh.Enabled)
                        {
                            connectStatus = 0;
                            SetStatus(null);
                        }
                        Notifier.Show("重新登录成功", "上次登录时间：" + responseVO.LastTime + "\r\n上次登录IP：" + responseVO.LastIP, 200, 6000, 500);
                        FillInfoText("重新登录成功！", Global.RightColor, displayInfo);
                    }
                }
            }
        }
        /// <summary>
        /// 刷新国内已选商品的信息
        /// </summary>
        private void refreshGN()
        {
            // Queues the quote query with the current marketID; the work runs in
            // refreshGNCommodity.
            WaitCallback waitCallback = new WaitCallback(refreshGNCommodity);
            ThreadPool.QueueUserWorkItem(waitCallback, marketID);
        }
        //刷新国内已选商品的信息
        private void refreshGNCommodity(Object market)
        {
            // refreshGNFlag works as a busy marker. A tick that arrives while an earlier query is
            // still running is simply skipped rather than queued.
            if (!refreshGNFlag)
            {
                return;
            }
            refreshGNFlag = false;
            // A null result leaves the quote labels showing their previous values.
            CommData commData = dataProcess.QueryGNCommodityInfo((string)market, currentCommodity);
            fillGNText = new StringObjCallback(fillGNInfo);
            HandleCreated();
            if (commData != null)
            {
                // Invoke is synchronous, so the flag below is set back only after the labels have
                // been filled.
                this.Invoke(fillGNText, commData);
            }
            refreshGNFlag = true;
        }

        private void fillGNInfo(Object _commData)
        {
            // Runs on the UI thread. A returned name shorter than two characters is replaced by
            // the locally known commodity name.
            CommData commData = (CommData)_commData;

            string commdityName = commData.CommodityName.Trim();
            //如果没有返回商品名称，那么使用本地的名称
            CommodityInfo cominfo = GetCommodityInfo(currentCommodity);
            if (commdityName.Length < 2)
            {
                commdityName = cominfo.CommodityName;
            }

            labelGNInfo.Text = commData.CommodityID.Trim() + "(" + commdityName + ")";
            int len = 0;
            // Prices show two decimals when the tick size is below 1 and none otherwise. For
            // example, 12.3 shows as "12.30" with Spread 0.5 and as "12" with Spread 1. A zero
            // price shows as "-".
            if (cominfo.Spread < 1)
            {
                len = 2;
            }
            // Each quote label is coloured by comparing its value with the previous clearing price
            // PrevClear through ColorSet.
            labelSP3.ForeColor = ColorSet(commData.SPrice3, commData.PrevClear);
            labelSP3.Text = ToString(commData.SPrice3, len);

            labelSP2.ForeColor = ColorSet(commData.SPrice2, commData.PrevClear);
            labelSP2.Text = ToString(commData.SPrice2, len);

            labelSP1.ForeColor = ColorSet(commData.SPrice1, commData.PrevClear);
            labelSP1.Text = ToString(commData.SPrice1, len);

            labelSV3.ForeColor = ColorSet(commData.SValue3, commData.PrevClear);
            labelSV3.Text = commData.SValue3.ToString();

            labelSV2.ForeColor = ColorSet(commData.SValue2, commData.PrevClear);
            labelSV2.Text = commData.SValue2.ToString();

            labelSV1.ForeColor = ColorSet(commData.SValue1, commData.PrevClear);
            labelSV1.Text = commData.SValue1.ToString();

            labelBP1.ForeColor = ColorSet(commData.BPrice1, commData.PrevClear);
            labelBP1.Text = ToString(commData.BPrice1, len);

            labelBP2.ForeColor = ColorSet(commData.BPrice2, commData.PrevClear);
            labelBP2.Text = ToString(commData.BPrice2, len);

            labelBP3.ForeColor = ColorSet(commData.BPrice3, commData.PrevClear);
            labelBP3.Text = ToString(commData.BPrice3, len);

            labelBV1.ForeColor = ColorSet(commData.BValue1, commData.PrevClear);
            labelBV1.Text = commData.BValue1.ToString();

            labelBV2.ForeColor = ColorSet(commData.BValue2, commData.PrevClear);
            labelBV2.Text = commData.BValue2.ToString();

            labelBV3.ForeColor = ColorSet(commData.BValue3, commData.PrevClear);
            labelBV3.Text = commData.BValue3.ToString();

            // Level-1 bid and ask are kept in fields apart from the labels.
            bPrice = commData.BPrice1;
            sPrice = commData.SPrice1;

            labelLastP.ForeColor = ColorSet(commData.Last, commData.PrevClear);
            labelLastP.Text = ToString(commData.Last, len);

            labelCountV.Text = commData.Count.ToString();       //最新成交量

            // The limit-up and limit-down values come from the local CommodityInfo, not from the
            // quote.
            labelLimitUpV.ForeColor = ColorSet(cominfo.SpreadUp, commData.PrevClear);
            labelLimitUpV.Text = cominfo.SpreadUp.ToString(); //涨停板
            labelLimitDownV.ForeColor = ColorSet(cominfo.SpreadDown, commData.PrevClear);
            labelLimitDownV.Text = cominfo.SpreadDown.ToString();//跌停板
            labelPrevClearV.Text = ToString(commData.PrevClear, len);

            // The radioB handler is re-run with null sender and args after each quote refresh, so
            // it must not depend on them.
            radioB_CheckedChanged(null, null);

        }
        /// <summary>
        /// 选择商品改变时获取相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting price, quantity and close price to 0 clears values left from the previous
            // commodity.
            numericPrice.Value = 0;
            numericQty.Value = 0;
            numericLPrice.Value = 0;
            labelLargestTN.Text = "";

            lbmain.Visible = false;
            // The minute-line chart is shown only if the AutoDisplayMinLine setting is on and
            // LoadFlag is not set. ConnectHQ is set by SetOrderInfo when the change came from a
            // chart, which keeps the chart from being sent the same commodity back; it is cleared
            // after every change.
            if (Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"])&&!LoadFlag)//切换藏品时是否自动显示分时
            {
                if (!ConnectHQ)
                {
                    displayMinLine(marketID, GetCommodityID(comboCommodity.Text));
                }
            }
            ConnectHQ = false;

            string CommodityID = GetCommodityID(comboCommodity.Text);
            // Trade mode "0" enables all four radios. Any other mode, or an empty ht_TradeMode
            // table, goes through setRadioEnable.
            if (dataProcess.ht_TradeMode.Count > 0 && dataProcess.ht_TradeMode[CommodityID].ToString() == "0")
            {
                radioO.Enabled = true;
                radioL.Enabled = true;
                radioS.Enabled = true;
                radioB.Enabled = true;
            }
            else
            {
                setRadioEnable(CommodityID);
            }
        }
        /// <summary>
        /// 获取商品代码
        /// </summary>
        /// <param name="text">ComboBox SelectText</param>
        /// <returns>商品代码</returns>
        private string GetCommodityID(string text)
        {
            // The combo text holds the code and the name separated by a space, and the first token
            // is the code: "IF0601 股指期货0601" gives "IF0601". Null text gives an empty string, and
            // any exception is logged and also yields an empty string.
            string commodityID = string.Empty;
            try
            {
                if(text!=null)
                {
                    string[] commodityItems=text.Split(' ');//商品代码和商品名称
                    if(commodityItems!=null&&commodityItems.Length>0)
                    {
                        commodityID = commodityItems[0];
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg(e.Message + e.StackTrace);
            }
            return commodityID;
        }

        private void setRadioEnable(string commodityesID)
        {
            // The mode is read for this commodity, and the radios are all enabled again before the
            // checks below run.
            curCommodityMode = dataProcess.ht_TradeMode[commodityesID] != null ? dataProcess.ht_TradeMode[commodityesID].ToString() : "0";
            radioO.Enabled = true;
            radioL.Enabled = true;
            radioS.Enabled = true;
            radioB.Enabled = true;

            // isDirectfirm is set to true when this commodity's variety appears in
            // BreedRep.FirmBreedInfoList.
            for (int i = 0; i < BreedRep.FirmBreedInfoList.Count; i++)
            {
                if (BreedRep.FirmBreedInfoList[i].VarietyID==dataProcess.ht_Variety[commodityesID].ToString())
                {
                    isDirectfirm = true;
                    break;
                }
            }
            // For mode "0", a checked radioB leads to radioO being checked, and otherwise radioL.
            if (curCommodityMode == "0")
            {
                if (radioB.Checked)
                {
                    radioO.Checked = true;
                }
                else
                {
                    radioL.Checked = true;
                }
            }
            // Modes "3" and "4" mirror each other depending on isDirectfirm. Mode 3 with a direct
            // firm, or mode 4 without one, disables radioS and radioL and checks radioB and
            // radioO. The opposite pairings disable radioB and radioL and check radioS and radioO.
            if ((curCommodityMode == "3" && isDirectfirm) || (curCommodityMode == "4" && !isDirectfirm))
            {
                radioS.Enabled = false;
                radioB.Checked = true;
                radioL.Enabled = false;
                radioO.Checked = true;
            }
            else if ((!isDirectfirm && curCommodityMode == "3") || (curCommodityMode == "4" && isDirectfirm))
            {
                radioB.Enabled = false;
                radioS.Checked = true;
                radioL.Enabled = false;
                radioO.Checked = true;
            }
            else
            {
                // For a direct firm in any mode other than 3 or 4, all four radios stay enabled as
                // set above.
                if (isDirectfirm)
                {
                }
                else 
                {
                // Without a direct firm, mode "1" with radioB checked disables radioO and checks
                // radioL, and otherwise disables radioL and checks radioO. Mode "2" applies the
                // reverse pairing.
                if (curCommodityMode == "1")
                {
                    if (radioB.Checked)
                    {
                        radioO.Enabled = false;
                        radioL.Checked = true;
                    }
                    else
                    {
                        radioL.Enabled = false;
                        radioO.Checked = true;
                    }
                }
                else if (curCommodityMode == "2")
                {
                    if (radioB.Checked)
                    {
                        radioL.Enabled = false;
                        radioO.Checked = true;
                    }
                    else
                    {
                        radioO.Enabled = false;
                        radioL.Checked = true;
                    }
                }
                }
            }
        }

        private Color ColorSet(double value, double PrevClear)
        {
            // Compared with the previous clear: above gives HighColor, below gives LowColor, and
            // equal gives EqualsColor. For example, 10.5 against 10 is high.
            Color color;
            if (value > PrevClear)
            {
                color = Global.HighColor;
            }
            else if (value < PrevClear)
            {
                color = Global.LowColor;
            }
            else
            {
                color = Global.EqualsColor;
            }
            return color;
        }

        /// <summary>
        /// double转换为字符串
        /// </summary>
        /// <param name="value">double类型的数</param>
        /// <returns></returns>
        private string ToString(double value)
        {
            // Zero is shown as "-", the same placeholder ToDecimal maps back to 0.
            string returnValue = string.Empty;
            if (value != 0)
            {
                returnValue = value.ToString();
            }
            else
            {
                returnValue = "-";
            }
            return returnValue;
        }

        private string ToString(double value, int len)
        {
            // The "f" format rounds to len decimals: 3.14159 with len 2 gives "3.14", and with len
            // 0 gives "3".
            string returnValue = string.Empty;
            if (value != 0)
            {
                returnValue = value.ToString("f" + len);
            }
            else
            {
                returnValue = "-";
            }
            return returnValue;
        }

        /// <summary>
        /// String 转换为Decimal
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns></returns>
        private decimal ToDecimal(string value)
        {
            // Reverses the display formatting: "-" becomes 0, and decimal.Parse uses the current
            // culture. Any text that fails to parse also becomes 0, so a bad label value silently
            // turns into 0.
            decimal returnValue;
            if (value.Equals("-"))
            {
                returnValue = 0.00M;
            }
            else
            {
                try
                {
                    returnValue = decimal.Parse(value);
                }
                catch
                {
                    returnValue = 0.00M;
                }
            }
            return returnValue;
        }
        //买入价单击
        private void labelBidV_Click(object sender, EventArgs e)
        {
            // Setting a NumericUpDown value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException. The offer handlers and this handler catch it.
            try
            {
                // Takes the price from labelBP2. The FixedSingle border then marks which of the
                // four quote labels was last chosen.
                numericPrice.Value = ToDecimal(labelBP2.Text);

                labelBP3.BorderStyle = BorderStyle.None;
                labelBV2.BorderStyle = BorderStyle.None;
                labelBV3.BorderStyle = BorderStyle.None;
                labelBP2.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText("价格不合法", Global.ErrorColor, displayInfo);
            }
        }
        //买入价成交量单击
        private void labelBidVolV_Click(object sender, EventArgs e)
        {
            // Copies the labelBV2 quantity into the order quantity and moves the selection border
            // onto labelBV2.
            numericQty.Value = ToDecimal(labelBV2.Text);

            labelBP2.BorderStyle = BorderStyle.None;
            labelBP3.BorderStyle = BorderStyle.None;
            labelBV3.BorderStyle = BorderStyle.None;
            labelBV2.BorderStyle = BorderStyle.FixedSingle;
        }
        //买入价双击
        private void labelBidV_DoubleClick(object sender, EventArgs e)
        {
            // A double-click orders only when a quantity is already entered. It then sets the
            // labelBP2 price and calls the order button handler directly.
            if (numericQty.Value > 0)
            {
                numericPrice.Value = ToDecimal(labelBP2.Text);
                buttonOrder_Click(this, null);
            }
        }
        //卖出价单击
        private void labelOfferV_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the price from labelBP3 and moves the selection border onto it.
                numericPrice.Value = ToDecimal(labelBP3.Text);

                labelBP2.BorderStyle = BorderStyle.None;
                labelBV2.BorderStyle = BorderStyle.None;
                labelBV3.BorderStyle = BorderStyle.None;
                labelBP3.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText("价格不合法", Global.ErrorColor, displayInfo);
            }
        }
        private void labelOfferVolV_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the labelBV3 quantity. An out-of-range value is caught and reported as an
                // invalid quantity.
                numericQty.Value = ToDecimal(labelBV3.Text);

                labelBP2.BorderStyle = BorderStyle.None;
                labelBV2.BorderStyle = BorderStyle.None;
                labelBP3.BorderStyle = BorderStyle.None;
                labelBV3.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText("数量不合法", Global.ErrorColor, displayInfo);
            }
        }

        private void labelLastV_Click(object sender, EventArgs e)
        {
            try
            {
                // The red border is drawn straight onto labelSP3 through CreateGraphics, so it
                // lasts only until the label next repaints.
                numericPrice.Value = ToDecimal(labelSP3.Text);

                System.Drawing.Graphics g = labelSP3.CreateGraphics();
                ControlPaint.DrawBorder(g, labelSP3.ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
            }
            catch
            {
                FillInfoText("价格不合法", Global.ErrorColor, displayInfo);
            }
        }
        //卖出价双击
        private void labelLastV_DoubleClick(object sender, EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                // Needs a quantity above zero. It orders at the labelSP3 price.
                numericPrice.Value = ToDecimal(labelSP3.Text);
                buttonOrder_Click(this, null);
            }
        }
        //卖出价
        private void labelOfferV_DoubleClick(object sender, EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                // Needs a quantity above zero. It orders at the labelBP3 price.
                numericPrice.Value = ToDecimal(labelBP3.Text);
                buttonOrder_Click(this, null);
            }
        }
        private void labelLargestTN_Click(object sender, EventArgs e)
        {
            // The number follows the full-width colon "：". For example, text "X：50" sets quantity
            // 50, and text without that colon does nothing.
            int index = labelLargestTN.Text.IndexOf("：");
            if (index != -1)
            {
                try
                {
                    numericQty.Value = ToDecimal(labelLargestTN.Text.Substring(index + 1));
                }
                catch
                {
                    FillInfoText("最大可交易量错误：数量不合法", Global.ErrorColor, displayInfo);
                }
            }
        }
        /// <summary>
        /// 方向键处理：在下单区域内切换光标焦点
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Drills through up to three nested SplitContainers to reach the control that really
            // has focus.
            Control control = this.ActiveControl;
            for (int i = 0; i < 3; i++)
            {
                if (control is SplitContainer)
                {
                    SplitContainer spl = (SplitContainer)control;
                    control = spl.ActiveControl;
                }
                else
                {
                    break;
                }
            }
            // A DataGridView keeps its own arrow-key handling.
            if (control is DataGridView)
            {
            }
            else
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                        // Arrow keys are taken over only while lbmain is hidden; otherwise they go
                        // to the base handling.
                        if (!lbmain.Visible)
                        {
                            // Up or Down pressed outside the order controls moves focus to the
                            // first visible one of comboMarKet, comboTranc and comboCommodity.
                            // Left and Right, and keys pressed inside the order area, go to
                            // SetFocus.
                            if ((keyData == Keys.Up || keyData == Keys.Down)
                                && !comboTranc.Focused
                                && !comboMarKet.Focused
                                && !comboCommodity.Focused
                                && !radioB.Focused
                                && !radioS.Focused
                                && !radioO.Focused
                                && !radioL.Focused
                                && !numericPrice.Focused
                                && !numericQty.Focused
                                && !numericLPrice.Focused
                                && !rbCloseT.Focused
                                && !rbCloseH.Focused
                                && !buttonOrder.Focused
                                && !buttonAddPre.Focused)
                            {
                                if (comboMarKet.Visible)
                                {
                                    comboMarKet.Focus();
                                }
                                else if (comboTranc.Visible) 
                                {
                                    comboTranc.Focus();
                                }
                                else
                                {
                                    comboCommodity.Focus();
                                }
                            }
                            else
                            {
                                SetFocus(keyData);
                            }
                            // Returning true consumes the key so the focused control does not also
                            // act on it.
                            return true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 锁定和解锁处理
        private void StartLock()
        {
            timerLock.Enabled = true;
            // Config periods are in seconds and turned into milliseconds, so a setting of 3 gives
            // 3000. The tick handlers compare these with the timer Interval.
            timerLockRefresh = Tools.StrToDouble((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
            timerSysTime.Enabled = true;
            sysTimeRefresh = Tools.StrToDouble((string)Global.HTConfig["SysTimeRefreshTime"], 3) * 1000;
            // Both the idle clock and the hook handlers write IdleStartTime.
            IdleStartTime = DateTime.Now;
            AddHook();
        }
        private void timerLock_Tick(object sender, EventArgs e)
        {
            // Work runs once the counter reaches the period divided by Interval. With 3000 ms and
            // a 500 ms interval, it runs on every 6th tick, because the counter is reset to 0 and
            // then incremented on the same tick.
            if (((timerLockRefresh / timerLock.Interval) <= timerLockCount))
            {
                refreshGN();
                // Calling the status double-click handler here is what prompts for reconnection
                // once connectStatus becomes 1.
                status_DoubleClick(this, null);
                if (IniData.GetInstance().LockEnable)//是否开启自动锁定
                {
                    TimeSpan idleTime = DateTime.Now.Subtract(IdleStartTime);
                    // Locks when the idle time since the last hooked mouse or key activity reaches
                    // LockTime minutes, and only if locking is enabled in IniData.
                    if (idleTime.Minutes >= IniData.GetInstance().LockTime)
                    {
                        LockSet(false);
                    }
                }
                timerLockCount = 0;
            }
            timerLockCount++;
        }
        private void timerSysTime_Tick(object sender, EventArgs e)
        {
            // Uses the same counter scheme as timerLock_Tick to pace the system-time query.
            if (((sysTimeRefresh / timerSysTime.Interval) <= sysTimeCount))
            {
                QuerySysTime();
                sysTimeCount = 0;
            }
            // DelegateRefresh runs on every tick while refreshFlag is set, regardless of the
            // counter.
            if (refreshFlag)
            {
                DelegateRefresh();
            }
            sysTimeCount++;
        }
        /// <summary>
        /// 添加全局鼠标和键盘钩子用于判断空间活动时间
        /// </summary>
        private void AddHook()
        {
            // Each mouse or key event from the hook resets IdleStartTime, which restarts the idle
            // countdown in timerLock_Tick.
            IdleStartTime = DateTime.Now;
            hook = new LocalHook();
            hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
            hook.KeyDown += new KeyEventHandler(hook_KeyDown);
        }
        /// <summary>
        /// 鼠标钩子活动事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }
        /// <summary>
        /// 键盘钩子活动事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hook_KeyDown(object sender, KeyEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }
        #region 锁定状态设置
        public void LockSet(bool type)
        {
            // type true shows the trading view and false shows the lock panel.
            m_splitContainer.Visible = type;
            statusInfo.Visible = type;
            panelLock.Visible = !type;
            if (!type)
            {
                // While locked, both periods become 60000 ms, so refreshes continue once a minute
                // rather than stopping.
                this.BackColor = Color.Black;
                //停止刷新
                timerLockRefresh = 60000;
                sysTimeRefresh = 60000;
            }
            else
            {
                // Unlocking restarts the idle clock and restores the configured periods.
                this.BackColor = System.Drawing.SystemColors.Control;
                IdleStartTime = DateTime.Now;
                timerLockRefresh = Tools.StrToDouble((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
                sysTimeRefresh = Tools.StrToDouble((string)Global.HTConfig["SysTimeRefreshTime"], 3) * 1000;
            }
            //锁定还是界面时如果交易子窗口没有关闭则关闭
            if (formOrder != null && !type)
            {
                // Open order, bill and condition windows are closed only when locking.
                formOrder.Close();
            }
            //锁定还是界面时如果交易子窗口没有关闭则关闭
            if (billOrder != null && !type)
            {
                billOrder.Close();
            }
            //锁定还是界面时如果交易子窗口没有关闭则关闭
            if (conditionOrder != null && !type)
            {
                conditionOrder.Close();
            }
        }
        /// <summary>
        /// 解除锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            // The typed password is checked against the login password held in Global. On success
            // the box is cleared so the password is not left in it.
            if (textBoxPwd.Text.Equals(Global.Password))
            {
                LockSet(true);
                textBoxPwd.Text = "";
                labelPwdInfo.Text = "请输入登录密码！";
            }
            else
            {
                labelPwdInfo.Text = "密码不正确！";
            }
        }
        #endregion
        #region 显示实时K线
        public static event EventHandler mainFormLoad;
        /// <summary>
        /// 传输行情数据
        /// </summary>
        public event CommodityInfoEventHander MinLineEvent;
        /// <summary>
        /// Chart windows subscribe to these events. The argument carries the commodity code and the
        /// event name.
        /// </summary>
        public event CommodityInfoEventHander KLineEvent;
        public event EventHandler LockFormEvent; 
        private void butKLine_Click(object sender, EventArgs e)
        {
            // With more than one market the code is prefixed with marketID and "_": market "1" and
            // "IF0601" give "1_IF0601". SetOrderInfo splits this format back apart.
            string curCommodity = GetCommodityID(comboCommodity.Text);
            if (Global.MarketHT.Count > 1)
            {
                curCommodity = marketID + "_" + curCommodity;
            }
            CommodityInfoEventArgs ee = new CommodityInfoEventArgs(curCommodity, "KLineEvent");
            if (KLineEvent != null)
            {
                KLineEvent(this, ee);
            }
        }

        private void butMinLine_Click(object sender, EventArgs e)
        {
            string curCommodity = GetCommodityID(comboCommodity.Text);
            if (Global.MarketHT.Count > 1)
            {
                curCommodity = marketID + "_" + curCommodity;
            }
            CommodityInfoEventArgs ee = new CommodityInfoEventArgs(curCommodity, "MinLineEvent");
            if (MinLineEvent != null)
            {
                MinLineEvent(this, ee);
            }
        }

        public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
        {
            // Splits at the first "_" into market and commodity. A code without "_" leaves market
            // empty.
            string market = string.Empty;
            string curCommodity = string.Empty;
            int index = CommodityCode.IndexOf("_");
            if (index != -1)
            {
                market = CommodityCode.Substring(0, index);
                curCommodity = CommodityCode.Substring(index + 1);
            }
            else
            {
                curCommodity = CommodityCode;
            }
            // Setting ConnectHQ keeps the SelectedIndexChanged raised below from sending the
            // minute-line event back to the chart that called.
            if (curCommodity != GetCommodityID(comboCommodity.Text))
            {
                ConnectHQ = true;
            }
            if (formOrder != null) formOrder.SetOrderInfo(market, curCommodity, BuyPrice, SellPrice);
            // The price comes from the opposite side of the book: with radioB checked the
            // SellPrice is used, and otherwise the BuyPrice. The float-to-decimal assignment is
            // not guarded here.
            if (Global.MarketHT.Count == 1)
            {
                for (int i = 0; i < comboCommodity.Items.Count; i++)
                {
                    //"IF0601 股指期货0601"
                    if (curCommodity.Equals(GetCommodityID(comboCommodity.Items[i].ToString())))
                    {
                        comboCommodity.SelectedIndex = i;
                        if (radioB.Checked)
                        {
                            numericPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            numericPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }
            else
            {
                // With several markets, the market is chosen before the commodity list is
                // searched.
                for (int i = 0; i < comboMarKet.Items.Count; i++)
                {
                    AddValue add = (AddValue)comboMarKet.Items[i];
                    if (market.Equals(add.Value))
                    {
                        comboMarKet.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < comboCommodity.Items.Count; i++)
                {
                    if (curCommodity.Equals(GetCommodityID(comboCommodity.Items[i].ToString())))
                    {
                        comboCommodity.SelectedIndex = i;
                        if (radioB.Checked)
                        {
                            numericPrice.Value = (decimal)SellPrice;
                        }
                        else
                        {
                            numericPrice.Value = (decimal)BuyPrice;
                        }
                        break;
                    }
                }
            }
            // Starts a fresh quote query for the new selection.
            refreshGN();
        }
        #region 显示分时线
        private void displayMinLine(string market, string commodityCode)
        {
            // Selects the matching combo item, then raises MinLineEvent with the code prefixed by
            // market when there are several markets.
            for (int i = 0; i < comboCommodity.Items.Count; i++)
            {
                //"IF0601 股指期货0601"
                if (commodityCode.Equals(GetCommodityID(comboCommodity.Items[i].ToString())))
                {
                    comboCommodity.SelectedIndex = i;
                    break;
                }
            }
            if (Global.MarketHT.Count > 1)
            {
                commodityCode = market + "_" + commodityCode;
            }
            CommodityInfoEventArgs ee = new CommodityInfoEventArgs(commodityCode, "MinLineEvent");
            if (MinLineEvent != null)
            {
                MinLineEvent(this, ee);
            }

        }
        #endregion
        #endregion

        #region 显示未成交和全部委托
        private void dgUnTrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dgAllOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dgTrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region 刷新预撤单
        private void dgPreDelegate_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 主界面键盘事件（处理可以录入中文)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only one level of SplitContainer is unwrapped here, unlike the three in
            // ProcessCmdKey.
            Control control = this.ActiveControl;
            if (control is SplitContainer)
            {
                SplitContainer spl = (SplitContainer)control;
                control = spl.ActiveControl;
            }
            if (control is ComboBox)
            {
                ComboBox comboBox = (ComboBox)control;
                // A DropDownList combo accepts no typed text, so it is switched to DropDown first.
                // AutoComplete is applied to every combo except comboCommodity.
                if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                }
                if (comboBox != comboCommodity)
                {
                    AutoComplete(comboBox, e, true);
                }
            }
        }
        #endregion
    }
}
