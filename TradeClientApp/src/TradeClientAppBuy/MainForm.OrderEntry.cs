/*
 * Handles single-order entry on the main trade form. A pre-placed order is checked against the
 * commodity's price band, price tick and quantity step, then written to an XML store through
 * XmlPreDelegate, with an optional confirmation dialog first. The market, commodity and
 * transaction-code combo boxes are filled from datasets read from XML, and commodity details are
 * cached in htCommodity. A reference maximum quantity is computed on a thread-pool thread and
 * passed back to the UI thread with Invoke, and results from older requests are dropped by
 * comparing a request counter (querytimes). A one-second timer advances the locally kept server
 * clock, blinks the broadcast icon and animates the status message, while toolbar handlers open
 * helper forms and refresh the selected tab.
 */
using System;
using System.Collections;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Data;
using ToolsLibrary.log;
using ToolsLibrary.util;
using TradeClientAppBuy.HttpTrade;

namespace TradeClientAppBuy
{
	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{     
        /// <summary>
        /// 添加预埋委托
        /// </summary>
        private void ThPreOrder(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo)
        {
            // A null commodityInfo means the typed commodity could not be resolved, and the final
            // else branch reports it. The checks below run in order and stop at the first failure,
            // moving focus to the control that needs correcting.
            if (commodityInfo != null)
            {
                // The band is inclusive on both ends. With SpreadDown 9.00 and SpreadUp 11.00, a
                // price of 11.00 passes and 11.50 is rejected.
                if (numericPrice.Value > (decimal)commodityInfo.SpreadUp || numericPrice.Value < (decimal)commodityInfo.SpreadDown)
                {
                    FillInfoText("价格不符合要求！应在" + commodityInfo.SpreadDown + "与" + commodityInfo.SpreadUp + "之间！", TradeClientAppBuy.Library.Global.ErrorColor, true);
                    // Clearing displayInfo makes later FillInfoText calls that pass displayInfo
                    // pass false.
                    displayInfo = false;
                    numericPrice.Focus();
                }
                else if ((Convert.ToInt64(numericPrice.Value * 100000) % Convert.ToInt64((decimal)commodityInfo.Spread * 100000)) != 0)
                {	//保证交易集体的价格为最小变动价位的整数倍
                    FillInfoText("价格不符合要求！藏品价格最小变动价位为【" + commodityInfo.Spread + "】", TradeClientAppBuy.Library.Global.ErrorColor, true);
                    displayInfo = false;
                    numericPrice.Focus();
                }
                else if (numericQty.Value <= 0)
                {
                    FillInfoText("数量不能为０！", TradeClientAppBuy.Library.Global.ErrorColor, true);
                    displayInfo = false;
                    numericQty.Focus();
                }
                else if (!CheckCommodity(GetCommodityID(comboCommodity.Text)))
                {
                    FillInfoText("输入的藏品不存在！", TradeClientAppBuy.Library.Global.ErrorColor, true);
                    displayInfo = false;
                    comboCommodity.Focus();
                }
                else if (Convert.ToInt32(commodityInfo.MinQty) != 0 && Convert.ToInt32(numericQty.Value) % Convert.ToInt32(commodityInfo.MinQty) != 0)
                {
                    MessageBox.Show("数量不符合要求！藏品最小变动数量为【" + commodityInfo.MinQty + "】");
                    FillInfoText("最小数量变动为:" + commodityInfo.MinQty + "的整数倍", TradeClientAppBuy.Library.Global.ErrorColor, displayInfo);
                    numericQty.Focus();
                }
                else
                {
                    // These column names line up one-for-one with ColumnValue below, so both
                    // arrays must change together.
                    string[] Columns = { "ID", "TransactionsCode", "commodityCode", "CommodityName", "B_S", "O_L", "price", "qty", "MarKet", "LPrice", "TodayPosition", "CloseMode", "TimeFlag" };
                    // The new ID is the stored counter plus one, so a counter of 41 gives ID "42".
                    // The counter is written back before the confirmation dialog, so it advances
                    // even if the user then cancels.
                    int beforeCount = int.Parse(dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1;
                    XmlPreDelegate.UpdateXmlCounter(beforeCount);
                    string ID = beforeCount.ToString();

                    // The transaction code is the text box prefix joined to the two-character
                    // suffix chosen in comboTranc (see ComboTrancLoad).
                    string TransactionsCode = tbTranc.Text + comboTranc.Text;
                    string commodityCode = GetCommodityID(comboCommodity.Text);
                    // The commodity's display name is looked up by code in
                    // dataProcess.ht_CommodityInfo.
                    string CommodityName = dataProcess.ht_CommodityInfo[commodityCode].ToString();
                    // B_S is 1 for buy and 2 for sell. It is used as an index into BuySellStrArr
                    // for both the stored value and the confirmation text.
                    short B_S = 1;
                    if (radioB.Checked)
                        B_S = 1;
                    else
                        B_S = 2;
                    // O_L is 1 when radioO is checked and 2 otherwise, and it indexes
                    // SettleBasisStrArr.
                    short O_L = 1;
                    if (radioO.Checked)
                        O_L = 1;
                    else
                        O_L = 2;
                    string price = numericPrice.Value.ToString();
                    string qty = numericQty.Value.ToString();
                    string LPrice = numericLPrice.Value.ToString();
                    // These three fields stay empty unless radioL is checked.
                    string todayPosition = string.Empty;
                    string closeMode = string.Empty; // closeModeCode
                    string timeFlag = string.Empty; // timeFlagCode  
                    if (radioL.Checked)
                    {
                        // For CloseMode 2 with rbCloseT checked, the result is closeMode "2",
                        // timeFlag "1" and TimeFlagStrArr[0]. Otherwise it is closeMode "1", an
                        // empty timeFlag and TimeFlagStrArr[1].
                        if (TradeClientAppBuy.Library.IniData.GetInstance().CloseMode == 2) //双平
                        {
                            closeMode = "2";
                            if (rbCloseT.Checked)
                            {
                                timeFlag = "1";
                                todayPosition = TradeClientAppBuy.Library.Global.TimeFlagStrArr[0];
                            }
                            else
                            {
                                todayPosition = TradeClientAppBuy.Library.Global.TimeFlagStrArr[1];
                                closeMode = "1";
                            }
                        }
                        else if (TradeClientAppBuy.Library.IniData.GetInstance().CloseMode == 3) //净平
                        {
                            closeMode = "3";
                            todayPosition = TradeClientAppBuy.Library.Global.CloseModeStrArr[2];
                        }
                        else
                        {
                            closeMode = "1";
                            todayPosition = TradeClientAppBuy.Library.Global.CloseModeStrArr[0];
                        }
                    }
                    // The values follow the order of Columns. MarKet takes the form-level
                    // marketID, which is empty when all markets are shown or only one exists.
                    string[] ColumnValue = { ID, TransactionsCode, commodityCode, CommodityName, TradeClientAppBuy.Library.Global.BuySellStrArr[B_S], TradeClientAppBuy.Library.Global.SettleBasisStrArr[O_L], price, qty, marketID, LPrice, todayPosition, closeMode, timeFlag };

                    string message = string.Empty;
                    // The confirmation text repeats the commodity code, the price and quantity as
                    // typed, and the buy/sell label.
                    message += "藏品代码：" + GetCommodityID(comboCommodity.Text) + "\r\n藏品价格：" + numericPrice.Text + "   藏品数量:" + numericQty.Text +
                                "\r\n买卖方式：" + TradeClientAppBuy.Library.Global.BuySellStrArr[B_S] + "\r\n　　　确定下预埋委托单吗？";
                    // With the ShowDialog setting off, the order is written without asking.
                    if (TradeClientAppBuy.Library.IniData.GetInstance().ShowDialog)
                    {
                        // The dialog text is red for a buy and green for a sell. The order is
                        // written only when the user confirms (isOK).
                        TradeClientAppBuy.Library.MessageForm frm = new TradeClientAppBuy.Library.MessageForm("委托单信息", message, 0);
                    if (radioB.Checked)
                        frm.ForeColor = Color.Red;
                    else
                        frm.ForeColor = Color.Green;
                    frm.Owner = this;
                    frm.ShowDialog();
                    frm.Dispose();
                    if (frm.isOK)
                    {
                        AddEmbeddedOrder(Columns, ColumnValue);
                    }
                }
                    else
                    {
                        AddEmbeddedOrder(Columns, ColumnValue);
                    }
                }
            }
            else
            {
                // This is reached only when commodityInfo is null. The error appears both in a
                // message box and in the status text.
                MessageBox.Show("输入的藏品不存在！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FillInfoText("输入的藏品不存在！", TradeClientAppBuy.Library.Global.ErrorColor, true);
                displayInfo = false;
                comboCommodity.Focus();
            }
        }

        /// <summary>
        /// 添加预埋委托
        /// </summary>
        private void AddEmbeddedOrder(string[] Columns, string[] ColumnValue)
        {
            // WriteXmlByDataSet returns the string "true" on success. Any other return value is
            // treated as an error message and shown as is.
            string flag = XmlPreDelegate.WriteXmlByDataSet(Columns, ColumnValue);
            if (flag.Equals("true"))
            {
                FillInfoText("添加预埋委托成功！", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
            }
            else
            {
                FillInfoText(flag, TradeClientAppBuy.Library.Global.ErrorColor, displayInfo);
            }
            // The entry fields are reset and the pre-placed order grid is reloaded whether or not
            // the write succeeded.
            numericPrice.Value = 0;
            numericQty.Value = 0;
            numericLPrice.Value = 0;
            dgPreDelegateRefresh();
            // Focus returns to the first visible entry control so the next order can be typed at
            // once.
            if (comboTranc.Visible)
                comboTranc.Focus();
            else
                comboCommodity.Focus();
        }

		private void comboTranc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and character code 8 (backspace) get through. Every other key is marked
			// handled and swallowed.
			if(!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;; //禁止输入除数字外的其他字符
		}
		
		/// <summary>
		/// 状态栏时钟定时器
		/// </summary>
		private void tradeTime_Tick(object sender, System.EventArgs e)
		{
			// Both idle counters count ticks. ToolStripMenuItem_Click compares IdleRefreshButton
			// with a configured limit.
			IdleOnMoudel++;
			IdleRefreshButton++;
            // While a broadcast is pending, the icon alternates on each tick. On even counts it
            // shows TradeImg_UBCGlobal, unless the DisplayBroadcast setting reads as true, and on
            // odd counts it shows TradeImg_userbroadcast.
            if (TradeClientAppBuy.Library.Global.broadcastFlag)
            {
                if (broadcastCount % 2 == 0)
                {
                    if (!ToolsLibrary.util.Tools.StrToBool((string)TradeClientAppBuy.Library.Global.HTConfig["DisplayBroadcast"], false))
                        this.toolStripButtonMsg.Image = (Image)TradeClientAppBuy.Library.Global.M_ResourceManager.GetObject("TradeImg_UBCGlobal");
                }
                else
                    this.toolStripButtonMsg.Image = (Image)TradeClientAppBuy.Library.Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
                broadcastCount++;
            }
            // The displayed clock moves forward by exactly one second per tick, counted from the
            // stored ServerTime and not from real elapsed time.
            TimeSpan interval = new TimeSpan(0, 0, 1);
            TradeClientAppBuy.Library.Global.ServerTime += interval;//时钟每秒加１
            time.Text = TradeClientAppBuy.Library.Global.ServerTime.ToLongTimeString();
            // While the message is visible, ticks 1 to 7 each append a dot, and tick 8 restores
            // the original text and resets the counter. So "Loading" grows to "Loading......." and
            // then starts over.
            if (MessageInfo.Visible)
			{
                MeInfoNum++;
                if (MeInfoNum % 8 != 0)
                {
                    MessageInfo.Text += ".";
                }
                else
                {
                    MessageInfo.Text = messageInfomation;
                    MeInfoNum = 0;
                }
			}
		}

        /// <summary>
        /// 工具栏“刷新”按钮事件
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The refresh runs only after more idle ticks than MaxIdleRefreshButton, which falls
            // back to 5, so with the default at least 6 ticks must pass. A null EventArgs skips
            // this limit, letting code call the handler directly.
            if (IdleRefreshButton > ToolsLibrary.util.Tools.StrToInt((string)TradeClientAppBuy.Library.Global.HTConfig["MaxIdleRefreshButton"], 5) || (e == null))
            {//工具栏刷新（功能选项卡）不限次数，Ｆ５刷新（查询功能里面的选项卡）只能按限定次数刷新
                // Tabs 0 to 4 always reload. Tabs 5 and 6 reload only while their flags are set.
                // Each load clears its flag.
                int index = tabMain.SelectedIndex;
                switch (index)
                {
                    case 0:		//当前委托
                        DelegateLoad();
                        DelegateFlag = false;
                        break;
                    case 1:		//委托查询
                        QueryOrderInfoLoad();
                        QueryOrderInfoFlag = false;
                        break;
                    case 2:		//成交明细
                        QueryTradeInfoLoad();
                        QueryTradeInfoFlag = false;
                        break;
                    case 3:		//持仓查询
                        QueryHoldingInfoLoad();
                        QueryHoldingInfoFlag = false;
                        break;
                    case 4:
                        QueryFundsInfoLoad();
                        QueryFundsInfoFlag = false;
                        break;
                    case 5:
                        if (PreDelegateFlag)
                        {
                            PreDelegateLoad();
                            PreDelegateFlag = false;
                        }
                        break;
                    case 6:
                        if (InvestorFlag)
                        {
                            InvestorInfoLoad();
                            InvestorFlag = false;
                        }
                        break;
                }
                // The reset starts a new waiting period before the next refresh is allowed.
                IdleRefreshButton = 0;
            }
        }
    
        /// <summary>
        /// Runs on a worker thread with the commodity code as its state object. It queries the
        /// commodity info there, then hands the result to th_RFGetCommoity on the UI thread.
        /// </summary>
        private void Thread_RFGetCommoity(object o)
        {
            TradeInterface.Zenvovel.DataVO.CommodityInfo RFCommodityInfo = dataProcess.QueryCommodityInfo(marketID, (string)o);

            rfgetcommodity = new RFGetCommoityCallback(th_RFGetCommoity);   //初始化一个委托，并传入父窗体的方法
            RFGetCommoityCallback theDelegate = (RFGetCommoityCallback)rfgetcommodity; 
            Object[] args = new Object[] { RFCommodityInfo };

            // Invoke blocks this worker until th_RFGetCommoity has run on the UI thread.
            this.Invoke(theDelegate, args);//把参数（子类对象），传入父窗体方法
        }

        private void th_RFGetCommoity(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo)
        {
        }

        private void numericPrice_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// These adjustments apply only when prices are whole numbers (DecimalPlaces 0).
        /// </summary>
        private void numericPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (numericPrice.DecimalPlaces == 0)
            {
                // A value at or above Maximum is pinned to Maximum.
                if (numericPrice.Value >= numericPrice.Maximum)
                {
                    numericPrice.Value = numericPrice.Maximum;
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Decimal)
                {
                    // Selecting zero characters at the text length puts the caret after the last
                    // digit, so a decimal key press does not split the number.
                    numericPrice.Select(numericPrice.Value.ToString().Length, 0);
                    e.Handled = true;
                }
                if (e.KeyValue % 48 == numericPrice.Value)
                {
                    numericPrice.Select(numericPrice.Value.ToString().Length, 0);
                }
            }
        }

        private void numericQty_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The same clamp as for price, applied to the quantity control.
            if (numericQty.Value >= numericQty.Maximum)
            {
                numericQty.Value = numericQty.Maximum;
                e.Handled = true;
            }
            if (e.KeyValue % 48 == numericQty.Value)
            {
                numericQty.Select(numericQty.Value.ToString().Length, 0);
            }
        }       

        private void numericQty_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Each entry into the quantity box stamps a new request number. NumericQtyInfo
                // shows a result only if its stamp still equals querytimes.
                querytimes++;
            }
            catch (System.Exception ex)
            {
                querytimes = 0;
            }
            // The whole value is selected, so typing replaces it.
            numericQty.Select(0, numericQty.Value.ToString().Length);
            labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.LightColor;

