/*
 * Prepares the trading main form after login and keeps its connection-dependent state in step.
 * Initdata resets global quote, card and account caches and reads retry settings into
 * SimpleAlgorithm. It then loads data either directly, when no progress form exists, or through a
 * chain of InitializationChecking steps, while IsInitLoad tells HandleCreated and EnableControls
 * to stand aside. TMainForm_Load sizes the quote tiles from the configured font, lays one
 * TradeCtrl per commodity into the right-hand panel and queues the first quote fill and time
 * refresh. Timer ticks refresh quotes and status, and SetStatus sets the F2Flag–F8Flag flags and
 * Connect together according to connectStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using TradeInterface.Zenvovel.DataVO;
using TradeInterface.Zenvovel.Interface;
using TradeClientApp.Library;
using ToolsLibrary;
using Identity = ToolsLibrary.Identity;
using TradeControlLib;
using PMESMessage;
using HttpTrade;

namespace TradeClientApp
{
     public partial class TMainForm : Form
    {
        /// <summary>
        /// Reloads all startup data for the current session. IsInitLoad stays true for the whole
        /// run, so EnableControls and HandleCreated skip their work meanwhile. Both the normal exit
        /// and the catch reset it, and the catch rethrows after logging so the caller sees the
        /// failure.
        /// </summary>
        public void Initdata()
        {
            try
            {
                IsInitLoad = true;
                
                // Card lists and member listings are emptied first, so if a later load step fails
                // they stay empty instead of holding the previous session's rows.
                GlobalInfo.g_cCardInfoList.ClearLock();
                GlobalInfo.g_cCardHQInfoList.ClearLock();
                GlobalInfo.g_MemberListingList.Clear();
               
                Global.HQCommData = null;//清空旧行情数据
                Global.AgencyHQCommData = null;
                GlobalInfo.g_UserDBail = 0;//可用保证金清空，避免登陆时没有产品信息，却秒了一个单的情况
                // Boolean.Parse accepts only true/false text, in any case; other text throws,
                // which lands in the catch below and aborts the whole load.
                if (Global.HTConfig.ContainsKey("EnableAlgorithm"))//是否开启重试
                {
                    SimpleAlgorithm.EnableAlgorithm = Boolean.Parse(Global.HTConfig["EnableAlgorithm"].ToString());
                }
                else 
                {
                    SimpleAlgorithm.EnableAlgorithm = false;
                }
                if (Global.HTConfig.ContainsKey("RetryCount"))//重试次数
                {
                    // Int32.Parse throws on non-numeric text in the same way; a missing key falls
                    // back to 5 retries.
                    SimpleAlgorithm.RetryCount = Int32.Parse(Global.HTConfig["RetryCount"].ToString());
                }
                else
                {
                    SimpleAlgorithm.RetryCount = 5;
                }
                SimpleAlgorithm.RegistrationAction(new ActionEvent(InvokeNextMultiServerList));//注册网关切换事件

                // Without a progress form only commodity info and the two special-member lists are
                // fetched, synchronously. The card, quote, holding, order and account steps of the
                // other branch do not run on this path.
                if (LoadingProcessForm == null)
                {
                    Logger.wirte(MsgType.ERROR, "无法显示更新数据");
                    // IsAgency decides which global slot receives the commodity dictionary.
                    // InitCommodityInfo later reads from the same slot under the same test, so
                    // both places must agree.
                    if (dataProcess.IsAgency)
                    {
                        Global.AgencyCommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                    }
                    else
                    {
                        Global.CommodityData = dataProcess.QueryAllCommodityInfo(marketID); //添加对“查询产品信息”的无界面处理 
                    }
                    
                    ResponseReturnValue result = new ResponseReturnValue();
                    
                    Global.EspecialMemberList = dataProcess.GetEspecialMemberList();
                    Global.AllEspecialMemberList = dataProcess.GetAllEspecialMemberList();
                        HoldingDetailRequestVO request = new HoldingDetailRequestVO();
                        request.UserID = Global.UserID;
                    
                }
                else
                {
                    InitDictionaryErrorMessage();

                    // Each InitializationChecking call takes the step delegate, a progress
                    // caption, a number and a flag. The flag is true only for commodity data, card
                    // data and commodity detail, and for the counterparty list when the identity
                    // is CLIENT.
                    InitializationChecking(new InitFunction(InitCommodityData), "加载产品数据", 5, true);// 加载产品数据

                    InitializationChecking(new InitFunction(GetCardInfo), "加载产品牌数据", 5, true);
                    InitializationChecking(new InitFunction(InitCardHQ), "加载行情数据", 5, false);
                    InitializationChecking(new InitFunction(InitLoadHDI), "加载持牌信息数据", 5, false);   
                    // F2Flag is cleared here and F3Flag–F8Flag after the load steps. SetStatus
                    // sets them all back to true only when connectStatus reaches CS_CONNECT.
                    F2Flag = false;
                    // Account description and account info load only when the server version enum
                    // is 4 or higher. Their collection, the agency or the normal one depending on
                    // IsAgency, is emptied first under g_oFirmInfoDataLock so the reload starts
                    // from nothing.
                    if (((int)GlobalInfo.g_oServerVersion.enumVersion) >= 4)
                    {
                        lock (GlobalInfo.g_oFirmInfoDataLock)
                        {
                            if (dataProcess.IsAgency)
                            {
                                if (GlobalInfo.g_oAgencyFirmInfoData.Count > 0)
                                {
                                    GlobalInfo.g_oAgencyFirmInfoData.Clear();
                                }
                                
                            }
                            else
                            {
                                lock (GlobalInfo.g_oFirmInfoDataLock)
                                {
                                    if (GlobalInfo.g_oFirmInfoData.Count > 0)
                                    {
                                        GlobalInfo.g_oFirmInfoData.Clear();
                                    }
                                }
                            }
                        }                        
                        InitializationChecking(new InitFunction(GetFrimInfoDetail), "加载账户描述信息", 3, false);
                        InitializationChecking(new InitFunction(InitLoadFIF7_XH_NEW), "加载账户信息", 3, false);
                    }
                    
                    InitCommodityInfoF8();
                    InitializationChecking(new InitFunction(InitLoadCIF8), "加载产品详细信息数据", 5, true);
                        InitializationChecking(new InitFunction(InitEspecialMemberList), "加载交易对手数据", 5,
                            dataProcess.sIdentity == Identity.CLIENT);
                    InitializationChecking(new InitFunction(InitLoadHDISumF6), "加载持牌汇总数据", 5, false);
                    InitializationChecking(new InitFunction(InitLoadFirmFundsInfo), "加载账户类型数据", 5, false);
                    InitializationChecking(new InitFunction(InitLoadOI), "加载指价单信息数据", 5, false);
                    
                    InitComboxLableF4();
                    InitializationChecking(new InitFunction(InitLoadTIF4), "加载成交单信息", 5, false);
                    // Only the progress caption and value change here; no InitializationChecking
                    // step is run for this entry.
                    LoadingProcessForm.Invoke("加载预警信息数据", 5); //加载预警信息数据

                    DelegateLoadCIF9();
                     //0--客户;2--商户                   
                     if ( dataProcess.sIdentity == Identity.AGENT)
                     {
                         // Customer-order and member-fund data load only for AGENT identity.
                         InitializationChecking(new InitFunction(InitLoadCOF10), "加载客户下单情况数据", 5, false);
                         InitializationChecking(new InitFunction(InitLoadCOF10_2), "加载会员资金信息数据", 5, false);
                     }
                     
                     InitShowCnForKey();//加载查询条件界面上下拉框中的中文描述
                    // The F flags are cleared after every load step has run, so SetStatus decides
                    // when they turn back on.
                    dataProcess.InitTabCard();
                    F3Flag = false;
                    F4Flag = false;
                    F5Flag = false;
                    F6Flag = false;
                    F7Flag = false;
                    F8Flag = false;
                    //加载机构信息
                    if (linstitution != null)
                    {
                        linstitution.Clear();
                    }
                    // The institution list is rebuilt on every call from a fresh query keyed by
                    // user ID and session ID; any old list is cleared first.
                    SerialCommunication communication = new SerialCommunication();
                    linstitution = communication.GetInstitutionData(Global.UserID, GlobalInfo.g_szSessionID);
                   
                    //加载交易商协议商品查询
                    if (dataProcess.sIdentity == Identity.CLIENT)
                    {
                        // The protocol-commodity query runs only for CLIENT identity; for any
                        // other identity lprotocalQ keeps whatever it held before.
                        if (lprotocalQ != null)
                        {
                            lprotocalQ.Clear();
                        }
                        lprotocalQ = communication.GetProtocalQuery(Global.UserID, GlobalInfo.g_szSessionID);

                    }

                    // Progress reaches 100 only on this branch; the headless branch never touches
                    // the progress form.
                    LoadingProcessForm.Invoke("加载完成", 100);
                    Logger.wirte(MsgType.NORMAL, "数据初始化完成");
                }
                // The update-content file name, its local path and the update retry count are set
                // the same way on both branches.
                m_szUpdateFullInfo_txt = "updatecontent.txt";
                // Resolves against the process working directory at this moment.
                m_szLocalUpdateFullInfo_path = System.IO.Path.Combine(System.Environment.CurrentDirectory, m_szUpdateFullInfo_txt);
                m_iRetUpdateCount = 5;
                // From here on, HandleCreated waits for the window handle and EnableControls posts
                // to the UI thread again.
                IsInitLoad = false;
                if (dataProcess.sIdentity == Identity.AGENT)
                {
                    // Setting Parent to null detaches a tab page from its tab control without
                    // disposing it. AGENT loses tabPage2; every other identity loses tabPage11 and
                    // tabPage12. On an exception earlier in the method, no tab is removed.
                    this.tabPage2.Parent = null;
                }
                else//客户隐藏“资金账户明细查询”和“客户资金”
                {
                    this.tabPage11.Parent = null;
                    this.tabPage12.Parent = null;
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
                IsInitLoad = false;
                throw e;
            }
           
        }
        /// <summary>
        /// 初始化工具按钮
        /// </summary>
        public void InitToolBarText()
        {
            // When a resource name is missing, GetObject and GetString return null, so the button
            // shows no image or text instead of failing.
            try
            {
                tbCreatWareHouse.Image = (Image)Global.m_PMESResourceManager.GetObject("CreatWarehouse.png");
                tbCreatWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_CREATWAREHOUSE");
                tbPWareHouse.Image = (Image)Global.m_PMESResourceManager.GetObject("PWarehouse.png");
                tbPWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_PWAREHOUSE");
                tbAlarm.Image = (Image)Global.m_PMESResourceManager.GetObject("Alarm.png");
                tbAlarm.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_ALARM");
                tbSetUp.Image = (Image)Global.m_PMESResourceManager.GetObject("Setup.png");
                tbSetUp.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_SETUP");
                tbLock.Image = (Image)Global.m_PMESResourceManager.GetObject("Lock.png");
                tbLock.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_LOCK");
                tbCalc.Image = (Image)Global.m_PMESResourceManager.GetObject("Calc.png");
                tbCalc.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TXET_CALC");
                tbHelp.Image = (Image)Global.m_PMESResourceManager.GetObject("Help.png");
                tbHelp.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_HELP");
                // The About caption is fixed in code instead of coming from the resource manager.
                tb_About.Text = "关于";
                tb_About.Image = (Image)Global.m_PMESResourceManager.GetObject("status_info.png");
                tb_DownloadInfo.Image = (Image)Global.m_PMESResourceManager.GetObject("Low.png");
                tb_DownloadInfo.Text = "下载升级内容";
                tbRefresh.Image = (Image)Global.m_PMESResourceManager.GetObject("Refresh.png");
                tbRefresh.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TXET_REFRESH");
                
                // These two images load from a path relative to the current directory. If the file
                // is absent, Image.FromFile throws, the catch logs it, and the tbMultiLine setup
                // and the MessageInfo hiding below are skipped.
                tbDeliveryXH.Image = Image.FromFile("images/fatcow_1090.png");
                tbCardUp.Image = Image.FromFile("images/fatcow_1090.png");
                tbMultiLine.Image = (Image)Global.m_PMESResourceManager.GetObject("MultiLine.png");
                tbMultiLine.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_MULTILINE");
                
                MessageInfo.Visible = false;
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }
        /// <summary>
        /// Creates one quote tile for CommodityID at panel position (x, y) and wires its _ShowMenu
        /// event to SetMenuDisenable.
        /// </summary>
        private void AddTradeCtrl(string strName, int x, int y, string CommodityID)//行情显示控件
        {
            try
            {
                TradeCtrl ctrlTmp = new TradeCtrl();
                // The tile is registered in m_MyTradeCtrl before it is added to Panel2, so if
                // registering throws, the catch logs it and the panel gets no tile.
                m_MyTradeCtrl.Add(CommodityID,ctrlTmp);
                m_MyTradeCtrl[CommodityID].InitTradeCtrl();
                ctrlTmp.Location = new Point(x, y);
                splitContainerAll.Panel2.Controls.Add(ctrlTmp);
                m_MyTradeCtrl[CommodityID].SetTradeNameLable(strName);
                m_MyTradeCtrl[CommodityID].CommodityID = CommodityID;
                m_MyTradeCtrl[CommodityID]._ShowMenu += new TradeCtrl.ShowMenu(SetMenuDisenable);
                m_MyTradeCtrl[CommodityID].Invalidate();
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
            
        }
        /// <summary>
        /// 初始化菜单
        /// </summary>
        public void InitMenuText()
        {
            try
            {
                MenuCreatWareHouse.Image = (Image)Global.m_PMESResourceManager.GetObject("CreatWarehouse.png");
                MenuCreatWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_CREATWAREHOUSE");
                MenuPWareHouse.Image = (Image)Global.m_PMESResourceManager.GetObject("PWarehouse.png");
                MenuPWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_PWAREHOUSE");
                MenuAbout.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_ABOUT");
                MenuAlarm.Image = (Image)Global.m_PMESResourceManager.GetObject("Alarm.png");
                MenuAlarm.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_ALARM");
                MenuCalc.Image = (Image)Global.m_PMESResourceManager.GetObject("Calc.png");
                MenuCalc.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TXET_CALC");
                MenuHelp.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_HELP");
                MenuItemHelp.Image = (Image)Global.m_PMESResourceManager.GetObject("Help.png");
                MenuItemHelp.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_HELP");
                MenuSetup.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_SETUP");
                MenuTrade.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_TRADE");
                MenuTool.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_TOOL");
                MenuItemSetup.Image = (Image)Global.m_PMESResourceManager.GetObject("Setup.png");
                MenuItemSetup.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_SETUP");
                MenuView.Text = Global.m_PMESResourceManager.GetString("PMESStr_MENU_VIEW");

                toolStripMenuItemXP.Text = Global.m_PMESResourceManager.GetString("PMESStr_PF_TRADETYPESTRARR");
                // The resource text set on gbOrderInfo here is replaced by InitDataGridTitle,
                // which TMainForm_Load calls afterwards.
                gbOrderInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM");
                toolStripMenuItemXO.Text = Global.m_PMESResourceManager.GetString("PMESStr_TM_XO_TEXT");
                toolStripMenuItemWithdrawOrder.Text = string.Format("撤销指价摘牌");
                
                
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        /// <summary>
        /// The toolbar alarm button only switches tabTMain to index 6; the alarm menu item also
        /// loads the warning data.
        /// </summary>
        private void tbAlarm_Click(object sender, EventArgs e)
        {
            tabTMain.SelectedIndex = 6;
        }

        private void MenuAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                tabTMain.SelectedIndex = 6;
                // Selects the same tab as tbAlarm_Click, then runs the warning-load menu handler
                // with this handler's own sender and args.
                NEWToolStripMenuItemYJF9_Click_1(sender, e);//点击预警菜单加载预警信息
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void tbSetUp_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh UserSet is built on every click and given this form. ShowDialog blocks
                // until it closes, and TopMost keeps it above other windows.
                userSet = new UserSet(this);
                userSet.TopMost = true;
                userSet.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            
        }

        private void tbLock_Click(object sender, EventArgs e)
        {
            LockSet(false);
        }

        private void tbCalc_Click(object sender, EventArgs e)
        {
            // The button toggles a calculator process. The first click starts one and keeps it in
            // m_pCalc; later clicks try to kill that process, and a new one is started and stored
            // only when Kill throws.
            if (m_pCalc == null)
            {
                m_pCalc = Process.Start("Calc.exe");
            }
            else
            {
                try
                {
                    m_pCalc.Kill();
                }
                catch (Exception)
                {
                    m_pCalc = Process.Start("Calc.exe");
                }
            }
        }

        private void tbHelp_Click(object sender, EventArgs e)
        {
            try
            {
                #region  根据帮助文件修改的情况进行调整
                // Broker logins always use Help_m.chm. Otherwise CLIENT and AGENT each pick their
                // own file, and any other identity keeps the previous HelpNamespace.
                if (GlobalInfo.g_bIsBroker)
                {
                    helpProvider.HelpNamespace = "Help_m.chm";
                }
                else
                {
                    
                    if (dataProcess.sIdentity == Identity.CLIENT)
                    {
                        helpProvider.HelpNamespace = "Help_c.chm";
                    }
                    else if (dataProcess.sIdentity == Identity.AGENT)
                    {
                        helpProvider.HelpNamespace = "Help_s.chm";
                    }
                    
                }
                Help.ShowHelp(this, helpProvider.HelpNamespace);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void MenuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // The About form is created once and reused, and rebuilt only when none exists or
                // the old one was disposed. Closing a form shown with ShowDialog hides it rather
                // than disposing it, which is what lets it be reused.
                if (m_fAbout == null || m_fAbout.IsDisposed)
                {
                    m_fAbout = new AboutForm();
                }
                m_fAbout.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void InitDataGridTitle()
        {
            // Runs after InitMenuText in TMainForm_Load, so its fixed gbOrderInfo caption replaces
            // the resource text set there.
            try
            {
                gbHoldingDetailInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_GB_HDI");
                gbOrderInfo.Text = "指价摘牌单";
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        private void SetGridViewGenerateCol()
        {
            try
            {
                // With AutoGenerateColumns off, binding a data source to these two grids shows
                // only the columns already defined on them.
                dgvHoldingDetailInfo.AutoGenerateColumns = false;
                dgvOrderInfo.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        public void InitCommodityInfo()
        {
            // Rebuilds the quote tile panel from the agency or the normal commodity dictionary,
            // the same slot Initdata filled. A null dictionary returns before anything is cleared,
            // so existing tiles stay. Otherwise Panel2 and m_MyTradeCtrl are emptied and one tile
            // per entry is placed in the dictionary's enumeration order.
            try
            {
                Dictionary<string, CommodityInfo> dTemp;
                if (dataProcess.IsAgency)
                {
                    dTemp = Global.AgencyCommodityData;
                }
                else
                {
                    dTemp = Global.CommodityData;
                }

                int iWidthIndex = 0;
                int iHeightIndex = 0;

                if (dTemp == null)
                {
                    return;
                }

                splitContainerAll.Panel2.Controls.Clear();
                m_MyTradeCtrl.Clear();
                Dictionary<string, CommodityInfo>.Enumerator it = dTemp.GetEnumerator();
                while (it.MoveNext())
                {
                    // Each tile is offset by twice m_iTradeCtrl before every column and row, plus
                    // one tile size for each earlier column or row. With m_iTradeCtrl 5 and width
                    // 170, column 0 starts at x 10, column 1 at 20 + 170 = 190 and column 2 at 30
                    // + 340 = 370; rows work the same way with m_iHeight.
                    Rectangle rect = new Rectangle(
                        m_iTradeCtrl * 2 * (iWidthIndex + 1) + (TradeCtrl.m_iWidth) * iWidthIndex,
                        m_iTradeCtrl * 2 * (iHeightIndex + 1) + (iHeightIndex) * TradeCtrl.m_iHeight,
                        TradeCtrl.m_iWidth,
                        TradeCtrl.m_iHeight);
                    AddTradeCtrl(it.Current.Value.CommodityName,
                        rect.X,
                        rect.Y,
                        it.Current.Value.CommodityID);
                    NextTileSlot(ref iWidthIndex, ref iHeightIndex);
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }
        /// <summary>
        /// Tiles go left to right and start a new row where the next one would pass the panel's right edge.
        /// </summary>
        private void NextTileSlot(ref int iWidthIndex, ref int iHeightIndex)
        {
            // The wrap test checks whether one more column, each counted as tile width plus twice
            // m_iTradeCtrl, would pass the panel width. With width 170, m_iTradeCtrl 5 and a
            // 400-pixel panel, the test after column 0 gives 2 × 180 = 360, which fits, and the
            // test after column 1 gives 3 × 180 = 540, which does not, so the third tile starts
            // row 1 at column 0. Because the test runs only after a tile is placed, a panel
            // narrower than one tile still gets one tile per row.
            iWidthIndex++;
            if ((iWidthIndex + 1) * (TradeCtrl.m_iWidth + m_iTradeCtrl * 2) > splitContainerAll.Panel2.ClientSize.Width)
            {
                iWidthIndex = 0;
                iHeightIndex++;
            }
        }

        /// <summary>
        /// 获取个人偏好中商品列表
        /// </summary>
        public void InitCommodityInfo_Preferences()
        {
            // Uses the int-keyed preference dictionary. Clearing and null handling match
            // InitCommodityInfo.
            try
            {
                Dictionary<int, CommodityInfo> dTemp = Global.g_oCommodityData;

                int iWidthIndex = 0;
                int iHeightIndex = 0;

                if (dTemp == null)
                {
                    return;
                }

                splitContainerAll.Panel2.Controls.Clear();
                m_MyTradeCtrl.Clear();
                List<int> orderedSortedKeys = new List<int>();
                foreach (KeyValuePair<int, CommodityInfo> kvp in dTemp)
                {
                    orderedSortedKeys.Add(kvp.Key);
                }

                // Tiles follow ascending numeric key order regardless of insertion order, so keys
                // 10, 2, 1 are laid out as 1, 2, 10.
                orderedSortedKeys.Sort();
                foreach (int key in orderedSortedKeys)
                {
                    if (dTemp.ContainsKey(key))
                    {
                        Rectangle rect = new Rectangle(
                        m_iTradeCtrl * 2 * (iWidthIndex + 1) + (TradeCtrl.m_iWidth) * iWidthIndex,
                        m_iTradeCtrl * 2 * (iHeightIndex + 1) + (iHeightIndex) * TradeCtrl.m_iHeight,
                        TradeCtrl.m_iWidth,
                        TradeCtrl.m_iHeight);

                        AddTradeCtrl(dTemp[key].CommodityName,
                                          rect.X,
                                          rect.Y,
                                          dTemp[key].CommodityID);
                        NextTileSlot(ref iWidthIndex, ref iHeightIndex);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        #region 更新行情数据
        /// <summary>
        /// Posts FillDataGrid to the UI thread with a parameter carrying a per-name AutoResetEvent
        /// and a null data set.
        /// </summary>
        private void UpDataCommodityInfoCtrl() //更新行情数据
        {
            try
            {
                DataSet ds = null;

                // BeginInvoke needs a window handle; outside the initial load this call waits
                // until one exists.
                HandleCreated();

                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("UpDataCommodityInfoCtrl"))
                {
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["UpDataCommodityInfoCtrl"];
                    parameter.obj = ds;
                }
                else
                {
                    // The event is created on the first call in its signaled state and stored
                    // under this key; later calls reuse the same instance.
                    DictionarySemaphore.Add("UpDataCommodityInfoCtrl", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["UpDataCommodityInfoCtrl"];
                    parameter.obj = ds;
                }

                FillHQDataGrid fillHQ = new FillHQDataGrid(FillDataGrid);
                // 异步更新行情数据  
                this.BeginInvoke(fillHQ, parameter);
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

        #endregion
        /// <summary>
        /// Polls every 100 ms until the form's window handle exists, but returns at once while
        /// IsInitLoad is true. Callers use it right before BeginInvoke.
        /// </summary>
        private void HandleCreated()//目标:窗口句柄在任何时候都是可创建的，避免给InvokeEnableControls时有影响的线程操作
        {
            if (!IsInitLoad)
            {
                while (!this.IsHandleCreated)
                {
                    Thread.Sleep(100);
                }
            }
        }
        #region TMainForm_Load事件
        private void TMainForm_Load(object sender, EventArgs e) //交易界面加载事件
        {
            // The tile size derived from the font must be set before InitCommodityInfo or
            // InitCommodityInfo_Preferences run, because both place tiles using TradeCtrl.m_iWidth
            // and m_iHeight.
            m_bIsLoadForm = true;
            try
            {
                TMenuStrip.Visible = false;
                
                SysFont = Global.GetIniFont();
                float pointSize = SysFont.Size;
                // Tile size scales with the font against a 9-point base of 170 by 119. At 12
                // points the rate is 0.75, giving (int)158.67 = 158 high and (int)226.67 = 226
                // wide; at 9 points the base size is kept.
                float rate = 9f / pointSize;
                TradeCtrl.m_iHeight = (int)(119f / rate);
                TradeCtrl.m_iWidth = (int)(170f / rate);
                // For AGENT identity the member listing is filled for the logged-in firm here, and
                // Initdata clears it again on its next run.
                if (dataProcess.sIdentity == Identity.AGENT)
                {
                    dataProcess.SetMemberListingList(GlobalInfo.g_FirmID);
                }
                if (GlobalInfo.g_bIsBroker)
                {
                    tbCustomQuery.Visible = false;
                }
                else
                {
                    tbCustomQuery.Visible = true;
                }
                InitTaskbarNotifier();
                InitToolBarText();
                InitMenuText();
                InitDataGridTitle();
                InitTabName();
                UpdateHQForCard();
                // Agency logins always use the full commodity list; other logins use the
                // preference list whenever g_oCommodityData has been loaded.
                if (dataProcess.IsAgency)
                {
                    InitCommodityInfo();
                }
                else
                {
                    if (Global.g_oCommodityData == null)
                    {
                        InitCommodityInfo();
                    }
                    else
                    {
                        InitCommodityInfo_Preferences();
                    }
                }
                InitComboxLable();
                InitPanelLock();
                user.Text = "登陆账号:" + Global.UserID.ToString();
                UpDataCommodityInfoCtrl();
                QuerySysTime();
                StartLock();
                // The form font is applied only after tiles, labels and combo boxes are built, and
                // ReLayoutControl then runs with it in place.
                this.Font = SysFont;
                ReLayoutControl();
                AgencyLoadForm();
                UpdataSystemEnvironment();
                InitMultiServerMenu();
                SetGridViewGenerateCol();
                m_tsTMFToolBar.Focus();
                if (m_InitFIDataSet != null)//首先如果登陆的时候就查询出新账户信息，就从取账户信息集合
                {
                    // IsError marks an empty firm-info collection, the agency or the normal one
                    // depending on IsAgency.
                    ResponseReturnValue result = new ResponseReturnValue();
                    if (dataProcess.IsAgency)
                    {
                        if (GlobalInfo.g_oAgencyFirmInfoData.Count <= 0)
                        {
                            result.IsError = true;
                        }
                        else
                        {
                            result.IsError = false;
                        }
                    }
                    else
                    {
                        if (GlobalInfo.g_oFirmInfoData.Count <= 0)
                        {
                            result.IsError = true;
                        }
                        else
                        {
                            result.IsError = false;
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion     
        
         //设置领导相关特殊界面元素
        private void AgencyLoadForm()
        {
            try
            {
                // Broker logins lose the alarm, setup, view, setup-menu and lock entries, two
                // quote context-menu items and tabPage8, and get the agency label instead.
                // tbCardUp is hidden for every login.
                tbAlarm.Visible = !GlobalInfo.g_bIsBroker; //经纪商界面没有办法connect数据模块
                tbCardUp.Visible = false; //停用牌面添加牌面
                tbSetUp.Visible = !GlobalInfo.g_bIsBroker;
                MenuView.Visible = !GlobalInfo.g_bIsBroker;
                MenuSetup.Visible = !GlobalInfo.g_bIsBroker;
                tbLock.Visible = !GlobalInfo.g_bIsBroker;
                toolStripLabelAgency.Visible = GlobalInfo.g_bIsBroker;
                if (GlobalInfo.g_bIsBroker)
                {
                    contextMenuStripHQ.Items.Remove(toolStripMenuItem6);
                    contextMenuStripHQ.Items.Remove(toolStripMenuItem7);

                    tabTMain.Controls.Remove(tabPage8);

                    // If YuJingNotifier was its only handler, YuJing becomes null and
                    // RefreshGNCommodity skips raising it.
                    YuJing -= new RefreshHQHanlder(YuJingNotifier);//领导界面不需要行情预警

                    TMenuStrip.BackColor = Color.FromArgb(0xB9, 0xD1, 0xED);
                    m_tsTMFToolBar.BackColor = Color.FromArgb(0xD7, 0xE5, 0xF2);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #region //行情处理

        private void InvokeEnableControls(bool enable, string messageInfo)
        {
            // Runs on the UI thread, posted by EnableControls. The MessageInfo overlay is brought
            // to the front and shown when enable is false and hidden when it is true; the text is
            // also kept in messageInfomation.
            try
            {
                lock (MessageInfo)
                {
                    messageInfomation = messageInfo;
                    MessageInfo.Text = messageInfo;

                    MessageInfo.BringToFront();
                    MessageInfo.Visible = !enable;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void EnableControls(bool enable, string messageInfo)
        {
            // Does nothing while IsInitLoad is true, so connection changes during Initdata never
            // show or hide the overlay. Otherwise it waits for the handle and posts
            // InvokeEnableControls with BeginInvoke.
            if (!IsInitLoad)
            {
                HandleCreated();

                EnableControl enableControl = new EnableControl(InvokeEnableControls);
                this.BeginInvoke(enableControl, new object[] { enable, messageInfo });
            }
        } 
        #endregion
        /// <summary>
        /// 定时重连定时器 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerHeartBeat_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick posts status_DoubleClick to the UI thread with this form as sender and
                // null event args, then queues a time refresh on the thread pool.
                HandleCreated();
                Checkstatus checkstatus = new Checkstatus(status_DoubleClick);
                this.BeginInvoke(checkstatus, new object[] { this, null });
                QuerySysTime();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 首页定时刷新行情数据 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerHQ_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshGN();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void RefreshGN()
        {
            try
            {
                RefreshGNCommodity(marketID);
            }
            catch (Exception eException)
            {
                Logger.wirte(eException);
            }
        }

        private void RefreshGNCommodity(Object market)
        {
            try
            {
                try
                {
                    // A call that finds refreshGNFlag false returns without fetching. The flag is
                    // cleared for the fetch and the warning raise, and the finally block sets it
                    // to true again on every exit path, including a thrown exception.
                    if (!refreshGNFlag)
                    {
                        return;
                    }
                    refreshGNFlag = false;
                    // Quotes are fetched only while Connect is true. SetStatus clears Connect on
                    // disconnect or offline, so ticks then only raise YuJing.
                    if (Connect)
                    {
                        dataProcess.GetCardHQ();
                    }

                    if (YuJing != null)
                    {
                        YuJing();
                    }

                    refreshGNFlag = true;
                }
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
            }
            finally
            {
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// 刷新当前时间 
        /// </summary>
        private void QuerySysTime()
        {
            try
            {
                // Uses the same per-name AutoResetEvent pattern as UpDataCommodityInfoCtrl, keyed
                // by the method name. Here refreshTime runs on a thread-pool thread instead of the
                // UI thread, with a null payload.
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("QuerySysTime"))
                {
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["QuerySysTime"];
                    parameter.obj = null;
                }
                else
                {
                    DictionarySemaphore.Add("QuerySysTime", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["QuerySysTime"];
                    parameter.obj = null;
                }
                WaitCallback call = new WaitCallback(refreshTime);
                ThreadPool.QueueUserWorkItem(call, parameter);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #region 设置状态栏的连接状态 
        /// <summary>
        /// Copies connectStatus onto the status label, the F2Flag–F8Flag flags and Connect, all
        /// under LockconnectStatus. A status outside the listed cases leaves everything unchanged.
        /// </summary>
        private void SetStatus(object o)
        {
            try
            {
                lock (LockconnectStatus)
                {
                    if (connectStatus == ConnectStatus.CS_DISCONNECT)
                    {
                        // On a plain disconnect the timers keep running; SimpleAlgorithm is told
                        // of the drop, and EnableControls shows the overlay.
                        status.BackColor = Color.Red;
                        status.Text = "断开";
                        F2Flag = false;
                        F3Flag = false;
                        F4Flag = false;
                        F5Flag = false;
                        F6Flag = false;
                        F7Flag = false;
                        F8Flag = false;
                        this.Connect = false;

                        SimpleAlgorithm.Algorithm();//断线

                        EnableControls(false, "设置连接状态中");
                    }
                    else if (connectStatus == ConnectStatus.CS_QZCONNECT || connectStatus == ConnectStatus.CS_OFFLINE || connectStatus == ConnectStatus.CS_TIMEOUT)
                    {
                        #region "修改连接系统断开"
                        // Forced disconnect, offline and timeout stop the quote, lock and
                        // heartbeat timers, and for AGENT also timerFirmInfoMember, so no further
                        // ticks arrive until something restarts them. status_DoubleClick is then
                        // called directly on this thread. Only the forced and offline cases are
                        // logged, and the overlay is not changed here.
                        status.BackColor = Color.Red;
                        status.Text = "下线";
                        F2Flag = false;
                        F3Flag = false;
                        F4Flag = false;
                        F5Flag = false;
                        F6Flag = false;
                        F7Flag = false;
                        F8Flag = false;
                        this.Connect = false;

                        timerHQ.Stop();
                        timerLock.Stop();
                        timerHeartBeat.Stop();
                        if (dataProcess.sIdentity == Identity.AGENT)//客户系统没有客户持仓查询页面
                        {
                            timerFirmInfoMember.Stop();
                        }
                        if (connectStatus == ConnectStatus.CS_QZCONNECT)
                        {
                            Logger.wirte(MsgType.WARNING, "行情定时器停止， QZDisconnect");
                        }
                        else if (connectStatus == ConnectStatus.CS_OFFLINE)
                        {
                            Logger.wirte(MsgType.WARNING, "行情定时器停止， TimeOut");
                        }
                        status_DoubleClick(this, null);
                        #endregion
                    }
                    else if (connectStatus == ConnectStatus.CS_CONNECT)
                    {
                        // Connecting sets every flag and Connect to true, which lets
                        // RefreshGNCommodity fetch quotes again, and hides the overlay.
                        status.BackColor = Color.Lime;
                        status.Text = "连接";
                        F2Flag = true;
                        F3Flag = true;
                        F4Flag = true;
                        F5Flag = true;
                        F6Flag = true;
                        F7Flag = true;
                        F8Flag = true;
                        this.Connect = true;

                        EnableControls(true, "设置连接状态中");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion
    }
}
