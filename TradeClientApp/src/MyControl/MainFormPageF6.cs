/*
 * Shows the account's funds as a name/value list inside a user control and opens a funds-transfer
 * window. A refresh starts in QueryFundsInfoLoad, which disables the host form's controls and
 * queues QueryFundsInfo on the thread pool. That method fetches the data through the host form and
 * marshals the result back to the UI thread with Invoke, where LstVFundsFill rebuilds the list and
 * re-enables the controls. The layout comes from fundsItemInfo: groups separated by '|' become
 * side-by-side column pairs, and keys separated by ';' become rows. The refresh button and the
 * context menu item share one handler, which forwards to the host form before deciding whether to
 * query again.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 窗口UserControl
    /// </summary>
    public partial class MainFormPageF6 : UserControl
    {
        /// <summary>
        /// Status text passed to the host form while a query is running.
        /// </summary>
        private string DataSelecting = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelecting");
        /// <summary>
        /// Status text passed to the host form once the list has been refilled.
        /// </summary>
        private string DataSelected = Global.M_ResourceManager.GetString("TradeStr_MainFormF2_DataSelected");
        /// <summary>
        /// Stays null if the form given to the constructor does not implement IMainformBase; the
        /// query, fill and refresh methods use it without a null check, so the control expects such
        /// a form.
        /// </summary>
        private IMainformBase mainform;
        /// <summary>
        /// Holds the transfer window that was last opened or brought forward; the window is shared
        /// with other code through Global.HtForm.
        /// </summary>
        internal FundsTransfer fundsTransfer;
        /// <summary>
        /// Supplies the layout string m_strItems and the table m_htItemInfo, which maps each item
        /// key to its display name and number format.
        /// </summary>
        private FundsItemInfo fundsItemInfo = new FundsItemInfo();

        /// <summary>
        /// Signature used to marshal the query result from the pool thread to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void StringObjCallback(object _commodityItem);

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainFormPageF6(Form mf)
        {
            // The test keeps a form of any other type from being assigned; mainform is then left
            // null.
            if(mf is IMainformBase)
            {
                mainform = mf as IMainformBase;
            }
            // Runs after mainform is set, so handlers wired here, such as Load, can already reach
            // the host form.
            InitializeComponent();
        }
        
        /// <summary>
        /// 开启一个查询资金线程
        /// </summary>
        internal void QueryFundsInfoLoad()
        {
            // The delegate is assigned before the work item is queued, so it is set by the time
            // QueryFundsInfo calls Invoke with it.
            lstVFundsFill = new StringObjCallback(LstVFundsFill);
            // Disables the host form's controls until LstVFundsFill re-enables them at its end, so
            // the user cannot start another action during the query.
            mainform.EnableControls(false, DataSelecting);
            WaitCallback waitCallback = new WaitCallback(QueryFundsInfo);
            // No state is passed; QueryFundsInfo ignores its parameter.
            ThreadPool.QueueUserWorkItem(waitCallback, null);
        }

        /// <summary>
        /// 查询个人资金
        /// </summary>
        private void QueryFundsInfo(Object _commodityID)
        {
            // Runs on a pool thread, so a slow query does not block the UI.
            FirmInfoResponseVO _firmInfoResponseVO = mainform.dataProcess.QueryFundsInfo();
            mainform.HandleCreated();
            // Invoke blocks this pool thread until LstVFundsFill has finished on the UI thread; it
            // needs the control's window handle to exist.
            this.Invoke(lstVFundsFill, new Object[] { _firmInfoResponseVO });
        }

        /// <summary>
        /// 用数据和窗体建立关联
        /// </summary>
        private StringObjCallback lstVFundsFill;
        private void LstVFundsFill(Object _firmInfoResponseVO)
        {
            // An ImageList 1 pixel wide and 15 pixels high, set as the small image list, sets the
            // row height in Details view without showing any visible icon.
            ImageList il = new ImageList();
            il.ImageSize = new Size(1, 15);
            lstVFunds.SmallImageList = il;
            FirmInfoResponseVO _firmInfo = (FirmInfoResponseVO)_firmInfoResponseVO;
            string ViceFirmID = String.Empty;
            // Joins every code with a trailing slash, e.g. codes A and B give "A/B/"; with no
            // codes the string stays empty and the Code row is skipped.
            for(int i = 0; i < _firmInfo.CDS.Count; i ++)
            {
                Code c = _firmInfo.CDS[i];
                ViceFirmID = ViceFirmID + c.CD + "/";
            }
            // Shown as ID followed by the trimmed name in parentheses, e.g. ID 1001 and name " X "
            // give "1001(X)".
            string strFirmID = _firmInfo.FirmID + "(" + _firmInfo.FirmName.Trim() + ")";

            #region 显示数据
            // Clear removes columns as well as items, so every refresh rebuilds the whole layout
            // from fundsItemInfo.
            this.lstVFunds.Clear();
            try
            {
                string colProperty = Global.M_ResourceManager.GetString("TradeStr_MainFormF6_Project");
                string colValues = Global.M_ResourceManager.GetString("TradeStr_MainFormF6_ProjectValue");
                // Each '|'-separated group becomes one name/value column pair to the right of the
                // previous group's pair. For example, "FirmID;Jysqy|Margin;RealFunds" gives rows
                // FirmID/Margin and Jysqy/RealFunds across four columns.
                string[] userGroup = fundsItemInfo.m_strItems.Split('|');
                for (int m = 0; m < userGroup.Length; m++)
                {
                    // Each group adds a 200-pixel name column and a 140-pixel value column.
                    this.lstVFunds.Columns.Add(colProperty, 200, HorizontalAlignment.Left);
                    this.lstVFunds.Columns.Add(colValues, 140, HorizontalAlignment.Right);
                    // The box is widened by 354 pixels per group, so with two groups it becomes
                    // 708 pixels wide.
                    groupBoxMoney.Width = 354 * (m + 1);
                    string[] userInfo = userGroup[m].Split(';');
                    for (int j = 0; j < userInfo.Length; j++)
                    {
                        ListViewItem lvItem = null;
                        // Row j may already exist from an earlier group; if so, this group's cells
                        // are appended to it instead of starting a new row.
                        if (j < lstVFunds.Items.Count)
                        {
                            lvItem = lstVFunds.Items[j];
                        }
                        // Keys are compared exactly, with case, against the fixed names below; a
                        // key that matches none adds no cells.
                        if (userInfo[j].Equals("FirmID"))
                        {
                            // If the table lacks the key, item is null and reading item.name
                            // throws; the catch below then reports the error.
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["FirmID"];
                            if (lvItem == null)
                            {
                                // In the first group the item name becomes the row's first cell;
                                // in later groups it is appended as a further cell on the existing
                                // row.
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // The value cell always follows the name cell, so the pair lines up
                            // under this group's two columns.
                            lvItem.SubItems.Add(strFirmID);
                        }
                        // Each branch below follows the same pattern. The key picks a response
                        // field through the value line, not by a matching name, e.g. HoldGain
                        // shows YesterdayBail and AddFund shows CurrentRight.
                        if (userInfo[j].Equals("Jysqy"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Jysqy"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // Numeric values are formatted with the per-item format from
                            // m_htItemInfo.
                            lvItem.SubItems.Add(_firmInfo.InitFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("HoldGain"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["HoldGain"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.YesterdayBail.ToString(item.format));
                        }
                        if (userInfo[j].Equals("DynRight"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["DynRight"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.YesterdayFL.ToString(item.format));
                        }
                        if (userInfo[j].Equals("Margin"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Margin"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.CurrentBail.ToString(item.format));
                        }
                        if (userInfo[j].Equals("Lfpl"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Lfpl"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.CurrentFL.ToString(item.format));
                        }
                        if (userInfo[j].Equals("FreezFund"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["FreezFund"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.OrderFrozenFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("FreezComm"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["FreezComm"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.OtherFrozenFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("RealFunds"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["RealFunds"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }
                            // ForeColor applies to the whole row, so cells added to it by other
                            // groups are also shown in blue.
                            lvItem.ForeColor = Color.Blue;
                            lvItem.SubItems.Add(_firmInfo.RealFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("Comm"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Comm"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.Fee.ToString(item.format));
                        }
                        if (userInfo[j].Equals("TransLiqpl"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["TransLiqpl"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.TransferPL.ToString(item.format));
                        }
                        if (userInfo[j].Equals("AddFund"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["AddFund"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.CurrentRight.ToString(item.format));
                        }
                        if (userInfo[j].Equals("Ioamt"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Ioamt"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.InOutFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("MarginAmt"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["MarginAmt"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.HoldingPL.ToString(item.format));
                        }
                        if (userInfo[j].Equals("ChkFund"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["ChkFund"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.OtherChange.ToString(item.format));
                        }
                        if (userInfo[j].Equals("TTlMargin"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["TTlMargin"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            lvItem.SubItems.Add(_firmInfo.ImpawnFund.ToString(item.format));
                        }
                        if (userInfo[j].Equals("Status"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Status"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // Status is used as an index into FirmStatusStrArr; a value outside
                            // the array throws, and the catch below reports it.
                            lvItem.SubItems.Add(Global.FirmStatusStrArr[_firmInfo.Status]);
                        }
                        if (userInfo[j].Equals("Cur_Open"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Cur_Open"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // Shown with the default ToString, without the item's format.
                            lvItem.SubItems.Add(_firmInfo.CurrentOpen.ToString());
                        }
                        if (userInfo[j].Equals("Virtual_Open"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Virtual_Open"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // Also shown with the default ToString, without the item's format.
                            lvItem.SubItems.Add(_firmInfo.CurMHolding.ToString());
                        }
                        if (userInfo[j].Equals("Zjaql"))
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Zjaql"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }

                            // Ratio of real funds plus current bail to current bail, as a
                            // percentage.
                            double zjaql = 0;
                            // A zero or negative bail would make the division meaningless, so the
                            // ratio is shown as the cap value 999.99 instead.
                            if (_firmInfo.CurrentBail <= 0)
                            {
                                zjaql = 999.99;
                            }
                            else
                            {
                                // E.g. RealFund 500 and CurrentBail 1000 give 1500 * 100 / 1000 =
                                // 150.
                                zjaql = (_firmInfo.RealFund + _firmInfo.CurrentBail) * 100 / _firmInfo.CurrentBail;
                            }

                            // Values above the cap, e.g. RealFund 20000 and CurrentBail 1000
                            // giving 2100, are shown as 999.99.
                            if (zjaql > 999.999)
                            {
                                zjaql = 999.99;
                            }
                            else if (zjaql > 99.99 && zjaql < 100.00)
                            {
                                zjaql = 99.99;
                            }
                            lvItem.SubItems.Add(zjaql.ToString(item.format) + "%");
                        }
                        // The row appears only when the response carried at least one code.
                        if (userInfo[j].Equals("Code") && ViceFirmID.Length > 0)
                        {
                            ColItemInfo item = (ColItemInfo)fundsItemInfo.m_htItemInfo["Code"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(item.name);
                                lstVFunds.Items.Add(lvItem);
                            }
                            else
                            {
                                lvItem.SubItems.Add(item.name);
                            }
                            lvItem.SubItems.Add(ViceFirmID);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any error while building the rows is shown in a message box, and the rows added
                // so far stay in the list.
                MessageBox.Show(e.Message);
            }
            #endregion 显示数据
            // Runs after the try/catch whether or not an error occurred, ending the disabled state
            // set in QueryFundsInfoLoad.
            mainform.EnableControls(true, DataSelected);
        }

        /// <summary>
        /// 资金划转
        /// </summary>
        private void buttonFundsTransfer_Click(Object sender, EventArgs e)
        {
            // Global.HtForm is used as a registry keyed by "fundsTransfer", so only one transfer
            // window is opened through this handler.
            if (Global.HtForm["fundsTransfer"] == null)
            {
                // The window gets the transfer address from configuration; Load hides this button
                // when that address is empty.
                fundsTransfer = new FundsTransfer((string)Global.HTConfig["AddressTransfer"]);
                fundsTransfer.Show();
                Global.HtForm.Add("fundsTransfer", fundsTransfer);
            }
            else
            {
                fundsTransfer = (FundsTransfer)Global.HtForm["fundsTransfer"];
                // Restores a minimized window before activating it, so it comes forward at normal
                // size.
                fundsTransfer.WindowState = FormWindowState.Normal;
                fundsTransfer.Activate();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // The host form's own refresh logic always runs first, before this control decides
            // whether to query again.
            mainform.ToolStripMenuItem_Click(mainform, e);
            // The funds query repeats only for a T1MainForm whose idle-refresh counter exceeds the
            // configured limit, with 5 passed as the fallback. For example, with a limit of 5 a
            // counter of 6 triggers a query and a counter of 5 does not.
            if (mainform is T1MainForm && mainform.IdleRefreshButton > Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5))
            {
                // Starts the background query, which disables the host form's controls until the
                // list is refilled.
                QueryFundsInfoLoad();
                // Resets the counter so the next query waits until the counter again exceeds the
                // limit.
                mainform.IdleRefreshButton = 0;
            }
        }

        /// <summary>
        /// 窗体加载时触发
        /// </summary>
        private void MainFormPageF6_Load(Object sender, EventArgs e)
        {
            // Replaces the designer's fixed texts with strings from the resource manager.
            groupBoxMoney.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxMoney");
            buttonFundsTransfer.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonFundsTransfer");
            buttonSelFundsF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelFundsF4");
            buttonSelFundsF4.TextAlign = ContentAlignment.TopCenter;
            // With no transfer address configured, the transfer button is hidden, since its window
            // would have no address to use.
            if ((string)Global.HTConfig["AddressTransfer"] == "")
            {
                this.buttonFundsTransfer.Visible = false;
            }
            // The context menu item gets its text from the resource manager, like the button texts
            // above.
            ToolStripMenuItem.Text = Global.M_ResourceManager.GetString("TradeStr_Refresh");;
        }
    }
}
