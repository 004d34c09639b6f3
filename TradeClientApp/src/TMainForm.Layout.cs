/*
 * Handles the main trading window's own layout and menu events: it re-centres the lock panel and
 * message box on resize, lines up the filter rows above the order, trade and commodity grids, and
 * turns context-menu items on or off by the user's identity and lock state. It also builds the
 * trade-server switching menu and keeps the chosen server number in serverIndex, the trade library
 * and GlobalInfo at the same time. Shown sets isFormShown, starts the timers and shows the notice
 * dialogs; only after that does VisibleChanged refresh the tabs. Update notes are downloaded on a
 * background thread and opened in Notepad.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;

using TradeControlLib;
using ToolsLibrary;
using Identity = ToolsLibrary.Identity;
using HttpTrade.Zenvovel.MEBS.Lib;
using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library;
using PluginInterface;



namespace TradeClientApp
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Created on first use by identitystatus or SetMenuDisenable with the agency flag, then
        /// reused for every later menu check.
        /// </summary>
        TradeClientApp.Library.IdentityStatus _IdentityStatus = null;
        /// <summary>
        /// Raised through AgencyLogOff when the user confirms logging out the current client;
        /// nothing happens if no handler is attached.
        /// </summary>
        public delegate void EventAgencyLogOut();// 代理商托管退出
        public EventAgencyLogOut AgencyLogOut;

        /// <summary>
        /// Passed to the identity check only while LockconnectStatus is held.
        /// </summary>
        ConnectStatus connectStatus;
        /// <summary>
        /// Stays false until the Shown handler runs, so visibility changes during start-up do not
        /// refresh the tab controls.
        /// </summary>
        private bool isFormShown = false;
        /// <summary>
        /// When this list holds entries, the Shown handler shows them in one dialog before any
        /// protocol forms.
        /// </summary>
        private List<Institution> linstitution;//机构管理
        /// <summary>
        /// Each entry gets its own modal ProtocalForm at start-up, and only for users with the
        /// Client identity.
        /// </summary>
        private List<ProtocalQ> lprotocalQ;//协议签署
        
        #region 当前登录用户的界面


        #endregion



        /// <summary>
        /// 保存在主程序目录下，升级完成后需要显示的升级信息文件名
        /// </summary>
        private string m_szUpdateFullInfo_txt = "UpdateFullInfo.txt";
        /// <summary>
        /// 当前目录下，升级完成后需要显示的升级信息文件地址
        /// </summary>
        private string m_szLocalUpdateFullInfo_path;
        /// <summary>
        /// 升级获取信息重试次数
        /// </summary>
        private int m_iRetUpdateCount = 3;

        #region 界面方法

        #region 最大化时重新布局
        //窗体布局随改变而平移
        private void TMainForm_Resize(object sender, EventArgs e)
        {
            // Both controls are centred by halving sizes with a right shift. For example, Panel2
            // is 800 wide and panelLock is 300 wide, so x = 400 - 150 = 250.
            try
            {
                int x = 0; int y = 0;
                int xleft = panelLock.Width >> 1, ytop = panelLock.Height >> 1;
                int xl = splitContainer1.Panel2.Width >> 1, yt = splitContainer1.Panel2.Height >> 1;
                x = xl - xleft; y = yt - ytop;
                panelLock.SetBounds(x, y, panelLock.Width, panelLock.Height);

                // The message box is centred on the client area, and the form's Bounds.Left and
                // Top are added, so its position follows where the form sits on screen.
                Size MyWindowSize = this.ClientSize;
                int ix = MyWindowSize.Width >> 1, iy = MyWindowSize.Height >> 1;
                int MessageInfoWidth = MessageInfo.Width >> 1, MessageInfoHeight = MessageInfo.Height >> 1;
                x = ix - MessageInfoWidth + this.Bounds.Left; y = iy - MessageInfoHeight + this.Bounds.Top;
                MessageInfo.SetBounds(x, y, MessageInfo.Width, MessageInfo.Height);
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        //状态条的各条目宽度的调整
        private void statusInfo_Resize(object sender, EventArgs e)
        {
            // The info item takes whatever width the other status items leave, less a fixed 22. A
            // 900-wide strip with the others summing to 500 leaves info 378.
            info.Width = statusInfo.Width - user.Width - status.Width - tlb_time.Width - toolStripSystemStatus.Width - 22 - toolStripStatusEnvironment.Width;
        }
        #endregion
        #region 右击菜单F9方法
        // 设定按钮
        private void MODToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            UPDateYJ();
        }
        // 删除按钮
        private void DELToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            DelDataYJ();
        }
        // "ON/OFF"按钮
        private void ONOFFToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            OnOffYJ();
        }
        // "导入"按钮
        private void IMPORTToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            ImpDataYJ();
        }
        // "导出"按钮
        private void EXPORTToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            ExpDataYJ();
        }
        // 解锁【密码解锁】
        private void buttonUnLock_Click_1(object sender, EventArgs e)
        {
            // The text must equal Global.Password exactly. On a match the screen is unlocked, the
            // box is cleared so the password is not left behind, and the prompt is reset;
            // otherwise only the error text is shown.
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
        // 菜单和工具条按钮的状态，根据身份设置状态
        private bool identitystatus()
        {
                  
            try
            {
                // While the lock panel is visible every menu action is refused, before the
                // identity rules are checked at all.
                if (panelLock.Visible)
                {
                  return false;
                }
                if (_IdentityStatus == null)
                {
                    _IdentityStatus = new TradeClientApp.Library.IdentityStatus(dataProcess.IsAgency);
                }
                string strerror = "";
                // connectStatus is read only under LockconnectStatus, and the refusal dialog is
                // shown while that lock is still held.
                lock(LockconnectStatus)
                {
                    // When the identity check fails, the reason it returns is shown in a modal
                    // error box owned by this form, and the caller gets false.
                    if (!_IdentityStatus.IdentityStatusToEnableMenu(this.connectStatus, out strerror, dataProcess.sIdentity))
                    {
                        MessageForm m = new MessageForm("错误", strerror, 1, StatusBarType.Common);
                        m.Owner = this;
                        m.ShowDialog();
                        m.Dispose();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            { Logger.wirte(ex); return false; }
         }
       // 根据身份设置，菜单和工具条按钮的状态
        private bool SetMenuDisenable(string menuname)
        {
            // Stays false if an exception is thrown before the identity check finishes, so the
            // named menu is left unchanged and false is returned.
            bool bok = false;
            try
            {
                if (_IdentityStatus == null)
                {
                    _IdentityStatus = new TradeClientApp.Library.IdentityStatus(dataProcess.IsAgency);
                }
                string strerror = "";
                lock (LockconnectStatus)
                {
                    bok = _IdentityStatus.IdentityStatusToEnableMenu(this.connectStatus, out strerror, dataProcess.sIdentity);                                                  
                }
                // A locked screen overrides a passing identity check, so the lock panel disables
                // every item whatever the connection state.
                if (panelLock.Visible)
                {
                    bok = false;
                }
                // Only these menu names change anything. Any other name still returns the computed
                // flag but enables or disables nothing.
                switch (menuname)
                {
                    case "contextMenuStripHoldingDetail":
                        toolStripMenuItem5.Enabled = bok;
                        toolStripMenuItemSP.Enabled = bok;
                        toolStripMenuItemXP.Enabled = bok;
                        toolStripMenuItemStopLoss.Enabled = bok;
                        toolStripMenuItemStopProfit.Enabled = bok;
                        toolStripMenuItemRefresh.Enabled = bok;
                        break;
                    case "contextMenuStripXJ":
                        toolStripMenuItemWithdrawOrder.Enabled = bok;
                        toolStripMenuItemXJRefresh.Enabled = bok;
                        break;
                    case "contextMenuStripHQ":
                        toolStripMenuItemSO.Enabled = bok;
                        toolStripMenuItemSC.Enabled = bok;
                        toolStripMenuItemXO.Enabled = bok;
                        break;
                    case "contextMenuStripF6":
                        toolStripMenuItemF6SP.Enabled = bok;
                        toolStripMenuItemF6Refresh.Enabled = bok;
                        toolStripMenuItemF6JS.Enabled = bok;
                        break;
                    case "contextMenuStripFirmInfo":
                        toolStripMenuItemFirmInfoRefresh.Enabled = bok;
                        break;
                    case "contextMenuStripF7":
                        toolStripMenuItemF7Refresh.Enabled = bok;
                        break;
                    case "TradeCtrl":
                        // Every open quote control gets the same flag, so all their context menus
                        // are enabled or disabled together.
                        foreach (KeyValuePair<string, TradeCtrl> pair in m_MyTradeCtrl)
                        {
                            pair.Value.contextMenuStripHQCtrlEnable(bok);
                        }
                        break;
                }
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
            return bok;          
        }
        #region 提交定单确认框
        private bool SubmitConfirm(string message)
        {
            bool bRet = false;
            try
            {
                // When the confirmation setting is off, orders go through without asking.
                if (IniData.GetInstance().ShowDialog)
                {
                    MessageForm m = new MessageForm("订单信息", message, 0, StatusBarType.Correct);
                    m.Owner = this;
                    m.ShowDialog();
                    m.Dispose();
                    // The answer is read from isOK after Dispose, so the dialog must still hold
                    // its result once disposed; closing it any way other than OK gives false.
                    if (m.isOK)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
            return bRet;
        }
        #endregion

        private void TMainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Set first, so later VisibleChanged events may refresh the tabs even if a dialog
                // below returns early.
                isFormShown = true;
                InitHQTab();
                timerHQ.Start();
                timerHeartBeat.Start();
                timerLock.Start();
                // The member funds timer runs only for the Member identity, while the quote,
                // heartbeat and lock timers run for everyone.
                if (dataProcess.sIdentity == Identity.Member)
                {
                    timerFirmInfoMember.Start();
                }
                if (linstitution != null && linstitution.Count > 0)
                {
                    InstitutionToKnow fInstitutionToKnow = new InstitutionToKnow(linstitution);
                    fInstitutionToKnow.ShowDialog();
                    // If the institution notice comes back with Flag false, the method returns
                    // here and the protocol forms are never shown.
                    if (!fInstitutionToKnow.Flag)
                    {
                        return;
                    }
                }
                if (dataProcess.sIdentity == Identity.Client)
                {
                    if (lprotocalQ != null && lprotocalQ.Count > 0)
                    {
                        // Protocol forms are shown one after another in list order, and each must
                        // be closed before the next opens.
                        foreach (ProtocalQ pq in lprotocalQ)
                        {
                            ProtocalForm protocalFrom = new ProtocalForm(pq);
                            protocalFrom.ShowDialog();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }

        private void TMainForm_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The tab refresh runs only after the first Shown and only when the form becomes
                // visible. The server menu is rebuilt on every visibility change, including
                // hiding.
                if (isFormShown)
                {
                    if (this.Visible)
                    {
                        // F7Flag is set before UpDataTabCtrl, just as the refresh button does.
                        F7Flag = true;
                        UpDataTabCtrl();
                    }
               }
                InitMultiServerMenu();
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        private void AgencyLogOff()
        {
            if (AgencyLogOut != null)
            {
                AgencyLogOut();

            }
        }
        private void tblogOut_Click(object sender, EventArgs e)
        {
            // Only OK raises the agency logout; Cancel leaves the session as it is.
            if (MessageBox.Show("您确定要注销当前客户吗？", "电话交易注销", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                AgencyLogOff();
            }
        }

        #region gb大小改变时重新布局
        // HQ  组1
        private void splitContainerHQ_Panel2_Resize(object sender, EventArgs e)
        {
        }
        // 整体大小变化
        private void splitContainerAll_Panel2_Resize(object sender, EventArgs e)
        {
        }
        // F3~F30 布局重组
        private void ReLayoutControl()
        {
            // F3, F4 and F8 are laid out first, then the menu strip and toolbar fonts are set to
            // match the form font. An exception in one step skips the steps after it, though each
            // layout method also catches its own errors.
            try
            {
                ReLayoutF3();
                ReLayoutF4();
                ReLayoutF8();
                ChangeControlFont();
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        // 更改控件字体
        private void ChangeControlFont()
        {
            TMenuStrip.Font = this.Font;
            m_tsTMFToolBar.Font = this.Font;
            
        }
        
        // F3 布局重组
        private void ReLayoutF3()
        {
            try
            {               
                // Gaps in pixels: 4 after a label, 8 between groups, 2 above and below the filter
                // rows.
                int length1 = 4;
                int length2 = 8;
                int length3 = 2;
                // Controls are placed left to right as pairs on two rows that share X positions,
                // each pair placed from the right edge of the previous one. For example, lbBuySell
                // at X 10 with width 50 puts cbCommodity and cbBuySell at X 64.
                cbCommodity.Location = new Point(lbBuySell.Location.X + lbBuySell.Width + length1, cbCommodity.Location.Y);
                cbBuySell.Location = new Point(lbBuySell.Location.X + lbBuySell.Width + length1, cbBuySell.Location.Y);
                lbSeller.Location = new Point(cbCommodity.Location.X + cbCommodity.Width + length2, lbSeller.Location.Y);
                lbSettleBasis.Location = new Point(cbCommodity.Location.X + cbCommodity.Width + length2, lbSettleBasis.Location.Y);
                cbSeller.Location = new Point(lbSettleBasis.Location.X + lbSettleBasis.Width + length1, cbSeller.Location.Y);
                cbSettleBasis.Location = new Point(lbSettleBasis.Location.X + lbSettleBasis.Width + length1, cbSettleBasis.Location.Y);
                lbOrderInfoType.Location = new Point(cbSeller.Location.X + cbSeller.Width + length1, lbOrderInfoType.Location.Y);
                lbStatic.Location = new Point(cbSeller.Location.X + cbSeller.Width + length1, lbStatic.Location.Y);
                cbOrderInfoType.Location = new Point(lbOrderInfoType.Location.X + lbOrderInfoType.Width + length1, cbOrderInfoType.Location.Y);
                cbStatic.Location = new Point(lbOrderInfoType.Location.X + lbOrderInfoType.Width + length1, cbStatic.Location.Y);
                Selectbt.Location = new Point(cbOrderInfoType.Location.X + cbOrderInfoType.Width + length2, Selectbt.Location.Y);
                btReset.Location = new Point(Selectbt.Location.X + Selectbt.Width + length2, btReset.Location.Y);
                // The filter panel holds two combo rows and three 2-pixel gaps, so a combo height
                // of 21 gives 48.
                panel1.Height = cbCommodity.Height * 2 + length3 * 3;
                dgvOrderInfoF3.Location = new Point(dgvOrderInfoF3.Location.X, panel1.Location.Y + panel1.Height + length3);
                // The grid stretches from just under the filter panel to the group box bottom,
                // less the box's bottom padding and the grid's bottom margin.
                dgvOrderInfoF3.Height = gbOrderInfoF3.Location.Y + gbOrderInfoF3.Height - dgvOrderInfoF3.Location.Y - gbOrderInfoF3.Padding.Bottom - dgvOrderInfoF3.Margin.Bottom;
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        
        // F4 布局重组
        private void ReLayoutF4()
        {
            try
            {               
                int length1 = 4 ;
                int length2 = 8 ;
                int length3 = 2 ;
                int length4 = 15;
                // Unlike F3, the F4 filters sit on a single row, each control placed from the
                // right edge of the one before it.
                cbCommodityF4.Location = new Point(lbCommodityF4.Location.X + lbCommodityF4.Width + length1, cbCommodityF4.Location.Y);
                lbSellerF4.Location = new Point(cbCommodityF4.Location.X + cbCommodityF4.Width + length2, lbSellerF4.Location.Y);
                cbSellerF4.Location = new Point(lbSellerF4.Location.X + lbSellerF4.Width + length2, cbSellerF4.Location.Y);
                lbSettleBasisF4F4.Location = new Point(cbSellerF4.Location.X + cbSellerF4.Width + length2, lbSettleBasisF4F4.Location.Y);
                cbSettleBasisF4.Location = new Point(lbSettleBasisF4F4.Location.X + lbSettleBasisF4F4.Width + length1, cbSettleBasisF4.Location.Y);
                lbBuySellF4.Location = new Point(cbSettleBasisF4.Location.X + cbSettleBasisF4.Width + length2, lbBuySellF4.Location.Y);
                cbBuySellF4.Location = new Point(lbBuySellF4.Location.X + lbBuySellF4.Width + length1, cbBuySellF4.Location.Y);
                btSelectF4.Location = new Point(cbBuySellF4.Location.X + cbBuySellF4.Width + length2, btSelectF4.Location.Y);
                butReset.Location = new Point(btSelectF4.Location.X + btSelectF4.Width + length2, butReset.Location.Y);

                // One combo row, two 2-pixel gaps and an extra 15; a combo height of 21 gives a
                // panel 40 high.
                panel2.Height = cbCommodityF4.Height + length3 * 2 + length4;
                dvgTradeInfo.Location = new Point(dvgTradeInfo.Location.X, panel2.Location.Y + panel2.Height + length3);
                // The grid fills the group box down to its bottom, less the box's bottom padding
                // and the grid's margin.
                dvgTradeInfo.Height = gbTradeInfo.Location.Y + gbTradeInfo.Height - dvgTradeInfo.Location.Y - gbTradeInfo.Padding.Bottom - dvgTradeInfo.Margin.Bottom;
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        
        // F8 布局重组
        private void ReLayoutF8()
        {
            try
            {
                int length1 = 4;
                int length2 = 2;
                // The commodity combo follows its label with a 4-pixel gap, and the grid starts 2
                // pixels below the combo.
                cbCommodityInfo.Location = new Point(LableCommodity.Location.X + LableCommodity.Width + length1, cbCommodityInfo.Location.Y);
                dgvCommodityInfo.Location = new Point(dgvCommodityInfo.Location.X, cbCommodityInfo.Location.Y + cbCommodityInfo.Height + length2);
                // The grid height runs to the group box bottom, less the box's own bottom padding
                // and bottom margin.
                dgvCommodityInfo.Height = gbCommodityInfo.Location.Y + gbCommodityInfo.Height - dgvCommodityInfo.Location.Y - gbCommodityInfo.Padding.Bottom - gbCommodityInfo.Margin.Bottom;
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }

        // F3 页面--下面"订单持仓详细信息"
        private void gbOrderInfoF3_SizeChanged(object sender, EventArgs e)
        {
            // Re-run on every size change of the group box, so the filters and grid follow window
            // resizing and maximising.
            ReLayoutF3();
        }
        // F4 页面--下面"成交信息"
        private void gbTradeInfo_SizeChanged(object sender, EventArgs e)
        {
            ReLayoutF4();
        }
        // F8 页面--下面"商品列表"
        private void gbCommodityInfo_SizeChanged(object sender, EventArgs e)
        {
            ReLayoutF8();
        }
        #endregion
        #region 刷新
        private void tbRefresh_Click(object sender, EventArgs e)
        {
            // Setting F7Flag before UpDataTabCtrl gives the same refresh that runs when the form
            // becomes visible again.
            F7Flag = true;
            UpDataTabCtrl();
        }
        #endregion
        #region 交易服务器切换
        /// <summary>
        /// 加载多服务器切换菜单
        /// </summary>
        private void InitMultiServerMenu()
        {
            try
            {
                // The first call takes the server number from the trade library. Later calls use
                // the number last stored in GlobalInfo, so a user's choice survives the menu being
                // rebuilt.
                if (bInitLink)////bInitLink 属性默认值为true ,用户第一次登陆交易客户端则采用配置顺序 如果点击F7则采用选择顺序
                {
                    serverIndex = dataProcess.TradeLibrary.GetCurrentServerNo();
                    bInitLink = false;
                }
                else
                {
                    serverIndex = GlobalInfo.g_iTradeSelServerIndex;
                }
                // Items are cleared before the empty check, so an empty server source leaves an
                // empty menu.
                contextMenuStripMultiServer.Items.Clear();
                if (multiServerSource.Count == 0)
                {
                    return;
                }
                foreach (KeyValuePair<int, MultiServer> pair in multiServerSource)
                {
                    string name = pair.Value.ServerName;
                    string index = pair.Key.ToString();
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Click += new System.EventHandler(contextMenuMultiServerListItem_Click);
                    item.Text = name;
                    // The dictionary key is kept as text in Tag and parsed back on click. For
                    // example, key 2 gives Tag "2", and that item is ticked when serverIndex is 2.
                    item.Tag = index;
                    if (serverIndex == Convert.ToInt32(index))
                    {
                        item.Image = (Image)TradeClientApp.Library.Global.m_PMESResourceManager.GetObject("Approve.gif");
                        // Writing the selection back to both global fields keeps them in step with
                        // the ticked item.
                        GlobalInfo.g_iTradeSelServerIndex = serverIndex;
                        GlobalInfo.g_oSelServiceEnvrionment.TradeCurSelLinkId = serverIndex;
                    }
                    else
                    {
                        item.Image = null;
                    }
                    this.contextMenuStripMultiServer.Items.Add(item);
                }
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        /// <summary>
        /// 点击状态栏按钮
        /// </summary>
        private void status_Click(object sender, EventArgs e)
        {
            try
            {
                Point position = Cursor.Position;
                // Opens the server menu at the cursor and upwards, since this button sits in the
                // status bar.
                contextMenuStripMultiServer.Show(position, ToolStripDropDownDirection.AboveRight);
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        /// <summary>
        /// 点击菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuMultiServerListItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Also called directly by NextMultiServerList with a menu item as the sender, so
                // sender must be an item whose Tag is a whole number.
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                this.serverIndex = Convert.ToInt32(item.Tag);
                // The trade library is told first. The ticks are then redrawn so that only the
                // item matching the new number shows the image.
                this.dataProcess.TradeLibrary.SetCurrentServerNo(serverIndex);
                foreach (ToolStripMenuItem menu in contextMenuStripMultiServer.Items)
                {
                    if (serverIndex == Convert.ToInt32(menu.Tag))
                    {
                        menu.Image = (Image)TradeClientApp.Library.Global.m_PMESResourceManager.GetObject("Approve.gif");
                    }
                    else
                    {
                        menu.Image = null;
                    }
                }
                GlobalInfo.g_iTradeSelServerIndex = serverIndex;
                //记录当前选择的主机名
                GlobalInfo.g_oSelServiceEnvrionment.TradeCurSelLinkId = serverIndex;
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        /// <summary>
        /// 退出的时候用户选择下一条备用服务器
        /// </summary>
        private void NextMultiServerList()
        {
            try
            {
                // -1 means no server is selected, and then nothing is switched.
                if (serverIndex != -1)
                {
                    // serverIndex is used as a position in the menu and wraps past the last item.
                    // With three items and serverIndex 2, index 3 equals Count and becomes 0.
                    int index = serverIndex + 1;
                    if (contextMenuStripMultiServer.Items.Count == index)
                    {
                        index = 0;
                        contextMenuMultiServerListItem_Click(contextMenuStripMultiServer.Items[index], new EventArgs());
                    }
                    else
                    {
                        contextMenuMultiServerListItem_Click(contextMenuStripMultiServer.Items[index], new EventArgs());
                    }

                }
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        
        private void InvokeNextMultiServerList()
        {
            try
            {
                // The next-server switch is posted with BeginInvoke, so it runs later on the
                // form's UI thread rather than on the caller's thread.
                this.HandleCreated();
                _InvokeNextMultiServerList del = NextMultiServerList;
                this.BeginInvoke(del);
            }
            catch(Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 选择切换线路
        /// </summary>
        private void tscbMultiServerList_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // The selected item's Key is parsed as a number and passed to the trade library.
                // This path does not update serverIndex or GlobalInfo.
                CBListItem item = (CBListItem)tscbMultiServerList.SelectedItem;
                int index = Convert.ToInt32(item.Key);
                dataProcess.TradeLibrary.SetCurrentServerNo(index);
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        #endregion
        #region 多线路  点击弹出所有菜单对话框
        /// <summary>
        /// 点击多线路按钮
        /// </summary>
        private void tbMultiLine_Click(object sender, EventArgs e)
        {
            try
            {
                Point position = Cursor.Position;
                // Same menu as the status-bar button, but it opens downwards from the toolbar.
                contextMenuStripMultiServer.Show(position, ToolStripDropDownDirection.BelowRight);
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        #endregion
        #region F10升级信息获取
        private void DownloadInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The download and file work run on a background thread, so the UI stays
                // responsive and the thread does not keep the process alive at exit.
                System.Threading.Thread thread = new System.Threading.Thread(LoadUpdateTxt_Info);
                thread.Name = "LoadUpdateInfo";
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        /// <summary>
        /// 从文件中获取升级信息并显示
        /// </summary>
        private void LoadUpdateTxt_Info()
        {
            try
            {
                // Download addresses come from UpdateList.xml in the current directory. If it is
                // missing or unreadable, the exception is logged and nothing is shown.
                string szFilePath = Path.Combine(System.Environment.CurrentDirectory, "UpdateList.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(szFilePath);

                if (string.IsNullOrEmpty(m_szLocalUpdateFullInfo_path))
                {
                    m_szLocalUpdateFullInfo_path = Path.Combine(System.Environment.CurrentDirectory, m_szUpdateFullInfo_txt);
                }
                // Any old notes file is made writable and deleted first, so a file left from an
                // earlier download cannot be opened as if it were new.
                if (System.IO.File.Exists(m_szLocalUpdateFullInfo_path))
                {
                    System.IO.File.SetAttributes(m_szLocalUpdateFullInfo_path, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(m_szLocalUpdateFullInfo_path);
                }

                bool bSucc = false;
                int index = 0;
                while (!bSucc)
                {
                    // Addresses are tried in order: TelUrl, then TelUrl_1, TelUrl_2 and so on, and
                    // the loop stops at the first missing node. An empty address is skipped to the
                    // next number.
                    string nodePath = string.Format("//TelUrl");
                    if (index > 0) nodePath = string.Format("//TelUrl_{0}", index);
                    XmlNode node = doc.SelectSingleNode(nodePath);
                    if (node == null) break;//没获取到节点则退出
                    string szTelUrl = node.InnerText;//获取节点值
                     
                    if (!string.IsNullOrEmpty(szTelUrl))
                    {
                        // Each address is tried up to m_iRetUpdateCount times. If TelUrl fails all
                        // three times and TelUrl_1 works on its second try, five downloads are
                        // made in total.
                        for (int j = 0; j < m_iRetUpdateCount; j++)
                        {
                            if (ToolsLibrary.NetWork.DownUpdateFile(string.Format("{0}/{1}", szTelUrl, m_szUpdateFullInfo_txt), m_szLocalUpdateFullInfo_path))
                            {
                                bSucc = true;
                                break;
                            }
                        }
                        if (bSucc) break;
                    }
                    index++;
                }

                // The error box is shown only when every address failed and no file is present;
                // otherwise the downloaded notes open in Notepad.
                if (!bSucc && !System.IO.File.Exists(m_szLocalUpdateFullInfo_path))
                {
                    MessageForm mf1 = new MessageForm("错误", "下载升级信息失败！", 1, StatusBarType.Common);
                    mf1.ShowDialog();
                    return;
                }

                Process.Start("notepad.exe", m_szLocalUpdateFullInfo_path);
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        #endregion
        #region 资金信息列表滚动条滚动后，梯形显示错乱
        private void dgv_firminfo_Scroll(object sender, ScrollEventArgs e)
        {
            // All eight scroll handlers do the same thing: on every scroll they ask the scrolled
            // grid to repaint a zero-size rectangle at its origin.
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dgvHoldingDetailInfo_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dgvOrderInfo_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dvgTradeInfo_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dgvHoldingInfoF6_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dgvCommodityInfo_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dgvOrderInfoF3_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        private void dvgYJInfoF9_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Invalidate(new Rectangle(0, 0, 0, 0));
        }
        #endregion
        /// <summary>
        /// 重写默认消息机制，拦截0x8E9消息修复最小化到与TABPAGE属性设置产生的界面错误
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            // Message 0x8E9 is handled here and never reaches base.DefWndProc. Each time it
            // arrives, the holding-detail grid and the funds grid each grow by one pixel in
            // height.
            switch (m.Msg)
            {
                case 0x8E9:
                    dgvHoldingDetailInfo.SetBounds(dgvHoldingDetailInfo.Location.X, dgvHoldingDetailInfo.Location.Y,
                        dgvHoldingDetailInfo.Width, dgvHoldingDetailInfo.Height + 1);
                    this.dgv_firminfo.SetBounds(this.dgv_firminfo.Location.X, this.dgv_firminfo.Location.Y,
                        this.dgv_firminfo.Width, this.dgv_firminfo.Height + 1);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        #region 关于交易客户端信息
        private void tb_About_Click(object sender, EventArgs e)
        {
            try
            {
                // A single about dialog is reused across clicks and is created again only after it
                // has been disposed.
                if (m_fAbout == null || m_fAbout.IsDisposed)
                {
                    m_fAbout = new AboutForm();                    
                }
                m_fAbout.ShowDialog();
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        #endregion
        #region 下载升级信息
        private void tb_DownloadInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Does the same as the F10 download handler above, starting the same background
                // download.
                System.Threading.Thread thread = new System.Threading.Thread(LoadUpdateTxt_Info);
                thread.Name = "LoadUpdateInfo";
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            { Logger.wirte(ex); }
        }
        #endregion
        #region 改变【资金信息 F6】代码表格部分的样式
        private void dgv_firminfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgv_firminfo.RowCount > 0)
            {
                for (int i = 0; i < dgv_firminfo.RowCount; i++)
                {
                    DataGridViewRow oRow = dgv_firminfo.Rows[i];
                    // Rows 0 and 2 are shaded silver each time the data is bound. With only one
                    // row, just row 0 is shaded.
                    if ((i == 0) || (i == 2))
                    {
                        oRow.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container, disposed only on an explicit Dispose and not
            // when called from a finalizer.
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion
    }
}
