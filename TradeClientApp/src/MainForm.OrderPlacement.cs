/*
 * Handles order entry on the main trading form. Order input is checked against the commodity's
 * price band, price tick and quantity step, then turned into an OrderRequestVO and, if configured,
 * confirmed in a colored dialog. The order is sent from a thread-pool thread, and the reply comes
 * back to the UI thread through Invoke. Pre-orders go through similar checks but are written as
 * rows to a local XML store instead of being sent. Entering the quantity box starts a background
 * largest-quantity calculation, and a shared counter, querytimes, lets only the newest result
 * reach the label, while a timer drives the clock, status dots and the idle counter the refresh
 * handler reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.Resources;

using TradeClientApp.Library;
using TradeClientApp.MyControl;
using TradeInterface.Zenvovel.DataVO;
using ToolsLibrary.util;

using SoftKeyboard;

namespace TradeClientApp
{
	public partial class MainForm : System.Windows.Forms.Form,IMainformBase
	{

        
        #region //////////////////////////////////////////////////// 下单 ///////////////////////////////////////////////
        /// <summary>
		/// 下单申请
		/// </summary>
		private void ButOrderComm(CommodityInfo commodityInfo)
		{
			
			
			/**********************************************/
			//	输入参数不正确
			//	检查资料不足
			/**********************************************/
			if(commodityInfo != null)
			{
				//商品校验
				if(!CheckCommodity(this.comboCommodity.Text))
				{
					// Even with a non-null commodityInfo, the typed combo text must still pass
					// CheckCommodity. Each rejection in this method follows one pattern: message
					// in error color, displayInfo cleared, order buttons enabled again, focus on
					// the offending field.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
					FillInfoText(resContent,Global.ErrorColor,true);
					// displayInfo is set false after any error message; OrderMessage and
					// AddEmbeddedOrder pass it as the third argument of FillInfoText, so it
					// carries into how their later messages are shown.
					displayInfo = false;
					// Every early exit sets the order button, the order button on MFF8 and the
					// three toolbar buttons enabled, so the user can submit again after correcting
					// the input.
					this.buttonOrder.Enabled=true;		
                    MFF8.buttonOrder6.Enabled = true;	
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.comboCommodity.Focus();
					return;
				}
				
				
				//价格是否合理
				if(this.numericPrice.Value > (Decimal)commodityInfo.SpreadUp || 
					this.numericPrice.Value < (Decimal)commodityInfo.SpreadDown ||
					this.numericPrice.Text == "")
				{
					// The price must lie within SpreadDown..SpreadUp inclusive, and an empty price
					// box is rejected even when Value is in range; SpreadDown and SpreadUp are the
					// first two format arguments of the message.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceErrorMessege");
					FillInfoText(string.Format (resContent,commodityInfo.SpreadDown,commodityInfo.SpreadUp),Global.ErrorColor,true);
					displayInfo = false;
					this.buttonOrder.Enabled=true;
					MFF8.buttonOrder6.Enabled = true;
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.numericPrice.Focus();
					return;
				}

		
				//价格变动是否和规定一致
				if(Convert.ToInt64(this.numericPrice.Value*100000) % Convert.ToInt64((Decimal)commodityInfo.Spread*100000) != 0 && !numericLPrice.Visible)
				{
					// Price and Spread are both scaled by 100000 and converted to Int64 so the
					// remainder is taken on whole numbers: price 12.35 with Spread 0.05 gives
					// 1235000 % 5000 = 0 and passes, while 12.37 gives 1237000 % 5000 = 2000 and
					// is rejected. The check is skipped while numericLPrice is visible. Digits
					// past the fifth decimal are rounded away by Convert.ToInt64, and a Spread
					// that scales to 0 makes the modulo throw DivideByZeroException.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorPrice");
					FillInfoText(resContent+"【"+commodityInfo.Spread+"】",Global.ErrorColor,true);
					displayInfo = false;
					this.buttonOrder.Enabled=true;	
					MFF8.buttonOrder6.Enabled = true;		
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.numericPrice.Focus();
					return;
				}
				
				
				//订货量是否大于0
				if(this.numericQty.Value<=0)
				{
					// A zero or negative quantity is refused before the empty-text check below.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsNotZero");
					FillInfoText(resContent,Global.ErrorColor,true);
					displayInfo = false;
					this.buttonOrder.Enabled=true;	
					MFF8.buttonOrder6.Enabled = true;		
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.numericQty.Focus();
					return;
				}
				
					
				if(this.numericQty.Text =="")
				{
					// Covers a blank quantity box: the text can be empty while Value still holds a
					// number, which is how OrderMessage and AddEmbeddedOrder clear the box.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
					FillInfoText(resContent,Global.ErrorColor,true);
					displayInfo = false;
					this.buttonOrder.Enabled=true;		
					MFF8.buttonOrder6.Enabled = true;	
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.numericQty.Focus();
					return;
				}

				//订货量变动是否和规定商品的一致
				if(Convert.ToDouble(this.numericQty.Value) % Convert.ToDouble(commodityInfo.MinQty) !=0 )
				{
					// The quantity must be a whole multiple of MinQty, compared in double: 15 with
					// MinQty 5 leaves 0 and passes, 12 leaves 2 and is rejected. A MinQty of 0
					// makes the remainder NaN, which is not equal to 0, so the order is rejected
					// too.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsError");
					FillInfoText(resContent+"【"+commodityInfo.MinQty+"】",Global.ErrorColor,true);
					displayInfo = false;
					this.buttonOrder.Enabled=true;		
					MFF8.buttonOrder6.Enabled = true;	
					this.toolStripButtonOrder.Enabled=true;
					this.toolStripButtonCO.Enabled=true;
					this.toolStripButtonBill.Enabled=true;
					this.numericQty.Focus();
					return;
				}
								
				// All checks have passed, so the request is filled from the form. CustomerID joins
				// the text box and combo texts with no separator, and Price is rounded to the
				// price box's DecimalPlaces before it becomes a double.
				OrderRequestVO orderRequestVO = new OrderRequestVO();
				
				//用户号
				orderRequestVO.UserID = Global.UserID;
				//交易代码
				orderRequestVO.CustomerID = this.tbTranc.Text+this.comboTranc.Text;
				//市场代码

				orderRequestVO.MarketID = marketID;
				//买卖类型
				if(this.radioB.Checked)
					orderRequestVO.BuySell = 1;
				else if(this.radioS.Checked)
					orderRequestVO.BuySell = 2;
				//商品
				orderRequestVO.CommodityID = comboCommodity.Text;
				//价格
				orderRequestVO.Price = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.numericPrice.Value),this.numericPrice.DecimalPlaces));
				//数量
				orderRequestVO.Quantity = Convert.ToInt32(this.numericQty.Value);
				//现货，合约交易类型
				if(this.radioO.Checked)
				{
					// SettleBasis is 1 for radioO and 2 for radioL. It also indexes
					// Global.SettleBasisStrArr in the confirmation text, as BuySell indexes
					// Global.BuySellStrArr.
					orderRequestVO.SettleBasis = 1;
				}
				else if(this.radioL.Checked)
				{
					orderRequestVO.SettleBasis = 2;
                    //平仓方式2：选中按时间平仓时传时间标志，否则按方式1
                    if (IniData.GetInstance().CloseMode == 2)
                    {
                        // The close mode comes from IniData. Mode 2 sends TimeFlag 1 only when
                        // rbCloseT is checked, mode 3 sends the close price from numericLPrice,
                        // and any other value sends mode 1.
                        orderRequestVO.CloseMode = 2;
                        if (this.rbCloseT.Checked)
                        {
                            orderRequestVO.TimeFlag = 1;
                        }
                        else
                        {
                            // Without rbCloseT, the CloseMode already set to 2 is overwritten with
                            // 1 and TimeFlag is left unset.
                            orderRequestVO.CloseMode = 1;
                        }
                    }
                    //平仓方式3：传指定平仓价
					else if(IniData.GetInstance().CloseMode == 3)
                    {
                        orderRequestVO.CloseMode = 3;
						// LPrice is taken from numericLPrice.Value as it is, without the rounding
						// applied to Price.
						orderRequestVO.LPrice = Convert.ToDouble(this.numericLPrice.Value);
                    }
                    //平仓方式1
                    else
                    {
                        orderRequestVO.CloseMode = 1;
                    }
				}
				
				//提单类型
				orderRequestVO.BillType =0;


				//下单确认信息
				string submsg = string.Empty;
				string resMsgs_Cpde = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
				string resMsgs_Price = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsPrice");
				string resMsgs_Num = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsNum");
				string resMsgs_Deal = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsSaleType");
				string resMsgs_Normal = Global.M_ResourceManager.GetString("TradeStr_MainForm_SureOrder");
				string resMsgs_Oriderinfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_OrderInfo");

				// BuySell and SettleBasis are used as indexes into the string arrays, so slots 1
				// and 2 must match the codes set above. The ideographic spaces (U+3000) indent the
				// final confirmation line.
				submsg = submsg + resMsgs_Cpde + orderRequestVO.CommodityID + "\r\n"
					+ resMsgs_Price + orderRequestVO.Price + "   " + resMsgs_Num + orderRequestVO.Quantity + "\r\n"
					+ resMsgs_Deal + Global.BuySellStrArr[orderRequestVO.BuySell] + "   " + Global.SettleBasisStrArr[orderRequestVO.SettleBasis]
					+ "\r\n\u3000\u3000\u3000" + resMsgs_Normal;

				// Focus moves back to the first entry field before the dialog opens, so it is
				// there once the dialog closes or the order is queued.
				if( this.comboTranc.Visible )
					this.comboTranc.Focus();
				else
					this.comboCommodity.Focus();

                //按买卖方向显示确认框
				if( IniData.GetInstance().ShowDialog )
				{
					// The dialog text is red for a buy and green for a sell. ShowDialog blocks
					// until the user answers, and isOK then decides whether the order is sent.
					MessageForm messageForm = new MessageForm(resMsgs_Oriderinfo,submsg,0); 
					if(this.radioB.Checked)
						messageForm.ForeColor = System.Drawing.Color.Red;
					else
						messageForm.ForeColor = System.Drawing.Color.Green;	
               
					messageForm.Owner = this;
					messageForm.ShowDialog();
					messageForm.Dispose();
					
					if(messageForm.isOK)
					{
						Order(orderRequestVO);//下单
					}
					else
					{
						// Cancelling restores the buttons here because OrderMessage, which
						// otherwise enables them again, is never reached.
						this.buttonOrder.Enabled=true;	
                        MFF8.buttonOrder6.Enabled = true;	
						this.toolStripButtonOrder.Enabled=true;
						this.toolStripButtonCO.Enabled=true;
						this.toolStripButtonBill.Enabled=true;
						return;
					}
				}
				else
				{
					Order(orderRequestVO);//下单
				}

			}
			else
			{
				// A null commodityInfo is reported the same way as an unknown commodity.
				string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
				FillInfoText(resContent,Global.ErrorColor,true);
				displayInfo = false;
				this.buttonOrder.Enabled=true;	
                MFF8.buttonOrder6.Enabled = true;		
				this.toolStripButtonOrder.Enabled=true;
				this.toolStripButtonCO.Enabled=true;
				this.toolStripButtonBill.Enabled=true;
				this.comboCommodity.Focus();
				return;
			}
		}
					
		/// <summary>
		/// Runs on the UI thread and returns at once. The WaitCallback binds to the Order(object)
		/// overload because WaitCallback takes an object, so the request travels as the work item's
		/// state.
		/// </summary>
		private void Order(OrderRequestVO orderRequestVO)
		{
			//异步调用后台交易
			WriteLog.WriteMsg("下单线程提交，等待程序处理");
			WaitCallback wc = new WaitCallback(Order);
			ThreadPool.QueueUserWorkItem(wc,(object)orderRequestVO);
		}

		/// <summary>
		/// Thread-pool side of an order. dataProcess.Order runs off the UI thread, then Invoke runs
		/// OrderMessage on the UI thread, and this worker waits until OrderMessage has finished.
		/// </summary>
		private void Order(object _orderRequestVO)
		{
			OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;

			ResponseVO responseVO = dataProcess.Order(orderRequestVO);
			ResponseVOCallback orderMessage = new ResponseVOCallback(OrderMessage);
			HandleCreated();
			this.Invoke( orderMessage,new object[] { responseVO });
		}

		/// <summary>
		/// Runs on the UI thread once the reply arrives. With ClearData set, the price is reset
		/// only when the price box is enabled, the quantity text is blanked and the close price is
		/// set to 0.
		/// </summary>
		private void OrderMessage(ResponseVO responseVO)
		{
			if(IniData.GetInstance().ClearData)
			{
				if(numericPrice.Enabled)
				{
					this.numericPrice.Value = 0;
				}
				this.numericQty.Text = "";
				this.numericLPrice.Value = 0;
			}

			// The largest-quantity label filled by numericQty_Enter is cleared after every order
			// reply, success or not.
			this.labelLargestTN.Text = "";
		
			this.buttonOrder.Enabled = true;
            MFF8.buttonOrder6.Enabled = true;	
			this.toolStripButtonOrder.Enabled = true;
			this.toolStripButtonCO.Enabled = true;
			this.toolStripButtonBill.Enabled = true;
			
			// RetCode 0 means success: the success text is shown and refreshFlag is set. Any other
			// code shows RetMessage, in a message box when FailShowDialog is on and the message is
			// non-empty, otherwise through FillInfoText in error color.
			if(responseVO.RetCode == 0)
			{
				string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_SussceOrder");

				FillInfoText(resContent,Global.RightColor,displayInfo);
				refreshFlag = true;
			}
			else
			{
				//下单失败弹出提示框
				if ( IniData.GetInstance().FailShowDialog && !String.IsNullOrEmpty(responseVO.RetMessage) )
				{
					string caption = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
					MessageBox.Show(responseVO.RetMessage,caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else
				{
					FillInfoText(responseVO.RetMessage,Global.ErrorColor,displayInfo);
				}
			}
		}
        #endregion
		
        
        /// <summary>
		/// 添加预埋单点击触发函数
		/// </summary>
		private void buttonAddPre_Click(object sender, System.EventArgs e)
		{
			// buttonClick is set before the lookup is queued. The commodity text is read here on
			// the UI thread and handed to the worker as its state.
			buttonClick = true;
			
			//异步调用后台交易
			WaitCallback wc = new WaitCallback(ThreadPO_CommodityInfo);
			ThreadPool.QueueUserWorkItem(wc,(object)comboCommodity.Text);
		}

		//添加预埋单线程
		private void ThreadPO_CommodityInfo(object o)
		{
			// GetCommodityInfo runs on the pool thread. Its result, which may be null, goes to
			// ThPreOrder through Invoke, so all checks and control access happen on the UI thread.
			CommodityInfo commodityInfo = GetCommodityInfo((string)o);
			preorder_commodityInfo =new PreOrder_CommdityInfoCallback(ThPreOrder);
            HandleCreated();
			this.Invoke( preorder_commodityInfo,new object[] { commodityInfo });
		}

		/// <summary>
		/// Pre-order checks follow ButOrderComm but in another order: range, tick, quantity,
		/// commodity name, then quantity step. They leave the order buttons alone, the tick check
		/// has no exemption for a visible numericLPrice, and the price text is not tested for being
		/// empty.
		/// </summary>
		private void ThPreOrder(CommodityInfo commodityInfo)//添加预埋单
		{
			//商品信息已获得
			if(commodityInfo != null)
			{
				
				//价格是否合理
				if(this.numericPrice.Value > (Decimal)commodityInfo.SpreadUp || 
					this.numericPrice.Value < (Decimal)commodityInfo.SpreadDown)
				{
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceErrorMessege");
					FillInfoText(string.Format (resContent,commodityInfo.SpreadDown,commodityInfo.SpreadUp),Global.ErrorColor,true);
					displayInfo = false;
					this.numericPrice.Focus();
					return;
				}


				//价格变动是否和规定一致
				if(Convert.ToInt64(this.numericPrice.Value*100000) % Convert.ToInt64((Decimal)commodityInfo.Spread*100000) != 0)
				{
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceError");
					FillInfoText(resContent+"【"+commodityInfo.Spread+"】",Global.ErrorColor,true);
					displayInfo = false;
					this.numericPrice.Focus();
					return;
				}			
		
				//订货量是否大于0
				if(this.numericQty.Value<=0)
				{
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsNotZero");
					FillInfoText(resContent,Global.ErrorColor,true);
					displayInfo = false;
					this.numericQty.Focus();
					return;
				}


				//订货量是否为空
				if(this.numericQty.Text =="")
				{
					string resContent = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
					FillInfoText(resContent,Global.ErrorColor,true);
					displayInfo = false;
					this.numericQty.Focus();
					return;
				}

				//商品校验
				if(!CheckCommodity(this.comboCommodity.Text))
				{
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
					FillInfoText(resContent,Global.ErrorColor,true);
					displayInfo = false;
					this.comboCommodity.Focus();
					return;
				}

		
				//订货量变动是否和规定商品的一致
				if(Convert.ToDouble(this.numericQty.Value) % Convert.ToDouble(commodityInfo.MinQty) !=0 )
				{
					// Unlike the other failures, this one formats MinQty into the message, passes
					// the current displayInfo rather than true, and leaves displayInfo unchanged.
					string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_MinNumChange");
					FillInfoText(string.Format (resContent, commodityInfo.MinQty) ,Global.ErrorColor,displayInfo);
					this.numericQty.Focus();
					return;
				}
						
				//赋值xml
				string[] Columns ={ "ID",
									  "TransactionsCode",
									  "commodityCode",
									  "B_S",
									  "O_L",
									  "price",
									  "qty",
									  "MarKet",
									  "LPrice",
                                      "TodayPosition",
                                      "CloseMode",
                                      "TimeFlag"
                                    
								  };
						
				// The next ID is one more than the value in the first cell of table 1 of
				// dsPreDelegate, so a stored 7 gives ID 8. The new value is written through
				// UpdateXmlCounter before the confirmation dialog, so it is stored whether or not
				// the pre-order is added. An empty table or a non-numeric cell throws here.
				int z = Int32.Parse(MainFormPageF8.dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1; //表格中的ID编号最大值
						
				//将z的值写入Xml,备查询编号时使用
				MainFormPageF8.XmlPreDelegate.UpdateXmlCounter(z);	 
						
				string ID = z+"";
				string jy = tbTranc.Text+comboTranc.Text;
				string commdiy = comboCommodity.Text;
				// Any state other than radioB checked counts as sell, and any state other than
				// radioO checked counts as settle basis 2, so both codes are always 1 or 2.
				short BSQX = 1;
				if(this.radioB.Checked )
					BSQX = 1;
				else
					BSQX = 2;

				short OLQX = 1;
				if(this.radioO.Checked)
					OLQX = 1;
				else
					OLQX = 2;

				// The price is rounded to the box's decimal places and kept as text. Quantity and
				// close price are stored as their decimal strings.
				string j =Convert.ToString(Math.Round(Convert.ToDecimal(this.numericPrice.Value),this.numericPrice.DecimalPlaces));
				string s = this.numericQty.Value.ToString();
				string lj = numericLPrice.Value.ToString();

                    // dj, pcfs and pjdj stay empty unless radioL is checked. Mode 2 with rbCloseT
                    // writes TimeFlagStrArr[0], "2" and "1", and mode 2 without it writes only "1"
                    // as the mode. Mode 3 writes CloseModeStrArr[2] and "3", and any other mode
                    // writes "1" and CloseModeStrArr[0].
                    string dj = string.Empty;
                    string pcfs = string.Empty;
                    string pjdj = string.Empty; 
                    if (this.radioL.Checked)
                    {
                        //平仓方式2：选中按时间平仓时写时间标志，否则按方式1
                        if (IniData.GetInstance().CloseMode == 2)
                        {
                            pcfs = "2";
                            if (this.rbCloseT.Checked)
                            {
                                dj = Global.TimeFlagStrArr[0];
                                pjdj = "1";
                            }
                            else
                            {
                                pcfs = "1";
                            }
                        }
                        //平仓方式3
                        else if(IniData.GetInstance().CloseMode == 3)
                        {
                                dj = Global.CloseModeStrArr[2];
                                pcfs = "3";
                        }
                        //平仓方式1
                        else
                        {
                            pcfs = "1";
                            dj = Global.CloseModeStrArr[0];
                        }
                    }
			
				
				// Values pair with Columns by position, twelve each: dj goes to TodayPosition,
				// pcfs to CloseMode and pjdj to TimeFlag. A new column needs a value at the same
				// index.
				string[] columnValue ={ID,
										  jy,
										  commdiy,
										  Global.BuySellStrArr[BSQX],
										  Global.SettleBasisStrArr[OLQX],
										  j,
										  s,
										  marketID,
										  lj,dj,pcfs,pjdj };

				#region 预埋单确认

				string infomation = string.Empty;
				string resMsgs_Cpde = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
				string resMsgs_Price = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsPrice");
				string resMsgs_Num = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsNum");
				string resMsgs_Deal = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsSaleType");
				string resMsgs_Normal = Global.M_ResourceManager.GetString("TradeStr_MainForm_SureEmbedOrder");
				string resMsgs_Oriderinfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_EmbedOrderInfo");

				// Same confirmation layout as for an order, built from the pre-order strings and
				// the embedded-order captions.
				infomation = infomation + resMsgs_Cpde + commdiy + "\r\n"
					+ resMsgs_Price + j + "   " + resMsgs_Num + s + "\r\n"
					+ resMsgs_Deal + Global.BuySellStrArr[BSQX] + "   " + Global.SettleBasisStrArr[OLQX]
					+ "\r\n\u3000\u3000\u3000" + resMsgs_Normal;

				//按买卖方向显示确认框
				if( IniData.GetInstance().ShowDialog )
				{
					MessageForm messageForm = new MessageForm(resMsgs_Oriderinfo,infomation,0); 
					if(this.radioB.Checked)
						messageForm.ForeColor = System.Drawing.Color.Red;
					else
						messageForm.ForeColor = System.Drawing.Color.Green;	
               
					messageForm.Owner = this;
					messageForm.ShowDialog();
					messageForm.Dispose();
					// When the user cancels, nothing is written except the counter already updated
					// above, and the fields keep their values.
					if(messageForm.isOK)
					{
						AddEmbeddedOrder(Columns,columnValue);
					}		
				}
				else
				{
					AddEmbeddedOrder(Columns,columnValue);
				}
				
				#endregion

			}
			else
			{
				string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
				FillInfoText(resContent,Global.ErrorColor,true);
				displayInfo = false;
				this.comboCommodity.Focus();
				return;
			}
                                
		}


		/// <summary>
		/// WriteXmlByDataSet returns the string "true" on success, and any other return is shown as
		/// the error text. Clearing the fields, reloading MFF8 and refocusing happen either way,
		/// and with ClearData the price is reset without checking whether its box is enabled.
		/// </summary>
		private void AddEmbeddedOrder(string[] Columns,string[] ColumnValue)
		{
			string s  = MainFormPageF8.XmlPreDelegate.WriteXmlByDataSet(Columns,ColumnValue);
			string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_AddEmbeddedOrderSuccess");
			if(s.Equals("true"))
			{
				FillInfoText(resContent,Global.RightColor,displayInfo);
			}
			else
				FillInfoText(s,Global.ErrorColor,displayInfo);

			if(IniData.GetInstance().ClearData)
			{
				this.numericPrice.Value = 0;
				this.numericQty.Text = "";
				this.numericLPrice.Value = 0;
			}

			MFF8.PreDelegateLoad();
			
			if(this.comboTranc.Visible)
				this.comboTranc.Focus();
			else this.comboCommodity.Focus();
		}

		/// <summary>
		/// Accepts only digits and backspace (char 8); any other key is marked handled so the combo
		/// never receives it.
		/// </summary>
		private void comboTranc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}

        #region  //////////////////////////////////////计时器事件/////////////////////////////////////////////
        //时钟计时器调用函数
        private void tradeTime_Tick(object sender, System.EventArgs e)
        {
            //几个变量的值增加
            IdleOnMoudel++;   //模块无操作时间
            // Both idle counters rise once per tick. ToolStripMenuItem_Click compares
            // IdleRefreshButton with the MaxIdleRefreshButton setting and sets it back to 0 after
            // a refresh.
            IdleRefreshButton++; //查询按钮无操作时间

            //广播信息指示
            if(Global.broadcastFlag)
            {
                // While broadcastFlag is set, the message button alternates images. Odd counts
                // show the userbroadcast image, and even counts switch to the other image only
                // when the DisplayBroadcast setting reads as false.
                if(broadcastCount % 2 == 0)
                {
                    if ( Tools.StrToBool((string)Global.HTConfig["DisplayBroadcast"], false) == false )
                    {
                        this.toolStripButtonMsg.Image = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_UBCGlobal");
                    }
                }
                else
                {
                    this.toolStripButtonMsg.Image = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
               }
                broadcastCount++;
            }

            //交易时间的控制

            TimeSpan addTime = new TimeSpan(0,0,1);  //这儿是在加一秒到现有时间
            // The clock moves forward one second per tick instead of being read again, so the
            // shown server time assumes the timer fires once a second.
            Global.ServerTime += addTime;
            this.time.Text = Global.ServerTime.ToLongTimeString();
            
            //操作提示信息栏的变化
           
            if(this.MessageInfo.Visible == true)
            {
                // Status dots: counts 1 to 7 each append a dot, and count 8 restores
                // messageInfomation and restarts at 0, a cycle of seven dots.
                MeInfoNum += 1; //需要每秒中对MeInfoNum进行循环

                if(MeInfoNum % 8 != 0) //若整除，则说明达到8次，进入下面函数
                {
                    MessageInfo.Text += ".";
                }
                else
                {
                    MessageInfo.Text = messageInfomation;  //将正常信息赋值给状态栏
                    MeInfoNum = 0; //将MeInfoNum赋值为0
                }
            }
		}

        #endregion

        ///////////////////////////////////////////////计时菜单触发函数.//////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 自动刷新以及计时器中菜单单击函数
        /// </summary>
        public void ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //只要自动刷新或者是手动点击了刷新
            if ((IdleRefreshButton > Tools.StrToInt(((string)Global.HTConfig["MaxIdleRefreshButton"]), 5) || e == null))
            {
                 // A refresh happens when the idle counter exceeds MaxIdleRefreshButton (5 is
                 // StrToInt's second argument) or when e is null, which lets a call from code
                 // force it. Only the selected tab is reloaded, and its flag is cleared.
                 int k = tabMain.SelectedIndex; //返回拥有输入焦点的界面 
                 switch (k)
                {
                    case 0:  //委托查询界面
                        MFF2.DelegateLoad();
                        DelegateFlag = false;
                        break;
                    case 1:   //成交查询界面
                        MFF3.QueryOrderInfoLoad();
                        QueryOrderInfoFlag = false;
                        break;
                    case 2:   //历史查询界面
                        MFF4.QueryTradeInfoLoad();
                        QueryTradeInfoFlag = false;
                        break;
                    case 3:  //持仓查询界面
                        // The holding tab reloads the summary or the detail view, whichever radio
                        // is checked. With neither checked, nothing reloads but the flag is still
                        // cleared.
                        if(MFF5.radioHdCollect.Checked)
                        {
                            MFF5.QueryHoldingInfoLoad();
                        }
                        else if(MFF5.radioHdDetail.Checked)
                        {
                            MFF5.QueryHoldingDetailInfoLoad();
                        }
                        QueryHoldingInfoFlag = false;
                        break;
                    case 4:  //资金查询界面
                        MFF6.QueryFundsInfoLoad();
                        QueryFundsInfoFlag = false;
                        break;
                    case 5:  //商品查询界面
                        //异步线程调用
                        WaitCallback wc = new WaitCallback(Thread_RFGetCommoity);
                        // The quote is fetched on a pool thread, but
                        // comboCommodityF5_SelectedIndexChanged runs at once on this thread and
                        // does not wait for that fetch.
                        ThreadPool.QueueUserWorkItem(wc,(object)MFF7.comboCommodityF5.Text);
                        MFF7.comboCommodityF5_SelectedIndexChanged(null,null); 
                        QueryCommodityInfoFlag = false;
                        break;
                    case 6:
                        //预埋单
                        if (PreDelegateFlag)
                        {
                            // The pre-order tab reloads only when PreDelegateFlag is set, and only
                            // then is the flag cleared.
                            MFF8.PreDelegateLoad();
                            PreDelegateFlag = false;
                        }
                        break;
                    default:
                        break;
                }

                // The counter is reset only after a refresh attempt, so it keeps climbing until
                // the next one.
                IdleRefreshButton =0; //将刷新按钮的触发值赋值为0
            } 
          
        }

        #region //刷新线程写法
        //线程调用自动刷新行情函数
		public void Thread_RFGetCommoity(object o)
		{
			// Pool-thread query. The result, possibly null, is stored in MFF7.htCommodity under
			// the queried key through Invoke, so the table is written on the UI thread.
			string commodityKey = (string)o;
			CommodityInfo commodityInfo = dataProcess.QueryCommodityInfo( marketID,commodityKey);
			this.Invoke( (MethodInvoker)delegate { MFF7.htCommodity[commodityKey] = commodityInfo; });
		}
        #endregion
		
		///////////////////////////////////////// 查询商品数量///////////////////////////////////////////////
		private void numericPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// && binds tighter than ||, so the price is forced to Maximum when a decimal point
			// appears after index 6, or when there is none and the text is longer than 6
			// characters. "1234567" and "1234567.5" both trip it, but "123456.78" does not.
			if(numericPrice.Text.ToString().IndexOf('.')>6 || numericPrice.Text.ToString().IndexOf('.')<0 && numericPrice.Text.ToString().Length>6)
			{
				numericPrice.Text = numericPrice.Maximum.ToString();
				e.Handled = true;
			}

			// For whole-number prices, pressing the decimal key just puts the caret after the
			// value.
			if(numericPrice.DecimalPlaces==0)
			{
				//如果是小数点，光标从小数点后面开始
				if(e.KeyCode == Keys.Decimal)
				{
					numericPrice.Select(this.numericPrice.Value.ToString().Length,0);
					e.Handled = true;
				}

				// KeyValue % 48 maps top-row digits (48-57) and numpad digits (96-105) to 0-9; for
				// example, NumPad5 is 101 and 101 % 48 = 5. When that digit equals the current
				// value, the caret goes to the end.
				if((decimal)(e.KeyValue % 48) == this.numericPrice.Value)
				{
					//如果输入相同的整数，光标从数值后面开始
					numericPrice.Select(this.numericPrice.Value.ToString().Length,0);
				}
			}

		}

		private void numericQty_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// A value whose text is six or more characters, such as 123456, is replaced with
			// Maximum.
			if(numericQty.Value.ToString().Length>=6)
			{
				numericQty.Value = numericQty.Maximum;
				e.Handled = true;
			}

			if((decimal)(e.KeyValue % 48) == this.numericQty.Value)
			{
				//如果输入相同的整数，光标从数值后面开始
				numericQty.Select(this.numericQty.Value.ToString().Length,0);
			}
		}

		private void numericQty_Enter(object sender, System.EventArgs e)
		{
				try
				{
                    // querytimes counts entries into this box. Each calculation started below
                    // carries the count it began with, and NumericQtyInfo shows a result only if
                    // that count is still current.
                    querytimes += 1;
				}
				catch(Exception)
				{
                    querytimes = 0;
				}
				// Selects the whole value so typing replaces it.
				this.numericQty.Select(0,this.numericQty.Value.ToString().Length);
			
			this.labelLargestTN.ForeColor = Global.LightColor;
			


			//配置参数
			short sBS = 1;
			if(this.radioS.Checked)
			{
				sBS =2;
			}

			short sOL = 1;
			if(this.radioL.Checked)
			{
				sOL =2;
				// Until the background result arrives, the label shows the closing or opening
				// prefix followed by "--".
				this.labelLargestTN.Text = MessegeTransfer +"--";
			}
			else
			{
				this.labelLargestTN.Text = MessegeConclude +"--";
			}

            //计算最大可下单数量的参数
			Hashtable ht = new Hashtable();
			// Values are boxed into the Hashtable and Qty unboxes them with exact casts, so their
			// types must stay string, short, short, double, int and string. Times must be the long
			// that Qty reads.
			ht.Add("Commodity",comboCommodity.Text);
			ht.Add("B_SType",sBS);
			ht.Add("O_LType",sOL);
			ht.Add("numericPrice",Convert.ToDouble(this.numericPrice.Value));
			// The labelPrevClearV text goes through ToDecimal and then to int, which rounds to the
			// nearest integer with ties to even.
			ht.Add("labelPrevClearV",Convert.ToInt32(ToDecimal(this.labelPrevClearV.Text)));
			ht.Add("tbTranc_comboTranc",this.tbTranc.Text+this.comboTranc.Text);
            ht.Add("Times", querytimes);

			//调用计算方法
			WaitCallback wc = new WaitCallback(Qty);
			ThreadPool.QueueUserWorkItem(wc,(object)ht);
		}

		private void Qty(object o)
		{
            // num stays 0 when the price is outside the band and numericLPrice is hidden, so the
            // label then shows the zero case.
            long num = 0;
			Hashtable ht = (Hashtable)o;

            long ltimes = (long)ht["Times"];

			CommodityInfo ci = this.GetCommodityInfo((string)ht["Commodity"]);
            // If the commodity lookup returns null, nothing is posted back and the label keeps its
            // "--" placeholder.
            if (ci == null)
            {
                return;
            }

			if((Convert.ToDouble(numericPrice.Value) <= ci.SpreadUp && Convert.ToDouble(numericPrice.Value) >= ci.SpreadDown)
				||this.numericLPrice.Visible )
			{
                // The calculation uses the inputs captured on entry, but the band test above reads
                // numericPrice as it is when this runs.
                num = dataProcess.CalculatLargestTradeNum(ci,((double)ht["numericPrice"]), ((short)ht["B_SType"]), ((short)ht["O_LType"]),
                    (int)ht["labelPrevClearV"],marketID,((string)ht["tbTranc_comboTranc"]));
			}

            // ci, num and the captured count ltimes are handed to NumericQtyInfo on the UI thread.
            numericQtyInfo =new NumericQtyInfoCallback(NumericQtyInfo);
            HandleCreated();
            //将num的值更新在界面上
            this.Invoke(numericQtyInfo, new object[] { ci, num, ltimes });
		}

        /// <summary>
        /// Shows the result of Qty only when ltimes equals querytimes. For example, entering twice
        /// sets querytimes to 3 and then 4, and a late result tagged 3 is dropped. Price checks
        /// here use the value rounded to two places.
        /// </summary>
        private void NumericQtyInfo(CommodityInfo commodityInfo, long TradeNum, long ltimes)
		{
			string resContent = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputRightPrice");

			if(commodityInfo != null)
			{
				if(this.radioL.Checked )
				{
					if(this.numericPrice.Text.Length>0)
					{
                            if(Convert.ToDouble(Math.Round(this.numericPrice.Value,2))<= commodityInfo.SpreadUp && 
                                Convert.ToDouble(Math.Round(this.numericPrice.Value,2))>=commodityInfo.SpreadDown ||
                                numericLPrice.Visible == true)
                            {
                                // Buying to close reports NoSellPositions when the count is 0, and
                                // selling to close reports NoBuyPositions. Otherwise the count
                                // follows MessegeTransfer.
                                if(this.radioB.Checked) //if (*买平仓*)
                                {
                                    if (ltimes == querytimes)
                                    {
                                        if (TradeNum == 0)
                                        {
                                            string labelMessage = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoSellPositions");
                                            this.labelLargestTN.ForeColor = Global.ErrorColor;
                                            this.labelLargestTN.Text = labelMessage;
                                        }
                                        else
                                        {
                                            this.labelLargestTN.ForeColor = Global.LightColor;
                                            this.labelLargestTN.Text = MessegeTransfer + TradeNum;
                                        }
                                    }
                                }//End if (买平仓,对应if)
                                else //(*卖平仓*)
                                {
                                    if (ltimes == querytimes)
                                    {
                                        if (TradeNum == 0)
                                        {
                                            string labelMessage = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoBuyPositions");
                                            this.labelLargestTN.ForeColor = Global.ErrorColor;
                                            this.labelLargestTN.Text = labelMessage;
                                        }
                                        else
                                        {
                                            this.labelLargestTN.ForeColor = Global.LightColor;
                                            this.labelLargestTN.Text = MessegeTransfer + TradeNum;
                                        }
                                    }
                                }//End if (卖平仓,对应if)		
                            }
                            else
                            {
                                // The price error appears only when labPrice does not show the
                                // TradeStr_LabPrice1 text and no close-price box is visible.
                                if(this.labPrice.Text !=(Global.M_ResourceManager.GetString("TradeStr_LabPrice1"))
                                    && numericLPrice.Visible == false )
                                {
                                    this.labelLargestTN.ForeColor = Global.ErrorColor;
                                    this.labelLargestTN.Text = resContent;
                                    this.numericPrice.Focus();
                                }
                            }
					}
					else
					{
						// An empty price text is reported whatever labPrice shows.
						this.labelLargestTN.ForeColor = Global.ErrorColor;
						this.labelLargestTN.Text = resContent;
						this.numericPrice.Focus();
					}
		
				}//End if (*合约平仓*,对应if)
				else //(合约开仓时)
				{
                    if (this.numericPrice.Text.Length > 0)
                    {
                        // For opening, a visible numericLPrice does not bypass the band check,
                        // unlike the closing branch above.
                        if ((Convert.ToDouble(Math.Round(this.numericPrice.Value, 2)) <= commodityInfo.SpreadUp && Convert.ToDouble(Math.Round(this.numericPrice.Value, 2)) >= commodityInfo.SpreadDown))
                        {
                            this.labelLargestTN.ForeColor = Global.LightColor;
                            //开仓按钮是否选中，(选中，显示开仓可用量)
                            if (ltimes == querytimes)
                            {
                                this.labelLargestTN.Text = Global.M_ResourceManager.GetString("TradeStr_Ckkdll") + "：" + TradeNum;
                            } 
                        }
                        else
                        {
                            if (this.labPrice.Text != (Global.M_ResourceManager.GetString("TradeStr_LabPrice1"))
                                && numericLPrice.Visible == false)
                            {
                                this.labelLargestTN.ForeColor = Global.ErrorColor;
                                this.labelLargestTN.Text = resContent;
                                this.numericPrice.Focus();
                            }
                        }
                    }
                    else
                    {
                        this.labelLargestTN.ForeColor = Global.ErrorColor;
                        this.labelLargestTN.Text = resContent;
                        this.numericPrice.Focus();
                    }

				}//End if (开仓,对应if)
				
				// The commodity hint with name and MinQty is shown whenever MinQty is non-zero,
				// after whichever branch ran.
				if(commodityInfo.MinQty !=0)
				{
					//订货量处的状态栏动态显示
					string resGoods= Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoGoods");
					resGoods = string.Format(resGoods, commodityInfo.CommodityName,commodityInfo.MinQty);
					FillInfoText(resGoods, Global.RightColor,displayInfo);
				}
			}//End if (commodityInfo != null,对应if)
		}//函数区结束

        /// <summary>
        /// 买卖单选改变，自动填入卖一，买一对应的值
        /// </summary>
        private void radioB_CheckedChanged(object sender, System.EventArgs e)
        {
            //若该功能已被关闭且当前价格标签为双击状态--不执行，否则执行功能操作
            if ( !IniData.GetInstance().SetDoubleClick && this.labPrice.Text == Global.M_ResourceManager.GetString("TradeStr_LabPrice2"))
                return;

            // The change was already ignored above when SetDoubleClick is off and labPrice shows
            // the TradeStr_LabPrice2 text.
            if (IniData.GetInstance().AutoAddBSPQ)
            {
                SetBSPrice();
            }
        }

        private void SetBSPrice()
        {
            // A buy takes sPrice and a sell takes bPrice. Setting a NumericUpDown Value outside
            // its Minimum..Maximum throws ArgumentOutOfRangeException.
            if (this.radioB.Checked)
            {
                this.numericPrice.Value = (decimal)sPrice;
            }
            else
            {
                this.numericPrice.Value = (decimal)bPrice;
            }
        }

		private void comboMarKet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// marketID is updated on every change, but while LoadFlag is set the commodity list
			// and the delegate view are not refreshed.
			this.marketID = GetCurrentMarKetID();

            if (!LoadFlag)
            {
                comboCommodityRefresh();

                DelegateRefresh();
            }
		}

    }
}
