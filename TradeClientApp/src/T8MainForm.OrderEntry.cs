/*
 * Handles order entry on the main trading form: layout capture and sizing, keyboard shortcuts and
 * Enter-key focus movement, tab switching that reloads query pages only when needed, and the order
 * and pre-order submit paths. A submit reads the commodity text, fetches commodity info on a
 * thread-pool thread, then uses Invoke to run validation on the UI thread, which builds an
 * OrderRequestVO and may ask for confirmation. Order then queues another pool thread that calls
 * dataProcess.Order and marshals the ResponseVO back to OrderMessage. OrderMessage sets the
 * per-tab reload flags that tabMain_SelectedIndexChanged consumes. The buttonClick and displayInfo
 * fields link key handling with the submit path.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using TradeClientApp.Library;
using System.Drawing.Imaging;
using TradeClientApp.TradeClientAppBLL;
using ToolsLibrary.util;
using TradeClientApp.MyControl;
using System.Resources;
using SoftKeyboard;

using TradeInterface.Zenvovel.DataVO;
using TradeClientApp.Library.InterFace;
using HttpTrade;
#endregion

namespace TradeClientApp
{
	/// <summary>
	/// T8主窗口，继承Form类
	/// </summary>
	public partial class T8MainForm : Form, IMainformBase
	{
		/// <summary>
		/// 初始化控件尺寸大小
		/// </summary>
		private void InitControlLayout()
		{
			// Copies the current designer widths and left positions of the order-entry controls
			// into controlLayout, so the values kept are whatever the controls measure at the
			// moment this runs.
			controlLayout.groupBoxOrder_Width = this.groupBoxOrder.Width;
			controlLayout.comboMarKet_Width = this.comboMarKet.Width;
			controlLayout.comboTranc_Width = this.comboTranc.Width;
			controlLayout.comboCommodity_Width = this.comboCommodity.Width;
			controlLayout.groupBoxB_S_Width = this.groupBoxB_S.Width;
			controlLayout.groupBoxO_L_Width = this.groupBoxO_L.Width;
			controlLayout.numericQty_Width = this.numericQty.Width;
			controlLayout.numericLPrice_Width = this.numericLPrice.Width;
			controlLayout.buttonAddPre_Left = this.buttonAddPre.Left;
			controlLayout.groupBoxCloseMode_Width = this.gbCloseMode.Width;
			controlLayout.radioCloseH_Left = this.rbCloseH.Left;
			controlLayout.groupBoxGNCommodit_Left = this.groupBoxGNCommodit.Left;
			controlLayout.groupBoxGNCommodit_Width = this.groupBoxGNCommodit.Width;
			controlLayout.labelAvg_Left = this.labelAvg.Left;
			controlLayout.labelAvgV_Left = this.labelAvgV.Left;
			controlLayout.labelLiquidToday_Left = this.labelLiquidToday.Left;
			controlLayout.labelLiquidTodayV_Left = this.labelLiquidTodayV.Left;
			controlLayout.labelChange_Left = this.labelChange.Left;
			controlLayout.labelChangeV_Left = this.labelChangeV.Left;
			controlLayout.labelLow_Left = this.labelLow.Left;
			controlLayout.labelLowV_Left = this.labelLowV.Left;
			controlLayout.labelBidVol_Left = this.labelBidVol.Left;
			controlLayout.labelBidVolV_Left = this.labelBidVolV.Left;
			controlLayout.labelOfferVol_Left = this.labelOfferVol.Left;
			controlLayout.labelOfferVolV_Left = this.labelOfferVolV.Left;
			controlLayout.butMinLine_Left = this.butMinLine.Left;

			#region 给DataGridView设置样式(控件1)
			
            // Loads the skin image from the resource manager by key and casts it to Image; the
            // cast fails if the resource is not an image, and the result is null when the key is
            // missing.
            ControlLayout.SkinImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Skin1");
			//第一个数据行的样式
			controlLayout.dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Data cells are right-aligned, with blue text on the window colour and a light
            // sky-blue selection. Wrapping is off, so long values stay on one line.
            controlLayout.dataGridViewCellStyle.BackColor = SystemColors.Window;
            controlLayout.dataGridViewCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            controlLayout.dataGridViewCellStyle.ForeColor = Color.Blue;
            controlLayout.dataGridViewCellStyle.SelectionBackColor = Color.LightSkyBlue;
            controlLayout.dataGridViewCellStyle.SelectionForeColor = SystemColors.ControlText;
            controlLayout.dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            
			//标题行的样式
            controlLayout.columnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Header cells are left-aligned on slate grey and, unlike the data cells, may wrap.
            controlLayout.columnHeadersDefaultCellStyle.BackColor = Color.LightSlateGray;
            controlLayout.columnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            controlLayout.columnHeadersDefaultCellStyle.ForeColor = SystemColors.ActiveCaptionText;
            controlLayout.columnHeadersDefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            controlLayout.columnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            controlLayout.columnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			#endregion
		}

		/// <summary>
		/// 设置窗体尺寸并计算出4个控制页面的高度
		/// </summary>
		private void SetFormSize()
		{
			// Width spans the whole screen, and height is a third of the screen plus fixed extra
			// rows. For example, with screenHight 900 the height is 300 + 66 + 135 = 501 and the
			// top edge is at 900 - 300 - 46 - 135 = 419, which docks the form near the bottom of
			// the screen.
			this.Size = new System.Drawing.Size(Global.screenWidth, (Global.screenHight / 3) + 66 + 135);
			this.Location = new Point(0, Global.screenHight - (Global.screenHight / 3) - 46 - 135);
			// These positions and heights are captured after resizing and before setHeight runs,
			// which uses them to lay out the lower pages.
			picBtPanelLocationY = this.panelPicBt.Location.Y - 5;//第二行下单按钮与委托明细和查询列表的y轴位置，微调开始
			pointSubmitBt = this.buttonSubmit.Location;
			topPanelHeight = this.panelTop.Height;
			this.bottonY = this.m_splitContainer.Location.Y - aotuHeight;
			this.bottonHeight = this.m_splitContainer.Height;
			setHeight();
		}

		/// <summary>
		/// 设置控件的可操作性并给信息栏显示提示信息
		/// </summary>
		/// <param name="Boolean enable">是否可操作控件，Boolean类型，true表示可操作，false表示不可操作</param>
		/// <param name="String infoMessage">要在信息栏显示的提示信息，String类型</param>
		public void EnableControls(bool enable, string messageInfo)
		{
			
		}

		/// <summary>
		/// 信息栏显示提示信息
		/// </summary>
		/// <param name="String infoMessage">要在信息栏显示的提示信息，String类型</param>
		public void FillInfoText(string infoMessage, Color color, bool display)
		{
			// When display is false the call changes nothing, and the earlier text and colour
			// stay. OrderMessage passes the displayInfo field here, so a false value there
			// suppresses the success message or the inline error message.
			if (display)
			{
				this.info.ForeColor = color;
				//在信息栏中显示的提示信息
				string messegePresentation = Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoMessegePresentation");
				// The message is prefixed with a localized label fetched on each call.
				this.info.Text = messegePresentation + infoMessage;
			}
		}
		/// <summary>
		/// 等待窗口句柄创建
		/// </summary>
		public void HandleCreated()
		{
			// Blocks the calling thread, polling every 100 ms until the window handle exists. The
			// worker-thread methods call it before Invoke because Invoke needs a handle. If the
			// handle is never created this loop does not end, so it must not run on the UI thread
			// before the handle is made.
			while (!this.IsHandleCreated)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// 功能键与按钮相同
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_KeyUp(object sender, KeyEventArgs e)
		{
			// The first key-up after a button-driven submit is swallowed and the flag cleared.
			// This stops the release of the key that triggered the button from also running a
			// shortcut or focus move.
			if (buttonClick)
			{
				buttonClick = false;
				return;
			}
			// F2 through F9 select tabs 0 through 7 in order; each selection goes through
			// tabMain_Selecting and can be cancelled there.
			if (e.KeyCode == Keys.F2)
			{
				this.tabMain.SelectedIndex = 0;
			}
			else if (e.KeyCode == Keys.F3)
			{
				this.tabMain.SelectedIndex = 1;
			}
			else if (e.KeyCode == Keys.F4)
			{
				this.tabMain.SelectedIndex = 2;
			}
			else if (e.KeyCode == Keys.F5)
			{
				this.tabMain.SelectedIndex = 3;
			}
			else if (e.KeyCode == Keys.F6)
			{
				this.tabMain.SelectedIndex = 4;
			}
			else if (e.KeyCode == Keys.F7)
			{
				this.tabMain.SelectedIndex = 5;
			}
			else if (e.KeyCode == Keys.F8)
			{
				this.tabMain.SelectedIndex = 6;
			}
            else if (e.KeyCode == Keys.F9)
            {
                this.tabMain.SelectedIndex = 7;
            }
			else if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
			{
				keyNum(0);
			}
			else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
			{
				keyNum(1);
			}
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
			{
				keyNum(2);
			}
			else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
			{
				keyNum(3);
			}
			else if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
			{
				keyNum(4);
			}
			else if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
			{
				keyNum(5);
			}
            else if (e.KeyValue == (int)Keys.Return)
            {
                // Enter moves focus along the entry chain: commodity, buy/sell, transfer, price
                // (skipped when disabled), quantity, then either the limit price, the condition
                // fields, or submission. While the commodity drop-down list is visible, Enter is
                // handed to the commodity key handler instead.
                if (comboCommodity.Focused)
                {
                    if (lbmain.Visible)
                    {
                        this.comboCommodity_KeyDown(this, e);
                    }
                    else
                    {
                        comboBoxBuyOrSall.Focus();
                    }
                }
                else if (comboBoxBuyOrSall.Focused)
                {
                    comboBoxTransfer.Focus();
                }
                else if (comboBoxTransfer.Focused)
                {
                    if (numericUpDownPrice.Enabled)
                    {
                        numericUpDownPrice.Focus();
                    }
                    else
                    {
                        numericUpDownNum.Focus();
                    }
                }
                else if (numericUpDownPrice.Focused)
                {
                    numericUpDownNum.Focus();
                }
                else if (numericUpDownNum.Focused)
                {
                    // When the condition panel is hidden, quantity leads to the limit price if it
                    // is shown, or straight to submission. When the panel is visible it leads to
                    // the condition fields, which end at the date picker.
                    if (!this.panelTiaoJian.Visible)
                    {
                        if (numericLPrice.Visible)
                        {
                            numericLPrice.Focus();
                        }
                        else
                        {
                            keyEnterOrder();
                        }
                    }
                    else {
                        comboConCommodity.Focus();
                    }
                }
                else if (numericLPrice.Focused)
                {
                    keyEnterOrder();
                }
                else if (comboConCommodity.Focused)
                {
                    comboConTypeOrder.Focus();
                }
                else if (comboConTypeOrder.Focused)
                {
                    comboOperator.Focus();
                }
                else if (comboOperator.Focused)
                {
                    txtConPrice.Focus();
                }
                else if (txtConPrice.Focused)
                {
                    dateTimePicker.Focus();
                }
                else if (dateTimePicker.Focused)
                {
                    keyEnterOrder();
                }
            }
            // Re-enables info-bar messages after any key-up that was not swallowed, undoing the
            // false set by a failed validation.
            displayInfo = true;
		}

		/// <summary>
		/// 回车快捷键下单
		/// </summary>
		private void keyEnterOrder()
		{
			// With enter-to-order on, the order is submitted directly. buttonClick is then cleared
			// so the next key-up is not swallowed as if a button had been clicked. Otherwise focus
			// only moves to the submit button.
			if (IniData.GetInstance().KeyEnterOrder)
			{
                buttonSubmit_Click(null,null);
				buttonClick = false;
			}
			else
			{
                buttonSubmit.Focus();
			}
		}

		/// <summary>
		/// 数字快捷键
		/// </summary>
		/// <param name="num">按下的数字</param>
		private void keyNum(int num)
		{
			// When the UseZeroKey setting is true (default false), every digit shifts up by one.
			// For example, pressing 0 acts as 1 and selects index 0, and pressing 5 becomes 6,
			// which matches no case and does nothing.
			if (Tools.StrToBool((string)Global.HTConfig["UseZeroKey"], false)) 
			{
				num++;
			}
			// Case n selects index n-1 in whichever supported control has focus. Several controls
			// are tested in turn, but only the focused one changes.
			switch (num)
			{
				case 1:
					{
						if (this.comboBoxBuyOrSall.Focused)
						{
							this.comboBoxBuyOrSall.SelectedIndex = 0;
						}
						if (this.comboBoxTransfer.Focused)
						{
							this.comboBoxTransfer.SelectedIndex = 0;
						}
						if (comboOperator.Focused)
						{
							this.comboOperator.SelectedIndex = 0;
						}
						if (comboConTypeOrder.Focused)
						{
							comboConTypeOrder.SelectedIndex = 0;
						}
						// On the close-mode radio buttons, 1 checks rbCloseT and 2 checks
						// rbCloseH.
						if (this.rbCloseT.Focused || this.rbCloseH.Focused)
						{
							this.rbCloseT.Checked = true;
						}
						break;
					}
				case 2:
					{
						if (this.comboBoxBuyOrSall.Focused)
						{
							this.comboBoxBuyOrSall.SelectedIndex = 1;
						}
						if (this.comboBoxTransfer.Focused)
						{
							this.comboBoxTransfer.SelectedIndex = 1;
						}
						if (comboOperator.Focused)
						{
							this.comboOperator.SelectedIndex = 1;
						}
						if (comboConTypeOrder.Focused)
						{
							comboConTypeOrder.SelectedIndex = 1;
						}
						if (this.rbCloseT.Focused || this.rbCloseH.Focused)
						{
							this.rbCloseH.Checked = true;
						}
						break;
					}
				case 3:
					{
						if (comboOperator.Focused)
						{
							this.comboOperator.SelectedIndex = 2;
						}
						if (comboConTypeOrder.Focused)
						{
							comboConTypeOrder.SelectedIndex = 2;
						}
						// Transfer indexes 2 and 3 are set only when the list has that many items.
						// This guards against an out-of-range SelectedIndex when the list is
						// shorter.
						if (this.comboBoxTransfer.Focused && this.comboBoxTransfer.Items.Count>2)
						{
							this.comboBoxTransfer.SelectedIndex = 2;
						}
						break;
					}
				case 4:
					{
						if (comboOperator.Focused)
						{
							this.comboOperator.SelectedIndex = 3;
						}
						if (this.comboBoxTransfer.Focused && this.comboBoxTransfer.Items.Count > 3)
						{
							this.comboBoxTransfer.SelectedIndex = 3;
						}
						break;
					}
				case 5:
					{
						if (comboOperator.Focused)
						{
							this.comboOperator.SelectedIndex = 4;
						}
						break;
					}
			}
		}
        private void tabMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Tab changes are refused while the wait cursor shows, so a page cannot be switched
            // during a running operation.
            if (this.Cursor == Cursors.WaitCursor)
            {
                e.Cancel = true;
            

            }
            
        }

		/// <summary>
		/// 标签页发生改变时触发的方法 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = this.tabMain.SelectedIndex;
			// The idle threshold comes from the MaxIdleOnMoudel setting, defaulting to 5. It rises
			// to 30 when the order or trade service reports new data.
			int maxIdleOnModelv = Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5);
			if (OrderService.IsOrderNew || TradeService.IsTradeNew)
			{
				maxIdleOnModelv = 30;
			}
			// Each page reloads only if its flag was set (for example by a successful order) or
			// IdleOnMoudel exceeds the threshold. With a threshold of 5 and IdleOnMoudel at 6, the
			// page reloads even with its flag cleared. The flag is cleared after each reload.
			switch (index)
			{
				case 0:
					{
						if (DelegateFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF2.DelegateLoad();
							DelegateFlag = false;
						}

						break;
					}
				case 1:
					{
						if (QueryOrderInfoFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF3.QueryOrderInfoLoad();
							QueryOrderInfoFlag = false;
						}
						break;
					}
				case 2:
					{
						if (QueryTradeInfoFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF4.QueryTradeInfoLoad();
							QueryTradeInfoFlag = false;
						}
						break;
					}
				case 3:
					{
						if (QueryHoldingInfoFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF5.QueryHoldingInfoLoad();
							// The holdings page loads both the summary and the detail lists
							// together.
							this.MFF5.QueryHoldingDetailInfoLoad();
							QueryHoldingInfoFlag = false;
						}
						break;
					}
				case 4:
					{
						if (QueryFundsInfoFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF6.QueryFundsInfoLoad();
							QueryFundsInfoFlag = false;
						}
						break;
					}
				case 5:
					{
						if (QueryCommodityInfoFlag || IdleOnMoudel > maxIdleOnModelv)
						{
							this.MFF7.QueryCommodityInfoLoad();
							QueryCommodityInfoFlag = false;
						}
						break;
					}
				case 6:
					{
						// The pre-order page depends only on its flag and ignores the idle count.
						if(PreDelegateFlag)
						{
							MFF8.PreDelegateLoad();
							PreDelegateFlag = false;
						}
						break;
					}
               case 7:
                    {
                        // The condition-order page reloads every time it is selected.
                        MFF9.ConditionOrderLoad();
                        break;
                    }
                    



			}
			// Resets the idle count on every tab change, whether or not a reload happened.
			IdleOnMoudel = 0;//实时反应按页面的某些操作，程序可以及时更新记录数据
		}

		/// <summary>
		/// 下单按钮按下时执行的方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOrder_Click(object sender, EventArgs e)
		{
			buttonOrderClick();
		}

		/// <summary>
		/// 下单按钮按下时执行的方法
		/// </summary>
		private void buttonOrderClick()
		{
			// Sets the swallow flag for the next key-up, then reads the commodity text on the UI
			// thread and passes it to the worker. The worker therefore never touches the combo box
			// itself.
			buttonClick = true;
			WaitCallback timer = new WaitCallback(ThreadO_CommodityInfo);
			ThreadPool.QueueUserWorkItem(timer, this.comboCommodity.Text);
		}

		private void ThreadO_CommodityInfo(Object o)
		{
			// Runs on a pool thread. The commodity lookup happens off the UI thread, and the
			// result is marshalled back with a blocking Invoke.
			CommodityInfo commodityInfo = GetCommodityInfo((string)o);
			this.butOrderComm = new Order_CommdityInfoCallback(this.ButOrderComm);
            this.Invoke(butOrderComm, commodityInfo);

		}

		private void ButOrderComm(CommodityInfo commodityInfo)
		{
			// Each failed check below follows one pattern: show a localized error, set displayInfo
			// false, re-enable the three order buttons (main, submit and pre-order page), focus
			// the offending field, and return without sending anything.
			if (commodityInfo != null)
			{
				// Price must lie within the commodity's SpreadDown to SpreadUp range. The bounds
				// are converted through double to decimal before comparing.
				if (this.numericUpDownPrice.Value > (decimal)(double)(commodityInfo.SpreadUp) ||
					this.numericUpDownPrice.Value < (decimal)(double)(commodityInfo.SpreadDown))
				{
					string priceErrorMessege = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceErrorMessege");
					this.FillInfoText(string.Format(priceErrorMessege, commodityInfo.SpreadDown, commodityInfo.SpreadUp), Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;//下单修改的，价格超出范围的时候执行了这一句，点击一次才能继续点击按钮
					this.MFF8.buttonOrder6.Enabled = true;
					this.numericUpDownPrice.Focus();
					return;
				}

				// The commodity text is checked again, on the UI thread, through CheckCommodity
				// even though the lookup returned info.
				if (!CheckCommodity(comboCommodity.Text))
				{
					string goodsExist = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
					this.FillInfoText(goodsExist, Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					this.comboCommodity.Focus();
					return;
				}

				//计算委托价格是否超出盘口
				if (this.numericUpDownPrice.Value > (decimal)(double)(commodityInfo.SpreadUp) ||
					this.numericUpDownPrice.Value < (decimal)(double)(commodityInfo.SpreadDown))
				{
					string priceErrorMessege = Global.M_ResourceManager.GetString("TradeStr_MainForm_PriceErrorMessege");
					this.FillInfoText(string.Format(priceErrorMessege, commodityInfo.SpreadDown, commodityInfo.SpreadUp), Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					this.numericUpDownPrice.Focus();
					return;
				}

				// Tick check: price and tick size are both scaled by 100000 and converted to Int64
				// before taking the remainder. For example, price 12.35 with Spread 0.05 gives
				// 1235000 % 5000 = 0 and passes, while 12.33 gives 3000 and fails. The check
				// applies only when the price control is visible.
				if ((System.Convert.ToInt64(this.numericUpDownPrice.Value * 100000) % System.Convert.ToInt64((decimal)(double)(commodityInfo.Spread) * 100000)) != 0 && this.numericUpDownPrice.Visible)
				{
					string errorPrice = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorPrice");
					this.FillInfoText(errorPrice + "【" + commodityInfo.Spread + "】", Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					this.numericUpDownPrice.Focus();
					return;
				}
				if (this.numericUpDownNum.Value <= 0)
				{
					string numbNoneZero = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsNotZero");
					this.FillInfoText(numbNoneZero, Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					this.numericUpDownNum.Focus();
					return;
				}
				// An empty quantity text raises its own message; in this branch focus is not
				// moved.
				if (this.numericUpDownNum.Text == "")
				{
					string inputTrustNum = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_InputTrustNum");
					this.FillInfoText(inputTrustNum, Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					return;
				}

				// Quantity must be a whole multiple of MinQty. For example, 30 with MinQty 10
				// passes, while 25 leaves 5 and fails.
				if (System.Convert.ToDouble(this.numericUpDownNum.Value) % System.Convert.ToDouble(commodityInfo.MinQty) != 0)
				{
					string numError = Global.M_ResourceManager.GetString("TradeStr_MainForm_NumIsError");
					this.FillInfoText(numError+"【" + commodityInfo.MinQty+"】", Global.ErrorColor, true);
					displayInfo = false;
					this.buttonOrder.Enabled = true;
                    this.buttonSubmit.Enabled = true;
					this.MFF8.buttonOrder6.Enabled = true;
					this.numericUpDownNum.Focus();
					return;
				}

				// After validation passes, focus returns to buy/sell or to the commodity box,
				// depending on the LimitFocus setting.
				if (IniData.GetInstance().LimitFocus)
				{
					this.comboBoxBuyOrSall.Focus();
				}
				else
				{
					this.comboCommodity.Focus();
				} 

				OrderRequestVO orderRequestVO = new OrderRequestVO(); ;
				orderRequestVO.UserID = Global.UserID;
				// The customer ID is the text of tbTranc followed directly by the comboTranc text,
				// with no separator.
				orderRequestVO.CustomerID = this.tbTranc.Text + this.comboTranc.Text;
				orderRequestVO.MarketID = marketID;
				
				// Buy/sell index 0 maps to 1 and index 1 maps to 2. Any other index leaves BuySell
				// at its default value.
				if (this.comboBoxBuyOrSall.SelectedIndex == 0)
				{
					orderRequestVO.BuySell = 1;
				}
				else if (this.comboBoxBuyOrSall.SelectedIndex == 1)
				{
					orderRequestVO.BuySell = 2;
				}
				orderRequestVO.CommodityID = this.comboCommodity.Text;
				// Price is rounded to the decimal places the price control shows. Quantity is
				// truncated to int.
				orderRequestVO.Price = (double)Math.Round(this.numericUpDownPrice.Value, this.numericUpDownPrice.DecimalPlaces);
				orderRequestVO.Quantity = (int)this.numericUpDownNum.Value;

				// Transfer index 0 gives SettleBasis 1. Any other index gives SettleBasis 2, and
				// the CloseMode setting then chooses the close mode. Under mode 2, index 2 keeps
				// CloseMode 2 and sets TimeFlag 1, while other indexes fall back to CloseMode 1.
				// Mode 3 also sends the limit price.
				if (this.comboBoxTransfer.SelectedIndex == 0)
				{
					orderRequestVO.SettleBasis = 1;
				}
				else if (this.comboBoxTransfer.SelectedIndex != 0)
				{
					orderRequestVO.SettleBasis = 2;
					if (IniData.GetInstance().CloseMode == 2)
					{
						orderRequestVO.CloseMode = 2;
						if (this.comboBoxTransfer.SelectedIndex == 2)
						{
							orderRequestVO.TimeFlag = 1;
						}
						else
						{
							orderRequestVO.CloseMode = 1;
						}
					}
					else if (IniData.GetInstance().CloseMode == 3)
					{
						orderRequestVO.CloseMode = 3;
						orderRequestVO.LPrice = (double)this.numericLPrice.Value;
					}
					else
					{
						orderRequestVO.CloseMode = 1;
					}
				}
				orderRequestVO.BillType = 0;

				string message = string.Empty;
				string strCommodityID = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsId");
				string strCommodityPrice = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsPrice");
				string strCommodityNumber = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsNum");
				string strCommodityType = Global.M_ResourceManager.GetString("TradeStr_MainForm_GoodsSaleType");
				string sureOrder = Global.M_ResourceManager.GetString("TradeStr_MainForm_SureOrder");
				string orderInfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_OrderInfo");
				// The confirmation text indexes Global.BuySellStrArr and Global.SettleBasisStrArr
				// directly with the BuySell and SettleBasis codes, so those arrays must have
				// entries at those codes.
				message += strCommodityID + orderRequestVO.CommodityID + "\r\n" + strCommodityPrice + orderRequestVO.Price + "   " +
					strCommodityNumber + orderRequestVO.Quantity + "\r\n" + strCommodityType + Global.BuySellStrArr[orderRequestVO.BuySell] + "   " +
					Global.SettleBasisStrArr[orderRequestVO.SettleBasis] + "\r\n　　　" + sureOrder;

				// With confirmation on, a modal dialog is shown in red for buy (index 0) and green
				// otherwise. The order is sent only if the dialog sets isOK; on cancel the order
				// buttons are re-enabled.
				if (IniData.GetInstance().ShowDialog)
				{
					MessageForm messageForm = new MessageForm(orderInfo, message, 0);
					if (comboBoxBuyOrSall.SelectedIndex == 0)
					{
						messageForm.ForeColor = Color.Red;
					}
					else
					{
						messageForm.ForeColor = Color.Green;
					}
					messageForm.Owner = this;
					messageForm.ShowDialog();
					messageForm.Dispose();
					if (messageForm.isOK)
					{
						Order(orderRequestVO);
					}
					else
					{
						this.buttonOrder.Enabled = true;
						this.MFF8.buttonOrder6.Enabled = true;
						this.MFF8.buttonOrder6.Enabled = true;
					}

				}
				else
				{
					Order(orderRequestVO);
				}
				return;

			}
			else
			{

				// A null lookup result is treated the same as an unknown commodity.
				string goodsExist = Global.M_ResourceManager.GetString("TradeStr_MainForm_NoExistInputGoods");
				this.FillInfoText(goodsExist, Global.ErrorColor, true);
				displayInfo = false;
				this.buttonOrder.Enabled = true;
                this.buttonSubmit.Enabled = true;
				this.MFF8.buttonOrder6.Enabled = true;
				this.comboCommodity.Focus();
				return;
			}
		}

		private void Order(OrderRequestVO orderRequestVO)
		{
			WriteLog.WriteMsg("下单线程提交，等待程序处理");
			WaitCallback timer = new WaitCallback(Order);
			// Sending runs on a pool thread so the UI stays responsive. The boxed request goes to
			// the object overload of Order.
			ThreadPool.QueueUserWorkItem(timer, orderRequestVO);
		}

		private void Order(Object _orderRequestVO)
		{

			OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;

			ResponseVO responseVO;
			// Calls dataProcess.Order on the worker thread, then waits for a window handle and
			// marshals the response to OrderMessage on the UI thread with a blocking Invoke.
			responseVO = dataProcess.Order(orderRequestVO);

			ResponseVOCallback orderMessageC = new ResponseVOCallback(OrderMessage);
			HandleCreated();
			this.Invoke(orderMessageC, responseVO);
		}

		private void OrderMessage(ResponseVO responseVO)
		{
			// After each order, whether it succeeded or not, the form either clears price (only
			// when editable), quantity and limit price, or, with AutoPrice on, clears the
			// manual-price mark and refreshes the quote. ClearData takes precedence over
			// AutoPrice.
			if (IniData.GetInstance().ClearData)
			{
				if (this.numericUpDownPrice.Enabled)
				{
					this.numericUpDownPrice.Value = 0;
				}
				this.numericUpDownNum.Text = "";
				this.numericLPrice.Value = 0;
			}
			else if (IniData.GetInstance().AutoPrice)
			{
				this.IsChangePrice = false;
				this.refreshGN();
			}
			labelLargestTN.Text = "";
			// RetCode 0 counts as accepted. The success text shows only while displayInfo is true.
			if (responseVO.RetCode == 0)
			{
				curOrderTime = System.DateTime.Now;
				string sussceOrder = Global.M_ResourceManager.GetString("TradeStr_MainForm_SussceOrder");
				this.FillInfoText(sussceOrder, Global.RightColor, this.displayInfo);
                
				
				// 下单成功，刷新页面
				if (responseVO.OrderNo > 0)
				{
					Global.orderCount++;//下单成功，记录登录用户的报单总量
					DelegateFlag = true;
					QueryOrderInfoFlag = true;
					QueryTradeInfoFlag = true;
					QueryHoldingInfoFlag = true;
                    QueryFundsInfoFlag = true;
                    if (tabMain.SelectedIndex == 0)
					{
                        
                        MFF2.RefreshDgOrderFill();
						
                       
					}
					else if (tabMain.SelectedIndex == 1)
					{
                        MFF3.RefreshAllOrderInfo();
			
                    }
					
				}
				else
				{
					//下单后当前委托列表要立刻刷新
					refreshFlag = true;
				}
			}
			else
			{
				// Failures appear either as a modal box, shown only when the return message is
				// non-empty, or in the info bar, depending on FailShowDialog.
				if (IniData.GetInstance().FailShowDialog)
				{
					if (!string.IsNullOrEmpty(responseVO.RetMessage))
					{
                        string title = Global.M_ResourceManager.GetString("TradeStr_MainForm_ErrorTitle");
						MessageBox.Show(responseVO.RetMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
                    FillInfoText(responseVO.RetMessage, Global.ErrorColor, this.displayInfo);
				}
			}



		}

		private void setBS1ToPrice()
		{
			// Auto-fill runs only with AutoPrice on, clickNum at 1 and no manual price change. It
			// writes a price only when a real commodity, not the placeholder text, is selected.
			if (IniData.GetInstance().AutoPrice && clickNum == 1 && !IsChangePrice)
			{
				if (comboCommodity.Text != "" && comboCommodity.Text != PleaseSelect)
				{
					this.numericUpDownPrice.Value = getAutoPrice();
				}

				// The quantity field's Enter handler runs once per updateNumInfo request, and the
				// flag is then cleared.
				if (updateNumInfo)
				{
					this.numericUpDownNum_Enter(null, null);
					updateNumInfo = false;
				}
			}
		}

		private decimal getAutoPrice()
		{
			decimal price = 0;
			// Sell (index 1) uses the bid price; any other choice uses the offer. A zero falls
			// back to the last price and then to the previous settlement price. For example, an
			// offer of 0 with a last price of 15.2 returns 15.2, and all zeros return 0.
			if (comboBoxBuyOrSall.SelectedIndex == 1)
			{
				price = ToDecimal(this.labelBidV.Text);
			}
			else
			{
				price = ToDecimal(this.labelOfferV.Text);
			}
			if (price == 0)
			{
				price = ToDecimal(this.labelLastV.Text);
			}
			if (price == 0)
			{
				price = ToDecimal(this.labelPrevClearV.Text);
			}
			return price;
		}

		/// <summary>
		/// 生成预埋单按钮按下时执行的方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddPre_Click(object sender, EventArgs e)
		{
			buttonAddPreClick();
		}
		private void buttonAddPreClick()
		{
			// Same pattern as the order button: swallow the next key-up and look up the commodity
			// on a pool thread. Here the result goes to ThPreOrder.
			buttonClick = true;
			WaitCallback timer = new WaitCallback(ThreadPO_CommodityInfo);
			ThreadPool.QueueUserWorkItem(timer, this.comboCommodity.Text);
		}
		private void ThreadPO_CommodityInfo(Object o)
		{
			CommodityInfo commodityInfo = GetCommodityInfo((string)o);
			this.preorder_commodityInfo = new PreOrder_CommdityInfoCallback(this.ThPreOrder);
			// Waits for the window handle before the blocking Invoke back to the UI thread.
			HandleCreated();
			this.Invoke(preorder_commodityInfo, commodityInfo);

		}

	}
}
