/*
 * Lets a user enter a conditional order and then view, filter, sort, page and revoke the
 * conditional orders already placed. Each server call runs on a thread-pool item through
 * dataProcess, and its result comes back to the UI thread through Invoke. This covers queries,
 * submissions, revokes, commodity lookups and maximum-quantity calculations. Query results are
 * kept in allConditionDataSet. With isQueryPageData the server returns one page; otherwise
 * AllSelect, DataViewAddQueryConditionSum and ConditionOrderScreen filter, total and slice the
 * whole set in memory. m_MainForm must be set before Load, which takes dataProcess from it, fills
 * the commodity lists and runs the first query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;
namespace TradeClientApp
{
    /// <summary>
    /// Window for entering conditional orders and for listing, filtering, paging and revoking them.
    /// Instance() returns the shared window, and closing only hides it. Background work runs on
    /// thread-pool items that return to the UI through Invoke.
    /// </summary>
    public class ConditionOrder : DIYForm.MyForm
    {
        /// <summary>
        /// Delegate rebuilt on each submission in ButConditionOrder and used to carry the commodity
        /// lookup result back to ButConditionOrderComm on the UI thread.
        /// </summary>
        private ButCondidionOrderCallback butConditionOrderComm;
        /// <summary>
        /// Assigned by Qty on every run, just before it invokes NumericQtyInfo on the UI thread.
        /// </summary>
        private NumericQtyInfoCallback numericQtyInfo;
        /// <summary>
        /// Query guard. It is false while QueryAllConditionInfo is working, so a second queued
        /// query returns without doing anything. It becomes true again once the grid fill has been
        /// invoked.
        /// </summary>
        private bool refreshOTFlag = true;
        /// <summary>
        /// Column metadata looked up by grid column name. m_htItemInfo supplies header text, width,
        /// format and the sort flag, and m_strItems lists the columns that stay visible.
        /// </summary>
        private ConditionOrderItemInfo allConditionItemInfo = new ConditionOrderItemInfo();
        /// <summary>
        /// Binding source for the single page built by ConditionOrderScreen. The server-paged path
        /// binds the table to the grid directly and does not use it.
        /// </summary>
        private BindingSource bdsConOrder;
        /// <summary>
        /// Static, so the current page is shared by every ConditionOrder object.
        /// </summary>
        public static int ConditionOrderCurPageNum = 1;
        /// <summary>
        /// Total page count computed by ConditionOrderSetPag. Next, Last and the GO box are bounded
        /// by it, and it stays 0 until a result exceeds one page.
        /// </summary>
        private int ConditionOrderAllPag;
        /// <summary>
        /// Record count. After a query the data process writes it through a ref argument; in
        /// memory, AllSelect recomputes it from the filtered view.
        /// </summary>
        private long ConditionOrderAllNum;
        /// <summary>
        /// Rows per page, copied from Global.PagNum in Load. It is the divisor in
        /// ConditionOrderSetPag and the slice width in ConditionOrderScreen, and it also goes to
        /// the server as RecordCount.
        /// </summary>
        private int PageNum;
        /// <summary>
        /// 1 means descending and 0 ascending, as set by header clicks.
        /// </summary>
        private short isDesc = 1;
        /// <summary>
        /// Trade-mode code of the order commodity as last read by setRadioEnable. It decides which
        /// of the four side radios stay enabled.
        /// </summary>
        private string curCommodityMode = "";
        /// <summary>
        /// Fill delegate that QueryAllConditionInfo invokes; QueryConditionOrderInfoLoad assigns it
        /// each time it queues a query.
        /// </summary>
        private DateSetCallback dgAllConditionFill;
        public bool displayInfo = true;
        /// <summary>
        /// Server access object taken from the main form in Load. It is null until Load runs, and
        /// every query, submit, revoke, trade-mode and variety lookup goes through it.
        /// </summary>
        private DataProcess dataProcess;
        private IContainer components;
        
        /// <summary>
        /// Latest query result. QueryAllConditionInfo replaces it from a worker thread, and
        /// DgAllConditionFill and AllSelect read its Corder table.
        /// </summary>
        private System.Data.DataSet allConditionDataSet = new System.Data.DataSet();
        /// <summary>
        /// A fixed zh-CN format, so grid numbers do not follow the machine's culture.
        /// </summary>
        private NumberFormatInfo MyNumberFormatInfo = new CultureInfo("zh-CN", false).NumberFormat;
        /// <summary>
        /// Tick counter for the overlay's dot animation; the timer resets it every eighth tick.
        /// </summary>
        private int MeInfoNum;
        /// <summary>
        /// Wait overlay label. EnableControls shows it while work is pending, and SetControlText
        /// gives it a fixed size and centers it.
        /// </summary>
        private Label MessageInfo;
        private string messageInfomation = string.Empty;
        /// <summary>
        /// Prefix of the window title, built from the user ID in Load.
        /// </summary>
        private string TitleInfo = string.Empty;
        private Button BtnRefresh;
        private ContextMenuStrip MenuRefresh;
        /// <summary>
        /// Paging items. The click handlers and ConditionOrderSetEnable set the enabled state of
        /// the First, Previous, Next and Last buttons by hand; the BindingNavigator does not manage
        /// them.
        /// </summary>
        private ToolStripButton tSBtnConOrderFirst;
        private ToolStripButton tSBtnConOrderPrevious;
        private ToolStripLabel toolStripTextBox1;
        private ToolStripLabel tSLblConOrderPage;
        private ToolStripButton tSBtnConOrderNext;
        private ToolStripButton tSBtnConOrderLast;
        private ToolStripLabel tSBtnConOrderNum;
        /// <summary>
        /// Page-number box read by tSBtnConOrderGO_Click; it accepts any text, and the handler
        /// parses and checks it.
        /// </summary>
        private ToolStripTextBox tSTbxConOrderCurP;
        private ToolStripLabel tSLblConOrderP;
        private ToolStripButton tSBtnConOrderGO;
        /// <summary>
        /// Sort key column name. It is sent as SortField and is also used in the local Select and
        /// DefaultView sort strings. A header click replaces it with the clicked column's name.
        /// </summary>
        private string ConditionOrderSortFld = "OrderNo";
        /// <summary>
        /// Stays true until the first header click; until then the list is ordered by order number,
        /// descending.
        /// </summary>
        private bool ConditionOrderIsSort = true;
        /// <summary>
        /// Firm varieties loaded by QueryFirmbreed at the end of Load. setRadioEnable compares each
        /// VarietyID with the order commodity's variety to decide isDirectfirm.
        /// </summary>
        public System.Collections.Generic.List<FirmBreedInfo> firmbreedInfoList = new System.Collections.Generic.List<FirmBreedInfo>();
        /// <summary>
        /// Result of the last variety comparison in setRadioEnable; it keeps its value between
        /// calls.
        /// </summary>
        private bool isDirectfirm;
        /// <summary>
        /// Owning main form. It supplies the commodity table, market IDs, commodity lookups and
        /// dataProcess, and receives refresh flags after a submit or revoke. It must be assigned
        /// before the form loads.
        /// </summary>
        internal IMainformBase m_MainForm;
        /// <summary>
        /// Lets ConditionOrderSetPag, which may run on a worker, invoke ConditionOrderSetEnable on
        /// the UI thread.
        /// </summary>
        private delegate void BoolCallback(bool result);
        /// <summary>
        /// Sort direction appended after the sort field. It starts as "Desc" without spaces; header
        /// clicks switch it between " ASC " and " Desc ".
        /// </summary>
        private string m_order = "Desc";
        /// <summary>
        /// Carries the commodity, the computed maximum and the request counter from Qty to
        /// NumericQtyInfo.
        /// </summary>
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);
        /// <summary>
        /// Signature of the grid fill that the query worker invokes with the fetched data set.
        /// </summary>
        private delegate void DateSetCallback(System.Data.DataSet DataSet);
        /// <summary>
        /// True while the grid has its full height and the navigator is hidden.
        /// </summary>
        private bool isResetConOrderHeight = true;
        private DataGridView dgAllConditionOrder;
        private DataGridViewCheckBoxColumn SelectAll;
        /// <summary>
        /// One-second timer (interval 1000, enabled from the start). It animates the overlay dots
        /// and counts idle seconds for the refresh throttle.
        /// </summary>
        private System.Windows.Forms.Timer timerCondition;
        /// <summary>
        /// Status-bar label that shows results, errors, price ranges and maximum quantities.
        /// </summary>
        private ToolStripStatusLabel info;
        /// <summary>
        /// Selects server paging. When true, every filter, sort or page change sends a new query;
        /// when false, they work on allConditionDataSet in memory. This class only reads it.
        /// </summary>
        public bool isQueryPageData = false;
        /// <summary>
        /// The single shared window, created by Instance() and cleared in Dispose.
        /// </summary>
        private static volatile ConditionOrder instance = null;
        /// <summary>
        /// Set to true when closing hides the window; this class never sets it back.
        /// </summary>
        public bool isHideCondition = false;
        private ToolStripMenuItem ToolStripRefresh;
        /// <summary>
        /// Request counter for the maximum-quantity lookup. It is incremented and compared only on
        /// the UI thread, in txtOrderNumber_Enter and NumericQtyInfo.
        /// </summary>
        private long querytimes = 0;
        /// <summary>
        /// Lets withDrawCondition hand each revoke reply to WithDrawConditionOrderMessage on the UI
        /// thread.
        /// </summary>
        private delegate void ResponseCallback(ConditionRevokeResponseVO resultMessage);
        /// <summary>
        /// Lets ConditionOrderReq hand the submit reply to ConditionOrderMessgae on the UI thread.
        /// </summary>
        private delegate void ResponseVOCallback(ConditionOrderResponseVO resultMessage);
        private StatusStrip statusInfo;
        /// <summary>
        /// Marks that the in-memory total must be recounted and re-added.
        /// QueryConditionOrderInfoLoad and AllSelect set it, and AllSelect clears it once the total
        /// row is back.
        /// </summary>
        private bool isReAddConditionOrderSun = true;
        internal GroupBox groupBox2;
        /// <summary>
        /// Seconds since the last refresh. The timer raises it and BtnRefresh_Click resets it to 0
        /// after each refresh.
        /// </summary>
        private int RefreshButton;
        internal GroupBox groupBox1;
        /// <summary>
        /// Helper used once in Load to scale the fonts by the screen DPI.
        /// </summary>
        private ScaleForm scaleForm = new ScaleForm();
        /// <summary>
        /// Paging bar. Load hides it, and ConditionOrderSet shows it only when the records exceed
        /// one page, shrinking the grid to make room.
        /// </summary>
        private BindingNavigator bindNavConOrder;
        /// <summary>
        /// Select-all box above the grid. Its handler ticks only the rows that can be revoked.
        /// </summary>
        private CheckBox checkConditionAll;
        private Label labDelegate;
        private Label labCondition;
        /// <summary>
        /// Condition part of the entry form: the condition commodity, type, operator, price and
        /// expiry. comboConCommodity has no DropDownStyle set, so it is editable and its Text, not
        /// its index, is validated.
        /// </summary>
        private ComboBox comboConCommodity;
        private Label labComCode1;
        private DateTimePicker dateTimePicker;
        private TextBox txtConPrice;
        private ComboBox comboOperator;
        private ComboBox comboConTypeOrder;
        private Label labOperator;
        private Label labDate;
        private Label labPrice1;
        private Label labType1;
        private Label labComCode2;
        private TextBox txtOrderNumber;
        
        private TextBox txtOrderPrice;
        
        /// <summary>
        /// Order part of the entry form. A change here re-runs the trade-mode rules for the side
        /// radios, and entering txtOrderNumber starts the maximum-quantity lookup.
        /// </summary>
        private ComboBox comboCommodityOrder;
        private Label labQty;
        private Label labPrice2;
        private Button btnOrder;
        private Label labComCode3;
        private Label labType2;
        private Label labState;
        private ComboBox comboBSQuery;
        private ComboBox comboCommodityQuery;
        /// <summary>
        /// Filter combos. Each keeps the localized All text at index 0, all five share
        /// comboCommodity3_SelectedIndexChanged, and index 0 always means no filter.
        /// </summary>
        private ComboBox comboOLQuery;
        private Label labOL2;
        private Label labBS2;
        private Button btnRevoke;
        private ComboBox comboState;
        private ComboBox comboConTypeQuery;
        /// <summary>
        /// Radio pairs inside their own group boxes, so each pair is exclusive. radioO and radioL
        /// choose open or transfer, and radioB and radioS choose buy or sell; setRadioEnable
        /// disables the choices a commodity's trade mode forbids.
        /// </summary>
        private GroupBox groupBoxO_L;
        private RadioButton radioL;
        private RadioButton radioO;
        private GroupBox groupBoxB_S;
        private RadioButton radioS;
        private RadioButton radioB;

        /// <summary>
        /// Only builds the controls. Texts, commodity lists and the first query come in the Load
        /// handler, which needs m_MainForm already set.
        /// </summary>
        public ConditionOrder()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Clears the static instance so the next Instance() call builds a new window.
            if (instance != null)
            {
                instance = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设置控件显示格式
        /// <summary>
        /// 设置控件显示格式
        /// </summary>
        private void SetControlText()
        {
            // Replaces the designer texts with localized resource strings. Every label, button and
            // group title is read from Global.M_ResourceManager each time this runs.
            this.groupBox1.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_groupBox1");
            this.labCondition.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labCondition");
            this.labComCode1.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labComCode1");
            this.labType1.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labType1");
            this.labOperator.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labOperator");
            this.labPrice1.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labPrice1");
            this.labDate.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labDate");
            this.labDelegate.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labDelegate");
            this.labComCode2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labComCode2");
            this.labPrice2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labPrice2");
            this.labQty.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labQty");
            this.btnOrder.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_btnOrder");
            this.groupBox2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_groupBox2");
            this.labComCode3.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labComCode3");
            this.labBS2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labBS2");
            this.labOL2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labOL2");
            this.labType2.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labType2");
            this.labState.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_labState");
            this.btnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_btnRevoke");
            this.BtnRefresh.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_BtnRefresh");
            this.info.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_info");
            // The type items are rebuilt in a fixed order, because btnOrder's code mapping reads
            // SelectedIndex 0, 1 and 2 against this order.
            this.comboConTypeOrder.Items.Clear();
            this.comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems1"));
            this.comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems2"));
            this.comboConTypeOrder.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems3"));
            // The radios reuse the query combos' buy/sell and open/transfer strings, so the entry
            // form and the filters show the same words.
            this.radioB.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems1");
            this.radioS.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2");
            this.radioO.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems1");
            this.radioL.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems2");
            // Every filter combo is emptied and given All first. Index 0 means no filter in the
            // handlers, so that item must stay at the front.
            this.comboCommodityQuery.Items.Clear();
            this.comboBSQuery.Items.Clear();
            this.comboOLQuery.Items.Clear();
            this.comboConTypeQuery.Items.Clear();
            this.comboState.Items.Clear();
            string str = Global.M_ResourceManager.GetString("TradeStr_All");
            this.comboCommodityQuery.Text = str;
            this.comboBSQuery.Text = str;
            this.comboOLQuery.Text = str;
            this.comboConTypeQuery.Text = str;
            this.comboState.Text = str;
            this.comboCommodityQuery.Items.Add(str);
            this.comboBSQuery.Items.Add(str);
            this.comboOLQuery.Items.Add(str);
            this.comboConTypeQuery.Items.Add(str);
            this.comboState.Items.Add(str);
            // The items after All follow the index order that QueryConditionOrderInfoLoad and
            // GetScreenInfo map to codes and strings. Reordering them changes the filter that is
            // sent.
            this.comboBSQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems1"));
            this.comboBSQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2"));
            this.comboOLQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems1"));
            this.comboOLQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboOLOrderItems2"));
            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems1"));
            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems2"));
            this.comboConTypeQuery.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboConTypeOrderItems3"));
            // Five state items at indexes 1 to 5, matched to the status codes in
            // QueryConditionOrderInfoLoad and to OrderTypeStrArr[1] to [5] in GetScreenInfo.
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem1"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem2"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem3"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem4"));
            this.comboState.Items.Add(Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboStateItem5"));
            this.ToolStripRefresh.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");
            // The expiry cannot be set earlier than the moment this runs.
            this.dateTimePicker.MinDate = System.DateTime.Now;
            // The icon and background skin come from shared resources, not from the designer.
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
            this.BackgroundImage = ControlLayout.SkinImage;
            MessageInfo.Visible = false;
            // The size is fixed here so the centering below uses it: with a window 1000 wide, Left
            // is (1000 - 200) / 2 = 400.
            MessageInfo.Size = new System.Drawing.Size(200, 35);
            // Centers the overlay horizontally, halfway down the window.
            MessageInfo.Left = (this.Width - MessageInfo.Width) / 2;
            MessageInfo.Top = this.Height / 2;

        }
        #endregion
        /// <summary>
        /// 当用户界面交互被暂停或被恢复时施行
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="messageInfo"></param>
        private void EnableControls(bool enable, string messageInfo)
        {
            // Only shows or hides the message overlay; passing false shows it. messageInfomation
            // keeps the base text that the timer restores.
            messageInfomation = messageInfo;
            MessageInfo.Text = messageInfo;
            MessageInfo.BringToFront();
            MessageInfo.Visible = !enable;
        }

        #region 填写状态栏信息
        /// <summary>
        /// 填写状态栏信息
        /// </summary>
        /// <param name="infoMessage"></param>
        private void FillInfoText(string infoMessage,Color color)
        {

            // Colors the status label and prefixes the localized presentation text. Callers pass
            // RightColor on success and ErrorColor on failure.
            info.ForeColor = color;
            string presentation = Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoMessegePresentation");
            info.Text = presentation + infoMessage;
        }
        #endregion

        #region 条件商品代码下拉列表
        /// <summary>
        /// 条件商品代码下拉列表,把开市品种加入，如果没有开市品种加载全部品种
        /// </summary>
        private void ComboCommodityLoad()
        {
            // j counts the codes added; if it stays 0, the fallback below loads rows without the
            // Flag test.
            int j = 0;
            // Each matching row adds its commodityCode to all three commodity combos at once, so
            // the combos hold the same codes in the same order.
            foreach (DataRow drSelect in this.m_MainForm.dsCommodity.Tables[0].Rows)
            {
                //就是判断有几个市场如果有大于一个市场的话做下面的判断
                if (Global.MarketHT.Count > 1)
                {

                    // Flag is cast straight to bool, so the column must hold booleans for every
                    // row.
                    if ((bool)drSelect["Flag"])
                    {
                        //判断是否再点查询的时候选择了市场，如果选择了市场就只加载相对应市场的品种
                        if (this.m_MainForm.queryMarketID != null && this.m_MainForm.queryMarketID.Length > 0)
                        {
                            if (drSelect["MarKet"].ToString().Equals(this.m_MainForm.queryMarketID))
                            {
                                this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                                j++;
                            }
                        }
                        else
                        {
                            //默认选择某一个市场
                            if (drSelect["MarKet"].ToString().Equals(this.m_MainForm.marketID))
                            {
                                this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                                j++;
                            }
                        }
                    }
                }
                else
                {
                    //只有一个市场的时候加载所有开市品种
                    if ((bool)drSelect["Flag"])
                    {
                        this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                        this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                        this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                        j++;
                    }
                }
            }
            // When no row has Flag set, every row is loaded under the same market rule.
            if (j == 0)
            {
                //假如没有开市品种，加载所有品种
                foreach (DataRow drSelect in this.m_MainForm.dsCommodity.Tables[0].Rows)
                {
                    if (Global.MarketHT.Count > 1)
                    {
                   
                        if (this.m_MainForm.queryMarketID != null && this.m_MainForm.queryMarketID.Length > 0)
                        {
                            if (drSelect["MarKet"].ToString().Equals(this.m_MainForm.queryMarketID))
                            {
                                this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                                j++;
                            }
                        }
                        else
                        {
                            if (drSelect["MarKet"].ToString().Equals(this.m_MainForm.marketID))
                            {
                                this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                                this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                                j++;
                            }
                        }
                    }
                    else
                    {
                        this.comboConCommodity.Items.Add(drSelect["commodityCode"].ToString());
                        this.comboCommodityOrder.Items.Add(drSelect["commodityCode"].ToString());
                        this.comboCommodityQuery.Items.Add(drSelect["commodityCode"].ToString());
                        j++;
                    }
                }
            }
            // Throws when no commodity was added. comboCommodityQuery is not set here, since
            // SetControlText already gave it "All" at index 0.
            this.comboConCommodity.SelectedIndex = 0;
            this.comboCommodityOrder.SelectedIndex = 0;
        }
        #endregion

        #region 条件下单查询
        /// <summary>
        /// 条件下单查询
        /// </summary>
        public void QueryConditionOrderInfoLoad(int num)
        {
            // Builds the query from the filter combos and runs it on a worker. num 1 asks for
            // ConditionOrderCurPageNum; 0 asks for no specific page.
            isReAddConditionOrderSun = true;
            // Starts a fresh request on each call; nothing from an earlier query is reused except
            // the sort state.
            ConditionQueryRequestVO request = new ConditionQueryRequestVO();
            request.UserID = Global.UserID;
            // Index 0 leaves CommodityID unset, so the request carries no commodity filter.
            if (this.comboCommodityQuery.SelectedIndex != 0)
                request.CommodityID = this.comboCommodityQuery.Text;
            // Buy/sell and open/transfer send the combo index, so 0 is "All". Indexes 1 and 2 line
            // up with the BuySell and SettleBasis codes of a new order.
            request.BuySell = (short)this.comboBSQuery.SelectedIndex;
            // Type combo indexes 1, 2 and 3 become codes 2, 3 and 1, the same codes the order form
            // sends for its indexes 0, 1 and 2. Index 0 sends 0.
            if (this.comboConTypeQuery.SelectedIndex == 0)
            {
                request.ConditionType = (short)this.comboConTypeQuery.SelectedIndex;
            }
            else if (this.comboConTypeQuery.SelectedIndex == 3)
            {
                request.ConditionType = 1;
            }
            else
            {
                request.ConditionType = (short)(this.comboConTypeQuery.SelectedIndex + 1);
            }
            // isDesc stays 1 until a header click chooses ascending.
            request.ISDesc = isDesc;
            // Status codes follow the comboState item order set in SetControlText. Index 0 sends
            // "0", and any index past 4 sends "2".
            if (this.comboState.SelectedIndex == 0)
            {
                request.OrderStatus = this.comboState.SelectedIndex.ToString();
            }
            else if (this.comboState.SelectedIndex == 1)
            {
                request.OrderStatus = "01";
            }
            else if (this.comboState.SelectedIndex == 2)
            {
                request.OrderStatus = "02";
            }
            else if (this.comboState.SelectedIndex == 3)
            {
                request.OrderStatus = "11";
            }
            else if (this.comboState.SelectedIndex == 4)
            {
                request.OrderStatus = "12";
            }
            else
            {
                request.OrderStatus = "2";
            }
            // This is the page size. The page number is set only when num is 1, so callers passing
            // 0 leave it at the request's default.
            request.RecordCount = PageNum;
            // Open/transfer is sent by index in the same way as buy/sell above.
            request.SettleBasis = (short)this.comboOLQuery.SelectedIndex;
            request.SortField = ConditionOrderSortFld;
            if (num == 1)
            {
                request.PageNumber = ConditionOrderCurPageNum;
            }
            // UpdateTime mirrors isQueryPageData as 1 or 0.
            if (isQueryPageData)
            {
                request.UpdateTime = 1;
            }
            else
            {
                request.UpdateTime = 0;
            }
            // The fill callback must exist before the worker is queued, because the worker invokes
            // it.
            dgAllConditionFill = new DateSetCallback(this.DgAllConditionFill);
            string str = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
            // Shows the wait overlay; DgAllConditionFill hides it when the data arrives.
            this.EnableControls(false, str);
            WaitCallback callback = new WaitCallback(this.QueryAllConditionInfo);
            // If a query is already running, this work item returns at once in
            // QueryAllConditionInfo. The overlay shown above then stays up until the running query
            // fills the grid.
            ThreadPool.QueueUserWorkItem(callback, request);
        }
        /// <summary>
        /// 确定指定的句柄已经被创建。
        /// </summary>
        private void HandleCreated()
        {
            // Polls every 100 ms and returns only once the handle exists. It is called only from
            // thread-pool work items, never on the UI thread.
            while (!this.IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 查询所有条件下单的线程
        /// </summary>
        /// <param name="_ConditionOrderQueryRequestVO"></param>
        private void QueryAllConditionInfo(object _ConditionOrderQueryRequestVO)
        {
            // Drops a query that arrives while another is still running. The flag is set back only
            // after the grid has been filled.
            if (!refreshOTFlag)
                return;
            refreshOTFlag = false;
            ConditionQueryRequestVO request = (ConditionQueryRequestVO)_ConditionOrderQueryRequestVO;
            // Without server paging, the whole result is fetched and later filtered and paged in
            // memory; with it, only the current page comes back.
            if (!this.isQueryPageData)
            {
                // ConditionOrderAllNum is passed by ref and receives the record count along with
                // the data set.
                allConditionDataSet = dataProcess.ConditionQueryOrderInfo(request, ref ConditionOrderAllNum);
            }
            else
            {
                allConditionDataSet = dataProcess.ConditionCurPageOrderInfo(request, ref ConditionOrderAllNum);
            }
            // The page count is set before the grid is filled so the navigator reflects the new
            // total.
            this.ConditionOrderSetPag();
            this.HandleCreated();
            // Invoke is synchronous, so this worker waits for DgAllConditionFill to finish on the
            // UI thread before the guard is released.
            base.Invoke(dgAllConditionFill, new object[] { allConditionDataSet });
            refreshOTFlag = true;
        }

        /// <summary>
        /// 查询所有数据条件下单后显示结果
        /// </summary>
        /// <param name="allConditionDataSet"></param>
        private void DgAllConditionFill(System.Data.DataSet allConditionDataSet)
        {
            // Runs on the UI thread through Invoke; a null data set leaves the grid unchanged.
            if (null == allConditionDataSet) return;
            DataView dataView = new DataView(allConditionDataSet.Tables["Corder"]);
            if (dataView == null) return;
            // The filter starts as 1=1 so GetScreenInfo can always append clauses beginning with
            // "and".
            string sql = @"1=1";
            sql = GetScreenInfo(sql);
            dataView.RowFilter = sql;
            if (this.isQueryPageData)
            {
                // The grid shows the table through its default view, so the RowFilter on dataView
                // does not apply here; the request itself carried the filters.
                dgAllConditionOrder.DataSource = dataView.Table;
                try
                {
                    if (this.ConditionOrderIsSort)
                    {
                        // The same ordering rule as the in-memory path: AutoID first, so the total
                        // row comes last, then order number descending.
                        dataView.Table.DefaultView.Sort = " AutoID ASC,OrderNo Desc ";
                    }
                    else
                    {
                        // Reached only after a header click. That click sets m_order to " ASC " or
                        // " Desc " with surrounding spaces, so it joins directly onto the field
                        // name.
                        dataView.Table.DefaultView.Sort = " AutoID ASC, " + ConditionOrderSortFld + m_order + " ,OrderNo Desc";
                    }
                }
                catch (System.Exception ex)
                {
                    // Sorting on AutoID throws when the table has no such column; the same order
                    // is then applied without it.
                    if (this.ConditionOrderIsSort)
                    {
                        dataView.Table.DefaultView.Sort = " OrderNo Desc";
                    }
                    else
                    {
                        dataView.Table.DefaultView.Sort = ConditionOrderSortFld + m_order + " ,OrderNo Desc";
                    }
                }
            }
            else
            {
                // Removes any old total and adds a fresh one over the filtered rows before the
                // page is sliced.
                DataViewAddQueryConditionSum(dataView);
                if (this.ConditionOrderIsSort)
                {
                    // Before any header click the in-memory order is ConditionOrderSortFld
                    // descending, and that field starts as OrderNo.
                    ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, "Desc");
                }
                else
                {
                    ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, m_order);
                }
            }

            for (int n = 0; n < dgAllConditionOrder.Columns.Count; n++)
            {
                // Header text, width, format and sortability come from allConditionItemInfo, keyed
                // by column name; columns it doesn't list keep the grid defaults.
                ColItemInfo colInfo = (ColItemInfo)allConditionItemInfo.m_htItemInfo[dgAllConditionOrder.Columns[n].Name];
                if (colInfo != null)
                {
                    dgAllConditionOrder.Columns[n].HeaderText = colInfo.name;
                    dgAllConditionOrder.Columns[n].MinimumWidth = colInfo.width;
                    dgAllConditionOrder.Columns[n].FillWeight = colInfo.width;
                    dgAllConditionOrder.Columns[n].DefaultCellStyle.Format = colInfo.format;
                    dgAllConditionOrder.Columns[n].DefaultCellStyle.FormatProvider = MyNumberFormatInfo;
                    //设置单元格对齐方式
                    dgAllConditionOrder.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if (colInfo.sortID == 1)
                        dgAllConditionOrder.Columns[n].SortMode = DataGridViewColumnSortMode.Automatic;
                    else
                        dgAllConditionOrder.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Columns missing from m_strItems stay bound but hidden.
                    if (!allConditionItemInfo.m_strItems.Contains(dgAllConditionOrder.Columns[n].Name))
                        dgAllConditionOrder.Columns[n].Visible = false;
                    // Only column 0, the selection checkbox, is editable.
                    if (n == 0)
                        dgAllConditionOrder.Columns[n].ReadOnly = false;
                    else
                        dgAllConditionOrder.Columns[n].ReadOnly = true;
                }
            }
            // Applied after the loop so the checkbox column keeps a blank, narrow header whatever
            // the item info says.
            dgAllConditionOrder.Columns[0].HeaderText = ""; 
            // Replaces the designer width of 988 with room for just the checkbox.
            dgAllConditionOrder.Columns[0].Width = 30;
            string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
            this.EnableControls(true, info);

        }

        /// <summary>
        /// 设置条件下单总页数
        /// </summary>
        private void ConditionOrderSetPag()
        {
            // The page count is the ceiling of records over page size: 45 records at 20 per page
            // give 3, and 40 give 2. PageNum must be non-zero, which is why Load sets it before
            // the first query. When the records fit on one page, ConditionOrderAllPag keeps its
            // previous value.
            if (ConditionOrderAllNum > this.PageNum)
            {
                if ((ConditionOrderAllNum % PageNum) == 0)
                {
                    ConditionOrderAllPag = (int)(ConditionOrderAllNum / PageNum);
                }
                else
                {
                    ConditionOrderAllPag = (int)(ConditionOrderAllNum / PageNum) + 1;
                }
            }
            // This runs on the worker thread, so the navigator buttons are updated through Invoke
            // once the handle exists.
            BoolCallback setEnable = new BoolCallback(this.ConditionOrderSetEnable);
            this.HandleCreated();
            base.Invoke(setEnable, new object[] { true });
        }

        /// <summary>
        /// 设置条件下单导航栏可用属性
        /// </summary>
        private void ConditionOrderSetEnable(bool isEnable)
        {
            // isEnable is always true when called from ConditionOrderSetPag. On the last page only
            // First and Previous are on; on page 1 only Next and Last; on any other page all four.
            // Since ConditionOrderAllPag starts at 0, the page-1 branch applies until a result
            // exceeds one page.
            if (ConditionOrderCurPageNum == ConditionOrderAllPag)
            {
                this.tSBtnConOrderFirst.Enabled = isEnable;
                this.tSBtnConOrderPrevious.Enabled = isEnable;
                this.tSBtnConOrderNext.Enabled = !isEnable;
                this.tSBtnConOrderLast.Enabled = !isEnable;
            }
            else if (ConditionOrderCurPageNum == 1)
            {
                this.tSBtnConOrderFirst.Enabled = !isEnable;
                this.tSBtnConOrderPrevious.Enabled = !isEnable;
                this.tSBtnConOrderNext.Enabled = isEnable;
                this.tSBtnConOrderLast.Enabled = isEnable;
            }
            else
            {
                this.tSBtnConOrderFirst.Enabled = isEnable;
                this.tSBtnConOrderPrevious.Enabled = isEnable;
                this.tSBtnConOrderNext.Enabled = isEnable;
                this.tSBtnConOrderLast.Enabled = isEnable;
            }
            // Refreshes the page label and the navigator's visibility after the buttons.
            ConditionOrderSet();
        }

        /// <summary>
        /// 设置条件下单导航栏的格式
        /// </summary>
        private void ConditionOrderSet()
        {
            if (ConditionOrderAllNum > this.PageNum)
            {
                // Shows the position as current/total, for example 2/3.
                this.tSLblConOrderPage.Text = ConditionOrderCurPageNum + "/" + this.ConditionOrderAllPag;
                // The navigator is shown only when the records exceed one page. The grid shrinks
                // by the navigator's height once, and isResetConOrderHeight makes the matching
                // grow happen once when it hides.
                if (this.bindNavConOrder.Visible == false && this.isResetConOrderHeight)
                {
                    this.bindNavConOrder.Dock = DockStyle.Bottom;
                    this.dgAllConditionOrder.Height = this.dgAllConditionOrder.Height - this.bindNavConOrder.Height;
                    this.bindNavConOrder.Visible = true;
                    this.isResetConOrderHeight = false;
                }

            }
            else
            {
                if (this.bindNavConOrder.Visible && this.isResetConOrderHeight == false)
                {
                    this.dgAllConditionOrder.Height = this.dgAllConditionOrder.Height + this.bindNavConOrder.Height;
                    this.isResetConOrderHeight = true;
                }
                this.bindNavConOrder.Visible = false;
                this.tSLblConOrderPage.Text = ConditionOrderCurPageNum + "/" + this.ConditionOrderAllPag;
            }
        }
        #endregion

        #region 数据过滤
        /// <summary>
        /// 条件下单数据筛选
        /// </summary>
        /// <param name="orderDS"></param>
        /// <param name="sql"></param>
        /// <param name="columnName"></param>
        /// <param name="sortFld"></param>
        private void ConditionOrderScreen(System.Data.DataSet orderDS, string sql, string columnName, string sortFld)
        {
            // Filters, sorts and slices the in-memory table into one page and binds it. A data set
            // without "Corder" leaves the grid unchanged.
            DataTable dt = orderDS.Tables["Corder"];
            if (null == dt)
                return;
            DataRow[] drs;
            try
            {
                // The total row carries AutoID 100000, and rows without an AutoID value sort ahead
                // of it, so sorting by AutoID first leaves the total last. The extra OR keeps the
                // total row even when the filters would exclude it. Select throws when the table
                // has no AutoID column because no total was added; the fallback then drops both
                // the OR and the AutoID sort.
                drs = dt.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (System.Exception ex)
            {
                drs = dt.Select(sql, " " + columnName.ToString() + " " + sortFld);
            }
            // Clone copies only the schema, so the page table starts empty with the same columns.
            // ImportRow then copies each chosen row with its values.
            DataTable dtSecond = dt.Clone();
            dtSecond.Clear();

            // Slices one page out of the sorted rows. For example, with PageNum 20 and 45 orders
            // plus the total (46 rows), page 1 imports indexes 0 to 19 and page 3 imports 40 to
            // 45.
            for (int i = (ConditionOrderCurPageNum - 1) * this.PageNum; i < ConditionOrderCurPageNum * this.PageNum; i++)
            {
                if (i >= drs.Length)
                {
                    break;
                }
                dtSecond.ImportRow(drs[i]);
                // When a page ends before the last row, that last row (the total) is appended, so
                // every page shows it. In the example above, page 1 ends with 21 rows: indexes 0
                // to 19 plus index 45.
                if (i == ConditionOrderCurPageNum * this.PageNum - 1 && i != drs.Length - 1)
                {
                    dtSecond.ImportRow(drs[drs.Length - 1]);
                }
            }
            // Rebinding raises DataBindingComplete, whose handler tints and locks the total row.
            this.bdsConOrder.DataSource = dtSecond;
            this.dgAllConditionOrder.DataSource = this.bdsConOrder;
        }
        #endregion

        /// <summary>
        /// 添加总计行数据
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryConditionSum(DataView dataView)
        {
            string str = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
            // The total row is recognized by the localized total text in commodityID. The old one
            // is deleted first so that repeated calls don't stack totals.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["commodityID"].ToString() == str)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // Otherwise every row is scanned, and any row whose commodityID holds the total
                // text is deleted.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["commodityID"].ToString() == str)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // A total row is added only when at least two rows are visible.
            if (dataView.Count > 1)
            {
                // AddNew below requires AllowNew on the view.
                dataView.AllowNew = true;
                long num = 0;
                // AutoID exists only to place the total row last when sorting; data rows leave it
                // empty.
                if (!dataView.Table.Columns.Contains("AutoID"))
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Sums Qty over the rows that pass the current RowFilter, and each value must
                    // parse as Int64. For example, quantities 5, 10 and 15 give 30.
                    num += Int64.Parse(dataView[i].Row["Qty"].ToString());
                }
                DataRowView newRow = dataView.AddNew();
                // The cell is addressed as CommodityID while reads elsewhere use commodityID.
                // Column lookup in a DataTable ignores case when no exact match exists, so both
                // reach the same column.
                newRow["CommodityID"] = str;
                string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_TotalNum");
                // AddNew already counts the pending row, so Count - 1 is the number of orders;
                // three orders show 3.
                newRow["B_S"] = string.Format(info, dataView.Count - 1);
                newRow["Qty"] = num;
                newRow["AutoID"] = 100000;
                // EndEdit commits the pending row to the table, so later Select calls and the
                // filtered view include it.
                newRow.EndEdit();
                // The Hidden mapping only keeps AutoID out of XML output; the grid column itself
                // is hidden in HjCondition.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // Styles the total at once; DataBindingComplete styles it again after the grid is
                // rebound.
                HjCondition();
            }
        }

        #region "条件下单查询结果显示格式"
        /// <summary>
        /// 条件下单查询结果显示格式
        /// </summary>
        private void HjCondition()
        {

            string total = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_Total");
            // The last grid row is taken as the total when its commodityID equals the localized
            // total text; it is then tinted and locked.
            if (this.dgAllConditionOrder.RowCount > 1 && this.dgAllConditionOrder.Rows[this.dgAllConditionOrder.RowCount - 1].Cells["commodityID"].Value.ToString().Trim() == total)
            {
                this.dgAllConditionOrder.Rows[this.dgAllConditionOrder.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                this.dgAllConditionOrder.Rows[this.dgAllConditionOrder.RowCount - 1].ReadOnly = true;
            }
            try
            {
                // The named column is null when the table has no AutoID (fewer than two rows), so
                // this line throws and the error is only logged.
                this.dgAllConditionOrder.Columns["AutoID"].Visible = false;
            }
            catch (System.Exception ex)
            {
                WriteLog.WriteMsg(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Runs after every rebind, which resets row styles, so the total row is tinted again.
        /// </summary>
        private void dgAllConditionOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjCondition();
        }

        /// <summary>
        /// 条件下单所有选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkConditionAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkConditionAll.Checked)
            {
                for (int i = 0; i < this.dgAllConditionOrder.Rows.Count; i++)
                {
                    // Select-all ticks only rows in state OrderTypeStrArr[1], so the revoke button
                    // receives only revocable rows.
                    if (this.dgAllConditionOrder.Rows[i].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        this.dgAllConditionOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        this.dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                }
            }
            else
            {
                // Unticks every row, whatever its state; both branches set false.
                for (int i = 0; i < this.dgAllConditionOrder.Rows.Count; i++)
                {

                    if (this.dgAllConditionOrder.Rows[i].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        this.dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        this.dgAllConditionOrder.Rows[i].Cells[0].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// 条件下单撤单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRevoke_Click(object sender, EventArgs e)
        {
            string ConditionOrderErrorStr = string.Empty;
            string hjOrderNoList = string.Empty;
            // Holds one revoke request for each selected row that can be revoked.
            ArrayList alWithDrawOrderInfo = new ArrayList();
            MessageForm form;
            // Walks the rows bottom-up and collects the selected orders.
            for (int RowIndex = this.dgAllConditionOrder.Rows.Count - 1; RowIndex >= 0; RowIndex--)
            {
                // A checkbox cell that was never ticked holds null, so the null test comes before
                // the bool cast.
                if (dgAllConditionOrder["SelectAll", RowIndex].Value != null &&
                    (bool)dgAllConditionOrder["SelectAll", RowIndex].Value == true)
                {
                    // Only orders in state OrderTypeStrArr[1] can be revoked. If any other
                    // selected order is found, it is listed and nothing is sent at all.
                    if (this.dgAllConditionOrder.Rows[RowIndex].Cells["OrderState"].Value.Equals(Global.OrderTypeStrArr[1]))
                    {
                        ConditionOrderErrorStr += "-" + this.dgAllConditionOrder.Rows[RowIndex].Cells["OrderNo"].Value.ToString().Trim();
                        ConditionRevokeRequestVO request = new ConditionRevokeRequestVO();
                        request.UserID = Global.UserID;
                        // Tools.StrToLong converts the trimmed order number for the request.
                        request.ConditionOrderNo = Tools.StrToLong(this.dgAllConditionOrder.Rows[RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        alWithDrawOrderInfo.Add(request);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(hjOrderNoList))
                            hjOrderNoList += ",";
                        hjOrderNoList += this.dgAllConditionOrder.Rows[RowIndex].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            // One blocked selection stops the whole batch. For example, if orders 11 and 12 are
            // ticked and only 11 can be revoked, the dialog lists 12 and order 11 is not sent
            // either.
            if (!hjOrderNoList.Equals(""))
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorOrderStr");
                string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorOrderMessage");
                string n_info = string.Format(info, hjOrderNoList);
                WriteLog.WriteMsg("条件下单委托单号:【" + hjOrderNoList + "】不可撤销");
                form = new MessageForm(info1, n_info, 1);
                form.Owner = this.ParentForm;
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                if (alWithDrawOrderInfo.Count > 0)
                {
                    int count = alWithDrawOrderInfo.Count;
                    string info = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_RevokeOrders");
                    string news = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_RevokeOrdersMessage");
                    // Mode 0 is the confirmation dialog, whose isOK is read after it closes; mode
                    // 1 is used for the single notices. The text shows the count, for example 3
                    // for three rows.
                    form = new MessageForm(info, string.Format(news, count), 0);
                    form.Owner = this.ParentForm;
                    form.ShowDialog();
                    form.Dispose();
                    if (form.isOK == true)
                    {
                        string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_DataSubmiting");
                        this.EnableControls(false, info1);
                        // Each revoke is its own work item. Replies come back independently, and
                        // each one clears the overlay and updates the status bar.
                        for (int j = 0; j < alWithDrawOrderInfo.Count; j++)
                        {
                            ConditionRevokeRequestVO request = (ConditionRevokeRequestVO)alWithDrawOrderInfo[j];
                            WaitCallback callback = new WaitCallback(this.withDrawCondition);
                            ThreadPool.QueueUserWorkItem(callback, request);
                        }
                    }
                }
                else
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_CancelMessageContent");
                    string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_CancelMessageTitle");
                    form = new MessageForm(info1, info, 1);
                    WriteLog.WriteMsg("请至少选择一笔条件下单委托后撤单！");
                    form.Owner = this.ParentForm;
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// 条件下单撤单线程
        /// </summary>
        /// <param name="_withDrawConditionOrderRequestVO"></param>
        private void withDrawCondition(object _withDrawConditionOrderRequestVO)
        {
            // Worker thread: sends one revoke and reports the result on the UI thread.
            ConditionRevokeRequestVO request = (ConditionRevokeRequestVO)_withDrawConditionOrderRequestVO;
            // Each work item makes one blocking call for one order number.
            ConditionRevokeResponseVO response = dataProcess.WithDrawConditionOrder(request);
            this.HandleCreated();
            ResponseCallback callback = new ResponseCallback(this.WithDrawConditionOrderMessage);
            base.Invoke(callback, new object[] { response });
        }
        private void WithDrawConditionOrderMessage(ConditionRevokeResponseVO responseVO)
        {

            // RetCode 0 is success. Clearing select-all also unticks every row through its
            // CheckedChanged handler.
            if (responseVO.RetCode == 0L)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_RevokeConditionOrder");
                this.FillInfoText(info, Global.RightColor);
                this.checkConditionAll.Checked = false;
                // After a successful revoke the main form's QueryConditionInfoFlag is raised; this
                // method does not reload the list itself.
                this.m_MainForm.QueryConditionInfoFlag = true;
                WriteLog.WriteMsg("条件下单撤销委托成功");
            }
            else
            {
                // On failure the server's text goes to the status bar in ErrorColor and to the
                // log.
                this.FillInfoText(responseVO.RetMessage, Global.ErrorColor);
                ToolsLibrary.IO.WriteLog.WriteMsg(responseVO.RetMessage);
            }

            string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_DataSubmited");
            // Runs for every reply, so with several revokes the overlay closes when the first
            // reply arrives.
            this.EnableControls(true, info1);
        }



        /// <summary>
        /// 条件下单委托按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The button stays disabled until validation fails or the reply arrives, so a second
            // click cannot queue a duplicate order. Every return path re-enables it.
            this.btnOrder.Enabled = false;
            string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_PleaseSelect");
            // Compares the combo text with the localized placeholder, because the editable combo
            // is checked by its text.
            if (this.comboConCommodity.Text == info)
            {
                string s = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_PleaseSelectGoodsId");
                FillInfoText(s, Global.ErrorColor);
                WriteLog.WriteMsg("请选择条件商品代码！");
                this.comboConCommodity.Focus();
                this.btnOrder.Enabled = true;
                return;
            }
            // Commodity details are fetched on a worker; validation then continues on the UI
            // thread in ButConditionOrderComm.
            WaitCallback callback = new WaitCallback(this.ButConditionOrder);
            // Passes the typed code, not a selected index, to the worker.
            System.Threading.ThreadPool.QueueUserWorkItem(callback, this.comboConCommodity.Text);
        }

        /// <summary>
        /// 条件下单委托线程
        /// </summary>
        /// <param name="o"></param>
        private void ButConditionOrder(object o)
        {
            // Runs on a worker, so the commodity lookup stays off the UI thread.
            CommodityInfo commodityInfo = m_MainForm.GetCommodityInfo((string)o);
            // The click came from this window, so its handle already exists; this worker invokes
            // without calling HandleCreated.
            butConditionOrderComm = new ButCondidionOrderCallback(this.ButConditionOrderComm);
            base.Invoke(butConditionOrderComm, new object[] { commodityInfo });
        }
        private void ConditionOrderReq(object _ConditionRequestVO)
        {
            ConditionOrderRequestVO RequestVO = (ConditionOrderRequestVO)_ConditionRequestVO;
            // Worker thread: submits the order and hands the reply to ConditionOrderMessgae on the
            // UI thread.
            ConditionOrderResponseVO responseVO = dataProcess.ConditionOrder(RequestVO);
            ResponseVOCallback callback = new ResponseVOCallback(this.ConditionOrderMessgae);
            this.HandleCreated();
            base.Invoke(callback, new object[] { responseVO });
        }
        /// <summary>
        /// Signature for the lookup result passed from ButConditionOrder to ButConditionOrderComm.
        /// </summary>
        private delegate void ButCondidionOrderCallback(CommodityInfo commodityInfo);

        private void ButConditionOrderComm(CommodityInfo commodityInfo)
        {
            // A null commodity means the condition code was not found, and the final else reports
            // it.
            if (null != commodityInfo)
            {
                // info is the placeholder text, compared with the order commodity below.
                string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_PleaseSelect");
                // CheckCommodity asks the main form whether the typed code is known. The checks
                // run in form order and stop at the first failure, which also decides which field
                // gets focus.
                if (this.m_MainForm.CheckCommodity(this.comboConCommodity.Text) == false)
                {
                    string error = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_NoExistGoodsId");
                    FillInfoText(error, Global.ErrorColor);
                    this.comboConCommodity.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                // Only emptiness is tested here; the KeyPress filter limits what can be typed.
                if (this.txtConPrice.Text == "")
                {
                    string error = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputConditionPrice");
                    FillInfoText(error, Global.ErrorColor);
                    this.txtConPrice.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                if (this.comboCommodityOrder.Text == info)
                {
                    string s = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_SelectTrustPriceId");
                    FillInfoText(s, Global.ErrorColor);
                    this.comboCommodityOrder.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                if (this.m_MainForm.CheckCommodity(this.comboCommodityOrder.Text) == false)
                {
                    string n_err = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_NoExistTrustId");
                    FillInfoText(n_err, Global.ErrorColor);
                    this.comboCommodityOrder.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                if (this.txtOrderPrice.Text.Trim() == "")
                {
                    string error = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustPrice");
                    FillInfoText(error, Global.ErrorColor);
                    this.txtOrderPrice.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                if (this.txtOrderNumber.Text.Trim() == "")
                {
                    string error = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
                    FillInfoText(error, Global.ErrorColor);
                    this.txtOrderNumber.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                else if (Tools.StrToInt(this.txtOrderNumber.Text.ToString()) <= 0)
                {
                    // A one-character entry gets a different message from longer ones.
                    if (this.txtOrderNumber.Text.Length == 1)
                    {
                        string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNonZero");
                        FillInfoText(info1, Global.ErrorColor);
                    }
                    else
                    {
                        string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNonNull");
                        FillInfoText(info1, Global.ErrorColor);
                    }
                    this.txtOrderNumber.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                else if (double.Parse(this.txtOrderNumber.Text.ToString()) % double.Parse(commodityInfo.MinQty.ToString()) != 0)
                {
                    string info1 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustNumMust");
                    FillInfoText(string.Format(info1, commodityInfo.Spread.ToString()), Global.ErrorColor);
                    this.txtOrderNumber.Focus();
                    this.btnOrder.Enabled = true;
                    return;
                }
                // The request is built only after every check has passed; the text fields are
                // converted here.
                ConditionOrderRequestVO requestVO = new ConditionOrderRequestVO();
                requestVO.UserID = Global.UserID;
                requestVO.FirmID = Global.FirmID;
                requestVO.Concommodity = this.comboConCommodity.Text;
                requestVO.CommodityID = this.comboCommodityOrder.Text;
                requestVO.ConPrice = System.Convert.ToDouble(this.txtConPrice.Text.Trim());
                // Sent as the picker's text, which the custom format renders as yyyy-MM-dd.
                requestVO.ConExpire = this.dateTimePicker.Text;
                requestVO.Price = System.Convert.ToDouble(this.txtOrderPrice.Text.Trim());
                // The earlier checks ensure the quantity text is non-empty digits with a positive
                // value.
                requestVO.Quantity = System.Convert.ToInt32(this.txtOrderNumber.Text.Trim());
                // TraderID receives the same user ID as UserID.
                requestVO.TraderID = Global.UserID;
                // Condition type codes are: index 0 sends 2, index 1 sends 3, index 2 sends 1. The
                // confirmation text looks up ConditionTypeStrArr by this code, so that array must
                // cover 1 to 3.
                if (this.comboConTypeOrder.SelectedIndex == 0)
                {
                    requestVO.Contype = 2;
                }
                else if (this.comboConTypeOrder.SelectedIndex == 1)
                {
                    requestVO.Contype = 3;
                }
                else if (this.comboConTypeOrder.SelectedIndex == 2)
                {
                    requestVO.Contype = 1;
                }
                // Operator codes by item are: "<" -1, ">" 1, "=" 0, "≤" -2, "≥" 2. The sign gives
                // the direction, and a magnitude of 2 includes equality.
                if (this.comboOperator.SelectedIndex == 0)
                {
                    requestVO.Conoperator = -1;
                }
                else if (this.comboOperator.SelectedIndex == 1)
                {
                    requestVO.Conoperator = 1;
                }
                else if (this.comboOperator.SelectedIndex == 2)
                {
                    requestVO.Conoperator = 0;
                }
                else if (this.comboOperator.SelectedIndex == 3)
                {
                    requestVO.Conoperator = -2;
                }
                else if (this.comboOperator.SelectedIndex == 4)
                {
                    requestVO.Conoperator = 2;
                }

                // Buy is 1 and sell is 2. BuySellStrArr and SettleBasisStrArr are indexed by these
                // codes both in the confirmation text and in GetScreenInfo.
                if (this.radioB.Checked)
                {
                    requestVO.BuySell = 1;
                }
                else if (this.radioS.Checked)
                {
                    requestVO.BuySell = 2;
                }
                if (this.radioO.Checked)
                {
                    requestVO.SettleBasis = 1;
                }
                else if (this.radioL.Checked)
                {
                    requestVO.SettleBasis = 2;
                }

                // The confirmation lists the condition fields, a line of stars, then the order
                // fields, each as label:value on its own line.
                string submiting = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmiting");
                string commodityId = Global.M_ResourceManager.GetString("TradeStr_ConditionCommodityID");
                string condType = Global.M_ResourceManager.GetString("TradeStr_ConditionType");
                string condSign = Global.M_ResourceManager.GetString("TradeStr_ConditionSign");
                string condPrice = Global.M_ResourceManager.GetString("TradeStr_ConditionPrice");
                string condDate = Global.M_ResourceManager.GetString("TradeStr_MatureTime");
                string trustId = Global.M_ResourceManager.GetString("TradeStr_TrustTypeId");
                string trustType = Global.M_ResourceManager.GetString("TradeStr_TrustType");
                string trustPrice = Global.M_ResourceManager.GetString("TradeStr_TrustPrice");
                string trustNum = Global.M_ResourceManager.GetString("TradeStr_TrustNum");
                string messageTip = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_SureSubmitTrust");
                string trustMessageTitle = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_TrustMessage");
                string trustMessage = string.Empty;
                trustMessage += commodityId + ":" + requestVO.Concommodity + "\r\n";
                trustMessage += condType + ":" + Global.ConditionTypeStrArr[(int)requestVO.Contype] + "\r\n";
                trustMessage += condSign + ":" + this.comboOperator.Text + "\r\n";
                trustMessage += condPrice + ":" + requestVO.ConPrice + "\r\n";
                trustMessage += condDate + ":" + requestVO.ConExpire + "\r\n\n********************\r\n";
                trustMessage += trustId + ":" + requestVO.CommodityID + "\r\n";
                // The side and open/transfer strings are joined with no separator.
                trustMessage += trustType + ":" + Global.BuySellStrArr[(int)requestVO.BuySell] + Global.SettleBasisStrArr[(int)requestVO.SettleBasis] + "\r\n";
                trustMessage += trustPrice + ":" + requestVO.Price + "\r\n";
                trustMessage += trustNum + ":" + requestVO.Quantity + "\r\n";
                trustMessage += "********************\r\n" + messageTip;
                // Whether the confirmation dialog appears depends on the user setting; without it
                // the order goes straight to the worker.
                if (IniData.GetInstance().ShowDialog == true)
                {
                    // MessageBox is modal on the UI thread, so nothing is queued until the user
                    // answers.
                    DialogResult dr = MessageBox.Show(trustMessage, trustMessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.OK)
                    {

                        // The overlay stays up until ConditionOrderMessgae hides it.
                        this.EnableControls(false, submiting);
                        ToolsLibrary.IO.WriteLog.WriteMsg("条件下单线程提交，等待程序处理");
                        WaitCallback callback = new WaitCallback(this.ConditionOrderReq);
                        System.Threading.ThreadPool.QueueUserWorkItem(callback, requestVO);
                    }
                    else
                    {

                        // Cancelling must re-enable the button, as every early return above does.
                        this.btnOrder.Enabled = true;
                    }
                }
                else
                {
                    this.EnableControls(false, submiting);
                    ToolsLibrary.IO.WriteLog.WriteMsg("条件下单线程提交，等待程序处理");
                    WaitCallback callback = new WaitCallback(this.ConditionOrderReq);
                    System.Threading.ThreadPool.QueueUserWorkItem(callback, requestVO);
                }
            }
            else
            {
                string error = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ErrorTypeId");
                FillInfoText(error, Global.ErrorColor);
                WriteLog.WriteMsg("输入的品种代码有误！");
                this.btnOrder.Enabled = true;
            }
        }

        /// <summary>
        /// 条件下单响应对话框
        /// </summary>
        private void ConditionOrderMessgae(ConditionOrderResponseVO responseVO)
        {
            // RetCode 0 is success. Passing 0 to the reload asks for no specific page.
            if (responseVO.RetCode == 0L)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_ConditionOrderSuccess");
                this.FillInfoText(info, Global.RightColor);
                WriteLog.WriteMsg("条件下单委托成功");
                QueryConditionOrderInfoLoad(0);
                // After a successful submit the main form's refreshFlag is raised, besides the
                // reload above.
                m_MainForm.refreshFlag = true;
            }
            else if (IniData.GetInstance().FailShowDialog && !string.IsNullOrEmpty(responseVO.RetMessage))
            {
                // A dialog is shown only when the user setting asks for it and the server sent a
                // message; otherwise the message goes to the status bar.
                string ErrorTitle = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
                // The error dialog is owned by this form, while the revoke dialogs use ParentForm.
                MessageForm MyMessageBox = new MessageForm(ErrorTitle, responseVO.RetMessage, 1);
                WriteLog.WriteMsg(responseVO.RetMessage.ToString());
                MyMessageBox.Owner = this;
                MyMessageBox.ShowDialog();
                MyMessageBox.Dispose();
            }
            else
            {
                // A failure with no dialog is shown in EqualsColor, not ErrorColor.
                this.FillInfoText(responseVO.RetMessage, Global.EqualsColor);
                ToolsLibrary.IO.WriteLog.WriteMsg(responseVO.RetMessage);
            }
            // Resetting the query combos raises their SelectedIndexChanged handler whenever the
            // index actually changes. That handler returns to page 1 and filters or queries again.
            this.comboConCommodity.SelectedIndex = 0;
            this.comboCommodityOrder.SelectedIndex = 0;
            this.comboCommodityQuery.SelectedIndex = 0;
            this.comboConTypeOrder.SelectedIndex = 0;
            this.comboOperator.SelectedIndex = 0;
            this.comboBSQuery.SelectedIndex = 0;
            this.comboOLQuery.SelectedIndex = 0;
            this.comboConTypeQuery.SelectedIndex = 0;
            this.comboState.SelectedIndex = 0;
            // Prices and quantity are cleared for the next entry; the expiry picker and the radios
            // keep their values.
            this.txtConPrice.Text = "";
            this.txtOrderPrice.Text = "";
            this.txtOrderNumber.Text = "";
            string info1 = Global.M_ResourceManager.GetString("TradeStr_MainFormF8_DataSubmited");
            this.EnableControls(true, info1);
            this.comboConCommodity.Focus();
            this.btnOrder.Enabled = true;
        }





        #region
        /// <summary>
        /// 当选择条件改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodity3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A filter change always starts again from page 1.
            ConditionOrderCurPageNum = 1;
            if (isQueryPageData)
                QueryConditionOrderInfoLoad(1);
            else
                AllSelect();
        }
        /// <summary>
        /// 非导航栏数据筛选查询
        /// </summary>
        private void AllSelect()
        {
            // Filters the data set already held in memory; no server call is made on this path.
            DataView dataView = new DataView(allConditionDataSet.Tables["Corder"]);
            if (dataView == null) return;
            string sql = @"1=1";
            sql = GetScreenInfo(sql);
            try
            {
                // AutoID exists only once a total has been added. Without the column this filter
                // throws, and it is applied without the OR.
                dataView.RowFilter = sql + " or AutoID>='100000'";
            }
            catch (System.Exception ex)
            {
                dataView.RowFilter = sql;
            }
            // Set just before it is tested, so the recount below runs on every call.
            isReAddConditionOrderSun = true;
            if (!this.isQueryPageData)
            {
                if (this.isReAddConditionOrderSun)
                {
                    // The filter keeps the total row, so one is subtracted. For example, 46
                    // visible rows mean 45 orders, which is 3 pages at 20 per page.
                    ConditionOrderAllNum = dataView.Count - 1;
                    // The page count is recomputed from the filtered count, so the Next and Last
                    // limits follow the filter.
                    ConditionOrderSetPag();
                    // The total is re-added after the count is taken, so it is not counted as an
                    // order.
                    DataViewAddQueryConditionSum(dataView);
                    this.isReAddConditionOrderSun = false;
                }
                // Slices the current page with the same filter, the current sort field and
                // m_order.
                ConditionOrderScreen(allConditionDataSet, sql, ConditionOrderSortFld, m_order);
            }
        }
        /// <summary>
        /// 获取查询的条件
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private string GetScreenInfo(string sql)
        {
            // Appends one "and" clause per active filter. For example, buy and state index 1 turn
            // "1=1" into "1=1 and B_S ='…' and OrderState ='…'", where the quoted values are
            // BuySellStrArr[1] and OrderTypeStrArr[1].
            if (this.comboCommodityQuery.SelectedIndex != 0)
            {
                // The commodity text is quoted into the expression exactly as it appears in the
                // combo.
                sql += " and commodityID = '" + this.comboCommodityQuery.Text + "'";
            }
            if (this.comboBSQuery.SelectedIndex != 0)
            {
                if (this.comboBSQuery.SelectedIndex == 1)
                {
                    sql += " and B_S ='" + Global.BuySellStrArr[1] + "'";
                }
                else if (this.comboBSQuery.SelectedIndex == 2)
                {
                    sql += " and B_S ='" + Global.BuySellStrArr[2] + "'";
                }
            }
            if (this.comboOLQuery.SelectedIndex != 0)
            {
                if (this.comboOLQuery.SelectedIndex == 1)
                {
                    sql += " and O_L ='" + Global.SettleBasisStrArr[1] + "'";
                }
                else if (this.comboOLQuery.SelectedIndex == 2)
                {
                    sql += " and O_L ='" + Global.SettleBasisStrArr[2] + "'";
                }
            }
            if (this.comboConTypeQuery.SelectedIndex != 0)
            {
                // Index 1 filters by ConditionTypeStrArr[2], index 2 by [3] and index 3 by [1],
                // the same code order the query request uses.
                if (this.comboConTypeQuery.SelectedIndex == 1)
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[2] + "'";
                }
                else if (this.comboConTypeQuery.SelectedIndex == 2)
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[3] + "'";
                }
                else if (this.comboConTypeQuery.SelectedIndex == 3)
                {
                    sql += " and CoditionType ='" + Global.ConditionTypeStrArr[1] + "'";
                }
            }
            // State indexes 1 to 5 filter by OrderTypeStrArr[1] to [5] in the same order.
            if (this.comboState.SelectedIndex != 0)
            {
                if (this.comboState.SelectedIndex == 1)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[1] + "'";
                }
                else if (this.comboState.SelectedIndex == 2)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[2] + "'";
                }
                else if (this.comboState.SelectedIndex == 3)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[3] + "'";
                }
                else if (this.comboState.SelectedIndex == 4)
                {
                    sql += "and OrderState ='" + Global.OrderTypeStrArr[4] + "'";
                }
                else if (this.comboState.SelectedIndex == 5)
                {
                    sql += " and OrderState ='" + Global.OrderTypeStrArr[5] + "'";
                }
            }
            return sql;
        }
        #endregion

        /// <summary>
        /// 定时调用事件：信息提示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCondition_Tick(object sender, EventArgs e)
        {
            // Counts one-second ticks since the last refresh; BtnRefresh_Click compares this count
            // with the configured limit.
            RefreshButton++;
            if (MessageInfo.Visible)
            {
                MeInfoNum++;
                // Adds a dot each tick and restores the base text every eighth tick, so the
                // overlay cycles through up to seven dots.
                if (MeInfoNum % 8 != 0)
                    MessageInfo.Text += ".";
                else
                {
                    MessageInfo.Text = messageInfomation;
                    MeInfoNum = 0;
                }
            }
        }
        /// <summary>
        /// 当界面被关闭时隐藏界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConditionOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so the single instance and its data survive; Dispose
            // is what clears the instance.
            isHideCondition = true;
            // Hide keeps the handle, so worker Invoke calls still reach the window while it is
            // hidden.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// 当列头单击时排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllConditionOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The checkbox and TransactionsCode columns do not sort.
            if (e.ColumnIndex == this.dgAllConditionOrder.Columns["SelectAll"].Index ||
                e.ColumnIndex == this.dgAllConditionOrder.Columns["TransactionsCode"].Index)
                return;
            // From here on, DgAllConditionFill and AllSelect sort by ConditionOrderSortFld with
            // m_order instead of the default order.
            this.ConditionOrderIsSort = false;
            if (ConditionOrderSortFld != this.dgAllConditionOrder.Columns[e.ColumnIndex].Name.ToString())
                ConditionOrderSortFld = this.dgAllConditionOrder.Columns[e.ColumnIndex].Name.ToString();
            // Each click flips the direction, even when switching to another column. The first
            // click gives ascending because m_order starts as "Desc". isDesc goes to the server as
            // ISDesc.
            if (m_order == " ASC ")
            {
                isDesc = 1;
                m_order = " Desc ";
            }
            else
            {
                isDesc = 0;
                m_order = " ASC ";
            }
            // The current page number is kept. Server paging sends isDesc and the new SortField
            // with a new query, while the in-memory path re-sorts the data it holds.
            if (isQueryPageData)
            {
                this.QueryConditionOrderInfoLoad(1);
            }
            else
            {
                AllSelect();
            }
        }

        /// <summary>
        /// 跳到首页
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void tSBtnConOrderFirst_Click(object sender, System.EventArgs e)
        {
            // The buttons are set before the reload. Both reload paths end in
            // ConditionOrderSetEnable, which sets all four again from the page numbers.
            ConditionOrderCurPageNum = 1;
            tSBtnConOrderFirst.Enabled = false;
            tSBtnConOrderPrevious.Enabled = false;
            // Next and Last are turned back on only when both were off, which is the case when
            // leaving the last page.
            if (tSBtnConOrderNext.Enabled == false && tSBtnConOrderLast.Enabled == false)
            {
                tSBtnConOrderNext.Enabled = true;
                tSBtnConOrderLast.Enabled = true;
            }
            if (this.isQueryPageData)
                this.QueryConditionOrderInfoLoad(1);
            else
                AllSelect();
        }
        /// <summary>
        /// 前一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBtnConOrderPrevious_Click(object sender, System.EventArgs e)
        {
            // For example, page 3 becomes 2; from page 1 it would reach 0 and is clamped back to 1
            // below.
            ConditionOrderCurPageNum--;
            if (tSBtnConOrderNext.Enabled == false && tSBtnConOrderLast.Enabled == false)
            {
                tSBtnConOrderNext.Enabled = true;
                tSBtnConOrderLast.Enabled = true;
            }
            // Clamped at 1, with First and Previous disabled there.
            if (ConditionOrderCurPageNum <= 1)
            {
                ConditionOrderCurPageNum = 1;
                this.tSBtnConOrderFirst.Enabled = false;
                this.tSBtnConOrderPrevious.Enabled = false;
            }
            if (this.isQueryPageData)
                this.QueryConditionOrderInfoLoad(1);
            else
                AllSelect();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBtnConOrderNext_Click(object sender, System.EventArgs e)
        {
            // For example, with 3 pages, moving on from page 2 gives 3, which meets the clamp and
            // disables Next and Last.
            ConditionOrderCurPageNum++;
            if (tSBtnConOrderFirst.Enabled == false && tSBtnConOrderPrevious.Enabled == false)
            {
                tSBtnConOrderFirst.Enabled = true;
                tSBtnConOrderPrevious.Enabled = true;
            }
            // Clamped at the last page, with Next and Last disabled there.
            if (ConditionOrderCurPageNum >= ConditionOrderAllPag)
            {
                ConditionOrderCurPageNum = ConditionOrderAllPag;
                tSBtnConOrderNext.Enabled = false;
                tSBtnConOrderLast.Enabled = false;
            }
            if (this.isQueryPageData)
                this.QueryConditionOrderInfoLoad(1);
            else
                AllSelect();

        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBtnConOrderLast_Click(object sender, System.EventArgs e)
        {
            // Jumps straight to the total page count, for example 3.
            ConditionOrderCurPageNum = ConditionOrderAllPag;
            if (tSBtnConOrderFirst.Enabled == false && tSBtnConOrderPrevious.Enabled == false)
            {
                tSBtnConOrderFirst.Enabled = true;
                tSBtnConOrderPrevious.Enabled = true;
            }
            tSBtnConOrderNext.Enabled = false;
            tSBtnConOrderLast.Enabled = false;
            if (this.isQueryPageData)
                this.QueryConditionOrderInfoLoad(1);
            else
                AllSelect();
        }

        /// <summary>
        /// 条件下单GO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBtnConOrderGO_Click(object sender, System.EventArgs e)
        {
            string info1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPageNum");
            string info2 = Global.M_ResourceManager.GetString("TradeStr_MainForm_PageNumError");
            //判断是否有输入

            if (this.tSTbxConOrderCurP.Text.Trim().Length == 0)
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPageNum");
                string caption = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_ErrorInfo");
                MessageBox.Show(info, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); ;
                this.tSTbxConOrderCurP.Focus();
                return;
            }
            //获取输入的页码
            int pageCur;
            // Non-numeric input becomes 0 and falls to the error branch.
            if (!Int32.TryParse(this.tSTbxConOrderCurP.Text.Trim(), out pageCur))
                pageCur = 0;
            //判断页码是否在范围内
            if (pageCur > 0)
            {
                // Choosing the page already shown returns without reloading.
                if (pageCur == ConditionOrderCurPageNum)
                    return;
                // With 3 pages, typing 5 shows the range error and leaves the page unchanged.
                if (pageCur <= this.ConditionOrderAllPag)
                {
                    ConditionOrderCurPageNum = pageCur;
                    if (this.isQueryPageData)
                    {
                        this.QueryConditionOrderInfoLoad(1);
                    }
                    else
                    {
                        AllSelect();
                    }

                    // The buttons follow the chosen page: first, last or a middle page.
                    if (pageCur == 1)
                    {
                        this.tSBtnConOrderFirst.Enabled = false;
                        this.tSBtnConOrderPrevious.Enabled = false;
                        this.tSBtnConOrderNext.Enabled = true;
                        this.tSBtnConOrderLast.Enabled = true;
                    }
                    else if (pageCur == this.ConditionOrderAllPag)
                    {
                        this.tSBtnConOrderFirst.Enabled = true;
                        this.tSBtnConOrderPrevious.Enabled = true;
                        this.tSBtnConOrderNext.Enabled = false;
                        this.tSBtnConOrderLast.Enabled = false;
                    }
                    else
                    {
                        this.tSBtnConOrderFirst.Enabled = true;
                        this.tSBtnConOrderPrevious.Enabled = true;
                        this.tSBtnConOrderNext.Enabled = true;
                        this.tSBtnConOrderLast.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show(info1, info2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tSTbxConOrderCurP.Focus();
                    this.tSTbxConOrderCurP.SelectAll();
                    return;
                }
            }
            else
            {
                MessageBox.Show(info1, info2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSTbxConOrderCurP.Focus();
                this.tSTbxConOrderCurP.SelectAll();
                return;
            }
        }


        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Refreshes only after more than MaxIdleRefreshButton ticks of the one-second timer,
            // or when called with null EventArgs, which forces it. The context menu item shares
            // this handler.
            if (RefreshButton > Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5) ||
                e == null)
            {
                // 0 asks for no particular page.
                this.QueryConditionOrderInfoLoad(0);
                RefreshButton = 0;
            }
        }




        public static ConditionOrder Instance()
        {
            // Double-checked lock on a volatile field; the second check stops two threads from
            // each building a window.
            if (instance == null)
            {
                lock (typeof(ConditionOrder))
                {
                    if (instance == null)
                    {
                        // The constructor only builds controls, so the caller must still set
                        // m_MainForm before the window loads.
                        instance = new ConditionOrder();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 条件下单界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewConditionOrder_Load(object sender, System.EventArgs e)
        {
            // dataProcess comes from the main form, so m_MainForm must be set before the window
            // loads.
            dataProcess = m_MainForm.dataProcess;
            { 
            // The page size must be set before the first query, since paging divides by it.
            PageNum = Global.PagNum;
            // Tools.StrToInt is given 2 as its fallback for the DecimalDigits setting.
            Global.DecimalDigits = Tools.StrToInt((string)Global.HTConfig["DecimalDigits"], 2);
            // Currency formats in the grid use this number format, so they show DecimalDigits
            // places.
            MyNumberFormatInfo.CurrencyDecimalDigits = Global.DecimalDigits;
        
            // The navigator starts hidden; ConditionOrderSet shows it when a result needs paging.
            bindNavConOrder.Visible = false;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = ControlLayout.SkinImage;
            this.groupBox1.BackgroundImageLayout = ImageLayout.Stretch;

            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BackgroundImage = ControlLayout.SkinImage;
            this.groupBox2.BackgroundImageLayout = ImageLayout.Stretch;

            // Labels become transparent so the skinned background of both group boxes shows
            // through.
            foreach (Control c in groupBox1.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }
            foreach (Control c in groupBox2.Controls)
            {
                if (c is Label)
                {
                    c.BackColor = Color.Transparent;
                }
            }
            // Must run before ComboCommodityLoad, because it puts "All" at index 0 of
            // comboCommodityQuery so the commodity codes follow from index 1.
            this.SetControlText();   //设置控件的格式
                // The title is the user ID, four dashes and the localized window name.
                TitleInfo = Global.UserID + "----";
                string info = Global.M_ResourceManager.GetString("TradeStr_StrConditionOrder");
                this.Text = TitleInfo + info;
                // These grid styles replace the cell and header styles set in the designer.
                this.dgAllConditionOrder.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgAllConditionOrder.DefaultCellStyle.BackColor = SystemColors.Window;
                this.dgAllConditionOrder.DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgAllConditionOrder.DefaultCellStyle.ForeColor = Color.Blue;
                this.dgAllConditionOrder.DefaultCellStyle.SelectionBackColor = Color.LightSkyBlue;
                this.dgAllConditionOrder.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                this.dgAllConditionOrder.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSlateGray;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ActiveCaptionText;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                bindNavConOrder.Visible = false;
                // Setting the order combo's SelectedIndex inside this call runs
                // comboCommodityOrder_SelectedIndexChanged before firmbreedInfoList is filled at
                // the end of Load.
                this.ComboCommodityLoad();
                    // Setting SelectedIndex on the filter combos raises their shared change
                    // handler whenever the index changes.
                    this.comboConTypeOrder.SelectedIndex = 0;
                    this.comboOperator.SelectedIndex = 0;
                this.comboCommodityQuery.SelectedIndex = 0;
                this.comboBSQuery.SelectedIndex = 0;
                this.comboOLQuery.SelectedIndex = 0;
                this.comboConTypeQuery.SelectedIndex = 0;
                this.comboState.SelectedIndex = 0;
                this.comboConCommodity.Focus();
                // Queries on load only when the grid is visible.
                if (this.dgAllConditionOrder.Visible)
                {
                    this.QueryConditionOrderInfoLoad(0);
                }
                try
                {
                    // Scales the fonts by the screen DPI; a failure is only logged, and the
                    // designer fonts stay.
                    this.scaleForm.Graphic = Graphics.FromHwnd(this.Handle);
                    this.scaleForm.DPI = this.scaleForm.Graphic.DpiX;
                    Font scaleFont = this.scaleForm.ScaleFont(this.Font);
                    this.Font = scaleFont;
                    this.groupBox1.Font = scaleFont;
                    this.groupBox2.Font = scaleFont;
                    this.statusInfo.Font = scaleFont;
                }
                catch (Exception ex)
                {
                    WriteLog.WriteMsg(this.Name + "获取系统DPI并缩放字体出错：" + ex.ToString());
                }
                // Loaded synchronously as the last step, so the list is empty while the earlier
                // steps of Load run.
                this.firmbreedInfoList = this.dataProcess.QueryFirmbreed();
            }
        }
        /// <summary>
        /// 进入委托价格时，查询委托商品的价格波动范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrderPrice_Enter(object sender, EventArgs e)
        {
            // Shows the order commodity's price range when the price box gets focus.
            GetPriceUpDown(comboCommodityOrder.Text);
        }

        /// <summary>
        /// 进入条件价格时，查询条件商品的价格波动范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtConPrice_Enter(object sender, EventArgs e)
        {
            GetPriceUpDown(comboConCommodity.Text);
        }

        /// <summary>
        /// 查询商品的价格波动范围
        /// </summary>
        /// <param name="commodityID"></param>
        private void GetPriceUpDown(string commodityID)
        {
            // Runs the lookup on the UI thread; an unknown code leaves the status bar as it was.
            CommodityInfo commodityInfo = m_MainForm.GetCommodityInfo(commodityID);
            if (null != commodityInfo)
            {
                string info1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
                string info2 = Global.M_ResourceManager.GetString("PageError");
                this.info.ForeColor = Color.Black;
                // Shows the allowed price range of the commodity in the status bar.
                this.info.Text = info1 + commodityInfo.CommodityID + "  " + info2 + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
            }
        }

        /// <summary>
        /// 自动计算最大可委托数
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrderNumber_Enter(object sender, EventArgs e)
        {
            // Nothing is computed until a readable order price exists.
            double numericPrice;
            // For example, an empty box or a lone "." returns here.
            if (txtOrderPrice.Text.Length < 1 || !double.TryParse(txtOrderPrice.Text, out numericPrice))
                return;
            try
            {
                // Each entry bumps the counter and tags its request with it, so NumericQtyInfo can
                // ignore replies to older requests.
                querytimes++;
            }
            catch (System.Exception ex)
            {
                querytimes = 0;
            }
            // Selects the current text so typing replaces it.
            this.txtOrderNumber.Select(0, this.txtOrderNumber.Text.ToString().Length);
            // Side codes are 1 for buy and 2 for sell, and open/transfer likewise 1 and 2, the
            // same codes btnOrder sends.
            short b_sType = 1;
            if (this.radioS.Checked)
            {
                b_sType = 2;
            }
            short o_lType = 1;
            if (this.radioL.Checked)
            {
                o_lType = 2;
            }
            // The worker unboxes each entry with an exact cast, so the stored types must stay:
            // short for the two side codes, double for the price, int for labelPrevClearV, string
            // for the firm ID and long for Times.
            Hashtable ht = new Hashtable();
            ht.Add("Commodity", this.comboCommodityOrder.Text);
            ht.Add("B_SType", b_sType);
            ht.Add("O_LType", o_lType);
            ht.Add("numericPrice", numericPrice);
            ht.Add("labelPrevClearV", 0);
            ht.Add("tbTranc_comboTranc", Global.FirmID);
            ht.Add("Times", querytimes);

            WaitCallback callback = new WaitCallback(this.Qty);
            ThreadPool.QueueUserWorkItem(callback, ht);

        }


        /// <summary>
        /// 计算最大可委托数线程
        /// 
        /// </summary>
        /// <param name="o"></param>
        private void Qty(object o)
        {
            long Qty = 0;
            Hashtable ht = (Hashtable)o;
            // Runs on a worker, and the request counter travels with the result.
            long qTimes = (long)ht["Times"];
            // The commodity lookup runs on this worker thread.
            CommodityInfo commodityInfo = m_MainForm.GetCommodityInfo((string)ht["Commodity"]);
            if (null == commodityInfo)
                return;
            // Outside SpreadDown to SpreadUp the maximum stays 0. For example, with a range of 100
            // to 120, a price of 125 shows 0.
            if (Convert.ToDouble(this.txtOrderPrice.Text) <= commodityInfo.SpreadUp && Convert.ToDouble(this.txtOrderPrice.Text) >= commodityInfo.SpreadDown)
            {
                // The data process also receives the main form's marketID and the firm ID carried
                // in the table.
                Qty = dataProcess.CalculatLargestTradeNum(commodityInfo, (double)ht["numericPrice"], (short)ht["B_SType"], (short)ht["O_LType"], (int)ht["labelPrevClearV"], m_MainForm.marketID, (string)ht["tbTranc_comboTranc"]);
            }
            numericQtyInfo = new NumericQtyInfoCallback(this.NumericQtyInfo);
            this.HandleCreated();
            base.Invoke(numericQtyInfo, new object[] { commodityInfo, Qty, qTimes });
        }

        /// <summary>
        /// 显示可委托数信息
        /// 
        /// </summary>
        /// <param name="qty"></param>
        private void NumericQtyInfo(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (null != commodityInfo)
            {
                string info3 = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_GoodsMinNum");
                if (this.radioL.Checked)
                {
                    // In the transfer branch nothing is shown while the price box is empty.
                    if (this.txtOrderPrice.Text.Length > 0)
                    {
                        string info1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeTransfer");
                        if (this.radioB.Checked)
                        {
                            // In the transfer branch only the reply to the latest request updates
                            // the status; the open branch shows every reply.
                            if (ltimes == querytimes)
                            {
                                // Zero on a buy-side transfer means there are no sell positions;
                                // on a sell-side transfer it means there are no buy positions.
                                if (TradeNum == 0)
                                {
                                    string info2 = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoSellPositions");
                                    this.info.ForeColor = Global.ErrorColor;
                                    this.info.Text = info2;
                                    return;
                                }
                                else
                                {
                                    this.info.ForeColor = Color.Black;
                                    this.info.Text = info1 + TradeNum + "        " + info3 + commodityInfo.MinQty.ToString();
                                }
                            }
                        }
                        else
                        {
                            if (ltimes == querytimes)
                            {
                                if (TradeNum == 0)
                                {
                                    string info2 = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoBuyPositions");
                                    this.info.ForeColor = Global.ErrorColor;
                                    this.info.Text = info2;
                                    return;
                                }
                                else
                                {
                                    this.info.ForeColor = Color.Black;
                                    this.info.Text = info1 + TradeNum + "        " + info3 + commodityInfo.MinQty.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The open branch shows the maximum and the commodity's MinQty, whatever the
                    // counter says.
                    this.info.ForeColor = Color.Black;
                    string info1 = Global.M_ResourceManager.GetString("TradeStr_MainForm_MessegeConclude");
                    this.info.Text = info1 + TradeNum + "        " + info3 + commodityInfo.MinQty.ToString();
                }
            }
            else
            {
                string info = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_GoodsNoExist");
                this.info.ForeColor = Color.Black;
                this.info.Text = info;
            }
        }
        /// <summary>
        /// 条件下单 条件价格
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtConPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits (48 to 57), backspace (8), Enter (13) and one '.' (46).
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != 46)
            {
                e.Handled = true;
            }
            // Rejects a second decimal point.
            if (e.KeyChar == 46 && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;
        }

        /// <summary>
        /// 条件下单 委托价
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrderPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key rule as txtConPrice_KeyPress: digits, backspace, Enter and a single point.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != 46)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 46 && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;
        }

        /// <summary>
        /// 委托数量
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrderNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The quantity field accepts digits and backspace only.
            e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);
            // Backspace (8) is let through after the digit test; Enter is not.
            if (e.KeyChar == 8)
                e.Handled = false;
        }

        /// <summary>
        /// 设置买卖方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodityOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no trade modes loaded, setRadioEnable returns at once; mode "0" leaves every
            // side open.
            if (this.dataProcess.ht_TradeMode.Count == 0)
            {
                setRadioEnable(this.comboCommodityOrder.Text);
            }
            else
            {
                // When the table is not empty, every code in this combo must have an entry,
                // because the value is read with ToString.
                if (this.dataProcess.ht_TradeMode[this.comboCommodityOrder.Text].ToString() == "0")
                {
                    this.radioO.Enabled = true;
                    this.radioL.Enabled = true;
                    this.radioS.Enabled = true;
                    this.radioB.Enabled = true;
                }
                else
                {
                    setRadioEnable(this.comboCommodityOrder.Text);
                }
            }
        }

        private void setRadioEnable(string commodityesID)
        {
            // Commodities without a trade mode leave the radios as they are.
            if (!this.dataProcess.ht_TradeMode.Contains(commodityesID))
                return;
            curCommodityMode = this.dataProcess.ht_TradeMode[commodityesID].ToString();
            // All four radios are re-enabled first, so each call starts from the same state before
            // the mode rules disable some.
            this.radioO.Enabled = true;
            this.radioL.Enabled = true;
            this.radioS.Enabled = true;
            this.radioB.Enabled = true;
            // The firm counts as direct for this commodity when its variety is in
            // firmbreedInfoList. An empty list leaves isDirectfirm at its last value.
            for (int i = 0; i < firmbreedInfoList.Count; i++)
            {
                // ht_Variety must hold the commodity, because its value is read with ToString. For
                // example, with a list of A and B and variety B, A sets false and B sets true and
                // breaks.
                if (firmbreedInfoList[i].VarietyID
                    == this.dataProcess.ht_Variety[commodityesID].ToString())
                {
                    isDirectfirm = true;
                    break;
                }
                isDirectfirm = false;
            }
            // Mode 3 for a direct firm, or mode 4 for any other firm, allows only buy and open.
            if (curCommodityMode == "3" && isDirectfirm == true ||
                curCommodityMode == "4" && isDirectfirm == false)
            {
                this.radioS.Enabled = false;
                this.radioB.Checked = true;
                this.radioL.Enabled = false;
                this.radioO.Checked = true;
            }
            else if (isDirectfirm == false && curCommodityMode == "3" ||
               curCommodityMode == "4" && isDirectfirm == true)
            {
                // Mode 3 for a non-direct firm, or mode 4 for a direct firm, allows only sell and
                // open.
                this.radioB.Enabled = false;
                this.radioS.Checked = true;
                this.radioL.Enabled = false;
                this.radioO.Checked = true;
            }
            else if (isDirectfirm == true)
            {
                // A direct firm with any other mode keeps all four radios enabled.
                return;
            }
            else
            {

                // Mode 1 pairs buy with transfer and sell with open; mode 2 does the reverse.
                if (curCommodityMode == "1")
                {
                    // With mode 1 and buy checked, open is disabled and transfer checked.
                    // Switching to sell re-runs this and disables transfer instead.
                    if (this.radioB.Checked)
                    {
                        this.radioO.Enabled = false;
                        this.radioL.Checked = true;
                    }
                    else
                    {
                        this.radioL.Enabled = false;
                        this.radioO.Checked = true;
                    }
                }
                else if (curCommodityMode == "2")
                {
                    if (this.radioB.Checked)
                    {
                        this.radioL.Enabled = false;
                        this.radioO.Checked = true;
                    }
                    else
                    {
                        this.radioO.Enabled = false;
                        this.radioL.Checked = true;
                    }
                }
            }
        }

        private void radioS_CheckedChanged(object sender, EventArgs e)
        {
            // radioB and radioS share a group, so this one handler fires whichever side changes.
            // Checking radioB or radioS inside setRadioEnable re-enters it once, and the second
            // pass sets the same values.
            setRadioEnable(this.comboCommodityOrder.Text);
        }


        /// <summary>
        /// Creates and wires the controls. Five filter combos share
        /// comboCommodity3_SelectedIndexChanged, the refresh button and the grid's context menu
        /// item share BtnRefresh_Click, and among the radios only radioS has a CheckedChanged
        /// handler. The navigator's move, position, count, add and delete items are null, so it
        /// never moves bdsConOrder and paging comes only from the click handlers. The grid starts
        /// with just the SelectAll checkbox column, and data columns appear once a table is bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionOrder));
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxO_L = new System.Windows.Forms.GroupBox();
            this.radioL = new System.Windows.Forms.RadioButton();
            this.radioO = new System.Windows.Forms.RadioButton();
            this.groupBoxB_S = new System.Windows.Forms.GroupBox();
            this.radioS = new System.Windows.Forms.RadioButton();
            this.radioB = new System.Windows.Forms.RadioButton();
            this.labCondition = new System.Windows.Forms.Label();
            this.labDelegate = new System.Windows.Forms.Label();
            this.btnOrder = new System.Windows.Forms.Button();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.labComCode2 = new System.Windows.Forms.Label();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.txtConPrice = new System.Windows.Forms.TextBox();
            this.txtOrderPrice = new System.Windows.Forms.TextBox();
            this.comboOperator = new System.Windows.Forms.ComboBox();
            this.comboCommodityOrder = new System.Windows.Forms.ComboBox();
            this.comboConTypeOrder = new System.Windows.Forms.ComboBox();
            this.comboConCommodity = new System.Windows.Forms.ComboBox();
            this.labOperator = new System.Windows.Forms.Label();
            this.labDate = new System.Windows.Forms.Label();
            this.labPrice1 = new System.Windows.Forms.Label();
            this.labQty = new System.Windows.Forms.Label();
            this.labType1 = new System.Windows.Forms.Label();
            this.labPrice2 = new System.Windows.Forms.Label();
            this.labComCode1 = new System.Windows.Forms.Label();
            this.MessageInfo = new System.Windows.Forms.Label();
            this.btnRevoke = new System.Windows.Forms.Button();
            this.labComCode3 = new System.Windows.Forms.Label();
            this.labType2 = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.comboBSQuery = new System.Windows.Forms.ComboBox();
            this.comboCommodityQuery = new System.Windows.Forms.ComboBox();
            this.comboState = new System.Windows.Forms.ComboBox();
            this.comboConTypeQuery = new System.Windows.Forms.ComboBox();
            this.comboOLQuery = new System.Windows.Forms.ComboBox();
            this.labOL2 = new System.Windows.Forms.Label();
            this.labBS2 = new System.Windows.Forms.Label();
            this.dgAllConditionOrder = new System.Windows.Forms.DataGridView();
            this.SelectAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuRefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.bindNavConOrder = new System.Windows.Forms.BindingNavigator(this.components);
            this.tSBtnConOrderFirst = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripLabel();
            this.tSLblConOrderPage = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnConOrderNext = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderLast = new System.Windows.Forms.ToolStripButton();
            this.tSBtnConOrderNum = new System.Windows.Forms.ToolStripLabel();
            this.tSTbxConOrderCurP = new System.Windows.Forms.ToolStripTextBox();
            this.tSLblConOrderP = new System.Windows.Forms.ToolStripLabel();
            this.tSBtnConOrderGO = new System.Windows.Forms.ToolStripButton();
            this.statusInfo = new System.Windows.Forms.StatusStrip();
            this.info = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkConditionAll = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.timerCondition = new System.Windows.Forms.Timer(this.components);
            this.bdsConOrder = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBoxO_L.SuspendLayout();
            this.groupBoxB_S.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllConditionOrder)).BeginInit();
            this.MenuRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindNavConOrder)).BeginInit();
            this.bindNavConOrder.SuspendLayout();
            this.statusInfo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBoxO_L);
            this.groupBox1.Controls.Add(this.groupBoxB_S);
            this.groupBox1.Controls.Add(this.labCondition);
            this.groupBox1.Controls.Add(this.labDelegate);
            this.groupBox1.Controls.Add(this.btnOrder);
            this.groupBox1.Controls.Add(this.dateTimePicker);
            this.groupBox1.Controls.Add(this.labComCode2);
            this.groupBox1.Controls.Add(this.txtOrderNumber);
            this.groupBox1.Controls.Add(this.txtConPrice);
            this.groupBox1.Controls.Add(this.txtOrderPrice);
            this.groupBox1.Controls.Add(this.comboOperator);
            this.groupBox1.Controls.Add(this.comboCommodityOrder);
            this.groupBox1.Controls.Add(this.comboConTypeOrder);
            this.groupBox1.Controls.Add(this.comboConCommodity);
            this.groupBox1.Controls.Add(this.labOperator);
            this.groupBox1.Controls.Add(this.labDate);
            this.groupBox1.Controls.Add(this.labPrice1);
            this.groupBox1.Controls.Add(this.labQty);
            this.groupBox1.Controls.Add(this.labType1);
            this.groupBox1.Controls.Add(this.labPrice2);
            this.groupBox1.Controls.Add(this.labComCode1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox1.Location = new System.Drawing.Point(8, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1001, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "入委托";
            // 
            // groupBoxO_L
            // 
            this.groupBoxO_L.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxO_L.Controls.Add(this.radioL);
            this.groupBoxO_L.Controls.Add(this.radioO);
            this.groupBoxO_L.Location = new System.Drawing.Point(335, 61);
            this.groupBoxO_L.Name = "groupBoxO_L";
            this.groupBoxO_L.Size = new System.Drawing.Size(136, 37);
            this.groupBoxO_L.TabIndex = 13;
            this.groupBoxO_L.TabStop = false;
            // 
            // radioL
            // 
            this.radioL.AutoSize = true;
            this.radioL.ForeColor = System.Drawing.Color.Black;
            this.radioL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioL.Location = new System.Drawing.Point(77, 14);
            this.radioL.Name = "radioL";
            this.radioL.Size = new System.Drawing.Size(47, 16);
            this.radioL.TabIndex = 3;
            this.radioL.Text = "转让";
            // 
            // radioO
            // 
            this.radioO.AutoSize = true;
            this.radioO.Checked = true;
            this.radioO.ForeColor = System.Drawing.Color.Black;
            this.radioO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioO.Location = new System.Drawing.Point(13, 14);
            this.radioO.Name = "radioO";
            this.radioO.Size = new System.Drawing.Size(47, 16);
            this.radioO.TabIndex = 2;
            this.radioO.TabStop = true;
            this.radioO.Text = "订立";
            // 
            // groupBoxB_S
            // 
            this.groupBoxB_S.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxB_S.Controls.Add(this.radioS);
            this.groupBoxB_S.Controls.Add(this.radioB);
            this.groupBoxB_S.Location = new System.Drawing.Point(202, 61);
            this.groupBoxB_S.Name = "groupBoxB_S";
            this.groupBoxB_S.Size = new System.Drawing.Size(125, 37);
            this.groupBoxB_S.TabIndex = 12;
            this.groupBoxB_S.TabStop = false;
            // 
            // radioS
            // 
            this.radioS.AutoSize = true;
            this.radioS.ForeColor = System.Drawing.Color.Green;
            this.radioS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioS.Location = new System.Drawing.Point(69, 14);
            this.radioS.Name = "radioS";
            this.radioS.Size = new System.Drawing.Size(47, 16);
            this.radioS.TabIndex = 3;
            this.radioS.Text = "卖出";
            this.radioS.CheckedChanged += new System.EventHandler(this.radioS_CheckedChanged);
            // 
            // radioB
            // 
            this.radioB.AutoSize = true;
            this.radioB.Checked = true;
            this.radioB.ForeColor = System.Drawing.Color.Red;
            this.radioB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioB.Location = new System.Drawing.Point(10, 14);
            this.radioB.Name = "radioB";
            this.radioB.Size = new System.Drawing.Size(47, 16);
            this.radioB.TabIndex = 2;
            this.radioB.TabStop = true;
            this.radioB.Text = "买入";
            // 
            // labCondition
            // 
            this.labCondition.AutoSize = true;
            this.labCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCondition.Location = new System.Drawing.Point(5, 20);
            this.labCondition.Name = "labCondition";
            this.labCondition.Size = new System.Drawing.Size(46, 15);
            this.labCondition.TabIndex = 4;
            this.labCondition.Text = "条件：";
            // 
            // labDelegate
            // 
            this.labDelegate.AutoSize = true;
            this.labDelegate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDelegate.Location = new System.Drawing.Point(6, 60);
            this.labDelegate.Name = "labDelegate";
            this.labDelegate.Size = new System.Drawing.Size(46, 15);
            this.labDelegate.TabIndex = 4;
            this.labDelegate.Text = "委托：";
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(810, 75);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(66, 23);
            this.btnOrder.TabIndex = 11;
            this.btnOrder.Text = "提交";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(709, 35);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(88, 21);
            this.dateTimePicker.TabIndex = 5;
            // 
            // labComCode2
            // 
            this.labComCode2.AutoSize = true;
            this.labComCode2.Location = new System.Drawing.Point(5, 80);
            this.labComCode2.Name = "labComCode2";
            this.labComCode2.Size = new System.Drawing.Size(89, 12);
            this.labComCode2.TabIndex = 0;
            this.labComCode2.Text = "委托商品代码：";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(709, 75);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(88, 21);
            this.txtOrderNumber.TabIndex = 10;
            this.txtOrderNumber.Enter += new System.EventHandler(this.txtOrderNumber_Enter);
            this.txtOrderNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNumber_KeyPress);
            // 
            // txtConPrice
            // 
            this.txtConPrice.Location = new System.Drawing.Point(554, 35);
            this.txtConPrice.Name = "txtConPrice";
            this.txtConPrice.Size = new System.Drawing.Size(78, 21);
            this.txtConPrice.TabIndex = 4;
            this.txtConPrice.Enter += new System.EventHandler(this.txtConPrice_Enter);
            this.txtConPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConPrice_KeyPress);
            // 
            // txtOrderPrice
            // 
            this.txtOrderPrice.Location = new System.Drawing.Point(554, 75);
            this.txtOrderPrice.Name = "txtOrderPrice";
            this.txtOrderPrice.Size = new System.Drawing.Size(78, 21);
            this.txtOrderPrice.TabIndex = 9;
            this.txtOrderPrice.Enter += new System.EventHandler(this.txtOrderPrice_Enter);
            this.txtOrderPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderPrice_KeyPress);
            // 
            // comboOperator
            // 
            this.comboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOperator.FormattingEnabled = true;
            this.comboOperator.Items.AddRange(new object[] {
            "<",
            ">",
            "=",
            "≤",
            "≥"});
            this.comboOperator.Location = new System.Drawing.Point(410, 35);
            this.comboOperator.Name = "comboOperator";
            this.comboOperator.Size = new System.Drawing.Size(61, 20);
            this.comboOperator.TabIndex = 3;
            // 
            // comboCommodityOrder
            // 
            this.comboCommodityOrder.FormattingEnabled = true;
            this.comboCommodityOrder.Location = new System.Drawing.Point(96, 75);
            this.comboCommodityOrder.Name = "comboCommodityOrder";
            this.comboCommodityOrder.Size = new System.Drawing.Size(96, 20);
            this.comboCommodityOrder.TabIndex = 6;
            this.comboCommodityOrder.SelectedIndexChanged += new System.EventHandler(this.comboCommodityOrder_SelectedIndexChanged);
            // 
            // comboConTypeOrder
            // 
            this.comboConTypeOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConTypeOrder.FormattingEnabled = true;
            this.comboConTypeOrder.Items.AddRange(new object[] {
            "买1",
            "卖1",
            "现价"});
            this.comboConTypeOrder.Location = new System.Drawing.Point(266, 35);
            this.comboConTypeOrder.Name = "comboConTypeOrder";
            this.comboConTypeOrder.Size = new System.Drawing.Size(61, 20);
            this.comboConTypeOrder.TabIndex = 2;
            // 
            // comboConCommodity
            // 
            this.comboConCommodity.FormattingEnabled = true;
            this.comboConCommodity.Location = new System.Drawing.Point(96, 35);
            this.comboConCommodity.Name = "comboConCommodity";
            this.comboConCommodity.Size = new System.Drawing.Size(96, 20);
            this.comboConCommodity.TabIndex = 1;
            // 
            // labOperator
            // 
            this.labOperator.AutoSize = true;
            this.labOperator.Location = new System.Drawing.Point(333, 40);
            this.labOperator.Name = "labOperator";
            this.labOperator.Size = new System.Drawing.Size(77, 12);
            this.labOperator.TabIndex = 0;
            this.labOperator.Text = "条件操作符：";
            // 
            // labDate
            // 
            this.labDate.AutoSize = true;
            this.labDate.Location = new System.Drawing.Point(638, 40);
            this.labDate.Name = "labDate";
            this.labDate.Size = new System.Drawing.Size(65, 12);
            this.labDate.TabIndex = 0;
            this.labDate.Text = "到期日期：";
            // 
            // labPrice1
            // 
            this.labPrice1.AutoSize = true;
            this.labPrice1.Location = new System.Drawing.Point(483, 40);
            this.labPrice1.Name = "labPrice1";
            this.labPrice1.Size = new System.Drawing.Size(65, 12);
            this.labPrice1.TabIndex = 0;
            this.labPrice1.Text = "条件价格：";
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Location = new System.Drawing.Point(638, 80);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(65, 12);
            this.labQty.TabIndex = 0;
            this.labQty.Text = "委托数量：";
            // 
            // labType1
            // 
            this.labType1.AutoSize = true;
            this.labType1.Location = new System.Drawing.Point(200, 40);
            this.labType1.Name = "labType1";
            this.labType1.Size = new System.Drawing.Size(65, 12);
            this.labType1.TabIndex = 0;
            this.labType1.Text = "条件类型：";
            // 
            // labPrice2
            // 
            this.labPrice2.AutoSize = true;
            this.labPrice2.Location = new System.Drawing.Point(483, 80);
            this.labPrice2.Name = "labPrice2";
            this.labPrice2.Size = new System.Drawing.Size(65, 12);
            this.labPrice2.TabIndex = 0;
            this.labPrice2.Text = "委托价格：";
            // 
            // labComCode1
            // 
            this.labComCode1.AutoSize = true;
            this.labComCode1.Location = new System.Drawing.Point(5, 40);
            this.labComCode1.Name = "labComCode1";
            this.labComCode1.Size = new System.Drawing.Size(89, 12);
            this.labComCode1.TabIndex = 0;
            this.labComCode1.Text = "条件商品代码：";
            // 
            // MessageInfo
            // 
            this.MessageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MessageInfo.Location = new System.Drawing.Point(469, 219);
            this.MessageInfo.Name = "MessageInfo";
            this.MessageInfo.Size = new System.Drawing.Size(100, 23);
            this.MessageInfo.TabIndex = 37;
            this.MessageInfo.Text = "MessageInfo";
            this.MessageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRevoke
            // 
            this.btnRevoke.Location = new System.Drawing.Point(810, 23);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(66, 23);
            this.btnRevoke.TabIndex = 18;
            this.btnRevoke.Text = "撤所选单";
            this.btnRevoke.UseVisualStyleBackColor = true;
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // labComCode3
            // 
            this.labComCode3.AutoSize = true;
            this.labComCode3.Location = new System.Drawing.Point(5, 30);
            this.labComCode3.Name = "labComCode3";
            this.labComCode3.Size = new System.Drawing.Size(89, 12);
            this.labComCode3.TabIndex = 0;
            this.labComCode3.Text = "委托商品代码：";
            // 
            // labType2
            // 
            this.labType2.AutoSize = true;
            this.labType2.Location = new System.Drawing.Point(483, 30);
            this.labType2.Name = "labType2";
            this.labType2.Size = new System.Drawing.Size(65, 12);
            this.labType2.TabIndex = 0;
            this.labType2.Text = "条件类型：";
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.Location = new System.Drawing.Point(638, 30);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(65, 12);
            this.labState.TabIndex = 0;
            this.labState.Text = "委托状态：";
            // 
            // comboBSQuery
            // 
            this.comboBSQuery.FormattingEnabled = true;
            this.comboBSQuery.Items.AddRange(new object[] {
            "全部",
            "买入",
            "卖出"});
            this.comboBSQuery.Location = new System.Drawing.Point(266, 25);
            this.comboBSQuery.Name = "comboBSQuery";
            this.comboBSQuery.Size = new System.Drawing.Size(61, 20);
            this.comboBSQuery.TabIndex = 13;
            this.comboBSQuery.Text = "全部";
            this.comboBSQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboCommodityQuery
            // 
            this.comboCommodityQuery.FormattingEnabled = true;
            this.comboCommodityQuery.Items.AddRange(new object[] {
            "全部"});
            this.comboCommodityQuery.Location = new System.Drawing.Point(95, 25);
            this.comboCommodityQuery.Name = "comboCommodityQuery";
            this.comboCommodityQuery.Size = new System.Drawing.Size(96, 20);
            this.comboCommodityQuery.TabIndex = 12;
            this.comboCommodityQuery.Text = "全部";
            this.comboCommodityQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboState
            // 
            this.comboState.FormattingEnabled = true;
            this.comboState.Items.AddRange(new object[] {
            "全部",
            "未委托",
            "已过期",
            "委托成功",
            "委托失败",
            "已撤单"});
            this.comboState.Location = new System.Drawing.Point(709, 25);
            this.comboState.Name = "comboState";
            this.comboState.Size = new System.Drawing.Size(78, 20);
            this.comboState.TabIndex = 16;
            this.comboState.Text = "全部";
            this.comboState.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboConTypeQuery
            // 
            this.comboConTypeQuery.FormattingEnabled = true;
            this.comboConTypeQuery.Items.AddRange(new object[] {
            "全部",
            "买1",
            "卖1",
            "现价"});
            this.comboConTypeQuery.Location = new System.Drawing.Point(554, 25);
            this.comboConTypeQuery.Name = "comboConTypeQuery";
            this.comboConTypeQuery.Size = new System.Drawing.Size(78, 20);
            this.comboConTypeQuery.TabIndex = 15;
            this.comboConTypeQuery.Text = "全部";
            this.comboConTypeQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // comboOLQuery
            // 
            this.comboOLQuery.FormattingEnabled = true;
            this.comboOLQuery.Items.AddRange(new object[] {
            "全部",
            "订立",
            "转让"});
            this.comboOLQuery.Location = new System.Drawing.Point(410, 25);
            this.comboOLQuery.Name = "comboOLQuery";
            this.comboOLQuery.Size = new System.Drawing.Size(61, 20);
            this.comboOLQuery.TabIndex = 14;
            this.comboOLQuery.Text = "全部";
            this.comboOLQuery.SelectedIndexChanged += new System.EventHandler(this.comboCommodity3_SelectedIndexChanged);
            // 
            // labOL2
            // 
            this.labOL2.AutoSize = true;
            this.labOL2.Location = new System.Drawing.Point(333, 30);
            this.labOL2.Name = "labOL2";
            this.labOL2.Size = new System.Drawing.Size(71, 12);
            this.labOL2.TabIndex = 0;
            this.labOL2.Text = "订立/转让：";
            // 
            // labBS2
            // 
            this.labBS2.AutoSize = true;
            this.labBS2.Location = new System.Drawing.Point(194, 30);
            this.labBS2.Name = "labBS2";
            this.labBS2.Size = new System.Drawing.Size(71, 12);
            this.labBS2.TabIndex = 0;
            this.labBS2.Text = "买入/卖出：";
            // 
            // dgAllConditionOrder
            // 
            this.dgAllConditionOrder.AllowUserToAddRows = false;
            this.dgAllConditionOrder.AllowUserToDeleteRows = false;
            this.dgAllConditionOrder.AllowUserToOrderColumns = true;
            this.dgAllConditionOrder.AllowUserToResizeRows = false;
            this.dgAllConditionOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAllConditionOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            gridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            gridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            gridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllConditionOrder.ColumnHeadersDefaultCellStyle = gridViewCellStyle7;
            this.dgAllConditionOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllConditionOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectAll});
            this.dgAllConditionOrder.ContextMenuStrip = this.MenuRefresh;
            gridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            gridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(50)));
            gridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            gridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAllConditionOrder.DefaultCellStyle = gridViewCellStyle8;
            this.dgAllConditionOrder.Location = new System.Drawing.Point(4, 51);
            this.dgAllConditionOrder.Name = "dgAllConditionOrder";
            gridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            gridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            gridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllConditionOrder.RowHeadersDefaultCellStyle = gridViewCellStyle9;
            this.dgAllConditionOrder.RowHeadersVisible = false;
            this.dgAllConditionOrder.RowTemplate.Height = 20;
            this.dgAllConditionOrder.Size = new System.Drawing.Size(992, 211);
            this.dgAllConditionOrder.TabIndex = 35;
            this.dgAllConditionOrder.TabStop = false;
            this.dgAllConditionOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllConditionOrder_ColumnHeaderMouseClick);
            this.dgAllConditionOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgAllConditionOrder_DataBindingComplete);
            // 
            // SelectAll
            // 
            this.SelectAll.HeaderText = "　";
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectAll.Width = 988;
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripRefresh});
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolStripRefresh
            // 
            this.ToolStripRefresh.Name = "ToolStripRefresh";
            this.ToolStripRefresh.Size = new System.Drawing.Size(124, 22);
            this.ToolStripRefresh.Text = "刷新数据";
            this.ToolStripRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // bindNavConOrder
            // 
            this.bindNavConOrder.AddNewItem = null;
            this.bindNavConOrder.AutoSize = false;
            this.bindNavConOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.bindNavConOrder.CountItem = null;
            this.bindNavConOrder.DeleteItem = null;
            this.bindNavConOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindNavConOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtnConOrderFirst,
            this.tSBtnConOrderPrevious,
            this.toolStripTextBox1,
            this.tSLblConOrderPage,
            this.tSBtnConOrderNext,
            this.tSBtnConOrderLast,
            this.tSBtnConOrderNum,
            this.tSTbxConOrderCurP,
            this.tSLblConOrderP,
            this.tSBtnConOrderGO});
            this.bindNavConOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindNavConOrder.Location = new System.Drawing.Point(3, 245);
            this.bindNavConOrder.MoveFirstItem = null;
            this.bindNavConOrder.MoveLastItem = null;
            this.bindNavConOrder.MoveNextItem = null;
            this.bindNavConOrder.MovePreviousItem = null;
            this.bindNavConOrder.Name = "bindNavConOrder";
            this.bindNavConOrder.PositionItem = null;
            this.bindNavConOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bindNavConOrder.Size = new System.Drawing.Size(995, 20);
            this.bindNavConOrder.TabIndex = 3;
            this.bindNavConOrder.Text = "bindingNavigator1";
            // 
            // tSBtnConOrderFirst
            // 
            this.tSBtnConOrderFirst.AutoSize = false;
            this.tSBtnConOrderFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderFirst.BackgroundImage")));
            this.tSBtnConOrderFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderFirst.Enabled = false;
            this.tSBtnConOrderFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderFirst.Name = "tSBtnConOrderFirst";
            this.tSBtnConOrderFirst.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderFirst.ToolTipText = "第一页";
            this.tSBtnConOrderFirst.Click += new System.EventHandler(this.tSBtnConOrderFirst_Click);
            // 
            // tSBtnConOrderPrevious
            // 
            this.tSBtnConOrderPrevious.AutoSize = false;
            this.tSBtnConOrderPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderPrevious.BackgroundImage")));
            this.tSBtnConOrderPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderPrevious.Enabled = false;
            this.tSBtnConOrderPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderPrevious.Image")));
            this.tSBtnConOrderPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderPrevious.Name = "tSBtnConOrderPrevious";
            this.tSBtnConOrderPrevious.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderPrevious.ToolTipText = "上一页";
            this.tSBtnConOrderPrevious.Click += new System.EventHandler(this.tSBtnConOrderPrevious_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(0, 0);
            // 
            // tSLblConOrderPage
            // 
            this.tSLblConOrderPage.AutoSize = false;
            this.tSLblConOrderPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSLblConOrderPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSLblConOrderPage.Name = "tSLblConOrderPage";
            this.tSLblConOrderPage.Size = new System.Drawing.Size(95, 16);
            this.tSLblConOrderPage.Text = "toolStripLabel2";
            // 
            // tSBtnConOrderNext
            // 
            this.tSBtnConOrderNext.AutoSize = false;
            this.tSBtnConOrderNext.BackColor = System.Drawing.Color.Gainsboro;
            this.tSBtnConOrderNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderNext.BackgroundImage")));
            this.tSBtnConOrderNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderNext.Name = "tSBtnConOrderNext";
            this.tSBtnConOrderNext.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderNext.ToolTipText = "下一页";
            this.tSBtnConOrderNext.Click += new System.EventHandler(this.tSBtnConOrderNext_Click);
            // 
            // tSBtnConOrderLast
            // 
            this.tSBtnConOrderLast.AutoSize = false;
            this.tSBtnConOrderLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tSBtnConOrderLast.BackgroundImage")));
            this.tSBtnConOrderLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderLast.Name = "tSBtnConOrderLast";
            this.tSBtnConOrderLast.Size = new System.Drawing.Size(16, 16);
            this.tSBtnConOrderLast.Click += new System.EventHandler(this.tSBtnConOrderLast_Click);
            // 
            // tSBtnConOrderNum
            // 
            this.tSBtnConOrderNum.AutoSize = false;
            this.tSBtnConOrderNum.Name = "tSBtnConOrderNum";
            this.tSBtnConOrderNum.Size = new System.Drawing.Size(17, 16);
            this.tSBtnConOrderNum.Text = "第";
            // 
            // tSTbxConOrderCurP
            // 
            this.tSTbxConOrderCurP.AutoSize = false;
            this.tSTbxConOrderCurP.BackColor = System.Drawing.Color.Snow;
            this.tSTbxConOrderCurP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tSTbxConOrderCurP.Name = "tSTbxConOrderCurP";
            this.tSTbxConOrderCurP.Size = new System.Drawing.Size(50, 16);
            this.tSTbxConOrderCurP.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tSLblConOrderP
            // 
            this.tSLblConOrderP.AutoSize = false;
            this.tSLblConOrderP.Name = "tSLblConOrderP";
            this.tSLblConOrderP.Size = new System.Drawing.Size(17, 16);
            this.tSLblConOrderP.Text = "页";
            // 
            // tSBtnConOrderGO
            // 
            this.tSBtnConOrderGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtnConOrderGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnConOrderGO.Name = "tSBtnConOrderGO";
            this.tSBtnConOrderGO.Size = new System.Drawing.Size(31, 21);
            this.tSBtnConOrderGO.Text = "GO";
            this.tSBtnConOrderGO.Click += new System.EventHandler(this.tSBtnConOrderGO_Click);
            // 
            // statusInfo
            // 
            this.statusInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.info});
            this.statusInfo.Location = new System.Drawing.Point(0, 402);
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(1016, 22);
            this.statusInfo.TabIndex = 6;
            this.statusInfo.Text = "信息提示：";
            // 
            // info
            // 
            this.info.ForeColor = System.Drawing.SystemColors.ControlText;
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(56, 17);
            this.info.Text = "信息提示";
            this.info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkConditionAll
            // 
            this.checkConditionAll.AutoSize = true;
            this.checkConditionAll.BackColor = System.Drawing.Color.Transparent;
            this.checkConditionAll.Location = new System.Drawing.Point(15, 57);
            this.checkConditionAll.Name = "checkConditionAll";
            this.checkConditionAll.Size = new System.Drawing.Size(15, 14);
            this.checkConditionAll.TabIndex = 36;
            this.checkConditionAll.UseVisualStyleBackColor = false;
            this.checkConditionAll.CheckedChanged += new System.EventHandler(this.checkConditionAll_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.BtnRefresh);
            this.groupBox2.Controls.Add(this.btnRevoke);
            this.groupBox2.Controls.Add(this.checkConditionAll);
            this.groupBox2.Controls.Add(this.dgAllConditionOrder);
            this.groupBox2.Controls.Add(this.labComCode3);
            this.groupBox2.Controls.Add(this.labType2);
            this.groupBox2.Controls.Add(this.bindNavConOrder);
            this.groupBox2.Controls.Add(this.labState);
            this.groupBox2.Controls.Add(this.labBS2);
            this.groupBox2.Controls.Add(this.comboBSQuery);
            this.groupBox2.Controls.Add(this.labOL2);
            this.groupBox2.Controls.Add(this.comboCommodityQuery);
            this.groupBox2.Controls.Add(this.comboOLQuery);
            this.groupBox2.Controls.Add(this.comboState);
            this.groupBox2.Controls.Add(this.comboConTypeQuery);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(8, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1001, 268);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询结果";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(882, 23);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(66, 23);
            this.BtnRefresh.TabIndex = 37;
            this.BtnRefresh.Text = "刷新";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // timerCondition
            // 
            this.timerCondition.Enabled = true;
            this.timerCondition.Interval = 1000;
            this.timerCondition.Tick += new System.EventHandler(this.timerCondition_Tick);
            // 
            // ConditionOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1016, 424);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.MessageInfo);
            this.MinimumSize = new System.Drawing.Size(20, 34);
            this.Name = "ConditionOrder";
            this.Text = "条件下单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConditionOrder_FormClosing);
            this.Load += new System.EventHandler(this.NewConditionOrder_Load);
            this.Controls.SetChildIndex(this.MessageInfo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.statusInfo, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxO_L.ResumeLayout(false);
            this.groupBoxO_L.PerformLayout();
            this.groupBoxB_S.ResumeLayout(false);
            this.groupBoxB_S.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllConditionOrder)).EndInit();
            this.MenuRefresh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindNavConOrder)).EndInit();
            this.bindNavConOrder.ResumeLayout(false);
            this.bindNavConOrder.PerformLayout();
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
