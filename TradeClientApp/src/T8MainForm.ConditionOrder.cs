/*
 * Validates and submits condition orders from the main form, and handles the form's smaller UI
 * events. ButConditionOrderComm checks the condition and trade commodity fields, prices and
 * quantity in a fixed order, and stops at the first failure. If all checks pass, it builds a
 * ConditionOrderRequestVO and may ask the user to confirm. It then locks the controls and hands
 * the request to ConditionOrderReq on a thread-pool thread. ConditionOrderMessgae reports the
 * response and unlocks the controls. The other handlers show key tips and price spreads, run the
 * periodic refresh and idle lock, mark sort direction on grid headers, colour the buy/sell combo,
 * and limit price input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ToolsLibrary.util;
using ToolsLibrary.IO;
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;
using System.Data;
using SoftKeyboard;
using System.Threading;
using System.Text;
using TradeClientApp;
using TradeClientApp.Library;

#region 系统主窗体

namespace TradeClientApp
{
    /// <summary>
    /// 系统主窗体
    /// </summary>
    public partial class T8MainForm : System.Windows.Forms.Form, IMainformBase
    {
        #region 条件下单
        /// <summary>
        /// 条件下单
        /// </summary>
        /// <param name="commodityInfo">品种对象</param>
        private void ButConditionOrderComm(CommodityInfo commodityInfo)
        {
            // A null commodityInfo skips every check and goes to the else branch at the end, which
            // reports a wrong type id.
            if (commodityInfo != null)
            {
                // The condition commodity is checked before the trade commodity. Each failed check
                // shows its message, focuses the control at fault, re-enables buttonSubmit so the
                // user can try again, and returns without sending anything.
                if (!CheckCommodity(comboConCommodity.Text))
                {
                    string noExistTrustId = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_NoExistGoodsId");
                    FillInfoText(noExistTrustId, Global.ErrorColor, displayInfo);
                    this.comboConCommodity.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }
                if (!CheckCommodity(comboCommodity.Text))
                {
                    string nnoExistTrustId = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_NoExistTrustId");
                    FillInfoText(nnoExistTrustId,Global.ErrorColor, displayInfo);
                    this.comboCommodity.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }

                // Rejects a blank condition price, or one whose trimmed text is exactly "0".
                if (this.txtConPrice.Text == "" || this.txtConPrice.Text.Trim() == "0")
                {
                    string inputConditionPrice = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputConditionPrice");
                    FillInfoText(inputConditionPrice, Global.ErrorColor, displayInfo);
                    this.txtConPrice.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }
                // Even a code that passed CheckCommodity above is rejected here if the combo still
                // shows the PleaseSelect placeholder.
                if (this.comboConCommodity.Text == PleaseSelect)
                {
                    string selectTrustPriceId = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_SelectTrustPriceId");
                    FillInfoText(selectTrustPriceId, Global.ErrorColor, displayInfo);
                    this.comboConCommodity.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }

                // The trust price must be non-blank and greater than zero once parsed with
                // Tools.StrToDouble.
                if (this.numericUpDownPrice.Text.Trim() == "" || Tools.StrToDouble(this.numericUpDownPrice.Text.ToString()) <= 0)
                {
                    string inputTrustPrice = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustPrice");
                    FillInfoText(inputTrustPrice, Global.ErrorColor, displayInfo);
                    this.numericUpDownPrice.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }
                if (this.numericUpDownNum.Text.Trim() == "")
                {
                    string inputTrustNum = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
                    FillInfoText(inputTrustNum, Global.ErrorColor, displayInfo);
                    this.numericUpDownNum.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }
                // A quantity of zero or less picks its message by text length. A one-character
                // text such as "0" gets TrustNonZero, while a longer one such as "-5" or "00" gets
                // TrustNonNull.
                if (Tools.StrToDouble(this.numericUpDownNum.Text.ToString()) <= 0)
                {

                    if (this.numericUpDownNum.Text.Length == 1)
                    {
                        string trustNonZero = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNonZero");
                        FillInfoText(trustNonZero, Global.ErrorColor, displayInfo);
                    }
                    else
                    {
                        string trustNonNull = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNonNull");
                        FillInfoText(trustNonNull, Global.ErrorColor, displayInfo);
                    }
                    this.numericUpDownNum.Focus();
                    buttonSubmit.Enabled = true;
                    return;

                }

                // The quantity must be a whole multiple of the commodity's MinQty. For example,
                // with MinQty 5, a quantity of 12 gives 12 % 5 = 2 and is rejected with 5 in the
                // message, while 15 passes.
                if (double.Parse(numericUpDownNum.Text.ToString()) % commodityInfo.MinQty != 0)
                {
                    string trustNumMust = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNumMust");
                    FillInfoText(string.Format(trustNumMust,commodityInfo.MinQty.ToString()), Global.ErrorColor, displayInfo);
                    this.numericUpDownNum.Focus();
                    buttonSubmit.Enabled = true;
                    return;
                }

                // The request is built only after every check above has passed, so its fields come
                // from already-validated text.
                ConditionOrderRequestVO myOrderReq = new ConditionOrderRequestVO();

                myOrderReq.UserID = Global.UserID;
                myOrderReq.FirmID = Global.FirmID;
                myOrderReq.Concommodity = this.comboConCommodity.Text;//F842
                myOrderReq.CommodityID = this.comboCommodity.Text;//F801
                myOrderReq.ConPrice = Convert.ToDouble(this.txtConPrice.Text.Trim());//F805
                myOrderReq.ConExpire = this.dateTimePicker.Text;//F840
                myOrderReq.Price = Convert.ToDouble(this.numericUpDownPrice.Text.Trim());//F810
                // The quantity is stored as an int, while both prices are stored as double.
                myOrderReq.Quantity = Convert.ToInt32(this.numericUpDownNum.Text.Trim());//F816
                myOrderReq.TraderID = Global.UserID;//F817
                // Maps the condition-type combo index to Contype: 0 becomes 2, 1 becomes 3 and 2
                // becomes 1, following the legend on the first branch. Any other index assigns
                // nothing here.
                if (comboConTypeOrder.SelectedIndex == 0)//F841
                {
                    myOrderReq.Contype = 2;//0:无效;1:时间;2:止损;3:赢利;4:汇率;5:指数
                }
                else if (comboConTypeOrder.SelectedIndex == 1)
                {
                    myOrderReq.Contype = 3;
                }
                else if (comboConTypeOrder.SelectedIndex == 2)
                {
                    myOrderReq.Contype = 1;
                }

                // Maps the operator combo index to Conoperator: 0 becomes -1, 1 becomes 1, 2
                // becomes 0, 3 becomes -2 and 4 becomes 2. The legend on the first branch names
                // only -1, 1 and 0.
                if (this.comboOperator.SelectedIndex == 0)//F842-1
                {
                    myOrderReq.Conoperator = -1;//-1:<=;1:>=;0:==
                }
                else if (this.comboOperator.SelectedIndex == 1)
                {
                    myOrderReq.Conoperator = 1;
                }
                else if (this.comboOperator.SelectedIndex == 2)
                {
                    myOrderReq.Conoperator = 0;
                }
                else if (this.comboOperator.SelectedIndex == 3)
                {
                    myOrderReq.Conoperator = -2;
                }
                else if (this.comboOperator.SelectedIndex == 4)
                {
                    myOrderReq.Conoperator = 2;
                }
                // Index 0 is buy (1) and index 1 is sell (2), as the legend says.
                if (this.comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    myOrderReq.BuySell = 1;//F811-1//1:买;2:卖
                }
                else if (this.comboBoxBuyOrSall.SelectedIndex == 1)
                {
                    myOrderReq.BuySell = 2;
                }

                // Index 0 sets SettleBasis to 1 and index 1 sets it to 2. No other index assigns a
                // value.
                if (this.comboBoxTransfer.SelectedIndex == 0)
                {
                    myOrderReq.SettleBasis = 1;//F818
                }
                else if (this.comboBoxTransfer.SelectedIndex == 1)
                {
                    myOrderReq.SettleBasis = 2;
                }
                // Fetches localized labels for the progress text and for the confirmation summary
                // built below.
                string dataSubmiting = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmiting");
                string conditionCommodityID = Global.M_ResourceManager.GetString("TradeStr_ConditionCommodityID");
                string conditionType = Global.M_ResourceManager.GetString("TradeStr_ConditionType");
                string conditionSign = Global.M_ResourceManager.GetString("TradeStr_ConditionSign");
                string conditionPrice = Global.M_ResourceManager.GetString("TradeStr_ConditionPrice");
                string matureTime = Global.M_ResourceManager.GetString("TradeStr_MatureTime");
                string trustTypeId = Global.M_ResourceManager.GetString("TradeStr_TrustTypeId");
                string trustType = Global.M_ResourceManager.GetString("TradeStr_TrustType");
                string trustPrice = Global.M_ResourceManager.GetString("TradeStr_TrustPrice");
                string trustNum = Global.M_ResourceManager.GetString("TradeStr_TrustNum");
                string sureSubmitTrust = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_SureSubmitTrust");
                string trustMessage = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustMessage");
                string TradeMessage = "";
                // The summary lists the condition part, a line of asterisks, then the trust part.
                // Contype, BuySell and SettleBasis are used as indexes into Global string arrays,
                // so each array must have an entry at that value; for example, Contype 3 needs at
                // least four entries. The buy/sell and settle labels are joined with no separator.
                TradeMessage += conditionCommodityID + ":" + myOrderReq.Concommodity + "\r\n" +
                                conditionType + ":" + TradeClientApp.Library.Global.ConditionTypeStrArr[(int)myOrderReq.Contype] + "\r\n" +
                                conditionSign + ":" + comboOperator.Text + "\r\n" +
                                conditionPrice + ":" + myOrderReq.ConPrice + "\r\n" +
                                matureTime + ":" + myOrderReq.ConExpire + "\r\n" +
                                "\n********************\r\n" +
                                trustTypeId + ":" + myOrderReq.CommodityID + "\r\n" +
                                trustType + ":" + TradeClientApp.Library.Global.BuySellStrArr[(int)myOrderReq.BuySell] +
                                TradeClientApp.Library.Global.SettleBasisStrArr[(int)myOrderReq.SettleBasis] + "\r\n" +
                                trustPrice + ":" + myOrderReq.Price + "\r\n" +
                                trustNum + ":" + myOrderReq.Quantity + "\r\n" +
                                "********************\r\n" +
                                sureSubmitTrust;
                // When the ShowDialog setting is on, the user must press OK before anything is
                // sent. When it is off, the request is queued at once.
                if (IniData.GetInstance().ShowDialog)
                {
                    
                    DialogResult result = System.Windows.Forms.MessageBox.Show(TradeMessage, trustMessage, System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.OK)
                    {
                        // Controls are disabled before the work is queued, so the form stays
                        // locked while ConditionOrderReq runs on a pool thread with myOrderReq as
                        // its state object. ConditionOrderMessgae later re-enables them.
                        EnableControls(false, dataSubmiting);
                        ToolsLibrary.IO.WriteLog.WriteMsg("条件下单线程提交，等待程序处理");
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.ConditionOrderReq), myOrderReq);
                    }
                    else
                    {
                        // Cancel sends nothing and only makes the submit button usable again.
                        buttonSubmit.Enabled = true;
                        return;
                    }
                }
                else
                {
                    EnableControls(false, dataSubmiting);
                    ToolsLibrary.IO.WriteLog.WriteMsg("条件下单线程提交，等待程序处理");
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.ConditionOrderReq), myOrderReq);
                }
                
            }
            else
            {
                // Reached only when commodityInfo is null; the message goes to the info area and
                // to the log.
                string errorTypeId = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorTypeId");

                FillInfoText(errorTypeId, Global.ErrorColor,displayInfo);
                TradeClientApp.Library.WriteLog.WriteMsg("输入的品种代码有误！");
                buttonSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// 条件下单委托信息
        /// </summary>
        /// <param name="responseVO"></param>
        private void ConditionOrderMessgae(ConditionOrderResponseVO responseVO)
        {
            // A RetCode of 0 means success. The condition-order query in MFF9 is then reloaded
            // with argument 0 so the new order appears.
            if (responseVO.RetCode == 0)
            {
                string conditionOrderSuccess = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ConditionOrderSuccess");
                FillInfoText(conditionOrderSuccess, Global.RightColor,displayInfo);
                TradeClientApp.Library.WriteLog.WriteMsg("条件下单委托成功");
                MFF9.QueryConditionOrderInfoLoad(0);
            }
            else
            {
                // On failure, a modal MessageForm is shown only if FailShowDialog is on and there
                // is a message to show. Otherwise the message goes to the info area in
                // EqualsColor.
                if (IniData.GetInstance().FailShowDialog && !string.IsNullOrEmpty(responseVO.RetMessage))
                {
                    string titleMessage = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
                    MessageForm messageForm = new MessageForm(titleMessage, responseVO.RetMessage, 1);
                    TradeClientApp.Library.WriteLog.WriteMsg(responseVO.RetMessage.ToString());
                    // Setting Owner keeps the dialog above the main form. The form is disposed
                    // after ShowDialog returns, because a form shown modally is not disposed when
                    // it closes.
                    messageForm.Owner = this;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                }
                else
                {
                    FillInfoText(responseVO.RetMessage, Global.EqualsColor,displayInfo);
                    ToolsLibrary.IO.WriteLog.WriteMsg(responseVO.RetMessage);
                }
              
            }
            // Runs on both success and failure. It undoes the EnableControls(false) from
            // submission, puts focus back on the condition commodity and re-enables submit.
            string dataSubmited = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmited");

            EnableControls(true, dataSubmited);

            this.comboConCommodity.Focus();
            buttonSubmit.Enabled = true;
        }
        #endregion
      
        #region 界面事件
        /// <summary>
        /// 上下移动光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commodityCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Turns Enter into Tab, so pressing Enter moves focus to the next control.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void comboBoxBuyOrSall_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void comboConTypeOrder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #region  事件提示标签显示

        /// <summary>
        /// 买卖方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBuyOrSall_Enter(object sender, System.EventArgs e)
        {
            // Each combo passes its own code to KeyTip: 1 for buy/sell, 2 for open/close, 3 for
            // condition type and 4 for the operator.
            KeyTip(1);
        }

        /// <summary>
        /// 开平方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTransfer_Enter(object sender, System.EventArgs e)
        {
            KeyTip(2);
        }

        /// <summary>
        /// 条件类型说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboConTypeOrder_Enter(object sender, System.EventArgs e)
        {
            KeyTip(3);
        }

        /// <summary>
        /// 条件符号说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboOperator_Enter(object sender, System.EventArgs e)
        {
            KeyTip(4);
        }
        #endregion
        /// <summary>
        /// 自动下拉列表离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodity_Leave(object sender, EventArgs e)
        {
            // Hides the lbmain list when the commodity combo loses focus, so the list does not
            // stay open over other controls.
            this.lbmain.Visible = false;//若光标离开时，下拉框自动消失
        }

        /// <summary>
        /// 持仓明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHoldingDetail_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// 定时刷新集合竞价价格差
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerSelectF5_Tick(object sender, EventArgs e)
        {


            // Refreshes only while tab index 3 is selected and MFF5's radioHdCollect is checked.
            if (this.tabMain.SelectedIndex == 3)
            {
                if (MFF5.radioHdCollect.Checked)
                {
                    MFF5.refleshNewPriceLP();
                }

            }
        
        }

        /// <summary>
        /// 在列头显示排序方向
        /// </summary>
        /// <param name="dg">数据表</param>
        /// <param name="clickColIndex">点击列的序号</param>
        public void  AddAscOrDescStr(DataGridView dg, int clickColIndex)
        {
            // 先清掉之前列头上的字符，并调整列宽
            for (int i=0; i<dg.Columns.Count; i++)
            {
                // Only the first column found with an arrow is cleaned. It loses its arrow and 4
                // units of FillWeight, then the loop stops.
                if (dg.Columns[i].HeaderText.Contains(" ↑") || dg.Columns[i].HeaderText.Contains(" ↓"))
                {
                    dg.Columns[i].FillWeight -= 4;
                    dg.Columns[i].HeaderText = dg.Columns[i].HeaderText.Replace(" ↑", "");
                    dg.Columns[i].HeaderText = dg.Columns[i].HeaderText.Replace(" ↓", "");
                    break;
                }
            }
            // The clicked column gains the 4 units. For example, clicking column 2 while column 5
            // shows an arrow moves both the arrow and the extra width to column 2. Clicking the
            // same column again strips it and re-adds it, so its width ends up unchanged.
            dg.Columns[clickColIndex].FillWeight += 4;

            // The comparison uses " ASC " with its surrounding spaces. Any other value of m_order
            // gives the up arrow.
            if (TradeClientApp.Library.Global.m_order == " ASC ")
            {
                // 添上字符
                dg.Columns[clickColIndex].HeaderText += " ↓";
            }
            else
            {
                // 添上字符
                dg.Columns[clickColIndex].HeaderText += " ↑";
            }
        }

        /// <summary>
        /// 委托价格区获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrderPrice_Enter(object sender, EventArgs e)
        {
            // Shows the spread for the trade commodity, while the condition price field below
            // shows it for the condition commodity.
            GetPriceUpDown(comboCommodity.Text);
        }


        /// <summary>
        /// 条件价格区获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtConPrice_Enter(object sender, EventArgs e)
        {
            GetPriceUpDown(comboConCommodity.Text);
        }

        private void GetPriceUpDown(string commodityID)
        {
            CommodityInfo commodityInfo = GetCommodityInfo(commodityID);
            if (commodityInfo != null)
            {
                string goodsid = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
                string error = Global.M_ResourceManager.GetString("PageError");

                //显示价差
                this.info.ForeColor = System.Drawing.Color.Black;
                // Builds the goods-id label and commodity id, two spaces, then the PageError label
                // with SpreadDown and SpreadUp joined by a dash. When no commodity is found, info
                // keeps its previous text.
                this.info.Text = "" + goodsid + commodityInfo.CommodityID + "  " + error + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
            }
        }

        /// <summary>
        /// 每次读秒刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCommodity_Tick(object sender, EventArgs e)
        {
                // timerRefreshGN divided by the timer interval gives the number of ticks between
                // refreshes. For example, 5000 / 1000 = 5. After a refresh the count resets to 0
                // and is raised to 1 on the same tick, so the next refresh comes on the fifth tick
                // after it.
                if (timerRefreshGN /this.timerCommodity.Interval <= this.timerRefreshCount)
                {
                    //定时刷新
                    refreshGN();
                    status_DoubleClick(this, null);

                    // The idle lock is checked only on refresh ticks. It compares the minutes
                    // since IdleStartTime with LockTime, so a lock can start up to one refresh
                    // period late.
                    if (IniData.GetInstance().LockEnable)
                    {
                        TimeSpan ts = DateTime.Now.Subtract(IdleStartTime);
                        if (ts.TotalMinutes >= IniData.GetInstance().LockTime)
                        {
                            LockSet(false);
                        }
                    }


                    this.timerRefreshCount = 0;//定时器计数
                }
                timerRefreshCount++;


        }

        /// <summary>
        /// 鼠标左键获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPrice_MouseDown(object sender, MouseEventArgs e)
        {
            // The first mouse-down after isEnterFocusePrc is set selects all the text. Clearing
            // the flag lets later clicks place the caret normally.
            if (isEnterFocusePrc)
            {
                this.numericUpDownPrice.Select(0, this.numericUpDownPrice.Text.Length);
                isEnterFocusePrc = false;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownNum_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as the price field: select all once, then clear the flag.
            if (isEnterFocuseNum)
            {
                this.numericUpDownNum.Select(0, this.numericUpDownNum.Text.Length);
                isEnterFocuseNum = false;
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPrice_ValueChanged(object sender, EventArgs e)
        {
            // With AutoPrice on, the first value that differs from getAutoPrice while a commodity
            // is chosen sets IsChangePrice. This handler never clears it.
            if (IniData.GetInstance().AutoPrice && IsChangePrice == false)
            {
                if (comboCommodity.Text != PleaseSelect && numericUpDownPrice.Value != getAutoPrice())
                {
                    IsChangePrice = true;
                }

            }
        }
        /// <summary>
        /// 背景颜色变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBuyOrSall_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, such as an empty edit area.
            if (e.Index < 0)
            {
                return;
            }
            // Item 0 is drawn in red, item 1 in green and any other item in black. White is used
            // for the contrasting fill or text.
            Pen p =new Pen(Color.Black);
            Pen p1 = new Pen(Color.White);
            switch (e.Index)
            {
                case 0:
                    p = new Pen(Color.Red);
                    break;
                case 1:
                    p = new Pen(Color.Green);
                    break;
            }  
            
            // State is compared for equality, so the coloured fill with white text is used only
            // when Selected is the sole state flag. Any other state draws coloured text on white.
            if (e.State == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(p.Brush, e.Bounds);
                e.Graphics.DrawString(comboBoxBuyOrSall.Items[e.Index].ToString(), comboBoxBuyOrSall.Font, p1.Brush, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(p1.Brush, e.Bounds);
                e.Graphics.DrawString(comboBoxBuyOrSall.Items[e.Index].ToString(), comboBoxBuyOrSall.Font, p.Brush, e.Bounds);
            }

        }

        private void comboBoxBuyOrSall_TextChanged(object sender, EventArgs e)
        {
            // Colours the shown text to match the dropdown: red for index 0 and green for index 1.
            // Other indexes keep the current colour.
            switch (comboBoxBuyOrSall.SelectedIndex)
            {
                case 0:
                    comboBoxBuyOrSall.ForeColor = Color.Red; break;
                case 1:
                    comboBoxBuyOrSall.ForeColor = Color.Green; break;
            }

            if (comboBoxBuyOrSall.Focused)
            {
                // Select(0, 0) removes the text highlight while the combo has focus.
                this.comboBoxBuyOrSall.Select(0, 0);
            }

        }


        /// <summary>
        /// 价格变化调用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPrice_ValueChanged_1(object sender, EventArgs e)
        {
            if (IniData.GetInstance().AutoPrice && IsChangePrice == false)
            {
                // Same logic as numericUpDownPrice_ValueChanged, but the placeholder is compared
                // as a literal string instead of PleaseSelect.
                if (comboCommodity.Text != "请选择" && numericUpDownPrice.Value != getAutoPrice())
                {
                    IsChangePrice = true;
                }

            }
        }

        /// <summary>
        /// 限制买卖报价输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericLPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // && binds tighter than ||. The text is replaced with Maximum when the dot is past
            // index 6, or when there is no dot and more than six characters. For example,
            // "1234567" is replaced, while "123456.5" (dot at index 6) is kept.
            if (numericLPrice.Text.ToString().IndexOf('.') > 6 || numericLPrice.Text.ToString().IndexOf('.') < 0 && numericLPrice.Text.ToString().Length > 6)
            {
                numericLPrice.Text = numericLPrice.Maximum.ToString();
                e.Handled = true;

            }

            if (numericLPrice.DecimalPlaces == 0)
            {
                // With no decimal places allowed, the decimal key only moves the caret to the end
                // of the value.
                if (e.KeyCode == Keys.Decimal)
                {
                    numericLPrice.Select(numericLPrice.Value.ToString().Length, 0);
                    e.Handled = true;
                }

                // Top-row digit keys have codes 48 to 57 and keypad digits have 96 to 105, so % 48
                // gives the digit for both. For example, 55 % 48 = 7 and 103 % 48 = 7. When that
                // digit equals the current Value, the caret moves to the end.
                if ((e.KeyValue % 48) == numericLPrice.Value)//输入Key值与小键盘吻合时动作
                {
                    numericLPrice.Select(numericLPrice.Value.ToString().Length, 0);
                }
            }

        }

        #endregion

        #region 清理资源

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base Dispose is
            // always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
