/*
 * Polls the server for its time, trade day, notice counters, new fills, system status and product
 * version, and turns each answer into window state: connection status, popups, refresh flags and
 * reloaded commodity data. refreshTime is the body of one poll. It uses refreshTimeFlag so that
 * only one pass runs at a time, and it hands every window change to the UI thread with
 * BeginInvoke. That includes a posted call to UPDateCommodityInfo when the product version rises.
 * DelegateRefresh and DelegateRefreshTrade raise the F-key refresh flags. status_DoubleClick is
 * the user's way back once a poll has marked the session lost; after a successful relogon it
 * rearms refreshTimeFlag and restarts the timers.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;
using PluginInterface;
using ToolsLibrary;
#endregion

namespace TradeClientApp
{
    public partial class TMainForm : Form
    {
        #region UpDate产品信息

        /// <summary>
        /// 刷新产品信息，F8时修正交易单窗体中相应数据
        /// </summary>
        private void UPDateCommodityInfo()
        {
            // The try wraps the whole body, so a failure while closing a form or rebinding still
            // clears the busy flag in the catch. Without that, every later call would return at
            // the guard and commodity data would never be rebound again.
            try
            {
                lock (m_olockUPDateCommodityInfo)
                {
                    // The lock alone cannot stop re-entry from the same thread, because C# locks
                    // are reentrant. MessageBox.Show below runs a modal message loop that can
                    // dispatch another queued BeginInvoke of this method on that same thread. The
                    // busy flag turns such a nested call into a no-op instead of a second
                    // close-and-rebind.
                    if (m_bUPDateCommodityInfo)
                        return;
                    m_bUPDateCommodityInfo = true;
                    // Only one order form is considered, in this priority: Ordersform, then
                    // pWarehouseForm, then deliveryForm, according to which Global open flag is
                    // set. A form whose IsWaitCommit is true stays open. The rebinding below runs
                    // in every case.
                    if (Library.Global.IsOpenNewOrders)
                    {
                        if (Ordersform != null && !Ordersform.IsWaitCommit)
                        {
                            Ordersform.Close();
                            MessageBox.Show("产品数据已更新，请重新打开摘牌单");
                        }
                    }
                    else if (Library.Global.IsOpenPWarehouse)
                    {
                        if (pWarehouseForm != null && !pWarehouseForm.IsWaitCommit)
                        {
                            pWarehouseForm.Close();
                            MessageBox.Show("产品数据已更新，请重新打开回购单");
                        }
                    }
                    else if (Library.Global.IsOpenDelivery && deliveryForm != null)
                    {
                        if (!deliveryForm.IsWaitCommit)
                        {
                            deliveryForm.Close();
                            MessageBox.Show("产品数据已更新，请重新打开交收单");
                        }
                    }
                    // Rebinding runs after any form is closed. When this method is reached from
                    // refreshTime, Global.CommodityData or AgencyCommodityData was already
                    // replaced before the call was posted, so these three calls see the new
                    // product set.
                    InitCommodityInfoF8();
                    BindCommodityF4();
                    BindCommodity();
                    // The guard is cleared here on the normal path and in the catch block on failure.
                    m_bUPDateCommodityInfo = false;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed. The flag reset that follows matters:
                // without it, one exception would make every later call return at the guard.
                Logger.wirte(e);
                m_bUPDateCommodityInfo = false;
            }
        }
        #endregion

        /// <summary>
        /// This is the poll body; its signature matches WaitCallback. obj must be a
        /// ThreadPoolParameter. Its Semaphores event is reset at the start of the try and set in
        /// finally, so a caller waiting on it learns when the pass is over, whether it succeeded,
        /// threw or returned early.
        /// </summary>
        private void refreshTime(object obj)
        {
            ToolsLibrary.Logger.wirte(MsgType.Debug, "refreshTime线程开始 ");
            // This is a single-flight guard. A call that finds refreshTimeFlag false returns at
            // once, so overlapping calls are dropped rather than queued. Such a call returns
            // before the try, so it never touches the semaphore event. The flag is set back to
            // true in finally.
            lock (LockrefreshTime)
            {
                if (!refreshTimeFlag)
                    return;
                refreshTimeFlag = false;
            }
            // stoptime counts each pass that got past the guard.
            stoptime++;
            AutoResetEvent ae = null;
            try
            {
                ThreadPoolParameter p = (ThreadPoolParameter)obj;
                ae = p.Semaphores;
                ae.Reset();
                // The default DateTime is only a placeholder. It is replaced below only when the
                // server sends both a date and a time.
                DateTime datetime = new DateTime();
                SysTimeQueryRequestVO req = new SysTimeQueryRequestVO();
                req.UserID = Library.Global.UserID;
                // Agency sessions send the agency number and phone password; all other sessions
                // send empty strings in both fields.
                if (dataProcess.IsAgency)
                {
                    req.AgencyNo = Library.Global.AgencyNo;
                    req.AgencyPhonePassword = Library.Global.AgencyPhonePassword;
                }
                else
                {
                    req.AgencyNo = string.Empty;
                    req.AgencyPhonePassword = string.Empty;
                }
                SysTimeQueryResponseVO rep = dataProcess.TradeLibrary.GetSysTime(req);

                string sdate = "";
                string stime = "";
                // RetCode 0 means the server answered normally. Every other code goes to the else
                // branch, which maps it to a connection status and posts SetStatus.
                if (rep.RetCode == 0)
                {
                    //和服务器连接正常
                    lock (LockconnectStatus)
                    {
                        // SetStatus is posted only on a change into Connect, so a steady
                        // connection does not queue a status update on every poll. The error
                        // branch, by contrast, posts SetStatus on every failed pass.
                        if (connectStatus != ConnectStatus.Connect)
                        {
                            connectStatus = ConnectStatus.Connect;
                            WaitCallback temp = new WaitCallback(SetStatus);

                            HandleCreated();
                            BeginInvoke(temp, new object[] { null });
                        }
                    }
                    // The date and time are joined with a space and parsed together. If
                    // DateTime.Parse rejects the text, the local clock is used instead, so
                    // ServerTime is always set in this branch. Both g_dtServiceDate and
                    // g_dtTradeDate then take ServerTime.Date; they do not take rep.TradeDay.
                    if (!rep.CurrentDate.Equals("") && !rep.CurrentTime.Equals(""))
                    {
                        sdate = rep.CurrentDate;
                        stime = rep.CurrentTime;
                        try
                        {
                            datetime = DateTime.Parse(sdate + " " + stime);
                        }
                        catch
                        {
                            datetime = DateTime.Now;
                        }
                        ServerTime = datetime;
                        ToolsLibrary.GlobalInfo.g_dtServiceDate = ServerTime.Date;
                        // A trade-day change is detected only once a previous trade day is known.
                        // On the first usable answer strcurTradeDay is null or empty, so the value
                        // is just stored. Example: stored "A", server sends "B": DelegateLoadQZMM
                        // is called, then "B" is stored. If the server sends "A" again, there is
                        // no reload.
                        if (strcurTradeDay != null && strcurTradeDay.Length > 0 && !strcurTradeDay.Equals(rep.TradeDay))
                        {
                            DelegateLoadQZMM();
                        }
                        strcurTradeDay = rep.TradeDay;
                        ToolsLibrary.GlobalInfo.g_dtTradeDate = ToolsLibrary.GlobalInfo.g_dtServiceDate;
                    }

                    // Broker sessions skip notice tracking entirely.
                    if (!ToolsLibrary.GlobalInfo.g_bIsBroker)
                    {
                        bool exitSysMessage = false;
                        // A counter advances only when the server sends something other than -1
                        // that is larger than the stored value. Example: stored 10, server sends
                        // 12: 12 is stored, written to the SystemMessage section of the INI file
                        // and flagged for display. A later 12 or -1 does nothing. A failed INI
                        // write is logged and does not stop the display.
                        if (rep.LastID != -1 && LastID < rep.LastID)
                        {
                            LastID = rep.LastID;
                            exitSysMessage = true;
                            IniFile ini = new IniFile(IniFileName, Library.Global.UserOutPath);
                            try
                            {
                                ini.IniWriteValue("SystemMessage", "LastIdControl", LastID.ToString());
                            }
                            catch (Exception ex)
                            {
                                Logger.wirte(MsgType.Error, "系统公告写入失败！" + ex.ToString());
                            }
                        }
                        if (rep.LastTradeID != -1 && LastTradeID < rep.LastTradeID)
                        {
                            LastTradeID = rep.LastTradeID;
                            exitSysMessage = true;
                            IniFile ini = new IniFile(IniFileName, Library.Global.UserOutPath);
                            try
                            {
                                ini.IniWriteValue("SystemMessage", "LastTradeIdControl", LastTradeID.ToString());
                            }
                            catch (Exception ex)
                            {
                                Logger.wirte(MsgType.Error, "系统公告写入失败！" + ex.ToString());
                            }
                        }
                        // Either counter advancing gives one displayMessage call and one
                        // PlayMessageEvent in this pass, even when both counters moved. The event
                        // is invoked only if it has subscribers.
                        if (exitSysMessage)
                        {
                            StringObjCallback temp = new StringObjCallback(displayMessage);
                            HandleCreated();
                            BeginInvoke(temp, new object[] { new object() });//比如显示大喇叭新闻
                            HandleCreated();
                            if (PlayMessageEvent != null)
                            {
                                BeginInvoke(PlayMessageEvent);
                            }
                        }
                    }
                    // Fill popups and the refreshes below run only when the server flags new
                    // trades and firstRefreshTime is true. firstRefreshTime is set to true in the
                    // finally block of each pass.
                    if (rep.NewTrade == 1 && firstRefreshTime)
                    {
                        //刷新成交单
                        if (rep.TradeMessageList != null && rep.TradeMessageList.Count > 0)
                        {
                            // This step merges fills of the same order. The list is walked from
                            // the end. The first fill seen for each nonzero OrderNO is copied into
                            // the table, and any earlier fill of that order adds its quantity to
                            // the copy and is removed from the list. Example: [A(order 5, qty 2),
                            // B(order 5, qty 3), C(order 7, qty 1)] leaves [B, C], with table
                            // entries order 5 qty 5 and order 7 qty 1.
                            Hashtable TradeIDList = new Hashtable();
                            int ncount = rep.TradeMessageList.Count - 1;
                            //数据合拆
                            for (int i = ncount; i >= 0; i-- )
                            {
                                TradeMessage tData = rep.TradeMessageList[i];
                                // Fills with OrderNO 0 are never merged or put in the table. Each
                                // one keeps its own popup with its own quantity.
                                if (tData.OrderNO != 0)
                                {
                                    if (!TradeIDList.ContainsKey(tData.OrderNO))
                                    {
                                        ToolsLibrary.Logger.wirte(MsgType.Debug, "refreshTime线程 10");
                                        TradeMessage temp = new TradeMessage();
                                        temp.CommodityID = tData.CommodityID;
                                        temp.MarketID = tData.MarketID;
                                        temp.OrderNO = tData.OrderNO;
                                        temp.TradeQuatity = tData.TradeQuatity;
                                        temp.SettleBasis = tData.SettleBasis;
                                        temp.BuySell = tData.BuySell;
                                        temp.TradeType = tData.TradeType;
                                        // The table holds a copy, so adding quantities later
                                        // changes the copy and not the fill object still in the
                                        // list.
                                        TradeIDList.Add(temp.OrderNO, temp);
                                        ToolsLibrary.Logger.wirte(MsgType.Debug, "refreshTime线程 11");
                                    }
                                    else
                                    {
                                        //同批次相同委托号的成交单成交数量合并
                                        TradeMessage temp = (TradeMessage)TradeIDList[tData.OrderNO];
                                        temp.TradeQuatity += tData.TradeQuatity;
                                        ToolsLibrary.Logger.wirte(MsgType.Debug, "refreshTime线程 12");
                                        // Removing index i while walking downward is sound: only
                                        // higher indices shift, and those have already been
                                        // visited.
                                        rep.TradeMessageList.RemoveAt(i);
                                    }
                                }
                            }

                            //弹出对话框提示用户
                            foreach (TradeMessage tData in rep.TradeMessageList)
                            {
                                // Each fill left in the list produces one popup. A nonzero OrderNO
                                // shows the merged copy from the table; an OrderNO of 0 shows the
                                // fill itself.
                                StringBuilder mestemp = new StringBuilder(256);
                                TradeMessage temp;
                                if (TradeIDList.ContainsKey(tData.OrderNO))
                                {
                                    temp = (TradeMessage)TradeIDList[tData.OrderNO];
                                }
                                else
                                {
                                    temp = tData;
                                }
                                // The commodity name is included only when CommodityID is
                                // non-blank and is a key of Global.CommodityData. Otherwise the
                                // message leaves out the name and the line breaks.
                                if (temp.CommodityID.Trim().Length > 0 &&
                                    Library.Global.CommodityData.ContainsKey(temp.CommodityID))
                                {
                                    // The text depends on TradeType. Types 1, 2, 6 and 7 read as a
                                    // fill of the numbered order. Type 3 takes its label from the
                                    // TRADEOPERATETYPE resources. Any other type takes its label
                                    // from TRADEDEALTYPE. Every variant ends with settle basis,
                                    // buy/sell and quantity.
                                    if (temp.TradeType == 1 || temp.TradeType == 2 || temp.TradeType == 6 ||
                                        temp.TradeType == 7)
                                        mestemp.AppendFormat("{0}号委托成交\n{1} {2}{3}{4}\n", temp.OrderNO,
                                                             Library.Global.CommodityData[temp.CommodityID.ToString().Trim()
                                                                 ].CommodityName.ToString(),
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                    else if (temp.TradeType == 3)
                                        mestemp.AppendFormat("{0}成功\n{1} {2}{3}{4}\n",
                                                             Library.Global.GetEnumtoResourcesString("TRADEOPERATETYPE",
                                                                                                     temp.TradeType),
                                                             Library.Global.CommodityData[temp.CommodityID.ToString().Trim()
                                                                 ].CommodityName.ToString(),
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                    else
                                        mestemp.AppendFormat("{0}成功\n{1} {2}{3}{4}\n",
                                                             Library.Global.GetEnumtoResourcesString("TRADEDEALTYPE",
                                                                                                     temp.TradeType),
                                                             Library.Global.CommodityData[temp.CommodityID.ToString().Trim()
                                                                 ].CommodityName.ToString(),
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                }
                                else
                                {
                                    // This is the same three-way choice as above, but without the
                                    // commodity name, for fills whose commodity is not in
                                    // Global.CommodityData.
                                    if (temp.TradeType == 1 || temp.TradeType == 2 || temp.TradeType == 6 ||
                                        temp.TradeType == 7)
                                        mestemp.AppendFormat("{0}号委托成交{1}{2}{3}\n", temp.OrderNO,
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                    else if (temp.TradeType == 3)
                                        mestemp.AppendFormat("{0}成功{1}{2}{3}\n",
                                                             Library.Global.GetEnumtoResourcesString("TRADEOPERATETYPE",
                                                                                                     temp.TradeType),
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                    else
                                        mestemp.AppendFormat("{0}成功{1}{2}{3}\n",
                                                             Library.Global.GetEnumtoResourcesString("TRADEDEALTYPE",
                                                                                                     temp.TradeType),
                                                             Library.Global.GetEnumtoResourcesString("SETTLEBASIS",
                                                                                                     temp.SettleBasis),
                                                             Library.Global.GetEnumtoResourcesString("BUYSELL",
                                                                                                     temp.BuySell),
                                                             temp.TradeQuatity);
                                }
                                //成交提示
                                StringObjCallback Msgtemp = new StringObjCallback(displayTradeInfo);
                                // refreshHoldingDetailInfo is zeroed each time a fill popup is
                                // posted.
                                refreshHoldingDetailInfo = 0;

                                HandleCreated();
                                BeginInvoke(Msgtemp, new object[] { mestemp.ToString() });
                            }
                        }
                        //合并相同的成交单为了成交提示
                        refreshFlag = true;
                        // refreshFlag was set to true just before this call, and
                        // DelegateRefreshTrade clears it again. These refreshes run whenever this
                        // branch is entered, including when TradeMessageList is null or empty.
                        DelegateRefreshTrade();
                        DelegateLoadHDI(false);
                        UpdataEvent up = new UpdataEvent(UpDataTabCtrl);
                        HandleCreated();
                        BeginInvoke(up, new object[] { });
                    }
                    
                    // The whole status block runs under _CurrentSystemStatusObject. tempstatus is
                    // a snapshot taken before any change, so the comparisons below detect a
                    // transition made by this pass.
                    lock (_CurrentSystemStatusObject)
                    {
                        SystemStatus tempstatus = _CurrentSystemStatus;
                        // PreClose, Fail and BreakMarket clear bIsTrade; every other status sets
                        // it. UpDataHoldingDetailInfo runs only when the server status differs
                        // from the snapshot, not on every poll in a closed state.
                        if (rep.SystemStatus == (short)(SystemStatus.PreClose) || rep.SystemStatus == (short)(SystemStatus.Fail) || rep.SystemStatus == (short)(SystemStatus.BreakMarket))
                        {
                            //关闭价格行情
                            bIsTrade = false;
                            if (rep.SystemStatus != (short)tempstatus)
                            {
                                UpDataHoldingDetailInfo(false);//竞价保证金变化
                            }
                        }
                        else
                        {
                            //开启价格行情(ET、STR)
                            bIsTrade = true;
                        }

                        // CanLock and CloseCall are recorded as the current status on change.
                        // Enum.Parse on the numeric text turns the short back into the enum value.
                        if (rep.SystemStatus == (short)SystemStatus.CanLock || rep.SystemStatus == (short)(SystemStatus.CloseCall))
                        {
                            if ((short)tempstatus != rep.SystemStatus)
                            {
                                // This lock takes a monitor this thread already holds. Monitor is
                                // reentrant, so it does not block.
                                lock (_CurrentSystemStatusObject)
                                {
                                    _CurrentSystemStatus = (SystemStatus)Enum.Parse(typeof(SystemStatus), rep.SystemStatus.ToString());
                                }
                            }
                        }
                        // On entry into a closed status, UpDataHoldingDetailInfoHQ is detached
                        // from RefreshHQ, the status is recorded, InitLastTradeId is called and
                        // all of F2 to F8 are raised. A tab refresh is then posted. Staying in the
                        // same closed state repeats none of this.
                        if (rep.SystemStatus == (short)SystemStatus.BreakMarket || rep.SystemStatus == (short)SystemStatus.Fail || rep.SystemStatus == (short)SystemStatus.PreClose)
                        {
                            if ((short)tempstatus != rep.SystemStatus)
                            {
                                RefreshHQ -= new RefreshHQHanlder(UpDataHoldingDetailInfoHQ);
                                lock (_CurrentSystemStatusObject)
                                {
                                    _CurrentSystemStatus = (SystemStatus)Enum.Parse(typeof(SystemStatus), rep.SystemStatus.ToString());
                                    dataProcess.TradeLibrary.InitLastTradeId();
                                    F2Flag = true;
                                    F3Flag = true;
                                    F4Flag = true;
                                    F5Flag = true;
                                    F6Flag = true;
                                    F7Flag = true;
                                    F8Flag = true;
                                    UpdataEvent up = new UpdataEvent(UpDataTabCtrl);
                                    HandleCreated();
                                    BeginInvoke(up, new object[] { });
                                }
                            }
                        }
                        // The global status always mirrors the server value, even when
                        // _CurrentSystemStatus is left unchanged by the rules above.
                        ToolsLibrary.GlobalInfo.systemStatus = (SystemStatus)rep.SystemStatus;
                        // The holdings handler is reattached only when the server says Trade and
                        // the stored status is still Init. Example: stored BreakMarket, server
                        // sends Trade: none of the branches above or here updates
                        // _CurrentSystemStatus, so it stays BreakMarket.
                        if (rep.SystemStatus == (short)SystemStatus.Trade && _CurrentSystemStatus == SystemStatus.Init)
                        {
                            RefreshHQ += new RefreshHQHanlder(UpDataHoldingDetailInfoHQ);
                            lock (_CurrentSystemStatusObject)
                            {
                                _CurrentSystemStatus = (SystemStatus)Enum.Parse(typeof(SystemStatus), rep.SystemStatus.ToString());
                                F2Flag = true;
                                F3Flag = true;
                                F4Flag = true;
                                F5Flag = true;
                                F6Flag = true;
                                F7Flag = true;
                                F8Flag = true;
                                UpdataEvent up = new UpdataEvent(UpDataTabCtrl);
                                HandleCreated();
                                BeginInvoke(up, new object[] { });
                            }
                        }
                        // The status bar is cleared for Trade and shows the BreakMarket label for
                        // BreakMarket. Every other status, including Init, CanLock and CloseCall,
                        // shows the PreClose label.
                        if (rep.SystemStatus != (short)SystemStatus.Trade)
                        {
                            UpdataCurrentSystemStatus d = new UpdataCurrentSystemStatus(UpdataSystemStatus);//首先创建代理
                            HandleCreated();
                            if (rep.SystemStatus == (short)(SystemStatus.BreakMarket))//更新系统状态
                                BeginInvoke(d, new object[] { string.Format("系统状态：{0}", Library.Global.GetEnumtoResourcesString("SYSTEMSTATUS", (short)SystemStatus.BreakMarket)) });
                            else
                                BeginInvoke(d, new object[] { string.Format("系统状态：{0}", Library.Global.GetEnumtoResourcesString("SYSTEMSTATUS", (short)SystemStatus.PreClose)) });
                        }
                        else
                        {
                            HandleCreated();
                            UpdataCurrentSystemStatus d = new UpdataCurrentSystemStatus(UpdataSystemStatus);//首先创建代理
                            BeginInvoke(d, new object[] { string.Empty });//更新系统状态
                        }
                    }

                }
                else
                {
                    // This is the failed-poll path. The return code is logged with its message and
                    // mapped to one of four connection states.
                    ToolsLibrary.Logger.wirte(MsgType.normal, string.Format("主窗体获取服务器系统时间错误：{0} {1}", rep.RetCode, rep.RetMessage));
                    // SessionInvalid and both HaveOnline codes become QZDisconnect.
                    // status_DoubleClick turns that state into the logged-in-elsewhere or
                    // forced-offline prompt.
                    if (rep != null && rep.RetCode == ResultCode.RetCode_SessionInvalid)
                    {
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.QZDisconnect");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.QZDisconnect;
                        }
                    }
                    else if (rep != null && rep.RetCode == ResultCode.RetCode_ClientTimeout)
                    {
                        // ClientTimeout becomes TimeOut, as LINKTIMEOUT does below.
                        // status_DoubleClick shows TimeOut as an expired identity.
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.TimeOut");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.TimeOut;
                        }
                    }
                    else if (rep != null && (rep.RetCode == ResultCode.RetCode_HaveOnline || rep.RetCode == ResultCode.RetCode_ZENVOVEL2_HAVEONLINE))
                    {
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.QZDisconnect");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.QZDisconnect;
                        }
                    }
                    else if (rep != null && rep.RetCode == ResultCode.RetCode_SessionInvalid_BROKERLOGIN)
                    {
                        // The broker-login code becomes QZDisconnectBroker, which
                        // status_DoubleClick shows as a phone-trading prompt.
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.QZDisconnectBroker");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.QZDisconnectBroker;
                        }
                    }
                    else if (rep != null && rep.RetCode == ResultCode.RetCode_LINKTIMEOUT)
                    {
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.TimeOut");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.TimeOut;
                        }
                    }
                    else
                    {
                        // Any other code becomes plain Disconnect. status_DoubleClick does not
                        // offer a relogon for that state.
                        ToolsLibrary.Logger.wirte(MsgType.normal, "ConnectStatus.Disconnect");
                        lock (LockconnectStatus)
                        {
                            connectStatus = ConnectStatus.Disconnect;
                        }
                    }
                    // SetStatus is posted on every failed pass, not only when the state changes.
                    WaitCallback temp = new WaitCallback(SetStatus);
                    HandleCreated();
                    BeginInvoke(temp, new object[] { null });
                }
                // The product-version check runs only when the server protocol version's enum
                // value is at least 5. It runs after both successful and failed polls, reading
                // rep.productVersion either way.
                if ((int)ToolsLibrary.GlobalInfo.g_oServerVersion.enumVersion >= 5)
                {
                    lock (productVersionLock)
                    {
                        // A negative productVersion means it has not been seeded yet. The first
                        // value is stored without a reload. Example: stored 3, server sends 4:
                        // commodities are reloaded and 4 is stored. Server sends 3 or lower:
                        // nothing happens.
                        if (productVersion < 0)
                        {
                            productVersion = rep.productVersion;
                        }
                        else if (productVersion < rep.productVersion)
                        {
                            ResponseReturnValue<Dictionary<string, CommodityInfo>> ql = new ResponseReturnValue<Dictionary<string, CommodityInfo>>();
                            Dictionary<string, CommodityInfo> tempcom = dataProcess.QueryAllCommodityInfo(marketID);
                            // A null result exits the pass while productVersion keeps its old
                            // value, so the next pass tries the reload again. The finally block
                            // still rearms the guard and signals the semaphore event.
                            if (tempcom == null)
                            {
                                return;
                            }
                            // The new dictionary replaces AgencyCommodityData for agency sessions
                            // and CommodityData otherwise.
                            if (dataProcess.IsAgency)
                            {
                                Library.Global.AgencyCommodityData = tempcom;
                            }
                            else
                            {
                                Library.Global.CommodityData = tempcom;
                            }
                            // The version is stored only after the dictionary has been swapped.
                            // UPDateCommodityInfo is then posted to the UI thread, followed by the
                            // quote subscription reset and the card, holdings and F6 reloads.
                            productVersion = rep.productVersion;
                            UpdataCommodityInfoEvent up = new UpdataCommodityInfoEvent(UPDateCommodityInfo);
                            HandleCreated();
                            BeginInvoke(up, new object[] { });
                            dataProcess.SetHQCode(0);//清理行情订阅
                            DelegateLoadCardInfo();
                            DelegateLoadHDI(false);
                            DelegateLoadHIF6();
                        }
                    }
                }
                lock (LockrefreshTime)
                {
                    // This rearms the guard on the normal path; finally does the same on every
                    // path.
                    refreshTimeFlag = true;
                }
            }
            catch (Exception e)
            {
                ToolsLibrary.Logger.wirte(e);
            }
            finally
            {
                // The finally block runs after success, an early return or a swallowed exception.
                // It wakes any waiter, rearms the guard and sets firstRefreshTime, which is what
                // allows the fill-popup branch to run on later passes.
                if (ae != null)
                    ae.Set();
                lock (LockrefreshTime)
                {
                    refreshTimeFlag = true;
                    firstRefreshTime = true;
                }
            }
            ToolsLibrary.Logger.wirte(MsgType.Debug, "refreshTime线程结束 ");
        }

        /// <summary>
        /// 激活刷新线程
        /// </summary>
        internal void DelegateRefresh()
        {
            // DelegateRefresh raises F2 to F8 only when AutoRefresh is on in IniData. refreshFlag
            // is cleared either way.
            if (IniData.GetInstance().AutoRefresh)
            {
                #region F2至7菜单刷新请求

                F2Flag = true;
                F3Flag = true;
                F4Flag = true;
                F5Flag = true;
                F6Flag = true;
                F7Flag = true;
                F8Flag = true;

                #endregion
            }
            refreshFlag = false;
        }

        /// <summary>
        /// 激活刷新线程()
        /// </summary>
        internal void DelegateRefreshTrade()
        {
            // DelegateRefreshTrade raises only F2, F3, F4, F6 and F7; F5 and F8 keep their values.
            // refreshFlag is cleared whether or not AutoRefresh is on.
            if (IniData.GetInstance().AutoRefresh)
            {
                #region F2至7菜单刷新请求

                F7Flag = true;
                F2Flag = true;
                F3Flag = true;
                F4Flag = true;
                F6Flag = true;
                #endregion
            }
            refreshFlag = false;
        }

        /// <summary>
        /// 断开提示重新连接
        /// </summary>
        private void status_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only QZDisconnect, TimeOut and QZDisconnectBroker react to a double-click. In
                // Connect or Disconnect, blogout is just cleared.
                if (connectStatus == ConnectStatus.QZDisconnect || connectStatus == ConnectStatus.TimeOut || connectStatus == ConnectStatus.QZDisconnectBroker)
                {
                    // blogout keeps a second double-click from opening another prompt. The modal
                    // box pumps messages, so such a click can be dispatched while the first prompt
                    // is open. blogout is cleared after handling and in the catch.
                    if (blogout == true)
                    {
                        return;
                    }
                    blogout = true;
                    Configuration configReader = new Configuration();
                    // The title comes from the Systems section of the configuration. If the Title
                    // key is missing, ToString fails and the exception ends up in the catch, which
                    // logs it.
                    Hashtable table = configReader.getSection("Systems");
                    string Title = table["Title"].ToString();
                    // Agency sessions get no prompt; the handler only clears blogout.
                    if (!dataProcess.IsAgency)
                    {
                        DialogResult result;
                        // The prompt text follows the lost-session state. Any state other than
                        // QZDisconnect and QZDisconnectBroker, which here means TimeOut, gets the
                        // expired-identity text and a log line.
                        if (connectStatus == ConnectStatus.QZDisconnect)
                        {
                            result = Library.MessageBoxEx.Show("您的账号在另一地点登录或被管理员强制下线！", Title + "",
                                MessageBoxButtons.OKCancel,
                                new string[] { "重新登录(&O)", "注销(&C)" }, MessageBoxIcon.Asterisk);
                        }
                        else if (connectStatus == ConnectStatus.QZDisconnectBroker)
                        {
                            result = Library.MessageBoxEx.Show("电话交易中,请在完成后重新登录或退出！", Title + "",
                                MessageBoxButtons.OKCancel,
                                new string[] { "重新登录(&O)", "注销(&C)" }, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ToolsLibrary.Logger.wirte(MsgType.normal, "您的身份已过期，请重新登录！");
                            result = Library.MessageBoxEx.Show("您的身份已过期，请重新登录！", Title + "",
                                MessageBoxButtons.OKCancel,
                                new string[] { "重新登录(&O)", "注销(&C)" }, MessageBoxIcon.Asterisk);
                        }
                        // Protocol Version6 relogs in place with the stored UserID, Password and
                        // RegisterWord. Cancel goes straight to logout, if one is attached.
                        if (ToolsLibrary.GlobalInfo.g_oServerVersion.enumVersion == emServerProtocolVersion.Version6)
                        {
                            if (result == DialogResult.OK)
                            {
                                LogonRequestVO req = new LogonRequestVO();
                                req.UserID = Library.Global.UserID;
                                req.Password = Library.Global.Password;
                                req.RegisterWord = Library.Global.RegisterWord;

                                LogonResponseVO rep = dataProcess.TradeLibrary.Logon(req);

                                // A rejected logon shows the server message and code, then logs
                                // out if a logout handler is attached.
                                if (rep.RetCode != ResultCode.RetCode_OK)
                                {
                                    MessageBoxEx.Show(string.Format("重新登录错误:{0}[{1}]",
                                        rep.RetMessage, rep.RetCode), "错误", MessageBoxButtons.OK,
                                        new string[] { "确定(&O)" }, MessageBoxIcon.Error);
                                    if (logout != null)
                                    {
                                        logout();
                                    }
                                }
                                else
                                {
                                    // On success, LinkRetry is posted, the state becomes Connect,
                                    // and SetStatus is called directly because this handler
                                    // already runs on the UI thread.
                                    WaitCallback temp = new WaitCallback(LinkRetry);
                                    HandleCreated();
                                    BeginInvoke(temp, new object[] { null });
                                    connectStatus = ConnectStatus.Connect;
                                    SetStatus(null);

                                    // The per-view flags are cleared and refreshGNFlag is raised.
                                    // refreshTimeFlag is rearmed under its lock, so the next
                                    // refreshTime pass gets past its guard. timerHQ, timerLock and
                                    // timerHeartBeat are then started and a tab refresh is posted.
                                    UpDataHoldingDetailInfoflag = false;
                                    UpDataHoldingDetailInfoF5flag = false;
                                    FirmInfoflag = false;
                                    FillHoldingInfoFloatingPriceflag = false;
                                    UpdateMemberFundPriceflag = false;
                                    FirmInfoF7flag = false;
                                    FirmInfoF7flagNew = false;
                                    UpdateCustomerOrderF10flag = false;
                                    UpdateOrderInfoDataGridflag = false;
                                    UpdateOrderInfoDataGridflagNew = false;
                                    WithdrawLossProfitflag = false;
                                    FillOrderInfoDataGridF3flag = false;
                                    WithdrawOrderXflag = false;
                                    QueryCommodityInfoF8flag = false;
                                    FillTradeInfoDataGridF4flag = false;
                                    YuJingMessageflag = false;
                                    refreshFlag = false;
                                    refreshGNFlag = true;
                                    CardInfoFlag = false;
                                    lock (LockrefreshTime)
                                    {
                                        refreshTimeFlag = true;
                                    }

                                    timerHQ.Start();
                                    timerLock.Start();
                                    timerHeartBeat.Start();

                                    UpdataEvent up = new UpdataEvent(UpDataTabCtrl);
                                    HandleCreated();
                                    BeginInvoke(up, new object[] { });
                                }
                            }
                            else if (logout != null)
                            {
                                logout();
                            }
                        }
                        else if ((int)ToolsLibrary.GlobalInfo.g_oServerVersion.enumVersion >= 2)
                        {
                            // Versions other than 6 whose enum value is at least 2 do not relog
                            // here. OK raises ReLogon and Cancel raises logout, each only if
                            // attached. Versions below 2 take no action after the prompt.
                            if (result == DialogResult.OK)
                            {
                                if (ReLogon != null)
                                {
                                    ReLogon();
                                }
                            }
                            else if (logout != null)
                            {
                                logout();
                            }
                        }
                    }
                    // blogout is cleared once the prompt has been handled, so a later double-click
                    // can open a new prompt.
                    blogout = false;
                }
                else
                {
                    blogout = false;
                }
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
                blogout = false;
            }
        }
    }
}
