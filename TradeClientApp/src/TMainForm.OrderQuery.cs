/*
 * Backs the order list on the main trading form: it fills the filter combo boxes, filters and
 * binds order rows to dgvOrderInfoF3, styles its columns, and handles the grid's context menu.
 * Every filter combo box follows one convention: item 0 is a "-2" show-all entry, and the filter
 * code skips both index 0 and key "-2". A withdraw runs in stages. The click handler reads the
 * row, asks for confirmation and checks the commodity's W_D_T_P flag.
 * WithdrawOrderX(WithDrawOrderRequestVO) then queues the server call on the thread pool with an
 * AutoResetEvent shared through DictionarySemaphore. Finally, WithdrawOrderMessage reports the
 * result on the UI thread and triggers the reloads.
 */
#define Debug
#undef Debug
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Threading; 
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using Controls = TradeControlLib;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary;
using ToolsLibrary.util;
using Identity = ToolsLibrary.Identity;
using System.Text;
namespace TradeClientApp
{
	/// <summary>
	/// 主界面(委托和成交信息)
	/// </summary>
	public partial class TMainForm : Form
	{ 
		#region 订单信息列表处理

		/// <summary>
		/// 设置订单信息列表网格样式
		/// </summary>
		private void SetOIF3DataGridColText()
		{
			// Any exception is logged and the columns after the failing statement keep their
			// previous style. A column name that is absent from the grid would cause this.
			try
			{
				// Uses a fixed 20-pixel row height for every row the grid creates from now on.
				dgvOrderInfoF3.RowTemplate.Height = 20;
				DataGridViewCellStyle cs;
				// Each block reads the column's existing style, changes alignment or format,
				// assigns it back, and sets a localized header from the resource manager.
				cs = this.dgvOrderInfoF3.Columns["OrderNo"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["OrderNo"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_ORDERNO");
				cs = this.dgvOrderInfoF3.Columns["Seller"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["Seller"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["Seller"].HeaderText = "挂牌方";
				cs = this.dgvOrderInfoF3.Columns["CommodityName"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["CommodityName"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "CO_COMMODITYNAME");
				cs = this.dgvOrderInfoF3.Columns["SellBuy"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["SellBuy"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["SellBuy"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_SELLBUY");
				cs = this.dgvOrderInfoF3.Columns["TradeQuantity"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.dgvOrderInfoF3.Columns["TradeQuantity"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["TradeQuantity"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_TRADEQUANTITY");
				cs = this.dgvOrderInfoF3.Columns["OrderPrice"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				// "f2" shows two fixed decimals, so a price of 3.5 displays as 3.50.
				cs.Format = "f2";
				this.dgvOrderInfoF3.Columns["OrderPrice"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["OrderPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_ORDERPRICE");
				cs = this.dgvOrderInfoF3.Columns["StopLoss"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				cs.Format = "f2";
				this.dgvOrderInfoF3.Columns["StopLoss"].DefaultCellStyle = cs; //格式设置为2位
				this.dgvOrderInfoF3.Columns["StopLoss"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_STOPLOSS");
				// The display copies StopLossShow and StopProfitShow are styled here, while the
				// raw StopLoss and StopProfit columns are hidden further down. Programmatic sort
				// mode stops a header click from sorting these columns on its own.
				cs = this.dgvOrderInfoF3.Columns["StopLossShow"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.dgvOrderInfoF3.Columns["StopLossShow"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["StopLossShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_STOPLOSS");
				this.dgvOrderInfoF3.Columns["StopLossShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
				this.dgvOrderInfoF3.Columns["StopLossShow"].Visible = true;
				cs = this.dgvOrderInfoF3.Columns["StopProfit"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				cs.Format = "f2";
				this.dgvOrderInfoF3.Columns["StopProfit"].DefaultCellStyle = cs; //格式设置为2位
				this.dgvOrderInfoF3.Columns["StopProfit"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_STOPPROFIT");
				cs = this.dgvOrderInfoF3.Columns["StopProfitShow"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.dgvOrderInfoF3.Columns["StopProfitShow"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["StopProfitShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_STOPPROFIT");
				this.dgvOrderInfoF3.Columns["StopProfitShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
				// The stop-profit column is shown only when the session identity is Identity.ZR.
				dgvOrderInfoF3.Columns["StopProfitShow"].Visible = dataProcess.sIdentity == Identity.ZR;
				cs = this.dgvOrderInfoF3.Columns["FrozenMargin"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				// "n2" adds group separators as well as two decimals, so 12345.6 displays as
				// 12,345.60 under a culture that uses commas.
				cs.Format = "n2";
				this.dgvOrderInfoF3.Columns["FrozenMargin"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["FrozenMargin"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "FI_FROZENFUND");
				cs = this.dgvOrderInfoF3.Columns["FrozenFee"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				cs.Format = "n2";
				this.dgvOrderInfoF3.Columns["FrozenFee"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["FrozenFee"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "AI_ORDERFROZEN");
				cs = this.dgvOrderInfoF3.Columns["OrderInfoState"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["OrderInfoState"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_ORDERINFOSTATE");
				cs = this.dgvOrderInfoF3.Columns["OrderType"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["OrderType"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_TRADETYPE");
				cs = this.dgvOrderInfoF3.Columns["SettleBasis"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["SettleBasis"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["SettleBasis"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "TI_SETTLEBASIS");
				cs = this.dgvOrderInfoF3.Columns["HoldingNo"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["HoldingNo"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_CLOSEHOLDINGNO");
				this.dgvOrderInfoF3.Columns["HoldingNo"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["HoldingNo"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
				cs = this.dgvOrderInfoF3.Columns["Time"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["Time"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["Time"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_TIME");
				cs = this.dgvOrderInfoF3.Columns["AgentID"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.dgvOrderInfoF3.Columns["AgentID"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["AgentID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "HDI_AGENTID");
				this.dgvOrderInfoF3.Columns["AgentID"].Visible =  true ;
				// These hidden columns hold the raw keys that the RowFilter in
				// FillOrderInfoDataGridF3 compares against. The visible columns show text.
				this.dgvOrderInfoF3.Columns["CommodityID"].HeaderText = "CommodityID";
				this.dgvOrderInfoF3.Columns["CommodityID"].Visible = false;
				this.dgvOrderInfoF3.Columns["OrderInfoStateVal"].HeaderText = "State";
				this.dgvOrderInfoF3.Columns["OrderInfoStateVal"].Visible = false;
				this.dgvOrderInfoF3.Columns["OrderTypeVal"].HeaderText = "OrderInfoTypeVal";
				this.dgvOrderInfoF3.Columns["OrderTypeVal"].Visible = false;
				this.dgvOrderInfoF3.Columns["BuySellVal"].HeaderText = "BuySellVal";
				this.dgvOrderInfoF3.Columns["BuySellVal"].Visible = false;
				this.dgvOrderInfoF3.Columns["StopLoss"].Visible = false;
				this.dgvOrderInfoF3.Columns["StopProfit"].Visible = false;
				this.dgvOrderInfoF3.Columns["SettleBasisVal"].HeaderText = "SettleBasisVal";
				this.dgvOrderInfoF3.Columns["SettleBasisVal"].Visible = false;
				cs = this.dgvOrderInfoF3.Columns["OrderTime"].DefaultCellStyle;
				cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.dgvOrderInfoF3.Columns["OrderTime"].DefaultCellStyle = cs;
				this.dgvOrderInfoF3.Columns["OrderTime"].HeaderText = "委托时间";
  
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			} 
		}

		/// <summary>
		/// 填充订单信息表格数据
		/// </summary>
		/// <param name="OrderInfoDataView">订单信息数据</param>
		private void FillOrderInfoDataGridF3(System.Data.DataSet OrderInfoDataView)
		{
			// Builds a DataView RowFilter from the six combo boxes, binds the "Order" table to the
			// grid, and then reapplies styling.
			try
			{
				Logger.wirte(MsgType.防守, "FillOrderInfoDataGridF3线程启动1");
				// The " 1=1 " seed lets every selected filter be appended as " and ..." without
				// tracking whether it is the first condition.
				string strRowFilter = " 1=1 ";
				#region 合同品种筛选
				CBListItem drsc; 		
				// Index 0 is the show-all item the Bind methods insert, so only a later selection
				// adds a condition. The "-2" key check guards the same case.
				if(cbCommodity.SelectedIndex>0)
				{
					
				drsc = (CBListItem)cbCommodity.Items[cbCommodity.SelectedIndex];
				if(drsc.Key!= "-2")
				{
					// For example, a commodity key C1 turns the filter into " 1=1  and CommodityID
					// = 'C1'".
					strRowFilter = strRowFilter + " and CommodityID = '"+ drsc.Key+"'";
				}
				}
				#endregion
				#region 挂牌方筛选
				CBListItem drs; 
				if(cbSeller.SelectedIndex>0)
				{
					
					drs = (CBListItem)cbSeller.Items[cbSeller.SelectedIndex];
					if(drs.Key!= "-2")
					{
						// BindSeller uses the member ID as both key and text, so this condition
						// compares the Seller column to that ID.
						strRowFilter = strRowFilter + " and Seller = '"+ drs.Key+"'";
					}
				}
				#endregion

				#region 订单类型筛选
				if(cbOrderInfoType.SelectedIndex >0)
				{  
					CBListItem drsOrderInfoType = (CBListItem)cbOrderInfoType.Items[cbOrderInfoType.SelectedIndex];
					if(drsOrderInfoType.Key != "-2")
					{
						// The key came from an enum integer in BindTradeType, so Convert.ToInt32
						// parses it. For example, key "1" appends OrderTypeVal = '1'.
						strRowFilter =  strRowFilter + " and OrderTypeVal = '" + Convert.ToInt32(drsOrderInfoType.Key) + "'";
					}
				}
				#endregion

				#region 状态筛选
				if(cbStatic.SelectedIndex>0)
				{
					CBListItem drsStatic = (CBListItem)cbStatic.Items[cbStatic.SelectedIndex];
					if(drsStatic.Key != "-2")
					{
						strRowFilter = strRowFilter + " and OrderInfoStateVal ='" + Convert.ToInt32(drsStatic.Key) + "' ";
					}
				}
				#endregion
				
				#region 买卖方向筛选
				if(cbBuySell.SelectedIndex>0)
				{
					CBListItem drsBuySell = (CBListItem)cbBuySell.Items[cbBuySell.SelectedIndex];
					if(drsBuySell.Key != "-2")
					{
						strRowFilter = strRowFilter + " and BuySellVal ='" + Convert.ToInt32(drsBuySell.Key) + "' ";
					}
				}
				#endregion
				
				#region 交收方式筛选
				if(cbSettleBasis.SelectedIndex>0)
				{
					CBListItem drsSettleBasis = (CBListItem)cbSettleBasis.Items[cbSettleBasis.SelectedIndex];
					if(drsSettleBasis.Key != "-2")
					{
						strRowFilter = strRowFilter + " and SettleBasisVal = '"+Convert.ToInt32(drsSettleBasis.Key)+"'";
					}
				}
				#endregion

				// When the DataSet is null the grid keeps its previous source, but the group box
				// caption and column styles are still reapplied.
				if(OrderInfoDataView!=null)
				{
					// A new view is built on every call. Sorting by OrderNo descending puts the
					// largest order number in the first row.
					DataView dvOrder = new DataView(OrderInfoDataView.Tables["Order"]);
					dvOrder.RowFilter = strRowFilter;
					dvOrder.Sort = " OrderNo desc ";
					this.dgvOrderInfoF3.DataSource = dvOrder;
				}
				Logger.wirte(MsgType.防守, "FillOrderInfoDataGridF3线程2");
				gbOrderInfoF3.Text = Global.m_PMESResourceManager.GetString("PMESStr_" + "GB_TI");
				// Styling runs after each rebinding so that header texts, formats and visibility
				// are reapplied to the bound columns.
				SetOIF3DataGridColText();
				Logger.wirte(MsgType.防守, "FillOrderInfoDataGridF3线程3");
			}
			catch(Exception ex)
			{
				Logger.wirte(ex);
			}
			// These lines sit outside the try, so the controls and the query button are re-enabled
			// even if building the filter or binding throws.
			EnableControls(true, "");
			Selectbt.Enabled = true;
			Logger.wirte(MsgType.防守, "FillOrderInfoDataGridF3线程完成");
		}
		 
		#endregion
		 
		#region 撤单
		/// <summary>
		/// 响应右键撤销
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void toolStripMenuItemWithdrawOrder_Click(object sender, EventArgs e)
		{
			try
			{
				// The stored context-menu row index is range-checked against dgvOrderInfo's
				// current rows. If it is out of range, nothing happens.
				if (_XJGridContextMenuRowIndex < dgvOrderInfo.Rows.Count && _XJGridContextMenuRowIndex >= 0)
				{
					DataGridViewRow dgr = dgvOrderInfo.Rows[_XJGridContextMenuRowIndex];
					// A cell that is null or cannot be converted throws here, and the catch below
					// only logs it, so no request is sent.
					Int64 nOrderNo = Convert.ToInt64(dgr.Cells["OrderNo"].Value);
					string commodityID = dgr.Cells["CommodityID"].Value.ToString();
					string commodityName = dgr.Cells["CommodityName"].Value.ToString();
					// If the user declines confirmation, the handler returns before any request
					// object is used.
					if (!SubmitConfirm(string.Format("确定撤销{0}吗？", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM"))))
					{
						return;
					}
					WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
					// Agency sessions look the commodity up in AgencyCommodityData, others in
					// CommodityData. Both paths then apply the same permission check and the same
					// fill-and-send sequence.
					if (dataProcess.IsAgency)
					{
						if (Global.AgencyCommodityData != null && Global.AgencyCommodityData.ContainsKey(commodityID))
						{
							CommodityInfo commodityInfo = Global.AgencyCommodityData[commodityID];
							// When W_D_T_P is false the user sees a no-permission error and no
							// request is sent.
							if (!commodityInfo.W_D_T_P)
							{
								MessageForm frm = new MessageForm("错误", string.Format("没有撤销{0}权限", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM")), 1, StatusBarType.EXCEPTION);
								frm.Owner = this;
								frm.ShowDialog();
								frm.Dispose();
								return;
							}
							// WithdrawOrderX only queues the work and returns at once. The outcome
							// arrives later through WithdrawOrderMessage.
							FillWithdrawOrderXRequestVO(withDrawOrderRequestVO, nOrderNo);
							WithdrawOrderX(withDrawOrderRequestVO);

						}
						else
						{
							// A commodity missing from the dictionary is reported by its display
							// name and nothing is sent.
							MessageForm frm = new MessageForm("错误", string.Format("无法找到产品\"{0}\"", commodityName), 1, StatusBarType.EXCEPTION);
							frm.Owner = this;
							frm.ShowDialog();
							frm.Dispose();
						}
					}
					else
					{
						if (Global.CommodityData != null && Global.CommodityData.ContainsKey(commodityID))
						{
							CommodityInfo commodityInfo = Global.CommodityData[commodityID];
							if (!commodityInfo.W_D_T_P)
							{
								MessageForm frm = new MessageForm("错误", string.Format("没有撤销{0}权限", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM")), 1, StatusBarType.EXCEPTION);
								frm.Owner = this;
								frm.ShowDialog();
								frm.Dispose();
								return;
							}
							FillWithdrawOrderXRequestVO(withDrawOrderRequestVO, nOrderNo);
							WithdrawOrderX(withDrawOrderRequestVO);
						}
						else
						{
							MessageForm frm = new MessageForm("错误", string.Format("无法找到产品\"{0}\"", commodityName), 1, StatusBarType.EXCEPTION);
							frm.Owner = this;
							frm.ShowDialog();
							frm.Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}

		/// <summary>
		/// 撤单
		/// </summary>
		/// <param name="withDrawOrderRequestVO">撤单请求参数</param>
		private void WithdrawOrderX(WithDrawOrderRequestVO withDrawOrderRequestVO)
		{
			// On the first call, an AutoResetEvent created in the signaled state is stored in
			// DictionarySemaphore under "WithdrawOrderX". Later calls reuse it. The parameter
			// object carries that event and the request to the pool thread.
			try
			{
				Logger.wirte(MsgType.防守, "下单线程提交，等待程序处理");
				ThreadPoolParameter threadPoolParam = new ThreadPoolParameter();
				if (DictionarySemaphore.ContainsKey("WithdrawOrderX"))
				{
					if (DictionarySemaphore.ContainsKey("WithdrawOrderX"))
					{
						threadPoolParam.Semaphores = (AutoResetEvent)DictionarySemaphore["WithdrawOrderX"];
					}
					threadPoolParam.obj = withDrawOrderRequestVO;

				}
				else
				{
					DictionarySemaphore.Add("WithdrawOrderX", new AutoResetEvent(true));
					threadPoolParam.Semaphores = (AutoResetEvent)DictionarySemaphore["WithdrawOrderX"];
					threadPoolParam.obj = withDrawOrderRequestVO;
				}
				// The WaitCallback binds to the object overload below, so the blocking server call
				// runs on a thread-pool thread rather than the UI thread.
				WaitCallback temp = new WaitCallback(WithdrawOrderX);
				ThreadPool.QueueUserWorkItem(temp, threadPoolParam);
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}

		/// <summary>
		/// 撤单
		/// </summary>
		/// <param name="objWithDrawOrderRequestVO">撤单请求参数</param>
		private void WithdrawOrderX(object objWithDrawOrderRequestVO)
		{
			// asg stays null until the parameter is unpacked, so the finally block sets the event
			// only if it was actually obtained.
			AutoResetEvent asg = null;
			try
			{
				// While WithdrawOrderXflag is set, this request returns without contacting the
				// server and without being retried.
				if (WithdrawOrderXflag)
				{ 
					return;
				} 
				WithdrawOrderXflag = true;
				ThreadPoolParameter threadPoolParam = (ThreadPoolParameter)objWithDrawOrderRequestVO;
				asg = threadPoolParam.Semaphores;
				// The event stays reset while the request is in flight. The finally block sets it
				// again.
				asg.Reset();
				WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)threadPoolParam.obj;
				// Only for server versions at or above V2008 are the agency number and agency
				// phone password added to the request.
				if (GlobalInfo.g_oServerVersion.enumVersion >= ServerVersion.V2008)
				{
					withDrawOrderRequestVO.AgencyNo = Global.AgencyNo;
					withDrawOrderRequestVO.AgencyPhonePassword = Global.AgencyPhonePassword;
				}
				// A synchronous call to the trade library; its ResponseVO is handed to the UI
				// thread below.
				ResponseVO responseVO = dataProcess.TradeLibrary.WithDrawOrder(withDrawOrderRequestVO);

				ResponseVOWithdrawOrderCallback temp = new ResponseVOWithdrawOrderCallback(WithdrawOrderMessage);
				HandleCreated();
				// BeginInvoke queues WithdrawOrderMessage on the form's UI thread without waiting,
				// because the dialogs and reloads there must not run on this pool thread.
				BeginInvoke(temp, new object[] { responseVO });
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
			finally
			{
				// Runs on success, on failure and on the early return, so the shared event is
				// always signaled again once it has been obtained.
				if (asg != null)
				{
					asg.Set();
				}
				WithdrawOrderXflag = false;
			}
		}
		/// <summary>
		/// 委托响应处理
		/// </summary>
		/// <param name="responseVO">响应VO对象</param>
		private void WithdrawOrderMessage(ResponseVO responseVO)
		{
			try
			{
				Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程启动1");
				// RetCode 0 means success. ShowDialog blocks, so the two reload calls run only
				// after the user closes the success dialog.
				if (responseVO != null && responseVO.RetCode == 0)
				{
					MessageForm frm = new MessageForm("提示", "操作成功！", 1, StatusBarType.PROMPT);
					frm.Owner = this;
					frm.ShowDialog();
					frm.Dispose();
					Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程2");
					DelegateLoadOI_New(true);
					DelegateLoadFIF7_NEW();
					Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程3");
				}
				else if (IniData.GetInstance().FailShowDialog)
				{
					Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程2");
					MessageForm frm = new MessageForm("错误", responseVO.RetMessage, 1, StatusBarType.EXCEPTION);
					frm.Owner = this;
					frm.ShowDialog();
					frm.Dispose();
					Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程3");
				}
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
			Logger.wirte(MsgType.防守, "WithdrawOrderMessage线程完成");

		}
		#endregion
		



		#region 填充请求参数

		/// <summary>
		/// Sets only the order number and the current user ID. Agency fields are added later on the
		/// worker thread, depending on server version.
		/// </summary>
		private void FillWithdrawOrderXRequestVO(WithDrawOrderRequestVO req, Int64 orderNo)
		{
			req.OrderNo = orderNo;
			req.UserID = Global.UserID;
		}
		 
		#endregion
		 
		#region 右键菜单处理 事件
		/// <summary>
		/// 右键菜单--取消
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void toolStripMenuItemXJCancel_Click(object sender, EventArgs e)
		{
			// Cancel only closes the context menu and changes no state.
			contextMenuStripXJ.Close();
		}
		 
		/// <summary>
		/// 右键菜单--刷新
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void toolStripMenuItemXJRefresh_Click(object sender, EventArgs e)
		{
			// F3Flag is forced true, so the refresh depends only on IdleOnMoudel reaching the
			// MaxIdleOnMoudel setting, with 5 passed as the second argument to Tools.StrToInt. For
			// example, IdleOnMoudel 3 against a limit of 5 shows the too-frequent message instead
			// of refreshing.
			F3Flag = true;
			if (F3Flag && IdleOnMoudel >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
			{
				UpDataTabCtrl();
			}
			else
			{
				MessageForm frm = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.ALERT);
				// The alert is modal but has no owner set here.
				frm.ShowDialog(); 
			}
		}
		#endregion

		#region 单击订单信息

		/// <summary>
		/// 单击订单信息单元格
		/// </summary>  
		private void dgvOrderInfoF3_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{ 
		}
		#endregion



		#region 订单信息列表一些数据绑定处理

		/// <summary>
		/// 初始化 盯盘数据 增加下拉列板数据
		/// </summary>
		private void InitComboxLable()
		{
			// Each Bind method has its own try/catch, so a failure in one combo box does not stop
			// the later ones from being filled.
			try
			{
				//初始化交易品种
				BindCommodity();
				//初始化挂牌方  
				BindSeller();
				//初始化订单类型
				BindTradeType();
				//初始化订单状态
				BindOrderInfoState();
				//初始化买卖方向
				BindBuySell();
				//初始化交收方式
				BindSettleBasis();
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}
		/// <summary>
		/// 绑定挂牌方
		/// </summary>
		private void BindSeller()
		{

			try
			{
				this.cbSeller.Items.Clear();
				//特殊会员员                   
				CBListItem drs;
				// IDs from AllEspecialMemberList are sorted with the default string comparer
				// before they are added, so the list order does not depend on hashtable order.
				List<String> kj = new List<string>();
				kj.Clear();
				foreach (DictionaryEntry de in Global.AllEspecialMemberList)
				{
					string EspecialMemberID = ((EspecialMemberQuery )de.Value).EspecialMemberID;

					kj.Add(EspecialMemberID);
				}
				kj.Sort();
				foreach (string item in kj)
				{
					drs = new CBListItem(item, item);
					this.cbSeller.Items.Add(drs);
				}
				#region 添加默认选项
				// The show-all item is inserted at index 0 after the other items are added, which
				// keeps the filter code's "index > 0" rule valid.
				string message = Global.m_PMESResourceManager.GetString("PMESStr_" + "DL_SHOWALL");
				drs = new CBListItem("-2", message);
				this.cbSeller.Items.Insert(0, drs);
				cbSeller.SelectedIndex = 0;
				#endregion
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}
		/// <summary>
		/// 绑定交易品种
		/// </summary>
		private void BindCommodity()
		{
			try
			{
				this.cbCommodity.Items.Clear();
				// With no commodity data the combo box stays empty with no show-all item.
				// SelectedIndex is then -1, so FillOrderInfoDataGridF3 skips the commodity filter.
				if (Global.CommodityData == null)
				{
					return;
				}

				string strValue;
				string strKey;
				// Items appear in the dictionary's enumeration order, each with the commodity ID
				// as key and its name as text.
				foreach (KeyValuePair<string, CommodityInfo> dsOrg in Global.CommodityData)
				{
					strValue = dsOrg.Value.CommodityName;
					strKey = dsOrg.Value.CommodityID;
					CBListItem drs = new CBListItem(strKey, strValue);
					this.cbCommodity.Items.Add(drs);
				}
				#region 添加默认选项
				string message = Global.m_PMESResourceManager.GetString("PMESStr_" + "DL_SHOWALL");
				CBListItem Org1 = new CBListItem("-2", message);
				this.cbCommodity.Items.Insert(0, Org1);
				cbCommodity.SelectedIndex = 0;
				#endregion
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}
		/// <summary>
		/// 绑定订单类型
		/// </summary>
		private void BindTradeType()
		{
			try
			{
				this.cbOrderInfoType.Items.Clear();
				// Distinct drops enum members that share an integer value, so each value appears
				// once. Value 2 is listed only for the XY_ZR identity.
				foreach (int type in Enum.GetValues(typeof(TradeType)).Cast<int>().Distinct())
				{
					if (type == 2 && this.dataProcess.sIdentity != Identity.XY_ZR)
						continue;
					// The display text is looked up by the "TRADETYPE" resource prefix and the
					// integer value. The key is that same integer as a string, which the filter
					// parses back.
					string strValue = Global.GetEnumtoResourcesString("TRADETYPE", type);
					string strKey = string.Format("{0}", type);
					CBListItem Org = new CBListItem(strKey, strValue);
					this.cbOrderInfoType.Items.Add(Org);
				}
				#region 添加默认选项
				string message = Global.m_PMESResourceManager.GetString("PMESStr_" + "DL_SHOWALL");
				CBListItem Org1 = new CBListItem("-2", message);
				this.cbOrderInfoType.Items.Insert(0, Org1);
				cbOrderInfoType.SelectedIndex = 0;
				#endregion
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}
		/// <summary>
		/// 绑定订单状态
		/// </summary>
		private void BindOrderInfoState()
		{
			try
			{
				this.cbStatic.Items.Clear();
				// This loop has no Distinct, so enum members sharing a value would each produce an
				// item.
				foreach (int state in Enum.GetValues(typeof(OrderInfoState)))
				{
					string strValue = Global.GetEnumtoResourcesString("ORDERINFOSTATE", state);
					string strKey = string.Format("{0}", state);
					CBListItem Org = new CBListItem(strKey, strValue);
					this.cbStatic.Items.Add(Org);
				}

				#region 添加默认选项
				string message = Global.m_PMESResourceManager.GetString("PMESStr_" + "DL_SHOWALL");
				CBListItem Org1 = new CBListItem("-2", message);
				this.cbStatic.Items.Insert(0, Org1);
				cbStatic.SelectedIndex = 0;
				#endregion
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}

		/// <summary>
		/// 绑定买卖方向
		/// </summary>
		private void BindBuySell()
		{
			try
			{
				this.cbBuySell.Items.Clear();
				// As with trade types, Distinct keeps one item per BuySell integer, and that
				// integer becomes the BuySellVal filter key.
				foreach (int buySell in Enum.GetValues(typeof(BuySell)).Cast<int>().Distinct())
				{
					string strValue = Global.GetEnumtoResourcesString("BUYSELL", buySell);
					string strKey = string.Format("{0}", buySell);
					CBListItem Org = new CBListItem(strKey, strValue);
					this.cbBuySell.Items.Add(Org);
				}

				#region 添加默认选项
				string message = Global.m_PMESResourceManager.GetString("PMESStr_" + "DL_SHOWALL");
				CBListItem Org1 = new CBListItem("-2", message);
				this.cbBuySell.Items.Insert(0, Org1);
				cbBuySell.SelectedIndex = 0;
				#endregion
			}
			catch (Exception ex)
			{
				Logger.wirte(ex);
			}
		}
		#endregion
	}

}
