/*
 * Drives the client's main window through Client.Open and reads its results from private controls
 * by reflection. Fill picks a commodity and waits for its quote before setting side, price and
 * quantity, so the values the quote fills in cannot overwrite the ones the test sets. The order
 * tests press the real order button and answer the confirmation dialog with Client.Answer, then
 * pump messages until the status bar, the dialog texts or the all-orders grid show the outcome.
 * The paging test skips the window and calls SelectOrder directly with a DataSet built in memory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TradeClientApp;
using TradeClientApp.Library;
using TradeClientApp.TradeClientAppBLL;
using Xunit;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the order panel's price checks, the all-orders list's filter,
    /// totals row and withdraw rules.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Looks the field up by name through Client.Get, which walks base types too; a name that
        /// matches no field throws MissingFieldException.
        /// </summary>
        private static T C<T>(MainForm form, string name) where T : Control
        {
            return Client.Get<T>(form, name);
        }

        /// <summary>
        /// Puts one lot of the commodity at the given price into the order panel, ready for the
        /// order or pre-order button.
        /// </summary>
        private static void Fill(MainForm form, string commodity, decimal price)
        {
            // The quote of the commodity fills in its best price first (AutoAddBSPQ).
            C<ComboBox>(form, "comboCommodity").Text = commodity;
            // The wait ends only when the last-price label shows the commodity's price (70000 for
            // CU01, 5000 otherwise), so the quote for this commodity has arrived; the extra 300 ms
            // lets the fill-in that follows finish before the fields are set.
            Client.Pump(() => C<Label>(form, "labelLastV").Text == (commodity == "CU01" ? "70000" : "5000"));
            Client.Pump(300);
            C<RadioButton>(form, "radioB").Checked = true;
            C<RadioButton>(form, "radioO").Checked = true;
            C<NumericUpDown>(form, "numericPrice").Value = price;
            C<NumericUpDown>(form, "numericQty").Value = 1;
        }

        [Fact]
        public void PriceChecks_OffTickOrderAndOutOfRangePreOrderAreRefused()
        {
            using (MainForm form = Client.Open())
            {
                // CU01 moves in steps of 10.
                Fill(form, "CU01", 70005);
                // 70005 is not a whole number of steps of 10, so the order is refused and the
                // reason appears on the status bar; the order button must still be enabled
                // afterwards.
                C<Button>(form, "buttonOrder").PerformClick();
                Client.Pump(() => Client.Info(form).Contains("最小变动价位"));
                Assert.Contains("价格不是最小变动价位的整数倍！最小变动价位【10】", Client.Info(form));
                Assert.True(C<Button>(form, "buttonOrder").Enabled);

                // A pre-order is held to the same price band (4500-5500 for AG01), before any dialog.
                Fill(form, "AG01", 6000);
                C<Button>(form, "buttonAddPre").PerformClick();
                Client.Pump(() => Client.Info(form).Contains("价格超出范围"));
                Assert.Contains("价格超出范围，应在 4500 至 5500 之间！", Client.Info(form));
            }
        }

        [Fact]
        public void AllOrders_FilterByCommodity_TotalsRowSumsIt_FilledAndTotalRowsAreNotWithdrawn()
        {
            using (MainForm form = Client.Open())
            {
                // Two CU01 orders, both on a tick of 10; each one waits until its confirmation was
                // answered and the order button is enabled again before the next is placed.
                foreach (decimal price in new decimal[] { 70010, 69000 })
                {
                    Fill(form, "CU01", price);
                    // Armed before the click, so its timer is already polling when the
                    // confirmation dialog opens.
                    Func<string> ok = Client.Answer(true);
                    C<Button>(form, "buttonOrder").PerformClick();
                    Client.Pump(() => ok() != null && C<Button>(form, "buttonOrder").Enabled);
                }
                // Tab 1 shows the all-orders list kept on MFF3; waiting for the 69000 row makes
                // sure both orders are listed before filtering.
                C<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Client.Get<DataGridView>(form.MFF3, "dgAllOrder");
                Client.Pump(() => grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["Price"].Value + "" == "69000"));
                // Filtering on CU01 must remove every AG01 row; the wait ends once none is left.
                Client.Get<ComboBox>(form.MFF3, "comboCommodityF2").SelectedItem = "CU01";
                Client.Get<Button>(form.MFF3, "buttonSelF2").PerformClick();
                Client.Pump(() => grid.Rows.Cast<DataGridViewRow>().All(r => r.Cells["CommodityID"].Value + "" != "AG01"));

                // Order rows are the ones with an order number; the totals row is the one with 合计
                // in its Time cell. If no totals row exists, the assert message dumps every row's
                // cells.
                DataGridViewRow[] orders = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["OrderNo"].Value + "" != "").ToArray();
                DataGridViewRow total = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["Time"].Value + "" == "合计");
                Assert.True(total != null, string.Join("\n", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value + "")))));
                Assert.All(orders, r => Assert.Equal("CU01", r.Cells["CommodityID"].Value));
                // The totals row counts the filtered orders in its text, and its Qty and Balance
                // are the sums over those rows.
                Assert.Equal("合计 " + orders.Length + " 笔", total.Cells["TransactionsCode"].Value);
                Assert.Equal(orders.Sum(r => Convert.ToInt32(r.Cells["Qty"].Value)), Convert.ToInt32(total.Cells["Qty"].Value));
                Assert.Equal(orders.Sum(r => Convert.ToDecimal(r.Cells["Balance"].Value)), Convert.ToDecimal(total.Cells["Balance"].Value));

                // The totals row asks nothing; a filled order is refused with its number. The rows are
                // read first: a refresh may bind the grid again while the messages are pumped.
                DataGridViewRow filled = orders.First(r => r.Cells["Status"].Value + "" == "全部成交");
                int filledRow = filled.Index;
                string filledNo = filled.Cells["OrderNo"].Value + "";
                Func<string> none = Client.Answer("确定");
                // A double-click on the totals row must raise no dialog within 300 ms, so the 确定
                // watcher still returns null.
                Client.Call(form.MFF3, "dgAllOrder_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, total.Index));
                Client.Pump(300);
                Assert.Null(none());
                // A double-click on the filled order raises a refusal naming its order number,
                // read back through the same watcher.
                Client.Call(form.MFF3, "dgAllOrder_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, filledRow));
                Client.Pump(() => none() != null);
                Assert.Contains("委托单 " + filledNo + " 不能撤单", none());
            }
        }

        /// <summary>
        /// A one-table DataSet of count orders numbered 1..count, each 1 lot with balance 100, for
        /// feeding AllOrderFill without a server.
        /// </summary>
        private static DataSet Orders(int count)
        {
            DataTable table = new DataTable("Order");
            table.Columns.Add("OrderNo", typeof(long));
            table.Columns.Add("Time");
            table.Columns.Add("TransactionsCode");
            table.Columns.Add("Qty", typeof(int));
            table.Columns.Add("Balance", typeof(double));
            for (int i = 1; i <= count; i++)
            {
                table.Rows.Add(i, "10:00:00", "demo001", 1, 100.0);
            }
            DataSet orders = new DataSet();
            orders.Tables.Add(table);
            return orders;
        }

        [Fact]
        public void AllOrders_PageCountFollowsTheOrders_DownToOnePage()
        {
            // Start supplies the configuration, resources and logon that Global needs, without
            // opening a window.
            Client.Start();
            SelectOrder select = new SelectOrder();
            using (DataGridView grid = new DataGridView())
            {
                // With PagNum rows a page, 2×PagNum+1 orders need three pages: for a PagNum of 10,
                // 21 orders give pages of 10, 10 and 1. Filling again with 2 orders must bring the
                // count down to one page.
                select.AllOrderFill(Orders(Global.PagNum * 2 + 1), grid, false);
                Assert.Equal(3, select.AllOrderAllPag);
                select.AllOrderFill(Orders(2), grid, false);
                Assert.Equal(1, select.AllOrderAllPag);
            }
        }
    }
}
