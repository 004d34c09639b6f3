/*
 * Fills the commodity and broker-code pickers on the main form and its sub-panels (MFF3, MFF4,
 * MFF5, MFF7, MFF9) from the dsCommodity and dsTransactions datasets. It also handles toolbar,
 * status-bar and order-entry events, including re-login after a lost connection. Commodity
 * specifications and live quotes are fetched on thread-pool threads and passed back to the UI
 * thread through Invoke, where they set price/quantity precision and fill the quote panel. Several
 * pieces of state are shared across these methods: currentCommodity, marketID, refreshGNFlag,
 * startKeyNum and isDirectfirm. The combo lists must be filled before any SelectedIndex is set, so
 * AddItemBuySale has to run before ComBSLoad. The refresh methods clear the combos first and then
 * reload them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using ToolsLibrary;
using ToolsLibrary.util;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    /// <summary>
    ///     主窗口
    /// </summary>
    public partial class T8MainForm : Form, IMainformBase
    {
        /// <summary>
        ///     *
        ///     生成下单所需商品选择列表
        /// </summary>
        private void ComboCommodityLoad()
        {
            // Counts the commodity codes added in the first pass. If it stays 0, the second pass
            // fills the lists again without the Flag filter.
            int num = 0;

            // Only the MFF3, MFF4 and MFF5 filters get the "all" entry. comboCommodityF5 and the
            // query combo start directly with codes, so their item 0 is a real commodity when any
            // row was added.
            MFF3.comboCommodityF2.Items.Add(StrAll);
            MFF4.comboCommodityF3.Items.Add(StrAll);
            MFF5.comboCommodityF4.Items.Add(StrAll);

            // comboConCommodity is cleared here but comboCommodity is not. comboCommodity is
            // emptied only by comboCommodityRefresh, so calling this method twice without a
            // refresh appends duplicates to it.
            comboConCommodity.Items.Clear();
            comboConCommodity.Items.Add(PleaseSelect);

            comboCommodity.Items.Add(PleaseSelect);

            foreach (DataRow row in dsCommodity.Tables[0].Rows)
            {
                // With several markets, rows are narrowed by queryMarketID when one is set.
                // Otherwise every flagged row of every market is listed, and comboCommodity takes
                // only rows of the current marketID.
                if (Global.MarketHT.Count > 1)
                {
                    // Rows whose Flag is false are skipped in this pass. The cast assumes the Flag
                    // column holds a boolean; a DBNull value would throw InvalidCastException.
                    if ((bool) row["Flag"])
                    {
                        if ((queryMarketID != null) && (queryMarketID.Length > 0))
                        {
                            if (row["MarKet"].ToString().Equals(queryMarketID))
                            {
                                MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                                MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                                MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                                MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
                                MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                                comboCommodity.Items.Add(row["commodityCode"].ToString());
                                comboConCommodity.Items.Add(row["commodityCode"].ToString());
                                num++;
                            }
                        }
                        else
                        {
                            MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                            MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                            MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                            comboConCommodity.Items.Add(row["commodityCode"].ToString());
                            // In this branch the MFF7 combo lists codes with their market prefix,
                            // so market M1 and code C100 appear as "M1_C100". The other combos
                            // show the bare code.
                            MFF7.comboCommodityF5.Items.Add(row["MarKet"] + "_" +
                                                            row["commodityCode"]);
                            MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                            if (row["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(row["commodityCode"].ToString());
                            }
                            // num counts rows added to the sub-panel lists here, even when the row
                            // belongs to another market and was not added to comboCommodity.
                            num++;
                        }
                    }
                }
                else //一个市场
                {
                    if ((bool) row["Flag"])
                    {
                        MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                        MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                        MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                        MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
                        MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                        comboCommodity.Items.Add(row["commodityCode"].ToString());
                        comboConCommodity.Items.Add(row["commodityCode"].ToString());
                        num++;
                    }
                }
            }
            // This fallback runs only when the flagged pass added nothing, for example when every
            // row has Flag false. It lists rows ignoring Flag, using the same market rules.
            if (num == 0)
            {
                foreach (DataRow row in dsCommodity.Tables[0].Rows)
                {
                    if (Global.MarketHT.Count > 1)
                    {
                        if ((queryMarketID != null) && (queryMarketID.Length > 0))
                        {
                            if (row["MarKet"].ToString().Equals(queryMarketID))
                            {
                                MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                                MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                                MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                                MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
                                MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                                comboCommodity.Items.Add(row["commodityCode"].ToString());
                                comboConCommodity.Items.Add(row["commodityCode"].ToString());
                                num++;
                            }
                        }
                        else
                        {
                            MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                            MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                            MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                            comboConCommodity.Items.Add(row["commodityCode"].ToString());
                            MFF7.comboCommodityF5.Items.Add(row["MarKet"] + "_" +
                                                            row["commodityCode"]);
                            MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                            // Unlike the first pass, num grows here only for rows of the current
                            // marketID. This count is not read after the loop.
                            if (row["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(row["commodityCode"].ToString());
                                num++;
                            }
                        }
                    }
                    else //一个市场
                    {
                        MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
                        MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
                        MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
                        MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
                        MFF9.comboCommodityQuery.Items.Add(row["commodityCode"].ToString());
                        comboCommodity.Items.Add(row["commodityCode"].ToString());
                        comboConCommodity.Items.Add(row["commodityCode"].ToString());
                        num++;
                    }
                }
            }

            // Each list is set to its first entry only if it has any, because setting
            // SelectedIndex 0 on an empty ComboBox throws ArgumentOutOfRangeException.
            if (MFF3.comboCommodityF2.Items.Count > 0) MFF3.comboCommodityF2.SelectedIndex = 0;
            if (MFF4.comboCommodityF3.Items.Count > 0) MFF4.comboCommodityF3.SelectedIndex = 0;
            if (MFF5.comboCommodityF4.Items.Count > 0) MFF5.comboCommodityF4.SelectedIndex = 0;
            if (MFF7.comboCommodityF5.Items.Count > 0) MFF7.comboCommodityF5.SelectedIndex = 0;
            if (MFF9.comboCommodityQuery.Items.Count > 0) MFF9.comboCommodityQuery.SelectedIndex = 0;
            if (comboCommodity.Items.Count > 0)
            {
                // When comboCommodity was emptied beforehand, item 0 is PleaseSelect.
                // currentCommodity then starts as that entry, which refreshGN treats as no
                // commodity chosen. comboConCommodity also holds PleaseSelect at index 0, so index
                // 0 is valid for it here.
                currentCommodity = comboCommodity.Items[0].ToString();
                comboCommodity.SelectedIndex = 0;
                comboConCommodity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Resets the buy/sell filter to "all" and the holding view to the summary grid, then
        /// selects the first entry of the order-entry combos. comboBoxBuyOrSall, comboBoxTransfer
        /// and comboConTypeOrder must already hold items, which AddItemBuySale supplies; otherwise
        /// setting SelectedIndex 0 throws.
        /// </summary>
        private void ComBSLoad()
        {
            MFF3.comboB_SF3.Items.Clear();
            MFF3.comboB_SF3.Items.Add(StrAll);
            MFF3.comboB_SF3.Items.Add(StrBuy);
            MFF3.comboB_SF3.Items.Add(StrSale);
            MFF3.comboB_SF3.SelectedIndex = 0;
            //设置默认为List方式显示
            MFF5.radioHdCollect.Checked = true;
            MFF5.radioHdDetail.Checked = false;
            MFF5.dgHoldingCollect.Visible = true;
            MFF5.dgHoldingDetail.Visible = false;
            comboBoxBuyOrSall.SelectedIndex = 0;
            comboBoxTransfer.SelectedIndex = 0;
            comboOperator.SelectedIndex = 0;
            comboConTypeOrder.SelectedIndex = 0;
        }

        /// <summary>
        ///     *
        ///     生成可委托经纪公司代码列表
        /// </summary>
        private void ComboTrancLoad()
        {
            // Same two-pass scheme as ComboCommodityLoad. Flagged rows are listed first, and all
            // rows are listed if none is flagged.
            int num = 0;

            MFF3.comboTrancF2.Items.Add(StrAll);
            MFF4.comboTrancF3.Items.Add(StrAll);
            MFF5.comboTrancF4.Items.Add(StrAll);

            foreach (DataRow dataRow in dsTransactions.Tables[0].Rows)
            {
                if ((bool) dataRow["Flag"])
                {
                    // Every code goes to the three sub-panel filters. comboTranc gets only the
                    // last two characters of codes that differ from the firm's own FirmID and are
                    // longer than two characters. For example, "A1234" is shown as "34", while
                    // "12" is not listed at all.
                    string tranCode = dataRow["TransactionsCode"].ToString();
                    if (!Library.Global.FirmID.Equals(tranCode))
                    {
                        if (tranCode.Length > 2)
                        {
                            comboTranc.Items.Add(tranCode.Substring(tranCode.Length - 2));
                        }
                    }
                    MFF3.comboTrancF2.Items.Add(tranCode);
                    MFF4.comboTrancF3.Items.Add(tranCode);
                    MFF5.comboTrancF4.Items.Add(tranCode);
                    num++;
                }
            }
            if (num == 0)
            {
                foreach (DataRow dataRow in dsTransactions.Tables[0].Rows)
                {
                    string tranCode = dataRow["TransactionsCode"].ToString();
                    if (!Library.Global.FirmID.Equals(tranCode))
                    {
                        if (tranCode.Length > 2)
                        {
                            comboTranc.Items.Add(tranCode.Substring(tranCode.Length - 2));
                        }
                    }
                    MFF3.comboTrancF2.Items.Add(tranCode);
                    MFF4.comboTrancF3.Items.Add(tranCode);
                    MFF5.comboTrancF4.Items.Add(tranCode);
                    num++;
                }
            }

            if (comboTranc.Items.Count > 0)
            {
                comboTranc.SelectedIndex = 0;
            }
            // These three combos always contain the "all" entry added above, so index 0 is valid
            // even when the dataset has no rows.
            MFF3.comboTrancF2.SelectedIndex = 0;
            MFF4.comboTrancF3.SelectedIndex = 0;
            MFF5.comboTrancF4.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads commodity data from XML and rebuilds every commodity picker. The clearing must
        /// come first, because ComboCommodityLoad only appends items.
        /// </summary>
        public void comboCommodityRefresh()
        {
            comboCommodity.Items.Clear();
            comboCommodity.Text = "";

            MFF3.comboCommodityF2.Items.Clear();
            MFF4.comboCommodityF3.Items.Clear();
            MFF5.comboCommodityF4.Items.Clear();
            MFF7.comboCommodityF5.Items.Clear();
            // Item 0 of the query combo is its "all" entry from the designer, so it stays.
            while (MFF9.comboCommodityQuery.Items.Count > 1) MFF9.comboCommodityQuery.Items.RemoveAt(1);

            // dsCommodity is replaced before the reload so that ComboCommodityLoad reads the fresh
            // rows.
            dsCommodity = XmlCommodity.GetDataSetByXml();
            ComboCommodityLoad();
        }

        /// <summary>
        /// Reloads the transaction-code XML and rebuilds the broker pickers. As with commodities,
        /// the lists are cleared first because ComboTrancLoad only appends.
        /// </summary>
        public void comboTrancRefresh()
        {
            comboTranc.Items.Clear();

            MFF3.comboTrancF2.Items.Clear();
            MFF4.comboTrancF3.Items.Clear();
            MFF5.comboTrancF4.Items.Clear();

            dsTransactions = XmlTransactions.GetDataSetByXml();
            ComboTrancLoad();
        }

        /// <summary>
        ///     *
        ///     Detail: 设置事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonSet_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally and on top, with this form as its owner argument.
            var userSet = new UserSet(this, 8) { TopMost = true };
            userSet.ShowDialog();
        }
        
        /// <summary>
        ///     *
        ///     Detail: 锁定客户端事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonLock_Click(object sender, EventArgs e)
        {
            // Subscribers of SwitchContext are notified before the form locks itself. The null
            // check skips the call when no handler is attached.
            if (SwitchContext != null) SwitchContext(sender, e);
            LockSet(false);
        }

        /// <summary>
        ///     *
        ///     Detail: 系统退出事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///     *
        ///     Detail: 关于事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            var frm = new AboutForm();
            frm.ShowDialog();
        }

        /// <summary>
        ///     *
        ///     Detail: 帮助事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///     *
        ///     Detail: 点击系统消息按钮，隐藏消息提示。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void toolStripButtonMsg_Click(object sender, EventArgs e)
        {
            // Clears the pending-broadcast flag and restores the normal message icon before
            // showing the broadcast window.
            Global.broadcastFlag = false;
            toolStripButtonMsg.Image = (Image)Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
            broadcast.Show();
        }

        /// <summary>
        ///     *
        ///     Detail: 当窗口大小发生变化时，信息区域也要相应的变化。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void statusInfo_SizeChanged(object sender, EventArgs e)
        {
            // The info panel takes whatever width the other status-bar panels leave, minus a fixed
            // 22-pixel margin. For example, 800 − 100 − 80 − 120 − 22 gives an info width of 478.
            info.Width = statusInfo.Width - user.Width - status.Width - time.Width - 22;
        }

        private void radioB_Enter(object sender, EventArgs e)
        {
            // Both the buy and sell radio buttons show the same hint, built from the same format
            // string with the buy and sell texts.
            string info = string.Format(OneTwoInfo, StrBuy, StrSale);
            FillInfoText(info, Global.RightColor, displayInfo);
        }

        private void radioS_Enter(object sender, EventArgs e)
        {
            string info = string.Format(OneTwoInfo, StrBuy, StrSale);
            FillInfoText(info, Global.RightColor, displayInfo);
        }

        private void gbCloseMode_Enter(object sender, EventArgs e)
        {
        }

        private void radioO_Enter(object sender, EventArgs e)
        {
        }

       /// <summary>
       /// Sets the visibility of the close-price inputs only while the second transfer entry is
       /// selected. For any other selection, the controls keep whatever visibility they had.
       /// </summary>
       public void radioL_CheckedChanged(object sender, EventArgs e)
        {
           {
                if (comboBoxTransfer.SelectedIndex == 1)
                {
                    // CloseMode picks which input is shown. Mode 1 hides everything. Mode 2 shows
                    // only the close-mode group. Mode 3 shows only the price field. Any other
                    // value hides everything.
                    switch (IniData.GetInstance().CloseMode)
                    {
                        case 1:
                            labelLPrice.Visible = false;
                            numericLPrice.Visible = false;
                            gbCloseMode.Visible = false;
                            break;
                        case 2:
                            labelLPrice.Visible = false;
                            numericLPrice.Visible = false;
                            gbCloseMode.Visible = true;
                            break;
                        case 3:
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
        }

        /// <summary>
        /// Selects the price text so that typing replaces it. The commodity spec is then fetched
        /// off the UI thread using the commodity text captured at this moment.
        /// </summary>
        private void numericUpDownPrice_Enter(object sender, EventArgs e)
        {
            numericUpDownPrice.Select(0, numericUpDownPrice.Text.Length);

            isEnterFocusePrc = true;
            //更新栏目内容。
            WaitCallback start = GetCom;
            ThreadPool.QueueUserWorkItem(start, comboCommodity.Text);
        }

        /// <summary>
        /// Runs on a thread-pool thread. It looks up the commodity spec there, then marshals the
        /// result to CommdityInfo on the UI thread through Invoke, because WinForms controls may
        /// only be touched on their own thread.
        /// </summary>
        private void GetCom(object o)
        {
            var info = GetCommodityInfo((string) o);
            commdityInfo = CommdityInfo;
            HandleCreated();
            // Invoke blocks this worker until CommdityInfo finishes. It throws if the form has no
            // window handle, so HandleCreated is called just before it.
            Invoke(commdityInfo, new object[] {info});
        }

        /// <summary>
        ///     * 查询商品规格回调函数
        /// </summary>
        /// <param name="commodityInfo"></param>
        /// <remarks>
        ///     * Name:CommdityInfo
        /// </remarks>
        private void CommdityInfo(CommodityInfo commodityInfo)
        {
            try
            {
                // A null spec means the typed commodity is unknown. That case is reported in the
                // else branch.
                if (commodityInfo != null)
                {
                    string goodsNameSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsName");
                    string priceInSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceIn");
                    string text = goodsNameSTR + commodityInfo.CommodityName + "  " + priceInSTR
                                  + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                    textBoxInfo.Text = time.Text + @"   " + text;
                    FillInfoText(text, Global.RightColor, displayInfo);
                    // Decimal places for the price boxes come from the digits after the dot in the
                    // spread's text. For example, 1 gives 0 places, 0.5 gives 1, and 0.01 gives 2.
                    // A spread with three or more decimals, or one that splits into more than two
                    // parts, leaves the current setting unchanged.
                    string[] tempPriceAll = commodityInfo.Spread.ToString().Split('.');
                    if (tempPriceAll.Length == 1)
                    {
                        //设置下单委托价格控件的 保留小数的位数
                        numericUpDownPrice.DecimalPlaces = 0;

                        //设置盈亏委托价格控件的保留小数的位数
                        numericLPrice.DecimalPlaces = 0;
                    }
                    else if (tempPriceAll.Length == 2)
                    {
                        if (tempPriceAll[1].Length == 1)
                        {
                            //设置下单委托价格控件的 保留小数的位数
                            numericUpDownPrice.DecimalPlaces = 1;

                            //设置盈亏委托价格控件的保留小数的位数
                            numericLPrice.DecimalPlaces = 1;
                        }
                        else if (tempPriceAll[1].Length == 2)
                        {
                            //设置下单委托价格控件的 保留小数的位数
                            numericUpDownPrice.DecimalPlaces = 2;

                            //设置盈亏委托价格控件的保留小数的位数
                            numericLPrice.DecimalPlaces = 2;
                        }
                    }
                    // The spread becomes the up/down step of both price boxes. A failed conversion
                    // or a rejected Increment value is ignored, and the previous step stays.
                    try
                    {
                        //设置下单委托价格按键的递增量
                        numericUpDownPrice.Increment =
                            (decimal) commodityInfo.Spread;

                        //设置盈亏委托价格按键的递增量
                        numericLPrice.Increment =
                            (decimal) commodityInfo.Spread;
                    }
                    catch (Exception)
                    {
                    }


                    //设置下单上，总量控件的保留小数的位数
                    if (commodityInfo.MinQty < 0.1)
                        numericQty.DecimalPlaces = 2;
                    else if (commodityInfo.MinQty < 1.0)
                        numericQty.DecimalPlaces = 1;
                    else
                        numericQty.DecimalPlaces = 0;

                    // The minimum lot becomes the quantity step. Any failure is swallowed, which
                    // keeps the previous step.
                    try
                    {
                        //设置下单总量递增量
                        numericQty.Increment = (decimal) commodityInfo.MinQty;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    string noExistInputGoodsSTR = Global.M_ResourceManager.GetString(
                        "TradeStr_MainForm_NoExistInputGoods");
                    textBoxInfo.Text = time.Text + @"   " + noExistInputGoodsSTR;
                    // This error message is filled with false as the third argument, whereas the
                    // other calls pass displayInfo.
                    FillInfoText(noExistInputGoodsSTR, Global.ErrorColor, false);
                }
            }
            catch (Exception error)
            {
                // Any other failure while applying the spec is only logged. The form keeps its
                // previous precision and steps.
                WriteLog.WriteMsg(error.StackTrace + "    " + error.Message);
            }
        }

        /// <summary>
        ///     *
        ///     Detail: 客户端与服务器连接状态，当状态无连接时，点击状态可以重连。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        private void status_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when connectStatus is 1. The lock and commodity timers are stopped first,
            // so no background refresh runs while the user decides.
            if (connectStatus == 1)
            {
                timerLock.Enabled = false;
                timerCommodity.Enabled = false;
                var o_config = new Configuration();
                Hashtable systems = o_config.getSection("Systems");
                // The dialog title comes from the "Title" entry of the Systems config section. A
                // missing entry would throw NullReferenceException here.
                string title = systems["Title"].ToString();
                string disconnectedMessegeSTR = Global.M_ResourceManager.GetString(
                    "TradeStr_MainForm_DisconnectedMessege");
                string reloginSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_Relogin");
                string cancelSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_Cancel");
                // The OK and Cancel buttons are relabelled as re-login and cancel, with &O and &C
                // as their keyboard accelerators.
                DialogResult diag = MessageBoxEx.Show(disconnectedMessegeSTR, title, MessageBoxButtons.OKCancel,
                                                      new string[] {reloginSTR + "(&O)", cancelSTR + "(&C)"},
                                                      MessageBoxIcon.Asterisk);

                if (diag == DialogResult.OK)
                {
                    // Logs on again using the credentials stored in Global from the earlier login.
                    var logonRequestVO = new LogonRequestVO();
                    logonRequestVO.UserID = Global.UserID;
                    logonRequestVO.Password = Global.Password;
                    logonRequestVO.RegisterWord = Global.RegisterWord;
                    LogonResponseVO logonResponseVO = Global.TradeLibrary.Logon(logonRequestVO);
                    // A non-zero RetCode is a failed login. In that case only the server message
                    // is shown, and the timers stay stopped, as they also do when the user
                    // cancels.
                    if (logonResponseVO.RetCode != 0)
                    {
                        FillInfoText(logonResponseVO.RetMessage, Global.ErrorColor, displayInfo);
                    }
                    else
                    {
                        // On success, the order buttons are re-enabled and both timers restarted.
                        // connectStatus is reset to 0, and the status display is updated only if
                        // it actually changed.
                        buttonOrder.Enabled = true;
                        MFF8.buttonOrder6.Enabled = true;
                        buttonAddPre.Enabled = true;
                        if (!timerLock.Enabled)
                            timerLock.Enabled = true;
                        if (!timerCommodity.Enabled)
                            timerCommodity.Enabled = true;
                        if (connectStatus != 0)
                        {
                            connectStatus = 0;
                            SetStatus(null);
                        }
                        string reloginSuccessSTR = Global.M_ResourceManager.GetString(
                            "TradeStr_MainForm_ReloginSuccess");
                        string lastLoginTimeSTR = Global.M_ResourceManager.GetString(
                            "TradeStr_MainForm_LastLoginTime");
                        string lastLoginIpSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_LastLoginIP");
                        Notifier.Show(reloginSuccessSTR
                                      , lastLoginTimeSTR + logonResponseVO.LastTime + "\r\n" +
                                        lastLoginIpSTR + logonResponseVO.LastIP, 200, 6000, 500);
                        FillInfoText(reloginSuccessSTR, Global.RightColor, displayInfo);
                    }
                }
            }
        }

        /// <summary>
        ///     * 刷新当前商品行情信息
        /// </summary>
        private void refreshGN()
        {
            // No quote query is started while the placeholder entry is current. The query runs on
            // the thread pool with the current marketID.
            if (currentCommodity != PleaseSelect)
            {
                WaitCallback start = refreshGNCommodity;
                ThreadPool.QueueUserWorkItem(start, marketID);
            }
        }

        /// <summary>
        ///     * 获取当前商品行情信息
        /// </summary>
        /// <param name="market"></param>
        private void refreshGNCommodity(Object market)
        {
            // refreshGNFlag stops a new query from starting while a previous one is still running.
            // A call that arrives during a query simply returns.
            if (!refreshGNFlag)
            {
                return;
            }

            try
            {
                refreshGNFlag = false;

                // The query uses currentCommodity as it is when the worker runs, which may differ
                // from the commodity selected when refreshGN was called.
                CommData commData = dataProcess.QueryGNCommodityInfo((string) market, currentCommodity);

                fillGNText = fillGNInfo;
                HandleCreated();
                if (commData != null)
                {
                    // A null result leaves the quote panel as it was. Otherwise fillGNInfo runs on
                    // the UI thread, and this worker waits for it.
                    Invoke(fillGNText, new object[] {commData});
                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("查询商品行情出错：" + ex.Message);
            }
            // Because the catch block swallows the error, the flag is restored after both success
            // and failure, so the next refresh can run.
            refreshGNFlag = true;
        }

        private void fillGNInfo(Object _commData)
        {
            // Runs on the UI thread through Invoke from refreshGNCommodity. It writes every quote
            // label and records the current bid and offer in bPrice and sPrice.
            var commData = (CommData) _commData;

            String commodityName = commData.CommodityName.Trim();
            CommodityInfo commodityInfo = GetCommodityInfo(currentCommodity);
            // Without a local spec for currentCommodity, the panel is not updated at all. This
            // keeps the labels from mixing data from different commodities.
            if (commodityInfo == null)
            {
                return;
            }
            // A quote name shorter than two characters is replaced by the name from the local
            // spec.
            if (commodityName.Length < 2)
                commodityName = commodityInfo.CommodityName;

            labelGNInfo.Text = commData.CommodityID.Trim() + "(" + commodityName + ")";
            // If the code plus name is wider than the group box, only the code is shown.
            if (labelGNInfo.Width > groupBoxGNCommodit.Width)
                labelGNInfo.Text = commData.CommodityID.Trim();

            //价格最小变动单位小于1时保留2位小数
            int round = 0;
            // Spreads below 1 show two decimals, and all others show none. For example, with a
            // spread of 0.5, a last price of 12.3456 is shown as "12.35".
            if (commodityInfo.Spread < 1)
            {
                round = 2;
            }

            //设置最新成交价
            labelLastV.ForeColor = ColorSet(commData.Last, commData.PrevClear);
            // Price labels are coloured against the previous settlement price: higher, lower or
            // equal each get their own Global colour.
            labelLastV.Text = ToString(commData.Last, round);
            labelAvgV.ForeColor = ColorSet(commData.Avg, commData.PrevClear);
            labelAvgV.Text = ToString(commData.Avg, round);

            // Volume figures use the one-argument ToString, so they keep their full precision and
            // show "-" for zero.
            labelVolTodayV.Text = ToString(commData.VolToday);
            labelLiquidTodayV.Text = ToString(commData.TTOpen);
            labelPrevClearV.Text = ToString(commData.PrevClear, round);
            string priceSTR = Global.M_ResourceManager.GetString("TradeStr_MainForm_Price");
            labelSpread.Text = " " + priceSTR + commodityInfo.SpreadDown + "–" + commodityInfo.SpreadUp;

            //设置涨跌
            if (commData.Last > 0)
            {
                labelChangeV.ForeColor = ColorSet(commData.Last - commData.PrevClear, 0.0);
                labelChangeV.Text = ToString(commData.Last - commData.PrevClear, round);
            }
            else
            {
                labelChangeV.ForeColor = ColorSet(commData.Change, 0.0);
                labelChangeV.Text = ToString(commData.Change, round);
            }

            //当日最高成交价
            labelHighV.ForeColor = ColorSet(commData.High, commData.PrevClear);
            labelHighV.Text = ToString(commData.High, round);

            //当日最低成交价
            labelLowV.ForeColor = ColorSet(commData.Low, commData.PrevClear);
            labelLowV.Text = ToString(commData.Low, round);

            //当前买盘价
            labelBidV.ForeColor = ColorSet(commData.Bid, commData.PrevClear);
            labelBidV.Text = ToString(commData.Bid, round);
            // bPrice and sPrice keep the raw bid and offer values, not the rounded label text.
            bPrice = commData.Bid;

            //当前买盘量
            labelBidVolV.Text = ToString(commData.BidVol);

            //当前卖盘价
            labelOfferV.ForeColor = ColorSet(commData.Offer, commData.PrevClear);
            labelOfferV.Text = ToString(commData.Offer, round);
            sPrice = commData.Offer;
            //当前卖盘量
            labelOfferVolV.Text = ToString(commData.OfferVol);

            // The volume labels are hidden when DispalyBSV is off. Nothing in this method makes
            // them visible again.
            if (!Tools.StrToBool((string) Global.HTConfig["DispalyBSV"]))
            {
                labelBidVol.Visible = false;
                labelBidVolV.Visible = false;
                labelOfferVol.Visible = false;
                labelOfferVolV.Visible = false;
            }

            // The buy radio handler is called directly with null sender and arguments, after the
            // new bid and offer have been stored.
            radioB_CheckedChanged(null, null);
        }

        /// <summary>
        /// Resets the order fields for the newly chosen commodity. The price is kept when AutoPrice
        /// is on. The minute chart may be shown, and the buy/sell and transfer combos are enabled
        /// according to the commodity's trade mode.
        /// </summary>
        private void comboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IniData.GetInstance().AutoPrice)
            {
                numericUpDownPrice.Value = 0;
            }
            numericUpDownNum.Text = "";
            numericLPrice.Value = 0;
            labelLargestTN.Text = "";
            lbmain.Visible = false;
            IsChangePrice = false;
            //显示最小曲线
            if (Tools.StrToBool((string) Global.HTConfig["AutoDisplayMinLine"]))
            {
                // The minute chart opens only if all of these hold: AutoDisplayMinLine is on, the
                // form has finished loading, no quote connection is in progress, and a real
                // commodity is selected.
                if (!LoadFlag) //刚进入下单画面的时候，不显示最小曲线
                {
                    if (!ConnectHQ)//连接行情中时，不显示最小曲线
                    {
                        if (comboCommodity.Text != PleaseSelect) //只有选择商品时才显示
                        {
                            displayMinLine("", comboCommodity.Text);
                        }
                    }
                }
            }
            // ConnectHQ is cleared after each selection change. Its suppression of the minute
            // chart therefore applies to one change only.
            ConnectHQ = false;
            // Trade mode "0" enables both combos without further rules. A Hashtable returns null
            // for a missing key, so commodities without a mode fall through to setRadioEnable.
            if (dataProcess.ht_TradeMode.Count != 0
                && dataProcess.ht_TradeMode[comboCommodity.Text] != null
                && dataProcess.ht_TradeMode[comboCommodity.Text].ToString()== "0"){
                comboBoxTransfer.Enabled = true;
                comboBoxBuyOrSall.Enabled = true;
            }
            else 
            {
                setRadioEnable(comboCommodity.Text);
            }

        }
        /// <summary>
        /// Builds the numbered buy/sell, transfer and conditional-price lists. startKeyNum is the
        /// first number, set to 0 only when UseZeroKey is on; otherwise it keeps its existing
        /// value. This must run before ComBSLoad, which selects index 0 in these combos.
        /// </summary>
        private void AddItemBuySale()
        {
            if (Tools.StrToBool( (string)Global.HTConfig["UseZeroKey"]  ,false))
            {
                startKeyNum = 0;
            }
            comboBoxBuyOrSall.Items.Clear();
           string buySTR = Global.M_ResourceManager.GetString("Global_BuySellStrArr2");
            string sellSTR = Global.M_ResourceManager.GetString("Global_BuySellStrArr1");


           // The Arr1 text (sell) comes first, then Arr2 (buy). Because the int addition happens
           // before the string concatenation, startKeyNum 1 gives the entries "1.sell" and
           // "2.buy".
           comboBoxBuyOrSall.Items.Add(startKeyNum + "." + sellSTR);
           comboBoxBuyOrSall.Items.Add(startKeyNum+1 + "." + buySTR);
           
           comboBoxTransfer.Items.Clear();
            string strPlan = Global.M_ResourceManager.GetString("Global_SettleBasisStrArr1");
            string strOrder = Global.M_ResourceManager.GetString("Global_SettleBasisStrArr2");

           // The transfer combo gets four numbered entries, from startKeyNum to startKeyNum + 3.
           // Index 1 is the entry that radioL_CheckedChanged checks for.
           comboBoxTransfer.Items.Add(startKeyNum + "." + strPlan);
           comboBoxTransfer.Items.Add(startKeyNum + 1 + "." + strOrder);

           string strToday = Global.M_ResourceManager.GetString("TradeStr_TransferToday");
           comboBoxTransfer.Items.Add(startKeyNum + 2 + "." + strToday);
          
           string strCloseMode = Global.M_ResourceManager.GetString("Global_CloseModeStrArr2");
           comboBoxTransfer.Items.Add(startKeyNum + 3 + "." + strCloseMode);

           comboConTypeOrder.Items.Clear();
            //在条件单下单区增加委托价格方式的切换
            comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Bid"));
            comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_T8MainForm_AskPrice"));
            comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_T8MainForm_last"));
        }
        /// <summary>
        /// Shows a key hint for one of the order combos. comboNum 1 is buy/sell, 2 is transfer, 3
        /// is conditional price type, and 4 is comparison operator. The numbers start at
        /// startKeyNum and match the prefixes written by AddItemBuySale. Any other value shows
        /// nothing.
        /// </summary>
        private void KeyTip(int comboNum)
        {
           string keyStrOne = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Press");
            string strMean = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_meaning");
            switch (comboNum)
            {
                case 1:
                    string strBuySaleOne = Global.M_ResourceManager.GetString("Global_BuySellStrArr2");
                    string strSaleBuyOne = Global.M_ResourceManager.GetString("Global_BuySellStrArr1");
                    FillInfoText(keyStrOne + startKeyNum + strMean + strSaleBuyOne + keyStrOne + (startKeyNum + 1) + strMean + strBuySaleOne, Global.RightColor, displayInfo);
                    break;
                case 2:
                    string strSettleOne = Global.M_ResourceManager.GetString("Global_SettleBasisStrArr1");
                    string strOrderOne = Global.M_ResourceManager.GetString("Global_SettleBasisStrArr2");
                    string strAllOne = Global.M_ResourceManager.GetString("TradeStr_TransferToday");
                    string strCloseModeOne = Global.M_ResourceManager.GetString("Global_CloseModeStrArr2");
                    FillInfoText(keyStrOne + startKeyNum + strMean + strSettleOne + keyStrOne + (startKeyNum + 1) + strMean + strOrderOne + keyStrOne + (startKeyNum + 2) + strMean + strAllOne + keyStrOne + (startKeyNum + 3) + strMean + strCloseModeOne, Global.RightColor, displayInfo);
                    break;
                case 3:
                    string strBid = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Bid");
                    string strOffer = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_AskPrice");
                    string strLast = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_last");
                    FillInfoText(keyStrOne + startKeyNum + strMean + strBid + keyStrOne + (startKeyNum + 1) + strMean + strOffer + keyStrOne + (startKeyNum + 2) + strMean + strLast, Global.RightColor, displayInfo);
                    break;
                case 4:
                    // The operator hint maps five consecutive keys to <, >, =, ≤ and ≥. For
                    // example, with startKeyNum 0, key 4 means ≥.
                    FillInfoText(keyStrOne + startKeyNum + strMean + "<" + keyStrOne + (startKeyNum + 1) + strMean + ">" + keyStrOne + (startKeyNum + 2) + strMean + "=" + keyStrOne + (startKeyNum + 3) + strMean + "≤" + keyStrOne + (startKeyNum + 4) + strMean + "≥", Global.RightColor, displayInfo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets the buy/sell and transfer combos from the commodity's trade mode and from whether
        /// the firm directly handles its variety. A commodity without a trade mode is left
        /// untouched.
        /// </summary>
        private void setRadioEnable(string commodityesID)
    {
         if (!dataProcess.ht_TradeMode.Contains(commodityesID))
            return;
         curCommodityMode = dataProcess.ht_TradeMode[commodityesID].ToString();
        comboBoxTransfer.Enabled = true;
        comboBoxBuyOrSall.Enabled = true;

        // isDirectfirm becomes true if any entry of firmbreedInfoList has the commodity's variety.
        // With an empty list the loop does not run, and isDirectfirm keeps its earlier value.
        for (int i = 0; i < firmbreedInfoList.Count; i++)
        {
            if (firmbreedInfoList[i].VarietyID == dataProcess.ht_Variety[commodityesID].ToString())
            {
                isDirectfirm = true;
                break;
                
            }
            else
            {
                isDirectfirm = false;
            }
        }
        // For trade modes 3 and 4, both this branch and the next reset both combos to index 0,
        // whichever way isDirectfirm is set.
        if (((curCommodityMode == "3") && isDirectfirm)
            ||
            ((curCommodityMode == "4") && (!isDirectfirm)))
        {
            comboBoxBuyOrSall.SelectedIndex = 0;
            comboBoxTransfer.SelectedIndex = 0;
            return;
        }
       else if (((isDirectfirm == false) && (curCommodityMode == "3"))
            || ((curCommodityMode == "4") && isDirectfirm))
        {
            comboBoxBuyOrSall.SelectedIndex = 0;
            comboBoxTransfer.SelectedIndex = 0;

            return;
        }
        else
        if (isDirectfirm == false)//非直营
        {
            if (curCommodityMode == "1")
            {
                if (comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    comboBoxTransfer.SelectedIndex = 1;
                }
                else
                {
                    comboBoxTransfer.SelectedIndex = 0;
                }
                return;
            }
            if (curCommodityMode == "2")
            {
                if (comboBoxBuyOrSall.SelectedIndex == 0)
                {
                    comboBoxTransfer.SelectedIndex = 0;
                }
                else
                {
                    comboBoxTransfer.SelectedIndex = 1;
                }
                return;
            }
            
        }
    }

        /// <param name="value"></param>
        /// <param name="PrevClear"></param>
        /// <returns></returns>
        /// <remarks>
        ///     * Name:ColorSet
        /// </remarks>
        private Color ColorSet(double value, double PrevClear)
        {
            // Returns the high colour when value is above the reference, the low colour when
            // below, and the equal colour otherwise. Passing 0.0 as the reference colours a change
            // value by its sign.
            Color result;
            if (value > PrevClear)
            {
                result = Global.HighColor;
            }
            else if (value < PrevClear)
            {
                result = Global.LowColor;
            }
            else
            {
                result = Global.EqualsColor;
            }
            return result;
        }

        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        ///     * Name:ToString
        /// </remarks>
        private string ToString(double value)
        {
            // Zero is shown as "-", so a missing quote field does not display as 0. Other values
            // use the default culture-dependent format.
            string result = string.Empty;
            if (value != 0)
            {
                result = value.ToString();
            }
            else
            {
                result = "-";
            }
            return result;
        }

        /// <param name="value"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        /// <remarks>
        ///     * Name:ToString
        /// </remarks>
        private string ToString(double value, int len)
        {
            string result = string.Empty;
            if (value != 0)
            {
                // The "f" format with len gives fixed-point text rounded to len decimals. For
                // example, 3.14159 with len 2 gives "3.14". Zero becomes "-", as in the
                // one-argument overload.
                result = value.ToString("f" + len);
            }
            else
            {
                result = "-";
            }
            return result;
        }

        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        ///     * Name:ToDecimal
        /// </remarks>
        private decimal ToDecimal(string value)
        {
            decimal result;
            // This reverses the "-" produced by ToString, turning it back into 0. Text that
            // decimal.Parse cannot read also yields 0 instead of an exception.
            if (value.Equals("-"))
            {
                result = 0;
            }
            else
            {
                try
                {
                    result = decimal.Parse(value);
                }
                catch
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        /// <remarks>
        ///     * Name:labelBidV_Click
        /// </remarks>
        private void labelBidV_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the displayed bid into the order price and marks the bid label with a
                // border, clearing the border from the other three clickable labels. A value
                // outside the control's range makes the Value setter throw
                // ArgumentOutOfRangeException, and the price error message is shown instead.
                numericUpDownPrice.Value = ToDecimal(labelBidV.Text);
                labelOfferV.BorderStyle = BorderStyle.None;
                labelBidVolV.BorderStyle = BorderStyle.None;
                labelOfferVolV.BorderStyle = BorderStyle.None;
                labelBidV.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception)
            {
                FillInfoText(UnlawfulPrice, Global.ErrorColor, displayInfo);
            }
        }

        /// <param name="sender">事件源。</param>
        /// <param name="e">事件。</param>
        /// <remarks>
        ///     * Name:labelBidVolV_Click
        /// </remarks>
        private void labelBidVolV_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the displayed bid volume into the order quantity and moves the border
                // highlight to the bid-volume label. An out-of-range value throws, and the
                // quantity error message is shown instead.
                numericUpDownNum.Value = ToDecimal(labelBidVolV.Text);
                labelBidV.BorderStyle = BorderStyle.None;
                labelOfferV.BorderStyle = BorderStyle.None;
                labelOfferVolV.BorderStyle = BorderStyle.None;
                labelBidVolV.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception)
            {
                FillInfoText(UnlawfulNum, Global.ErrorColor, displayInfo);
            }
        }
    }
}
