/*
 * Runs a buy-back dialog for one held position. Load finds the card by CardId, reverses its
 * direction, binds the commodity, quantity and live price, then subscribes BindTextBoxSHQ to the
 * main form's HQRefreashed event so the prices keep updating. Load reads CardId, HoldCount,
 * HoldID, CloseTradeType and StopLoss/StopProfit, so these must be set before the form is shown.
 * CloseTradeType selects one of two panels: gbS sends a market buy-back through dataProcess.Order,
 * and gbX sends stop-loss/stop-profit settings through SetLossProfit. Submitting validates on the
 * UI thread, queues the request on the thread pool guarded by waitHandles[0], and a BeginInvoke'd
 * callback reports the result and closes the form on success.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary;

using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    public partial class PWarehouseForm : Form
    {
        #region 30系列交易平台回购扩充源代码

        #region 字段
        /// <summary>
        /// Upper bound of the buy-back quantity. BindHoldCount preloads the spinner with it, and
        /// both submit paths reject quantities outside 1..HoldCount.
        /// </summary>
        private int _HoldCount = 0;
        /// <summary>
        /// Key into the global card list and quote list, and sent as ListingID. Load,
        /// BandMemberList and BindTextBoxSHQ bind nothing when the key is not found.
        /// </summary>
        private string _CardId = String.Empty;
        /// <summary>
        /// A non-empty value means one specific holding: FillOrderRequestVOS then sends
        /// CloseMode.SPECIFIC with this id parsed as Int64, and otherwise sends CloseMode.TOTAL.
        /// SubmitOrderX always parses it, so an empty or non-numeric value makes Convert.ToInt64
        /// throw into its catch.
        /// </summary>
        private string _HoldID = String.Empty;
        /// <summary>
        /// Direction of the buy-back as the BuySell enum's integer string. Load sets it to the
        /// opposite of the card's direction, and BindTextBoxSHQ uses it to decide which side of the
        /// price each stop reference lies on.
        /// </summary>
        private string _BuySell = String.Empty;
        private bool _IsCloseFromTotalHolding = false;
        /// <summary>
        /// Set to true only in OrderMessage/OrderMessageX after a successful order, and to false on
        /// Cancel or Esc. It is exposed through IsCloseButtonOKOrCancel.
        /// </summary>
        private bool _IsCloseButtonOKOrCancel = false;
        private bool _IsCloseSpecificOrder = false;
        /// <summary>
        /// True only while the synchronous part of buttonSubmit_Click runs. Its finally resets the
        /// flag, so it is already false while the queued worker is still waiting for the server.
        /// </summary>
        private bool _waitCommit = false;


        /// <summary>
        /// Both events start signalled. Each worker resets waitHandles[0] when it starts and sets
        /// it in its finally. FormClosed waits on every handle, so closing blocks until any running
        /// worker has finished. waitHandles[1] is never reset in this class, so its WaitOne returns
        /// at once.
        /// </summary>
        System.Threading.WaitHandle[] waitHandles = {
            new AutoResetEvent(true),
            new AutoResetEvent(true)
        };

        /// <summary>
        /// Main form that supplies dataProcess (order, stop-setting and time-query calls, plus the
        /// IsAgency switch between the agency and normal commodity tables) and the HQRefreashed
        /// price event.
        /// </summary>
        private TMainForm _ParentForm = null;

        /// <summary>
        /// Display names indexed by the TradeType enum's integer value. BindTradeType indexes this
        /// array directly, so that value must be 0, 1 or 2 or the lookup throws. Entry 2 is loaded
        /// from the resource manager when the class is first used.
        /// </summary>
        public static string[] TradeTypeStrArr = new string[3] { "<未选>", "市价回购", Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "PF_TRADETYPESTRARR")) };

        private bool _IsFormFirstLoad = true;
        /// <summary>
        /// Defaults to the market buy-back type when the caller never sets CloseTradeType.
        /// </summary>
        private TradeInterface.Zenvovel.DataVO.TradeType _CloseTradeType = TradeType.HQ;

        /// <summary>
        /// Initial text for the stop-loss and stop-profit spinners, written into them at the end of
        /// Load.
        /// </summary>
        private string _StopLoss = String.Empty;
        private string _StopProfit = String.Empty;

        /// <summary>
        /// Gate for BindTextBoxSHQ, which returns at once while the flag is false. BindTextBoxSHQ
        /// clears it for its own run, and SetSubmitControls(true) clears it so the shown prices
        /// stay frozen while an order is being submitted.
        /// </summary>
        bool RefreshGNFlag = true;

        /// <summary>
        /// Commodity of the card, set in Load from the card info. The dian cha, FSJC and
        /// confirm-message lookups all key the commodity tables by it.
        /// </summary>
        private string _CurrentCommodityId = String.Empty;
        private string _CurrentBuySell = ((int)BuySell.BUY).ToString("d");

        /// <summary>
        /// Captured once when the form is constructed. ShowError uses this copy, while OrderMessage
        /// and OrderMessageX read the live IniData setting each time.
        /// </summary>
        private Boolean _FailShowDialog = IniData.GetInstance().FailShowDialog;
        #endregion

        #region 变量
        /// <summary>
        /// 可回购数量的最大值
        /// </summary>
        private decimal QtyMaxValue = -1;
        /// <summary>
        /// 可回购数量的最小值
        /// </summary>
        private decimal QtyMinValue = -1;

        /// <summary>
        /// 允许价差的最大值
        /// </summary>
        private decimal DianChaMaxValue = -1;
        /// <summary>
        /// 允许价差的最小值
        /// </summary>
        private decimal DianChaMinValue = -1;

        /// <summary>
        /// Allowed reverse-listing quantity range, taken from the commodity's P_MIN_H and P_MAX_H.
        /// The Enter hint shows it and DataCheckOn enforces it, because the spinner itself accepts
        /// 0..99999.
        /// </summary>
        private decimal FSJCMaxValue = -1;
        private decimal FSJCMinValue = -1;
        private bool _IsGoodsExsit = true;
        /// <summary>
        /// Delegate signatures used with BeginInvoke to run text updates and order results on the
        /// UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);
        private delegate void ResponseVOCallback(ResponseVO resultMessage);
        private delegate void ResponseVOSCallback(ResponseVO resultMessage,
            ResponseVO resultMessageFSJC,
            Boolean bNetWorkflag);

        #endregion


        #region 构造
        public PWarehouseForm(TMainForm parent)
        {
            // Any exception from InitializeComponent or the icon assignment is logged, and
            // construction still completes with a partly built form.
            try
            {
                InitializeComponent();
                this._ParentForm = parent;
                this.Icon = Global.SystamIcon;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 窗体交互逻辑
        /// <summary>
        /// 修改市价文本框的值
        /// </summary>
        /// <param name="text"></param>
        private void SetTextSHQ(string text)
        {
            try
            {
                // When called from a non-UI thread, such as the quote refresh, the method
                // re-enters itself through BeginInvoke. BeginInvoke queues the call on the UI
                // thread without making the caller wait. On the UI thread the text is written
                // directly.
                if (this.textBoxSHQ.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextSHQ);

                    if (this != null)
                    {
                        this.BeginInvoke(d, new object[] { text });
                    }
                }
                else
                {
                    this.textBoxSHQ.Text = text;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Same marshalling as SetTextSHQ, for the price box on the stop-setting panel.
        /// </summary>
        private void SetTextXHQ(string text)
        {
            try
            {
                if (this.textBoxXHQ.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextXHQ);

                    if (this != null)
                    {
                        this.BeginInvoke(d, new object[] { text });
                    }
                }
                else
                {
                    this.textBoxXHQ.Text = text;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Writes the stop-loss reference price that SubmitOrderX compares the user's stop loss
        /// against, marshalled to the UI thread like SetTextSHQ.
        /// </summary>
        private void SetTextXZS(string text)
        {
            try
            {
                if (this.textBoxZS.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextXZS);

                    if (this != null)
                    {
                        this.BeginInvoke(d, new object[] { text });
                    }
                }
                else
                {
                    //因为强制平仓可能已经打开该界面,此时还没有当前的止损的textbox控件
                    if (this.textBoxZS != null)
                    {
                        this.textBoxZS.Text = text;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Writes the stop-profit reference price, marshalled to the UI thread like SetTextSHQ.
        /// </summary>
        private void SetTextXZY(string text)
        {
            try
            {
                if (this.textBoxZY.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextXZY);

                    if (this != null)
                    {
                        this.BeginInvoke(d, new object[] { text });
                    }
                }
                else
                {
                    this.textBoxZY.Text = text;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 绑定实时市价
        /// </summary>
        private void BindTextBoxSHQ()
        {
            try
            {
                // Returns at once while another refresh is running or a submission is in progress,
                // so the shown price and stop references do not change while an order reads them.
                if (!RefreshGNFlag)
                {
                    return;
                }
                RefreshGNFlag = false;
                // Works on a copy of the global quote list. When the card has no quote yet,
                // nothing is updated, but the gate is still reopened at the end.
                CardHQInfoList cardHQList = GlobalInfo.g_cCardHQInfoList.CopyLock();
                if (cardHQList != null && cardHQList.ContainLock(this.CardId))
                {
                    CardHQInfo quoteInfo = cardHQList.GetLock(this.CardId);

                    // Both panels show the quote's SellPrice with as many decimals as
                    // GetMinSpreadPriceCount returns for the commodity. With 2 decimals, 100.5 is
                    // shown as "100.50".
                    Decimal shq = quoteInfo.SellPrice;
                    CommodityInfo commodityInfo = Global.CommodityData[_CurrentCommodityId];
                    Int32 minSpreadPriceCount = BizController.GetMinSpreadPriceCount(commodityInfo);

                    #region 市价文本框赋值
                    this.SetTextSHQ(shq.ToString(string.Format("f{0}", minSpreadPriceCount.ToString())));
                    this.SetTextXHQ(shq.ToString(string.Format("f{0}", minSpreadPriceCount.ToString())));
                    #endregion

                    #region 止盈止损天条
                    decimal StopLossValue = 0;
                    decimal StopProfitValue = 0;
                    // The stop references are the current price shifted by STOP_L_P and STOP_P_P
                    // price steps. For a buy-back the stop loss lies above the price and the stop
                    // profit below it: shq 100, Spread 0.5, STOP_L_P 4 and STOP_P_P 6 give a stop
                    // loss of 102 and a stop profit of 97. A sell-back mirrors this to 98 and 103.
                    // Any other _BuySell leaves both at 0.
                    if (_BuySell == ((int)BuySell.BUY).ToString("d"))
                    {
                        StopLossValue = shq + Convert.ToDecimal(commodityInfo.STOP_L_P * commodityInfo.Spread);
                        StopProfitValue = shq - Convert.ToDecimal(commodityInfo.STOP_P_P * commodityInfo.Spread); ;
                    }
                    else if (_BuySell == ((int)BuySell.SALE).ToString("d"))
                    {
                        StopLossValue = shq - Convert.ToDecimal(commodityInfo.STOP_L_P * commodityInfo.Spread);
                        StopProfitValue = shq + Convert.ToDecimal(commodityInfo.STOP_P_P * commodityInfo.Spread);
                    }
                    this.SetTextXZS(StopLossValue.ToString(string.Format("f{0}", minSpreadPriceCount.ToString())));
                    this.SetTextXZY(StopProfitValue.ToString(string.Format("f{0}", minSpreadPriceCount.ToString())));
                    #endregion
                }
                // The gate is reopened here and in the catch, so one failed refresh does not block
                // later ones.
                RefreshGNFlag = true;
            }
            catch (Exception e)
            {
                Logger.wirte(e);
                RefreshGNFlag = true;
            }
        }

        /// <summary>
        /// 绑定交易类型
        /// </summary>
        private void BindTradeType()
        {
            try
            {
                // Offers only the type from CloseTradeType, keyed by its integer value, so the
                // disabled combo simply displays it. SetGroupBox, ActiveSubmitMask and the submit
                // path read it back through SelectedItem. Selecting index 0 must come after the
                // Add, or SelectedItem stays null.
                comboBoxTradeType.Items.Clear();

                String key = ((int)CloseTradeType).ToString("d");
                String value = TradeTypeStrArr[Convert.ToInt32(((int)CloseTradeType).ToString("d"))];
                CBListItem item = new CBListItem(key, value);
                this.comboBoxTradeType.Items.Add(item);

                this._CloseTradeType = CloseTradeType;

                this.comboBoxTradeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 绑定商品
        /// </summary>
        /// <param name="commodityID"></param>
        private void BindCommodity(String commodityID)
        {
            try
            {
                // Adds the card's single commodity to the disabled combo. An unknown id leaves the
                // combo empty, which SubmitOrderS reports as missing commodity information.
                if (Global.CommodityData != null && Global.CommodityData.ContainsKey(commodityID))
                {
                    String Name = Global.CommodityData[commodityID].CommodityName;
                    CBListItem item = new CBListItem(commodityID, Name);
                    this.comboBoxCommodity.Items.Add(item);
                    this.comboBoxCommodity.SelectedIndex = 0;
                    #region 设置止盈止损最小变动价位
                    Decimal minSpreadPriceValue = Convert.ToDecimal(Global.CommodityData[commodityID].Spread);
                    Int32 minSpreadPriceCount = BizController.GetMinSpreadPriceCount(Global.CommodityData[commodityID]);

                    // The stop spinners step by one price step and show its number of decimals.
                    // Spread 0.05 with 2 decimals makes the arrows move from 100.00 to 100.05.
                    this.numericUpDownZS.Increment = minSpreadPriceValue;
                    this.numericUpDownZY.Increment = minSpreadPriceValue;

                    this.numericUpDownZS.DecimalPlaces = minSpreadPriceCount;
                    this.numericUpDownZY.DecimalPlaces = minSpreadPriceCount;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 允许价差
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                // Agency sessions read the U_O_D_D_* values from the agency commodity table, and
                // other sessions read them from the normal table. A missing commodity id throws,
                // the exception is logged, and both bounds stay at -1.
                if (this._ParentForm.dataProcess.IsAgency)
                {
                    DianChaMaxValue = Convert.ToDecimal(Global.AgencyCommodityData[this._CurrentCommodityId].U_O_D_D_MAX);
                    DianChaMinValue = Convert.ToDecimal(Global.AgencyCommodityData[this._CurrentCommodityId].U_O_D_D_MIN);
                    numericUpDownDianCha.Value = Convert.ToDecimal(Global.AgencyCommodityData[this._CurrentCommodityId].U_O_D_D_DF);
                }
                else
                {
                    DianChaMaxValue = Convert.ToDecimal(Global.CommodityData[this._CurrentCommodityId].U_O_D_D_MAX);
                    DianChaMinValue = Convert.ToDecimal(Global.CommodityData[this._CurrentCommodityId].U_O_D_D_MIN);
                    numericUpDownDianCha.Value = Convert.ToDecimal(Global.CommodityData[this._CurrentCommodityId].U_O_D_D_DF);
                }
                // DianChaMinValue and DianChaMaxValue also drive the Enter hint and the range
                // check in DataCheckOn.
                numericUpDownDianCha.Minimum = DianChaMinValue;
                numericUpDownDianCha.Maximum = DianChaMaxValue;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 绑定反手摘牌数量
        /// </summary>
        private void BindFSJCQty()
        {
            try
            {
                if (this._ParentForm.dataProcess.IsAgency)
                {
                    FSJCMaxValue = Convert.ToDecimal(Global.AgencyCommodityData[this._CurrentCommodityId].P_MAX_H);
                    FSJCMinValue = Convert.ToDecimal(Global.AgencyCommodityData[this._CurrentCommodityId].P_MIN_H);
                }
                else
                {
                    FSJCMaxValue = Convert.ToDecimal(Global.CommodityData[this._CurrentCommodityId].P_MAX_H);
                    FSJCMinValue = Convert.ToDecimal(Global.CommodityData[this._CurrentCommodityId].P_MIN_H);
                }
                // The spinner starts at the minimum allowed quantity. Its range of 0..99999 is
                // wider than FSJCMinValue..FSJCMaxValue: with an allowed range of 1..50, entering
                // 60 is accepted by the spinner but rejected by DataCheckOn.
                this.numericUpDownFSJC.Value = FSJCMinValue;
                this.numericUpDownFSJC.Minimum = 0;
                this.numericUpDownFSJC.Maximum = 99999;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void BindValidTime()
        {
            try
            {
                // Offers only a same-day entry with key "0", and preselects it.
                this.comboBoxValidTime.Items.Clear();
                CBListItem item1 = new CBListItem("0", "当日有效");
                this.comboBoxValidTime.Items.Add(item1);
                this.comboBoxValidTime.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 绑定下单前确认
        /// </summary>
        public void BindOrderComfirm()
        {
            try
            {
                // The confirm-before-order box follows the shared ShowDialog setting, which
                // UpdateOrderConfirmSetting writes back.
                this.checkBoxConfirm.Checked = IniData.GetInstance().ShowDialog;
                //允许价差是否选择的记忆功能
                try
                {
                    // The dian cha checkbox state is kept per user in {UserID}Trade.ini, section
                    // PWarehouseForm, and buttonSubmit_Click writes it after each submission. Any
                    // exception while reading, including a value that bool.Parse rejects, falls
                    // into the catch and leaves the box unchecked.
                    string fileName = string.Format("{0}Trade.ini", Global.UserID);
                    IniFile Inifile = new IniFile(fileName, Global.UserOutPath);
                    this.checkBoxDianCha.Checked = (bool.Parse(Inifile.IniReadValue("PWarehouseForm", "checkBoxDianCha")));
                }
                catch (Exception)
                {
                    this.checkBoxDianCha.Checked = false;
                }
                // Enabled is set explicitly because assigning Checked raises CheckedChanged only
                // when the value actually changes.
                this.numericUpDownDianCha.Enabled = checkBoxDianCha.Checked;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 绑定止损止盈符号
        /// </summary>
        public void SetZSZYSign()
        {
            try
            {
                // Sets the comparison shown beside each stop reference. SubmitOrderX reads these
                // label texts as the rule to enforce: for a buy-back the stop loss must be >= its
                // reference and the stop profit <= its reference, and a sell-back reverses both.
                // This must run after SetBuySell, because it reads the hidden radio buttons.
                if (this.radioButtonBuy.Checked)
                {
                    this.labelZS.Text = ">=";
                    this.labelZY.Text = "<=";
                }
                else if (this.radioButtonSell.Checked)
                {
                    this.labelZS.Text = "<=";
                    this.labelZY.Text = ">=";
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

        }

        //设置买卖方向
        private void SetBuySell(String buysell)
        {
            try
            {
                // Any value other than the buy code checks the sell radio. Both radios are hidden;
                // GetBuySell and SetZSZYSign read them, while l_buysell shows the direction's
                // display text from ShowCnForKey under the key "BuySell_{value}".
                if (buysell == ((int)BuySell.BUY).ToString("d"))
                {
                    this.radioButtonBuy.Checked = true;
                }
                else
                {
                    this.radioButtonSell.Checked = true;
                }
                l_buysell.Text = GlobalInfo.ShowCnForKey[string.Format("BuySell_{0}", buysell)];
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void BandMemberList(string memberid)
        {
            try
            {
                cb_member.Items.Clear();
                // Builds one entry from the card's FIRM_ID. It is shown as "Name(FIRM_ID)" when
                // the id is in AllEspecialMemberList and as "FIRM_ID(FIRM_ID)" otherwise. Its key
                // becomes OtherID in SubmitOrderS.
                CardInfoList cardInfoList = GlobalInfo.g_cCardInfoList.CopyLock();
                if (cardInfoList != null && cardInfoList.ContainLock(this.CardId))
                {
                    CardInfo cardinfo = cardInfoList.GetLock(this.CardId);
                    String Key = cardinfo.FIRM_ID;
                    String URL = "";
                    if (Global.AllEspecialMemberList.ContainsKey(Key))
                    {
                        URL = ((EspecialMemberQuery)Global.AllEspecialMemberList[Key]).EspecialMemberName;
                    }
                    else
                    {
                        URL = Key;
                    }
                    CBListItem item3 = new CBListItem(Key, URL + "(" + Key + ")");
                    this.cb_member.Items.Add(item3);
                }
                // This runs even when the card was not found. The list is then empty, so the
                // assignment throws and the exception is logged.
                this.cb_member.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 按指令类型切换显示的面板
        /// </summary>
        private void SetGroupBox()
        {
            try
            {
                // Both panels share the same location and size, so one of them is shown and
                // enabled: HQ shows the market panel gbS, and PF shows the stop panel gbX. Any
                // other type leaves both panels as they are.
                String TradeType = ((CBListItem)comboBoxTradeType.SelectedItem).Key;
                if (TradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.HQ).ToString("d"))
                {
                    this.gbS.Visible = true;
                    this.gbS.Enabled = true;

                    gbX.Visible = false;
                    gbX.Enabled = false;
                }
                else if (TradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.PF).ToString("d"))
                {
                    this.gbS.Visible = false;
                    this.gbS.Enabled = false;

                    gbX.Visible = true;
                    gbX.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 可回购数量的最大值、最小值画面提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownQty_Enter(object sender, EventArgs e)
        {
            try
            {
                // Select(0, 100) highlights the whole entry so that typing replaces it. The hint
                // shows the range 1..HoldCount that the submit paths enforce.
                numericUpDownQty.Select(0, 100);
                ActHelpMsg(string.Format("提示：可回购数量最小{0}、最大{1}！", "1", HoldCount.ToString("f0")));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void numericUpDownQty_Leave(object sender, EventArgs e)
        {
            try
            {
                ResetHelpMsg();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void ActHelpMsg(String msg)
        {
            try
            {
                FillInfoText(msg, StatusBarType.ACTIVE, true);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Restores the neutral status text when a spinner loses focus.
        /// </summary>
        private void ResetHelpMsg()
        {
            try
            {
                FillInfoText(string.Format("提示"), StatusBarType.ACTIVE, true);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void FillInfoText(String msg, StatusBarType msgType, Boolean isDisplay)
        {
            try
            {
                // The status label is written only when isDisplay is true, and every caller in
                // this class passes true.
                if (isDisplay)
                {
                    this.toolStripStatusLabel1.Text = msg;
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        /// <summary>
        /// 屏蔽可设置价差（设置频繁会产生有风险提示,需客户自己操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxDianCha_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When the box is checked, focusing the spinner raises its Enter handler, which
                // selects the text and shows the allowed range. When it is unchecked, the spinner
                // is disabled and SubmitOrderS sends a fixed maximum as the dian cha.
                this.numericUpDownDianCha.Enabled = this.checkBoxDianCha.Checked;
                this.numericUpDownDianCha.Focus();
                this.numericUpDownDianCha.Select(0, 100);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 反手摘牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxFSJC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The quantity spinner and the trader combo follow the checkbox. The combo is
                // hidden in the designer, so only its enabled state changes.
                this.numericUpDownFSJC.Enabled = checkBoxFSJC.Checked;
                this.comboBoxTrader.Enabled = checkBoxFSJC.Checked;
                this.numericUpDownFSJC.Focus();
                this.numericUpDownFSJC.Select(0, 100);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void numericUpDownDianCha_Enter(object sender, EventArgs e)
        {
            try
            {
                numericUpDownDianCha.Select(0, 100);
                // Uses the range loaded by BindCustomerDianCha. Until that has run, both bounds
                // read -1.
                ActHelpMsg(string.Format("提示：可设置价差范围最小{0}、最大{1}！", DianChaMinValue.ToString("f0"), DianChaMaxValue.ToString("f0")));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void numericUpDownDianCha_Leave(object sender, EventArgs e)
        {
            try
            {
                ResetHelpMsg();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void numericUpDownFSJC_Enter(object sender, EventArgs e)
        {
            try
            {
                numericUpDownFSJC.Select(0, 100);
                // Shows FSJCMinValue..FSJCMaxValue from BindFSJCQty, the range DataCheckOn
                // enforces, rather than the spinner's own 0..99999.
                ActHelpMsg(string.Format("提示：反手摘牌数量最小{0}、最大{1}！", FSJCMinValue.ToString("f0"), FSJCMaxValue.ToString("f0")));
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void numericUpDownFSJC_TextChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownFSJC_Leave(object sender, EventArgs e)
        {
            try
            {
                ResetHelpMsg();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void checkBoxZS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.numericUpDownZS.Enabled = this.checkBoxZS.Checked;
                this.numericUpDownZS.Focus();
                // Unchecking sets the spinner to 0, which SubmitOrderX treats as no stop loss.
                // Checking seeds it with the current reference from textBoxZS, so "102.5" becomes
                // 102.5; that value passes the >= or <= check as long as the price does not move.
                if (!this.checkBoxZS.Checked)
                {
                    this.numericUpDownZS.Value = 0;
                }
                else if (this.textBoxZS.Text.Trim().Length > 0)
                {
                    this.numericUpDownZS.Value = Convert.ToDecimal(this.textBoxZS.Text);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void checkBoxZY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.numericUpDownZY.Enabled = checkBoxZY.Checked;
                this.numericUpDownZY.Focus();
                // Works like the stop-loss box: 0 when unchecked, otherwise the current
                // stop-profit reference from textBoxZY.
                if (!checkBoxZY.Checked)
                {
                    this.numericUpDownZY.Value = 0;

                }
                else if (this.textBoxZY.Text.Trim().Length > 0)
                {
                    this.numericUpDownZY.Value = Convert.ToDecimal(this.textBoxZY.Text);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribes from price updates before closing, and marks the close as not
                // coming from a successful order.
                _ParentForm.HQRefreashed -= new TMainForm.RefreshHQHanlder(BindTextBoxSHQ);
                this._IsCloseButtonOKOrCancel = false;
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void SetSubmitControls(Boolean isSubmit)
        {
            try
            {
                // Passing true locks both buttons and freezes the price refresh through
                // RefreshGNFlag, and passing false releases both. Every validation failure calls
                // this with false so the user can correct the input and submit again.
                this.buttonSubmit.Enabled = !isSubmit;
                this.buttonCancel.Enabled = !isSubmit;
                RefreshGNFlag = !isSubmit;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void ActiveSubmitMask(Boolean isActive)
        {
            try
            {
                // The mask group sits where the two panels are, so activating it hides both panels
                // and starts the loading animation. Deactivating it restores the panel for the
                // selected trade type, the same way SetGroupBox does.
                this.gbMask.Visible = isActive;
                this.loadingCircle1.Active = isActive;
                if (isActive)
                {
                    this.gbS.Visible = !isActive;
                    this.gbX.Visible = !isActive;
                }
                else
                {
                    String TradeType = ((CBListItem)comboBoxTradeType.SelectedItem).Key;
                    if (TradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.HQ).ToString("d"))
                    {
                        this.gbS.Visible = true;
                        this.gbS.Enabled = true;

                        gbX.Visible = false;
                        gbX.Enabled = false;
                    }
                    else if (TradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.PF).ToString("d"))
                    {
                        this.gbS.Visible = false;
                        this.gbS.Enabled = false;

                        gbX.Visible = true;
                        gbX.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void HandleCreated()
        {
            try
            {
                // Polls every 100 ms until the window handle exists, because the worker threads
                // call BeginInvoke next and BeginInvoke needs a handle.
                while (!this.IsHandleCreated)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Locks the buttons first, so a second click cannot start another submission while
                // this one is being validated.
                this.SetSubmitControls(true);
                try
                {
                    // This is only a parse check and the result is discarded. A non-integer text
                    // such as "1.5", or an empty box, shows the error and unlocks the controls.
                    Convert.ToInt32(this.numericUpDownQty.Text);
                }
                catch (Exception)
                {
                    this.ShowError("请填写正确交易数量！");
                    this.numericUpDownQty.Focus();
                    SetSubmitControls(false);
                    return;
                }
                // The confirm checkbox is saved before validation, so a change is kept even if the
                // order is then rejected.
                UpdateOrderConfirmSetting();
                String tradeType = ((CBListItem)comboBoxTradeType.SelectedItem).Key;
                #region 数据有效行检查
                // DataCheckOn checks only the dian cha and reverse-listing inputs of the market
                // panel, and it always passes the stop panel.
                if (!DataCheckOn(tradeType))
                {
                    SetSubmitControls(false);
                    return;
                }
                #endregion
                // Set just before dispatch and readable through IsWaitCommit; the finally clears
                // it again.
                _waitCommit = true;
                if (tradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.HQ).ToString("d"))
                {
                    SubmitOrderS();
                }
                else if (tradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.PF).ToString("d"))
                {
                    SubmitOrderX();
                }

                // Saves the dian cha checkbox for BindOrderComfirm to restore next time. This runs
                // after SubmitOrderS or SubmitOrderX returns, including when they rejected the
                // input.
                string fileName = string.Format("{0}Trade.ini", Global.UserID);
                IniFile Inifile = new IniFile(fileName, Global.UserOutPath);
                Inifile.IniWriteValue("PWarehouseForm", "checkBoxDianCha", this.checkBoxDianCha.Checked.ToString());
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                // This runs as soon as the order has been queued or validation has failed. While a
                // queued order is pending the busy mask shows, and OrderMessage or OrderMessageX
                // restore the controls later.
                _waitCommit = false;
                if (!this.gbMask.Visible)
                {
                    this.SetSubmitControls(false);
                }
            }
        }

        private void FillOrderRequestVOS(OrderRequestVO orderRequestVO,
            String commodityId,
            Int64 qty,
            Int16 buyOrSell,
            Double currentPrice,
            Int16 dianCha,
            Int16 tradeType,
            Boolean isFSJC,
            String otherId,
            Int64 fsjcQty)
        {
            try
            {
                //订单内容
                orderRequestVO.UserID = Global.UserID;
                // MarketID is sent empty and ListingID is the card id. SettleBasis is always CLOSE
                // for a buy-back.
                orderRequestVO.MarketID = string.Empty;
                orderRequestVO.ListingID = this.CardId;
                orderRequestVO.BuySell = buyOrSell;
                orderRequestVO.OtherID = otherId;
                orderRequestVO.CommodityID = commodityId;
                orderRequestVO.Price = currentPrice;
                orderRequestVO.Quantity = qty;
                orderRequestVO.SettleBasis = (short)SettleBasis.CLOSE;
                orderRequestVO.DotDiff = dianCha;
                orderRequestVO.TradeType = tradeType;
                orderRequestVO.IsFSJC = isFSJC;
                orderRequestVO.FSJCQuantity = fsjcQty;

                // A holding id closes that one position; without one, the quantity is closed
                // against the total holding. A non-numeric id makes Convert.ToInt64 throw, which
                // is logged and leaves CloseMode set but HoldingID unset.
                if (this._HoldID.Length > 0)
                {
                    orderRequestVO.CloseMode = (short)CloseMode.SPECIFIC;
                    orderRequestVO.HoldingID = Convert.ToInt64(this._HoldID);
                }
                else
                {
                    orderRequestVO.CloseMode = (short)CloseMode.TOTAL;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void FillOrderRequestVOX(SetLossProfitRequestVO orderRequestVO,
            String commodityId,
            Int16 buyOrSell,
            Int64 holdingID,
            Double stopLoss,
            Double stopProfit)
        {
            try
            {
                // The direction is sent as the decimal string of the Int16 code. No quantity is
                // set; the request carries the holding id and the two stop prices, with 0 for an
                // unchecked stop.
                orderRequestVO.BuySellType = buyOrSell.ToString();
                orderRequestVO.CommodityID = commodityId;
                orderRequestVO.HoldingID = holdingID;
                orderRequestVO.StopLoss = stopLoss;
                orderRequestVO.StopProfit = stopProfit;
                orderRequestVO.UserID = Global.UserID;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 组反手摘牌数据
        /// </summary>
        /// <param name="orderRequestVO"></param>
        /// <returns></returns>
        private OrderRequestVO FillOrderRequestVOSFSJC(OrderRequestVO orderRequestVO)
        {
            // Builds an opening HQ order from a filled close order, reusing its user, market,
            // listing, price and dian cha and taking the reverse-listing quantity as its quantity.
            // A new object is returned even if copying fails part way.
            OrderRequestVO fsjcOrderRequestVO = new OrderRequestVO();
            try
            {
                fsjcOrderRequestVO.UserID = orderRequestVO.UserID;
                fsjcOrderRequestVO.MarketID = orderRequestVO.MarketID;
                fsjcOrderRequestVO.ListingID = orderRequestVO.ListingID;
                fsjcOrderRequestVO.Price = orderRequestVO.Price;
                fsjcOrderRequestVO.Quantity = orderRequestVO.FSJCQuantity;
                fsjcOrderRequestVO.SettleBasis = (int)SettleBasis.OPEN;
                fsjcOrderRequestVO.TradeType = (int)TradeInterface.Zenvovel.DataVO.TradeType.HQ;
                fsjcOrderRequestVO.DotDiff = orderRequestVO.DotDiff;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return fsjcOrderRequestVO;
        }

        /// <summary>
        /// 市价回购
        /// </summary>
        private void SubmitOrderS()
        {
            try
            {
                // This is only a parse check; the quantity used later is read from the spinner's
                // Value.
                if (this.checkBoxFSJC.Checked)
                {
                    try
                    {
                        Convert.ToInt32(this.numericUpDownFSJC.Text);
                    }
                    catch (Exception)
                    {
                        ShowError("请填写正确反手摘牌数量！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                // An empty commodity combo, caused by an id missing from CommodityData, stops the
                // order here before SelectedItem is dereferenced.
                if (((CBListItem)comboBoxCommodity.SelectedItem) == null)
                {
                    ShowError("没有对应的商品信息，请您退出后重试！");
                    SetSubmitControls(false);
                    return;
                }
                String commodityId = ((CBListItem)comboBoxCommodity.SelectedItem).Key;
                Int16 tradeType = Convert.ToInt16(((CBListItem)comboBoxTradeType.SelectedItem).Key);
                Int64 qty = 0;
                // The quantity comes from Value, not Text. TryParse leaves 0 on failure, and the
                // range check below rejects 0.
                Int64.TryParse(this.numericUpDownQty.Value.ToString(), out qty);
                Int16 buyOrSell = Convert.ToInt16(this.GetBuySell());
                Double currentPrice = Convert.ToDouble(this.textBoxSHQ.Text);
                Int16 dianCha = 0;
                Boolean ret;
                // When unchecked, DotDiff is sent as 32767, which is Int16.MaxValue. When checked,
                // the text must fit in an Int16, so "40000" is refused here.
                if (this.checkBoxDianCha.Checked)
                {
                    ret = Int16.TryParse(this.numericUpDownDianCha.Text.ToString(), out dianCha);
                    if (ret == false)
                    {
                        ShowError("请输入正确的'允许成交价和报价的最大价差'！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                else
                {
                    dianCha = 32767;
                }
                Boolean isConfirm = this.checkBoxConfirm.Checked;
                Boolean isFSJC = this.checkBoxFSJC.Checked;
                // OtherID is the key of the single trader entry from BandMemberList, which is the
                // card's FIRM_ID. If the combo is empty, SelectedItem is null and reading Key
                // throws into the catch.
                String otherID = ((CBListItem)this.cb_member.SelectedItem).Key;
                Int64 fsjcQty = 0;
                Int64.TryParse(this.numericUpDownFSJC.Value.ToString(), out fsjcQty);
                CommodityInfo commodityInfo;
                // Permission flags come from the agency table in agency sessions and from the
                // normal table otherwise, keyed by the combo's commodity id.
                if (this._ParentForm.dataProcess.IsAgency)
                {
                    commodityInfo = Global.AgencyCommodityData[commodityId];
                }
                else
                {
                    commodityInfo = Global.CommodityData[commodityId];
                }
                OrderRequestVO orderRequestVO = new OrderRequestVO();
                // Permission flags depend on the direction. A buy-back needs B_L_P to allow the
                // market order and, with reverse listing, B_O_P as well; a sell-back checks S_L_P
                // and S_O_P instead.
                if (buyOrSell.ToString() == ((int)BuySell.BUY).ToString("d"))
                {
                    if (commodityInfo.B_L_P == false)
                    {
                        ShowError("没有市价回购收货权限！");
                        SetSubmitControls(false);
                        return;
                    }
                    if (this.checkBoxFSJC.Checked && commodityInfo.B_O_P == false)
                    {
                        ShowError("没有该产品的反手摘牌权限！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                else if (buyOrSell.ToString() == ((int)BuySell.SALE).ToString("d"))
                {
                    if (commodityInfo.S_L_P == false)
                    {
                        ShowError("没有市价回购交货权限！");
                        SetSubmitControls(false);
                        return;
                    }
                    if (this.checkBoxFSJC.Checked && commodityInfo.S_O_P == false)
                    {
                        ShowError("没有该产品的反手摘牌权限！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                // The quantity must be in 1..HoldCount. With HoldCount 10, both 0 and 11 are
                // refused and focus returns to the quantity spinner.
                if (qty <= 0 || qty > this.HoldCount)
                {
                    ShowError("请输入正确的" + string.Format("可回购数量最小{0}、最大{1}！", "1", HoldCount.ToString("f0")));
                    this.numericUpDownQty.Focus();
                    this.SetSubmitControls(false);
                    return;
                }
                FillOrderRequestVOS(orderRequestVO,
                    commodityId,
                    qty,
                    buyOrSell,
                    currentPrice,
                    dianCha,
                    tradeType,
                    isFSJC,
                    otherID,
                    fsjcQty);
                // With confirmation on, a dialog summarises product, price, quantity, settle basis
                // and direction, plus the reverse-listing quantity when that box is checked. The
                // four variants differ only in the table (agency or normal) and that extra line.
                // Cancelling releases the controls, and OK queues the order.
                if (isConfirm)
                {
                    String msg = string.Empty;
                    if (_ParentForm.dataProcess.IsAgency)
                    {
                        if (checkBoxFSJC.Checked)
                        {
                            msg = string.Format("产品：{0}[{1}]\r\n产品价格：{2}   产品数量：{3}\r\n交收方式：{4}{5}\r\n反手摘牌数量：{6}\r\n\r\n确定下单吗？  ",
                                                Global.AgencyCommodityData[_CurrentCommodityId].CommodityName,
                                                _CurrentCommodityId,
                                                orderRequestVO.Price,
                                                orderRequestVO.Quantity,
                                                Global.SettleBasisStrArr[(int)orderRequestVO.SettleBasis],
                                                Global.BuySellStrArr[Convert.ToInt32(orderRequestVO.BuySell)],
                                                fsjcQty);
                        }
                        else
                        {
                            msg = string.Format("产品：{0}[{1}]\r\n产品价格：{2}   产品数量：{3}\r\n交收方式：{4}{5}\r\n\r\n确定下单吗？  ",
                                                Global.AgencyCommodityData[_CurrentCommodityId].CommodityName,
                                                _CurrentCommodityId,
                                                orderRequestVO.Price,
                                                orderRequestVO.Quantity,
                                                Global.SettleBasisStrArr[(int)orderRequestVO.SettleBasis],
                                                Global.BuySellStrArr[Convert.ToInt32(orderRequestVO.BuySell)]);
                        }
                    }
                    else
                    {
                        if (checkBoxFSJC.Checked)
                        {
                            msg = string.Format("产品：{0}[{1}]\r\n产品价格：{2}   产品数量：{3}\r\n交收方式：{4}{5}\r\n反手摘牌数量：{6}\r\n\r\n确定下单吗？  ",
                                                Global.CommodityData[_CurrentCommodityId].CommodityName,
                                                _CurrentCommodityId,
                                                orderRequestVO.Price,
                                                orderRequestVO.Quantity,
                                                Global.SettleBasisStrArr[(int)orderRequestVO.SettleBasis],
                                                Global.BuySellStrArr[Convert.ToInt32(orderRequestVO.BuySell)],
                                                fsjcQty);
                        }
                        else
                        {
                            msg = string.Format("产品：{0}[{1}]\r\n产品价格：{2}   产品数量：{3}\r\n交收方式：{4}{5}\r\n\r\n确定下单吗？  ",
                                                Global.CommodityData[_CurrentCommodityId].CommodityName,
                                                _CurrentCommodityId,
                                                orderRequestVO.Price,
                                                orderRequestVO.Quantity,
                                                Global.SettleBasisStrArr[(int)orderRequestVO.SettleBasis],
                                                Global.BuySellStrArr[Convert.ToInt32(orderRequestVO.BuySell)]);
                        }
                    }
                    MessageForm fom2 = new MessageForm("订单信息", msg, 0, StatusBarType.ACTIVE);
                    Size msgSize = new Size(231, 90);
                    fom2.textSize = msgSize;
                    fom2.Owner = this;
                    fom2.ShowDialog();
                    fom2.Dispose();
                    if (fom2.isOK)
                    {
                        Order(orderRequestVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    Order(orderRequestVO);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 止损止盈回购申请数据提交入口
        /// </summary>
        private void SubmitOrderX()
        {
            try
            {
                // The quantity is only range-checked on this path; the request itself identifies
                // the position by holding id.
                String commodityId = ((CBListItem)comboBoxCommodity.SelectedItem).Key;
                Int16 tradeType = Convert.ToInt16(((CBListItem)comboBoxTradeType.SelectedItem).Key);
                Int64 qty = 0;
                Int64.TryParse(numericUpDownQty.Value.ToString(), out qty);
                Int16 buyOrSell = Convert.ToInt16(this.GetBuySell());
                Double currentPrice = Convert.ToDouble(this.textBoxXHQ.Text);

                Boolean isConfirm = this.checkBoxConfirm.Checked;
                Boolean isZS = this.checkBoxZS.Checked;
                Boolean isZY = this.checkBoxZY.Checked;
                Double stopLossValue = 0;
                if (isZS)
                {
                    try
                    {
                        stopLossValue = Convert.ToDouble(numericUpDownZS.Text);
                    }
                    catch
                    {
                        ShowError("请输入正确的止损价格！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                Double stopProfitValue = 0;
                if (isZY)
                {
                    try
                    {
                        stopProfitValue = Convert.ToDouble(numericUpDownZY.Text);
                    }
                    catch
                    {
                        ShowError("请输入正确的止盈价格！");
                        SetSubmitControls(false);
                        return;
                    }
                }
                // zs and zy are the live reference prices from BindTextBoxSHQ, read once here for
                // the first check.
                Double zs = 0, zy = 0;
                if (isZS && this.textBoxZS.Text.Trim().Length > 0)
                {
                    zs = Convert.ToDouble(this.textBoxZS.Text);
                }
                if (isZY && this.textBoxZY.Text.Trim().Length > 0)
                {
                    zy = Convert.ToDouble(this.textBoxZY.Text);
                }
                // A stop request targets one holding, so _HoldID must be numeric. Otherwise
                // Convert.ToInt64 throws into the catch, which shows the message and releases the
                // controls.
                Int64 holdingID = Convert.ToInt64(_HoldID);
                CommodityInfo commodityInfo;
                if (this._ParentForm.dataProcess.IsAgency)
                {
                    commodityInfo = Global.AgencyCommodityData[commodityId];
                }
                else
                {
                    commodityInfo = Global.CommodityData[commodityId];
                }
                SetLossProfitRequestVO orderRequestVO = new SetLossProfitRequestVO();
                // Each permission flag matters only when its stop is checked. A buy-back with
                // B_S_L false is still allowed if only the stop profit is set.
                if (buyOrSell.ToString() == ((int)BuySell.BUY).ToString("d"))
                {
                    if (commodityInfo.B_S_L == false)
                    {
                        if (this.checkBoxZS.Checked)
                        {
                            ShowError("没有止损回购收货权限！");
                            SetSubmitControls(false);
                            return;
                        }
                    }
                    if (commodityInfo.B_S_P == false)
                    {
                        if (this.checkBoxZY.Checked)
                        {
                            ShowError("没有止盈回购收货权限！");
                            SetSubmitControls(false);
                            return;
                        }
                    }
                }
                else if (buyOrSell.ToString() == ((int)BuySell.SALE).ToString("d"))
                {
                    if (commodityInfo.S_S_L == false)
                    {
                        if (this.checkBoxZS.Checked)
                        {
                            ShowError("没有止损回购交货权限！");
                            SetSubmitControls(false);
                            return;
                        }
                    }
                    if (commodityInfo.S_S_P == false)
                    {
                        if (this.checkBoxZY.Checked)
                        {
                            ShowError("没有止盈回购交货权限！");
                            SetSubmitControls(false);
                            return;
                        }
                    }
                }
                if (qty <= 0 || qty > this.HoldCount)
                {
                    ShowError("请输入正确的" + string.Format("可回购数量最小{0}、最大{1}！", "1", HoldCount.ToString("f0")));
                    this.numericUpDownQty.Focus();
                    this.SetSubmitControls(false);
                    return;
                }

                //检查止损，止盈数值录入合法状态
                if (!isZS && !isZY)
                {
                    ShowError("请设置止损止盈条件！");
                    SetSubmitControls(false);
                    return;
                }
                // A checked stop left at 0, which is the value the checkbox handler writes on
                // uncheck, counts as not set.
                if (isZS && stopLossValue == 0)
                {
                    ShowError("请设置止损条件！");
                    SetSubmitControls(false);
                    numericUpDownZS.Select(0, 100);
                    numericUpDownZS.Focus();
                    return;
                }
                if (isZY && stopProfitValue == 0)
                {
                    ShowError("请设置止盈条件！");
                    SetSubmitControls(false);
                    numericUpDownZY.Select(0, 100);
                    numericUpDownZY.Focus();
                    return;
                }
                // The label text is the rule: with >= the stop must not be below its reference,
                // and with <= it must not be above it. For a buy-back with a stop-loss reference
                // of 102.5 and label >=, entering 102 is refused and 103 passes.
                if (isZS)
                {
                    if ((this.labelZS.Text == ">=" && stopLossValue < zs) ||
                        (this.labelZS.Text == "<=" && stopLossValue > zs))
                    {
                        ShowError("止损价格不符合条件！");
                        SetSubmitControls(false);
                        numericUpDownZS.Select(0, 100);
                        numericUpDownZS.Focus();
                        return;
                    }
                }
                if (isZY)
                {
                    if ((this.labelZY.Text == ">=" && stopProfitValue < zy) ||
                        (this.labelZY.Text == "<=" && stopProfitValue > zy))
                    {
                        ShowError("止盈价格不符合条件！");
                        SetSubmitControls(false);
                        numericUpDownZY.Select(0, 100);
                        numericUpDownZY.Focus();
                        return;
                    }
                }

                //初步数据组装
                FillOrderRequestVOX(orderRequestVO,
                    commodityId,
                    buyOrSell,
                    holdingID,
                    stopLossValue,
                    stopProfitValue);
                // Confirmation releases the controls while the dialog is open, so the price
                // refresh resumes and the references can move. After OK the controls are locked
                // again and each checked stop is compared with the reference now shown. For
                // example, a reference that rose from 102.5 to 103 rejects a stop loss of 102.5.
                if (isConfirm)
                {
                    // Lines for unchecked stops are left out of the summary.
                    String zsMsg = isZS ? string.Format("\r\n止损价：{0}", stopLossValue) : string.Empty;
                    String zyMsg = isZY ? string.Format("\r\n止盈价：{0}", stopProfitValue) : string.Empty;
                    String msg = string.Empty;
                    if (_ParentForm.dataProcess.IsAgency)
                    {
                        msg = string.Format("产品：{0}[{1}]\r\n单号：{2}\r\n 产品数量：{3}\r\n交收方式：{4}{5}{6}\r\n\r\n确定下单吗？  ",
                            Global.AgencyCommodityData[orderRequestVO.CommodityID].CommodityName,
                            orderRequestVO.CommodityID,
                            holdingID,
                            qty,
                            Global.BuySellStrArr[buyOrSell],
                            zsMsg,
                            zyMsg);
                    }
                    else
                    {
                        msg = string.Format("产品：{0}[{1}]\r\n单号：{2}\r\n 产品数量：{3}\r\n交收方式：{4}{5}{6}\r\n\r\n确定下单吗？  ",
                            Global.CommodityData[orderRequestVO.CommodityID].CommodityName,
                            orderRequestVO.CommodityID,
                            holdingID,
                            qty,
                            Global.BuySellStrArr[buyOrSell],
                            zsMsg,
                            zyMsg);
                    }
                    SetSubmitControls(false);
                    MessageForm fom = new MessageForm("订单信息", msg, 0, StatusBarType.ACTIVE);
                    Size titleSize = new Size(300, 180);
                    Size msgSize = new Size(231, 100);
                    fom.Size = titleSize;
                    fom.textSize = msgSize;
                    fom.Owner = this;
                    fom.ShowDialog();
                    fom.Dispose();
                    if (fom.isOK)
                    {
                        SetSubmitControls(true);
                        //判断止损价格是否发生变化
                        if (isZS)
                        {
                            Double curstopLossValue = Convert.ToDouble(textBoxZS.Text);//当前实时止损数值
                            if ((this.labelZS.Text == ">=" && stopLossValue < curstopLossValue) ||
                                (this.labelZS.Text == "<=" && stopLossValue > curstopLossValue))
                            {
                                ShowError("价格已变动,止损价格不符合条件！");
                                SetSubmitControls(false);
                                numericUpDownZS.Select(0, 100);
                                numericUpDownZS.Focus();
                                return;
                            }
                        }
                        if (isZY)
                        {
                            Double curstopProfitValue = Convert.ToDouble(textBoxZY.Text);
                            if ((this.labelZY.Text == ">=" && stopProfitValue < curstopProfitValue) ||
                                (this.labelZY.Text == "<=" && stopProfitValue > curstopProfitValue))
                            {
                                ShowError("价格已变动,止盈价格不符合条件！");
                                SetSubmitControls(false);
                                numericUpDownZY.Select(0, 100);
                                numericUpDownZY.Focus();
                                return;
                            }
                        }
                        OrderX(orderRequestVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    OrderX(orderRequestVO);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                ShowError(ex.Message);
                SetSubmitControls(false);
            }
        }

        private void Order(OrderRequestVO orderRequestVO)
        {
            try
            {

                #region 面板提示、界面控制
                // Shows the busy mask before queueing. buttonSubmit_Click's finally sees the mask
                // visible and leaves the controls locked until OrderMessage runs.
                this.ActiveSubmitMask(true);
                #endregion
                #region 线程处理下单
                // The worker receives the request and waitHandles[0]. It resets that event while
                // running, so FormClosed waits for it.
                ThreadPoolParameter tpp = new ThreadPoolParameter();
                tpp.obj = orderRequestVO;
                tpp.Semaphores = (AutoResetEvent)waitHandles[0];
                Logger.wirte(MsgType.Normal, "下单线程提交，等待程序处理");
                ThreadPool.QueueUserWorkItem(new WaitCallback(Order), tpp);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void Order(Object _orderRequestVO)
        {
            AutoResetEvent semap = null;
            try
            {
                #region 下单 处理
                ThreadPoolParameter tpp = (ThreadPoolParameter)_orderRequestVO;
                semap = tpp.Semaphores;
                // Reset here and Set in the finally on every path, so FormClosed's WaitOne blocks
                // only while this call is in progress.
                semap.Reset();
                OrderRequestVO orderRequestVO = (OrderRequestVO)tpp.obj;
                // A blocking server call made on the pool thread, so the UI stays responsive.
                ResponseVO responseVO = _ParentForm.dataProcess.Order(orderRequestVO);

                ResponseVO responseVOFSJC = null;

                Boolean bNetWorkflag = false;
                // On a null or failed response, a system-time query distinguishes a network
                // problem from a business rejection. A nonzero RetCode from that query sets
                // bNetWorkflag, and OrderMessage then closes the form instead of showing the order
                // error.
                if (responseVO == null || responseVO.RetCode != 0)
                {
                    SysTimeQueryRequestVO sysRequestVO = new SysTimeQueryRequestVO();
                    sysRequestVO.UserID = Global.UserID;
                    sysRequestVO.AgencyNo = orderRequestVO.AgencyNo;
                    sysRequestVO.AgencyPhonePassword = orderRequestVO.AgencyPhonePassword;
                    SysTimeQueryResponseVO queryRespons = _ParentForm.dataProcess.TradeLibrary.GetSysTime(sysRequestVO);
                    if (queryRespons.RetCode != 0)
                    {
                        bNetWorkflag = true;
                    }
                }
                // HandleCreated waits for the window handle before BeginInvoke passes the result
                // to the UI thread.
                ResponseVOSCallback d = OrderMessage;
                HandleCreated();
                this.BeginInvoke(d, new object[] { responseVO, responseVOFSJC, bNetWorkflag });

                #endregion
            }
            catch (Exception e)
            {
                Logger.wirte(e);
                try
                {
                    // On any exception the UI still gets a callback with null results, shown as an
                    // unknown error. This happens only when a handle exists, because BeginInvoke
                    // needs one.
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(new ResponseVOSCallback(OrderMessage), new object[] { null, null, false });
                    }
                }
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
            }
            finally
            {
                if (semap != null)
                {
                    semap.Set();
                }
            }
        }

        private void OrderMessage(ResponseVO responseVO,
            ResponseVO responseVOFSJC,
            Boolean bNetWorkflag)
        {
            try
            {
                // Runs on the UI thread, and moves focus to the trade type combo first.
                comboBoxTradeType.Focus();
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    // When there is a reverse-listing response, its own RetCode chooses between
                    // plain success and "buy-back succeeded, listing failed" with its message. In
                    // both cases the buy-back itself succeeded, so the form closes as OK.
                    if (responseVOFSJC != null)
                    {
                        if (responseVOFSJC != null && responseVOFSJC.RetCode == 0)
                        {
                            MessageForm fom2 = new MessageForm("提示", "操作成功！", 1, StatusBarType.INFORMATION);
                            fom2.Owner = this;
                            fom2.ShowDialog();
                            fom2.Dispose();
                        }
                        else
                        {
                            string errorMSg = String.Format("{0} \r\n失败原因:{1}", "回购成功，摘牌失败!", responseVOFSJC.RetMessage);
                            MessageForm fom2 = new MessageForm("错误", errorMSg, 1, StatusBarType.HINTERROR);
                            fom2.Owner = this;
                            fom2.ShowDialog();
                            fom2.Dispose();
                        }
                    }
                    else
                    {
                        MessageForm fom2 = new MessageForm("提示", "操作成功！", 1, StatusBarType.INFORMATION);
                        fom2.Owner = this;
                        fom2.ShowDialog();
                        fom2.Dispose();
                    }
                    this._IsCloseButtonOKOrCancel = true;
                    this.Close();
                }
                else
                {
                    // On a network failure the form closes right away. The return skips releasing
                    // the controls and the mask, because the form is closing.
                    if (bNetWorkflag == true)
                    {
                        MessageForm fom2 = new MessageForm("操作提示", "您的网络状态异常!", 1, StatusBarType.HINTERROR);
                        fom2.Owner = this;
                        fom2.ShowDialog();
                        fom2.Dispose();

                        this.Close();
                        return;
                    }
                    // Other failures show "RetMessage[RetCode]"; for example, message X with code
                    // 5 becomes "X[5]". A null response keeps the unknown-error text. The live
                    // FailShowDialog setting chooses between a dialog and the status bar.
                    String msg = "未知异常!";

                    if (responseVO != null)
                    {
                        msg = string.Format("{0}[{1}]", responseVO.RetMessage, responseVO.RetCode);
                    }
                    if (IniData.GetInstance().FailShowDialog)
                    {
                        MessageForm fom2 = new MessageForm("系统提示", msg, 1, StatusBarType.HINTERROR);
                        fom2.Owner = this;
                        fom2.ShowDialog();
                        fom2.Dispose();
                    }
                    else
                    {
                        FillInfoText(msg, StatusBarType.HINTERROR, true);
                    }
                }
                // Reached after a success and after ordinary failures. On failure this unlocks the
                // buttons, resumes the price refresh and brings the panel back.
                this.SetSubmitControls(false);
                this.ActiveSubmitMask(false);
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        private void OrderX(SetLossProfitRequestVO orderRequestVO)
        {
            try
            {
                #region 面板提示、界面控制
                // Queues the work the same way as Order and shares waitHandles[0], but the worker
                // calls SetLossProfit and reports through OrderMessageX.
                this.ActiveSubmitMask(true);
                #endregion

                #region 线程处理下单
                Logger.wirte(MsgType.Normal, "下单线程提交，等待程序处理");

                ThreadPoolParameter tpp = new ThreadPoolParameter();
                tpp.obj = orderRequestVO;
                tpp.Semaphores = (AutoResetEvent)waitHandles[0];
                WaitCallback waitCallback1 = new WaitCallback(OrderX);
                ThreadPool.QueueUserWorkItem(waitCallback1, tpp);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void OrderX(Object _orderRequestVO)
        {
            AutoResetEvent semap = null;
            try
            {
                #region 下单 处理
                ThreadPoolParameter tpp = (ThreadPoolParameter)_orderRequestVO;
                semap = tpp.Semaphores;
                // Reset and Set bracket the call exactly as in Order, so FormClosed also waits for
                // this worker.
                semap.Reset();
                SetLossProfitRequestVO orderRequestVO = (SetLossProfitRequestVO)tpp.obj;
                // There is no network probe on this path; a null or failed response goes straight
                // to OrderMessageX.
                ResponseVO responseVO = _ParentForm.dataProcess.SetLossProfit(orderRequestVO);

                ResponseVOCallback resultCallback = OrderMessageX;
                HandleCreated();
                this.BeginInvoke(resultCallback, new object[] { responseVO });

                #endregion
            }
            catch (Exception e)
            {
                Logger.wirte(e);
                try
                {
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(new ResponseVOCallback(OrderMessageX), new object[] { null });
                    }
                }
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
            }
            finally
            {
                if (semap != null)
                {
                    semap.Set();
                }
            }
        }

        private void OrderMessageX(ResponseVO responseVO)
        {
            try
            {
                comboBoxTradeType.Focus();
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    MessageForm fom2 = new MessageForm("系统提示", "操作成功！", 1, StatusBarType.INFORMATION);
                    fom2.Owner = this;
                    fom2.ShowDialog();
                    fom2.Dispose();
                    this._IsCloseButtonOKOrCancel = true;
                    this.Close();
                }
                else
                {
                    // A null response, caused by an exception in the worker, reads as an unknown
                    // error. Unlike OrderMessage, no RetCode is appended.
                    String msg = responseVO != null ? responseVO.RetMessage : "未知异常!";
                    if (IniData.GetInstance().FailShowDialog)
                    {
                        MessageForm fom2 = new MessageForm("系统提示", msg, 1, StatusBarType.HINTERROR);
                        fom2.Owner = this;
                        fom2.ShowDialog();
                        fom2.Dispose();
                    }
                    else
                    {
                        FillInfoText(msg, StatusBarType.HINTERROR, true);
                    }
                }
                // Releases the buttons, the price refresh and the mask after a failure so the user
                // can retry.
                this.SetSubmitControls(false);
                this.ActiveSubmitMask(false);
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        //获取买卖方向
        private String GetBuySell()
        {
            // Returns an empty string when neither hidden radio is checked. The callers'
            // Convert.ToInt16 then throws into their catch.
            String buyOrSell = String.Empty;
            try
            {
                if (this.radioButtonBuy.Checked)
                {
                    buyOrSell = ((int)BuySell.BUY).ToString("d");
                }
                else if (this.radioButtonSell.Checked)
                {
                    buyOrSell = ((int)BuySell.SALE).ToString("d");
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return buyOrSell;
        }

        private void UpdateOrderConfirmSetting()
        {
            try
            {
                // Writes only when the value has changed: it updates the shared IniData and saves
                // ShowDialog under section Set of {UserID}Trade.ini, which BindOrderComfirm later
                // loads.
                if (checkBoxConfirm.Checked != IniData.GetInstance().ShowDialog)
                {
                    IniData.GetInstance().ShowDialog = checkBoxConfirm.Checked;
                    IniFile Inifile = new IniFile(Global.UserID + "Trade.ini", Global.UserOutPath);
                    Inifile.IniWriteValue("Set", "ShowDialog", IniData.GetInstance().ShowDialog.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region 回调函数
        private void numericUpDownDianCha_TextChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownQty_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ESC退出窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PWarehouseForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so Esc reaches the form even while a child control has focus,
                // and it closes the form the same way Cancel does.
                Keys key = e.KeyCode;
                if (key == Keys.Escape)
                {
                    _ParentForm.HQRefreashed -= new TMainForm.RefreshHQHanlder(BindTextBoxSHQ);
                    this._IsCloseButtonOKOrCancel = false;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void buttonmax_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills in the whole holding, the largest quantity the submit checks accept.
                numericUpDownQty.Text = HoldCount.ToString();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 关闭回购窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PWarehouseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Blocks the UI thread until any order or stop-setting worker has set its event. Each
            // WaitOne consumes one AutoResetEvent signal.
            foreach (System.Threading.WaitHandle waitHandle in waitHandles)
            {
                waitHandle.WaitOne();
            }
            // Unsubscribes again, which covers closes that did not go through Cancel or Esc, and
            // clears the global open flag.
            _ParentForm.HQRefreashed -= new TMainForm.RefreshHQHanlder(BindTextBoxSHQ);
            Global.IsOpenPWarehouse = false;
        }

        private void ShowError(String msg)
        {
            // Uses the FailShowDialog value captured at construction to choose between a warning
            // dialog and the status bar text.
            if (_FailShowDialog)
            {
                MessageForm fom = new MessageForm("提示", msg, 1, StatusBarType.WARNING);
                fom.ShowDialog();
            }
            else
            {
                FillInfoText(string.Format(msg), StatusBarType.HINTERROR, true);
            }
        }

        /// <summary>
        /// 回购时检查客户的价差和反手摘牌数量
        /// </summary>
        /// <param name="tradeType">指令类型</param>
        /// <returns>true-检查通过；false-检查存在错误</returns>
        private Boolean DataCheckOn(String tradeType)
        {
            Boolean flag = true;
            string errorMSg = "";

            // Only the market type is checked; stop-setting submissions always pass.
            if (tradeType == ((int)TradeInterface.Zenvovel.DataVO.TradeType.HQ).ToString("d"))
            {
                //价差允许的情况下检查是否存在错误
                if (checkBoxDianCha.Checked)
                {
                    try
                    {
                        // A parse check first, then a range check. With a range of 0..20, "25" is
                        // refused with the allowed range in the message, and focus returns to the
                        // spinner.
                        Convert.ToInt32(this.numericUpDownDianCha.Text);
                    }
                    catch (Exception)
                    {
                        errorMSg = "请输入正确的'允许成交价和报价的最大价差'！";
                        flag = false;
                        numericUpDownDianCha.Focus();
                        ShowError(errorMSg);
                        return flag;
                    }
                    if (Convert.ToInt32(this.numericUpDownDianCha.Text) > DianChaMaxValue ||
                        Convert.ToInt32(this.numericUpDownDianCha.Text) < DianChaMinValue)
                    {
                        errorMSg = "请填写正确价差。" + string.Format("可设置价差范围最小{0}、最大{1}！", DianChaMinValue.ToString("f0"), DianChaMaxValue.ToString("f0"));
                        flag = false;
                        numericUpDownDianCha.Focus();
                        ShowError(errorMSg);
                        return flag;
                    }
                }
                //反手摘牌勾选的情况下检查是否存在错误
                if (checkBoxFSJC.Checked)
                {
                    try
                    {
                        // The same two steps for the reverse-listing quantity, checked against
                        // FSJCMinValue..FSJCMaxValue rather than the spinner's 0..99999.
                        Convert.ToInt32(this.numericUpDownFSJC.Text);
                    }
                    catch (Exception)
                    {
                        errorMSg = "请输入正确的反手摘牌数量！";
                        flag = false;
                        numericUpDownFSJC.Focus();
                        ShowError(errorMSg);
                        return flag;
                    }
                    if (Convert.ToInt32(this.numericUpDownFSJC.Text) > FSJCMaxValue ||
                        Convert.ToInt32(this.numericUpDownFSJC.Text) < FSJCMinValue)
                    {
                        errorMSg = "请填写正确反手摘牌数量。" + string.Format("可设置反手摘牌范围最小{0}、最大{1}！", FSJCMinValue.ToString("f0"), FSJCMaxValue.ToString("f0"));
                        flag = false;
                        numericUpDownFSJC.Focus();
                        ShowError(errorMSg);
                        return flag;
                    }
                }
            }
            return flag;
        }
        #region 全角转化半角
        /// <summary>
        /// 全角转化半角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsChar(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Full-width characters U+FF01..U+FF5D are shifted down by 65248 to their ASCII
                // counterparts U+0021..U+007D. Full-width '５' (65301) becomes '5' (53), so digits
                // typed with a full-width input method still reach the spinner as ordinary digits.
                if (e.KeyChar >= 65281 && e.KeyChar <= 65373)
                {
                    e.KeyChar = (char)(e.KeyChar - 65248);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.Error, ex.Message);
            }
        }

        private void numericUpDownQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key character 22 is marked handled so the spinner ignores it. The full-width
            // conversion still runs on every key.
            if (e.KeyChar == 22)
            {
                e.Handled = true;
            }
            IsChar(sender, e);
        }

        private void numericUpDownZS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filtering as the quantity spinner.
            if (e.KeyChar == 22)
            {
                e.Handled = true;
            }
            IsChar(sender, e);
        }

        private void numericUpDownZY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filtering as the quantity spinner.
            if (e.KeyChar == 22)
            {
                e.Handled = true;
            }
            IsChar(sender, e);
        }

        private void numericUpDownDianCha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filtering as the quantity spinner.
            if (e.KeyChar == 22)
            {
                e.Handled = true;
            }
            IsChar(sender, e);
        }

        private void numericUpDownFSJC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filtering as the quantity spinner.
            if (e.KeyChar == 22)
            {
                e.Handled = true;
            }
            IsChar(sender, e);
        }
        #endregion
        private void PWarehouseForm_Load(object sender, EventArgs e)
        {
            // Nothing is bound when CardId is not in the card list: the form opens with its
            // designer defaults and is not subscribed to price updates.
            CardInfoList cardInfoList = GlobalInfo.g_cCardInfoList.CopyLock();
            if (cardInfoList != null && cardInfoList.ContainLock(this.CardId))
            {
                CardInfo cardinfo = cardInfoList.GetLock(this.CardId);
                this._CurrentCommodityId = cardinfo.COMMODITY_ID;
                #region 绑定指令类型
                // The trade type is bound first, because SetGroupBox reads the selected item to
                // pick a panel.
                this.BindTradeType();
                this.SetGroupBox();
                #endregion
                #region 绑定商品
                this.BindCommodity(_CurrentCommodityId);
                #endregion
                #region 设置买卖方向
                // The buy-back runs opposite to the held card: a buy card gives a sell-back, and
                // any other value gives a buy-back. This must come before BindTextBoxSHQ and
                // SetZSZYSign, which depend on the direction.
                if (cardinfo.BuyOrSell == ((int)BuySell.BUY).ToString("d"))
                {
                    this._BuySell = ((int)BuySell.SALE).ToString("d");
                }
                else
                {
                    this._BuySell = ((int)BuySell.BUY).ToString("d");
                }
                this.SetBuySell(_BuySell);
                #endregion
                #region 绑定交易商下拉列表
                this.BandMemberList(cardinfo.FIRM_ID);
                #endregion
                #region  绑定持仓量
                // Must follow the trade type binding, because BindHoldCount locks the quantity for
                // the stop panel.
                this.BindHoldCount();
                #endregion
                #region 绑定有效时间
                this.BindValidTime();
                #endregion
                #region 绑定客户价差
                this.BindCustomerDianCha();
                #endregion
                #region 绑定确认信息
                this.BindOrderComfirm();
                #endregion
                #region 绑定反手摘牌数量
                this.BindFSJCQty();
                #endregion
                #region 设置市价实时显示
                // One immediate refresh fills the prices and stop references before the
                // subscription below keeps them current.
                this.BindTextBoxSHQ();
                #endregion
                #region 设置止损止盈符号
                this.SetZSZYSign();
                #endregion
                #region 添加市价实时刷新事件
                _ParentForm.HQRefreashed += new TMainForm.RefreshHQHanlder(BindTextBoxSHQ);
                #endregion
                #region 显示平铺止损止盈数值
                // The caller's stop values are written last, after BindCommodity has given the
                // spinners their step and decimals.
                this.numericUpDownZS.TextVal = _StopLoss;
                this.numericUpDownZY.TextVal = _StopProfit;
                #endregion
            }
        }
        private void BindHoldCount()
        {
            try
            {
                #region 设置回购数量及范围
                // The spinner accepts 0..99999 and starts at HoldCount. The label shows
                // 1..HoldCount, for example "(可填范围：1-10)" when 10 are held, which is the range the
                // submit checks enforce.
                numericUpDownQty.Maximum = 99999;
                numericUpDownQty.Minimum = 0;
                numericUpDownQty.Value = HoldCount;
                labelQtyScope.Text = string.Format("(可填范围：{0}-{1})", 1, HoldCount);
                #endregion
                // When setting stops, the quantity is fixed at the whole holding: the spinner is
                // disabled and the max button and range label are hidden.
                if (CloseTradeType == TradeInterface.Zenvovel.DataVO.TradeType.PF)
                {
                    numericUpDownQty.Enabled = false;
                    buttonmax.Visible = false;
                    labelQtyScope.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 其他

        /// <summary>
        /// Win32 keybd_event import for synthesising a key press or release; the parameter comments
        /// give the flag values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(
        byte bVk, //虚拟键值
        byte bScan,// 一般为0
        int dwFlags, //这里是整数类型 0 为按下，2为释放
        int dwExtraInfo //这里是整数类型 一般情况下设成为 0
        );

        /// <summary>
        /// Must be set before Load; it selects the card, its quote and the trader entry.
        /// </summary>
        public string CardId
        {
            get { return _CardId; }
            set { _CardId = value; }
        }

        /// <summary>
        /// Must be set before Load. BindHoldCount, the quantity hint, the max button and both
        /// submit range checks use it.
        /// </summary>
        public int HoldCount
        {
            get { return _HoldCount; }
            set { _HoldCount = value; }
        }

        /// <summary>
        /// Empty means a close against the total holding, and a numeric id means one holding. The
        /// stop panel requires a numeric id.
        /// </summary>
        public string HoldID
        {
            get { return _HoldID; }
            set { _HoldID = value; }
        }

        public Boolean IsCloseFromTotalHolding
        {
            get { return _IsCloseFromTotalHolding; }
            set { _IsCloseFromTotalHolding = value; }
        }

        /// <summary>
        /// True only after OrderMessage or OrderMessageX has reported success.
        /// </summary>
        public Boolean IsCloseButtonOKOrCancel
        {
            get { return _IsCloseButtonOKOrCancel; }
            set { _IsCloseButtonOKOrCancel = value; }
        }

        public Boolean IsCloseSpecificOrder
        {
            get { return _IsCloseSpecificOrder; }
            set { _IsCloseSpecificOrder = value; }
        }

        /// <summary>
        /// Selects the panel and the request type in Load, so it must be set before Load.
        /// </summary>
        public TradeInterface.Zenvovel.DataVO.TradeType CloseTradeType
        {
            get { return _CloseTradeType; }
            set { _CloseTradeType = value; }
        }

        /// <summary>
        /// Initial stop-loss text, written to its spinner at the end of Load.
        /// </summary>
        public string StopLoss
        {
            get { return _StopLoss; }
            set { _StopLoss = value; }
        }

        /// <summary>
        /// Initial stop-profit text, written to its spinner at the end of Load.
        /// </summary>
        public string StopProfit
        {
            get { return _StopProfit; }
            set { _StopProfit = value; }
        }
        /// <summary>
        /// Read-only; true only during the synchronous part of buttonSubmit_Click.
        /// </summary>
        public Boolean IsWaitCommit
        {
            get { return _waitCommit; }
        }


        /// <summary>
        /// Overwritten in Load with the card's commodity, so a value set beforehand does not
        /// survive a Load that finds the card.
        /// </summary>
        public string CurrentCommodityId
        {
            get { return _CurrentCommodityId; }
            set { _CurrentCommodityId = value; }
        }

        public string CurrentBuySell
        {
            get { return _CurrentBuySell; }
            set { _CurrentBuySell = value; }
        }
        #endregion
        #endregion
    }
}
