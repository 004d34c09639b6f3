namespace TradeClientApp
{
    partial class PWarehouseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.gbS = new System.Windows.Forms.GroupBox();
            this.comboBoxTrader = new System.Windows.Forms.ComboBox();
            this.labelTrader = new System.Windows.Forms.Label();
            this.checkBoxFSJC = new System.Windows.Forms.CheckBox();
            this.textBoxSHQ = new System.Windows.Forms.TextBox();
            this.checkBoxDianCha = new System.Windows.Forms.CheckBox();
            this.gbX = new System.Windows.Forms.GroupBox();
            this.comboBoxValidTime = new System.Windows.Forms.ComboBox();
            this.textBoxXHQ = new System.Windows.Forms.TextBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.checkBoxZY = new System.Windows.Forms.CheckBox();
            this.checkBoxZS = new System.Windows.Forms.CheckBox();
            this.textBoxZY = new System.Windows.Forms.TextBox();
            this.textBoxZS = new System.Windows.Forms.TextBox();
            this.labelZY = new System.Windows.Forms.Label();
            this.labelZS = new System.Windows.Forms.Label();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.cb_member = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelQtyScope = new System.Windows.Forms.Label();
            this.buttonmax = new System.Windows.Forms.Button();
            this.comboBoxCommodity = new System.Windows.Forms.ComboBox();
            this.labelCommodity = new System.Windows.Forms.Label();
            this.radioButtonSell = new System.Windows.Forms.RadioButton();
            this.radioButtonBuy = new System.Windows.Forms.RadioButton();
            this.labelBuySell = new System.Windows.Forms.Label();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.labelQty = new System.Windows.Forms.Label();
            this.labelDetail = new System.Windows.Forms.Label();
            this.comboBoxTradeType = new System.Windows.Forms.ComboBox();
            this.labelTradeType = new System.Windows.Forms.Label();
            this.checkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbMask = new System.Windows.Forms.GroupBox();
            this.labelMask = new System.Windows.Forms.Label();
            this.loadingCircle1 = new ToolsLibrary.LoadingCircle();
            this.l_buysell = new System.Windows.Forms.Label();
            this.numericUpDownQty = new TradeClientApp.Library.NumericUpDownEX();
            this.numericUpDownFSJC = new TradeClientApp.Library.NumericUpDownEX();
            this.numericUpDownDianCha = new TradeClientApp.Library.NumericUpDownEX();
            this.numericUpDownZY = new TradeClientApp.Library.NumericUpDownEX();
            this.numericUpDownZS = new TradeClientApp.Library.NumericUpDownEX();
            this.gbS.SuspendLayout();
            this.gbX.SuspendLayout();
            this.gb1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbMask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFSJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDianCha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).BeginInit();
            this.SuspendLayout();
            // 
            // gbS
            // 
            this.gbS.Controls.Add(this.comboBoxTrader);
            this.gbS.Controls.Add(this.labelTrader);
            this.gbS.Controls.Add(this.numericUpDownFSJC);
            this.gbS.Controls.Add(this.checkBoxFSJC);
            this.gbS.Controls.Add(this.numericUpDownDianCha);
            this.gbS.Controls.Add(this.textBoxSHQ);
            this.gbS.Controls.Add(this.checkBoxDianCha);
            this.gbS.Location = new System.Drawing.Point(21, 138);
            this.gbS.Margin = new System.Windows.Forms.Padding(2);
            this.gbS.Name = "gbS";
            this.gbS.Padding = new System.Windows.Forms.Padding(2);
            this.gbS.Size = new System.Drawing.Size(343, 208);
            this.gbS.TabIndex = 1;
            this.gbS.TabStop = false;
            // 
            // comboBoxTrader
            // 
            this.comboBoxTrader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrader.Enabled = false;
            this.comboBoxTrader.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxTrader.FormattingEnabled = true;
            this.comboBoxTrader.Location = new System.Drawing.Point(97, 168);
            this.comboBoxTrader.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTrader.Name = "comboBoxTrader";
            this.comboBoxTrader.Size = new System.Drawing.Size(224, 20);
            this.comboBoxTrader.TabIndex = 8;
            this.comboBoxTrader.Visible = false;
            // 
            // labelTrader
            // 
            this.labelTrader.AutoEllipsis = true;
            this.labelTrader.AutoSize = true;
            this.labelTrader.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTrader.Location = new System.Drawing.Point(26, 171);
            this.labelTrader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTrader.Name = "labelTrader";
            this.labelTrader.Size = new System.Drawing.Size(68, 14);
            this.labelTrader.TabIndex = 8;
            this.labelTrader.Text = "交 易 商";
            this.labelTrader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTrader.Visible = false;
            // 
            // checkBoxFSJC
            // 
            this.checkBoxFSJC.AutoSize = true;
            this.checkBoxFSJC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxFSJC.Location = new System.Drawing.Point(28, 129);
            this.checkBoxFSJC.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxFSJC.Name = "checkBoxFSJC";
            this.checkBoxFSJC.Size = new System.Drawing.Size(116, 18);
            this.checkBoxFSJC.TabIndex = 9;
            this.checkBoxFSJC.Text = "允许反手摘牌";
            this.checkBoxFSJC.UseVisualStyleBackColor = true;
            this.checkBoxFSJC.CheckedChanged += new System.EventHandler(this.checkBoxFSJC_CheckedChanged);
            // 
            // textBoxSHQ
            // 
            this.textBoxSHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxSHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSHQ.ForeColor = System.Drawing.Color.Blue;
            this.textBoxSHQ.Location = new System.Drawing.Point(8, 25);
            this.textBoxSHQ.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSHQ.Name = "textBoxSHQ";
            this.textBoxSHQ.ReadOnly = true;
            this.textBoxSHQ.Size = new System.Drawing.Size(330, 41);
            this.textBoxSHQ.TabIndex = 100;
            this.textBoxSHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxDianCha
            // 
            this.checkBoxDianCha.AutoSize = true;
            this.checkBoxDianCha.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxDianCha.Location = new System.Drawing.Point(28, 87);
            this.checkBoxDianCha.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxDianCha.Name = "checkBoxDianCha";
            this.checkBoxDianCha.Size = new System.Drawing.Size(206, 18);
            this.checkBoxDianCha.TabIndex = 7;
            this.checkBoxDianCha.Text = "允许成交价和报价最大价差";
            this.checkBoxDianCha.UseVisualStyleBackColor = true;
            this.checkBoxDianCha.CheckedChanged += new System.EventHandler(this.checkBoxDianCha_CheckedChanged);
            // 
            // gbX
            // 
            this.gbX.Controls.Add(this.comboBoxValidTime);
            this.gbX.Controls.Add(this.textBoxXHQ);
            this.gbX.Controls.Add(this.labelPeriod);
            this.gbX.Controls.Add(this.checkBoxZY);
            this.gbX.Controls.Add(this.checkBoxZS);
            this.gbX.Controls.Add(this.textBoxZY);
            this.gbX.Controls.Add(this.textBoxZS);
            this.gbX.Controls.Add(this.labelZY);
            this.gbX.Controls.Add(this.labelZS);
            this.gbX.Controls.Add(this.numericUpDownZY);
            this.gbX.Controls.Add(this.numericUpDownZS);
            this.gbX.Location = new System.Drawing.Point(21, 138);
            this.gbX.Name = "gbX";
            this.gbX.Size = new System.Drawing.Size(343, 208);
            this.gbX.TabIndex = 1;
            this.gbX.TabStop = false;
            // 
            // comboBoxValidTime
            // 
            this.comboBoxValidTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidTime.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxValidTime.FormattingEnabled = true;
            this.comboBoxValidTime.Items.AddRange(new object[] {
            "hhhh",
            "hhhh"});
            this.comboBoxValidTime.Location = new System.Drawing.Point(97, 22);
            this.comboBoxValidTime.Name = "comboBoxValidTime";
            this.comboBoxValidTime.Size = new System.Drawing.Size(129, 20);
            this.comboBoxValidTime.TabIndex = 21;
            // 
            // textBoxXHQ
            // 
            this.textBoxXHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxXHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxXHQ.ForeColor = System.Drawing.Color.Blue;
            this.textBoxXHQ.Location = new System.Drawing.Point(8, 55);
            this.textBoxXHQ.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxXHQ.Name = "textBoxXHQ";
            this.textBoxXHQ.ReadOnly = true;
            this.textBoxXHQ.Size = new System.Drawing.Size(330, 41);
            this.textBoxXHQ.TabIndex = 100;
            this.textBoxXHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPeriod.Location = new System.Drawing.Point(28, 27);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(52, 14);
            this.labelPeriod.TabIndex = 0;
            this.labelPeriod.Text = "有效期";
            // 
            // checkBoxZY
            // 
            this.checkBoxZY.AutoSize = true;
            this.checkBoxZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZY.Location = new System.Drawing.Point(26, 148);
            this.checkBoxZY.Name = "checkBoxZY";
            this.checkBoxZY.Size = new System.Drawing.Size(56, 18);
            this.checkBoxZY.TabIndex = 25;
            this.checkBoxZY.Text = "止盈";
            this.checkBoxZY.UseVisualStyleBackColor = true;
            this.checkBoxZY.CheckedChanged += new System.EventHandler(this.checkBoxZY_CheckedChanged);
            // 
            // checkBoxZS
            // 
            this.checkBoxZS.AutoSize = true;
            this.checkBoxZS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZS.Location = new System.Drawing.Point(26, 114);
            this.checkBoxZS.Name = "checkBoxZS";
            this.checkBoxZS.Size = new System.Drawing.Size(56, 18);
            this.checkBoxZS.TabIndex = 23;
            this.checkBoxZS.Text = "止损";
            this.checkBoxZS.UseVisualStyleBackColor = true;
            this.checkBoxZS.CheckedChanged += new System.EventHandler(this.checkBoxZS_CheckedChanged);
            // 
            // textBoxZY
            // 
            this.textBoxZY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZY.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZY.Location = new System.Drawing.Point(234, 142);
            this.textBoxZY.Name = "textBoxZY";
            this.textBoxZY.ReadOnly = true;
            this.textBoxZY.Size = new System.Drawing.Size(87, 26);
            this.textBoxZY.TabIndex = 10;
            this.textBoxZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxZS
            // 
            this.textBoxZS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZS.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZS.Location = new System.Drawing.Point(234, 109);
            this.textBoxZS.Name = "textBoxZS";
            this.textBoxZS.ReadOnly = true;
            this.textBoxZS.Size = new System.Drawing.Size(87, 26);
            this.textBoxZS.TabIndex = 6;
            this.textBoxZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelZY
            // 
            this.labelZY.AutoSize = true;
            this.labelZY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZY.Location = new System.Drawing.Point(199, 145);
            this.labelZY.Name = "labelZY";
            this.labelZY.Size = new System.Drawing.Size(34, 21);
            this.labelZY.TabIndex = 9;
            this.labelZY.Text = ">=";
            // 
            // labelZS
            // 
            this.labelZS.AutoSize = true;
            this.labelZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZS.Location = new System.Drawing.Point(199, 112);
            this.labelZS.Name = "labelZS";
            this.labelZS.Size = new System.Drawing.Size(31, 20);
            this.labelZS.TabIndex = 5;
            this.labelZS.Text = "<=";
            // 
            // gb1
            // 
            this.gb1.BackColor = System.Drawing.SystemColors.Control;
            this.gb1.Controls.Add(this.l_buysell);
            this.gb1.Controls.Add(this.cb_member);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.labelQtyScope);
            this.gb1.Controls.Add(this.buttonmax);
            this.gb1.Controls.Add(this.comboBoxCommodity);
            this.gb1.Controls.Add(this.labelCommodity);
            this.gb1.Controls.Add(this.numericUpDownQty);
            this.gb1.Controls.Add(this.labelBuySell);
            this.gb1.Controls.Add(this.textBoxDetails);
            this.gb1.Controls.Add(this.labelQty);
            this.gb1.Controls.Add(this.labelDetail);
            this.gb1.Controls.Add(this.comboBoxTradeType);
            this.gb1.Controls.Add(this.labelTradeType);
            this.gb1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb1.Location = new System.Drawing.Point(21, 11);
            this.gb1.Margin = new System.Windows.Forms.Padding(2);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(2);
            this.gb1.Size = new System.Drawing.Size(342, 125);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            // 
            // cb_member
            // 
            this.cb_member.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_member.Enabled = false;
            this.cb_member.Font = new System.Drawing.Font("宋体", 9F);
            this.cb_member.FormattingEnabled = true;
            this.cb_member.Location = new System.Drawing.Point(97, 125);
            this.cb_member.Name = "cb_member";
            this.cb_member.Size = new System.Drawing.Size(224, 20);
            this.cb_member.TabIndex = 10;
            this.cb_member.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(39, 131);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "挂牌方";
            this.label1.Visible = false;
            // 
            // labelQtyScope
            // 
            this.labelQtyScope.AutoSize = true;
            this.labelQtyScope.Font = new System.Drawing.Font("宋体", 9.5F);
            this.labelQtyScope.Location = new System.Drawing.Point(213, 99);
            this.labelQtyScope.Name = "labelQtyScope";
            this.labelQtyScope.Size = new System.Drawing.Size(88, 13);
            this.labelQtyScope.TabIndex = 9;
            this.labelQtyScope.Text = "(范围：0-10)";
            this.labelQtyScope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonmax
            // 
            this.buttonmax.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonmax.Location = new System.Drawing.Point(165, 95);
            this.buttonmax.Name = "buttonmax";
            this.buttonmax.Size = new System.Drawing.Size(45, 21);
            this.buttonmax.TabIndex = 8;
            this.buttonmax.Text = "最大";
            this.buttonmax.UseVisualStyleBackColor = true;
            this.buttonmax.Click += new System.EventHandler(this.buttonmax_Click);
            // 
            // comboBoxCommodity
            // 
            this.comboBoxCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommodity.Enabled = false;
            this.comboBoxCommodity.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxCommodity.FormattingEnabled = true;
            this.comboBoxCommodity.Location = new System.Drawing.Point(97, 43);
            this.comboBoxCommodity.Name = "comboBoxCommodity";
            this.comboBoxCommodity.Size = new System.Drawing.Size(224, 20);
            this.comboBoxCommodity.TabIndex = 2;
            // 
            // labelCommodity
            // 
            this.labelCommodity.AutoSize = true;
            this.labelCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCommodity.Location = new System.Drawing.Point(20, 46);
            this.labelCommodity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCommodity.Name = "labelCommodity";
            this.labelCommodity.Size = new System.Drawing.Size(67, 14);
            this.labelCommodity.TabIndex = 7;
            this.labelCommodity.Text = "产\u3000\u3000品";
            // 
            // radioButtonSell
            // 
            this.radioButtonSell.AutoSize = true;
            this.radioButtonSell.Enabled = false;
            this.radioButtonSell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonSell.Location = new System.Drawing.Point(482, 71);
            this.radioButtonSell.Name = "radioButtonSell";
            this.radioButtonSell.Size = new System.Drawing.Size(55, 18);
            this.radioButtonSell.TabIndex = 4;
            this.radioButtonSell.Text = "交货（卖）";
            this.radioButtonSell.UseVisualStyleBackColor = true;
            this.radioButtonSell.Visible = false;
            // 
            // radioButtonBuy
            // 
            this.radioButtonBuy.AutoSize = true;
            this.radioButtonBuy.Checked = true;
            this.radioButtonBuy.Enabled = false;
            this.radioButtonBuy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonBuy.Location = new System.Drawing.Point(408, 71);
            this.radioButtonBuy.Name = "radioButtonBuy";
            this.radioButtonBuy.Size = new System.Drawing.Size(55, 18);
            this.radioButtonBuy.TabIndex = 3;
            this.radioButtonBuy.TabStop = true;
            this.radioButtonBuy.Text = "收货（买）";
            this.radioButtonBuy.UseVisualStyleBackColor = true;
            this.radioButtonBuy.Visible = false;
            // 
            // labelBuySell
            // 
            this.labelBuySell.AutoSize = true;
            this.labelBuySell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBuySell.Location = new System.Drawing.Point(20, 73);
            this.labelBuySell.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBuySell.Name = "labelBuySell";
            this.labelBuySell.Size = new System.Drawing.Size(67, 14);
            this.labelBuySell.TabIndex = 3;
            this.labelBuySell.Text = "方\u3000\u3000向";
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxDetails.Location = new System.Drawing.Point(97, 158);
            this.textBoxDetails.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDetails.Name = "textBoxDetails";
            this.textBoxDetails.ReadOnly = true;
            this.textBoxDetails.Size = new System.Drawing.Size(224, 21);
            this.textBoxDetails.TabIndex = 6;
            this.textBoxDetails.Visible = false;
            // 
            // labelQty
            // 
            this.labelQty.AutoSize = true;
            this.labelQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelQty.Location = new System.Drawing.Point(20, 99);
            this.labelQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new System.Drawing.Size(67, 14);
            this.labelQty.TabIndex = 0;
            this.labelQty.Text = "数\u3000\u3000量";
            // 
            // labelDetail
            // 
            this.labelDetail.AutoEllipsis = true;
            this.labelDetail.AutoSize = true;
            this.labelDetail.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDetail.Location = new System.Drawing.Point(40, 162);
            this.labelDetail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(37, 14);
            this.labelDetail.TabIndex = 0;
            this.labelDetail.Text = "明细";
            this.labelDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDetail.Visible = false;
            // 
            // comboBoxTradeType
            // 
            this.comboBoxTradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTradeType.Enabled = false;
            this.comboBoxTradeType.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxTradeType.FormattingEnabled = true;
            this.comboBoxTradeType.Location = new System.Drawing.Point(97, 16);
            this.comboBoxTradeType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTradeType.Name = "comboBoxTradeType";
            this.comboBoxTradeType.Size = new System.Drawing.Size(224, 20);
            this.comboBoxTradeType.TabIndex = 1;
            // 
            // labelTradeType
            // 
            this.labelTradeType.AutoSize = true;
            this.labelTradeType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTradeType.Location = new System.Drawing.Point(20, 22);
            this.labelTradeType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTradeType.Name = "labelTradeType";
            this.labelTradeType.Size = new System.Drawing.Size(67, 14);
            this.labelTradeType.TabIndex = 0;
            this.labelTradeType.Text = "指令类型";
            // 
            // checkBoxConfirm
            // 
            this.checkBoxConfirm.AutoSize = true;
            this.checkBoxConfirm.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxConfirm.Location = new System.Drawing.Point(23, 351);
            this.checkBoxConfirm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxConfirm.Name = "checkBoxConfirm";
            this.checkBoxConfirm.Size = new System.Drawing.Size(101, 18);
            this.checkBoxConfirm.TabIndex = 200;
            this.checkBoxConfirm.Text = "下单前确认";
            this.checkBoxConfirm.UseVisualStyleBackColor = true;
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSubmit.Location = new System.Drawing.Point(208, 382);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new System.Drawing.Size(75, 23);
            this.buttonSubmit.TabIndex = 201;
            this.buttonSubmit.Text = "确认";
            this.buttonSubmit.UseVisualStyleBackColor = true;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancel.Location = new System.Drawing.Point(289, 382);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 202;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 414);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(374, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = "信息提示";
            // 
            // gbMask
            // 
            this.gbMask.Controls.Add(this.labelMask);
            this.gbMask.Controls.Add(this.loadingCircle1);
            this.gbMask.Location = new System.Drawing.Point(21, 138);
            this.gbMask.Margin = new System.Windows.Forms.Padding(2);
            this.gbMask.Name = "gbMask";
            this.gbMask.Padding = new System.Windows.Forms.Padding(2);
            this.gbMask.Size = new System.Drawing.Size(343, 208);
            this.gbMask.TabIndex = 0;
            this.gbMask.TabStop = false;
            this.gbMask.Visible = false;
            // 
            // labelMask
            // 
            this.labelMask.AutoSize = true;
            this.labelMask.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMask.Location = new System.Drawing.Point(75, 84);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(137, 12);
            this.labelMask.TabIndex = 1;
            this.labelMask.Text = "正在处理，请稍候......";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(31, 72);
            this.loadingCircle1.Margin = new System.Windows.Forms.Padding(2);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(45, 35);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 0;
            // 
            // l_buysell
            // 
            this.l_buysell.AutoSize = true;
            this.l_buysell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_buysell.Location = new System.Drawing.Point(94, 73);
            this.l_buysell.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_buysell.Name = "l_buysell";
            this.l_buysell.Size = new System.Drawing.Size(0, 14);
            this.l_buysell.TabIndex = 12;
            // 
            // numericUpDownQty
            // 
            this.numericUpDownQty.Font = new System.Drawing.Font("宋体", 9F);
            this.numericUpDownQty.Location = new System.Drawing.Point(97, 95);
            this.numericUpDownQty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDownQty.Name = "numericUpDownQty";
            this.numericUpDownQty.Size = new System.Drawing.Size(62, 21);
            this.numericUpDownQty.TabIndex = 5;
            this.numericUpDownQty.TextVal = "0";
            this.numericUpDownQty.TextChanged += new System.EventHandler(this.numericUpDownQty_TextChanged);
            this.numericUpDownQty.Leave += new System.EventHandler(this.numericUpDownQty_Leave);
            this.numericUpDownQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownQty_KeyPress);
            this.numericUpDownQty.Enter += new System.EventHandler(this.numericUpDownQty_Enter);
            // 
            // numericUpDownFSJC
            // 
            this.numericUpDownFSJC.Enabled = false;
            this.numericUpDownFSJC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.numericUpDownFSJC.Location = new System.Drawing.Point(240, 126);
            this.numericUpDownFSJC.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDownFSJC.Name = "numericUpDownFSJC";
            this.numericUpDownFSJC.Size = new System.Drawing.Size(80, 23);
            this.numericUpDownFSJC.TabIndex = 101;
            this.numericUpDownFSJC.TextVal = "0";
            this.numericUpDownFSJC.TextChanged += new System.EventHandler(this.numericUpDownFSJC_TextChanged);
            this.numericUpDownFSJC.Leave += new System.EventHandler(this.numericUpDownFSJC_Leave);
            this.numericUpDownFSJC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownFSJC_KeyPress);
            this.numericUpDownFSJC.Enter += new System.EventHandler(this.numericUpDownFSJC_Enter);
            // 
            // numericUpDownDianCha
            // 
            this.numericUpDownDianCha.Enabled = false;
            this.numericUpDownDianCha.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownDianCha.Location = new System.Drawing.Point(240, 83);
            this.numericUpDownDianCha.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDownDianCha.Name = "numericUpDownDianCha";
            this.numericUpDownDianCha.Size = new System.Drawing.Size(80, 23);
            this.numericUpDownDianCha.TabIndex = 8;
            this.numericUpDownDianCha.TextVal = "0";
            this.numericUpDownDianCha.TextChanged += new System.EventHandler(this.numericUpDownDianCha_TextChanged);
            this.numericUpDownDianCha.Leave += new System.EventHandler(this.numericUpDownDianCha_Leave);
            this.numericUpDownDianCha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownDianCha_KeyPress);
            this.numericUpDownDianCha.Enter += new System.EventHandler(this.numericUpDownDianCha_Enter);
            // 
            // numericUpDownZY
            // 
            this.numericUpDownZY.Enabled = false;
            this.numericUpDownZY.Font = new System.Drawing.Font("宋体", 12F);
            this.numericUpDownZY.Location = new System.Drawing.Point(97, 142);
            this.numericUpDownZY.Maximum = new decimal(new int[] {
            1410065308,
            2,
            0,
            131072});
            this.numericUpDownZY.Name = "numericUpDownZY";
            this.numericUpDownZY.Size = new System.Drawing.Size(87, 26);
            this.numericUpDownZY.TabIndex = 26;
            this.numericUpDownZY.TextVal = "0";
            this.numericUpDownZY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownZY_KeyPress);
            // 
            // numericUpDownZS
            // 
            this.numericUpDownZS.Enabled = false;
            this.numericUpDownZS.Font = new System.Drawing.Font("宋体", 12F);
            this.numericUpDownZS.Location = new System.Drawing.Point(97, 109);
            this.numericUpDownZS.Maximum = new decimal(new int[] {
            1410065308,
            2,
            0,
            131072});
            this.numericUpDownZS.Name = "numericUpDownZS";
            this.numericUpDownZS.Size = new System.Drawing.Size(87, 26);
            this.numericUpDownZS.TabIndex = 24;
            this.numericUpDownZS.TextVal = "0";
            this.numericUpDownZS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownZS_KeyPress);
            // 
            // PWarehouseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 10F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 436);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSubmit);
            this.Controls.Add(this.checkBoxConfirm);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.gbS);
            this.Controls.Add(this.gbMask);
            this.Controls.Add(this.radioButtonSell);
            this.Controls.Add(this.radioButtonBuy);
            this.Controls.Add(this.gbX);
            this.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PWarehouseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "回购";
            this.Load += new System.EventHandler(this.PWarehouseForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PWarehouseForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PWarehouseForm_KeyDown);
            this.gbS.ResumeLayout(false);
            this.gbS.PerformLayout();
            this.gbX.ResumeLayout(false);
            this.gbX.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbMask.ResumeLayout(false);
            this.gbMask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFSJC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDianCha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbS;
        private System.Windows.Forms.TextBox textBoxSHQ;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label labelQty;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.ComboBox comboBoxTradeType;
        private System.Windows.Forms.Label labelTradeType;
        private System.Windows.Forms.TextBox textBoxDetails;
        private System.Windows.Forms.CheckBox checkBoxDianCha;
        private System.Windows.Forms.CheckBox checkBoxConfirm;
        private System.Windows.Forms.CheckBox checkBoxFSJC;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownDianCha;
        private System.Windows.Forms.Button buttonSubmit;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox gbX;
        private System.Windows.Forms.CheckBox checkBoxZY;
        private System.Windows.Forms.CheckBox checkBoxZS;
        private System.Windows.Forms.TextBox textBoxZY;
        private System.Windows.Forms.TextBox textBoxZS;
        private System.Windows.Forms.Label labelZY;
        private System.Windows.Forms.Label labelZS;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownZY;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownZS;
        private System.Windows.Forms.TextBox textBoxXHQ;
        private System.Windows.Forms.ComboBox comboBoxValidTime;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Label labelBuySell;
        private System.Windows.Forms.RadioButton radioButtonSell;
        private System.Windows.Forms.RadioButton radioButtonBuy;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownQty;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ComboBox comboBoxCommodity;
        private System.Windows.Forms.Label labelCommodity;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownFSJC;
        private System.Windows.Forms.GroupBox gbMask;
        private ToolsLibrary.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label labelMask;
        private System.Windows.Forms.ComboBox comboBoxTrader;
        private System.Windows.Forms.Label labelTrader;
        private System.Windows.Forms.Button buttonmax;
        private System.Windows.Forms.Label labelQtyScope;
        private System.Windows.Forms.ComboBox cb_member;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_buysell;
    }
}
