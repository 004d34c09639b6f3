/*
 * A fixed-size dialog that shows one warehouse receipt as a two-column table: caption labels on
 * the left and value labels on the right, plus a footnote and a close button. When the form loads,
 * SetText replaces the designer's caption text with strings from Global.m_PMESResourceManager.
 * Type picks between two variants of the price caption and the footnote. SetData then fills the
 * value column from the first warehouse entry, the firm info and the first special member in
 * Global.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
	public class WarehouseCertificate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbdzcd;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Read by SetText during Load. A value of 1 selects the base resource keys, and any other
		/// value selects the keys ending in "s", so the value in place when the form is first shown
		/// is the one that counts.
		/// </summary>
		public int  Type;
		private System.Windows.Forms.Label lbDataNine;
		private System.Windows.Forms.Label lbDataEight;
		private System.Windows.Forms.Label lbDataSeven;
		private System.Windows.Forms.Label lbDataSix;
		private System.Windows.Forms.Label lbDataFifve;
		private System.Windows.Forms.Label lbDataFour;
		private System.Windows.Forms.Label lbDataThree;
		private System.Windows.Forms.Label lbDataTwo;
		private System.Windows.Forms.Label lbDataOne;
		private System.Windows.Forms.Label lbExplainTen;
		private System.Windows.Forms.Label lbExplainNine;
		private System.Windows.Forms.Label lbExplainEight;
		private System.Windows.Forms.Label lbDataTen;
		private System.Windows.Forms.Label lbExplainSeven;
		private System.Windows.Forms.Label lbExplainSix;
		private System.Windows.Forms.Label lbExplainFive;
		private System.Windows.Forms.Label lbExplainFour;
		private System.Windows.Forms.Label lbExplainThree;
		private System.Windows.Forms.Label lbExplainTwo;
		private System.Windows.Forms.Label lbExplainOne;
		private System.Windows.Forms.Label lbMessage;
		public long WarehouseID;       
		public double CommTotal;
		public string CommdityName;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WarehouseCertificate(int type)
        {
            this.Type = type;
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbDataNine = new System.Windows.Forms.Label();
            this.lbDataEight = new System.Windows.Forms.Label();
            this.lbDataSeven = new System.Windows.Forms.Label();
            this.lbDataSix = new System.Windows.Forms.Label();
            this.lbDataFifve = new System.Windows.Forms.Label();
            this.lbDataFour = new System.Windows.Forms.Label();
            this.lbDataThree = new System.Windows.Forms.Label();
            this.lbDataTwo = new System.Windows.Forms.Label();
            this.lbDataOne = new System.Windows.Forms.Label();
            this.lbExplainTen = new System.Windows.Forms.Label();
            this.lbExplainNine = new System.Windows.Forms.Label();
            this.lbExplainEight = new System.Windows.Forms.Label();
            this.lbDataTen = new System.Windows.Forms.Label();
            this.lbExplainSeven = new System.Windows.Forms.Label();
            this.lbExplainSix = new System.Windows.Forms.Label();
            this.lbExplainFive = new System.Windows.Forms.Label();
            this.lbExplainFour = new System.Windows.Forms.Label();
            this.lbExplainThree = new System.Windows.Forms.Label();
            this.lbExplainTwo = new System.Windows.Forms.Label();
            this.lbExplainOne = new System.Windows.Forms.Label();
            this.lbdzcd = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbDataNine);
            this.panel1.Controls.Add(this.lbDataEight);
            this.panel1.Controls.Add(this.lbDataSeven);
            this.panel1.Controls.Add(this.lbDataSix);
            this.panel1.Controls.Add(this.lbDataFifve);
            this.panel1.Controls.Add(this.lbDataFour);
            this.panel1.Controls.Add(this.lbDataThree);
            this.panel1.Controls.Add(this.lbDataTwo);
            this.panel1.Controls.Add(this.lbDataOne);
            this.panel1.Controls.Add(this.lbExplainTen);
            this.panel1.Controls.Add(this.lbExplainNine);
            this.panel1.Controls.Add(this.lbExplainEight);
            this.panel1.Controls.Add(this.lbDataTen);
            this.panel1.Controls.Add(this.lbExplainSeven);
            this.panel1.Controls.Add(this.lbExplainSix);
            this.panel1.Controls.Add(this.lbExplainFive);
            this.panel1.Controls.Add(this.lbExplainFour);
            this.panel1.Controls.Add(this.lbExplainThree);
            this.panel1.Controls.Add(this.lbExplainTwo);
            this.panel1.Controls.Add(this.lbExplainOne);
            this.panel1.Location = new System.Drawing.Point(-1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 210);
            this.panel1.TabIndex = 0;
            // 
            // lbDataNine
            // 
            this.lbDataNine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataNine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataNine.ForeColor = System.Drawing.Color.Black;
            this.lbDataNine.Location = new System.Drawing.Point(158, 161);
            this.lbDataNine.Name = "lbDataNine";
            this.lbDataNine.Size = new System.Drawing.Size(157, 20);
            this.lbDataNine.TabIndex = 29;
            this.lbDataNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataEight
            // 
            this.lbDataEight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataEight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataEight.ForeColor = System.Drawing.Color.Black;
            this.lbDataEight.Location = new System.Drawing.Point(158, 142);
            this.lbDataEight.Name = "lbDataEight";
            this.lbDataEight.Size = new System.Drawing.Size(157, 20);
            this.lbDataEight.TabIndex = 28;
            this.lbDataEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataSeven
            // 
            this.lbDataSeven.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataSeven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataSeven.ForeColor = System.Drawing.Color.Black;
            this.lbDataSeven.Location = new System.Drawing.Point(158, 123);
            this.lbDataSeven.Name = "lbDataSeven";
            this.lbDataSeven.Size = new System.Drawing.Size(157, 20);
            this.lbDataSeven.TabIndex = 25;
            this.lbDataSeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataSix
            // 
            this.lbDataSix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataSix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataSix.ForeColor = System.Drawing.Color.Black;
            this.lbDataSix.Location = new System.Drawing.Point(158, 104);
            this.lbDataSix.Name = "lbDataSix";
            this.lbDataSix.Size = new System.Drawing.Size(157, 20);
            this.lbDataSix.TabIndex = 24;
            this.lbDataSix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataFifve
            // 
            this.lbDataFifve.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataFifve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataFifve.ForeColor = System.Drawing.Color.Black;
            this.lbDataFifve.Location = new System.Drawing.Point(158, 85);
            this.lbDataFifve.Name = "lbDataFifve";
            this.lbDataFifve.Size = new System.Drawing.Size(157, 20);
            this.lbDataFifve.TabIndex = 22;
            this.lbDataFifve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataFour
            // 
            this.lbDataFour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataFour.ForeColor = System.Drawing.Color.Black;
            this.lbDataFour.Location = new System.Drawing.Point(158, 66);
            this.lbDataFour.Name = "lbDataFour";
            this.lbDataFour.Size = new System.Drawing.Size(157, 20);
            this.lbDataFour.TabIndex = 20;
            this.lbDataFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataThree
            // 
            this.lbDataThree.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataThree.ForeColor = System.Drawing.Color.Black;
            this.lbDataThree.Location = new System.Drawing.Point(158, 47);
            this.lbDataThree.Name = "lbDataThree";
            this.lbDataThree.Size = new System.Drawing.Size(157, 20);
            this.lbDataThree.TabIndex = 18;
            this.lbDataThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataTwo
            // 
            this.lbDataTwo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataTwo.ForeColor = System.Drawing.Color.Black;
            this.lbDataTwo.Location = new System.Drawing.Point(158, 28);
            this.lbDataTwo.Name = "lbDataTwo";
            this.lbDataTwo.Size = new System.Drawing.Size(157, 20);
            this.lbDataTwo.TabIndex = 15;
            this.lbDataTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataOne
            // 
            this.lbDataOne.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataOne.ForeColor = System.Drawing.Color.Black;
            this.lbDataOne.Location = new System.Drawing.Point(158, 9);
            this.lbDataOne.Name = "lbDataOne";
            this.lbDataOne.Size = new System.Drawing.Size(157, 20);
            this.lbDataOne.TabIndex = 13;
            this.lbDataOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainTen
            // 
            this.lbExplainTen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainTen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainTen.ForeColor = System.Drawing.Color.Black;
            this.lbExplainTen.Location = new System.Drawing.Point(1, 180);
            this.lbExplainTen.Name = "lbExplainTen";
            this.lbExplainTen.Size = new System.Drawing.Size(158, 20);
            this.lbExplainTen.TabIndex = 30;
            this.lbExplainTen.Text = "交收会员";
            this.lbExplainTen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainNine
            // 
            this.lbExplainNine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainNine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainNine.ForeColor = System.Drawing.Color.Black;
            this.lbExplainNine.Location = new System.Drawing.Point(1, 161);
            this.lbExplainNine.Name = "lbExplainNine";
            this.lbExplainNine.Size = new System.Drawing.Size(158, 20);
            this.lbExplainNine.TabIndex = 27;
            this.lbExplainNine.Text = "商品总额";
            this.lbExplainNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainEight
            // 
            this.lbExplainEight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainEight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainEight.ForeColor = System.Drawing.Color.Black;
            this.lbExplainEight.Location = new System.Drawing.Point(1, 142);
            this.lbExplainEight.Name = "lbExplainEight";
            this.lbExplainEight.Size = new System.Drawing.Size(158, 20);
            this.lbExplainEight.TabIndex = 26;
            this.lbExplainEight.Text = "商品预付款";
            this.lbExplainEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDataTen
            // 
            this.lbDataTen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDataTen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataTen.ForeColor = System.Drawing.Color.Black;
            this.lbDataTen.Location = new System.Drawing.Point(158, 180);
            this.lbDataTen.Name = "lbDataTen";
            this.lbDataTen.Size = new System.Drawing.Size(157, 20);
            this.lbDataTen.TabIndex = 31;
            this.lbDataTen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainSeven
            // 
            this.lbExplainSeven.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainSeven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainSeven.ForeColor = System.Drawing.Color.Black;
            this.lbExplainSeven.Location = new System.Drawing.Point(1, 123);
            this.lbExplainSeven.Name = "lbExplainSeven";
            this.lbExplainSeven.Size = new System.Drawing.Size(158, 20);
            this.lbExplainSeven.TabIndex = 23;
            this.lbExplainSeven.Text = "摘牌时间";
            this.lbExplainSeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainSix
            // 
            this.lbExplainSix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainSix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainSix.ForeColor = System.Drawing.Color.Black;
            this.lbExplainSix.Location = new System.Drawing.Point(1, 104);
            this.lbExplainSix.Name = "lbExplainSix";
            this.lbExplainSix.Size = new System.Drawing.Size(158, 20);
            this.lbExplainSix.TabIndex = 21;
            this.lbExplainSix.Text = "摘牌数量";
            this.lbExplainSix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainFive
            // 
            this.lbExplainFive.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainFive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainFive.ForeColor = System.Drawing.Color.Black;
            this.lbExplainFive.Location = new System.Drawing.Point(1, 85);
            this.lbExplainFive.Name = "lbExplainFive";
            this.lbExplainFive.Size = new System.Drawing.Size(158, 20);
            this.lbExplainFive.TabIndex = 19;
            this.lbExplainFive.Text = "摘牌买入价";
            this.lbExplainFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainFour
            // 
            this.lbExplainFour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainFour.ForeColor = System.Drawing.Color.Black;
            this.lbExplainFour.Location = new System.Drawing.Point(1, 66);
            this.lbExplainFour.Name = "lbExplainFour";
            this.lbExplainFour.Size = new System.Drawing.Size(158, 20);
            this.lbExplainFour.TabIndex = 17;
            this.lbExplainFour.Text = "商品名称";
            this.lbExplainFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainThree
            // 
            this.lbExplainThree.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainThree.ForeColor = System.Drawing.Color.Black;
            this.lbExplainThree.Location = new System.Drawing.Point(1, 47);
            this.lbExplainThree.Name = "lbExplainThree";
            this.lbExplainThree.Size = new System.Drawing.Size(158, 20);
            this.lbExplainThree.TabIndex = 16;
            this.lbExplainThree.Text = "交易帐号";
            this.lbExplainThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainTwo
            // 
            this.lbExplainTwo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainTwo.ForeColor = System.Drawing.Color.Black;
            this.lbExplainTwo.Location = new System.Drawing.Point(1, 28);
            this.lbExplainTwo.Name = "lbExplainTwo";
            this.lbExplainTwo.Size = new System.Drawing.Size(158, 20);
            this.lbExplainTwo.TabIndex = 14;
            this.lbExplainTwo.Text = "客户姓名";
            this.lbExplainTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbExplainOne
            // 
            this.lbExplainOne.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbExplainOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExplainOne.ForeColor = System.Drawing.Color.Black;
            this.lbExplainOne.Location = new System.Drawing.Point(1, 9);
            this.lbExplainOne.Name = "lbExplainOne";
            this.lbExplainOne.Size = new System.Drawing.Size(158, 20);
            this.lbExplainOne.TabIndex = 12;
            this.lbExplainOne.Text = "仓单号";
            this.lbExplainOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbdzcd
            // 
            this.lbdzcd.AutoSize = true;
            this.lbdzcd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbdzcd.Location = new System.Drawing.Point(126, 12);
            this.lbdzcd.Name = "lbdzcd";
            this.lbdzcd.Size = new System.Drawing.Size(63, 14);
            this.lbdzcd.TabIndex = 1;
            this.lbdzcd.Text = "电子仓单";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(111, 316);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbMessage.Location = new System.Drawing.Point(-1, 252);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(316, 61);
            this.lbMessage.TabIndex = 3;
            this.lbMessage.Text = "注：客户摘牌后，可依据《示例交易所现货     交收管理办法》随时选择交收。\r\n";
            // 
            // WarehouseCertificate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 353);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbdzcd);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarehouseCertificate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看凭证";
            this.Load += new System.EventHandler(this.WarehouseCertificate_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void WarehouseCertificate_Load(object sender, System.EventArgs e)
		{
			// Runs once, when the form is first shown. SetText only touches caption labels and
			// SetData only touches value labels, so neither call overwrites the other's output.
			this.SetText();
			this.SetData();
		}

		public void SetText()
		{
			this.Icon=Global.SystamIcon;
			
			this.lbdzcd.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbdzcd");
			this.lbExplainOne.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainOne");
			this.lbExplainTwo.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainTwo");
			this.lbExplainThree.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainThree");
			this.lbExplainFour.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainFour");
			// Example: Type 1 reads "PMESStr_lbExplainFive", while Type 0 or 2 reads
			// "PMESStr_lbExplainFives". The footnote below follows the same rule.
			if(this.Type==1)
			{
				this.lbExplainFive.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainFive");
			}
			else
			{
				this.lbExplainFive.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainFives");
			}
			this.lbExplainSix.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainSix");
			this.lbExplainSeven.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainSeven");
			this.lbExplainEight.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainEight");
			this.lbExplainNine.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainNine");
			this.lbExplainTen.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbExplainTen");
	
			if(this.Type==1)
			{
				this.lbMessage.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbMessage");
			}
			else
			{
				this.lbMessage.Text=Global.m_PMESResourceManager.GetString("PMESStr_lbMessages");
			}
			this.btnClose.Text=Global.m_PMESResourceManager.GetString("PMESStr_btnClose");

		}
		public void SetData()
		{
			// Every value is read from index 0 of its collection. Labels are filled in order, so a
			// throw partway (an empty list, or ToString on a null member) leaves earlier labels
			// set and later ones empty. For example, an empty EspecialMemberList fills the first
			// nine values and leaves lbDataTen blank.
			try
			{
				this.lbDataOne.Text=Global.ht_Warehouse[0].WarehouseID.ToString();//仓单号
				this.lbDataTwo.Text=Global.FirmInfoData.FirmName.ToString();//客户姓名
				this.lbDataThree.Text=Global.FirmInfoData.FirmID.ToString();//交易帐号
				this.lbDataFour.Text=Global.ht_Warehouse[0].CommdityName.ToString();//商品名称
				this.lbDataFifve.Text=Global.ht_Warehouse[0].BuyPrice.ToString();//摘牌买入价
				this.lbDataSix.Text=Global.ht_Warehouse[0].BuyNumer.ToString();//摘牌数量
				this.lbDataSeven.Text=Global.ht_Warehouse[0].BuyTime.ToString();//摘牌时间
				this.lbDataEight.Text=Global.ht_Warehouse[0].CommAdvance.ToString();//商品预付款
				this.lbDataNine.Text=Global.ht_Warehouse[0].CommTotal.ToString();//商品总额
				this.lbDataTen.Text=Global.EspecialMemberList[0].EspecialMemberName.ToString();//交收会员
			}
			catch(Exception )
			{}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
