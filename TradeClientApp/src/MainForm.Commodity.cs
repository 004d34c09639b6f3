/*
 * Fills the market, commodity and transaction-code combo boxes from the dsCommodity and
 * dsTransactions tables, and shares them with the MFF3, MFF4, MFF5, MFF7 and MFF8 objects. It also
 * handles the toolbar and quote-panel events of the main form. The load methods only append items,
 * so the refresh methods must clear every combo, reload the DataSet from XML and then call the
 * matching load method, in that order. Commodity details are cached in MFF7.htCommodity through
 * GetCommodityInfo. Quote and commodity lookups run on thread-pool threads and hand their results
 * to the UI thread through Invoke. The trade-mode tables in dataProcess decide which buy, sell,
 * radioO and radioL buttons are enabled.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using TradeInterface;
using System.Threading;
using System.Runtime.InteropServices;

using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;

using System.Diagnostics;
using TradeVersionInfo;
using ToolsLibrary;

namespace TradeClientApp
{
	public partial class MainForm : Form, IMainformBase
	{
		/// <summary>
		/// Returns the selected market's value only when the combo is not on StrAll and more than
		/// one market exists; otherwise it returns an empty string, so with a single market in
		/// MarketHT the result is always "".
		/// </summary>
		public string GetCurrentMarKetID()
		{
			string marketID = string.Empty;
			if(!comboMarKet.Text.Equals(StrAll) && Global.MarketHT.Count > 1)
			{
				marketID = comboMarKet.SelectedValue.ToString();
			}
			return marketID;
		}

		/// <summary>
		/// With several markets, a row matches only when both its code and its MarKet column equal
		/// the marketID field; with a single market the code alone decides. The method scans all
		/// rows linearly and returns false when nothing matches.
		/// </summary>
		public bool CheckCommodity(string commodityCode)
		{
			bool ret = false;

			if(Global.MarketHT.Count > 1)
			{
				foreach(DataRow row in dsCommodity.Tables[0].Rows)
				{
					if(row["commodityCode"].ToString().Equals(commodityCode) && 
						row["MarKet"].ToString().Equals(marketID))
						return true;
				}
			}
			else
			{
				foreach(DataRow row in dsCommodity.Tables[0].Rows)
				{
					if(row["commodityCode"].ToString().Equals(commodityCode))
						return true;
				}
			}

			return ret;
		}

		/// <summary>
		/// Looks in the MFF7.htCommodity cache first and queries dataProcess with the current
		/// marketID field on a miss or a null entry. It is called from a pool thread (GetCom) and
		/// from the UI thread (fillGNInfo), so the ContainsKey recheck and the swallowed exceptions
		/// keep a second Add of the same key from escaping. A null query result is returned but
		/// never stored, so the next call queries again.
		/// </summary>
		public CommodityInfo GetCommodityInfo(string commodityID)
		{
			CommodityInfo commodityInfo = new CommodityInfo();
			if (!MFF7.htCommodity.ContainsKey(commodityID) || 
                MFF7.htCommodity[commodityID] == null)
			{
				commodityInfo = dataProcess.QueryCommodityInfo(marketID, commodityID);
				if (commodityInfo != null && !MFF7.htCommodity.ContainsKey(commodityID))
				{ 
					try
					{
                        MFF7.htCommodity.Add(commodityID, commodityInfo);
					}
					catch(System.ArgumentException exp)
					{}
					catch(Exception exp)
					{}
				}
			}
			else
			{
				commodityInfo = (CommodityInfo)MFF7.htCommodity[commodityID];
			}

			return commodityInfo;
		}

		/// <summary>
		/// 填充市场下拉框
		/// </summary>
		private void ComboMarKetLoad()
		{
			// Each AddValue is bound through the Display and Value member names set below: the
			// short name is shown and the market ID is the selected value.
			ArrayList relist = new ArrayList();

			if(Global.MarketHT != null)
			{
				foreach (DictionaryEntry de in Global.MarketHT)
				{
					MarkeInfo mkInfo = (MarkeInfo)de.Value;
					if (mkInfo != null)
					{
						relist.Add(new AddValue(mkInfo.ShortName, mkInfo.MarketID));
					}
				}
			
				comboMarKet.DisplayMember = "Display";
				comboMarKet.ValueMember = "Value";
				// Detaches the old binding before the new list is attached.
				comboMarKet.DataSource = null;
				comboMarKet.DataSource = relist;
			}
			// Needs at least one entry in the combo, because setting index 0 on an empty combo
			// throws. This line runs even when MarketHT is null.
			comboMarKet.SelectedIndex = 0;

			//清空
			labTrancCode.Visible = false;
			// In market mode every transaction-code selector on this form and on MFF4, MFF5 and
			// MFF8 is hidden, and the market selector is shown instead.
			tbTranc.Visible = false;
			comboTranc.Visible = false;
			MFF4.labelTrancF3.Visible = false;
			MFF4.comboTrancF3.Visible = false;
			MFF5.labelTrancF4.Visible = false;
			MFF5.comboTrancF4.Visible = false;
			MFF8.labelTrancF6.Visible = false;
			MFF8.comTranc.Visible = false;
		
			labelMarKet.Visible = true;
			comboMarKet.Visible = true;
			
		}

		/// <summary>
		/// 装载商品
		/// </summary>
		private void ComboCommodityLoad()
		{
			// Only appends, so callers clear the combos first, as comboCommodityRefresh does.
			// count tracks only the codes that reach comboCommodity. The first pass keeps rows
			// whose Flag is true; if comboCommodity ends up with nothing, a second pass ignores
			// Flag.
			int count = 0;
			// StrAll goes only into the F2, F3 and F4 query combos. comboCommodityF5 and
			// comboCommodity hold codes only, so their index 0 is a real commodity.
			MFF3.comboCommodityF2.Items.Add(StrAll);
			MFF4.comboCommodityF3.Items.Add(StrAll);
			MFF5.comboCommodityF4.Items.Add(StrAll);
			
			foreach(DataRow row in dsCommodity.Tables[0].Rows)
			{
				if(Global.MarketHT.Count > 1)//判断市场个数
				{
					if((bool)row["Flag"])
					{
						// When queryMarketID is set, only rows of that market enter every combo,
						// all of them as bare codes.
						if( queryMarketID != null && queryMarketID.Length > 0)
						{
							if (row["MarKet"].ToString().Equals(queryMarketID))
							{
								MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
								MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
								MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
								MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
								comboCommodity.Items.Add(row["commodityCode"].ToString());
								count++;
							}
						}
						else
						{
							MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
							MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
							MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
							// Without a query market, MFF7's combo gets "market_code" keys, so one
							// code in two markets stays distinct; for example, market "01" with
							// code "CU" becomes "01_CU". The main combo takes only rows of the
							// marketID field.
							MFF7.comboCommodityF5.Items.Add(row["MarKet"].ToString()+"_"+row["commodityCode"].ToString());
							if(row["MarKet"].ToString().Equals(marketID))
							{
								comboCommodity.Items.Add(row["commodityCode"].ToString());
								count ++;
							}
						}
					}			
				}
				else
				{
					if((bool)row["Flag"])
					{
						MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
						MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
						MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
						MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
						comboCommodity.Items.Add(row["commodityCode"].ToString());
						count ++;
					}			
				}
			}
			// This fallback runs when every row is unflagged or no flagged row belongs to the
			// current market. It uses the same market rules as the first pass, but without the
			// Flag test.
			if(count == 0)
			{
				foreach(DataRow row in dsCommodity.Tables[0].Rows)
				{
					if(Global.MarketHT.Count>1)//判断市场个数
					{
						if( queryMarketID != null && queryMarketID.Length > 0)
						{
							if (row["MarKet"].ToString().Equals(queryMarketID))
							{
								MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
								MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
								MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
								MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
								comboCommodity.Items.Add(row["commodityCode"].ToString());
								count++;
							}
						}
						else
						{
							MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
							MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
							MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
							MFF7.comboCommodityF5.Items.Add(row["MarKet"].ToString()+"_"+row["commodityCode"].ToString());
							if(row["MarKet"].ToString().Equals(marketID))
							{
								comboCommodity.Items.Add(row["commodityCode"].ToString());
								count ++;
							}
						}			
					}
					else
					{
						MFF3.comboCommodityF2.Items.Add(row["commodityCode"].ToString());
						MFF4.comboCommodityF3.Items.Add(row["commodityCode"].ToString());
						MFF5.comboCommodityF4.Items.Add(row["commodityCode"].ToString());
						MFF7.comboCommodityF5.Items.Add(row["commodityCode"].ToString());
						comboCommodity.Items.Add(row["commodityCode"].ToString());
						count ++;
					}			
				}
			}

			// On the three query combos, index 0 is StrAll, so each query starts unfiltered.
			if (MFF3.comboCommodityF2.Items.Count > 0)
			{
				MFF3.comboCommodityF2.SelectedIndex = 0;
			}
			if(MFF4.comboCommodityF3.Items.Count > 0)
			{
				MFF4.comboCommodityF3.SelectedIndex = 0;
			}
			if(MFF5.comboCommodityF4.Items.Count > 0)
			{
				MFF5.comboCommodityF4.SelectedIndex = 0;
			}
			if(MFF7.comboCommodityF5.Items.Count > 0)
			{
				MFF7.comboCommodityF5.SelectedIndex = 0;
			}

			if (comboCommodity.Items.Count > 0)
			{
				// currentCommodity, which refreshGNCommodity and fillGNInfo use for quotes,
				// follows the first commodity in the list.
				currentCommodity = comboCommodity.Items[0].ToString();
				comboCommodity.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 填充买卖盘状太下拉框
		/// </summary>
		private void ComBSLoad()
		{
			//委托查询
			MFF3.comboB_SF3.Items.Clear();
			// The order StrAll, StrBuy, StrSale makes index 0 mean no buy/sell filter.
			MFF3.comboB_SF3.Items.Add(StrAll);
			MFF3.comboB_SF3.Items.Add(StrBuy);
			MFF3.comboB_SF3.Items.Add(StrSale);
			MFF3.comboB_SF3.SelectedIndex = 0;

			//持仓查询
			MFF5.radioHdCollect.Checked = true;
			MFF5.radioHdDetail.Checked  = false;
			MFF5.dgHoldingCollect.Visible = true;
			MFF5.dgHoldingDetail.Visible = false;
		}

		/// <summary>
		/// 装载交易部门
		/// </summary>
		private void ComboTrancLoad()
		{
			// Same two-pass scheme as ComboCommodityLoad: flagged rows first, then every row if
			// none was flagged.
			int count = 0;
			MFF3.comboTrancF2.Items.Add(StrAll);
			MFF4.comboTrancF3.Items.Add(StrAll);
			MFF5.comboTrancF4.Items.Add(StrAll);
					
			foreach(DataRow row in dsTransactions.Tables[0].Rows)
			{
				if((bool)row["Flag"])
				{
					string TrancCode = row["TransactionsCode"].ToString();
					// comboTranc gets only the last two characters of codes longer than two
					// characters that differ from Global.FirmID; for example, "1234501" becomes
					// "01". The firm's own code and short codes still go into the three query
					// combos.
					if( !Global.FirmID.Equals(TrancCode) && TrancCode.Length > 2)
					{					
						comboTranc.Items.Add(TrancCode.Substring(TrancCode.Length - 2));
					}
					
					MFF3.comboTrancF2.Items.Add(TrancCode);
					MFF4.comboTrancF3.Items.Add(TrancCode);
					MFF5.comboTrancF4.Items.Add(TrancCode);
					
					count++;
				}
			}
			if(count == 0)
			{
				foreach(DataRow row in dsTransactions.Tables[0].Rows)
				{
					string TrancCode = row["TransactionsCode"].ToString();
					if( !Global.FirmID.Equals(TrancCode) && TrancCode.Length > 2)
					{					
						comboTranc.Items.Add(TrancCode.Substring(TrancCode.Length - 2));
					}
					
					MFF3.comboTrancF2.Items.Add(TrancCode);
					MFF4.comboTrancF3.Items.Add(TrancCode);
					MFF5.comboTrancF4.Items.Add(TrancCode);
					
					count++;
				}
			}

			// comboTranc can stay empty, so it is guarded. The three query combos always hold
			// StrAll, so index 0 is always valid there.
			if (comboTranc.Items.Count > 0)
			{
				comboTranc.SelectedIndex = 0;
			}
			//委托查询
			MFF3.comboTrancF2.SelectedIndex = 0;
			//成交查询
			MFF4.comboTrancF3.SelectedIndex = 0;
			//持仓查询
			MFF5.comboTrancF4.SelectedIndex = 0;
		}

		/// <summary>
		/// Clear, reload from XML, then load: skipping the clear would append a second copy of
		/// every code.
		/// </summary>
		public void comboCommodityRefresh()
		{
			this.comboCommodity.Items.Clear();
			this.comboCommodity.Text = "";

			MFF3.comboCommodityF2.Items.Clear();
			MFF4.comboCommodityF3.Items.Clear();
			MFF5.comboCommodityF4.Items.Clear();
			MFF7.comboCommodityF5.Items.Clear();

			dsCommodity = XmlCommodity.GetDataSetByXml();

			ComboCommodityLoad();
		}


		/// <summary>
		/// Same clear, reload, load order as comboCommodityRefresh, this time for the
		/// transaction-code combos.
		/// </summary>
		public void comboTrancRefresh()
		{
			this.comboTranc.Items.Clear();

			MFF3.comboTrancF2.Items.Clear();
			MFF4.comboTrancF3.Items.Clear();
			MFF5.comboTrancF4.Items.Clear();

			dsTransactions = XmlTransactions.GetDataSetByXml();
			ComboTrancLoad();
		}


		#region 控件事件

		#region 菜单事件
		//交易电子单
		private void toolStripButtonBill_Click(object sender, EventArgs e)
		{
			// Instance() supplies the window object. Each click sets TopMost again and the
			// back-reference to this form before showing it.
			billOrder = BillOrder.Instance();
			billOrder.TopMost = true;
			billOrder.m_MainForm = this;
			// Handle first, as Program.Main makes the main window's: Load then runs with its thread known.
			IntPtr handle = billOrder.Handle;
			billOrder.Show();
		}

		//条件单
		private void toolStripButtonCon_Click(object sender, EventArgs e)
		{
			// A minimized condition-order window is only restored; none of the setup below runs
			// again for it.
			if( conditionOrder != null && conditionOrder.WindowState == FormWindowState.Minimized)
			{
				conditionOrder.WindowState = FormWindowState.Normal ;
				return;
			}
			conditionOrder = ConditionOrder.Instance();
			conditionOrder.TopMost = true;
			conditionOrder.m_MainForm = this;
			conditionOrder.isQueryPageData = MFF2.isConditionOrder;
			conditionOrder.StartPosition = FormStartPosition.Manual;
			Rectangle rectM = Screen.PrimaryScreen.WorkingArea;//得到工作区矩形
			int x, y;
			// The window sits bottom-aligned above a gap as tall as statusInfo and is centred
			// horizontally. For example, in a 1024x738 working area with a 600x200 window and a
			// 22-pixel status strip, x = 212 and y = 516.
			y = rectM.Height - conditionOrder.Height - statusInfo.Height;
			x = (Screen.PrimaryScreen.WorkingArea.Width - conditionOrder.Width) / 2;//水平居中
			conditionOrder.Location = new Point(x,y);
			IntPtr handle = conditionOrder.Handle;
			conditionOrder.Show();
			// QueryConditionInfoFlag limits the initial load of condition-order data (page 0) to
			// the first open that finds it set; it is then cleared.
			if(QueryConditionInfoFlag)
			{
				conditionOrder.QueryConditionOrderInfoLoad(0);
				QueryConditionInfoFlag = false;
			}
			conditionOrder.isHideCondition = false;
		}

		//报单
		private void toolStripButtonOrder_Click(object sender, EventArgs e)
		{
			formOrder = FormOrder.Instance();
			formOrder.TopMost = true;
			formOrder.m_MainForm = this;
			IntPtr handle = formOrder.Handle;
			formOrder.Show();
		}

		//疯狂报单
		private void toolStripButtonCO_Click(object sender, EventArgs e)
		{
			crazyOrder = CrazyOrder.Instance();
			crazyOrder.TopMost = true;
			crazyOrder.m_MainForm = this;
			IntPtr handle = crazyOrder.Handle;
			crazyOrder.Show();
		}

		//设置
		private void toolStripButtonSet_Click(object sender, EventArgs e)
		{
			// Opened modally with argument 0 and this form as owner reference.
			UserSet userSet = new UserSet(this,0);
			userSet.TopMost = true;
			userSet.ShowDialog();
		}

		//锁定
		private void toolStripButtonLock_Click(object sender, EventArgs e)
		{
			// ax is invoked only when it is set; LockSet(false) runs either way.
			if( ax != null)
			{
				ax.Invoke(sender,e);
			}

			LockSet(false);
		}

		//退出
		private void toolStripButtonExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//关于
		private void toolStripButtonAbout_Click(object sender, EventArgs e)
		{
			AboutForm about = new AboutForm();
			about.ShowDialog();
		}

		//帮助
		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
		}



        private void toolStripButtonMsg_Click(object sender, EventArgs e)
        {
            // Opening the broadcast window clears the pending-broadcast flag and restores the
            // toolbar icon.
            Global.broadcastFlag = false;
            toolStripButtonMsg.Image = (Image)Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
            broadcast.Show();
        }




		#endregion


		#region
		private void statusInfo_SizeChanged(object sender, EventArgs e)
		{
			// The info panel takes the width left after the user, status and time panels, minus a
			// fixed 22; for example, 800 - 150 - 100 - 120 - 22 = 408.
			info.Width = statusInfo.Width - user.Width - status.Width - time.Width - 22;
		}

		//单选买盘的时候提示信息
		private void radioB_Enter(object sender, EventArgs e)
		{
			// The buy and sell radios show the same hint, built from the buy and sell strings.
			string tips = String.Format(OneTwoInfo,StrBuy,StrSale);
			FillInfoText(tips,Global.RightColor,displayInfo);
		}

		//单选卖盘的时候提示
		private void radioS_Enter(object sender, EventArgs e)
		{
			string tips = String.Format(OneTwoInfo,StrBuy,StrSale);
			FillInfoText(tips,Global.RightColor,displayInfo);
		}

		//开平仓改变提示
		private void gbCloseMode_Enter(object sender, EventArgs e)
		{
			// The hint is built from the first two entries of Global.TimeFlagStrArr.
			string tips = String.Format(OneTwoInfo,Global.TimeFlagStrArr[0],Global.TimeFlagStrArr[1]);
			FillInfoText(tips,Global.RightColor,displayInfo);
		}

		//定单类型改变的时候提示信息
		private void radioO_Enter(object sender, EventArgs e)
		{
			FillInfoText(Global.M_ResourceManager.GetString("TradeStr_Tsxx"),Global.RightColor,displayInfo);
		}

		/// <summary>
		/// Acts only when radioL becomes checked; unchecking leaves visibility as it was. CloseMode
		/// 3 shows the radioL price input, and unknown modes hide everything.
		/// </summary>
		public void radioL_CheckedChanged(object sender, EventArgs e)
		{
			FillInfoText(Global.M_ResourceManager.GetString("TradeStr_Tsxx"),Global.RightColor,displayInfo);

			if(radioL.Checked)
			{
				switch(IniData.GetInstance().CloseMode)
				{
					case 1://全部
						labelLPrice.Visible = false;
						numericLPrice.Visible = false;
						gbCloseMode.Visible = false;
						break;
					case 2://弹框
						labelLPrice.Visible = false;
						numericLPrice.Visible = false;
						gbCloseMode.Visible = true;
						break;
					case 3:
						labelLPrice.Visible = true;
						numericLPrice.Visible = true;
						gbCloseMode.Visible = false;
						break;
					default:
						labelLPrice.Visible = false;
						numericLPrice.Visible = false;
						gbCloseMode.Visible = false;
						break;
				}
			}
		}

		//价格 
		private void numericPrice_Enter(object sender, EventArgs e)
		{
			// At zero the whole text is selected, so typing replaces it.
			if(numericPrice.Value == 0)
			{
				numericPrice.Select(0,numericPrice.Text.Length);
			}
			// The commodity text is captured now and the lookup runs on a pool thread, so a
			// dataProcess query does not block the UI.
			WaitCallback wc = new WaitCallback(this.GetCom);
			ThreadPool.QueueUserWorkItem(wc,comboCommodity.Text);			
		}

		/// <summary>
		/// Runs on a pool thread. Invoke blocks it until CommdityInfo finishes on the UI thread.
		/// </summary>
		private void GetCom(object o)
		{
            CommodityInfo commodityInfo = this.GetCommodityInfo((string)o);
			
			commdityInfo = new CommdityInfoCallback(this.CommdityInfo);
			this.HandleCreated();
			this.Invoke(commdityInfo,new object[] {commodityInfo});
		}

		/// <summary>
		/// Runs on the UI thread. A null info leaves the price and quantity controls as they were.
		/// </summary>
		private void CommdityInfo(CommodityInfo commodityInfo)
		{
			try
			{        
				if(commodityInfo != null)
				{
					//名称
					string CommodityName = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsName");
					//交易价格档位
					string spreadpriece = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceIn");
					string TipsMessage = CommodityName + commodityInfo.CommodityName +"  " +spreadpriece + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
					FillInfoText(TipsMessage,Global.RightColor,displayInfo);

					// Decimal places come from the spread's text: "1" gives 0, "0.5" gives 1 and
					// "0.01" gives 2. Three or more fraction digits leave DecimalPlaces unchanged.
					string[] sp1 = commodityInfo.Spread.ToString().Split('.');
					if(sp1.Length == 1) 
					{
						numericPrice.DecimalPlaces = 0;
                        numericLPrice.DecimalPlaces = 0;
					}
					else if(sp1.Length == 2)
					{
						if(sp1[1].Length == 1)
						{
							numericPrice.DecimalPlaces = 1;
                            numericLPrice.DecimalPlaces = 1;
						}
						else if(sp1[1].Length == 2)
						{
							numericPrice.DecimalPlaces = 2;
                            numericLPrice.DecimalPlaces = 2;
						}
					}
					try
					{
						numericPrice.Increment = (decimal)commodityInfo.Spread;
                        numericLPrice.Increment = (decimal)commodityInfo.Spread;
					}
					catch(Exception exp1)
					{}

					//最小下单量
					if(commodityInfo.MinQty < 0.1)
					{
						numericQty.DecimalPlaces = 2;
					}
					else if(commodityInfo.MinQty < 1)
					{
						numericQty.DecimalPlaces = 1;
					}
					else
					{
						numericQty.DecimalPlaces = 0;
					}
					try
					{
						numericQty.Increment = (decimal)commodityInfo.MinQty;
					}
					catch(Exception exp2)
					{}
				}
			}
			catch(Exception ex)
			{
				WriteLog.WriteMsg(ex.StackTrace + "    " + ex.Message);
			}
		}

		#endregion




		/// <summary>
		/// 锁定系统
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void status_DoubleClick(object sender, EventArgs e)
		{
			// Acts only when connectStatus is 1. timerLock is stopped before the dialog and
			// restarted only after a successful relogin, so a cancel or a failed logon leaves it
			// off.
			if( this.connectStatus == 1 )
			{
				timerLock.Enabled = false;
				PluginInterface.Configuration cfg = new PluginInterface.Configuration();
				Hashtable ht = cfg.getSection("Systems");
				string Title = ht["Title"].ToString();
				//您与交易服务器连接已经断开 是否现在重新登陆
				string ContentCaption = Global.M_ResourceManager.GetString("TradeStr_MainForm_DisconnectedMessege");
				//确定
				string Relogin = Global.M_ResourceManager.GetString("TradeStr_MainForm_Relogin");
				//取消
				string Cancel = Global.M_ResourceManager.GetString("TradeStr_MainForm_Cancel");
				DialogResult dr = MessageBoxEx.Show(ContentCaption, Title ?? "",
					MessageBoxButtons.OKCancel,
					new string[] {Relogin +"(&O)",Cancel +"(&C)"}, 
					MessageBoxIcon.Asterisk);
				
				if (dr == DialogResult.OK)
				{	
					// Logs on again with the credentials kept in Global; the user is not asked
					// again.
					LogonRequestVO logonRequestVO = new LogonRequestVO();
					logonRequestVO.UserID              = Global.UserID;
					logonRequestVO.Password            = Global.Password;
					logonRequestVO.RegisterWord        = Global.RegisterWord;
						
					LogonResponseVO logonResponseVO = Global.TradeLibrary.Logon(logonRequestVO);
						
					// A non-zero RetCode is a failure. Its message is shown and the order controls
					// stay as they are.
					if(logonResponseVO.RetCode != 0) 
					{
						FillInfoText(logonResponseVO.RetMessage,Global.ErrorColor,displayInfo);
						return;
					}

					// Re-enables the order buttons on this form and on MFF8, plus the order
					// toolbar buttons.
					this.buttonOrder.Enabled = true;
					MFF8.buttonOrder6.Enabled = true;
					this.buttonAddPre.Enabled = true;
					this.toolStripButtonOrder.Enabled = true;
					this.toolStripButtonCO.Enabled = true;
					this.toolStripButtonBill.Enabled = true;
					this.toolStripButtonCon.Enabled = true;

					if(!timerLock.Enabled )
					{
						timerLock.Enabled = true;
					}
					//连接正常
					if( this.connectStatus != 0)
					{
						this.connectStatus = 0;
						SetStatus(null);//设置状态(正常或者连接断开)
					}

					string opeSucess = Global.M_ResourceManager.GetString("TradeStr_MainForm_ReloginSuccess");
					string LastDLTime = Global.M_ResourceManager.GetString("TradeStr_MainForm_LastLoginTime");
					string LastIP = Global.M_ResourceManager.GetString("TradeStr_MainForm_LastLoginIP");
					Notifier.Show(opeSucess,LastDLTime+logonResponseVO.LastTime+"\r\n"+LastIP+logonResponseVO.LastIP,200,6000,500);
					FillInfoText(opeSucess,Global.RightColor,displayInfo);
				}
			}
		}



		/// <summary>
		/// 定时刷新当前行情
		/// </summary>
		private void refreshGN()
		{
			// marketID is read when the work item is queued, while currentCommodity is read later
			// on the pool thread.
			WaitCallback wc = new WaitCallback(this.refreshGNCommodity);
			ThreadPool.QueueUserWorkItem(wc,marketID);			
		}

		private void refreshGNCommodity(object market)
		{
			// refreshGNFlag works as a busy marker, so a refresh is skipped while an earlier query
			// runs. It is set back to true after the catch, even when the query throws.
			if(!refreshGNFlag)
			{
				return;
			}
			try
			{
				refreshGNFlag = false;
				CommData commData = dataProcess.QueryGNCommodityInfo((string)market,currentCommodity);
                
				fillGNText = new StringObjCallback(this.fillGNInfo);
				this.HandleCreated();
				
                // A null result leaves the quote labels showing the previous data.
                if (commData != null)
                {
                    this.Invoke(fillGNText, new object[] { commData });
                }

			}
			catch(Exception e)
			{
                WriteLog.WriteMsg("查询商品行情出错：" + e.Message);
			}
			refreshGNFlag = true;
		}
		
		/// <summary>
		/// Runs on the UI thread through Invoke. It returns early without touching any label when
		/// no commodity info is found.
		/// </summary>
		private void fillGNInfo(object _commData)
		{
			CommData commData = (CommData)_commData;

			//名称
			string name = commData.CommodityName.Trim();
			//获取商品信息
			CommodityInfo commodityInfo = this.GetCommodityInfo(currentCommodity);
			if(commodityInfo == null)
			{
				return;
			}

			// A quote name shorter than two characters is replaced by the cached commodity name.
			if(name.Length < 2)
			{
				name = commodityInfo.CommodityName;
			}
			labelGNInfo.Text = commData.CommodityID.Trim() + "(" + name + ")";

			//当行情太长的时候  只显示商品ID
			if(labelGNInfo.Width > groupBoxGNCommodit.Width)
			{
				labelGNInfo.Text = commData.CommodityID.Trim();
			}

			int pointLen = 0;
			//价格档位小于1时显示2位小数
			if(commodityInfo.Spread < 1)
			{
				pointLen = 2;
			}

			//最新价
			this.labelLastV.ForeColor = ColorSet(commData.Last,commData.PrevClear);
			this.labelLastV.Text = ToString(commData.Last,pointLen);
			

			//均
			this.labelAvgV.ForeColor  = ColorSet(commData.Avg,commData.PrevClear);
			this.labelAvgV.Text = ToString(commData.Avg,pointLen);
			
			//量
			this.labelVolTodayV.Text = ToString(commData.VolToday);
			
			//仓
			this.labelLiquidTodayV.Text = ToString(commData.TTOpen);

			//收
			this.labelPrevClearV.Text = ToString(commData.PrevClear,pointLen);

			//交易价格档位
			string spreadpriece = Global.M_ResourceManager.GetString("TradeStr_MainForm_Price");
			this.labelSpread.Text = " "+spreadpriece+commodityInfo.SpreadDown + "–" + commodityInfo.SpreadUp;

			//涨跌
			if(commData.Last > 0)
			{
				this.labelChangeV.ForeColor = ColorSet(commData.Last - commData.PrevClear,0);
				this.labelChangeV.Text = ToString(commData.Last - commData.PrevClear,pointLen);
			}
			else
			{
                this.labelChangeV.ForeColor = ColorSet(commData.Change, 0);
                this.labelChangeV.Text = ToString(commData.Change, pointLen);
			}

			//高
			this.labelHighV.ForeColor = ColorSet(commData.High,commData.PrevClear);
			this.labelHighV.Text = ToString(commData.High,pointLen);

			//低
			this.labelLowV.ForeColor = ColorSet(commData.Low,commData.PrevClear);
			this.labelLowV.Text = ToString(commData.Low,pointLen);

			//买价
			this.labelBidV.ForeColor = ColorSet(commData.Bid,commData.PrevClear);
			this.labelBidV.Text = ToString(commData.Bid,pointLen);
			// The latest bid and offer are also kept in bPrice and sPrice.
			bPrice = commData.Bid;
			
			//买量
			this.labelBidVolV.Text = ToString((double)commData.BidVol);

			//卖价
			this.labelOfferV.ForeColor = ColorSet(commData.Offer,commData.PrevClear);
			this.labelOfferV.Text = ToString(commData.Offer,pointLen);
			sPrice = commData.Offer;

			//卖量
			this.labelOfferVolV.Text = ToString((double)commData.OfferVol);

			// When DispalyBSV is false the volume labels are hidden; nothing in this method makes
			// them visible again.
			if(!Tools.StrToBool((string)Global.HTConfig["DispalyBSV"]))
			{
				labelBidVol.Visible = false;
				labelBidVolV.Visible = false;
				labelOfferVol.Visible = false;
				labelOfferVolV.Visible = false;
			}

			// Re-runs the buy-radio handler with null arguments after every quote update.
			radioB_CheckedChanged(null,null);
		}

		private void comboCommodity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing price, quantity and radioL price stops values of the old commodity being
			// sent for the new one.
			this.numericPrice.Value = 0;//防止价格出错
			this.numericQty.Value = 0;
			this.numericLPrice.Value = 0;
			labelLargestTN.Text = "";
			lbmain.Visible = false;

            // The minute chart opens automatically only when configured, outside loading and when
            // ConnectHQ is not set. ConnectHQ is cleared afterwards, so it suppresses a single
            // change.
            if (Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"]) && !LoadFlag && !ConnectHQ)
            {
                displayMinLine("", comboCommodity.Text);
            }
            ConnectHQ = false;

			// With an empty trade-mode table the radios are left untouched. Mode "0" enables all
			// four radios; a missing key becomes "" and goes to setRadioEnable, which returns
			// early.
			if(dataProcess.ht_TradeMode.Count != 0)
			{
				if(Convert.ToString(dataProcess.ht_TradeMode[comboCommodity.Text]) == "0")
				{
					radioO.Enabled = true ;
					radioL.Enabled = true ;
					radioS.Enabled = true ;
					radioB.Enabled = true ;
					return;
				}
				else
				{
					setRadioEnable(comboCommodity.Text);
				}
			}

		}

		/// <summary>
		/// isDirectfirm becomes true when any firmbreedInfoList entry's VarietyID equals this
		/// commodity's variety. With an empty list it keeps its previous value.
		/// </summary>
		private void setRadioEnable(string commodityesID)
		{
			if(!dataProcess.ht_TradeMode.Contains(commodityesID))
			{
				return;
			}
			curCommodityMode = dataProcess.ht_TradeMode[commodityesID].ToString();
			radioO.Enabled = true ;
			radioL.Enabled = true ;
			radioS.Enabled = true ;
			radioB.Enabled = true ;
			for(int i = 0 ; i < firmbreedInfoList.Count ; i ++)
			{
				if(firmbreedInfoList[i].VarietyID == dataProcess.ht_Variety[commodityesID].ToString())
				{
					isDirectfirm = true ;
					break;
				}
				else
				{
					isDirectfirm = false ;
				}
			}

			// Mode 3 with a matching variety, or mode 4 without one, allows only buy plus radioO.
			// The reverse pairing allows only sell plus radioO.
			if(curCommodityMode == "3" && isDirectfirm ||
				curCommodityMode == "4" && (isDirectfirm == false))
			{
				radioS.Enabled = false ;
				radioB.Checked = true ;
				radioL.Enabled = false ;
				radioO.Checked = true ;
			}
			else if( (isDirectfirm == false) && (curCommodityMode == "3") || 
				curCommodityMode == "4" && isDirectfirm)
			{
				radioB.Enabled = false ;
				radioS.Checked = true ;
				radioL.Enabled = false ;
				radioO.Checked = true ;
			}
			else if(isDirectfirm) 
			{
				return;
			}
			else
			{
				// Mode 1 ties buying to radioL and selling to radioO; mode 2 is the opposite. The
				// other radio of the pair is disabled.
				if(curCommodityMode == "1")
				{
					if(radioB.Checked)
					{
						radioO.Enabled = false;
						radioL.Checked = true ;
					}
					else
					{
						radioL.Enabled = false;radioO.Checked = true;
					}
				}
				else if(curCommodityMode == "2")
				{
					if(radioB.Checked)
					{
						radioL.Enabled = false ;radioO.Checked = true;
					}
					else
					{
						radioO.Enabled = false;radioL.Checked = true;
					}
				}
			}


		}

		/// <summary>
		/// Values above the previous clear get HighColor, values below get LowColor, and equal
		/// values get EqualsColor.
		/// </summary>
		private Color ColorSet(double value,double PrevClear)
		{
			Color retColor;
			if (value > PrevClear)
				retColor = Global .HighColor;
			else if (value < PrevClear)
				retColor = Global .LowColor;
			else
				retColor = Global .EqualsColor;
			return retColor;
		}

		/// <summary>
		/// Zero is shown as "-", which ToDecimal maps back to 0.
		/// </summary>
		private string ToString(double value)
		{
			string retStr = string.Empty;
			if (value != 0)
				retStr = value.ToString();
			else
				retStr = "-";
			return retStr;
		}

		private string ToString(double value,int len)
		{
			string retStr = string.Empty;

			if (value != 0)
				retStr = value.ToString("f" + len);
			else
				retStr = "-";
			return retStr;
		}

		/// <summary>
		/// Both "-" and unparsable text give 0, so clicking an empty quote sets the control to
		/// zero.
		/// </summary>
		private decimal ToDecimal(string value)
		{
			decimal retDec;

			if(value.Equals("-"))
			{
				retDec = 0;
			}
			else 
			{
				try
				{
					retDec = decimal.Parse(value);
				}
				catch
				{
					retDec = 0;
				}
			}
			return retDec;
		}
		private void labelBidV_Click(object sender, EventArgs e)
		{
			try
			{
				// Assigning a value outside the control's range throws; the catch then reports
				// UnlawfulPrice. Only the clicked label gets a border.
				numericPrice.Value = ToDecimal(labelBidV.Text);
				labelOfferV.BorderStyle = BorderStyle.None;
				labelBidVolV.BorderStyle = BorderStyle.None;
				labelOfferVolV.BorderStyle = BorderStyle.None;
				labelBidV.BorderStyle = BorderStyle.FixedSingle;
			}
			catch(Exception exp)
			{
				FillInfoText(UnlawfulPrice,Global.ErrorColor,displayInfo);
			}
		}

		private void labelBidVolV_Click(object sender, EventArgs e)
		{
			try
			{
				// Same as the bid click, but it fills the quantity and reports UnlawfulNum on
				// failure.
				numericQty.Value = ToDecimal(labelBidVolV.Text);
				labelBidV.BorderStyle = BorderStyle.None;
				labelOfferV.BorderStyle = BorderStyle.None;
				labelOfferVolV.BorderStyle = BorderStyle.None;
				labelBidVolV.BorderStyle = BorderStyle.FixedSingle;
			}
			catch(Exception exp)
			{
				FillInfoText(UnlawfulNum,Global.ErrorColor,displayInfo);
			}
		}

		
		private void labelBidV_DoubleClick(object sender, EventArgs e)
		{
			// Orders only when a quantity is already set. The price comes from the bid label, then
			// buttonOrder_Click runs with null args.
			if(numericQty.Value > 0)
			{
				try
				{
					numericPrice.Value = ToDecimal(labelBidV.Text);
				}
				catch(Exception exp)
				{
					FillInfoText(UnlawfulPrice,Global.ErrorColor,displayInfo);
					return;
				}
				buttonOrder_Click(this,null);
			}
		}

		private void labelOfferV_Click(object sender, EventArgs e)
		{
			try
			{
				// Mirror of labelBidV_Click for the offer price.
				numericPrice.Value = ToDecimal(labelOfferV.Text);
				labelBidV.BorderStyle = BorderStyle.None;
				labelBidVolV.BorderStyle = BorderStyle.None;
				labelOfferVolV.BorderStyle = BorderStyle.None;
				labelOfferV.BorderStyle = BorderStyle.FixedSingle;
			}
			catch
			{
				FillInfoText(UnlawfulPrice,Global.ErrorColor,displayInfo);
			}
		}

		#endregion
	}
}