            // The buy/sell and open/close codes use the same 1/2 scheme as ThPreOrder.
            short bsType = 1;
            if (radioS.Checked)
                bsType = 2;
            short TL = 1;
            if (radioL.Checked)
            {
                TL = 2;
                // The label shows "--" until the worker's result arrives through NumericQtyInfo.
                labelLargestTN.Text = "参考可转让量：--";
            }
            else
                labelLargestTN.Text = "参考可订立量：--";
            // ThreadPool.QueueUserWorkItem方法只能传入一个状态对象，所以构建个集合
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // Qty reads each entry back by key with an exact unboxing cast (short, double, int,
            // long), so the boxed types stored here must not change.
            ht.Add("Commodity", GetCommodityID(comboCommodity.Text));
            ht.Add("B_SType", bsType);
            ht.Add("O_LType", TL);
            ht.Add("numericPrice", Convert.ToDouble(numericPrice.Value));
            ht.Add("labelPrevClearV", Convert.ToInt32(ToDecimal(labelPrevClearV.Text)));
            ht.Add("tbTranc_comboTranc", tbTranc.Text + comboTranc.Text);
            ht.Add("Times", querytimes);

            // The thread-pool call keeps the quantity calculation, which may query the server, off
            // the UI thread.
            WaitCallback myWaitCallback = new WaitCallback(Qty);
            ThreadPool.QueueUserWorkItem(myWaitCallback, ht);
        }
        private void Qty(object o)
        {
            int TradeNum = 0;
            System.Collections.Hashtable ht = (System.Collections.Hashtable)o;
            // This value is the request stamp taken when the quantity box was entered.
            long ltimes = (long)ht["Times"];
            // GetCommodityInfo may query the server and then caches the result. A null result
            // returns without calling back, so the label keeps its "--" text.
            TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo = GetCommodityInfo((string)ht["Commodity"]);
            if (commodityInfo == null)
                return;
            // Because && binds tighter than ||, the calculation runs when the price is inside the
            // band or when the limit-price box is visible. Otherwise TradeNum stays 0. The price
            // check reads the control's current value, not the copy stored in ht.
            if (Convert.ToDouble(numericPrice.Value) <= commodityInfo.SpreadUp && Convert.ToDouble(numericPrice.Value) >= commodityInfo.SpreadDown || numericLPrice.Visible)
            {
                TradeNum = dataProcess.CalculatLargestTradeNum(commodityInfo, (double)ht["numericPrice"], (short)ht["B_SType"], (short)ht["O_LType"], (int)ht["labelPrevClearV"], marketID, (string)ht["tbTranc_comboTranc"]);
            }
            // The result is sent back to the UI thread, because NumericQtyInfo updates controls.
            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfo);//初始化一个委托，并传入父窗体的方法
            this.HandleCreated();
            NumericQtyInfoCallback theDelegate = (NumericQtyInfoCallback)numericQtyInfo; //创建委托对象
            Object[] args = new Object[] { commodityInfo, TradeNum, ltimes };

            // Invoke blocks this pool thread until NumericQtyInfo returns.
            this.Invoke(theDelegate, args);//把参数（子类对象），传入父窗体方法
        }
        /// <summary>
        /// 为单笔买卖标题区的“参考可订立量”信息项赋值，该信息项对应的值为订立单笔订单您可能拥有的最大数量
        /// </summary>
        private void NumericQtyInfo(TradeInterface.Zenvovel.DataVO.CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            // A null commodityInfo leaves the label and the status text as they are.
            if (commodityInfo != null)
            {
                // This branch labels the figure as a sell quantity, and the one below as a buy
                // quantity.
                if (radioL.Checked)
                {
                    if (numericPrice.Text.Length > 0)
                    {
                        // The price is rounded to two decimals before the band check. As in Qty, a
                        // visible limit-price box passes the check regardless of price.
                        if ((Convert.ToDouble(Math.Round(numericPrice.Value, 2)) <= commodityInfo.SpreadUp
                         && Convert.ToDouble(Math.Round(numericPrice.Value, 2)) >= commodityInfo.SpreadDown) || numericLPrice.Visible)
                        {
                            // Stale results are dropped. If this request was stamped 7 but the
                            // user re-entered the box and querytimes is now 8, the label is not
                            // updated.
                            if (ltimes == querytimes)
                            {
                                labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.LightColor;
                                labelLargestTN.Text = "参考可卖量：" + TradeNum.ToString();
                            }
                  
                        }
                        else if (labPrice.Text != TradeClientAppBuy.Library.Global.M_ResourceManager.GetString("TradeStr_LabPrice1") && !numericLPrice.Visible)
                        {//价格超出价格波动范围，显示错误信息提示
                            labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.ErrorColor;
                            labelLargestTN.Text = "请输入正确的价格区间";
                            numericPrice.Focus();
                        }
                    }
                    else
                    {
                        labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.ErrorColor;
                        labelLargestTN.Text = "请输入价格";
                        numericPrice.Focus();
                    }
                }
                else
                {
                    if (numericPrice.Text.Length > 0)
                    {
                        if (Convert.ToDouble(Math.Round(numericPrice.Value, 2)) <= commodityInfo.SpreadUp
                         && Convert.ToDouble(Math.Round(numericPrice.Value, 2)) >= commodityInfo.SpreadDown)
                        {
                            // Here the colour is reset before the stale check, so an old result
                            // can still recolour the label even though it cannot change the text.
                            labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.LightColor;
                            if (ltimes == querytimes)
                            {
                                labelLargestTN.Text = "参考可买量：" + TradeNum.ToString();
                            }
                            
                    }
                    else
                        {//价格超出价格波动范围，显示错误信息提示
                            labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.ErrorColor;
                            labelLargestTN.Text = "请输入正确的价格区间";
                            numericPrice.Focus();
                        }
                    }
                    else
                    {
                        labelLargestTN.ForeColor = TradeClientAppBuy.Library.Global.ErrorColor;
                        labelLargestTN.Text = "请输入正确的价格区间";
                        numericPrice.Focus();
                    }
                }
                // A nonzero MinQty is shown with the commodity name as a hint for the quantity
                // step.
                if (commodityInfo.MinQty != 0)
                {
                    string info = "藏品名称：" + commodityInfo.CommodityName + "   藏品最小变动数量为【" + commodityInfo.MinQty + "】";
                    FillInfoText(info, TradeClientAppBuy.Library.Global.RightColor, displayInfo);
                }
            }
        }

        private void radioB_CheckedChanged(object sender, System.EventArgs e)
        {
            // isAutoPrice is a one-shot flag. The next buy/sell switch fills the price, buy taking
            // sPrice and sell taking bPrice, and then clears the flag.
            if (isAutoPrice)//“快速委托”中的“一键买 一键卖”
            {
                if (radioB.Checked)
                    numericPrice.Value = (decimal)sPrice;
                else
                    numericPrice.Value = (decimal)bPrice; 
                isAutoPrice = false;

            }
            // When SetDoubleClick is off and labPrice shows the TradeStr_LabPrice2 text, the
            // automatic fill below is skipped.
            if (!TradeClientAppBuy.Library.IniData.GetInstance().SetDoubleClick && labPrice.Text == TradeClientAppBuy.Library.Global.M_ResourceManager.GetString("TradeStr_LabPrice2"))
                return;
            // With AutoAddBSPQ on, every buy/sell switch refills the price using the same
            // sPrice/bPrice rule.
            if (TradeClientAppBuy.Library.IniData.GetInstance().AutoAddBSPQ)
            {
                if (radioB.Checked)
                    numericPrice.Value = (decimal)sPrice;
                else
                    numericPrice.Value = (decimal)bPrice; 
            }
        }
        private void comboMarKet_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // marketID is updated first because the combo refresh and the delegate refresh both
            // filter by it.
            marketID = GetCurrentMarKetID();

            // While LoadFlag is set, the market change only records marketID, without the reloads.
            if (!LoadFlag)
            {
                comboCommodityRefresh();
                DelegateRefresh();
            }
        }

        internal string GetCurrentMarKetID()
        {
            string mid = string.Empty;
                // The result is empty when "全部" (all) is selected or only one market exists, which
                // callers such as CheckCommodity read as no market filter.
                if (!comboMarKet.Text.Equals("全部") && (TradeClientAppBuy.Library.Global.MarketHT.Count > 1))
                    mid = comboMarKet.SelectedValue.ToString();
            return mid;
        }

        /// <summary>
        /// Scans dsCommodity.Tables[0] and stops at the first match. It returns false when nothing
        /// matches, including when the table is empty.
        /// </summary>
        private bool CheckCommodity(string commodityCode)
        {
            bool flag = false;
            // With several markets, both code and market must match. With one market, the code
            // alone decides.
            if (TradeClientAppBuy.Library.Global.MarketHT.Count > 1)
            {
                foreach (DataRow row in dsCommodity.Tables[0].Rows)
                {
                    if (row["commodityCode"].ToString().Equals(commodityCode) && row["MarKet"].ToString().Equals(marketID))
                        return true;
                }
            }
            else
            {
                foreach (DataRow row in dsCommodity.Tables[0].Rows)
                {
                    if (row["commodityCode"].ToString().Equals(commodityCode))
                        return true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the cached entry when htCommodity has a non-null value for the code, and
        /// otherwise queries dataProcess. The object created on the first line is always replaced
        /// by one of the two branches.
        /// </summary>
        internal TradeInterface.Zenvovel.DataVO.CommodityInfo GetCommodityInfo(string commodityID)
        {
            TradeInterface.Zenvovel.DataVO.CommodityInfo rc = new TradeInterface.Zenvovel.DataVO.CommodityInfo();
            if (!htCommodity.ContainsKey(commodityID) || htCommodity[commodityID] == null)
            {
                rc = dataProcess.QueryCommodityInfo(marketID, commodityID);

                // A fresh result is stored only if it is non-null and the key is absent. A key
                // already present with a null value keeps that null, so each later call queries
                // again.
                if (rc != null && !htCommodity.ContainsKey(commodityID))//htCommodity中没有，先加入
                {
                    // Add throws ArgumentException on a duplicate key. That exception and any
                    // other are swallowed, and the fetched value is returned either way.
                    try
                    {
                        htCommodity.Add(commodityID, rc);
                    }
                    catch (ArgumentException argexe)
                    {
                    }
                    catch (Exception exe)
                    {
                    }

                }
            }
            else
                rc = (TradeInterface.Zenvovel.DataVO.CommodityInfo)htCommodity[commodityID];
   

            return rc;
        }

        private void ComboMarKetLoad()
        {
            ArrayList al = new ArrayList();
            if (TradeClientAppBuy.Library.Global.MarketHT != null)
            {

                foreach (DictionaryEntry de in TradeClientAppBuy.Library.Global.MarketHT)
                {
                    // Null market entries are skipped. Each item shows ShortName and carries
                    // MarketID, which GetCurrentMarKetID reads back through SelectedValue.
                    TradeInterface.Zenvovel.DataVO.MarkeInfo mf = (TradeInterface.Zenvovel.DataVO.MarkeInfo)de.Value;

                    if (mf != null)
                        al.Add(new TradeClientAppBuy.Library.AddValue(mf.ShortName, mf.MarketID));
                }
                comboMarKet.DisplayMember = "Display";
                comboMarKet.ValueMember = "Value";
                // The DataSource is set to null before the new list, so the combo rebinds even if
                // it is handed the same kind of list again.
                comboMarKet.DataSource = null;
                comboMarKet.DataSource = al;


            }
            comboMarKet.SelectedIndex = 0;

            // This layout hides every transaction-code control and shows the market selector.
            labTrancCode.Visible = false;
            tbTranc.Visible = false;
            comboTranc.Visible = false;

            labelTrancF2.Visible = false;
            comboTrancF2.Visible = false;
            labelTrancF3.Visible = false;
            comboTrancF3.Visible = false;
            labelTrancF4.Visible = false;
            comboTrancF4.Visible = false;
            labelTrancF6.Visible = false;
            comTranc.Visible = false;

            labelMarKet.Visible = true;
            comboMarKet.Visible = true;
        }
        /// <summary>
        ///  综合查询─商品下拉框
        /// </summary>
        private void ComboCommodityLoad()
        {
            // row counts only the entries added to comboCommodity. A count of zero after the first
            // pass triggers the fallback pass.
            int row = 0;

            // Each query combo starts with "全部" (all), so index 0 is always valid for it.
            comboCommodityF2.Items.Add("全部");
            comboCommodityF3.Items.Add("全部");
            comboCommodityF4.Items.Add("全部");


            foreach (DataRow dr in dsCommodity.Tables[0].Rows)
            {
                if (TradeClientAppBuy.Library.Global.MarketHT.Count > 1)
                {
                    // With several markets, only rows whose Flag is true are used in the first
                    // pass.
                    if ((bool)dr["Flag"])
                    {
                        // When queryMarketID is set, only that market's rows reach any of the four
                        // combos.
                        if ((queryMarketID != null) && (queryMarketID.Length > 0))
                        {
                            if (dr["MarKet"].ToString().Equals(queryMarketID))
                            {
                                comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                row++;
                            }
                        }
                        else
                        {
                            // Without queryMarketID, the query combos get every flagged row, but
                            // the order combo gets only rows from the current marketID.
                            comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                            if (dr["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                row++;
                            }
                        }
                    }
                }
                else
                {
                    if ((bool)dr["Flag"])
                    {
                        comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                        comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                        row++;
                    }
                }
            }
            // If no commodity reached the order combo, the same filling is repeated with Flag
            // ignored.
            if (row == 0)
            {
                foreach (DataRow dr in dsCommodity.Tables[0].Rows)
                {
                    if (TradeClientAppBuy.Library.Global.MarketHT.Count > 1)
                    {
                        if ((queryMarketID != null) && (queryMarketID.Length > 0))
                        {
                            if (dr["MarKet"].ToString().Equals(queryMarketID))
                            {
                                comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                row++;
                            }
                        }
                        else
                        {
                            comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                            if (dr["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                row++;
                            }
                        }
                    }
                    else
                    {
                        comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                        comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                        row++;
                    }
                }
            }

            if (comboCommodityF2.Items.Count > 0)
                comboCommodityF2.SelectedIndex = 0;
            if (comboCommodityF3.Items.Count > 0)
                comboCommodityF3.SelectedIndex = 0;
            if (comboCommodityF4.Items.Count > 0)
                comboCommodityF4.SelectedIndex = 0;
            if (comboCommodity.Items.Count > 0)
            {
                // currentCommodity is taken from the first item's text before that item is
                // selected.
                currentCommodity = GetCommodityID(comboCommodity.Items[0].ToString());
                comboCommodity.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 交易代码下拉框（单笔买卖部分）
        /// </summary>
        private void ComboTrancLoad()
        {
            // row counts flagged transaction rows. If it is zero, all rows are loaded with Flag
            // ignored.
            int row = 0;
            comboTrancF2.Items.Add("全部");
            comboTrancF3.Items.Add("全部");
            comboTrancF4.Items.Add("全部");

            foreach (DataRow dr in dsTransactions.Tables[0].Rows)
            {
                if ((bool)dr["Flag"])
                {
                    string str = dr["TransactionsCode"].ToString();
                    // The firm's own code is left out of comboTranc. Other codes longer than two
                    // characters add only their last two characters, so "F00123" adds "23", which
                    // ThPreOrder later joins back onto tbTranc.
                    if (!TradeClientAppBuy.Library.Global.FirmID.Equals(str))
                    {
                        if (str.Length > 2)
                            comboTranc.Items.Add(str.Substring(str.Length - 2));
                    }
                    // The query combos always receive the full code, including the firm's own.
                    comboTrancF2.Items.Add(str);
                    comboTrancF3.Items.Add(str);
                    comboTrancF4.Items.Add(str);
                    row++;
                }
            }
            if (row == 0)
            {
                foreach (DataRow dr in dsTransactions.Tables[0].Rows)
                {
                    string str = dr["TransactionsCode"].ToString();
                    if (!TradeClientAppBuy.Library.Global.FirmID.Equals(str))
                    {
                        if (str.Length > 2)
                            comboTranc.Items.Add(str.Substring(str.Length - 2));
                    }
                    comboTrancF2.Items.Add(str);
                    comboTrancF3.Items.Add(str);
                    comboTrancF4.Items.Add(str);
                    row++;
                }
            }

            // comboTranc may be empty after filtering, so its index is set only if it has items.
            if (comboTranc.Items.Count > 0)
                comboTranc.SelectedIndex = 0;
            comboTrancF2.SelectedIndex = 0;
            comboTrancF3.SelectedIndex = 0;
            comboTrancF4.SelectedIndex = 0;
        }

        internal void comboCommodityRefresh()
        {
            // The combos are cleared first because ComboCommodityLoad only appends.
            comboCommodity.Items.Clear();
            comboCommodity.Text = "";

            comboCommodityF2.Items.Clear();
            comboCommodityF3.Items.Clear();
            comboCommodityF4.Items.Clear();

            // dsCommodity is reloaded from XML before it is rebuilt, so CheckCommodity and the
            // combos see the same data.
            dsCommodity = XmlCommodity.GetDataSetByXml();
            ComboCommodityLoad();
        }
        internal void comboTrancRefresh()
        {
            comboTranc.Items.Clear();

            comboTrancF2.Items.Clear();
            comboTrancF3.Items.Clear();
            comboTrancF4.Items.Clear();

            // As with commodities, the transaction dataset is reread from XML after clearing.
            dsTransactions = XmlTransactions.GetDataSetByXml();
            ComboTrancLoad();
        }
        /**********************************************************************
         小工具条
        ***********************************************************************/

        /// <summary>
        /// “我的惦记”按钮响应事件
        /// </summary>
        private void toolStripButtonBill_Click(object sender, System.EventArgs e)
        {
            // The form comes from BillOrder.Instance() and gets a back reference to this main form
            // before it is shown.
            billOrder = BillOrder.Instance();
            billOrder.TopMost = true;
            billOrder.m_MainForm = this;
            billOrder.Show();
        }

        /// <summary>
        /// “快速委托”按钮响应事件
        /// </summary>
        private void toolStripButtonOrder_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the bill form: the instance is set topmost and handed this form
            // before Show.
            formOrder = FormOrder.Instance();
            formOrder.TopMost = true;
            formOrder.m_MainForm = this;
            formOrder.Show();
        }
      
        /// <summary>
        /// 设置按钮响应事件
        /// </summary>
        private void toolStripButtonSet_Click(object sender, System.EventArgs e)
        {
            // The settings dialog is modal and receives this form in its constructor.
            UserSet userSet = new UserSet(this);
            userSet.TopMost = true;
            userSet.ShowDialog();
        }

        /// <summary>
        /// 锁定按钮响应
        /// </summary>
        private void toolStripButtonLock_Click(object sender, System.EventArgs e)
        {
            // The h handler is raised first, if anything is subscribed, and then the form locks
            // itself.
            if (h != null)
            {
                h(sender, e);
            }
            LockSet(false);
        }

        /// <summary>
        /// 退出按钮响应事件
        /// </summary>
        private void toolStripButtonExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
      
        /// <summary>
        /// “关于”按钮响应
        /// </summary>
        private void toolStripButtonAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, this.helpProvider.HelpNamespace);
        }

        private void toolStripButtonMsg_Click(object sender, System.EventArgs e)
        {
            // Clearing broadcastFlag stops the icon blinking in tradeTime_Tick, and the icon is
            // left on the read image.
            TradeClientAppBuy.Library.Global.broadcastFlag = false;
            this.toolStripButtonMsg.Image = (Image)TradeClientAppBuy.Library.Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
            broadcast.Show();
        }

        /**********************************************************************
         *状态栏及状态提示
        ***********************************************************************/
        /// <summary>
        /// 登录成功状态栏拉伸事件
        /// </summary>
        private void statusInfo_SizeChanged(object sender, System.EventArgs e)
        {
            // The info panel takes whatever width the user, status and time panels leave, minus a
            // fixed 22-pixel margin.
            info.Width = statusInfo.Width - user.Width - status.Width - time.Width - 22;
        }

        private void groupBox3_Enter(object sender, System.EventArgs e)
        {
            // 买卖方式
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);            
        }

        private void groupBox3_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }

        private void radioB_Enter(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }
 
        private void radioS_Enter(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }

        private void radioB_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }

        private void radioS_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }

        private void groupBox4_Enter(object sender, System.EventArgs e)
        {
        }

        private void groupBox4_MouseHover(object sender, System.EventArgs e)
        {
        }

        private void gbCloseMode_Enter(object sender, System.EventArgs e)
        {
            // The hint is built from TimeFlagStrArr, so its wording matches the close-today labels
            // that ThPreOrder stores.
            FillInfoText("按“1”表示为" + TradeClientAppBuy.Library.Global.TimeFlagStrArr[0] + "，按“2”表示为" + TradeClientAppBuy.Library.Global.TimeFlagStrArr[1], TradeClientAppBuy.Library.Global.RightColor, displayInfo);             
        }

        private void gbCloseMode_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为" + TradeClientAppBuy.Library.Global.TimeFlagStrArr[0] + "，按“2”表示为" + TradeClientAppBuy.Library.Global.TimeFlagStrArr[1], TradeClientAppBuy.Library.Global.RightColor, displayInfo);
        }

        private void radioO_Enter(object sender, System.EventArgs e)
        {
        }
    }

}
