/*
 * Runs the two-step delivery request dialog: the user picks a commodity, a special member, a
 * delivery spec, a quantity, a warehouse, a pickup date and a six-digit pickup password, reviews
 * them read-only, then submits. Load opens a Terminal connection and fills the commodity list.
 * Setting each combo box's SelectedIndex to 0 triggers a chain of SelectedIndexChanged handlers
 * that refill the next control in turn: commodity, then member, then specs, warehouse and quantity
 * bounds, then the pickup date window. CheckData gates both the move to the confirm step and the
 * final submit. SubmitOrder sends the request, and MsgResponse handles the reply on the UI thread,
 * reports it to the parent form and closes the dialog.
 */
using System;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary;
using TradeClientApp.Library;
using System.Collections.Generic;
using PMESMessage;
using System.Text.RegularExpressions;
using ToolsLibrary.util;
using System.Data;

namespace TradeClientApp
{
    public partial class NewOrdersXH : Form
    {
        /// <summary>
        /// Signature used by SetTextSHQ to re-post itself onto the UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Connection opened in Load, used by SubmitOrder to send the request and raising
        /// MessageReceived for replies.
        /// </summary>
        private Terminal m_oTerminal;
        /// <summary>
        /// Sender identity for outgoing messages, built in Load from the form's ToString and its
        /// window handle.
        /// </summary>
        private string m_szIdentity = string.Empty;
        /// <summary>
        /// Owning main form; supplies the HQRefreashed price event and receives the result text
        /// through displaySettlementInfo.
        /// </summary>
        private TMainForm _ParentForm;
        /// <summary>
        /// Re-entrancy guard for BindTextBoxSHQ: false while a refresh is running, so a refresh
        /// that starts meanwhile returns at once.
        /// </summary>
        private bool RefreshGNFlag = true;
        /// <summary>
        /// Pickup window, in days after the service date; BindTextDate writes both offsets and
        /// CheckData reads them. With service date the 10th, MinDate 2 and MaxDate 7 allow pickup
        /// from the 12th through the 17th, inclusive.
        /// </summary>
        private int MinDate;
        private int MaxDate;
        /// <summary>
        /// Signature used to call the parent's displaySettlementInfo through BeginInvoke.
        /// </summary>
        private delegate void StringObjCallback(object _commodityItem);

        /// <summary>
        /// Commodity whose price BindTextBoxSHQ shows; comboBoxCommodity_SelectedIndexChanged sets
        /// it directly through the backing field.
        /// </summary>
        public string CurrentCommodityId
        {
            get
            {
                return _CurrentCommodityId;
            }
            set
            {
                _CurrentCommodityId = value;
            }
        }
        private string _CurrentCommodityId = string.Empty;

        public Dictionary<string, SettlementCommodityInfo> SettlementCommodityInfo
        {
            get { return _SettlementCommodityInfo; }
            set { _SettlementCommodityInfo = value; }
        }
        private Dictionary<string, SettlementCommodityInfo> _SettlementCommodityInfo = new Dictionary<string, SettlementCommodityInfo>();
        /// <summary>
        /// The parent must be given before Load runs, because Load subscribes to its HQRefreashed
        /// event.
        /// </summary>
        public NewOrdersXH(TMainForm parent)
        {
            InitializeComponent();
            _ParentForm = parent;
        }

