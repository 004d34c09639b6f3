/*
 * Sets up and drives the main trading window. SetControlText fills control text and images from
 * Global.M_ResourceManager and removes or hides toolbar buttons and fields according to
 * Global.HTConfig. InitControlLayout copies the current control widths and left offsets into
 * controlLayout, and SetFormSize docks the window along the bottom of the screen. At run time,
 * KeyUp maps function keys to tabs, digit keys to radio choices and Enter to a fixed focus order
 * through the order fields. A tab change reloads that tab's data when its dirty flag is set or the
 * idle counter is over a threshold. Clicking the order button locks the order controls, looks up
 * the commodity on a thread-pool thread, and hands the result back to the UI thread through
 * Invoke.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;


using TradeInterface;
using System.IO;
using TradeClientApp.Library;
using TradeClientApp.TradeClientAppBLL;
using TradeClientApp.MyControl;

namespace TradeClientApp
{
	/* 主窗体的侧边窗口显示主窗体的信息提示及新消息提醒 */
	using TradeClientApp.Notification;

	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form, IMainformBase
	{
		/// <summary>
		/// 设置控件的Text属性
		/// </summary>
		private void SetControlText()
		{
			// Tooltips are set here for all three buttons, including those the config checks below
			// may remove from the strip.
			toolStripButtonBill.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_MainForm_toolStripButtonBill");
			toolStripButtonCon.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_MainForm_toolStripButtonCon");
			toolStripButtonCO.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_MainForm_toolStripButtonCO");


			//客户端图标
			Icon = (System.Drawing.Icon)Global.M_ResourceManager.GetObject("Logo.ico");
			//帮助
			if ( !System.IO.File.Exists( this.helpProvider.HelpNamespace ) )
			{
				// When the help file named by helpProvider.HelpNamespace does not exist on disk,
				// the help button is removed rather than left to open nothing.
				this.toolStrip.Items.Remove( this.toolStripButtonHelp );
			}
			//是否询价申报
			if ( !this.isShowCondition || !Global.HTConfig.ContainsKey( "IsEnableCon" ) || 
				 !ToolsLibrary.util.Tools.StrToBool( (string) ( Global.HTConfig[ "IsEnableCon" ] ), false ) )
			{
				// The condition button stays only when isShowCondition is true, the IsEnableCon
				// key exists, and its value converts to true. The false passed to StrToBool is the
				// fallback for a value it cannot convert, so a bad value also removes the button.
				this.toolStrip.Items.Remove( this.toolStripButtonCon );
			}

			//是否显示下单费
			if ( Global.HTConfig.ContainsKey( "BillType" ) )
			{
				// The bill button is removed only when BillType is present and is null, empty or
				// "0". If the key is absent altogether, the button stays.
				string type = (string) Global.HTConfig["BillType"];
				if ( (type == null) || (type.Length == 0) || (type == "0") )
				{
					this.toolStrip.Items.Remove( this.toolStripButtonBill );
				}
			}

			// Price and quantity start blank instead of showing the numeric controls' default
			// value.
			numericPrice.Text = "";
			numericQty.Text = "";
			//软键盘
			picSoftKey.Image = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_defalutKeyBoard");
			//解锁
			buttonUnLock.BackgroundImage = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_UnlockButton");
			// Tab captions are set in tab order. MainForm_KeyUp maps F2 to tab index 0 through F9
			// to index 7.
			TabPageF2.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF2");
			TabPageF3.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF3");
			TabPageF4.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF4");
			TabPageF5.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF5");
			TabPageF6.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF6");
			TabPageF7.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF7");
			TabPageF8.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF8");

			//下单
			groupBoxOrder.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxOrder");
			labTrancCode.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
			labComCode.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
			labelMarKet.Text = Global.M_ResourceManager.GetString("TradeStr_LabelMarKet");
			radioB.Text = Global.M_ResourceManager.GetString("TradeStr_RadioB");
			radioS.Text = Global.M_ResourceManager.GetString("TradeStr_RadioS");
			radioO.Text = Global.M_ResourceManager.GetString("TradeStr_RadioO");
			radioL.Text = Global.M_ResourceManager.GetString("TradeStr_RadioL");
			labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice");
			labQty.Text = Global.M_ResourceManager.GetString("TradeStr_LabQty");
			//密码锁
			labelPwd.Text = Global.M_ResourceManager.GetString("TradeStr_MainForm_labelPwd");
			labelPwdInfo.Text = Global.M_ResourceManager.GetString("TradeStr_MainForm_InputPassword");


            // This ToolTip instance serves only labPrice and is separate from the form's toolTip
            // field used further down.
            ToolTip labpriceTip = new ToolTip();
            string tip = Global.M_ResourceManager.GetString("TradeStr_MainForm_tipLabPrice");
            labpriceTip.SetToolTip(this.labPrice, tip);
			//显示最优价格
			if ( Global.HTConfig.ContainsKey( "DisplaySwitch" ) && 
				 ToolsLibrary.util.Tools.StrToBool( (string)(Global.HTConfig["DisplaySwitch"]), false ) )
			{
			    // AutoAddBSPQ is consulted only when DisplaySwitch is on. If it is true, the price
			    // label gets the LabPrice1 text and manual price entry is disabled. Otherwise the
			    // label gets LabPrice2 and entry is enabled. With DisplaySwitch off or missing,
			    // the label keeps TradeStr_LabPrice and Enabled is left as designed.
			    if( IniData.GetInstance().AutoAddBSPQ )
			    {
				    labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
				    numericPrice.Enabled = false;
			    }
			    else
			    {
				    labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
				    numericPrice.Enabled = true;
			    }
			}

			// Top-centre alignment keeps the caption at the top of these two buttons.
			buttonOrder.TextAlign = ContentAlignment.TopCenter;
			buttonAddPre.TextAlign = ContentAlignment.TopCenter;
			buttonOrder.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder");
			buttonAddPre.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAddPre");
			//信息
			groupBoxGNCommodit.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxGNCommodit");
			labelLast.Text = Global.M_ResourceManager.GetString("TradeStr_LabelLast");
			labelAvg.Text = Global.M_ResourceManager.GetString("TradeStr_LabelAvg");
			labelVolToday.Text = Global.M_ResourceManager.GetString("TradeStr_LabelVolToday");
			labelLiquidToday.Text = Global.M_ResourceManager.GetString("TradeStr_LabelLiquidToday");
			labelPrevClear.Text = Global.M_ResourceManager.GetString("TradeStr_LabelPrevClear");
			labelChange.Text = Global.M_ResourceManager.GetString("TradeStr_LabelChange");
			labelHigh.Text = Global.M_ResourceManager.GetString("TradeStr_LabelHigh");
			labelLow.Text = Global.M_ResourceManager.GetString("TradeStr_LabelLow");
			labelBid.Text = Global.M_ResourceManager.GetString("TradeStr_LabelBid");
			labelBidVol.Text = Global.M_ResourceManager.GetString("TradeStr_LabelBidVol");
			labelOffer.Text = Global.M_ResourceManager.GetString("TradeStr_LabelOffer");
			labelOfferVol.Text = Global.M_ResourceManager.GetString("TradeStr_LabelOfferVol");
			butKLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButKLine");
			butMinLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButMinLine");
			butKLine.TextAlign = ContentAlignment.TopCenter;
			butMinLine.TextAlign = ContentAlignment.TopCenter;
			labelLPrice.Text = Global.M_ResourceManager.GetString("TradeStr_lbSpePrice");
			//工具栏
			toolStripButtonOrder.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonOrder");
			toolStripButtonSet.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
			toolStripButtonMsg.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
			toolStripButtonLock.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
			toolStripButtonHelp.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonHelp");
			toolStripButtonAbout.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonAbout");
			toolStripButtonExit.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonExit");
			// The close-mode captions come from the first two entries of Global.TimeFlagStrArr, so
			// that array needs at least two items. In KeyUp, rbCloseT is choice 1 and rbCloseH is
			// choice 2.
			this.rbCloseT.Text = (string)(Global.TimeFlagStrArr[0]);
			this.rbCloseH.Text = (string)(Global.TimeFlagStrArr[1]);
			//状态栏
			user.Text = Global.M_ResourceManager.GetString("TradeStr_user");
			info.Text = Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoMessege");
			status.Text = Global.M_ResourceManager.GetString("TradeStr_MainForm_connectStatus2");

			//窗体标题
			this.Text = (string)(Global.HTConfig[ "Title" ]);

			//ToolTip标签解释
			toolTip.SetToolTip(labelLargestTN, Global.M_ResourceManager.GetString("TradeStr_labelLargestTNMouseInfo"));
			// Several labels share one tooltip key. labelOfferV, labelOffer, labelLastV and
			// labelBid all reuse the BidV text, and labelBidVolV reuses the OfferVolV text.
			toolTip.SetToolTip(labelBidV, Global.M_ResourceManager.GetString("TradeStr_labelBidVMouseInfo"));
			toolTip.SetToolTip(labelOfferVolV, Global.M_ResourceManager.GetString("TradeStr_labelOfferVolVMouseInfo"));
			toolTip.SetToolTip(labelOfferV, Global.M_ResourceManager.GetString("TradeStr_labelBidVMouseInfo"));
			toolTip.SetToolTip(labelOffer, Global.M_ResourceManager.GetString("TradeStr_labelBidVMouseInfo"));
			toolTip.SetToolTip(labelLastV, Global.M_ResourceManager.GetString("TradeStr_labelBidVMouseInfo"));
			toolTip.SetToolTip(labelBidVolV, Global.M_ResourceManager.GetString("TradeStr_labelOfferVolVMouseInfo"));
			toolTip.SetToolTip(labelBid, Global.M_ResourceManager.GetString("TradeStr_labelBidVMouseInfo"));

			//解锁容器
			panelLock.BackgroundImage = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_panelLockImage");

			// Appends to the TradeStr_user caption assigned above. For example, a caption "User:"
			// with UserID "A01" becomes "User:A01".
			user.Text += Global.UserID; 
			tbTranc.Text = Global.FirmID;

            // MessageInfo is fixed at 200x35 and positioned with integer division. For a 1000x400
            // form, Left = (1000-200-300)/2 = 250 and Top = (400-35-100)/2 = 132, since 132.5 is
            // truncated.
            MessageInfo.Visible = false;
            MessageInfo.Size = new Size(200, 35);
            MessageInfo.Left = (this.Width - MessageInfo.Width - 300) / 2;
            MessageInfo.Top = (this.Height - MessageInfo.Height - 100) / 2;
			// The lock panel is centred on the form's size at this moment; a panel 300 wide on a
			// 1000-wide form gets Left 350. It stays hidden until the form is locked.
			panelLock.Left = (this.Width - panelLock.Width ) / 2;
			panelLock.Top = (this.Height - panelLock.Height ) / 2;
			panelLock.Visible = false; 

			// Hides the binding navigators on the MFF2 and MFF3 pages.
			MFF2.bindNavUnOrder.Visible = false;
			MFF2.bindNavTradeOrder.Visible = false;
			MFF3.bindNavAllOrder.Visible = false;

			comboTranc.Focus();
			labelSpread.Text = "";
			labelLargestTN.Text = ""; 

			// With CustomerCount of 0 or 1, every trader-code selector is hidden: the order combo
			// and those on the MFF5 and MFF8 pages. tbTranc shrinks to 70x20, and MFF5's buy/sell
			// label and combo move 150 pixels left into the freed space.
			if (Global.CustomerCount < 2) //跨市场交易
			{
				this.comboTranc.Visible = false;
				this.tbTranc.Size = new Size( 70, 20 );
				this.MFF5.labelTrancF4.Visible = false;
				this.MFF5.comboTrancF4.Visible = false;
				this.MFF8.labelTrancF6.Visible = false;
				this.MFF8.comTranc.Visible = false;
				this.MFF5.labelB_SF5.Location = new Point(this.MFF5.labelB_SF5.Location.X-150, this.MFF5.labelB_SF5.Location.Y);
				this.MFF5.comboB_SF5.Location = new Point(this.MFF5.comboB_SF5.Location.X-150, this.MFF5.comboB_SF5.Location.Y);
			}
			//初始化窗体信息提示窗口
			Image image = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
			Image image1 = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_InfoClose");
			// The notifier is configured only when both images load. If either is missing,
			// Notifier keeps whatever setup it already had.
			if (image != null && image1 != null)
			{
				// New Bitmap copies are made from the resource images and passed to the notifier.
				Bitmap bmp = new Bitmap(image);
				Bitmap bmp1 = new Bitmap(image1);
				this.Notifier.SetBackgroundBitmap(bmp, Color.FromArgb(0, 0, 255));
				this.Notifier.SetCloseBitmap(bmp1, Color.FromArgb(0, 0, 255), new System.Drawing.Point(210, 5));
				this.Notifier.TitleRectangle = new Rectangle(88,30,100,22);//文字区域
				this.Notifier.ContentRectangle = new Rectangle(20, 37, 200, 80);//信息内容填充区域
				this.Notifier.AutoHide = true;// 是否自动隐藏
			}
			// Only the width of Panel1's AutoScrollMinSize comes from config; the height is kept.
			// For example, "800" gives width 800, and text StrToInt cannot convert gives 695.
			if (Global.HTConfig.ContainsKey("AutoScrollMinSize"))
			{
				string dsTemp = string.Empty;
				dsTemp = Global.HTConfig["AutoScrollMinSize"].ToString().Trim();
				int dsw = ToolsLibrary.util.Tools.StrToInt(dsTemp, 695);
				m_splitContainer.Panel1.AutoScrollMinSize = new System.Drawing.Size(dsw, m_splitContainer.Panel1.AutoScrollMinSize.Height);
			}
        }

		/// <summary>
		/// 初始化窗体及控件大小
		/// </summary>
		private void InitControlLayout()
		{
			// Reads each control's Width or Left at call time, so calling this after the controls
			// have been resized would record the resized values instead of the designer ones.
			controlLayout.groupBoxOrder_Width = this.groupBoxOrder.Width;
			controlLayout.comboMarKet_Width = this.comboMarKet.Width;
			controlLayout.comboTranc_Width = this.comboTranc.Width;
			controlLayout.comboCommodity_Width = this.comboCommodity.Width;
			
			//委托方向
			controlLayout.groupBoxB_S_Width = this.groupBoxB_S.Width;
            // For the option groups only the second radio's Left is recorded, along with the group
            // width.
            controlLayout.radioS_Left = this.radioS.Left;
			//委托类型
            controlLayout.groupBoxO_L_Width = this.groupBoxO_L.Width;
            controlLayout.radioL_Left = this.radioL.Left;
			//价格
			controlLayout.numericPrice_Width  = this.numericPrice.Width;
			//数量
			controlLayout.numericQty_Width = this.numericQty.Width;
			//特殊价格
			controlLayout.numericLPrice_Width = this.numericLPrice.Width;
			//委托下单按钮
			controlLayout.buttonAddPre_Left = this.buttonAddPre.Left;
			//平仓方式
			controlLayout.groupBoxCloseMode_Width = this.gbCloseMode.Width;
			controlLayout.radioCloseH_Left = this.rbCloseH.Left;
			//合约名称
			controlLayout.groupBoxGNCommodit_Left = this.groupBoxGNCommodit.Left;
			controlLayout.groupBoxGNCommodit_Width = this.groupBoxGNCommodit.Width;
			controlLayout.labelAvg_Left = this.labelAvg.Left;
			controlLayout.labelAvgV_Left = this.labelAvgV.Left;
			controlLayout.labelLiquidToday_Left = this.labelLiquidToday.Left;
			controlLayout.labelLiquidTodayV_Left = this.labelLiquidTodayV.Left;
			//涨跌
			controlLayout.labelChange_Left = this.labelChange.Left;
			controlLayout.labelChangeV_Left = this.labelChangeV.Left;
			controlLayout.labelLow_Left = this.labelLow.Left;
			controlLayout.labelLowV_Left = this.labelLowV.Left;
			controlLayout.labelBidVol_Left = this.labelBidVol.Left;
			controlLayout.labelBidVolV_Left = this.labelBidVolV.Left;
			controlLayout.labelOfferVol_Left = this.labelOfferVol.Left;
			controlLayout.labelOfferVolV_Left = this.labelOfferVolV.Left;
			controlLayout.butMinLine_Left = this.butMinLine.Left;
            //默认为兰色皮肤
            ControlLayout.SkinImage = (System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Skin1");
        
			//设置外观
			controlLayout.dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			// Data cells are right-aligned, blue on the window colour, with wrapping off.
			controlLayout.dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			controlLayout.dataGridViewCellStyle.Font = new System.Drawing.Font("宋体",
				9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(134))
			);
			controlLayout.dataGridViewCellStyle.ForeColor = System.Drawing.Color.Blue;
			controlLayout.dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			controlLayout.dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			controlLayout.dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			// Column headers are left-aligned on slate grey, and unlike the data cells they wrap.
			controlLayout.columnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			controlLayout.columnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightSlateGray;
			controlLayout.columnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体",
				9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			controlLayout.columnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			controlLayout.columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
			controlLayout.columnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			controlLayout.columnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		}

		private void SetFormSize()
		{
			// The form spans the full screen width and is one third of the screen height plus 66.
			// For a screen height of 768, the height is 256+66 = 322 and the top edge is at
			// 768-256-46 = 466.
			this.Size = new System.Drawing.Size(Global.screenWidth, Global.screenHight/3+66);
			this.Location = new Point (0,Global.screenHight - Global.screenHight / 3 -46);
		}

		#region IMainFormBase 成员
		
		/// <summary>
		/// 设置主窗体控件的可用性
		/// </summary>
		/// <param name="enable">可用与否</param>
		/// <param name="messageInfo">信息详细</param>
		public void EnableControls(bool enable, string messageInfo)
		{
		}

		/// <summary>
		/// 主界面底部状态栏消息显示
		/// </summary>
		/// <param name="infoMessage">要显示的消息</param>
		/// <param name="color">颜色</param>
		/// <param name="display">是否显示</param>
		public void FillInfoText(string infoMessage, Color color, bool display)
		{
			// When display is false, neither the colour nor the text changes. Otherwise the
			// message is prefixed with the InfoMessegePresentation resource string.
			if (display)
			{
				info.ForeColor = color;
				string tempInfo = Global.M_ResourceManager.GetString("TradeStr_MainForm_InfoMessegePresentation");
				info.Text = tempInfo+infoMessage;
			}
			
		}

		/// <summary>
		/// 执行线程等待直到操作句柄准备好完成
		/// </summary>
		public void HandleCreated()
		{
			// Blocks the calling thread, checking every 100 ms, until the window handle exists.
			// There is no timeout, so it returns only once the handle has been created.
			while( !this.IsHandleCreated )
			{
				Thread.Sleep(100);
			}
		}

		#endregion

		private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// buttonOrder_Click sets buttonClick, so the first key release after an order click is
			// swallowed here, the flag is cleared, and displayInfo is not set for that key.
			if (buttonClick)
			{
				buttonClick = false;
				return;
			}
			
			// F2 through F9 select tabs 0 through 7 in order; F5, for example, selects index 3.
			if( e.KeyCode == Keys.F2 )
			{
				this.tabMain.SelectedIndex = 0;
			}
			else if( e.KeyCode == Keys.F3 )
			{
				this.tabMain.SelectedIndex = 1;
			}
			else if( e.KeyCode == Keys.F4 )
			{
				this.tabMain.SelectedIndex = 2;
			}
			else if( e.KeyCode == Keys.F5 )
			{
				this.tabMain.SelectedIndex = 3;
			}
			else if( e.KeyCode == Keys.F6 )
			{
				this.tabMain.SelectedIndex = 4;
			}
			else if( e.KeyCode == Keys.F7 )
			{
				this.tabMain.SelectedIndex = 5;
			}
			else if( e.KeyCode == Keys.F8 )
			{
				this.tabMain.SelectedIndex = 6;
			}
            else if (e.KeyCode == Keys.F9)
            {
                this.tabMain.SelectedIndex = 7;
            }
			else if(e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
			{
				// Keys 1 and 2 pick the first or second option of whichever radio pair has focus:
				// buy or sell, radioO or radioL, and rbCloseT or rbCloseH. Each check is a
				// separate if, but only one control can hold focus at a time.
				if (this.radioB.Focused || this.radioS.Focused)
				{
					radioB.Checked=true;
				}
				if (this.radioO.Focused || this.radioL.Focused)
				{
					radioO.Checked=true;
				}
				if(this.rbCloseT.Focused || this.rbCloseH.Focused)
				{
					rbCloseT.Checked=true;
				}
			}
			else if(e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
			{
				if (this.radioB.Focused || this.radioS.Focused)
				{
					radioS.Checked=true;
				}
				if (this.radioO.Focused || this.radioL.Focused)
				{
					radioL.Checked=true;
				}
				if(this.rbCloseT.Focused || this.rbCloseH.Focused)
				{
					rbCloseH.Checked=true;
				}
			}
			else if (e.KeyValue == 13)
			{
				if (comboTranc.Focused || comboMarKet.Focused)
				{				
					comboCommodity.Focus();
				}
				else if (this.comboCommodity.Focused) 
				{
					if(lbmain.Visible)
					{
						// When the suggestion list lbmain is open, the Enter is first passed to
						// the commodity combo's KeyDown handler before focus moves on.
						comboCommodity_KeyDown(this,e);
					}
					// Focus goes to whichever buy/sell radio is already checked, so the current
					// choice is kept in view.
					if(radioB.Checked){
						radioB.Focus();
					}else {
						radioS.Focus();
					}
				} 
				else if (this.radioB.Focused || this.radioS.Focused)
				{
					if (groupBoxO_L.Enabled)
					{
						if (radioO.Checked)
						{
							radioO.Focus();
						}
						else
						{
							radioL.Focus();
						}
					}
					else
					{
						// When the order-type group is disabled, that step is skipped and focus
						// goes straight to price.
						numericPrice.Focus();
					}
				} 
				else if (this.radioO.Focused || this.radioL.Focused)
				{
					numericPrice.Focus();
				} 
				else if (this.numericPrice.Focused)
				{
					numericQty.Focus();
				} 
				else if (this.numericQty.Focused)
				{
					if (numericLPrice.Visible)
					{
						numericLPrice.Focus();
					}
					else if (gbCloseMode.Visible) 
					{
						if (rbCloseT.Checked)
						{
							rbCloseT.Focus();
						}
						else
						{
							rbCloseH.Focus();
						}
					}
					else
					{
						buttonOrder.Focus();
					}
				} 
				else if  (numericLPrice.Focused || rbCloseT.Focused || rbCloseH.Focused)
				{
					this.buttonOrder.Focus();
				} 
				else if (this.comboMarKet.Visible) 
				{
					comboMarKet.Focus();
				}
				else if (this.comboTranc.Visible) 
				{
					comboTranc.Focus();
				}
				else 
				{
					comboCommodity.Focus();
				}
			}

			// Set after every key release that was not swallowed by the buttonClick check above.
			displayInfo=true;
		}

		/// <summary>
		/// 监听异步tab切换
		/// </summary>
		private void tabMain_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			// While the form shows the wait cursor, tab switching is cancelled, so a tab cannot
			// change while that cursor is up.
			if (this.Cursor == Cursors.WaitCursor)
			{
				e.Cancel = true;
			}
		}

        private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i = this.tabMain.SelectedIndex;
            // The idle threshold comes from MaxIdleOnMoudel and falls back to 5 when StrToInt
            // cannot convert it. While a new order or trade is flagged, the threshold is raised to
            // 30.
            int maxIdleOnMoudel = ToolsLibrary.util.Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5);

            if (OrderService.IsOrderNew || TradeService.IsTradeNew)
            {
                maxIdleOnMoudel = 30;
            }
            {
                switch (i)
                {
                    case 0:

                            // Each data tab reloads when its dirty flag is set or IdleOnMoudel is
                            // strictly above the threshold. With threshold 5, a count of 6 reloads
                            // and a count of 5 does not. The flag is cleared after the load.
                            if (DelegateFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                MFF2.DelegateLoad();
                                DelegateFlag = false;
                            }
                        break;
                    case 1:

                            if (QueryOrderInfoFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                MFF3.QueryOrderInfoLoad();
                                QueryOrderInfoFlag = false;
                            }
                        break;
                    case 2:

                            if (QueryTradeInfoFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                MFF4.QueryTradeInfoLoad();
                                QueryTradeInfoFlag = false;
                            }

                        break;
                    case 3:

                            if (QueryHoldingInfoFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                // The holding tab reloads both the summary and the detail data
                                // together under the same condition.
                                MFF5.QueryHoldingInfoLoad();
                                MFF5.QueryHoldingDetailInfoLoad();
                                QueryHoldingInfoFlag = false;
                            }

                        break;
                    case 4:

                            if (QueryFundsInfoFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                MFF6.QueryFundsInfoLoad();
                                QueryFundsInfoFlag = false;
                            }

                        break;
                    case 5:

                            if (QueryCommodityInfoFlag || IdleOnMoudel > maxIdleOnMoudel)
                            {
                                MFF7.QueryCommodityInfoLoad();
                                QueryCommodityInfoFlag = false;
                            }

                        break;
                    case 6:

                            // Index 6 reloads only on its own flag, with no idle check.
                            if (PreDelegateFlag)
                            {
                                MFF8.PreDelegateLoad();
                                PreDelegateFlag = false;
                            }

                        break;
                }
               // The idle counter is reset on every tab change, including index 7, which has no
               // case in the switch.
               IdleOnMoudel = 0;
            }
        }

        private void buttonOrder_Click(object sender, EventArgs e)
        {
            // Both order buttons and the three toolbar order buttons are disabled, and buttonClick
            // is set, before the lookup is queued. This keeps a second order from starting while
            // the lookup runs.
            buttonOrder.Enabled = false;
            this.MFF8.buttonOrder6.Enabled = false;
            buttonClick = true;
            this.toolStripButtonOrder.Enabled = false;
            this.toolStripButtonCO.Enabled = false;
            this.toolStripButtonBill.Enabled = false;

            WaitCallback wcOCommodity = new WaitCallback(ThreadO_CommodityInfo);
            // The commodity text is read on the UI thread and passed as the work-item state, so
            // the worker thread never reads the combo box itself.
            ThreadPool.QueueUserWorkItem(wcOCommodity, this.comboCommodity.Text);
        }

        private void ThreadO_CommodityInfo(object o)
        {
            // Runs on a thread-pool thread, so GetCommodityInfo executes off the UI thread.
            TradeInterface.Zenvovel.DataVO.CommodityInfo comm = GetCommodityInfo((string)o);

            // A new callback delegate is stored in the butOrderComm field on each order. Invoke
            // runs ButOrderComm on the UI thread and blocks this worker until it returns.
            butOrderComm = new MainForm.Order_CommdityInfoCallback(this.ButOrderComm);
            this.Invoke(butOrderComm, comm);
        }

	}
}
