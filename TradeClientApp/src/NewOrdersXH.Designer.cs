namespace TradeClientApp
{
    partial class NewOrdersXH
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxCommodity = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CBFirm = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lb_ts = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lb_qty = new System.Windows.Forms.Label();
            this.tb_CPW = new System.Windows.Forms.TextBox();
            this.tb_PW = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtp_PickUp = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelQtyScope = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.numericUpDownQty = new TradeClientApp.Library.NumericUpDownEX();
            this.label3 = new System.Windows.Forms.Label();
            this.CBSpecifications = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxSHQ = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBoxSubmitMask = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.loadingCircle1 = new ToolsLibrary.LoadingCircle();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lb_Warehouse_Person = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lb_Warehouse_Tel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lb_Warehouse_Address = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lb_Warehouse_Name = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxSubmitMask.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品名称：";
            // 
            // comboBoxCommodity
            // 
            this.comboBoxCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommodity.FormattingEnabled = true;
            this.comboBoxCommodity.Location = new System.Drawing.Point(81, 22);
            this.comboBoxCommodity.Name = "comboBoxCommodity";
            this.comboBoxCommodity.Size = new System.Drawing.Size(134, 20);
            this.comboBoxCommodity.TabIndex = 1;
            this.comboBoxCommodity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommodity_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CBFirm);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.lb_ts);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lb_qty);
            this.groupBox1.Controls.Add(this.tb_CPW);
            this.groupBox1.Controls.Add(this.tb_PW);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dtp_PickUp);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBoxWarehouse);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labelQtyScope);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.numericUpDownQty);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CBSpecifications);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxCommodity);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 324);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // CBFirm
            // 
            this.CBFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFirm.FormattingEnabled = true;
            this.CBFirm.Location = new System.Drawing.Point(81, 54);
            this.CBFirm.Name = "CBFirm";
            this.CBFirm.Size = new System.Drawing.Size(351, 20);
            this.CBFirm.TabIndex = 22;
            this.CBFirm.SelectedIndexChanged += new System.EventHandler(this.CBFirm_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 21;
            this.label17.Text = "特别会员：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(221, 125);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(137, 12);
            this.label16.TabIndex = 20;
            this.label16.Text = "申请确定后将不可修改。";
            // 
            // lb_ts
            // 
            this.lb_ts.AutoSize = true;
            this.lb_ts.ForeColor = System.Drawing.Color.Red;
            this.lb_ts.Location = new System.Drawing.Point(225, 155);
            this.lb_ts.Name = "lb_ts";
            this.lb_ts.Size = new System.Drawing.Size(77, 12);
            this.lb_ts.TabIndex = 19;
            this.lb_ts.Text = "最近提货日期";
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(24, 284);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(355, 28);
            this.label14.TabIndex = 18;
            this.label14.Text = "密码应为6位数字。该密码为前往仓库提取标的物的重要凭证，请妥善保管并牢记，不得透露给他人。";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(20, 190);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(355, 55);
            this.label12.TabIndex = 17;
            this.label12.Text = "请在选定日期提货，若选定日期非仓库工作日，将顺延至最近一个工作日提货；若提货日期在起止日期范围内变更，需提前与仓库联系；若超过提货截止日期仍未提货，将由仓库收取一定比例的滞纳金，具体费用见仓库管理规定。";
            // 
            // lb_qty
            // 
            this.lb_qty.AutoSize = true;
            this.lb_qty.ForeColor = System.Drawing.Color.Red;
            this.lb_qty.Location = new System.Drawing.Point(301, 93);
            this.lb_qty.Name = "lb_qty";
            this.lb_qty.Size = new System.Drawing.Size(53, 12);
            this.lb_qty.TabIndex = 16;
            this.lb_qty.Text = "数量提示";
            // 
            // tb_CPW
            // 
            this.tb_CPW.Location = new System.Drawing.Point(288, 252);
            this.tb_CPW.MaxLength = 6;
            this.tb_CPW.Name = "tb_CPW";
            this.tb_CPW.PasswordChar = '*';
            this.tb_CPW.Size = new System.Drawing.Size(134, 21);
            this.tb_CPW.TabIndex = 15;
            this.tb_CPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_CPW_KeyPress);
            // 
            // tb_PW
            // 
            this.tb_PW.Location = new System.Drawing.Point(77, 252);
            this.tb_PW.MaxLength = 6;
            this.tb_PW.Name = "tb_PW";
            this.tb_PW.PasswordChar = '*';
            this.tb_PW.Size = new System.Drawing.Size(134, 21);
            this.tb_PW.TabIndex = 14;
            this.tb_PW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PW_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(221, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "确认密码：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 257);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "提货密码：";
            // 
            // dtp_PickUp
            // 
            this.dtp_PickUp.Location = new System.Drawing.Point(106, 155);
            this.dtp_PickUp.Name = "dtp_PickUp";
            this.dtp_PickUp.Size = new System.Drawing.Size(109, 21);
            this.dtp_PickUp.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "预计提货日期：";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(81, 121);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(134, 20);
            this.comboBoxWarehouse.TabIndex = 9;
            this.comboBoxWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarehouse_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "交收仓库：";
            // 
            // labelQtyScope
            // 
            this.labelQtyScope.AutoSize = true;
            this.labelQtyScope.Location = new System.Drawing.Point(201, 93);
            this.labelQtyScope.Name = "labelQtyScope";
            this.labelQtyScope.Size = new System.Drawing.Size(77, 12);
            this.labelQtyScope.TabIndex = 7;
            this.labelQtyScope.Text = "(范围：0-10)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(154, 86);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(43, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "最大";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // numericUpDownQty
            // 
            this.numericUpDownQty.Location = new System.Drawing.Point(81, 86);
            this.numericUpDownQty.Name = "numericUpDownQty";
            this.numericUpDownQty.Size = new System.Drawing.Size(69, 21);
            this.numericUpDownQty.TabIndex = 5;
            this.numericUpDownQty.TextVal = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "交收数量：";
            // 
            // CBSpecifications
            // 
            this.CBSpecifications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSpecifications.FormattingEnabled = true;
            this.CBSpecifications.Location = new System.Drawing.Point(298, 21);
            this.CBSpecifications.Name = "CBSpecifications";
            this.CBSpecifications.Size = new System.Drawing.Size(134, 20);
            this.CBSpecifications.TabIndex = 3;
            this.CBSpecifications.SelectedIndexChanged += new System.EventHandler(this.CBSpecifications_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "交收规格：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxSHQ);
            this.groupBox2.Location = new System.Drawing.Point(14, 339);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(448, 68);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "商品行情";
            // 
            // textBoxSHQ
            // 
            this.textBoxSHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxSHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.textBoxSHQ.Location = new System.Drawing.Point(21, 16);
            this.textBoxSHQ.Name = "textBoxSHQ";
            this.textBoxSHQ.ReadOnly = true;
            this.textBoxSHQ.Size = new System.Drawing.Size(404, 41);
            this.textBoxSHQ.TabIndex = 0;
            this.textBoxSHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(310, 544);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "下一步";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(387, 544);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "取消";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBoxSubmitMask
            // 
            this.groupBoxSubmitMask.Controls.Add(this.label5);
            this.groupBoxSubmitMask.Controls.Add(this.loadingCircle1);
            this.groupBoxSubmitMask.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSubmitMask.Name = "groupBoxSubmitMask";
            this.groupBoxSubmitMask.Size = new System.Drawing.Size(450, 526);
            this.groupBoxSubmitMask.TabIndex = 8;
            this.groupBoxSubmitMask.TabStop = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(143, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(232, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "正在处理，请稍候......";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(67, 186);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(83, 91);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.lb_Warehouse_Person);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.lb_Warehouse_Tel);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.lb_Warehouse_Address);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.lb_Warehouse_Name);
            this.groupBox3.Location = new System.Drawing.Point(14, 412);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(448, 120);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "仓库信息";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(225, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "联系人：";
            // 
            // lb_Warehouse_Person
            // 
            this.lb_Warehouse_Person.Location = new System.Drawing.Point(284, 89);
            this.lb_Warehouse_Person.Name = "lb_Warehouse_Person";
            this.lb_Warehouse_Person.Size = new System.Drawing.Size(107, 12);
            this.lb_Warehouse_Person.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "联系电话：";
            // 
            // lb_Warehouse_Tel
            // 
            this.lb_Warehouse_Tel.Location = new System.Drawing.Point(80, 91);
            this.lb_Warehouse_Tel.Name = "lb_Warehouse_Tel";
            this.lb_Warehouse_Tel.Size = new System.Drawing.Size(136, 12);
            this.lb_Warehouse_Tel.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "仓库地址：";
            // 
            // lb_Warehouse_Address
            // 
            this.lb_Warehouse_Address.Location = new System.Drawing.Point(82, 50);
            this.lb_Warehouse_Address.Name = "lb_Warehouse_Address";
            this.lb_Warehouse_Address.Size = new System.Drawing.Size(343, 29);
            this.lb_Warehouse_Address.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "仓库名称：";
            // 
            // lb_Warehouse_Name
            // 
            this.lb_Warehouse_Name.Location = new System.Drawing.Point(84, 25);
            this.lb_Warehouse_Name.Name = "lb_Warehouse_Name";
            this.lb_Warehouse_Name.Size = new System.Drawing.Size(164, 12);
            this.lb_Warehouse_Name.TabIndex = 0;
            // 
            // NewOrdersXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 574);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxSubmitMask);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewOrdersXH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交收申请";
            this.Load += new System.EventHandler(this.NewOrdersXH_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxSubmitMask.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCommodity;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelQtyScope;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox CBSpecifications;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private TradeClientApp.Library.NumericUpDownEX numericUpDownQty;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxSHQ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBoxSubmitMask;
        private ToolsLibrary.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtp_PickUp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_CPW;
        private System.Windows.Forms.TextBox tb_PW;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lb_Warehouse_Name;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lb_Warehouse_Person;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lb_Warehouse_Tel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lb_Warehouse_Address;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lb_ts;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lb_qty;
        private System.Windows.Forms.ComboBox CBFirm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
    }
}
