/*
 * Read-only dialog that shows one warehouse receipt's transfer details along with the firm's name
 * and ID. On Load, SetText first replaces the designer captions with localized resource strings.
 * SetData then fills the right-hand value labels from global state. The Close button closes the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TradeInterface;
using TradeControlLib;

namespace TradeClientApp
{
	/// <summary>
	/// Each caption label on the left is paired with the value label on the same row on the right.
	/// </summary>
	public class AgreementTransfer : System.Windows.Forms.Form
	{
		#region 
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbDataMember;
		private System.Windows.Forms.Label lbDataTime;
		private System.Windows.Forms.Label lbDataNumber;
		private System.Windows.Forms.Label lbDataPrice;
		private System.Windows.Forms.Label lbDataFour;
		private System.Windows.Forms.Label lbDataThree;
		private System.Windows.Forms.Label lbDataTwo;
		private System.Windows.Forms.Label lbDataOne;
		private System.Windows.Forms.Label lbMember;
		private System.Windows.Forms.Label lbTransNumber;
		private System.Windows.Forms.Label lbTransTime;
		private System.Windows.Forms.Label lbTransPrice;
		private System.Windows.Forms.Label lbExplainFour;
		private System.Windows.Forms.Label lbExplainThree;
		private System.Windows.Forms.Label lbExplainTwo;
		private System.Windows.Forms.Label lbExplainOne;
		private System.Windows.Forms.Label lbxyzr;
		private System.Windows.Forms.Button btnClose;
		#endregion
		
		#region 
		/// <summary>
		/// The components container is disposed only on an explicit dispose, and the base form is
		/// always disposed afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Rows are 20 pixels tall but placed 19 pixels apart, so neighbouring borders overlap by
		/// one pixel; for example, lbDataOne sits at y 9 and lbDataTwo at y 28. The caption column
		/// spans x 1 to 159, and the value column starts at x 158.
		/// </summary>
		private void InitializeComponent()
		{
			panel1 = new System.Windows.Forms.Panel();
			lbDataMember = new System.Windows.Forms.Label();
			lbDataTime = new System.Windows.Forms.Label();
			lbDataNumber = new System.Windows.Forms.Label();
			lbDataPrice = new System.Windows.Forms.Label();
			lbDataFour = new System.Windows.Forms.Label();
			lbDataThree = new System.Windows.Forms.Label();
			lbDataTwo = new System.Windows.Forms.Label();
			lbDataOne = new System.Windows.Forms.Label();
			lbMember = new System.Windows.Forms.Label();
			lbTransNumber = new System.Windows.Forms.Label();
			lbTransTime = new System.Windows.Forms.Label();
			lbTransPrice = new System.Windows.Forms.Label();
			lbExplainFour = new System.Windows.Forms.Label();
			lbExplainThree = new System.Windows.Forms.Label();
			lbExplainTwo = new System.Windows.Forms.Label();
			lbExplainOne = new System.Windows.Forms.Label();
			lbxyzr = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			this.panel1.Controls.Add(this.lbDataMember);
			this.panel1.Controls.Add(this.lbDataTime);
			this.panel1.Controls.Add(this.lbDataNumber);
			this.panel1.Controls.Add(this.lbDataPrice);
			this.panel1.Controls.Add(this.lbDataFour);
			this.panel1.Controls.Add(this.lbDataThree);
			this.panel1.Controls.Add(this.lbDataTwo);
			this.panel1.Controls.Add(this.lbDataOne);
			this.panel1.Controls.Add(this.lbMember);
			this.panel1.Controls.Add(this.lbTransNumber);
			this.panel1.Controls.Add(this.lbTransTime);
			this.panel1.Controls.Add(this.lbTransPrice);
			this.panel1.Controls.Add(this.lbExplainFour);
			this.panel1.Controls.Add(this.lbExplainThree);
			this.panel1.Controls.Add(this.lbExplainTwo);
			this.panel1.Controls.Add(this.lbExplainOne);
			this.panel1.Location = new System.Drawing.Point(3, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(316, 174);
			this.panel1.TabIndex = 1;

			this.lbDataMember.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataMember.ForeColor = System.Drawing.Color.Black;
			this.lbDataMember.Location = new System.Drawing.Point(158, 142);
			this.lbDataMember.Name = "lbDataMember";
			this.lbDataMember.Size = new System.Drawing.Size(157, 20);
			this.lbDataMember.TabIndex = 28;
			this.lbDataMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataTime.ForeColor = System.Drawing.Color.Black;
			this.lbDataTime.Location = new System.Drawing.Point(158, 123);
			this.lbDataTime.Name = "lbDataTime";
			this.lbDataTime.Size = new System.Drawing.Size(157, 20);
			this.lbDataTime.TabIndex = 25;
			this.lbDataTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataNumber.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataNumber.ForeColor = System.Drawing.Color.Black;
			this.lbDataNumber.Location = new System.Drawing.Point(158, 104);
			this.lbDataNumber.Name = "lbDataNumber";
			this.lbDataNumber.Size = new System.Drawing.Size(157, 20);
			this.lbDataNumber.TabIndex = 24;
			this.lbDataNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataPrice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataPrice.ForeColor = System.Drawing.Color.Black;
			this.lbDataPrice.Location = new System.Drawing.Point(158, 85);
			this.lbDataPrice.Name = "lbDataPrice";
			this.lbDataPrice.Size = new System.Drawing.Size(157, 20);
			this.lbDataPrice.TabIndex = 22;
			this.lbDataPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataFour.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataFour.ForeColor = System.Drawing.Color.Black;
			this.lbDataFour.Location = new System.Drawing.Point(158, 66);
			this.lbDataFour.Name = "lbDataFour";
			this.lbDataFour.Size = new System.Drawing.Size(157, 20);
			this.lbDataFour.TabIndex = 20;
			this.lbDataFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataThree.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataThree.ForeColor = System.Drawing.Color.Black;
			this.lbDataThree.Location = new System.Drawing.Point(158, 47);
			this.lbDataThree.Name = "lbDataThree";
			this.lbDataThree.Size = new System.Drawing.Size(157, 20);
			this.lbDataThree.TabIndex = 18;
			this.lbDataThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataTwo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataTwo.ForeColor = System.Drawing.Color.Black;
			this.lbDataTwo.Location = new System.Drawing.Point(158, 28);
			this.lbDataTwo.Name = "lbDataTwo";
			this.lbDataTwo.Size = new System.Drawing.Size(157, 20);
			this.lbDataTwo.TabIndex = 15;
			this.lbDataTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbDataOne.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbDataOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataOne.ForeColor = System.Drawing.Color.Black;
			this.lbDataOne.Location = new System.Drawing.Point(158, 9);
			this.lbDataOne.Name = "lbDataOne";
			this.lbDataOne.Size = new System.Drawing.Size(157, 20);
			this.lbDataOne.TabIndex = 13;
			this.lbDataOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbMember.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbMember.ForeColor = System.Drawing.Color.Black;
			this.lbMember.Location = new System.Drawing.Point(1, 142);
			this.lbMember.Name = "lbMember";
			this.lbMember.Size = new System.Drawing.Size(158, 20);
			this.lbMember.TabIndex = 26;
			this.lbMember.Text = "所属会员";
			this.lbMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbTransNumber.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTransNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTransNumber.ForeColor = System.Drawing.Color.Black;
			this.lbTransNumber.Location = new System.Drawing.Point(1, 104);
			this.lbTransNumber.Name = "lbTransNumber";
			this.lbTransNumber.Size = new System.Drawing.Size(158, 20);
			this.lbTransNumber.TabIndex = 23;
			this.lbTransNumber.Text = "转让数量";
			this.lbTransNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbTransTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTransTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTransTime.ForeColor = System.Drawing.Color.Black;
			this.lbTransTime.Location = new System.Drawing.Point(1, 123);
			this.lbTransTime.Name = "lbTransTime";
			this.lbTransTime.Size = new System.Drawing.Size(158, 20);
			this.lbTransTime.TabIndex = 21;
			this.lbTransTime.Text = "转让时间";
			this.lbTransTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbTransPrice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTransPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTransPrice.ForeColor = System.Drawing.Color.Black;
			this.lbTransPrice.Location = new System.Drawing.Point(1, 85);
			this.lbTransPrice.Name = "lbTransPrice";
			this.lbTransPrice.Size = new System.Drawing.Size(158, 20);
			this.lbTransPrice.TabIndex = 19;
			this.lbTransPrice.Text = "转让价";
			this.lbTransPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbExplainFour.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbExplainFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbExplainFour.ForeColor = System.Drawing.Color.Black;
			this.lbExplainFour.Location = new System.Drawing.Point(1, 66);
			this.lbExplainFour.Name = "lbExplainFour";
			this.lbExplainFour.Size = new System.Drawing.Size(158, 20);
			this.lbExplainFour.TabIndex = 17;
			this.lbExplainFour.Text = "商品名称";
			this.lbExplainFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbExplainThree.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbExplainThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbExplainThree.ForeColor = System.Drawing.Color.Black;
			this.lbExplainThree.Location = new System.Drawing.Point(1, 47);
			this.lbExplainThree.Name = "lbExplainThree";
			this.lbExplainThree.Size = new System.Drawing.Size(158, 20);
			this.lbExplainThree.TabIndex = 16;
			this.lbExplainThree.Text = "交易帐号";
			this.lbExplainThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbExplainTwo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbExplainTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbExplainTwo.ForeColor = System.Drawing.Color.Black;
			this.lbExplainTwo.Location = new System.Drawing.Point(1, 28);
			this.lbExplainTwo.Name = "lbExplainTwo";
			this.lbExplainTwo.Size = new System.Drawing.Size(158, 20);
			this.lbExplainTwo.TabIndex = 14;
			this.lbExplainTwo.Text = "客户姓名";
			this.lbExplainTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbExplainOne.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbExplainOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbExplainOne.ForeColor = System.Drawing.Color.Black;
			this.lbExplainOne.Location = new System.Drawing.Point(1, 9);
			this.lbExplainOne.Name = "lbExplainOne";
			this.lbExplainOne.Size = new System.Drawing.Size(158, 20);
			this.lbExplainOne.TabIndex = 12;
			this.lbExplainOne.Text = "仓单号";
			this.lbExplainOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.lbxyzr.AutoSize = true;
			this.lbxyzr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lbxyzr.Location = new System.Drawing.Point(124, 12);
			this.lbxyzr.Name = "lbxyzr";
			this.lbxyzr.Size = new System.Drawing.Size(63, 14);
			this.lbxyzr.TabIndex = 2;
			this.lbxyzr.Text = "协议转让";

			this.btnClose.Location = new System.Drawing.Point(118, 220);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(83, 26);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 252);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lbxyzr);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AgreementTransfer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查看凭证";
			this.Load += new System.EventHandler(this.AgreementTransfer_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public int Type;

		public long WarehouseID;//仓单编号

		public string CommdityName;//商品名称

		public string Time;//下单时间

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="type"></param>
		public AgreementTransfer(int type)
		{
			// Type is stored before the controls are built, and the constructor does nothing else
			// with it.
			this.Type = type;
			
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 页面加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AgreementTransfer_Load(object sender, System.EventArgs e)
		{
			// Captions are set before data, so the designer's default caption text never stays
			// visible after Load.
			SetText();	//设置文本内容

			SetData();	//设置数据
		}

		/// <summary>
		/// 设置文本内容
		/// </summary>
		public void SetText()
		{
			//载入窗体标题图标
			this.Icon = TradeClientApp.Library.Global.SystamIcon;

			// ResourceManager.GetString returns null for a missing key, and a null Text shows as
			// an empty label.
			this.lbxyzr.Text			= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbxyzr");
			this.lbExplainOne.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbExplainOne");
			this.lbExplainTwo.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbExplainTwo");
			this.lbExplainThree.Text	= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbExplainThree");
			this.lbExplainFour.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbExplainFour");
			this.lbTransPrice.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbTransPrice");
			this.lbTransNumber.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbTransNumber");
			this.lbTransTime.Text		= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbTransTime");
			this.lbMember.Text			= TradeClientApp.Library.Global.m_PMESResourceManager.GetString("PMESStr_lbMember");
		}

		/// <summary>
		/// 设置数据
		/// </summary>
		public void SetData()
		{
			// If any lookup below throws, for example because there is no first warehouse entry or
			// no firm data, filling stops at that point. Labels assigned before the failure keep
			// their values, and the remaining labels stay blank.
			try
			{
				// The values come from the first entry of Global.ht_Warehouse, not from this
				// form's public fields.
				this.lbDataOne.Text = TradeClientApp.Library.Global.ht_Warehouse[0].WarehouseID.ToString();
				this.lbDataTwo.Text = TradeClientApp.Library.Global.FirmInfoData.FirmName.ToString();
				this.lbDataThree.Text = TradeClientApp.Library.Global.FirmInfoData.FirmID.ToString();
				this.lbDataFour.Text = TradeClientApp.Library.Global.ht_Warehouse[0].CommdityName.ToString();
				this.lbDataPrice.Text = TradeClientApp.Library.Global.ht_Warehouse[0].BuyPrice.ToString();
				this.lbDataNumber.Text = TradeClientApp.Library.Global.ht_Warehouse[0].BuyNumer.ToString();
				this.lbDataTime.Text = TradeClientApp.Library.Global.ht_Warehouse[0].BuyTime.ToString();
				// The member shown is always the first entry of the global special-member list.
				this.lbDataMember.Text = TradeClientApp.Library.Global.EspecialMemberList[0].EspecialMemberName.ToString();
			}
			catch (Exception)
			{
				return;
			}			
		}

		/// <summary>
		/// 点击关闭按钮 2009年3月9日
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