        private void NewOrdersXH_Load(object sender, EventArgs e)
        {
            try
            {
                // Reading Handle creates the window handle if it does not exist yet, so the
                // identity is unique per open dialog instance.
                m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
                m_oTerminal = new Terminal();
                m_oTerminal.Identity = m_szIdentity;
                m_oTerminal.ServiceSite = TransferStation.ServerSite;
                // Subscribe before Connect so that no reply can arrive without a handler.
                m_oTerminal.MessageReceived += Message_MessageReceived;
                m_oTerminal.Connect(TransferStation.ServerSite);

                // Fills the commodity list. Selecting the first entry cascades through every
                // dependent control before the lines below run.
                BindCommodity();
                // Keep the displayed sell price in step with each quote refresh from the main
                // form; the call after this paints it once right away.
                _ParentForm.HQRefreashed += BindTextBoxSHQ;
                BindTextBoxSHQ();
                // Start with the input panels visible and the "please wait" mask hidden.
                ActiveSubmitMask(false);
                // Hooked only after the first binding, so the cascade above sets the total label
                // through its own explicit TextChanged_qty calls.
                numericUpDownQty.TextChanged += TextChanged_qty;
                // Default pickup date is the trade date; CheckData still requires it to lie inside
                // the window built from the service date.
                dtp_PickUp.Value = GlobalInfo.g_dtTradeDate;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void BindCommodity()
        {
            try
            {
                GlobalInfo.g_cSettlementCommodityList.GetLockCommodityIDList();
                comboBoxCommodity.Items.Clear();
                // Works on a copy of the global hedging-holdings list, which holds one entry per
                // commodity and member pair.
                Holdhedgingquerylist commoditys = GlobalInfo.g_cHoldhedgingquerylist.CopyLock();
                foreach (Holdhedging model in commoditys)
                {
                    string commodityName;
                    // Commodities with no entry in Global.CommodityData have no display name and
                    // are left out.
                    if (Global.CommodityData.ContainsKey(model.CommodityID))
                    {
                        commodityName = Global.CommodityData[model.CommodityID]
                            .CommodityName;
                        string commodityId = model.CommodityID;
                        bool isExist = false;
                        // The same commodity appears once for every member holding it, so an item
                        // is added only if its id is not already listed.
                        foreach (CBListItem item in comboBoxCommodity.Items)
                        {
                            if (item.Key == commodityId)
                            {
                                isExist = true;
                            }
                        }
                        if (!isExist)
                        {
                            CBListItem commodityItem = new CBListItem(commodityId, commodityName);
                            comboBoxCommodity.Items.Add(commodityItem);
                        }
                    }
                }

                // Changing the selection from none to the first item raises
                // comboBoxCommodity_SelectedIndexChanged, which starts the binding cascade.
                if (comboBoxCommodity.Items.Count > 0)
                {
                    comboBoxCommodity.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }

        }
        /// <summary>
        /// 绑定特别会员
        /// </summary>
        /// <param name="commodityId"></param>
        private void BindFirm(string commodityId)
        {
            try
            {
                CBFirm.Items.Clear();
                // Ids of the members holding this commodity. Each id is combined with the
                // commodity id to look up that member's holding record.
                List<string> FinalIDList = GlobalInfo.g_cHoldhedgingquerylist.GetLockFinalIDList(commodityId);
                foreach (string finalId in FinalIDList)
                {
                    string strKey = string.Empty;
                    // Keys are the commodity id followed directly by the member id, with no
                    // separator; BindQty, BindSpecifications, BindTextDate and BindWarehouse build
                    // the same key.
                    strKey = string.Format("{0}{1}", commodityId, finalId);
                    Holdhedging model = GlobalInfo.g_cHoldhedgingquerylist.GetLock(strKey);
                    string name = model.FinalName;
                    string firmid = finalId;
                    CBListItem tmpCBSpecificationItem = new CBListItem(firmid, name);
                    CBFirm.Items.Add(tmpCBSpecificationItem);
                }

                // Selecting the first member raises CBFirm_SelectedIndexChanged, which rebinds
                // specs, warehouses and quantity for this pair.
                if (CBFirm.Items.Count > 0)
                {
                    CBFirm.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// 绑定持有凭证
        /// </summary>
        /// <param name="commodityId"></param>
        private void BindQty(string commodityId, string firmid)
        {
            try
            {
                // Total quantity held for this commodity and member pair.
                int crvo = 0;//凭证总量
                decimal minQty = 0;
                int scale = 0;
                int maxQty = 0;
                string strKey = string.Empty;
                strKey = string.Format("{0}{1}", commodityId, firmid);
                Holdhedging model = GlobalInfo.g_cHoldhedgingquerylist.GetLock(strKey);
                crvo = Convert.ToInt32(model.Quantity);
                // The selected spec item's Key holds the spec's scale (see BindSpecifications),
                // i.e. how much one delivery unit consumes.
                scale = Convert.ToInt32(((CBListItem)CBSpecifications.SelectedItem).Key);
                // A zero scale would divide by zero, so it yields no deliverable units.
                if (scale == 0)
                {
                    maxQty = 0;
                }
                else
                {
                    // Integer division rounds down to whole units. A holding of 25 with scale 10
                    // gives maxQty 2, so the range shown is 1-2. A holding of 5 gives 0 and the
                    // range 0-0.
                    maxQty = Convert.ToInt32(crvo / scale);
                }

                // The minimum is 1 only when at least one unit is possible; otherwise both bounds
                // stay 0, and CheckData then rejects the zero quantity.
                if (maxQty > 0)
                {
                    minQty = new decimal(1);
                }
                labelQtyScope.Text = string.Format("(可填范围：{0}-{1})", minQty, maxQty);
                numericUpDownQty.Maximum = maxQty;
                numericUpDownQty.Minimum = minQty;
                // The quantity starts at the largest allowed value, which button1 ("最大") also
                // restores.
                numericUpDownQty.Value = maxQty;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// 绑定交收规格
        /// </summary>
        /// <param name="commodityId"></param>
        private void BindSpecifications(string commodityId, string firmid)
        {
            try
            {
                // Clearing resets the selection, so setting index 0 below raises
                // CBSpecifications_SelectedIndexChanged again even if the first item was already
                // chosen.
                CBSpecifications.Items.Clear();
                string strKey = string.Empty;
                strKey = string.Format("{0}{1}", commodityId, firmid);
                SettlementCommodityList tmpSettlementCommodityList = GlobalInfo.g_cSettlementCommodityList.CopyLock();
                SettlementCommodity model = tmpSettlementCommodityList.GetLock(strKey);
                // With no settlement record for this pair the list stays empty, and CheckData
                // later refuses to continue.
                if (model != null)
                {
                    foreach (Norms norms in model.m_NormsList)
                    {
                        // Item Key is the scale and Value is the unit text. BindQty divides by the
                        // Key; BindTextDate, TextChanged_qty and SubmitOrder use the Value.
                        string name = norms.m_unit.ToString();
                        string value = norms.m_scale.ToString();
                        CBListItem tmpCBSpecificationItem = new CBListItem(value, name);
                        CBSpecifications.Items.Add(tmpCBSpecificationItem);
                    }
                    if (CBSpecifications.Items.Count > 0)
                    {
                        CBSpecifications.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// 绑定并刷新商品行情
        /// </summary>
        private void BindTextBoxSHQ()
        {
            try
            {
                if (!RefreshGNFlag)
                {
                    return;
                }
                // Lowered until the refresh ends; each normal exit below sets it back to true.
                RefreshGNFlag = false;
                Dictionary<string, CommData> commDatas = null;
                string CurrentCommodityid = this._CurrentCommodityId;
                // Only the reference to the quote dictionary is taken under the shared lock; the
                // lookups after it work on that reference.
                lock (Global.HQCommDataLock)
                {
                    if (Global.HQCommData == null)
                    {
                        RefreshGNFlag = true;
                        return;
                    }
                    commDatas = Global.gHQCommData;
                }

                // Nothing is written unless both a quote and commodity details exist for the
                // current commodity, so an empty selection leaves the old text.
                if (commDatas != null && commDatas.ContainsKey(CurrentCommodityid)
                    && Global.CommodityData != null && Global.CommodityData.ContainsKey(CurrentCommodityid))
                {
                    CommodityInfo commodityinfo = Global.CommodityData[CurrentCommodityid];
                    if (commodityinfo != null)
                    {
                        // Number of decimals used for this commodity's price. For example, 2
                        // decimals format a sell price of 1234.5 as "1234.50".
                        int minSpread = BizController.GetMinSpreadPriceCount(commodityinfo);
                        CommData hqsinfo = commDatas[CurrentCommodityid];

                        SetTextSHQ(hqsinfo.SellPrice.ToString(String.Format("f{0}", minSpread)));
                    }
                }
                RefreshGNFlag = true;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// 刷新文本
        /// </summary>
        /// <param name="text"></param>
        void SetTextSHQ(string text)
        {
            try
            {
                // The price event may be raised outside the UI thread; then the call is queued
                // with BeginInvoke and runs again on the UI thread.
                if (textBoxSHQ.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetTextSHQ);
                    if (this != null) BeginInvoke(d, new object[] { text });
                }
                else
                {
                    textBoxSHQ.Text = text;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void BindTextDate(string commodityid, string firmid, string specifications)
        {
            try
            {
                string strKey = string.Empty;
                strKey = string.Format("{0}{1}", commodityid, firmid);
                // Reset first so that a pair or spec with no matching norm leaves a window of 0 to
                // 0 days, allowing only the service date itself.
                MinDate = 0;
                MaxDate = 0;

                SettlementCommodityList tmpSettlementCommodityList = GlobalInfo.g_cSettlementCommodityList.CopyLock();
                SettlementCommodity model = tmpSettlementCommodityList.GetLock(strKey);
                if (model != null)
                {
                    foreach (Norms norms in model.m_NormsList)
                    {
                        // Matches by unit text, the Value of the selected spec item. If several
                        // norms share the unit, the last one wins.
                        if (norms.m_unit.Equals(specifications))
                        {
                            MinDate = Convert.ToInt32(norms.m_sSettlementMinDate);
                            MaxDate = Convert.ToInt32(norms.m_sSettlementMaxDate);
                        }
                    }
                }

                // Both limits are whole days counted from the service date's midnight. CheckData
                // computes them again the same way.
                string s_MinDate = GlobalInfo.g_dtServiceDate.Date.AddDays(MinDate).ToString("yyyy-MM-dd");
                string s_MaxDate = GlobalInfo.g_dtServiceDate.Date.AddDays(MaxDate).ToString("yyyy-MM-dd");
                string s_ts = String.Format("最近提货日期：{0}\r\n最远提货日期：{1}", s_MinDate, s_MaxDate);
                lb_ts.Text = s_ts;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void BindWarehouse(string commodityId, string firmid)
        {
            try
            {
                string strKey = string.Empty;
                strKey = string.Format("{0}{1}", commodityId, firmid);
                comboBoxWarehouse.Items.Clear();
                WarehouseInfoList tmpWarehouseInfoList = GlobalInfo.g_cWarehouseInfoList.CopyLock();
                // A warehouse is listed once for each of its settlement entries that matches both
                // the commodity and the member.
                foreach (WarehouseInfo model in tmpWarehouseInfoList)
                {
                    foreach (CommodityID model2 in model.m_SettlementCommodityList)
                    {
                        if (model2.m_id == commodityId && model2.m_firmId == firmid)
                        {
                            string name = model.m_szWarehouseName.ToString();
                            string value = model.m_szWarehouseID.ToString();
                            CBListItem tmpCBSpecificationItem = new CBListItem(value, name);
                            comboBoxWarehouse.Items.Add(tmpCBSpecificationItem);
                        }
                    }
                }

                // Selecting the first warehouse raises comboBoxWarehouse_SelectedIndexChanged,
                // which fills the contact labels below the form.
                if (comboBoxWarehouse.Items.Count > 0)
                {
                    comboBoxWarehouse.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        #region msg
        /// <summary>
        /// 接收服务端返回消息的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                // The payload travels in the message's Annex and is expected to be a
                // MessageStruct.
                MessageStruct msg = (MessageStruct)e.Message.Annex;
                GlobalInfo.Del_MessageResponse msgResponseDelegate = new GlobalInfo.Del_MessageResponse(MsgResponse);
                // MsgResponse is queued onto the form's UI thread; a message that arrives before
                // the window handle exists is dropped.
                if (IsHandleCreated) BeginInvoke(msgResponseDelegate, new object[] { msg });
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
            }
        }

        /// <summary>
        /// 来自服务端的相应响应
        /// </summary>
        /// <param name="msg"></param>
        private void MsgResponse(MessageStruct msg)
        {
            try
            {
                // Only settlement replies have any effect here; sync messages fall through, but
                // the finally block still hides the wait mask.
                switch (msg.MsgId)
                {
                    case (int)enBSSessionMessageID_s.BATCH_SYNC_S2C:
                        break;
                    case (int)enCommMessageID_s.COMM_SYNC_S2C:
                        break;
                    case (int)enBizRequestMessageID_c.BIZ_RESPONSE_SETTLE_c:
                        // A Response-type message with a result DataTable means success. A
                        // Response without that table changes nothing but the mask.
                        if (msg.MsgType == enClientMessageType.Response)
                        {
                            MyDictionary<string, object> ResMsg = msg.Content as MyDictionary<string, object>;
                            if (ResMsg != null && ResMsg.ContainsKey(SystemKey.xml_resp_resultlist))
                            {
                                DataTable SettlementInfoData = ResMsg.GetTypeData<DataTable>(SystemKey.xml_resp_resultlist);
                                if (SettlementInfoData != null)
                                {
                                    MessageBox.Show("现货交收成功！", "提示");
                                    string tmpString = "交收申请成功";
                                    // Sends the result text to the main form through BeginInvoke,
                                    // so it runs after this handler returns and the dialog is
                                    // closed.
                                    StringObjCallback d = new StringObjCallback(_ParentForm.displaySettlementInfo);
                                    BeginInvoke(d, new object[] { tmpString.ToString() });
                                    this.Close();
                                }
                            }
                        }
                        else
                        {
                            // Any other message type carries a ServiceMsgHead, or something else
                            // that is shown as text when the cast gives null.
                            ServiceMsgHead ResMsg = msg.Content as ServiceMsgHead;
                            string tmpString = "";
                            if (ResMsg == null)
                            {
                                tmpString = string.Format("提交失败: {0}", msg.Content.ToString());
                                MessageBox.Show(string.Format("提交失败: {0}", msg.Content.ToString()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (ResMsg.RetCode == 2100)
                            {
                                // RetCode 2100 means accepted for processing: a new GUID is
                                // created and registered for status polling, and the text passed
                                // to the parent stays empty.
                                MessageBox.Show("交收申请单受理成功！", "提示");
                                GlobalInfo.GetGuidId();
                                GlobalInfo.g_cSettlementStatusInquire.AddGuuID(GlobalInfo.g_szGuid);
                            }
                            else
                            {
                                tmpString = string.Format("提交失败: {0} [{1}]", ResMsg.RetMessage, ResMsg.RetCode);
                                MessageBox.Show(string.Format("提交失败: {0} [{1}]", ResMsg.RetMessage, ResMsg.RetCode), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Every path of this branch reports to the parent and closes the
                            // dialog, whatever the outcome.
                            StringObjCallback d = new StringObjCallback(_ParentForm.displaySettlementInfo);
                            BeginInvoke(d, new object[] { tmpString.ToString() });
                            this.Close();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.Message);
            }
            finally
            {
                // Runs for every message, so the wait mask and loading circle are always cleared
                // once a reply has been handled.
                ActiveSubmitMask(false);
            }
        }
        #endregion

        /// <summary>
        /// The caption is the step state: "下一步" (next) moves to the read-only confirm step, "上一步"
        /// (back) returns to editing. Any caption change must match the comparisons here and in
        /// button3_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (button2.Text == "下一步")
                {
                    // Nothing changes unless the inputs pass validation.
                    if (CheckData())
                    {
                        button2.Text = "上一步";
                        button3.Text = "确定";
                        SetControlEnabled(false);
                        // The quote stops refreshing while the user confirms, so the price shown
                        // at review time stays fixed.
                        _ParentForm.HQRefreashed -= BindTextBoxSHQ;
                        this.Text = "交收确认";
                    }
                }
                else
                {
                    button2.Text = "下一步";
                    button3.Text = "取消";
                    SetControlEnabled(true);
                    // Going back to editing restores live price updates.
                    _ParentForm.HQRefreashed += BindTextBoxSHQ;
                    this.Text = "交收申请";
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Caption "确定" (confirm) exists only on the confirm step; any other caption acts
                // as cancel.
                if (button3.Text == "确定")
                {
                    if (MessageBox.Show("您确定要申请交收？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        // Validated again because the dialog's live data may have changed since
                        // the step switch.
                        if (CheckData())
                        {
                            // The mask disables both buttons until MsgResponse hides it, which
                            // blocks a second submit in the meantime.
                            ActiveSubmitMask(true);
                            SubmitOrder();
                        }
                    }
                }
                else
                {
                    // Unsubscribes from the parent's event before closing so the closed form no
                    // longer receives quote refreshes.
                    _ParentForm.HQRefreashed -= BindTextBoxSHQ;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void comboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cb = (ComboBox)sender;
                // Sets the backing field directly, so BindTextBoxSHQ shows this commodity's price
                // on its next run.
                this._CurrentCommodityId = ((CBListItem)cb.SelectedItem).Key;
                BindFirm(_CurrentCommodityId);
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string wareId = "";
                ComboBox cb = (ComboBox)sender;
                wareId = ((CBListItem)cb.SelectedItem).Key;
                WarehouseInfoList tmpWarehouseInfoList = GlobalInfo.g_cWarehouseInfoList.CopyLock();
                // Looks the warehouse up by the id kept in the item's Key, in a copy of the global
                // list.
                WarehouseInfo model = tmpWarehouseInfoList.GetLock(wareId);
                lb_Warehouse_Name.Text = model.m_szWarehouseName;
                lb_Warehouse_Address.Text = model.m_szWarehouseAddress;
                lb_Warehouse_Tel.Text = model.m_szWarehouseTel;
                lb_Warehouse_Person.Text = model.m_szWarehousePerson;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void CBFirm_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both keys are read from the current selections, so this handler is valid only
                // after the commodity list has a selection.
                string key1 = ((CBListItem)comboBoxCommodity.SelectedItem).Key.ToString();
                string key2 = ((CBListItem)CBFirm.SelectedItem).Key.ToString();
                // Specs come first because BindQty reads the selected spec's scale;
                // BindSpecifications also raises the spec handler, which binds the date window.
                BindSpecifications(key1, key2);
                BindWarehouse(key1, key2);
                BindQty(key1, key2);
                // Called directly because numericUpDownQty.TextChanged may not fire when the
                // quantity keeps the same value.
                TextChanged_qty(sender, e);
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// Shows quantity times unit; a quantity of 3 with unit text X is shown as "交收总量：3*X".
        /// </summary>
        private void TextChanged_qty(object sender, EventArgs e)
        {
            try
            {
                // With no specs there is no unit to show, and the label keeps its earlier text.
                if (CBSpecifications.Items.Count > 0)
                {
                    string key = ((CBListItem)CBSpecifications.SelectedItem).Value.ToString();
                    string value = numericUpDownQty.Value.ToString();
                    lb_qty.Text = string.Format("交收总量：{0}*{1}", value, key);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        private void tb_PW_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Rejects every character outside 0-9.
                e.Handled = e.KeyChar < '0' || e.KeyChar > '9';
                if (e.KeyChar == 8)  //对backspace键进行额外处理
                {
                    e.Handled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// Same digit-only filter as tb_PW_KeyPress, for the confirmation box.
        /// </summary>
        private void tb_CPW_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = e.KeyChar < '0' || e.KeyChar > '9';
                if (e.KeyChar == 8)  //对backspace键进行额外处理
                {
                    e.Handled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }


        /// <summary>
        /// 启用提交遮罩窗体
        /// </summary>
        /// <param name="isActive"></param>
        private void ActiveSubmitMask(bool isActive)
        {
            // Switches between the input panels and the "processing" mask that fills the same
            // area. The loading circle's Active flag also backs IsWaitCommit.
            try
            {
                groupBoxSubmitMask.Visible = isActive;
                groupBox1.Visible = !isActive;
                groupBox2.Visible = !isActive;
                groupBox3.Visible = !isActive;
                loadingCircle1.Active = isActive;
                button2.Enabled = !isActive;
                button3.Enabled = !isActive;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// 交收申请已提交、等待应答（提交遮罩显示中）
        /// </summary>
        public bool IsWaitCommit
        {
            // True from the submit in button3_Click until MsgResponse's finally block hides the
            // mask.
            get { return loadingCircle1.Active; }
        }

        /// <summary>
        /// Checks run in display order and stop at the first failure, showing its message and, for
        /// the date and password, moving focus to the field to fix.
        /// </summary>
        private bool CheckData()
        {
            try
            {
                // An empty spec list means no settlement record exists for this pair.
                if (CBSpecifications.Items.Count <= 0)
                {
                    MessageBox.Show("没有对应的商品规格，不能交收！", "提示");
                    return false;
                }

                if (CBFirm.Items.Count <= 0)
                {
                    MessageBox.Show("没有对应的特别会员，不能交收！", "提示");
                    return false;
                }

                // Catches the case where BindQty set both bounds to 0 because the holding is
                // smaller than one unit.
                if (numericUpDownQty.Value <= 0)
                {
                    MessageBox.Show("交收数量不能为0！", "提示");
                    return false;
                }

                // Only the date part is compared, so the picker's time of day does not matter.
                DateTime pickupdata = dtp_PickUp.Value.Date;
                DateTime ServiceMinDate = GlobalInfo.g_dtServiceDate.Date.AddDays(MinDate).Date;
                DateTime ServiceMaxDate = GlobalInfo.g_dtServiceDate.Date.AddDays(MaxDate).Date;
                // Both ends are inclusive. With a service date of the 10th and a window of 2 to 7,
                // the 12th and the 17th pass and the 11th fails.
                if (pickupdata > ServiceMaxDate || pickupdata < ServiceMinDate)
                {
                    MessageBox.Show("预计提货日期应在最近提货日期与最远提货日期之间！", "提示");
                    dtp_PickUp.Focus();
                    return false;
                }

                // MaxLength is 6, so a length of at least 6 after trimming means exactly six
                // characters.
                if (tb_PW.Text.Trim().Length < 6)
                {
                    MessageBox.Show("提货密码应为6位数字！", "提示");
                    tb_PW.Focus();
                    return false;
                }

                if (!tb_PW.Text.Trim().Equals(tb_CPW.Text.Trim()))
                {
                    MessageBox.Show("确认密码与提货密码不一致！", "提示");
                    tb_PW.Focus();
                    return false;
                }

                // Last check: the KeyPress filters block non-digits only while typing.
                if (!IsInt(tb_PW.Text.Trim()))
                {
                    MessageBox.Show("提货密码应为6位数字！", "提示");
                    tb_PW.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
                return false;
            }
        }

        /// <summary>
        /// Locks or unlocks every input for the confirm step; the two step buttons are left alone
        /// here.
        /// </summary>
        private void SetControlEnabled(bool flag)
        {
            try
            {
                comboBoxCommodity.Enabled = flag;
                CBSpecifications.Enabled = flag;
                CBFirm.Enabled = flag;
                numericUpDownQty.Enabled = flag;
                button1.Enabled = flag;
                comboBoxWarehouse.Enabled = flag;
                dtp_PickUp.Enabled = flag;
                tb_PW.Enabled = flag;
                tb_CPW.Enabled = flag;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// Sends the request and does not wait; the reply arrives through Message_MessageReceived.
        /// On an exception the mask raised by the caller stays up, because only a reply clears it.
        /// </summary>
        private void SubmitOrder()
        {
            try
            {
                // All values are read from the selections that CheckData has just validated.
                string commodityid = ((CBListItem)comboBoxCommodity.SelectedItem).Key;
                string firmid = ((CBListItem)CBFirm.SelectedItem).Key;
                string specifications = ((CBListItem)CBSpecifications.SelectedItem).Value;
                string qty = numericUpDownQty.Value.ToString();
                string warehouse = ((CBListItem)comboBoxWarehouse.SelectedItem).Key;
                DateTime pickuptime = dtp_PickUp.Value.Date;
                // The pickup date is sent as a number produced by GlobalInfo.TransToUTCTime.
                long pickuptimestr = GlobalInfo.TransToUTCTime(pickuptime);
                // The password is never sent as typed: it is the MD5 hex string of the user id
                // concatenated with the six digits.
                string MD5Pwd = MD5.MD5AsString(string.Format("{0}{1}", Global.UserID, tb_PW.Text));


                MessageStruct msgOrderCommit = new MessageStruct();
                // The message signature combines the settle request id, a 0 and the current tick
                // count.
                msgOrderCommit.Sign = string.Format(GlobalInfo.g_MsgFormat, (int)enBizRequestMessageID_c.BIZ_REQUEST_SETTLE_c, 0, DateTime.Now.Ticks);
                msgOrderCommit.Sender = m_szIdentity;
                msgOrderCommit.Receiver = GlobalInfo.g_szBizServiceIdentity;

                Dictionary<string, object> content = new Dictionary<string, object>();
                content.Add(SystemKey.Key_Settlement_req_UserId, Global.UserID);
                content.Add(SystemKey.Key_Settlement_req_SessionId, GlobalInfo.g_szSessionID);
                content.Add(SystemKey.Key_Settlement_req_CommodityId, commodityid);
                content.Add(SystemKey.Key_Settlement_req_FirmId, firmid);
                content.Add(SystemKey.Key_Settlement_req_Unit, specifications);
                content.Add(SystemKey.Key_Settlement_req_Qty, qty);
                // Bsflag is always "1" for requests sent from this dialog.
                content.Add(SystemKey.Key_Settlement_req_Bsflag, "1");
                content.Add(SystemKey.Key_Settlement_req_WarehouseID, warehouse);
                content.Add(SystemKey.Key_Settlement_req_Plandate, pickuptimestr);
                content.Add(SystemKey.Key_Settlement_req_Pickpwd, MD5Pwd);
                msgOrderCommit.Content = content;

                // Sent to the business service identity through the connection opened in Load.
                m_oTerminal.Notify(msgOrderCommit.Receiver, msgOrderCommit.oMessageDocument);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.ToString());
            }
        }

        private bool IsInt(string str)
        {
            try
            {
                // Matches an optional minus sign followed by one or more digits, or a lone "0";
                // "012345" matches because leading zeros are allowed.
                Regex rg = new Regex(@"^[-]?[0-9]{1}\d*$|^[0]{1}$");/*这是一个正则表达式*/
                bool bl = rg.IsMatch(str);/*IsMatch 验证是否为数字*/
                return bl;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
                return false;
            }
        }

        /// <summary>
        /// Sets the quantity to the upper bound that BindQty last set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                numericUpDownQty.Value = numericUpDownQty.Maximum;
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

        /// <summary>
        /// Rebinds the pickup window and quantity bounds for the new spec and refreshes the total
        /// label.
        /// </summary>
        private void CBSpecifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string key1 = ((CBListItem)comboBoxCommodity.SelectedItem).Key.ToString();
                string key2 = ((CBListItem)CBFirm.SelectedItem).Key.ToString();
                string value = ((CBListItem)CBSpecifications.SelectedItem).Value.ToString();
                // The spec's unit text selects the norm whose date offsets fill MinDate and
                // MaxDate.
                BindTextDate(key1, key2, value);
                // The bounds depend on the new spec's scale, so they must be rebuilt whenever the
                // spec changes.
                BindQty(((CBListItem)comboBoxCommodity.SelectedItem).Key, ((CBListItem)CBFirm.SelectedItem).Key);
                TextChanged_qty(sender, e);
            }
            catch (Exception ex)
            {
                Logger.wirte((ex));
            }
        }

    }
}
