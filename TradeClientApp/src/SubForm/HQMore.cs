/*
 * Modal window that draws one commodity's order book as a grid of labels, with sell levels above a
 * divider and buy levels below. Each level has a price, a total quantity and one cell per pending
 * order. The constructor measures cell sizes from two hidden template labels, sizes the form and
 * builds every label, registering the value labels in lbDic under string keys. When the window is
 * shown, and then on each tick of the one-second timer, UpdateData reads the snapshot from the
 * shared DataProcess and rewrites the texts and tooltips. Clicking a non-empty order cell parses
 * the level and rank from the label's name and opens a PendingSure dialog for that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeClientApp.DataVO;
using PluginInterface;

namespace TradeClientApp.SubForm
{
    public partial class HQMore : Form
    {
        /// <summary>
        /// Both are taken from the main form when the window is constructed, so the window keeps
        /// showing the commodity that was current at that moment.
        /// </summary>
        internal DataProcess process;
        internal string commodityID;
        private MainForm mainForm;

        /// <summary>
        /// These are defaults only; the constructor replaces them with its arguments before any
        /// label is built.
        /// </summary>
        private int BSCount = 10;
        private int PendingCount = 10;
        /// <summary>
        /// Value labels by key: SellPrice-n, BuyPrice-n, SellCount-n and BuyCount-n use a
        /// zero-based n, while S-r-c and B-r-c use a one-based level r and column c and match the
        /// control names that label_MouseClick parses.
        /// </summary>
        private Dictionary<string, Label> lbDic = new Dictionary<string, Label>();

        /// <summary>
        /// buySellCount must not exceed ten, the length of the caption lists in HQMoreConfig. The
        /// order of steps matters: the form size reads the measured cell sizes, and the divider
        /// reads the finished width.
        /// </summary>
        public HQMore(int buySellCount, int pendingCount, MainForm form)
        {
            InitializeComponent();

            mainForm = form;
            process = mainForm.dataProcess;
            commodityID = mainForm.currentCommodity;
            
            BSCount = buySellCount;
            PendingCount = pendingCount;

            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
            this.BackColor = Color.Black;
            this.ForeColor = Color.Green;

            // Must run before the size arithmetic below, which reads the cell sizes this call
            // stores.
            MakeUnitSize();

            // Rows are one header, buySellCount sell rows, one divider row, buySellCount buy rows
            // and one spare. With 10 levels, cell height 12, gap 10 and padding 10: 23 * 22 + 20 =
            // 526.
            this.Height = (buySellCount * 2 + 3) * (Config.HQMoreConfig.unitPriceSize.Height + Config.HQMoreConfig.splitV)
                + Config.HQMoreConfig.formPadding.Top + Config.HQMoreConfig.formPadding.Bottom;

            // Columns are the caption column, the total column and pendingCount order columns at
            // count width, plus one price column. With 10 orders, count width 35, price width 53,
            // gap 10 and padding 10: 12 * 45 + 63 + 20 = 623.
            this.Width = (pendingCount + 2) * (Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH)
                + Config.HQMoreConfig.unitPriceSize.Width + Config.HQMoreConfig.splitH
                + Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.formPadding.Right;

            // Comes after Width is set because the divider label spans the form width.
            CreateLabel();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Filling the grid once before starting the timer means the first view doesn't sit on
        /// placeholder dashes until the first tick.
        /// </summary>
        private void HQMore_Shown(object sender, EventArgs e)
        {
            UpdateData();
            refresh.Start();
        }

        /// <summary>
        /// 制作单元格的默认尺寸
        /// </summary>
        private void MakeUnitSize()
        {
            // Writes the shared static sizes, so every later layout takes its cell size from these
            // hidden template labels. Their sample texts '99999.99' and '99999' set how wide a
            // price cell and a quantity cell are.
            Config.HQMoreConfig.unitPriceSize = new Size(lbPrice.Width, lbPrice.Height);
            Config.HQMoreConfig.unitCountSize = new Size(lbCount.Width, lbCount.Height);
        }

        /// <summary>
        /// 生成标签，构成行情表格
        /// </summary>
        private void CreateLabel()
        {
            // Clearing first lets the Add calls in the builders below run again without hitting
            // duplicate keys.
            lbDic.Clear();
            // 第一行
            CreateFirstRow();
            // 第一列
            CreateFirstColumn();
            // 价格列
            CreatePriceColumn();
            // 合计列
            CreateTotalCountColumn();
            // 挂单列
            CreateDataColumn();

            // Sets left alignment on every label on the form, the hidden template labels included.
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    Label lb = c as Label;
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Header row sits at the top padding, and each header's x matches its column. Price comes
        /// after the caption column, quantity after the price column, and the pending-order header
        /// sits over the first order cell.
        /// </summary>
        private void CreateFirstRow()
        {
            // These locals are new header labels; inside this method they hide the template label
            // fields of the same names.
            Label lbPrice = new Label();
            lbPrice.Text = "价格";
            lbPrice.Name = "lbPrice";
            lbPrice.ForeColor = Color.White;
            lbPrice.AutoSize = true;
            lbPrice.Location = new Point(
                Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH,
                Config.HQMoreConfig.formPadding.Top);

            Label lbCount = new Label();
            lbCount.Text = "数量";
            lbCount.Name = "lbCount";
            lbCount.ForeColor = Color.White;
            lbCount.AutoSize = true;
            lbCount.Location = new Point(
                Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width 
                    + Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH * 2,
                Config.HQMoreConfig.formPadding.Top);

            Label lbDetail = new Label();
            lbDetail.Text = "待摘单";
            lbDetail.Name = "lbDetail";
            lbDetail.ForeColor = Color.White;
            lbDetail.AutoSize = true;
            lbDetail.Location = new Point(
                Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width
                    + Config.HQMoreConfig.unitCountSize.Width * 2 + Config.HQMoreConfig.splitH * 3,
                Config.HQMoreConfig.formPadding.Top);

            this.Controls.Add(lbPrice);
            this.Controls.Add(lbCount);
            this.Controls.Add(lbDetail);
        }

        private void CreateFirstColumn()
        {
            int row;
            // Slot index k puts a row at y = top + k * (cell height + gap). Sell row r goes to
            // slot BSCount - r, so level one sits just above the divider and the deepest level is
            // at slot 1 under the header. Buy row r goes to slot BSCount + r + 2, so level one
            // sits just below the divider. With 10 levels, height 12 and gap 10, sell level one is
            // at y = 10 + 10 * 22 = 230 and buy level one at 10 + 12 * 22 = 274.
            for (row = 0; row < BSCount; row++)
            {
                Label lbSell = new Label();
                lbSell.Name = string.Format("lbSell{0}", row + 1);
                lbSell.Text = Config.HQMoreConfig.SellRowName[row];
                lbSell.ForeColor = Color.White;
                lbSell.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);

                lbSell.Location = new Point(Config.HQMoreConfig.formPadding.Left, Config.HQMoreConfig.formPadding.Top
                    + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount - row));


                Label lbBuy = new Label();
                lbBuy.Name = string.Format("lbBuy{0}", row + 1);
                lbBuy.Text = Config.HQMoreConfig.BuyRowName[row];
                lbBuy.ForeColor = Color.White;
                lbBuy.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);
                lbBuy.Location = new Point(Config.HQMoreConfig.formPadding.Left, 
                    Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount + row + 2));

                this.Controls.Add(lbSell);
                this.Controls.Add(lbBuy);
            }
            // 加一个分界线
            Label lbSplit = new Label();
            lbSplit.AutoSize = false;
            // Spans the form width inside the padding and sits at slot BSCount + 1 plus half a
            // cell. With the numbers above, y = 10 + 11 * 22 + 6 = 258. It reads this.Width, so
            // the constructor must have set the width already.
            lbSplit.Size = new Size(this.Width - Config.HQMoreConfig.formPadding.Right - Config.HQMoreConfig.formPadding.Left, 2);
            lbSplit.Location = new Point(Config.HQMoreConfig.formPadding.Left,
                Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitPriceSize.Height + Config.HQMoreConfig.splitV) * (BSCount + 1)
                + Config.HQMoreConfig.unitPriceSize.Height / 2);
            lbSplit.BackColor = Color.White;
            lbSplit.Name = "lbSplit";
            this.Controls.Add(lbSplit);
        }

        private void CreatePriceColumn()
        {
            // Price labels share the row slots of the caption column and show dashes until
            // UpdateData fills them. Their lbDic keys use the zero-based row.
            for (int row = 0; row < BSCount; row++)
            {
                Label lbSellPrice = new Label();
                lbSellPrice.Name = string.Format("lbSellPrice{0}", row + 1);
                lbSellPrice.Text = "--";
                lbSellPrice.ForeColor = Color.FromArgb(40,116,90);
                lbSellPrice.Size = new Size(Config.HQMoreConfig.unitPriceSize.Width, Config.HQMoreConfig.unitPriceSize.Height);
                lbSellPrice.Location = new Point(
                    Config.HQMoreConfig.formPadding.Left + (Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH),
                    Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitPriceSize.Height + Config.HQMoreConfig.splitV) * (BSCount - row));


                Label lbBuyPrice = new Label();
                lbBuyPrice.Name = string.Format("lbBuyPrice{0}", row + 1);
                lbBuyPrice.Text = "--";
                lbBuyPrice.ForeColor = Color.FromArgb(40, 116, 90);
                lbBuyPrice.Size = new Size(Config.HQMoreConfig.unitPriceSize.Width, Config.HQMoreConfig.unitPriceSize.Height);
                lbBuyPrice.Location = new Point(
                    Config.HQMoreConfig.formPadding.Left + (Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH),
                    Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitPriceSize.Height + Config.HQMoreConfig.splitV) * (BSCount + row + 2));

                this.Controls.Add(lbSellPrice);
                this.Controls.Add(lbBuyPrice);

                lbDic.Add(string.Format("SellPrice-{0}",row), lbSellPrice);
                lbDic.Add(string.Format("BuyPrice-{0}",row), lbBuyPrice);
            }
        }

        private void CreateTotalCountColumn()
        {
            // The total-quantity column comes after the caption and price columns, two gaps from
            // the left padding.
            for (int row = 0; row < BSCount; row++)
            {
                Label lbSellCount = new Label();
                lbSellCount.Name = string.Format("lbSellCount{0}", row + 1);
                lbSellCount.Text = "--";
                lbSellCount.ForeColor = Color.FromArgb(40, 116, 90);
                lbSellCount.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);
                lbSellCount.Location = new Point(
                    Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width + Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH * 2,
                    Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount - row));


                Label lbBuyCount = new Label();
                lbBuyCount.Name = string.Format("lbBuyCount{0}", row + 1);
                lbBuyCount.Text = "--";
                lbBuyCount.ForeColor = Color.FromArgb(40, 116, 90);
                lbBuyCount.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);
                lbBuyCount.Location = new Point(
                    Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width + Config.HQMoreConfig.unitCountSize.Width + Config.HQMoreConfig.splitH * 2,
                    Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount + row + 2));

                this.Controls.Add(lbSellCount);
                this.Controls.Add(lbBuyCount);

                lbDic.Add(string.Format("SellCount-{0}", row), lbSellCount);
                lbDic.Add(string.Format("BuyCount-{0}", row), lbBuyCount);
            }
        }

        private void CreateDataColumn()
        {
            for (int row = 0; row < BSCount; row++)
            {
                // The order cell in column c starts after the price and total columns: x = left +
                // price width + (2 + c) * count width + (3 + c) * gap. With the numbers above,
                // column 0 is at 10 + 53 + 70 + 30 = 163, the same x as the pending-order header.
                for (int col = 0; col < PendingCount; col++)
                {
                    Label lbSell = new Label();
                    lbSell.Name = string.Format("S-{0}-{1}", row + 1, col + 1);
                    lbSell.Text = "--";
                    lbSell.ForeColor = Color.FromArgb(40, 116, 90);
                    lbSell.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);
                    lbSell.BorderStyle = BorderStyle.FixedSingle;
                    lbSell.Location = new Point(
                        Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width
                            + Config.HQMoreConfig.unitCountSize.Width * (2 + col) + Config.HQMoreConfig.splitH * (3 + col),
                        Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount - row));


                    Label lbBuy = new Label();
                    lbBuy.Name = string.Format("B-{0}-{1}", row + 1, col + 1);
                    lbBuy.Text = "--";
                    lbBuy.ForeColor = Color.FromArgb(40, 116, 90);
                    lbBuy.Size = new Size(Config.HQMoreConfig.unitCountSize.Width, Config.HQMoreConfig.unitCountSize.Height);
                    lbBuy.BorderStyle = BorderStyle.FixedSingle;
                    lbBuy.Location = new Point(
                        Config.HQMoreConfig.formPadding.Left + Config.HQMoreConfig.unitPriceSize.Width
                            + Config.HQMoreConfig.unitCountSize.Width * (2 + col) + Config.HQMoreConfig.splitH * (3 + col),
                        Config.HQMoreConfig.formPadding.Top + (Config.HQMoreConfig.unitCountSize.Height + Config.HQMoreConfig.splitV) * (BSCount + row + 2));

                    // Only order cells get the cursor and click handlers, so label_MouseClick
                    // always receives a name of the form S-r-c or B-r-c.
                    lbSell.MouseEnter += new EventHandler(label_MouseEnter);
                    lbBuy.MouseEnter += new EventHandler(label_MouseEnter);
                    lbSell.MouseLeave += new EventHandler(label_MouseLeave);
                    lbBuy.MouseLeave += new EventHandler(label_MouseLeave);
                    lbSell.MouseClick += new MouseEventHandler(label_MouseClick);
                    lbBuy.MouseClick += new MouseEventHandler(label_MouseClick);
                    this.Controls.Add(lbSell);
                    this.Controls.Add(lbBuy);

                    // The key equals the control's Name, which is how a clicked cell is traced
                    // back to its level and order.
                    lbDic.Add(string.Format("S-{0}-{1}", row + 1, col + 1), lbSell);
                    lbDic.Add(string.Format("B-{0}-{1}", row + 1, col + 1), lbBuy);
                }
            }
        }

        private void UpdateData()
        {
            // Rewrites every value label from the current snapshot. Any exception, such as a
            // missing commodity key, is swallowed and leaves the grid unchanged or only partly
            // updated.
            try
            {
                // Skips the refresh until the grid exists; the order cells alone number BSCount *
                // 2 * PendingCount.
                if (lbDic.Count < BSCount * 2 * PendingCount)
                {
                    return;
                }
                CommodityHQVO vo = process.commodityHQVODic[commodityID];
                // On the sell side i counts from the deepest level up: level index k = BSCount - i
                // - 1 feeds SellCount-k, SellPrice-k and cells S-(k+1)-c. With 10 levels and i =
                // 0, k is 9 and the cells are S-10-1 to S-10-10.
                for (int i = 0; i < BSCount; i++)
                {
                    // Levels beyond the list's length fall to the else branch and show dashes, for
                    // example levels 4 to 10 when only three sell levels exist.
                    if (vo.sellHQInfoList.Count > (BSCount - i - 1))
                    {
                        lbDic[string.Format("SellCount-{0}", BSCount - i - 1)].Text = vo.sellHQInfoList[BSCount - i - 1].SQT.ToString();
                        lbDic[string.Format("SellPrice-{0}", BSCount - i - 1)].Text = vo.sellHQInfoList[BSCount - i - 1].P.ToString();
                        for (int j = 0; j < PendingCount; j++)
                        {
                            // A cell shows the order's remaining quantity SQ, and its tooltip
                            // shows the BI value passed through Global.Hide. A null or shorter
                            // order list leaves the rest of the row as dashes with the no-data
                            // tooltip.
                            if (vo.sellHQInfoList[BSCount - i - 1].OL != null && vo.sellHQInfoList[BSCount - i - 1].OL.Count > j)
                            {
                                lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)].Text = vo.sellHQInfoList[BSCount - i - 1].OL[j].SQ.ToString();
                                toolTip.SetToolTip(lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)],
                                    string.Format("摘单：{0}",Global.Hide(vo.sellHQInfoList[BSCount - i - 1].OL[j].BI)));
                            }
                            else
                            {
                                lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)].Text = "--";
                                toolTip.SetToolTip(lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)], "无数据");
                            }
                        }
                    }
                    else
                    {
                        lbDic[string.Format("SellCount-{0}", BSCount - i - 1)].Text = "--";
                        lbDic[string.Format("SellPrice-{0}", BSCount - i - 1)].Text = "--";
                        for (int j = 0; j < PendingCount; j++)
                        {
                            lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)].Text = "--";
                            toolTip.SetToolTip(lbDic[string.Format("S-{0}-{1}", BSCount - i, j + 1)], "无数据");
                        }
                    }
                    // The buy side uses i directly: level i feeds BuyCount-i, BuyPrice-i and cells
                    // B-(i+1)-c.
                    if (vo.buyHQInfoList.Count > i)
                    {
                        lbDic[string.Format("BuyCount-{0}",  i)].Text = vo.buyHQInfoList[i].SQT.ToString();
                        lbDic[string.Format("BuyPrice-{0}",  i)].Text = vo.buyHQInfoList[i].P.ToString();
                        for (int j = 0; j < PendingCount; j++)
                        {
                            if (vo.buyHQInfoList[i].OL != null && vo.buyHQInfoList[i].OL.Count > j)
                            {
                                lbDic[string.Format("B-{0}-{1}",  i + 1, j + 1)].Text = vo.buyHQInfoList[i].OL[j].SQ.ToString();
                                toolTip.SetToolTip(lbDic[string.Format("B-{0}-{1}", i + 1, j + 1)],
                                    string.Format("摘单：{0}", Global.Hide(vo.buyHQInfoList[i].OL[j].BI)));
                            }
                            else
                            {
                                lbDic[string.Format("B-{0}-{1}",  i + 1, j + 1)].Text = "--";
                                toolTip.SetToolTip(lbDic[string.Format("B-{0}-{1}", i + 1, j + 1)], "无数据");
                            }
                        }
                    }
                    else
                    {
                        lbDic[string.Format("BuyCount-{0}", i)].Text = "--";
                        lbDic[string.Format("BuyPrice-{0}", i)].Text = "--";
                        for (int j = 0; j < PendingCount; j++)
                        {
                            lbDic[string.Format("B-{0}-{1}", i + 1, j + 1)].Text = "--";
                            toolTip.SetToolTip(lbDic[string.Format("B-{0}-{1}", i + 1, j + 1)], "无数据");
                        }
                    }

                }
            }
            catch (Exception) { }
        }

        private void label_MouseEnter(object sender, EventArgs e)
        {
            // Setting the form's cursor changes it over the labels too, since a label with no
            // cursor of its own shows its parent's.
            this.Cursor = Cursors.Hand;
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void label_MouseClick(object sender, MouseEventArgs e)
        {
            Label lb = sender as Label;
            // Dashes, zero and empty text mean the cell holds no order, so the click does nothing.
            if ("--".Equals(lb.Text) || "0".Equals(lb.Text) || string.IsNullOrEmpty(lb.Text))
            {
                return;
            }
            // The name S-3-2 splits into level 3 and rank 2, both one-based, hence the - 1 when
            // indexing the lists below.
            string[] nameParts = lb.Name.Split('-');
            int index = Convert.ToInt32(nameParts[1]);
            int rank = Convert.ToInt32(nameParts[2]);
            // Read fresh from the shared snapshot at click time, so they may differ from what the
            // grid showed at its last refresh.
            List<HQDataVO> buyHQList = mainForm.dataProcess.commodityHQVODic[commodityID].buyHQInfoList;
            List<HQDataVO> sellHQList = mainForm.dataProcess.commodityHQVODic[commodityID].sellHQInfoList;
            //点击了卖方摘单
            if (lb.Name.Contains("S"))
            {
                // Returns when the level or order no longer exists, for example a click on level 3
                // when the list now holds two levels.
                if (sellHQList == null || sellHQList.Count < index || sellHQList[index - 1].OL == null || sellHQList[index - 1].OL.Count < rank)
                {
                    return;
                }
                PendingDataVO pdvo = sellHQList[index - 1].OL[rank - 1];
                // The third argument is 1 for a sell-side order and 2 for a buy-side one; the
                // dialog is shown modally.
                PendingSure dialog = new PendingSure(mainForm, pdvo, 1);
                dialog.ShowDialog();
            }
            else if (lb.Name.Contains("B"))
            {
                if (buyHQList == null || buyHQList.Count < index || buyHQList[index - 1].OL == null || buyHQList[index - 1].OL.Count < rank)
                {
                    return;
                }
                PendingDataVO pdvo = buyHQList[index - 1].OL[rank - 1];
                PendingSure dialog = new PendingSure(mainForm, pdvo, 2);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Fires every 1000 ms, as set in the designer, once HQMore_Shown has started the timer.
        /// </summary>
        private void refresh_Tick(object sender, EventArgs e)
        {
            UpdateData();
        }

    }
}
