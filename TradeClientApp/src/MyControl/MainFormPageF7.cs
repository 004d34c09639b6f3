/*
 * Shows the details of one commodity as rows of name/value pairs in a ListView on the main trading
 * form. The load event, a change of the combo's selection, and the refresh button or its
 * context-menu item can each lead to QueryCommodityInfoLoad. That method disables the main form's
 * controls and passes the combo text to a thread-pool worker. The worker fetches a CommodityInfo
 * through the main form and hands it back with Invoke to LstVCommodityFill. LstVCommodityFill
 * rebuilds the list from the layout in commodityItemInfo and then re-enables the controls. Flags
 * and an idle counter on the main form decide whether a selection change or a refresh goes ahead.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using TradeClientApp.Library;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 商品查询：快捷键 F7
    /// </summary>
    public partial class MainFormPageF7 : UserControl
    {
        /// <summary>
        /// 主界面
        /// </summary>
        private IMainformBase mainform;
        /// <summary>
        /// 商品代码
        /// </summary>
        internal Hashtable htCommodity = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// 正在执行查询请求
        /// </summary>
        private string DataSelecting = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
        /// <summary>
        /// 商品信息显示项
        /// </summary>
        private CommodityItemInfo commodityItemInfo = new CommodityItemInfo();
        /// <summary>
        /// 已获取成功
        /// </summary>
        private String DataSelected = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");

        /// <summary>
        /// 加载页面时,先获取主页面指针
        /// </summary>
        /// <param name="mf">主界面指针</param>
        public MainFormPageF7(Form mf) {
            // Every handler below reads mainform without a null check, so this page relies on
            // being built with a form that implements IMainformBase; any other form leaves the
            // field null.
            if (mf is IMainformBase) {
                this.mainform = mf as IMainformBase;
            }
            // The cast runs before InitializeComponent, so mainform is already set when the Load
            // and SelectedIndexChanged handlers wired there can fire.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void MainFormPageF7_Load(object sender, EventArgs e) {
            // Replaces the designer's fixed captions with strings from the resource manager, then
            // runs a first query with whatever text the combo holds at load.
            groupBoxCommodity.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxCommodity");
            labelCommodityF5.Text = Global.M_ResourceManager.GetString("TradeStr_LabelCommodityF5");
            buttonSelF5.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF5");
            buttonSelF5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
            QueryCommodityInfoLoad();
        }


        /// <summary>
        /// Also called directly by buttonSelF5_Click with null arguments. No query starts while the
        /// main form reports it is loading or already querying commodity info.
        /// </summary>
        internal void comboCommodityF5_SelectedIndexChanged(object sender, EventArgs e) {
            if (!mainform.LoadFlag && !mainform.QueryCommodityInfoFlag) {
                QueryCommodityInfoLoad();
            }
        }

        /// <summary>
        /// 请求商品详细信息
        /// </summary>
        internal void QueryCommodityInfoLoad() {
            // Controls stay disabled until LstVCommodityFill calls EnableControls(true, ...) on
            // the UI thread, whether or not that fill succeeds.
            mainform.EnableControls(false, DataSelecting);
            WaitCallback waitCallback = new WaitCallback(this.QueryCommodityInfo);
            // The combo text is read here on the UI thread and passed as the work item's state, so
            // the worker never touches the control itself.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, comboCommodityF5.Text);
        }

        /// <summary>
        /// 获取商品详细信息
        /// </summary>
        /// <param name="o">商品ID</param>
        private void QueryCommodityInfo(Object o) {
            // Runs on a thread-pool thread. The string cast relies on the state queued by
            // QueryCommodityInfoLoad.
            CommodityInfo commodityInfo = mainform.GetCommodityInfo((String)o);
            lstVCommodityFill = new StringObjCallback(this.LstVCommodityFill);
            mainform.HandleCreated();
            // Invoke runs LstVCommodityFill on the control's UI thread and blocks this worker
            // until the fill has finished.
            this.Invoke(lstVCommodityFill, new Object[] { commodityInfo });
        }

        /// <summary>
        /// Holds the delegate used for Invoke. It is created again on every query.
        /// </summary>
        private StringObjCallback lstVCommodityFill;
        /// <summary>
        /// 商品详细信息
        /// </summary>
        /// <param name="_commodityInfo">商品信息</param>
        private void LstVCommodityFill(object _commodityInfo) {
            // A 1-pixel-wide, 14-pixel-high image list gives each Details row a height of at least
            // 14 pixels without showing any visible icon.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new System.Drawing.Size(1, 14); //控件 
            lstVCommodity.SmallImageList = imgList;
            try {
                CommodityInfo commodityInfo = (CommodityInfo)_commodityInfo;
                // A null result leaves the list as it was, but controls are still re-enabled at
                // the end.
                if (commodityInfo != null) {
                    String strBbailRate = "";
                    String strSbailRate = "";
                    String strBTime = "";
                    String strSTime = "";
                    String bail_Mode_Full = Global.M_ResourceManager.GetString("TradeStr_MainFormF7_Full");
                    // MarginType 1 shows margins as percentages, and any other type uses the money
                    // format. A margin of -1 is shown as the "full" resource text in both modes.
                    // For example, BMargin 10 with type 1 gives "10%".
                    if (commodityInfo.MarginType == 1) {
                        if (commodityInfo.BMargin == -1) {
                            strBbailRate = bail_Mode_Full;
                        } else {
                            strBbailRate = commodityInfo.BMargin + "%";
                        }
                        if (commodityInfo.SMargin == -1) {
                            strSbailRate = bail_Mode_Full;
                        } else {
                            strSbailRate = commodityInfo.SMargin + "%";
                        }
                    } else {
                        if (commodityInfo.BMargin == -1) {
                            strBbailRate = bail_Mode_Full;
                        } else {
                            strBbailRate = commodityInfo.BMargin.ToString(Global.formatMoney);
                        }
                        if (commodityInfo.SMargin == -1) {
                            strSbailRate = bail_Mode_Full;
                        } else {
                            strSbailRate = commodityInfo.SMargin.ToString(Global.formatMoney);
                        }
                    }
                    // The commission texts stay empty for any CommType or DeliveryCommType other
                    // than 1 (percent) or 2 (money format).
                    if (commodityInfo.CommType == 1) {
                        strBTime = commodityInfo.BOpenComm.ToString().Trim() + "%";
                    } else if (commodityInfo.CommType == 2) {
                        strBTime = commodityInfo.BOpenComm.ToString(Global.formatMoney);
                    }
                    if (commodityInfo.DeliveryCommType == 1) {
                        strSTime = commodityInfo.DeliveryBComm.ToString().Trim() + "%";
                    } else if (commodityInfo.DeliveryCommType == 2) {
                        strSTime = commodityInfo.DeliveryBComm.ToString(Global.formatMoney);
                    }
                    // Clear removes both the items and the columns, so every fill rebuilds the
                    // whole grid.
                    this.lstVCommodity.Clear();
                    String titleProject = Global.M_ResourceManager.GetString("TradeStr_MainFormF6_Project");
                    String titleProjectValue = Global.M_ResourceManager.GetString("TradeStr_MainFormF6_ProjectValue");
                    // The layout string is split by '|' into groups and each group by ';' into
                    // keys. For example, "CommodityID;CommodityName|BMargin;SMargin" gives two
                    // rows and four columns. Row 0 holds the CommodityID name and ID and then the
                    // BMargin name and strBbailRate.
                    String[] strArray = commodityItemInfo.m_strItems.Split(new Char[] { '|' });
                    for (int j = 0; j < strArray.Length; j++)
                    {
                        // Each group adds a title column and a value column, 145 and 190 pixels
                        // wide.
                        this.lstVCommodity.Columns.Add(titleProject, 145, HorizontalAlignment.Left);
                        this.lstVCommodity.Columns.Add(titleProjectValue, 190, HorizontalAlignment.Left);
                        // The group box width is set to 354 pixels times the number of groups
                        // added so far, so two groups give 708.
                        this.groupBoxCommodity.Width = 354 * (j + 1);
                        String[] columnItem = strArray[j].Split(new Char[] { ';' });
                        for (int i = 0; i < columnItem.Length; i++) {
                            ListViewItem item = null;
                            // Row i is shared across groups. The first group creates it with the
                            // item name as its text, and later groups append a name sub-item and a
                            // value sub-item to the same row.
                            if (i < this.lstVCommodity.Items.Count) {
                                item = (ListViewItem)this.lstVCommodity.Items[i];
                            }
                            // At most one of the key checks below matches a given key. A key that
                            // matches none of them adds nothing for that position.
                            if (columnItem[i].Equals("CommodityID")) {
                                // A key that is missing from m_htItemInfo gives a null here, and
                                // using it throws; that exception ends in the catch below.
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["CommodityID"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.CommodityID);
                            }
                            if (columnItem[i].Equals("CommodityName")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["CommodityName"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.CommodityName);
                            }
                            if (columnItem[i].Equals("SpreadUp")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["SpreadUp"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                // SpreadUp and SpreadDown use the per-item format string from the
                                // layout, and the other numeric values use fixed formatting.
                                item.SubItems.Add(commodityInfo.SpreadUp.ToString(colItemInfo.format));
                            }
                            if (columnItem[i].Equals("SpreadDown")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["SpreadDown"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.SpreadDown.ToString(colItemInfo.format));
                            }
                            if (columnItem[i].Equals("BMargin")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["BMargin"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(strBbailRate);
                            }
                            if (columnItem[i].Equals("SMargin")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["SMargin"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(strSbailRate);
                            }
                            if (columnItem[i].Equals("LSettledate")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["LSettledate"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.DeliveryDate);
                            }
                            if (columnItem[i].Equals("TmpTradecomm")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["TmpTradecomm"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(strBTime);
                            }
                            if (columnItem[i].Equals("TmpSettlecomm")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["TmpSettlecomm"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(strSTime);
                            }
                            if (columnItem[i].Equals("BHold_Max")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["BHold_Max"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                // The maximum-hold rows get a label but an empty value.
                                item.SubItems.Add("");
                            }
                            if (columnItem[i].Equals("SHold_Max")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["SHold_Max"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add("");
                            }
                            if (columnItem[i].Equals("CtrtSize")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["CtrtSize"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.CtrtSize.ToString());
                            }
                            if (columnItem[i].Equals("MaxHoldDays")) {
                                ColItemInfo colItemInfo = (ColItemInfo)commodityItemInfo.m_htItemInfo["MaxHoldDays"];
                                if (item == null) {
                                    item = new ListViewItem(colItemInfo.name);
                                    this.lstVCommodity.Items.Add(item);
                                } else {
                                    item.SubItems.Add(colItemInfo.name);
                                }
                                item.SubItems.Add(commodityInfo.MaxHoldDays);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Any exception in the fill is shown to the user and not rethrown, so the rows
                // built before the failure stay in the list.
                MessageBox.Show(ex.Message);
            }
            // This call is reached after success, after a null result, and after a caught
            // exception, so the main form's controls are always re-enabled.
            mainform.EnableControls(true, DataSelected);
        }

        /// <summary>
        /// 刷新商品信息
        /// </summary>
        private void buttonSelF5_Click(object sender, EventArgs e) {
            // A refresh goes ahead only when the main form's idle counter is above
            // MaxIdleRefreshButton, parsed with Tools.StrToInt with 5 as its second argument, or
            // when e is null. With a limit of 5, a counter of 6 refreshes and a counter of 3 does
            // nothing.
            if (mainform.IdleRefreshButton > Tools.StrToInt(((String)Global.HTConfig["MaxIdleRefreshButton"]), 5) || e == null) {
                // Queues the main form's commodity refresh for the selected code on the pool, then
                // asks for this page's details as well.
                WaitCallback waitCallback = new WaitCallback(this.mainform.Thread_RFGetCommoity);
                System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, comboCommodityF5.Text);
                comboCommodityF5_SelectedIndexChanged(null, null);
                // The flag is cleared after the query call, so the call above still sees whatever
                // value the flag held before the refresh.
                mainform.QueryCommodityInfoFlag = false;
            }
            // The counter is reset on every click, so a refused click also restarts the idle
            // count.
            mainform.IdleRefreshButton = 0;
        }
        //菜单右键实现刷新
        private void ToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // The designer wires this to the whole context menu strip's Click event. It forwards
            // to the main form's handler with the main form as sender.
            mainform.ToolStripMenuItem_Click(this.mainform, e);
        }

        /// <summary>
        /// This is the signature Invoke uses to pass a CommodityInfo, boxed as object, into
        /// LstVCommodityFill.
        /// </summary>
        private delegate void StringObjCallback(object _commodityItem);
    }
}
