/*
 * Shows a simulated order book: a grid of six price levels, each with a type label, a random price
 * near a base price, and a random quantity. Callers set the price with SetPrice, generate six
 * level prices with SetPriceList, then call QueryHQData. QueryHQData sorts the prices, builds
 * HQInfo rows from highest to lowest and binds them to the grid through a DataTable. Binding
 * raises DataBindingComplete, which colours each row by its label. The price field, PriceInfoList
 * and one shared Random carry state between these calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TradeControlLib
{
    public class HQControl : UserControl
    {
        #region 构造，析构
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public HQControl()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性字段

        private DataGridView dgHQInfo;

        private int BasePrice = 6;
        private double price;
        private int maxQty = 15000;
        private int minQty = 10000;
        private List<HQInfo> HQInfoList = new List<HQInfo>();
        private List<double> PriceInfoList = new List<double>();
        private Random rand = new Random();
        #endregion

        #region 方法集合

        public void SetPrice(double _price)
        {
            price = _price;
        }

        /// <summary>
        /// Fills PriceInfoList with three distinct values above the price, then three below it. If
        /// SetPrice was never called, price is 0 and all six levels are 0.
        /// </summary>
        public void SetPriceList()
        {
            PriceInfoList.Clear();
            // Example: a price of 100.5 gives a maximum of 106, and Next's exclusive upper bound
            // makes the draws 101 to 106.
            int CurrentMaxBuyPrice = (int)price + BasePrice;
            for (int i = 0; i < 3; i++)
            {
                // Below 7 the lower range would reach zero or negative, so the price itself is
                // used for all six levels, duplicates included.
                if (price < 7)
                {
                    PriceInfoList.Add(price);
                    continue;
                }

                int randNumBuy = rand.Next((int)price + 1, CurrentMaxBuyPrice + 1);
                double double_buy = 0;
                // A fraction in [0, 1) is added only when the culture-dependent default string of
                // price contains a dot, so a whole-number price yields whole-number levels.
                if (price.ToString().Contains("."))
                {
                    double_buy = rand.NextDouble();
                }
                double HQPriceBuy = randNumBuy + double_buy;
                if (!PriceInfoList.Contains(HQPriceBuy))
                {
                    PriceInfoList.Add(HQPriceBuy);
                }
                else
                {
                    // A duplicate repeats this pass, so the loop keeps drawing until it has three
                    // distinct values; it has six whole numbers to choose from.
                    i--;
                }
            }

            int CurrentMinSellPrice = (int)price - BasePrice;
            for (int i = 0; i < 3; i++)
            {
                if (price < 7)
                {
                    PriceInfoList.Add(price);
                    continue;
                }

                // Draws whole numbers from the integer part minus 6 up to one below it; for a
                // price of 100.5 that is 94 to 99.
                int randNumSell = rand.Next(CurrentMinSellPrice, (int)price);
                double double_sell = 0;
                if (price.ToString().Contains("."))
                {
                    double_sell = rand.NextDouble();
                }
                double HQPriceSell = randNumSell + double_sell;
                if (!PriceInfoList.Contains(HQPriceSell))
                {
                    PriceInfoList.Add(HQPriceSell);
                }
                else
                {
                    i--;
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows from the existing PriceInfoList without new prices, so calling it
        /// again shows the same levels with fresh quantities.
        /// </summary>
        public void QueryHQData()
        {
            HQInfoList.Clear();

            // Sorting ascending and reading from the end puts the highest price in the first row.
            PriceInfoList.Sort();

            for (int i = PriceInfoList.Count - 1; i >= 0; i--)
            {
                HQInfo hqInfo = new HQInfo();
                hqInfo.type = GetHQType(i);
                // At a price of zero or below, every row shows 0 for price and quantity but keeps
                // its label.
                if (price > 0)
                {
                    hqInfo.price = PriceInfoList[i];
                    hqInfo.qty = GetHQQty();
                }
                else
                {
                    hqInfo.price = 0;
                    hqInfo.qty = 0;
                }

                this.HQInfoList.Add(hqInfo);
            }

            this.SetHQDataTable();
        }

        private void SetHQDataTable()
        {
            DataTable tempDT = new DataTable();
            DataColumn tempColS = new DataColumn("Type");
            DataColumn tempColP = new DataColumn("Price", typeof(double));
            DataColumn tempColQ = new DataColumn("Qty", typeof(long));

            tempDT.Columns.Add(tempColS);
            tempDT.Columns.Add(tempColP);
            tempDT.Columns.Add(tempColQ);

            for (int i = 0; i < HQInfoList.Count; i++)
            {
                DataRow tempDR = tempDT.NewRow();
                HQInfo hqRow = HQInfoList[i];

                tempDR["Type"] = hqRow.type;
                tempDR["Price"] = hqRow.price;
                tempDR["Qty"] = hqRow.qty;
                tempDT.Rows.Add(tempDR);
            }

            this.FilldgHQInfo(tempDT);
        }

        private void FilldgHQInfo(DataTable hqDataTable)
        {
            // Setting DataSource makes the grid generate the Type, Price and Qty columns and
            // raises DataBindingComplete; the styling step then finds those columns by name.
            this.dgHQInfo.DataSource = hqDataTable;
            this.SetdgHQInfoText();
        }

        private void SetdgHQInfoText()
        {
            try
            {
                DataGridViewCellStyle da = this.dgHQInfo.Columns["Type"].DefaultCellStyle;
                da.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgHQInfo.Columns["Type"].DefaultCellStyle = da;
                this.dgHQInfo.Columns["Type"].HeaderText = "类型";
                this.dgHQInfo.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgHQInfo.Columns["Type"].Width = 60;

                da = this.dgHQInfo.Columns["Price"].DefaultCellStyle;
                da.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgHQInfo.Columns["Price"].DefaultCellStyle = da;
                this.dgHQInfo.Columns["Price"].HeaderText = "价格";
                this.dgHQInfo.Columns["Price"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgHQInfo.Columns["Price"].Width = 70;

                da = this.dgHQInfo.Columns["Qty"].DefaultCellStyle;
                da.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgHQInfo.Columns["Qty"].DefaultCellStyle = da;
                this.dgHQInfo.Columns["Qty"].HeaderText = "数量";
                this.dgHQInfo.Columns["Qty"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgHQInfo.Columns["Qty"].Width = 70;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Turns a PriceInfoList index into a label. Indexes 0 to 2 give "买3", "买2", "买1", and
        /// indexes 3 to 5 give "卖1", "卖2", "卖3", so the lowest price gets "买3" and the highest
        /// "卖3". An index above 5 continues the "卖" numbering.
        /// </summary>
        private string GetHQType(int i)
        {
            string type = string.Empty;
            i = i + 1;
            if (i < 4)
            {
                i = 4 - i;
                type = "买" + i.ToString();
            }
            else
            {
                i = i - 3;
                type = "卖" + i.ToString();
            }
            return type;
        }

        private long GetHQQty()
        {
            try
            {
                // Next's upper bound is exclusive, so quantities run from 10000 to 14999.
                long qty = rand.Next(minQty, maxQty);
                return qty;
            }
            catch (Exception ex)
            {
                // Next throws only when minQty exceeds maxQty; that case yields a quantity of 0.
                return 0;
            }
        }
        #endregion

        #region 实例化控件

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgHQInfo = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgHQInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHQInfo
            // 
            this.dgHQInfo.AllowUserToAddRows = false;
            this.dgHQInfo.AllowUserToDeleteRows = false;
            this.dgHQInfo.AllowUserToResizeRows = false;
            this.dgHQInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHQInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHQInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHQInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHQInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHQInfo.Location = new System.Drawing.Point(0, 0);
            this.dgHQInfo.MultiSelect = false;
            this.dgHQInfo.Name = "dgHQInfo";
            this.dgHQInfo.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHQInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgHQInfo.RowHeadersVisible = false;
            this.dgHQInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgHQInfo.RowTemplate.Height = 23;
            this.dgHQInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgHQInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHQInfo.Size = new System.Drawing.Size(200, 200);
            this.dgHQInfo.TabIndex = 0;
            this.dgHQInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgHQInfo_DataBindingComplete);
            // 
            // HQControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgHQInfo);
            this.Name = "HQControl";
            this.Size = new System.Drawing.Size(200, 200);
            ((System.ComponentModel.ISupportInitialize)(this.dgHQInfo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region 事件
        private void dgHQInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (this.dgHQInfo.RowCount > 0)
            {
                for (int i = 0; i < this.dgHQInfo.RowCount; i++)
                {
                    // Rows labelled with "卖" turn red and rows labelled with "买" turn lime; any
                    // other label keeps the grid's default red text.
                    string _s = this.dgHQInfo.Rows[i].Cells["Type"].Value.ToString();
                    if (_s.Contains("卖"))
                    {
                        this.dgHQInfo.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else if (_s.Contains("买"))
                    {
                        this.dgHQInfo.Rows[i].DefaultCellStyle.ForeColor = Color.Lime;
                    }
                }
            }
        }
        #endregion

    }

    public class HQInfo
    {
        public HQInfo()
        { }
        public string type = string.Empty;
        public double price;
        public long qty;
    }
}
