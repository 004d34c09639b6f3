/*
 * Drives the main trading window's idle lock, status bar, taskbar pop-ups, function-key tab
 * switching and shutdown. A timer handler advances the displayed server clock and counts idle
 * ticks. When the configured idle minutes pass, it posts LockSet(false) back to the UI thread,
 * while mouse and key hooks reset IdleStartTime so activity keeps the screen open. Function keys
 * choose a tab by user identity and record the choice in iSelecttab under iSelecttablock, and tab
 * changes reload data mostly when that tab's F-flag is set. Shutdown runs CloseMainForm, which
 * unlocks, disposes child forms and releases shared state, while KillThread stops the timers and
 * blocks until every registered semaphore is signalled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;

using System.Threading;
using System.Windows.Forms;

using TradeClientApp.Library;
using TradeClientApp.Notification;
using ToolsLibrary;
using ToolsLibrary.util;
using Identity = ToolsLibrary.Identity;
using PluginInterface;
using TradeInterface;
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;

using HttpTrade;

using System.Media;

using TradeControlLib;
using PMESMessage;

namespace TradeClientApp
{
    public partial class TMainForm : Form
    {
        #region 界面提示相
        /// <summary>
        /// Writes a prefixed message to the info label in the given colour only when display is
        /// true; a false flag leaves the previous text and colour untouched, and any exception from
        /// the label is logged rather than thrown.
        /// </summary>
        private void FillInfoText(String infoMessage, Color color, Boolean display)
        {
            try
            {
                if (display)
                {
                    info.ForeColor = color;
                    info.Text = "信息提示：" + infoMessage;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 托盘消息相关


        //处理重连成功提示
        private void LinkRetry(object o)
        {
            try
            {
                // Passes the shared displayInfo flag, so the reconnect notice is skipped whenever
                // displayInfo is false.
                FillInfoText("重新登录成功！", Library.Global.RightColor, displayInfo);
                // The lock timer drives the idle lock, the clock and quote refresh, so it is
                // switched back on after a reconnect if it had been stopped.
                if (!timerLock.Enabled)
                {
                    timerLock.Enabled = true;
                }
                if (Connect)
                {
                    // connectStatus is guarded by LockconnectStatus; it is reset to UNDEFINE under
                    // that lock, and only while Connect is true, before SetStatus(null) is called.
                    lock (LockconnectStatus)
                    {
                        connectStatus = ConnectStatus.UNDEFINE;
                    }
                    this.SetStatus(null);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //水晶投弹框
        private void displayMessage(Object obj)
        {
            try
            {
                // The stay setting is multiplied by 1000 before Show, so a value of 5 passes 5000
                // as the middle timing argument.
                int showtime = IniData.GetInstance().FloatAlertWindowStayTime;

                TaskbarNotifier taskbarNotifier = new TaskbarNotifier();

                Image img_background = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
                Image img_close = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoClose");

                // The skin is applied only when both images load; if either is missing the
                // notifier is still shown, but with none of the bitmaps, rectangles or AutoHide
                // set here.
                if (img_background != null && img_close != null)
                {
                    Bitmap TransBitmapBG = new Bitmap(img_background);
                    Bitmap TransBitmapClose = new Bitmap(img_close);
                    // Pure blue (0,0,255) is passed as the key colour for both the background and
                    // the close button bitmap.
                    taskbarNotifier.SetBackgroundBitmap(TransBitmapBG, Color.FromArgb(0, 0, 255));
                    // The close button sits at (180, 0), the title area is 85 by 22 at (25, 0) and
                    // the content area is 150 by 52 at (30, 30).
                    taskbarNotifier.SetCloseBitmap(TransBitmapClose, Color.FromArgb(0, 0, 255), new Point(180, 0));
                    taskbarNotifier.TitleRectangle = new Rectangle(25, 0, 85, 22);
                    taskbarNotifier.ContentRectangle = new Rectangle(30, 30, 150, 52);
                    taskbarNotifier.AutoHide = true;
                }

                // The click handler comes from SetMessageEvent; until one is stored, the notice
                // shows but no content click handler is attached.
                if (messageevent != null)
                {
                    taskbarNotifier.SetContentClickEvent(messageevent);
                }

                taskbarNotifier.Show("系统公告", "您有新消息单击查看", 500, showtime * 1000, 500);

                // When Tag is set, that form is brought forward instead of the main window; a Tag
                // that is not a Form makes the cast throw, which is only logged.
                if (this.Tag != null)
                {
                    Form frmTopMsg = (Form)this.Tag;
                    frmTopMsg.Activate();
                }
                else
                {
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        //重构客户端 托盘提示
        private void displayTradeInfo(Object obj)
        {
            try
            {
                // The argument must be a string: a non-string throws on the cast and null throws
                // on Equals, and both are only logged, so nothing plays or shows; an empty string
                // is skipped silently.
                string message = (string)obj;
                if (!message.Equals(""))
                {
                    // The ring sound plays for every non-empty message, even when
                    // SuccessShowDialog turns the pop-up off.
                    PlayWav.PlayWavResource("ring.wav", 0);
                    // Unlike displayMessage, no content click handler is attached to this pop-up.
                    if (IniData.GetInstance().SuccessShowDialog)
                    {
                        int showtime = IniData.GetInstance().FloatAlertWindowStayTime;

                        TaskbarNotifier taskbarNotifier = new TaskbarNotifier();

                        Image img_background = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
                        Image img_close = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoClose");

                        if (img_background != null && img_close != null)
                        {
                            Bitmap TransBitmapBG = new Bitmap(img_background);
                            Bitmap TransBitmapClose = new Bitmap(img_close);
                            taskbarNotifier.SetBackgroundBitmap(TransBitmapBG, Color.FromArgb(0, 0, 255));
                            taskbarNotifier.SetCloseBitmap(TransBitmapClose, Color.FromArgb(0, 0, 255), new Point(180, 0));
                            taskbarNotifier.TitleRectangle = new Rectangle(25, 0, 85, 22);
                            taskbarNotifier.ContentRectangle = new Rectangle(30, 30, 150, 52);
                            taskbarNotifier.AutoHide = true;
                        }

                        // The message text itself becomes the pop-up body, under a fixed title.
                        taskbarNotifier.Show("成交回报", message, 500, showtime * 1000, 500);
                        if (this.Tag != null)
                        {
                            Form frmTopMsg = (Form)this.Tag;
                            frmTopMsg.Activate();
                        }
                        else
                        {
                            this.Activate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //交收消息提示
        public void displaySettlementInfo(Object obj)
        {
            try
            {
                // Same input rules as displayTradeInfo: only a non-empty string produces the sound
                // and, when SuccessShowDialog is on, a pop-up; this one is public so code outside
                // the form can raise it.
                string message = (string)obj;
                if (!message.Equals(""))
                {
                    PlayWav.PlayWavResource("ring.wav", 0);
                    if (IniData.GetInstance().SuccessShowDialog)
                    {
                        int showtime = IniData.GetInstance().FloatAlertWindowStayTime;

                        TaskbarNotifier taskbarNotifier = new TaskbarNotifier();

                        Image img_background = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
                        Image img_close = (Image)Library.Global.M_ResourceManager.GetObject("TradeImg_InfoClose");

                        if (img_background != null && img_close != null)
                        {
                            Bitmap TransBitmapBG = new Bitmap(img_background);
                            Bitmap TransBitmapClose = new Bitmap(img_close);
                            taskbarNotifier.SetBackgroundBitmap(TransBitmapBG, Color.FromArgb(0, 0, 255));
                            taskbarNotifier.SetCloseBitmap(TransBitmapClose, Color.FromArgb(0, 0, 255), new Point(180, 0));
                            taskbarNotifier.TitleRectangle = new Rectangle(25, 0, 85, 22);
                            taskbarNotifier.ContentRectangle = new Rectangle(30, 30, 150, 52);
                            taskbarNotifier.AutoHide = true;
                        }

                        // Only the title differs from the trade pop-up; skin, rectangles and
                        // timing are the same.
                        taskbarNotifier.Show("交收消息", message, 500, showtime * 1000, 500);
                        if (this.Tag != null)
                        {
                            Form frmTopMsg = (Form)this.Tag;
                            frmTopMsg.Activate();
                        }
                        else
                        {
                            this.Activate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //设置消息单击事件
        public void SetMessageEvent(EventHandler _messageEvent)
        {
            try
            {
                // The (object) cast makes this a plain reference check on MessageNotifier,
                // bypassing any == overload; a null handler or null MessageNotifier leaves the
                // previously stored messageevent in place rather than clearing it.
                if ((object)MessageNotifier != null && _messageEvent != null)
                {
                    messageevent = _messageEvent;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        /// <summary>
        /// Each tick advances idle counters, checks the idle lock, moves the server clock one
        /// second and optionally refreshes quotes; UI updates go through BeginInvoke.
        /// </summary>
        private void timerLock_Tick(object sender, EventArgs e)
        {
            try
            {
                // IdleOnMoudel counts ticks since the last tab refresh; UpDataTabCtrl compares it
                // with MaxIdleOnMoudel and resets it to 0.
                IdleOnMoudel++;

                //Idle按钮刷新
                IdleRefreshButton++;

                // For MEMBER identity the counter wraps once it reaches timerMember, e.g. with
                // timerMember 10 it reads 1 to 9 after successive ticks and 0 on the tenth; for
                // other identities it is never reset here.
                IntervaltimerMember++;

                if (IntervaltimerMember >= timerMember && dataProcess.sIdentity == Identity.MEMBER)
                {
                    IntervaltimerMember = 0;
                }

                //锁屏判定
                TimeSpan timeSpan = DateTime.Now.Subtract(IdleStartTime);
                // TimeSpan.TotalMinutes is the whole idle span. An idle span of 1 h 05 min gives
                // 65, and that total is compared with LockTime.
                // Agency sessions never lock here.
                if (IniData.GetInstance().LockEnable && timeSpan.TotalMinutes >= IniData.GetInstance().LockTime && !dataProcess.IsAgency)
                {
                    // The lock is posted to the UI thread on every tick while the idle span stays
                    // over the limit, but LockSet ignores repeats of the same value, so only the
                    // first post changes anything.
                    this.HandleCreated();
                    LockTmain LockTmain = new LockTmain(LockSet);
                    this.BeginInvoke(LockTmain, new object[] { false });
                }

                //服务器时间更新
                timeSpan = new TimeSpan(0, 0, 1);
                // ServerTime moves by a fixed one second per tick rather than being read from a
                // clock, so it tracks the server only as closely as ticks arrive once a second.
                ServerTime = ServerTime + timeSpan;

                this.HandleCreated();
                UpdataTimerInfo UpdataBottomTimerStatus = new UpdataTimerInfo(UpdataTimetext);
                // The format uses a 24-hour clock, so 3 pm shows as 15 in the hour field;
                // UpdataTimetext then sets the label on the UI thread.
                this.BeginInvoke(UpdataBottomTimerStatus, new object[] { ServerTime.ToString("yyyy-MM-dd HH:mm:ss") });

                //行情刷新
                if (refreshFlag)
                {
                    // Quote refresh runs from this timer only while refreshFlag is true.
                    this.DelegateRefresh();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

        }



        /// <summary>
        /// Sets the status label directly, so callers must already be on the UI thread.
        /// </summary>
        private void UpdataSystemStatus(string Text)
        {
            toolStripSystemStatus.Text = Text;
        }

        /// <summary>
        /// Looks up the display name of the current environment in the "Systems" configuration
        /// section and posts it to the status bar.
        /// </summary>
        private void UpdataSystemEnvironment()
        {
            try
            {
                string curEnvironment = string.Empty;
                Configuration section = new Configuration();
                System.Collections.Hashtable hashtable = section.getSection("Systems");

                if (hashtable != null)
                {
                    // Both keys must exist in the section: a missing one throws on ToString, the
                    // exception is logged and the status label is left unchanged.
                    string curEnvironmentKey = hashtable["CurEnvironmentKey"].ToString();
                    string env = hashtable["Envrionment"].ToString();
                    // Envrionment holds '|'-separated "name:key" entries; e.g. "Test:1|Live:2"
                    // with CurEnvironmentKey "2" gives "Live". An entry without ':' throws on
                    // index [1], which ends the loop and skips the label update.
                    string[] envs = env.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in envs)
                    {
                        var environment = item.Split(':')[1];
                        if (curEnvironmentKey.Equals(environment))
                        {
                            // The first match wins; with no match, or no section at all, an empty
                            // string is posted.
                            curEnvironment = string.Format("{0}", item.Split(':')[0]);
                            break;
                        }
                    }
                }

                // The label is set through BeginInvoke, so this lookup does not need to run on the
                // UI thread.
                this.HandleCreated();
                UpdataCurrentSystemStatus UpdataCurrentSystemEnvironment = new UpdataCurrentSystemStatus(InvokeUpdataSystemEnvironment);
                this.BeginInvoke(UpdataCurrentSystemEnvironment, new object[] { curEnvironment });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Target of the BeginInvoke above; runs on the UI thread.
        /// </summary>
        private void InvokeUpdataSystemEnvironment(string Text)
        {
            this.toolStripStatusEnvironment.Text = Text;
        }

        /// <summary>
        /// Target of the tick's BeginInvoke; runs on the UI thread.
        /// </summary>
        private void UpdataTimetext(string Text)
        {
            this.tlb_time.Text = Text;
        }

        #region 键盘锁定 钩子方法
        //开启按键钩子
        private void StartHook()
        {
            try
            {
                // This key hook routes KeyDown into TMainForm_KeyUp, so shortcuts fire on key
                // press; unlike hook_KeyUp it does not reset IdleStartTime.
                hookKey = new LocalHook();
                //定义键盘KeyDown事件
                hookKey.KeyDown += new KeyEventHandler(TMainForm_KeyUp);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //添加钩子
        private void AddHook()
        {
            try
            {
                // Idle timing starts from now when the activity hook is installed, so the lock
                // countdown begins here.
                IdleStartTime = DateTime.Now;
                // This second hook feeds idle tracking: mouse activity and key releases both reset
                // IdleStartTime.
                hook = new LocalHook();
                //定义鼠标LocalHook.OnMouseActivity事件
                hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
                //定义键盘KeyUp事件
                hook.KeyUp += new KeyEventHandler(hook_KeyUp);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void hook_OnMouseActivity(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }

        private void hook_KeyUp(object sender, KeyEventArgs e)
        {
            // The shortcut is handled before IdleStartTime is reset, so a key release both acts
            // and counts as activity.
            TMainForm_KeyUp(sender, e);

            IdleStartTime = DateTime.Now;
        }
        #endregion

        // 修改委托事件
        public void SetUnLock(Boolean _UnLock)
        {
            // Passes straight through; the posted call is LockSet(!_UnLock), so SetUnLock(true)
            // posts LockSet(false), which hides the trading screen, and SetUnLock(false) posts
            // LockSet(true).
            InvokeSetUnLock(_UnLock);
        }

        //通过委托调用解锁方法
        private void InvokeSetUnLock(Boolean _lock)
        {
            // BeginInvoke queues LockSet on the UI thread and returns at once, so the lock state
            // has not yet changed when this method returns.
            this.HandleCreated();
            LockTmain LockTmain = new LockTmain(LockSet);
            this.BeginInvoke(LockTmain, new object[] { !_lock });
        }

        //开启锁定
        private void StartLock()
        {
            try
            {
                // Enabling timerLock starts the idle-lock and clock ticks; timerLockRefresh is the
                // configured HqRefreshTime times 1000, e.g. "3" gives 3000.
                timerLock.Enabled = true;
                timerLockRefresh = Tools.StrToInt((String)Library.Global.HTConfig["HqRefreshTime"], 1) * 1000;

                IdleStartTime = DateTime.Now;

                // AddHook also sets IdleStartTime, so the idle countdown restarts once the hooks
                // are installed.
                AddHook();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //锁定屏幕
        public void LockSet(System.Boolean type)
        {
            // A true value shows and enables the trading screen; false hides it behind panelLock.
            try
            {
                // The body runs only when type differs from the previous call's value, which
                // firstLockSet records at the end of every call, so repeated locks from the timer
                // do nothing.
                if (firstLockSet != type)
                {
                    // The tabs, status bar and firm grid follow type while panelLock takes the
                    // opposite, so the lock panel is visible exactly when the tab control is
                    // hidden.
                    tabTMain.Visible = type;

                    statusInfo.Visible = type;
                    panelLock.Visible = !type;

                    // Disabling the toolbar and menu keeps their commands out of reach while
                    // locked.
                    m_tsTMFToolBar.Enabled = type;
                    TMenuStrip.Enabled = type;
                    statusInfo.Visible = type;
                    contextMenuStripHoldingDetail.Visible = type;
                    contextMenuStripF7.Visible = type;
                    contextMenuStripHQ.Visible = type;

                    lockset = type;

                    this.contextMenuStripXJ.Visible = type;
                    this.contextMenuStripF9YJ.Visible = type;
                    this.contextMenuStripFirmInfo.Visible = type;

                    // Hide closes any context menu open at the moment of the change, whichever way
                    // the state goes.
                    this.contextMenuStripHoldingDetail.Hide();
                    this.contextMenuStripHQ.Hide();
                    this.contextMenuStripXJ.Hide();
                    this.contextMenuStripF9YJ.Hide();
                    this.contextMenuStripFirmInfo.Hide();
                    this.contextMenuStripF7.Hide();

                    this.dgv_firminfo.Visible = type;
                    // CloseMyForm closes and disposes the child forms on both lock and unlock, but
                    // keeps their references.
                    CloseMyForm();

                    // q, when assigned, is called with the same flag.
                    if (q != null) { q(type); }


                    // Locking calls m_pCalc.Kill(); any exception from it, including m_pCalc
                    // already being null, is swallowed and the reference cleared.
                    if (!type)
                    {
                        try
                        {
                            m_pCalc.Kill();
                        }
                        catch (Exception)
                        {
                            m_pCalc = null;
                        }
                    }

                    // Each embedded TradeCtrl shows or hides its menu to match.
                    foreach (KeyValuePair<string, TradeCtrl> pair in m_MyTradeCtrl)
                    {
                        pair.Value.SetShowMenu(type);
                    }

                    //锁
                    if (type == false)
                    {
                        // While locked, timerLockRefresh is 60000, one minute; unlocking restores
                        // HqRefreshTime times 1000 and restarts the idle countdown from now.
                        timerLockRefresh = 60000;
                    }
                    //解锁
                    else
                    {
                        this.BackColor = System.Drawing.SystemColors.Control;
                        IdleStartTime = DateTime.Now;

                        timerLockRefresh = Tools.StrToInt((String)Library.Global.HTConfig["HqRefreshTime"], 1) * 1000;
                    }
                }
                firstLockSet = type;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #region 快键键处理代码
        /// <summary>
        /// Maps F2 to F9 to tabs and records the chosen enTrade in iSelecttab under iSelecttablock;
        /// the mapping depends on dataProcess.sIdentity.
        /// </summary>
        private void TMainForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //持牌明细
                if (e.KeyCode == Keys.F2)
                {
                    // F2 always goes to tab 0 (holding), whatever the identity.
                    tabTMain.SelectedIndex = 0;
                    lock (iSelecttablock)
                    {
                        iSelecttab = enTrade.holding;
                    }
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // F3: MANAGER and TRADER open tab 1 (orderinput); every other identity, MEMBER
                    // included, opens tab 2 (deal).
                    if (dataProcess.sIdentity == Identity.MANAGER || dataProcess.sIdentity == Identity.TRADER)
                    {
                        tabTMain.SelectedIndex = 1;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.orderinput;
                        }
                    }
                    else
                    {
                        tabTMain.SelectedIndex = 2;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.deal;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F4)
                {
                    // For F4 to F6, MEMBER gets tabs 3 to 5 and every other identity the tab one
                    // lower, 2 to 4.
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        tabTMain.SelectedIndex = 3;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.holdingS;
                        }
                    }
                    else
                    {
                        tabTMain.SelectedIndex = 2;
                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.deal;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        tabTMain.SelectedIndex = 4;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.commondityinfo;
                        }
                    }
                    else
                    {
                        tabTMain.SelectedIndex = 3;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.holdingS;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        tabTMain.SelectedIndex = 5;
                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.entrust;
                        }
                    }
                    else
                    {
                        tabTMain.SelectedIndex = 4;
                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.commondityinfo;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F7)
                {
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        // For MEMBER, F7 and F8 set SelectedIndex to 100 and 101, while iSelecttab
                        // takes firminfo and warningSet from the key itself rather than from the
                        // index.
                        tabTMain.SelectedIndex = 100;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.firminfo;
                        }
                    }
                    else
                    {
                        tabTMain.SelectedIndex = 5;
                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.entrust;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        tabTMain.SelectedIndex = 101;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.warningSet;
                        }
                    }

                    else
                    {
                        tabTMain.SelectedIndex = 6;
                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.warningInfo;
                        }
                    }
                }
                else if (e.KeyCode == Keys.F9)
                {
                    // F9 acts only for MEMBER, opening tab 6 (warningInfo); other identities
                    // already reach tab 6 with F8, and F9 does nothing for them.
                    if (dataProcess.sIdentity == Identity.MEMBER)
                    {
                        tabTMain.SelectedIndex = 6;

                        lock (iSelecttablock)
                        {
                            iSelecttab = enTrade.warningInfo;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter unlocks only while the lock panel is showing, by running the unlock
                    // button's click handler with null event args.
                    if (panelLock.Visible == true) buttonUnLock_Click_1(this, null);
                }

                // Any key, matched or not, turns displayInfo back on, so later FillInfoText calls
                // that pass it show their text again.
                displayInfo = true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region tabctrl事件处理
        /// <summary>
        /// Reloads data for the selected tab when its flag asks for it, then handles the firm-info
        /// flag and resets the idle counter.
        /// </summary>
        private void UpDataTabCtrl()
        {
            try
            {
                // The tab index is cast straight to enTrade, so the switch relies on tab positions
                // matching enum values; indices with no case go on to the F7 step only.
                enTrade tab = (enTrade)tabTMain.SelectedIndex;


                // While disconnected, nothing reloads and IdleOnMoudel is not reset.
                if (!Connect)
                {
                    return;
                }

                switch (tab)
                {
                    case enTrade.holding:
                        // Tab names are logged with the Error_Message type.
                        Logger.wirte(MsgType.Error_Message, "Tab 持牌明细");
                        // Holding reloads only when F2Flag or F5Flag is set and IdleOnMoudel has
                        // reached MaxIdleOnMoudel, with 5 passed as StrToInt's second argument.
                        // E.g. with a limit of 5, a switch 3 ticks after the last reset skips the
                        // reload and keeps both flags, and the counter still resets below.
                        if (F5Flag == true || F2Flag == true)
                        {
                            if (IdleOnMoudel >= Tools.StrToInt((String)Library.Global.HTConfig["MaxIdleOnMoudel"], 5))
                            {
                                this.DelegateLoadHDI(true);

                                F2Flag = false;
                                F5Flag = false;
                            }
                        }
                        break;
                    case enTrade.orderinput:
                        Logger.wirte(MsgType.Error_Message, "Tab 指价单");
                        // Both orderinput and entrust reload through DelegateLoadOI_New and share
                        // F3Flag, so whichever is shown first clears it for the other.
                        if (F3Flag == true)
                        {
                            this.DelegateLoadOI_New(true);
                            F3Flag = false;
                        }
                        break;
                    case enTrade.entrust:
                        Logger.wirte(MsgType.Error_Message, "Tab 委托查询");
                        if (F3Flag == true)
                        {
                            this.DelegateLoadOI_New(true);
                            F3Flag = false;
                        }
                        break;
                    case enTrade.deal:
                        Logger.wirte(MsgType.Error_Message, "Tab 成交查询");
                        if (F4Flag == true)
                        {
                            this.DelegateLoadOIF4();
                            F4Flag = false;
                        }
                        break;
                    case enTrade.holdingS:
                        Logger.wirte(MsgType.Error_Message, "Tab 持牌汇总");
                        if (F6Flag == true)
                        {
                            this.DelegateLoadHIF6();
                            F6Flag = false;
                        }
                        break;
                    case enTrade.commondityinfo:
                        Logger.wirte(MsgType.Error_Message, "Tab 产品信息");
                        if (F8Flag == true)
                        {
                            this.DelegateLoadCIF8();
                            F8Flag = false;
                        }
                        break;
                    // Warning info reloads on every visit, with no flag.
                    case enTrade.warningInfo:
                        Logger.wirte(MsgType.Error_Message, "Tab 预警信息");
                        this.DelegateLoadCIF9();
                        break;
                }

                // The F7 flag is checked after the switch, whatever tab is selected; MEMBER uses
                // the member loader, other identities DelegateLoadFIF7_NEW.
                if (F7Flag == true)
                {
                    if (dataProcess.sIdentity != Identity.MEMBER)
                    {
                        DelegateLoadFIF7_NEW();
                    }
                    else
                    {
                        DelegateLoadFIF7_Member();
                    }
                    F7Flag = false;
                }

                // Reached on every connected call, so the idle count restarts even when no reload
                // happened.
                IdleOnMoudel = 0;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void tabTMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // iSelecttab is shared with the key handler and written under the same lock.
                lock (iSelecttablock)
                {
                    iSelecttab = (enTrade)tabTMain.SelectedIndex;
                }
                UpDataTabCtrl();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 面右键菜单 行情
        private void toolStripMenuItemHQCancel_Click(object sender, EventArgs e)
        {
            this.contextMenuStripHQ.Close();
        }
        #endregion

        #region DataGridView交右键
        private void dgvOrderInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right clicks on data rows act; header clicks have RowIndex -1.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
                {
                    // Clearing first leaves the clicked row as the only selection.
                    dgvOrderInfo.ClearSelection();
                    dgvOrderInfo.Rows[e.RowIndex].Selected = true;

                    // Both fields store the clicked row index.
                    this._XJGridContextMenuRowIndex = e.RowIndex;
                    this._XJGridMenuEnabled = e.RowIndex;

                    // Cursor.Position is in screen coordinates; PointToClient converts it so the
                    // menu opens at the cursor inside the grid.
                    Point p = this.dgvOrderInfo.PointToClient(Cursor.Position);

                    // Menu items are enabled or disabled before the menu is shown.
                    SetMenuDisenable("contextMenuStripXJ");

                    this.contextMenuStripXJ.Show(this.dgvOrderInfo, p);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 窗体事件

        //关闭主窗口
        private void TMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CloseMainForm runs first and disposes and nulls most child form references, so
            // CloseMyForm afterwards mainly reaches deliveryCommodityInfofrom, which only
            // CloseMyForm handles.
            CloseMainForm();

            CloseMyForm();
        }

        //关闭所有呗view的窗口
        public void CloseMyForm()
        {
            // A single try covers every form, so an exception while closing one leaves the forms
            // after it open; references are kept, so later calls reach the same instances again.
            try
            {

                if (Ordersform != null)
                {
                    Ordersform.Close();
                    Ordersform.Dispose();
                }
                if (pWarehouseForm != null)
                {
                    pWarehouseForm.Close();
                    pWarehouseForm.Dispose();
                }
                if (userSet != null)
                {
                    userSet.Close();
                    userSet.Dispose();
                }
                if (FromYJSZ != null)
                {
                    FromYJSZ.Close();
                    FromYJSZ.Dispose();
                }
                if (yujingmessage != null)
                {
                    yujingmessage.Close();
                    yujingmessage.Dispose();
                }
                if (deliveryCommodityInfofrom != null)
                {
                    deliveryCommodityInfofrom.Close();
                    deliveryCommodityInfofrom.Dispose();
                }
                if (deliveryForm != null)
                {
                    deliveryForm.Close();
                    deliveryForm.Dispose();
                }
                if (m_fAbout != null)
                {
                    m_fAbout.Close();
                    m_fAbout.Dispose();
                }
                if (listingquery != null)
                {
                    listingquery.Close();
                    listingquery.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        // 关闭所有内嵌的窗体
        private void DisposeMyForm()
        {
            // Same forms as CloseMyForm except deliveryCommodityInfofrom; each is set to null
            // after disposal, so a second call skips it.
            try
            {
                if (Ordersform != null)
                {
                    Ordersform.Close();
                    Ordersform.Dispose();
                    Ordersform = null;
                }
                if (pWarehouseForm != null)
                {
                    pWarehouseForm.Close();
                    pWarehouseForm.Dispose();
                    pWarehouseForm = null;
                }
                if (userSet != null)
                {
                    userSet.Close();
                    userSet.Dispose();
                    userSet = null;
                }
                if (FromYJSZ != null)
                {
                    FromYJSZ.Close();
                    FromYJSZ.Dispose();
                    FromYJSZ = null;
                }
                if (m_fAbout != null)
                {
                    m_fAbout.Close();
                    m_fAbout.Dispose();
                    m_fAbout = null;
                }
                if (yujingmessage != null)
                {
                    yujingmessage.Close();
                    yujingmessage.Dispose();
                    yujingmessage = null;
                }



                if (deliveryForm != null)
                {
                    deliveryForm.Close();
                    deliveryForm.Dispose();
                    deliveryForm = null;
                }
                if (listingquery != null)
                {
                    listingquery.Close();
                    listingquery.Dispose();
                    listingquery = null;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //关闭线程
        public void KillThread()
        {
            try
            {
                //断开连接的情况下，所有自动线程关闭 修改无刷新
                bInitLink = true;
                // Counters and all F-flags are cleared so no tab reload is pending once the link
                // is gone.
                IdleOnMoudel = 0;

                F2Flag = false;
                F3Flag = false;
                F4Flag = false;
                F5Flag = false;
                F6Flag = false;
                F7Flag = false;
                F8Flag = false;
                isFormShown = false;

                // Timers are stopped, disposed and nulled, and timerHeartBeat is disposed without
                // a Stop call; a second call finds timerLock null, and that exception is logged
                // and ends the call.
                timerLock.Stop();
                timerLock.Dispose();
                timerLock = null;

                timerHQ.Stop();
                timerHQ.Dispose();
                timerHQ = null;


                timerHeartBeat.Dispose();
                timerHeartBeat = null;

                // With no registered semaphores the wait is skipped and only the clear runs.
                if (DictionarySemaphore.Count != 0)
                {
                    Logger.wirte(MsgType.Error_Message, "线程等待开始");

                    // Keys and values of one dictionary are copied in the same enumeration order,
                    // so strwaithandle[i] names events[i] in the log.
                    WaitHandle[] events = new WaitHandle[DictionarySemaphore.Count];
                    DictionarySemaphore.Values.CopyTo(events, 0);
                    int i = 0;
                    String[] strwaithandle = new String[DictionarySemaphore.Count];
                    DictionarySemaphore.Keys.CopyTo(strwaithandle, 0);
                    foreach (WaitHandle waitEvent in events)
                    {
                        Logger.wirte(MsgType.Error_Message, strwaithandle[i] + "线程开始");
                        // WaitOne has no timeout, so this thread blocks until each handle is
                        // signalled, one after another.
                        waitEvent.WaitOne();
                        Logger.wirte(MsgType.Error_Message, strwaithandle[i] + "线程结束");

                        i++;
                    }

                    Logger.wirte(MsgType.Error_Message, "线程等待结束");
                }

                // The dictionary is cleared and then nulled, so nothing may use it after this
                // point.
                DictionarySemaphore.Clear();
                DictionarySemaphore = null;

                Logger.wirte(MsgType.Error_Message, "DictionarySemaphore.Clear();结束");


            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        // 关闭窗体
        public void CloseMainForm()
        {
            try
            {
                // LockSet(true) restores the unlocked screen and closes child forms if the screen
                // was locked; when it was already unlocked, the call only records the flag.
                LockSet(true);

                if (helpProvider != null)
                {
                    helpProvider.Dispose();
                    helpProvider = null;
                }

                // DisposeMyForm runs here and again at the end; the second call only meets forms
                // created in between, since the first one nulls each reference.
                DisposeMyForm();
                Logger.wirte(MsgType.Error_Message, "DisposeMyForm;结束");


                //hook释放;
                if (hook != null)
                {
                    // Only hook, the activity hook from AddHook, is stopped here.
                    hook.Stop();
                }
                Logger.wirte(MsgType.Error_Message, "hook.Stop();结束");


                Logger.wirte(MsgType.Error_Message, "this.Dispose();结束");


                TradeClientApp.Library.IniData.DisposeInstance();
                Logger.wirte(MsgType.Error_Message, "radeClientApp.Library.IniData.DisposeInstance();结束");

                // dataProcess is read by the tick and key handlers, so those must have stopped
                // before this point.
                this.dataProcess = null;

                //释放 vid= 存储
                if (m_MyTradeCtrl != null)
                {
                    m_MyTradeCtrl.Clear();
                    m_MyTradeCtrl = null;
                }

                // The timers are only nulled here, without Stop or Dispose; KillThread is what
                // stops and disposes them.
                timerLock = null;
                timerHeartBeat = null;
                timerHQ = null;

                if (multiServerSource != null)
                {
                    multiServerSource.Clear();
                    multiServerSource = null;
                }
                if (DictionaryErrorMessage != null)
                {
                    DictionaryErrorMessage.Clear();
                    DictionaryErrorMessage = null;
                }

                DisposeMyForm();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

            //交收计配供程序关闭时杀死进程
            try
            {
                // This kill has its own try so it is attempted even when the cleanup above failed;
                // any exception, including a null m_pCalc, just clears the reference.
                m_pCalc.Kill();
            }
            catch (Exception)
            {
                m_pCalc = null;
            }

        }

        #endregion

        #region 产品信息
        private void cbCommodityInfo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // The selected item's text is the key into m_Commoditydata; the value found goes
                // to GetCommodityInfo, and the returned DataSet fills the F8 grid.
                DataSet data = dataProcess.GetCommodityInfo(m_Commoditydata[(string)this.cbCommodityInfo.SelectedItem]);
                FillCommodityInfoDataGridF8(data);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

        }
        #endregion


        #region 预警设置
        /// <summary>
        /// 高级菜单 预警设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NEWToolStripMenuItemYJF9_Click_1(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks until the dialog closes, and warning info is reloaded after
                // that; the instance stays in FromYJSZ, where the close methods find it.
                FromYJSZ = new TMainYJSZ(this);

                FromYJSZ.ShowDialog();

                this.DelegateLoadCIF9();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion
    }
}
