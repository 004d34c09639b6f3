/*
 * Handles the order-entry side of the main trading form. It validates and saves pre-placed orders,
 * first allocating the next ID and then writing a twelve-column row to the XML store. A timer tick
 * advances a locally kept server clock, blinks the broadcast icon and animates dots on a message
 * label. It also refreshes the tab that is currently shown and works out the largest tradable
 * quantity on a pool thread. That result is applied on the UI thread only if no newer request has
 * started, which is tracked by the querytimes counter. Commodity details are cached in
 * MFF7.htCommodity, and the market selector is bound and resolved to marketID here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeClientApp.Library.InterFace;
using System.Threading;
using ToolsLibrary.util;
using TradeClientApp.MyControl;
using TradeInterface.Zenvovel.DataVO;
using HttpTrade;
using Microsoft.CSharp;
using System.CodeDom.Compiler;

namespace TradeClientApp
{
    public partial class T8MainForm : Form, IMainformBase
    {
        /// <summary>
        /// Holds the delegate built in Qty, which passes the quantity result back to the UI thread
        /// through Invoke so that NumericQtyInfo runs there.
        /// </summary>
        private NumericQtyInfoCallback numericQtyInfo;

        #region 处理预埋止损单
        /// <summary>
        /// Checks the entered values in a fixed order: price limits, price tick, quantity above
        /// zero, quantity text not empty, commodity known, lot size. The first check that fails
        /// shows an error, focuses the control at fault and returns. Only when every check passes
        /// are a row ID taken, the row built, a confirmation shown if configured, and the row
        /// written. A null commodityInfo goes straight to the "commodity does not exist" message.
        /// </summary>
        private void ThPreOrder(CommodityInfo commodityInfo)
        {
            if (commodityInfo != null)
            {
                // The limit bounds are inclusive: a price equal to SpreadDown or SpreadUp is
                // accepted.
                if (numericUpDownPrice.Value > (decimal)commodityInfo.SpreadUp
                    || numericUpDownPrice.Value < (decimal)commodityInfo.SpreadDown)
                {
                    string str = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceErrorMessege");
                    FillInfoText(string.Format(str, commodityInfo.SpreadDown, commodityInfo.SpreadUp), Global.ErrorColor, true);
                    // displayInfo is cleared after each of these errors, and later calls in this
                    // part pass it to FillInfoText as the third argument.
                    displayInfo = false;
                    this.numericUpDownPrice.Focus();
                    return;
                }
                // Both values are scaled by 100000 and made whole numbers so the tick test uses
                // integer modulo. Example: price 3512.5 with Spread 0.5 gives 351250000 % 50000 =
                // 0, which is accepted. Price 3512.3 gives 351230000 % 50000 = 30000, which is
                // rejected. A Spread that rounds to 0 after scaling makes the modulo throw
                // DivideByZeroException.
                if (Convert.ToInt64(numericUpDownPrice.Value*100000)%Convert.ToInt64((decimal) commodityInfo.Spread*100000) !=
                    0)
                {
                    string strPriceError = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceError");
                    FillInfoText(strPriceError+"【"+commodityInfo.Spread+"】", Global.ErrorColor, true);
                    displayInfo = false;
                    this.numericUpDownPrice.Focus();
                    return;
                }
                // A zero or negative quantity is rejected here, before the empty-text check below.
                if (numericUpDownNum.Value <= 0)
                {
                    string strQtyIsZero = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsNotZero");
                    FillInfoText(strQtyIsZero, Global.ErrorColor, true);
                    displayInfo = false;
                    this.numericUpDownNum.Focus();
                    return;
                }
                // A NumericUpDown can keep its last Value while its text has been cleared, so the
                // empty text is checked on its own.
                if (numericUpDownNum.Text == "")
                {
                    string strQtyIsAllow = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
                    FillInfoText(strQtyIsAllow, Global.ErrorColor, true);
                    displayInfo = false;
                    this.numericUpDownNum.Focus();
                    return;
                }
                // Checks the commodity code typed in the combo box against the loaded commodity
                // table for the current market (see CheckCommodity), not against commodityInfo.
                if (!CheckCommodity(comboCommodity.Text))
                {
                    string strNoCommodity = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
                    FillInfoText(strNoCommodity, Global.ErrorColor, true);
                    displayInfo = false;
                    comboCommodity.Focus();
                    return;
                }
                // The quantity must be a whole multiple of MinQty; e.g. 25 with MinQty 10 leaves 5
                // and is rejected. A MinQty of 0 means no lot size, so the check is skipped.
                if (commodityInfo.MinQty != 0 && Convert.ToDouble(numericUpDownNum.Value) % Convert.ToDouble(commodityInfo.MinQty) != 0)
                {
                    string strFormat = Global.M_ResourceManager.GetString("TradeStr_MainForm_MinNumChange");
                    // Unlike the checks above, this one passes the current displayInfo and leaves
                    // it unchanged.
                    FillInfoText(string.Format(strFormat, commodityInfo.MinQty), Global.ErrorColor, displayInfo);
                    numericUpDownNum.Focus();
                    return;
                }
                #region 将预埋委托单的预埋标识加1
                // These column names line up one-to-one with ColumnValue by position;
                // WriteXmlByDataSet receives both arrays together, so adding or reordering a
                // column means changing both.
                string[] Columns = { "ID", 
                                     "TransactionsCode", 
                                     "commodityCode", 
                                     "B_S", 
                                     "O_L", 
                                     "price", 
                                     "qty", 
                                     "MarKet", 
                                     "LPrice", 
                                     "TodayPosition", 
                                     "CloseMode",
                                     "TimeFlag"};
                // The new ID is the counter stored in the first cell of table 1, plus one; for
                // example 41 becomes 42. The counter is saved before the confirmation dialog and
                // the write, so it moves forward even when the order is then cancelled or not
                // written.
                int ID = int.Parse(MainFormPageF8.dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1;
                MainFormPageF8.XmlPreDelegate.UpdateXmlCounter(ID);
                #endregion

                #region 格式化要插入的值
                string itemID = "" + ID;
                // The transaction code is the text box value followed directly by the combo value,
                // with no separator.
                string TransactionsCode = tbTranc.Text + comboTranc.Text;
                string commodityCode = comboCommodity.Text;
                // BSType is 1 when the first buy/sell entry is chosen and 2 otherwise. It is used
                // below as an index into Global.BuySellStrArr, so index 0 of that array is not
                // used here.
                short BSType = 1;
                if (comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    BSType = (short)1;
                }
                else
                {
                    BSType = (short)2;
                }

                short transferType = 1;

                // The price column gets the value rounded to the control's DecimalPlaces, while
                // the LPrice column gets the unrounded value.
                string str_numericUpDownPrice = Math.Round(numericUpDownPrice.Value, this.numericUpDownPrice.DecimalPlaces).ToString();
                string str_numericUpDownNum = numericUpDownNum.Value.ToString();
                string str_numericUpDownLastPrice = numericUpDownPrice.Value.ToString();
                string str_tbTODAY = string.Empty;
                string str_tbCloseModel = string.Empty;
                string str_tbTimeFlag = string.Empty;


                // Index 0 means opening (type 1) and any other index means closing (type 2). For
                // opening, TodayPosition, CloseMode and TimeFlag all stay empty.
                if (comboBoxTransfer.SelectedIndex == 0)
                {
                    transferType = (short)1;
                }
                else if (comboBoxTransfer.SelectedIndex != 0)
                {
                    transferType = (short)2;    //平仓
                    // How a close is written depends on the configured CloseMode. With mode 2 and
                    // transfer index 2, CloseMode is "2", TimeFlag is "1" and TodayPosition is
                    // TimeFlagStrArr[0]. With mode 2 and any other closing index, CloseMode is
                    // overwritten to "1" and the other two stay empty. Mode 3 gives "3" with
                    // CloseModeStrArr[2], and every other mode gives "1" with CloseModeStrArr[0].
                    if (IniData.GetInstance().CloseMode == 2)
                    {
                        str_tbCloseModel = "2";
                        if (comboBoxTransfer.SelectedIndex == 2)
                        {
                            str_tbTimeFlag = "1";
                            str_tbTODAY = Global.TimeFlagStrArr[0];

                        }
                        else
                        {
                            str_tbCloseModel = "1";
                        }
                    }
                    else if (IniData.GetInstance().CloseMode == 3)//上期所 3
                    {
                        str_tbCloseModel = "3";
                        str_tbTODAY = Global.CloseModeStrArr[2];
                    }
                    else
                    {
                        str_tbCloseModel = "1";
                        str_tbTODAY = Global.CloseModeStrArr[0];
                    }
                }
                #endregion

                #region 将格式化后的值构造为数组
                // Values follow the Columns order exactly; the market column takes the form's
                // current marketID field.
                String[] ColumnValue = { itemID, 
                                         TransactionsCode, 
                                         commodityCode,
                                         Global.BuySellStrArr[BSType],
                                         Global.SettleBasisStrArr[transferType],
                                         str_numericUpDownPrice, 
                                         str_numericUpDownNum, 
                                         marketID, 
                                         str_numericUpDownLastPrice,
                                         str_tbTODAY,
                                         str_tbCloseModel,
                                         str_tbTimeFlag};
                #endregion

                #region 添加的提示信息
                string str_IF = "";
                string str_TType = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
                string str_TValue = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsPrice");
                string str_TNum = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsNum");
                string str_TSaleType = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsSaleType");
                string str_Confirm = Global.M_ResourceManager.GetString("TradeStr_MainForm_SureEmbedOrder");
                string str_Info = Global.M_ResourceManager.GetString("TradeStr_MainForm_EmbedOrderInfo");
                // Builds the confirmation text over three lines: commodity; price and quantity;
                // direction and open/close. The prompt then follows on a final line indented by
                // three full-width spaces.
                str_IF = str_IF + str_TType + commodityCode + "\r\n" +
                        str_TValue + str_numericUpDownPrice + "   " +
                        str_TNum + str_numericUpDownNum + "\r\n" +
                        str_TSaleType + Global.BuySellStrArr[BSType] +
                        "   " + Global.SettleBasisStrArr[transferType] + "\r\n" +
                        "\u3000\u3000\u3000" + str_Confirm;
                #endregion

                // When the confirmation dialog is turned off in the settings, the order is written
                // at once with no prompt.
                if (IniData.GetInstance().ShowDialog) //是否显示弹出窗口
                {
                    MessageForm dlg = new MessageForm(str_Info, str_IF, 0);
                    // The dialog text is red for the first buy/sell choice and green for the
                    // other.
                    if (this.comboBoxBuyOrSall.SelectedIndex == 0)
                    {
                        dlg.ForeColor = Color.Red;
                    }
                    else
                    {
                        dlg.ForeColor = Color.Green;
                    }
                    dlg.Owner = this;
                    dlg.ShowDialog();
                    dlg.Dispose();
                    // The order is written only when the dialog reports OK; closing it any other
                    // way discards the row, but the ID counter stays advanced.
                    if (dlg.isOK)
                    {
                        AddEmbeddedOrder(Columns, ColumnValue);
                    }
                }
                else
                {
                    AddEmbeddedOrder(Columns, ColumnValue);
                }
            }
            else
            {
                string strNoCommodity = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
                FillInfoText(strNoCommodity, Global.ErrorColor, true);
                displayInfo = false;
                comboCommodity.Focus();
                return;
            }
        }

        /// <summary>
        /// 将预埋单插入到XML文件中
        /// </summary>
        /// <param name="Columns">预埋单中的列名</param>
        /// <param name="ColumnValue">预埋单中列对应的值</param>
        private void AddEmbeddedOrder(string[] Columns, string[] ColumnValue)
        {
            // WriteXmlByDataSet reports success by returning the exact string "true". Any other
            // return value is itself shown to the user as the error message.
            string ret = MainFormPageF8.XmlPreDelegate.WriteXmlByDataSet(Columns, ColumnValue);
            string strRight = Global.M_ResourceManager.GetString("TradeStr_MainForm_AddEmbeddedOrderSuccess");
            if (ret.Equals("true"))
            {
                FillInfoText(strRight, Global.RightColor, displayInfo);
            }
            else
            {
                FillInfoText(ret, Global.ErrorColor, displayInfo);
            }

            // With ClearData set, the price is reset to 0 and the quantity text is cleared after
            // each write, whether or not it succeeded.
            if (IniData.GetInstance().ClearData)
            {
                numericUpDownPrice.Value = 0;
                numericUpDownNum.Text = "";
                numericUpDownPrice.Value = 0;
            }
            // Reloads the pre-order list so the new row shows up, then puts focus on the
            // transaction-code combo if it is visible, otherwise on the commodity combo.
            MFF8.PreDelegateLoad();
            if (comboTranc.Visible)
            {
                comboTranc.Focus();
                return;
            }
            comboCommodity.Focus();
        }
        #endregion

        /// <summary>
        /// Lets only digits and backspace (char 8) into the transaction-code combo; any other key
        /// is marked handled and dropped.
        /// </summary>
        private void comboTranc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) &&
                      e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Each tick adds one to the idle counters used elsewhere, such as the refresh throttle in
        /// ToolStripMenuItem_Click. It also moves Global.ServerTime forward by exactly one second,
        /// so the clock shown is right only while the timer fires once per second.
        /// </summary>
        private void tradeTime_Tick(object sender, EventArgs e)
        {
            IdleOnMoudel++;
            IdleRefreshButton++;
            // While a broadcast is pending, the icon alternates by broadcastCount: even counts
            // show UBCGlobal (only when DisplayBroadcast is false, its default), and odd counts
            // show userbroadcast. For example, 0 shows UBCGlobal, 1 shows userbroadcast, 2 shows
            // UBCGlobal again.
            if (Global.broadcastFlag)
            {
                if (broadcastCount % 2 == 0)
                {
                    if (!Tools.StrToBool((string)Global.HTConfig["DisplayBroadcast"], false))
                    {
                        toolStripButtonMsg.Image = ((Image)(Global.M_ResourceManager.GetObject("TradeImg_UBCGlobal")));
                    }
                }
                else
                {
                    toolStripButtonMsg.Image = ((Image)(Global.M_ResourceManager.GetObject("TradeImg_userbroadcast")));
                }
                broadcastCount++;
            }

            TimeSpan ts = new System.TimeSpan(0, 0, 1);

            Global.ServerTime = Global.ServerTime.Add(ts);

            time.Text = Global.ServerTime.ToLongTimeString();

            // A visible message gains one dot per tick. On the tick where MeInfoNum reaches 8 it
            // is reset to messageInfomation and the counter goes back to 0, so it cycles through
            // seven dots and then a reset.
            if (this.MessageInfo.Visible)
            {
                MeInfoNum++;
                if (MeInfoNum % 8 == 0)
                {
                    MessageInfo.Text = messageInfomation;
                    MeInfoNum = 0;
                }
                else
                    MessageInfo.Text += ".";
            }
        }
        // 当前界面下委托回报信息刷新
        public void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refreshes the selected tab only when more idle ticks than MaxIdleRefreshButton
            // (default 5) have passed since the last refresh, or when called with a null
            // EventArgs, which skips the throttle. With the default value, a click works at most
            // once every six ticks. The counter is reset only when a refresh actually runs.
            if (IdleRefreshButton > Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5) || e == null)
            {
                int i = this.tabMain.SelectedIndex;
                switch (i)
                {
                    case 0:
                        MFF2.DelegateLoad();
                        DelegateFlag = false;
                        break;
                    case 1:
                        MFF3.QueryOrderInfoLoad();
                        QueryOrderInfoFlag = false;
                        break;
                    case 2:
                        MFF4.QueryTradeInfoLoad();
                        QueryTradeInfoFlag = false;
                        break;
                    case 3:
                        // The holdings tab reloads the summary view or the detail view, depending
                        // on which radio button is checked; if neither is checked, nothing is
                        // reloaded but the flag is still cleared.
                        if (MFF5.radioHdCollect.Checked)
                        {
                            MFF5.QueryHoldingInfoLoad();
                        }
                        else if (MFF5.radioHdDetail.Checked)
                        {
                            MFF5.QueryHoldingDetailInfoLoad();
                        }
                        QueryHoldingInfoFlag = false;
                        break;
                    case 4:
                        MFF6.QueryFundsInfoLoad();
                        QueryFundsInfoFlag = false;
                        break;
                    case 5:

                        // The commodity query runs on a new thread. Its result is passed back
                        // through Invoke, so the cache update, the re-run of the selection handler
                        // and the flag reset all happen on the UI thread.
                        Thread tReflash = new Thread(new ThreadStart(() =>
                        {
                            CommodityInfo ci = dataProcess.QueryCommodityInfo(marketID, MFF7.comboCommodityF5.Text);
                            this.Invoke(new Action(() =>
                            {
                                MFF7.htCommodity[MFF7.comboCommodityF5.Text] = ci;
                                MFF7.comboCommodityF5_SelectedIndexChanged(null, null);
                                QueryCommodityInfoFlag = false;
                            }));

                        }));
                        tReflash.Start();
                        break;
                    case 6:
                        // The pre-order tab reloads only when PreDelegateFlag is set, unlike the
                        // other tabs, which reload on every refresh that passes the throttle.
                        if (PreDelegateFlag)
                        {
                            MFF8.PreDelegateLoad();
                            PreDelegateFlag = false;
                        }
                        break;
                    //条件单刷新
                    case 7:
                        this.MFF9.QueryConditionOrderInfoLoad(0);
                        break;
                    default:
                        break;
                }
                IdleRefreshButton = 0;
            }
        }

        /// <summary>
        /// Thread entry point: o must be the commodity code as a string. The query runs on the
        /// calling thread, and only the cache write is moved to the UI thread.
        /// </summary>
        public void Thread_RFGetCommoity(object o)
        {
            string commodityKey = (string)o;
            CommodityInfo ci = dataProcess.QueryCommodityInfo(marketID, commodityKey);
            this.Invoke((MethodInvoker)delegate { MFF7.htCommodity[commodityKey] = ci; });
        }

        /// <summary>
        /// Only acts when prices are whole numbers (DecimalPlaces 0). A value longer than six
        /// characters, such as 1234567, is replaced by Maximum.
        /// </summary>
        private void numericUpDownPrice_KeyUp(object sender, KeyEventArgs e)
        {            
            if (numericUpDownPrice.DecimalPlaces == 0)
            {
                if ((this.numericUpDownPrice.Value).ToString().Length > 6)
                {
                    this.numericUpDownPrice.Value = this.numericUpDownPrice.Maximum;
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Decimal)
                {
                    // Pressing the decimal key moves the caret to the end instead of starting a
                    // fraction.
                    this.numericUpDownPrice.Select(this.numericUpDownPrice.Value.ToString().Length, 0);
                    e.Handled = true;
                }                
                // KeyValue % 48 turns both top-row digit keys (48 to 57) and keypad digits (96 to
                // 105) into 0 to 9. When that digit equals the whole value, meaning the first
                // digit was just typed, the caret is moved after it.
                if ((decimal)(e.KeyValue % 48) == numericUpDownPrice.Value)
                {
                    this.numericUpDownPrice.Select(this.numericUpDownPrice.Value.ToString().Length, 0);
                }
                if (numericUpDownPrice.Text == "")
                {
                    this.numericUpDownPrice.Text = "0";
                }
                // The price is marked as edited by hand only once a real commodity is chosen, not
                // the placeholder entry.
                if (comboCommodity.Text != PleaseSelect)
                {
                    IsChangePrice = true;
                }
            }
        }

        /// <summary>
        /// Same caret handling as the price box, but the cut-off is at six characters, so 100000 is
        /// already replaced by Maximum.
        /// </summary>
        private void numericQty_KeyUp(object sender, KeyEventArgs e)
        {
            if ((this.numericQty.Value).ToString().Length >= 6)
            {
                this.numericQty.Value = this.numericQty.Maximum;
                e.Handled = true;
            }      
            if ((decimal)(e.KeyValue % 48) == numericQty.Value)
            {
                this.numericQty.Select(this.numericQty.Value.ToString().Length, 0);
            }
        }

        private void numericQty_Enter(object sender, EventArgs e)
        {
            try
            {
                // querytimes works as a request generation number: each entry into the quantity
                // box starts a new one, and NumericQtyInfo drops any result tagged with an older
                // number.
                querytimes++;
            }
            catch (Exception)
            {
                querytimes = 0;
            }
            // Selects the whole current value so that typing replaces it.
            numericQty.Select(0, numericQty.Value.ToString().Length);
            labelLargestTN.ForeColor = Global.LightColor;
            // Direction is 1 for the first buy/sell entry and 2 otherwise; open/close is 1 for
            // transfer index 0 and 2 otherwise. Until the background result arrives, the label
            // shows the prompt with "--" and the tradable count reads 0.
            short b_Stype = 1;
            //买
            if (this.comboBoxBuyOrSall.SelectedIndex == 1)
            {
                b_Stype = 2;
            }
            //开 
            short o_Ltype = 1;
            if (this.comboBoxTransfer.SelectedIndex != 0)
            {
                o_Ltype = 2;
                labelLargestTN.Text = MessegeTransfer + "--";
                textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                textBoxInfo.Text = this.time.Text + " " + labelLargestTN.Text;
                textBoxCanNum.Text = "0";
            }
            else
            {
                labelLargestTN.Text = MessegeConclude + "--";
                textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                textBoxCanNum.Text = "0";
            }
            // The form values are taken here on the UI thread and handed to the pool thread. Qty
            // unboxes each one with an exact cast: Times as long, the types as short, the
            // settlement value as Int32 and the price as Double. Changing the type of any stored
            // value, or of querytimes, makes that unboxing throw InvalidCastException.
            Hashtable Ht = new Hashtable();
            Ht.Add("Commodity", comboCommodity.Text);
            Ht.Add("B_SType", b_Stype);
            Ht.Add("O_LType", o_Ltype);
            Ht.Add("numericUpDownPrice", Convert.ToDouble(numericUpDownPrice.Value));
            // The previous settlement text is parsed with ToDecimal, and Convert.ToInt32 then
            // rounds it to a whole number.
            Ht.Add("labelPrevClearV", Convert.ToInt32(ToDecimal(labelPrevClearV.Text)));
            Ht.Add("tbTranc_comboTranc", tbTranc.Text + comboTranc.Text);
            Ht.Add("Times", querytimes);

            ThreadPool.QueueUserWorkItem(new WaitCallback(Qty), Ht);
        }

        /// <summary>
        /// Runs on a thread-pool thread. If the commodity cannot be resolved, it returns without
        /// touching the UI, so the "--" placeholder stays. The largest quantity is computed only
        /// when the price box value is within the commodity's limits or the limit-price control is
        /// visible; otherwise 0 is reported.
        /// </summary>
        private void Qty(object o)
        {
            long TradeNum = 0;
            Hashtable Ht = (Hashtable)o;
            long ltimes = (long)Ht["Times"];
            CommodityInfo commodityInfo = GetCommodityInfo((string)Ht["Commodity"]);
            if (commodityInfo == null)
            {
                return;
            }
            if ((Convert.ToDouble(numericUpDownPrice.Value) <= commodityInfo.SpreadUp
                && Convert.ToDouble(numericUpDownPrice.Value) >= commodityInfo.SpreadDown)
                || numericLPrice.Visible)
            {
                TradeNum = dataProcess.CalculatLargestTradeNum(commodityInfo, (Double)Ht["numericUpDownPrice"],
                    (short)Ht["B_SType"], (short)Ht["O_LType"], (Int32)Ht["labelPrevClearV"], marketID, (string)Ht["tbTranc_comboTranc"]);
            }
            //--------------数量刷新-------------//
            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfo);
            HandleCreated();
            // Passes the generation number captured at request time so the UI side can tell
            // whether this result is still current.
            this.Invoke(numericQtyInfo, commodityInfo, TradeNum, ltimes);
        }

        /// <summary>
        /// 刷新可交易数量提示
        /// </summary>
        /// <param name="commodityInfo">品种信息</param>
        /// <param name="TradeNum">可交易量</param>
        /// <param name="ltimes">次数</param>
        private void NumericQtyInfo(CommodityInfo commodityInfo,long TradeNum,long ltimes)
        {
            // Only results whose ltimes equals the current querytimes change the count. For
            // example, if the quantity box is entered twice quickly, the requests carry 5 and 6;
            // when the first result comes back querytimes is already 6, so that result is ignored.
            // The lot-size hint at the end is shown whatever the generation.
            string str = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPrice");
            if (commodityInfo != null)
            {
                // Closing branch. The price is rounded to two decimals for the limit check, and it
                // also counts as valid whenever the price box is visible.
                if (comboBoxTransfer.SelectedIndex != 0)
                {
                    if (numericUpDownPrice.Text.Length > 0)
                    {
                        if ((Convert.ToDouble(Math.Round(numericUpDownPrice.Value, 2)) <= commodityInfo.SpreadUp
                             && Convert.ToDouble(Math.Round(numericUpDownPrice.Value, 2)) >= commodityInfo.SpreadDown)
                            || this.numericUpDownPrice.Visible)//数据有效
                        {
                            // For the first buy/sell choice a zero result reads as having no sell
                            // positions; for the other choice it reads as having no buy positions.
                            if (comboBoxBuyOrSall.SelectedIndex == 0)
                            {
                                if (ltimes == querytimes)
                                {
                                    if (TradeNum == 0)
                                    {
                                        string NoSellPositions = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoSellPositions");
                                        labelLargestTN.ForeColor = Global.ErrorColor;
                                        labelLargestTN.Text = NoSellPositions;//无卖持仓
                                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                                        textBoxCanNum.Text = TradeNum.ToString();
                                    }
                                    else
                                    {
                                        labelLargestTN.ForeColor = Global.LightColor;
                                        labelLargestTN.Text = MessegeTransfer + TradeNum;
                                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                                        textBoxCanNum.Text = TradeNum.ToString();
                                    }
                                }
                            }
                            else
                            {
                                if (ltimes == querytimes)
                                {
                                    if (TradeNum == 0)
                                    {
                                        string NoBuyPositions = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoBuyPositions");
                                        labelLargestTN.ForeColor = Global.ErrorColor;
                                        labelLargestTN.Text = NoBuyPositions;//无买持仓
                                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                                        textBoxCanNum.Text = TradeNum.ToString();
                                    }
                                    else
                                    {
                                        labelLargestTN.ForeColor = Global.LightColor;
                                        labelLargestTN.Text = MessegeTransfer + TradeNum;
                                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                                        textBoxCanNum.Text = TradeNum.ToString();
                                    }
                                }
                            }
                        }
                        else if (labPrice.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1")
                            && !numericUpDownPrice.Visible)
                        {
                            labelLargestTN.ForeColor = Global.ErrorColor;
                            labelLargestTN.Text = str;
                            textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                            textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                            numericUpDownPrice.Focus();
                        }

                    }
                    else
                    {
                        labelLargestTN.ForeColor = Global.ErrorColor;
                        labelLargestTN.Text = str;
                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                        numericUpDownPrice.Focus();
                    }
                }
                else
                {
                    // Opening branch. Here the check is skipped when the price box is disabled,
                    // and the label shows the resource text, a full-width colon and the count.
                    if (numericUpDownPrice.Text.Length > 0)
                    {
                        if ((Convert.ToDouble(Math.Round(numericUpDownPrice.Value, 2)) <= commodityInfo.SpreadUp
                            && Convert.ToDouble(Math.Round(numericUpDownPrice.Value, 2)) >= commodityInfo.SpreadDown)
                            || !numericUpDownPrice.Enabled)
                        {
                            labelLargestTN.ForeColor = Global.LightColor;
                            textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                            // The colour is set even for a stale result, but the text and count
                            // change only for the current generation.
                            if (ltimes == querytimes)
                            {
                                labelLargestTN.Text = Global.M_ResourceManager.GetString("TradeStr_Ckkdll") + "：" + TradeNum;
                                textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                                textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                                textBoxCanNum.Text = TradeNum.ToString();
                            }
                        }
                        else if (labPrice.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1")
                            && !numericUpDownPrice.Visible)
                        {
                            labelLargestTN.ForeColor = Global.ErrorColor;
                            labelLargestTN.Text = str;
                            textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                            textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                            textBoxCanNum.Text = TradeNum.ToString();
                            numericUpDownPrice.Focus();
                        }
                    }
                    else
                    {
                        labelLargestTN.ForeColor = Global.ErrorColor;
                        labelLargestTN.Text = str;
                        textBoxInfo.ForeColor = labelLargestTN.ForeColor;
                        textBoxInfo.Text = time.Text + " " + labelLargestTN.Text;
                        textBoxCanNum.Text = TradeNum.ToString();
                        numericUpDownPrice.Focus();
                    }
                }
                // When the commodity has a lot size, it shows the commodity name with that lot
                // size as an extra hint.
                if (commodityInfo.MinQty != 0)
                {
                    String strFormat = Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoGoods");
                    String strInfo = String.Format(strFormat, commodityInfo.CommodityName, commodityInfo.MinQty);
                    FillInfoText(strInfo, Global.RightColor, displayInfo);
                }
            }
        }

        /// <summary>
        /// With AutoAddBSPQ set, the first buy/sell choice fills the price from sPrice and the
        /// other from bPrice. Setting Value outside the control's Minimum and Maximum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void radioB_CheckedChanged(object sender, EventArgs e)
        {
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                if (comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    numericUpDownPrice.Value = (decimal)sPrice;
                }
                else
                {
                    numericUpDownPrice.Value = (decimal)bPrice;
                }
            }

            if (this.comboBoxBuyOrSall.SelectedIndex == 1)
            {
                this.comboBoxBuyOrSall.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxBuyOrSall.SelectedIndex = 0;
            }
            this.setBS1ToPrice();
        }

        /// <summary>
        /// marketID is always recomputed, but the commodity list and orders reload only when
        /// LoadFlag is false.
        /// </summary>
        private void comboMarKet_SelectedIndexChanged(object sender, EventArgs e)
        {

            marketID = GetCurrentMarKetID();
            if (!LoadFlag)
            {
                comboCommodityRefresh();
                DelegateRefresh();
            }
        }
        /// <summary>
        /// Returns an empty string when the "all" entry is selected or when one market or none is
        /// configured. Otherwise it returns the selected MarketID, which is bound as the value
        /// member in ComboMarKetLoad. For example, a single market always gives "".
        /// </summary>
        public string GetCurrentMarKetID()
        {
            var tempMarketID = string.Empty;
            if (!comboMarKet.Text.Equals(StrAll))
            {
                if (Global.MarketHT.Count > 1)//全部市场下为全部市场信息
                {
                    tempMarketID = this.comboMarKet.SelectedValue.ToString();
                }
            }
            return tempMarketID;
        }
        /// <summary>
        /// With more than one market, a row matches only when both the code and the MarKet column
        /// equal marketID, so an empty marketID matches only rows whose MarKet is empty. With a
        /// single market, the code alone decides. No match, or an empty table, returns false.
        /// </summary>
        public bool CheckCommodity(string commodityCode)
        {
            if (Global.MarketHT.Count > 1)
            {
                foreach (DataRow row in dsCommodity.Tables[0].Rows)
                {
                    if (row["commodityCode"].ToString().Equals(commodityCode)
                        && row["MarKet"].ToString().Equals(marketID))
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (DataRow row in dsCommodity.Tables[0].Rows)
                {
                    if (row["commodityCode"].ToString().Equals(commodityCode))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the cache when the key exists and its value is not null; otherwise it queries the
        /// server. A non-null result is added only if the key is still missing. If Add throws, for
        /// example because another thread added the key first, the exception is discarded and the
        /// queried value is still returned. A key stored with a null value is re-queried on every
        /// call, and null can be returned.
        /// </summary>
        public CommodityInfo GetCommodityInfo(string commodityID)
        {
            CommodityInfo ci;
            if (!MFF7.htCommodity.Contains(commodityID) || MFF7.htCommodity[commodityID] == null)
            {
                ci = dataProcess.QueryCommodityInfo(marketID, commodityID);
                if (ci != null && !MFF7.htCommodity.Contains(commodityID))
                {
                    try
                    {
                        MFF7.htCommodity.Add(commodityID, ci);
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (Exception)
                    { }
                }
            }
            else
            {
                ci = (CommodityInfo)MFF7.htCommodity[commodityID];
            }
            return ci;
        }
        private void ComboMarKetLoad()
        {
            #region 初始化数据绑定对象
            // Each market becomes an AddValue pair of short name and MarketID, bound through the
            // Display and Value members. DataSource is set to null first so that the combo takes
            // the new list.
            ArrayList alist = new ArrayList();
            if (Global.MarketHT != null)
            {
                foreach (DictionaryEntry de in Global.MarketHT)
                {
                    MarkeInfo mi = (MarkeInfo)de.Value;
                    if (mi != null)
                        alist.Add(new AddValue(mi.ShortName, mi.MarketID));
                }
                this.comboMarKet.DisplayMember = "Display";
                this.comboMarKet.ValueMember = "Value";

                //初始化数据集
                this.comboMarKet.DataSource = null;
                this.comboMarKet.DataSource = alist;

            }

            #endregion
            // Selecting index 0 assumes the list has at least one entry; on an empty combo this
            // throws ArgumentOutOfRangeException.
            this.comboMarKet.SelectedIndex = 0;
            // In this layout the transaction-code inputs are hidden on the main form and on the
            // MFF4, MFF5 and MFF8 pages, while the market selector is shown.
            this.labTrancCode.Visible = false;
            this.tbTranc.Visible = false;
            this.comboTranc.Visible = false;

            this.MFF4.labelTrancF3.Visible = false;
            this.MFF4.comboTrancF3.Visible = false;

            this.MFF5.labelTrancF4.Visible = false;
            this.MFF5.comboTrancF4.Visible = false;

            this.MFF8.labelTrancF6.Visible = false;
            this.MFF8.comTranc.Visible = false;

            this.labelMarKet.Visible = true;
            this.comboMarKet.Visible = true;
        }
    }
}
