/*
 * Loads the trading firm's funds summary into a list view and its holdings, summary and detail,
 * into two grids, and opens the funds-transfer window. Each query follows the same path: a Load
 * method stores the UI-thread callback delegate, disables the controls and queues a worker on the
 * ThreadPool. The worker calls dataProcess, calls HandleCreated and marshals the result back with
 * Invoke to a fill method, which re-enables the controls. The holding fill methods build row
 * filters from the commodity, transaction-code and buy/sell combo boxes and append a totals row
 * whose CommodityID is "合计". A hidden AutoID sort key places that row last, and the local
 * re-filter methods delete it before changing the filter.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Security.Cryptography;
using PluginInterface.Plugin;
using TradeInterface.Zenvovel.BLL;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary;
using System.Media;

namespace TradeClientAppBuy
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Signature of the UI-thread callback that receives the funds query result as a plain
        /// object; the lstVFundsFill field holds an instance bound to LstVFundsFill.
        /// </summary>
        private delegate void StringObjCallback(object obj);
        /// <summary>
        /// Signature of the UI-thread callbacks that receive a holdings DataSet; the dgHoldingFill
        /// and dgHoldingDetailFill fields hold instances of it.
        /// </summary>
        private delegate void DateSetCallback(DataSet dateSet);

		#region 功能模块一．用户资料子功能模块（查询相关）

        /// <summary>
        /// 查询资金信息-显示
        /// </summary>
        private void QueryFundsInfoLoad()
        {
            // The delegate must be stored before the worker is queued, because QueryFundsInfo
            // reads lstVFundsFill when it calls Invoke.
            lstVFundsFill = new StringObjCallback(LstVFundsFill);
            // Controls stay disabled until LstVFundsFill finishes and calls EnableControls(true,
            // ...).
            EnableControls(false, "数据查询中");
            // QueryFundsInfo runs on a pool thread, so the blocking server call does not freeze
            // the form.
            WaitCallback WCallLstVFunds = new WaitCallback(QueryFundsInfo);
            ThreadPool.QueueUserWorkItem(WCallLstVFunds, null);
        }
        /// <summary>
        /// Runs on a ThreadPool thread: it fetches the funds data, then hands it to the UI thread,
        /// because WinForms controls may only be touched from the thread that created them.
        /// </summary>
        private void QueryFundsInfo(object _commodityID)
        {
            // This is the blocking call to the data layer; whatever it returns is passed on
            // unchecked to LstVFundsFill.
            FirmInfoResponseVO firmInfoResponseVO = dataProcess.QueryFundsInfo();
            HandleCreated();
            // Invoke takes the callback arguments as an object array, so the single response
            // object is wrapped to match the one-parameter StringObjCallback.
            object[] objArr = new object[1];
            objArr[0] = firmInfoResponseVO;
            // Invoke is synchronous: this pool thread waits until LstVFundsFill has finished on
            // the UI thread.
            this.Invoke(lstVFundsFill, objArr);
        }
        /// <summary>
        /// 查询资金信息-显示
        /// </summary>
        private void LstVFundsFill(object _firmInfoResponseVO)
        {
            // Assigning a small image list with 1x15 images makes each details-view row at least
            // 15 pixels high, while the 1-pixel width keeps the icon gap almost invisible.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 15);
            lstVFunds.SmallImageList = imgList;


            // The cast assumes QueryFundsInfo passed a FirmInfoResponseVO; a null response would
            // fail on the first member access below, before the try block.
            FirmInfoResponseVO firmInfoResponseVO = (FirmInfoResponseVO)_firmInfoResponseVO;

            #region 配置数据

			// Joins every code in CDS with a trailing slash, e.g. codes A1 and B2 give "A1/B2/";
			// an empty list leaves s empty, and the "Code" row is then omitted.
			string s = string.Empty;
			for (int i = 0; i < firmInfoResponseVO.CDS.Count; i++) 
			{
				Code code = firmInfoResponseVO.CDS[i];
                s += code.CD + "/";
			}


			
			// Display text for the firm row, e.g. FirmID F01 and FirmName " Alpha " give
			// "F01(Alpha)".
			string str_FirmID = firmInfoResponseVO.FirmID+"("+firmInfoResponseVO.FirmName.Trim()+")";


			// Clear removes columns as well as items, so reloading does not pile extra column
			// pairs onto the list.
			lstVFunds.Clear();
            try
            {
                // The layout string is split into column groups by '|' and each group into row
                // keys by ';'. For "FirmID;Jysqy|Margin;Status", group 0 creates rows 0 and 1 as
                // name/value pairs. Group 1 then appends Margin and Status as a third and fourth
                // cell on those same rows.
                string[] strs_Col = fundsItemInfo.m_strItems.Split('|');
                //列
                for (int i_Col = 0; i_Col < strs_Col.Length; i_Col++)
                {
                    // Each group adds one label column and one value column, so the list has two
                    // columns per group.
                    lstVFunds.Columns.Add("项目", 140, HorizontalAlignment.Left);
                    lstVFunds.Columns.Add("项目值", 190, HorizontalAlignment.Right);
                    // The group box widens by 354 pixels per group: one group gives 354, two give
                    // 708, three give 1062.
                    groupBoxMoney.Width = 354 * (i_Col + 1);

                    string[] strs_clos = strs_Col[i_Col].Split(';');
                    //行
                    for (int i_Rol = 0; i_Rol < strs_clos.Length; i_Rol++)
                    {
                        ListViewItem lsvi = null;
                        // Row index i_Rol is shared across groups: if an earlier group already
                        // created this row, the label is appended as a sub-item; otherwise a new
                        // item is created with the label as its text.
                        if (i_Rol < lstVFunds.Items.Count)
                        {
                            lsvi = lstVFunds.Items[i_Rol];
                        }

                        #region 资金信息

                        // Every key is checked against the known names below. A key that matches
                        // none of them adds no cells to that row. The label comes from
                        // fundsItemInfo.m_htItemInfo, so a key missing from that table makes
                        // ColInfo null, and the .name access throws into the catch below.
                        if (strs_clos[i_Rol].Equals("FirmID"))
                        {
                            // From here on each branch repeats the same pattern: look up the
                            // label, create or extend the row, then add the formatted value.
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_FirmID = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["FirmID"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_FirmID.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_FirmID.name);
                            }
                            lsvi.SubItems.Add(str_FirmID);
                        }
                        if (strs_clos[i_Rol].Equals("Jysqy"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Jysqy = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Jysqy"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Jysqy.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Jysqy.name);
                            }
                            // The key names and the response fields they display do not always
                            // share a name. For example, Jysqy shows InitFund, HoldGain shows
                            // YesterdayBail, Margin shows CurrentBail, AddFund shows CurrentRight
                            // and MarginAmt shows HoldingPL.
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.InitFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("HoldGain"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_HoldGain = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["HoldGain"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_HoldGain.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_HoldGain.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.YesterdayBail, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("DynRight"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_DynRight = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["DynRight"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_DynRight.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_DynRight.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.YesterdayFL, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("Margin"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Margin = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Margin"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Margin.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Margin.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CurrentBail, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("Lfpl"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Lfpl = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Lfpl"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Lfpl.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Lfpl.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CurrentFL, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("FreezFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_FreezFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["FreezFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_FreezFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_FreezFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.OrderFrozenFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("FreezComm"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_FreezComm = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["FreezComm"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_FreezComm.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_FreezComm.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.OtherFrozenFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("RealFunds"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_RealFunds = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["RealFunds"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_RealFunds.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_RealFunds.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.RealFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("Comm"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Comm = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Comm"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Comm.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Comm.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.Fee, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("SellAboutM"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_SellAboutM = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["SellAboutM"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_SellAboutM.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_SellAboutM.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.SellAboutM, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("TransLiqpl"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_TransLiqpl = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["TransLiqpl"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_TransLiqpl.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_TransLiqpl.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.TransferPL, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("CollectionPL"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_ColPL = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["CollectionPL"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_ColPL.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_ColPL.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CollectionPL, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("AddFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_AddFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["AddFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_AddFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_AddFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CurrentRight, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("Ioamt"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Ioamt = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Ioamt"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Ioamt.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Ioamt.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.InOutFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("MarginAmt"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_MarginAmt = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["MarginAmt"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_MarginAmt.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_MarginAmt.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.HoldingPL, decimals));//持仓损益
                        }
                        if (strs_clos[i_Rol].Equals("ChkFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_ChkFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["ChkFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_ChkFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_ChkFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.OtherChange, decimals));
                        }

                        if (strs_clos[i_Rol].Equals("Empty"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Empty = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Empty"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Empty.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Empty.name);
                            }
                            // The "Empty" key produces a label with a blank value, which can serve
                            // as a spacer row in a group.
                            lsvi.SubItems.Add("");
                        }
                        #endregion
                        #region 客户保险

                        // The keys from here to RegWarHoseFee follow the same create-or-extend
                        // pattern, each showing the response field named in its HandleData call.
                        if (strs_clos[i_Rol].Equals("GoodsFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_GoodsFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["GoodsFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_GoodsFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_GoodsFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.GoodsFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("IssueFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_IssueFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["IssueFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_IssueFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_IssueFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.IssueFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("CurrentFund"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_IssueFund = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["CurrentFund"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_IssueFund.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_IssueFund.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CurrentFund, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("CommodityValue"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_CommodityValue = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["CommodityValue"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_CommodityValue.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_CommodityValue.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.CommodityValue, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("ServiceFee"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_ServiceFee = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["ServiceFee"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_ServiceFee.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_ServiceFee.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.Comm, decimals));
                        }
                        if (strs_clos[i_Rol].Equals("RegWarHoseFee"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_RegWarHoseFee = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["RegWarHoseFee"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_RegWarHoseFee.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_RegWarHoseFee.name);
                            }
                            lsvi.SubItems.Add(HandleData(firmInfoResponseVO.RegWarHoseFee, decimals));
                        }
                        #endregion
                        #region 用户状态

                        if (strs_clos[i_Rol].Equals("Status"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Status = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Status"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Status.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Status.name);
                            }
                            // Status is cast to int and used as an index into FirmStatusStrArr; a
                            // value outside the array throws IndexOutOfRangeException, which is
                            // caught below.
                            lsvi.SubItems.Add(TradeClientAppBuy.Library.Global.FirmStatusStrArr[(int)firmInfoResponseVO.Status]);
                        }

                        if (strs_clos[i_Rol].Equals("Cur_Open"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Cur_Open = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Cur_Open"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Cur_Open.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Cur_Open.name);
                            }
                            // Position counts are shown with plain ToString, without the
                            // two-decimal formatting used for money values.
                            lsvi.SubItems.Add(firmInfoResponseVO.CurrentOpen.ToString());
                        }

                        if (strs_clos[i_Rol].Equals("Virtual_Open"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Virtual_Open = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Virtual_Open"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Virtual_Open.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Virtual_Open.name);
                            }
                            lsvi.SubItems.Add(firmInfoResponseVO.CurMHolding.ToString());
                        }

                        #endregion

                        if (strs_clos[i_Rol].Equals("Zjaql"))
                        {
                            TradeClientAppBuy.Library.ColItemInfo ColInfo_Zjaql = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Zjaql"];
                            if (lsvi == null)
                            {
                                lsvi = new ListViewItem(ColInfo_Zjaql.name);
                                lstVFunds.Items.Add(lsvi);
                            }
                            else
                            {
                                lsvi.SubItems.Add(ColInfo_Zjaql.name);
                            }

                            // The ratio is (RealFund + CurrentBail) * 100 / CurrentBail, e.g.
                            // RealFund 500 and CurrentBail 1000 give 150, shown as "150.00%".
                            double zjaql = 0;
                            // A zero or negative CurrentBail would divide by zero or give a
                            // meaningless ratio, so 999.99 is shown instead.
                            if (firmInfoResponseVO.CurrentBail <= 0)
                            {
                                zjaql = 999.99;
                            }
                            else
                            {
                                zjaql = (firmInfoResponseVO.RealFund + firmInfoResponseVO.CurrentBail) * 100 / firmInfoResponseVO.CurrentBail;
                            }
                            // Caps large ratios at 999.99, e.g. RealFund 20000 and CurrentBail
                            // 1000 give 2100, which is shown as 999.99.
                            if (zjaql > 999.999)
                            {
                                zjaql = 999.99;
                            }
                            // A ratio such as 99.996 would round up to "100.00" under N2
                            // formatting, so values strictly between 99.99 and 100 are pinned to
                            // 99.99.
                            if (zjaql > 99.99 && zjaql < 100)
                            {
                                zjaql = 99.99;
                            }
                            lsvi.SubItems.Add(HandleData(zjaql, decimals) + "%");
                        }
                        if (strs_clos[i_Rol].Equals("Code"))
                        {
                            // The code row is added only when CDS produced at least one code;
                            // otherwise that row index receives no cells.
                            if (s.Length > 0)
                            {
                                TradeClientAppBuy.Library.ColItemInfo ColInfo_Code = (TradeClientAppBuy.Library.ColItemInfo)fundsItemInfo.m_htItemInfo["Code"];
                                if (lsvi == null)
                                {
                                    lsvi = new ListViewItem(ColInfo_Code.name);
                                    lstVFunds.Items.Add(lsvi);
                                }
                                else
                                {
                                    lsvi.SubItems.Add(ColInfo_Code.name);
                                }
                                // Shows the joined code list, including its trailing slash.
                                lsvi.SubItems.Add(s);//一卡通编号
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the list is shown in a message box; rows and columns
                // added before the failure stay visible, and execution continues to re-enable the
                // controls.
                MessageBox.Show(ex.Message);
            }
            #endregion
            // This runs whether or not the try block threw, so the controls disabled by
            // QueryFundsInfoLoad are always re-enabled.
            EnableControls(true, "数据查询完毕");
        }
        /// <summary>
        /// Formats a value with the N2 pattern: two decimals with group separators, e.g. 1234.5
        /// becomes "1,234.50" under the current culture. If formatting throws, the plain
        /// d.ToString() text is returned instead.
        /// </summary>
        private string HandleData(Double d, int decimals)
        {
            string returnStr = d.ToString();
            try
            {
                returnStr = String.Format("{0:N2}", d);
            }
            catch (Exception)
            {
            }

            return returnStr;
        }
		#endregion

		#region 功能模块二．资金调拨子功能
		//资金调拨处理 打开资金调拨窗口
		private void buttonFundsTransfer_Click(object sender, System.EventArgs e)
		{
            // Global.HtForm acts as a registry of open windows keyed by name. The first click
            // creates the transfer window with the address from HTConfig["AddressTransfer"] and
            // registers it. Later clicks restore and focus the registered instance instead of
            // opening a second one.
            if (TradeClientAppBuy.Library.Global.HtForm["fundsTransfer"] == null)
            {
                fundsTransfer = new FundsTransfer((string)TradeClientAppBuy.Library.Global.HTConfig["AddressTransfer"]);
                fundsTransfer.Show();
                TradeClientAppBuy.Library.Global.HtForm.Add("fundsTransfer", fundsTransfer);
            }
            else
            {
                fundsTransfer = (FundsTransfer)TradeClientAppBuy.Library.Global.HtForm["fundsTransfer"];
                // Setting WindowState to Normal undoes a minimize before Activate brings the
                // window to the front.
                fundsTransfer.WindowState = FormWindowState.Normal;
                fundsTransfer.Activate();
            }
		}
		#endregion

        #region 功能模块四．持仓查询子功能

        /// <summary>
        /// Resets the holdings tab to the summary grid and sets IsFTime, so the first switch to the
        /// detail view triggers a fresh detail query instead of only re-filtering.
        /// </summary>
        private void QueryHoldingInfoLoad()
        {
            IsFTime = true;
            radioHdCollect.Checked = true;
            radioHdDetail.Checked = false;
            dgHoldingCollect.Visible = true;
            dgHoldingDetail.Visible = false;
            // The request carries only the logged-in UserID; commodity and transaction filtering
            // is applied locally in DgHoldingFill.
            HoldingQueryRequestVO holdingQueryRequestVO = new HoldingQueryRequestVO();
            holdingQueryRequestVO.UserID = TradeClientAppBuy.Library.Global.UserID;
            // Must be assigned before queuing, because QueryHoldingInfo invokes dgHoldingFill.
            dgHoldingFill = new DateSetCallback(DgHoldingFill);
            EnableControls(false, "数据查询中");
            WaitCallback WCallQueryBreedInfo = new WaitCallback(QueryHoldingInfo);
            ThreadPool.QueueUserWorkItem(WCallQueryBreedInfo, holdingQueryRequestVO);
        }
        /// <summary>
        /// Pool-thread worker: fetches the holdings DataSet and marshals it to DgHoldingFill on the
        /// UI thread, waiting until the fill completes.
        /// </summary>
        private void QueryHoldingInfo(object _holdingQueryRequestVO)
        {
            HoldingQueryRequestVO requestVO = (HoldingQueryRequestVO)_holdingQueryRequestVO;
            DataSet holdingDataSet = dataProcess.QueryHoldingInfo(requestVO);
            HandleCreated();
            object[] objArr = new object[1];
            objArr[0] = holdingDataSet;
            this.Invoke(dgHoldingFill, objArr);
        }
        /// <summary>
        /// Loads the holding details from the server. The buy/sell combo is rebuilt with an "all"
        /// entry at index 0, selected before the other two are added; indexes 1 and 2 select
        /// BuySellStrArr[1] and [2] in the filters.
        /// </summary>
        private void QueryHoldingDetailInfoLoad()
        {
            comboB_SF5.Items.Clear();
            comboB_SF5.Items.Add("全部");
            comboB_SF5.SelectedIndex = 0;
            comboB_SF5.Items.Add("买入");
            comboB_SF5.Items.Add("卖出");
            HoldingDetailRequestVO holdingDetailRequestVO = new HoldingDetailRequestVO();
            holdingDetailRequestVO.UserID = TradeClientAppBuy.Library.Global.UserID;
            // The detail callback is stored before the worker is queued, because
            // QueryHoldingDetailInfo invokes dgHoldingDetailFill.
            dgHoldingDetailFill = new DateSetCallback(DgHoldDetailFill);
            WaitCallback WCallQueryBreedInfo = new WaitCallback(QueryHoldingDetailInfo);
            EnableControls(false, "数据查询中");
            ThreadPool.QueueUserWorkItem(WCallQueryBreedInfo, holdingDetailRequestVO);
        }
        /// <summary>
        /// Pool-thread worker for the detail query; it mirrors QueryHoldingInfo but returns the
        /// DataSet through dgHoldingDetailFill.
        /// </summary>
        private void QueryHoldingDetailInfo(object _holdingDetailRequestVO)
        {
            HoldingDetailRequestVO requestVO = (HoldingDetailRequestVO)_holdingDetailRequestVO;
            DataSet holdingDetailDataSet = dataProcess.QueryHoldingDetailInfo(requestVO);
            HandleCreated();
            object[] objArr = new object[1];
            objArr[0] = holdingDetailDataSet;
            this.Invoke(dgHoldingDetailFill, objArr);
        }
        /// <summary>
        /// Binds the "Holding" table to the summary grid through a filtered DataView. It adds the
        /// totals row, then applies per-column header, width, format, sort and visibility settings
        /// from holdingItemInfo.
        /// </summary>
        private void DgHoldingFill(DataSet holdingDataSet)
        {
            DataView dataView = new DataView(holdingDataSet.Tables["Holding"]);
            // The always-true " 1=1 " seed lets every optional condition be appended with a
            // leading " and " without tracking whether it is the first.
            string rowFilter = " 1=1 ";
            // Index 0 of each combo box means no filter on that field.
            if (comboCommodityF4.SelectedIndex != 0)
            {
                // Single quotes are doubled so the text stays inside the filter's string literal,
                // e.g. O'K becomes 'O''K'.
                rowFilter += " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            }
            if (comboTrancF4.SelectedIndex != 0)
            {
                rowFilter += " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";
            }
            dataView.RowFilter = rowFilter;
            dgHoldingCollect.DataSource = dataView;
            // The totals row is added before the columns are configured, so it is shown with the
            // same header and format settings as the data rows.
            DataViewAddHoldingSum(dataView);
            for (int cols = 0; cols < dgHoldingCollect.Columns.Count; cols++)
            {
                // Column settings are looked up by the grid column name, which comes from the
                // DataTable column name. Columns without an entry keep their default settings and
                // stay visible.
                TradeClientAppBuy.Library.ColItemInfo colItemInfo = (TradeClientAppBuy.Library.ColItemInfo)holdingItemInfo.m_htItemInfo[dgHoldingCollect.Columns[cols].Name];
                if (colItemInfo != null)
                {
                    dgHoldingCollect.Columns[cols].HeaderText = colItemInfo.name;
                    dgHoldingCollect.Columns[cols].MinimumWidth = colItemInfo.width;
                    // FillWeight is given the same value as the minimum width, so in fill mode
                    // columns share extra space in proportion to their configured widths.
                    dgHoldingCollect.Columns[cols].FillWeight = colItemInfo.width;
                    dgHoldingCollect.Columns[cols].DefaultCellStyle.Format = colItemInfo.format;
                    // Only columns whose sortID is 1 can be sorted by clicking their header.
                    if (colItemInfo.sortID == 1)
                    {
                        dgHoldingCollect.Columns[cols].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgHoldingCollect.Columns[cols].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }         
                    // m_strItems.Contains is a substring test on the configured item string, so a
                    // column is hidden only when its name appears nowhere in that string.
                    if (!holdingItemInfo.m_strItems.Contains(dgHoldingCollect.Columns[cols].Name))
                    {
                        dgHoldingCollect.Columns[cols].Visible = false;
                    }
                }
            }
            HjF5HoldingCollect(dgHoldingCollect);
            EnableControls(true, "数据查询完毕");
        }
        /// <summary>
        /// Detail counterpart of DgHoldingFill. It reads the "HoldingDetail" table and also filters
        /// on B_S when the buy/sell combo selects index 1 or 2.
        /// </summary>
        private void DgHoldDetailFill(DataSet holdingDetailDataSet)
        {
            DataView dataView = new DataView(holdingDetailDataSet.Tables["HoldingDetail"]);
            string rowFilter = " 1=1 ";
            if (comboCommodityF4.SelectedIndex != 0)
            {
                rowFilter = rowFilter + " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            }
            if (comboTrancF4.SelectedIndex != 0)
            {
                rowFilter = rowFilter + " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";
            }
            if (comboB_SF5.SelectedIndex == 1)
            {
                // Index 1 matches rows whose B_S equals BuySellStrArr[1], and index 2 matches
                // BuySellStrArr[2]; index 0 adds no B_S condition.
                rowFilter = rowFilter + " and B_S = '" + TradeClientAppBuy.Library.Global.BuySellStrArr[1] + "' ";
            }
            else if (comboB_SF5.SelectedIndex == 2)
            {
                rowFilter = rowFilter + " and B_S = '" + TradeClientAppBuy.Library.Global.BuySellStrArr[2] + "' ";
            }
            dataView.RowFilter = rowFilter;
            dgHoldingDetail.DataSource = dataView;
            // Adds the detail totals row before the column settings are applied, as DgHoldingFill
            // does.
            DataViewAddDetailHoldingSum(dataView);
            for (int cols = 0; cols < dgHoldingDetail.Columns.Count; cols++)
            {
                TradeClientAppBuy.Library.ColItemInfo colItemInfo = (TradeClientAppBuy.Library.ColItemInfo)holdingDetailItemInfo.m_htItemInfo[dgHoldingDetail.Columns[cols].Name];
                if (colItemInfo != null)
                {
                    dgHoldingDetail.Columns[cols].HeaderText = colItemInfo.name;
                    dgHoldingDetail.Columns[cols].MinimumWidth = colItemInfo.width;
                    dgHoldingDetail.Columns[cols].FillWeight = colItemInfo.width;
                    dgHoldingDetail.Columns[cols].DefaultCellStyle.Format = colItemInfo.format;

                    if (colItemInfo.sortID == 1)
                    {
                        dgHoldingDetail.Columns[cols].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgHoldingDetail.Columns[cols].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Same substring-based visibility rule as the summary grid, using
                    // holdingDetailItemInfo.
                    if (!holdingDetailItemInfo.m_strItems.Contains(dgHoldingDetail.Columns[cols].Name))
                    {
                        dgHoldingDetail.Columns[cols].Visible = false;
                    }
                }
            }
            EnableControls(true, "数据查询完毕");
        }
        /// <summary>
        /// Re-filters the summary grid locally, without a new server query, when a filter combo or
        /// the view radio changes. It then rebuilds the totals row for the rows that remain
        /// visible.
        /// </summary>
        private void QueryF4()
        {
            string rowFilter = " 1=1 ";
            // With no commodity selected, the filter explicitly excludes the totals row; a chosen
            // commodity excludes it anyway, because the totals row's CommodityID never equals a
            // commodity name.
            string filter = " and CommodityID <> '合计' ";
            if (comboCommodityF4.SelectedIndex != 0)
            {
                filter = " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            }
            rowFilter += filter;
            if (comboTrancF4.SelectedIndex != 0)
            {
                rowFilter = rowFilter + " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";
            }
            // DataSource is null until DgHoldingFill has bound a view, so the method does nothing
            // before the first load.
            DataView dataView = (DataView)(dgHoldingCollect.DataSource);
            if (dataView == null)
            {
                return;
            }
            // The old totals row is removed before refiltering, so the new filter cannot hide it,
            // and DataViewAddHoldingSum adds a fresh one afterwards. The totals row is found by
            // its CommodityID, so any sort order works.
            for (int i = dataView.Count - 1; i >= 0; i--)
            {
                // Scanning backwards keeps the indexes that are still to be visited valid after a
                // Delete shifts later rows down.
                if (dataView[i].Row["CommodityID"].ToString() == "合计")
                {
                    // Deletion must be allowed on the view explicitly before Delete is called.
                    dataView.AllowDelete = true;
                    dataView.Delete(i);
                }
            }
            // The new filter is applied only after the old totals row is gone, so the sums
            // computed next cover exactly the rows this filter leaves visible.
            dataView.RowFilter = rowFilter;
            DataViewAddHoldingSum(dataView);
            // Called after the totals row is rebuilt, so it sees the final set of rows.
            HjF5HoldingCollect(dgHoldingCollect);
        }
        /// <summary>
        /// Detail counterpart of QueryF4: it deletes the old totals row, applies the commodity,
        /// transaction and buy/sell filters, and rebuilds the totals. Nothing happens when the grid
        /// has not been bound yet.
        /// </summary>
        private void QueryDetailF4()
        {
            string rowFilter = " 1=1 ";
            if (comboCommodityF4.SelectedIndex != 0)
            {
                rowFilter = rowFilter + " and CommodityID = '" + comboCommodityF4.Text.Replace("'", "''") + "'";
            }
            if (comboTrancF4.SelectedIndex != 0)
            {
                rowFilter = rowFilter + " and TransactionsCode= '" + comboTrancF4.Text.Replace("'", "''") + "'";
            }
            if (comboB_SF5.SelectedIndex == 1)
            {
                rowFilter = rowFilter + " and B_S='" + TradeClientAppBuy.Library.Global.BuySellStrArr[1] + "' ";
            }
            else if (comboB_SF5.SelectedIndex == 2)
            {
                rowFilter = rowFilter + " and B_S='" + TradeClientAppBuy.Library.Global.BuySellStrArr[2] + "' ";
            }
            DataView dataView = (DataView)(dgHoldingDetail.DataSource);
            if (dataView != null)
            {
                // The backwards scan removes the totals row wherever sorting has placed it before
                // the filter changes.
                for (int i = dataView.Count - 1; i >= 0; i--)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
                dataView.RowFilter = rowFilter;
                DataViewAddDetailHoldingSum(dataView);
            }
        }
        /// <summary>
        /// Commodity or transaction filter change: it re-filters whichever grid the radio buttons
        /// select. Nothing happens while LoadFlag or QueryHoldingInfoFlag is set.
        /// </summary>
        private void comboCommodityF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadFlag || QueryHoldingInfoFlag)
            {
                return;
            }
            if (radioHdCollect.Checked == true)
            {
                QueryF4();
            }
            else if (radioHdDetail.Checked == true)
            {
                QueryDetailF4();
            }
        }
        /// <summary>
        /// Switching between the summary and detail views. The summary branch resets the commodity
        /// filter to "all", re-filters and hides the buy/sell controls. The detail branch loads
        /// from the server only the first time after QueryHoldingInfoLoad, while IsFTime is set,
        /// and re-filters locally afterwards.
        /// </summary>
        private void DtatViewIsVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadFlag || QueryHoldingInfoFlag)
            {
                return;
            }
            if (radioHdCollect.Checked == true)
            {
                comboCommodityF4.SelectedIndex = 0;
                QueryF4();
                dgHoldingCollect.Visible = true;
                dgHoldingDetail.Visible = false;
                labelB_SF5.Visible = false;
                comboB_SF5.Visible = false;
            }
            else if (radioHdDetail.Checked == true)
            {
                // IsFTime is cleared right after the detail load is queued, so later switches
                // reuse the already-bound detail view.
                if (IsFTime)
                {
                    QueryHoldingDetailInfoLoad();
                    IsFTime = false;
                }
                else
                {
                    QueryDetailF4();
                }
                dgHoldingCollect.Visible = false;
                dgHoldingDetail.Visible = true;
                labelB_SF5.Visible = true;
                comboB_SF5.Visible = true;
            }
        }
        /// <summary>
        /// 持仓统计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddHoldingSum(DataView dataView)
        {
            //必须支持删除、添加
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                //最后一行为合计行，才删除
                dataView.AllowDelete = true;
                // Removes the existing totals row first, so it is not added into the new sums. It
                // uses the last row directly when the totals row sits there after sorting, and
                // otherwise searches the whole view.
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // Totals are added only when at least two rows are visible; a single row or an empty
            // view gets no totals row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                //处理数据，得到统计值
                int intGoodsQtySum = 0;
                double dblMarginSum = 0;
                double dblNewPriceLPSum = 0;
                double dblMarketValueSum = 0;
                
                #region 统计
                // AutoID exists only as a sort key. It is added to the table once and reused on
                // later calls.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Data rows get AutoID 1 and the totals row gets 100, so sorting by AutoID
                    // ascending always puts the totals row last.
                    dataView[i].Row["AutoID"] = 1;

                    // Values are parsed from their text form; a null cell (DBNull, whose text is
                    // empty) or non-numeric text makes Parse throw, and nothing in this method
                    // catches it.
                    intGoodsQtySum += int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    dblMarginSum += double.Parse(dataView[i].Row["Margin"].ToString());
                    dblNewPriceLPSum += double.Parse(dataView[i].Row["NewPriceLP"].ToString());
                    dblMarketValueSum += double.Parse(dataView[i].Row["MarketValue"].ToString());
                }
                #endregion

                #region 合计
                // AddNew appends a row that is counted in dataView.Count, so Count - 1 below is
                // the number of data rows, e.g. 3 data rows give "共3条".
                DataRowView dataRowViewCollect = dataView.AddNew();

                dataRowViewCollect["CommodityID"] = "合计";
                dataRowViewCollect["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                dataRowViewCollect["GoodsQty"] = intGoodsQtySum;
                // The sums are written as "n"-formatted text: two decimals with group separators,
                // e.g. 12345.6 becomes "12,345.60".
                dataRowViewCollect["Margin"] = dblMarginSum.ToString("n");
                dataRowViewCollect["NewPriceLP"] = dblNewPriceLPSum.ToString("n");
                dataRowViewCollect["MarketValue"] = dblMarketValueSum.ToString("n");

                dataRowViewCollect["AutoID"] = 100;
                // A hidden column mapping keeps AutoID out of the columns the bound grid
                // generates.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // AutoID first keeps the totals row last; within the data rows, the order is by
                // transaction code, then by commodity.
                dataView.Sort = " AutoID ASC, " +
                    " TransactionsCode ASC, " +
                    " CommodityID ASC ";
                #endregion

                HjF5(dgHoldingCollect);
            }
        }
        /// <summary>
        /// 持仓明细统计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddDetailHoldingSum(DataView dataView)
        {
            //必须支持删除、添加
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                //最后一行为合计行，才删除
                dataView.AllowDelete = true;
                // Same removal rule as DataViewAddHoldingSum: the last row is deleted directly if
                // it is the totals row, and otherwise the view is searched.
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // As in the summary view, the totals row is added only when at least two rows are
            // visible.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                //处理数据，得到统计值
                int intGoodsQtySum = 0;
                // The detail totals sum Cur_Open, GoodsQty and Margin; the summary view sums
                // NewPriceLP and MarketValue instead of Cur_Open.
                int intCur_OpenSum = 0;
                double dblMarginSum = 0;

                #region 统计
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Marks each data row with AutoID 1 so the totals row, tagged 100 below, sorts
                    // after all of them.
                    dataView[i].Row["AutoID"] = 1;
                    intGoodsQtySum += int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    // Same text-parse rule as the summary sums: an empty or non-numeric Cur_Open
                    // cell makes int.Parse throw.
                    intCur_OpenSum += int.Parse(dataView[i].Row["Cur_Open"].ToString());
                    dblMarginSum += double.Parse(dataView[i].Row["Margin"].ToString());
                }
                #endregion

                #region 合计

                // The new row is counted in dataView.Count, so the Count - 1 below equals the
                // number of data rows.
                DataRowView dataRowViewCollect = dataView.AddNew();

                dataRowViewCollect["CommodityID"] = "合计";
                dataRowViewCollect["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                dataRowViewCollect["Cur_Open"] = intCur_OpenSum;
                dataRowViewCollect["GoodsQty"] = intGoodsQtySum;
                dataRowViewCollect["Margin"] = dblMarginSum.ToString("n");

                // Tagging the totals row with 100 and sorting by AutoID ascending keeps it at the
                // bottom of the detail grid.
                dataRowViewCollect["AutoID"] = 100;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                dataView.Sort = " AutoID ASC, " +
                    " TransactionsCode ASC, " +
                    " CommodityID ASC ";

                #endregion

                HjF5(dgHoldingDetail);
            }
        }
        /// <summary>
        /// A click on a summary-grid cell shows a hint in displayInfo: columns 2–3 show one
        /// double-click hint and columns 4–5 another. Header clicks (index -1), column 0 and any
        /// other column show nothing.
        /// </summary>
        private void dgHoldingCollect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    FillInfoText("双击可以市场最高买价产生该藏品的卖出信息", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
                }
                else if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    FillInfoText("双击可以市场最低卖价产生该藏品的卖出信息", TradeClientAppBuy.Library.Global.RightColor, displayInfo);
                }
            }
        }
        #endregion
    }
}
