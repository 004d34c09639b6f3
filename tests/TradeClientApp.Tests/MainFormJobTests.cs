/*
 * Tests each job of TradeClientApp's MainForm through the form's own controls, private handlers
 * and shared globals. Client's helpers look up controls by name, call non-public handlers, pump
 * messages until a condition holds or a time passes, read the info text, and answer the next
 * dialog with a chosen button, returning a function that later yields that dialog's text. Most
 * tests open a logged-on form with Client.Open, place orders through Order or PlaceOrder, and
 * switch tabs with Key. They then poll the grids or lists on the MFF pages. Globals such as
 * IniData.ClearData and OrderService.IsOrderNew are changed for a test and put back afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp;
using TradeClientApp.Library;
using TradeClientApp.TradeClientAppBLL;
using Xunit;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// One test a job of the main window, driven through its own controls and handlers.
    /// </summary>
    public class MainFormJobTests
    {
        /// <summary>
        /// Shorthand for Client.Get on the main form.
        /// </summary>
        private static T C<T>(MainForm form, string name) where T : Control
        {
            return Client.Get<T>(form, name);
        }

        private static void Key(MainForm form, Keys key)
        {
            // The first key after an order click only ends that click (MainForm_KeyUp).
            Client.Call(form, "MainForm_KeyUp", form, new KeyEventArgs(Keys.ShiftKey));
            // The real key then goes through the same handler; the 100 ms pump lets the tab switch
            // and any load it starts run.
            Client.Call(form, "MainForm_KeyUp", form, new KeyEventArgs(key));
            Client.Pump(100);
        }

        /// <summary>Fills the order panel and presses 下单, answering the confirmation with OK.</summary>
        private static Func<string> Order(MainForm form, bool buy, bool open, decimal price, decimal qty)
        {
            // The first pair of radio buttons picks buy or sell, the second picks radioO or
            // radioL.
            C<RadioButton>(form, buy ? "radioB" : "radioS").Checked = true;
            C<RadioButton>(form, open ? "radioO" : "radioL").Checked = true;
            C<NumericUpDown>(form, "numericPrice").Value = price;
            C<NumericUpDown>(form, "numericQty").Value = qty;
            // The answer is arranged before the click, so the confirmation the click raises is
            // accepted. The returned function reads that dialog's text afterwards.
            Func<string> dialog = Client.Answer(true);
            C<Button>(form, "buttonOrder").PerformClick();
            return dialog;
        }

        [Fact]
        public void J1_ProgramLogsOnAndShowsTheMainWindowWithCommodities()
        {
            Client.Start();
            // Program.Main is static and non-public, so it is reached by reflection and run as the
            // real program would.
            MethodInfo main = typeof(MainForm).Assembly.GetType("TradeClientApp.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Thread ui = new Thread(() => main.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment for the UI thread.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            MainForm form = null;
            // The window belongs to the program's thread: this one waits without pumping messages.
            SpinWait.SpinUntil(() => (form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) != null && form.IsHandleCreated, 20000);
            Assert.NotNull(form);
            // The form belongs to the program's thread, so the combo items are read through Invoke
            // on that thread.
            Func<string[]> items = () => (string[])form.Invoke(new Func<string[]>(() =>
                Client.Get<ComboBox>(form, "comboCommodity").Items.Cast<object>().Select(o => o.ToString()).ToArray()));
            SpinWait.SpinUntil(() => items().Length > 0, 8000);
            string[] commodities = items();
            // ExitThread ends the UI thread's message loop so Main returns. If the thread has not
            // ended within 5 s, the form is disposed on its own thread and the join is retried.
            form.Invoke(new Action(Application.ExitThread));
            if (!ui.Join(5000))
            {
                form.Invoke(new Action(form.Dispose));
            }
            Assert.True(ui.Join(10000));
            Assert.Equal(new[] { "AG01", "CU01" }, commodities);
            // Global.UserID being set after Main shows that the logon took place.
            Assert.Equal("demo001", Global.UserID);
        }

        [Fact]
        public void J2_QuoteLabelsFollowTheCommodity_F7ListsCommodities()
        {
            using (MainForm form = Client.Open())
            {
                // AG01 is the commodity selected at start, and its last, bid and offer prices are
                // 5000, 4999 and 5001.
                Client.Pump(() => C<Label>(form, "labelLastV").Text == "5000");
                Assert.Equal("4999", C<Label>(form, "labelBidV").Text);
                Assert.Equal("5001", C<Label>(form, "labelOfferV").Text);

                // Setting the combo's text switches the quote labels to CU01.
                C<ComboBox>(form, "comboCommodity").Text = "CU01";
                Client.Pump(() => C<Label>(form, "labelLastV").Text == "70000");
                Assert.Equal("70000", C<Label>(form, "labelLastV").Text);

                // F7 selects tab 5 and fills the commodity list on MFF7.
                Key(form, Keys.F7);
                ListView list = Client.Get<ListView>(form.MFF7, "lstVCommodity");
                Client.Pump(() => list.Items.Count > 0);
                Assert.Equal(5, C<TabControl>(form, "tabMain").SelectedIndex);
                Assert.Contains(list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()), s => s.Text == "白银");
            }
        }

        [Fact]
        public void J3_OrderGoesThroughTheConfirmation_BadPriceAndQuantityAreRefused()
        {
            using (MainForm form = Client.Open())
            {
                Client.Pump(() => C<Label>(form, "labelLastV").Text == "5000");
                Func<string> dialog = Order(form, true, true, 5001, 2);
                // The pump waits until the status info reports success.
                Client.Pump(() => Client.Info(form).Contains("委托成功"));
                Assert.Contains("委托成功", Client.Info(form));
                // The confirmation text names both the commodity and the side.
                Assert.Contains("AG01", dialog());
                Assert.Contains("买入", dialog());

                // A price of 6000 is outside the allowed 4500 to 5500 range, so the order is
                // refused with the range in the message.
                Order(form, true, true, 6000, 2);
                Client.Pump(() => Client.Info(form).Contains("价格超出范围"));
                Assert.Contains("价格超出范围，应在 4500 至 5500 之间！", Client.Info(form));

                // A quantity of 0 is refused before anything is sent.
                Order(form, false, false, 4999, 0);
                Client.Pump(() => Client.Info(form).Contains("数量必须大于零"));
                Assert.Contains("数量必须大于零！", Client.Info(form));
            }
        }

        [Fact]
        public void J14_HeartbeatKeepsServerTime_StatusBarShowsALostLineAndTheRelogin()
        {
            using (MainForm form = Client.Open())
            {
                ToolStripStatusLabel status = Client.Get<ToolStripStatusLabel>(form, "status");
                // ServerTime is reset to MinValue so that only a fresh heartbeat can set a year
                // past 2000.
                Global.ServerTime = DateTime.MinValue;
                Client.Pump(() => Global.ServerTime.Year > 2000, 10000);
                Assert.True(Math.Abs((Global.ServerTime - DateTime.Now).TotalMinutes) < 1);
                // Waiting more than a second guarantees the clock label has refreshed at least
                // once from ServerTime.
                Client.Pump(1100);
                Assert.Equal(Global.ServerTime.ToLongTimeString(), Client.Get<ToolStripStatusLabel>(form, "time").Text);
                Assert.Equal("网络正常", status.Text);

                // A lost line turns the status red and stops ordering; the relogin prompt logs on again.
                string lost = null;
                bool canOrder = true;
                // The callback runs while the prompt is open. It records the status text and
                // whether ordering is allowed, then restores the real URL so the relogin reaches
                // the server.
                Func<string> relogin = Client.Answer("重新登录", d =>
                {
                    lost = status.Text;
                    canOrder = C<Button>(form, "buttonOrder").Enabled;
                    Global.TradeLibrary.CommunicationUrl = Client.Url;
                });
                // Nothing answers on port 1, so the next heartbeat fails.
                Global.TradeLibrary.CommunicationUrl = "http://127.0.0.1:1/tradeweb/httpXmlServlet";
                // The pump waits until the prompt has been answered and the status is back to
                // normal.
                Client.Pump(() => relogin() != null && status.Text == "网络正常", 15000);
                Assert.Equal("网络故障", lost);
                Assert.False(canOrder);
                Assert.Contains("是否重新登录", relogin());
                Assert.True(C<Button>(form, "buttonOrder").Enabled);
                // The first three characters of the info text are dropped before comparing.
                Assert.Equal("重新登录成功！", Client.Info(form).Substring(3));
            }
        }

        [Fact]
        public void J12_SettingsAboutMessagesAndExit()
        {
            Client.Start();
            Client.Session();
            using (MainForm form = Client.Open())
            {
                ToolStrip bar = Client.Get<ToolStrip>(form, "toolStrip");
                Action<string> click = name => bar.Items.Cast<ToolStripItem>().First(i => i.Name == name).PerformClick();

                // The current ClearData is saved first; the dialog flips its checkbox, and the
                // value is restored afterwards so later tests see the original.
                bool clear = IniData.GetInstance().ClearData;
                Func<string> set = Client.Answer("确定", d => Client.Get<CheckBox>(d, "checkClearData").Checked = !clear);
                click("toolStripButtonSet");
                Assert.Contains("下单后清空价格和数量", set());
                Assert.Equal(!clear, IniData.GetInstance().ClearData);
                IniData.GetInstance().ClearData = clear;

                Func<string> about = Client.Answer("确定");
                click("toolStripButtonAbout");
                Assert.Contains("关于", about());

                Broadcast messages = Client.Get<Broadcast>(form, "broadcast");
                // The pump waits until both the new-message flag is set and the message has
                // arrived, up to 10 s.
                Client.Pump(() => Global.broadcastFlag && Client.All(messages).Any(c => c.Text == "交易服务器替身已启动。"), 10000);
                // Opening the messages shows the broadcast panel and clears the flag.
                click("toolStripButtonMsg");
                Assert.True(messages.Visible);
                Assert.False(Global.broadcastFlag);
                Assert.Contains("交易服务器替身已启动。", Client.All(messages).Select(c => c.Text));

                // Cancel keeps the window open; the second attempt, answered with OK, closes it
                // within 3 s.
                Func<string> stay = Client.Answer("取消");
                click("toolStripButtonExit");
                Assert.Contains("确定退出交易客户端吗？", stay());
                Assert.False(form.IsDisposed);
                Func<string> leave = Client.Answer("确定");
                click("toolStripButtonExit");
                Client.Pump(() => form.IsDisposed, 3000);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void J13_LockHidesTheWindow_OnlyThePasswordUnlocksIt()
        {
            using (MainForm form = Client.Open())
            {
                // Locking hides the main panel and shows the lock panel.
                Client.Get<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().First(i => i.Name == "toolStripButtonLock").PerformClick();
                Panel main = C<Panel>(form, "panelMain"), lockPanel = C<Panel>(form, "panelLock");
                Assert.False(main.Visible);
                Assert.True(lockPanel.Visible);

                C<TextBox>(form, "textBoxPwd").Text = "wrong";
                C<Button>(form, "buttonUnLock").PerformClick();
                Assert.True(lockPanel.Visible);
                Assert.Equal("密码错误！", C<Label>(form, "labelPwdInfo").Text);

                // Global.Password holds the password used at logon, and only that value unlocks.
                C<TextBox>(form, "textBoxPwd").Text = Global.Password;
                C<Button>(form, "buttonUnLock").PerformClick();
                Assert.True(main.Visible);
                Assert.False(lockPanel.Visible);
            }
        }

        private static DataGridView Grid(Control page, string name)
        {
            return Client.Get<DataGridView>(page, name);
        }

        private static DataGridViewRow[] Rows(DataGridView grid, string column, string value)
        {
            // Adding "" turns a null cell into an empty string before Trim, so blank cells match
            // "" instead of throwing.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells[column].Value + "").Trim() == value).ToArray();
        }

        private static string PlaceOrder(MainForm form, bool buy, bool open, decimal price, decimal qty)
        {
            // The pump waits for a quote, then AG01 is selected so every order goes to the same
            // commodity.
            Client.Pump(() => C<Label>(form, "labelLastV").Text != "");
            C<ComboBox>(form, "comboCommodity").Text = "AG01";
            Order(form, buy, open, price, qty);
            // The click turns 下单 off until the reply is shown (OrderMessage).
            Client.Pump(() => C<Button>(form, "buttonOrder").Enabled);
            // The info text after the reply, so the caller can check for success or an error.
            return Client.Info(form);
        }

        [Fact]
        public void J5_F2WithdrawsAPendingOrderOnDoubleClick()
        {
            using (MainForm form = Client.Open())
            {
                // A buy at 4901, one below the bid, that the test expects to find pending under
                // F2.
                Assert.Contains("委托成功", PlaceOrder(form, true, true, 4901, 1));
                DataGridView grid = Grid(form.MFF2, "dgUnTrade");
                Key(form, Keys.F2);
                Client.Pump(() => Rows(grid, "Price", "4901").Length > 0);
                // Last picks the newest row at 4901, which is the order just placed.
                DataGridViewRow row = Rows(grid, "Price", "4901").Last();
                string orderNo = (row.Cells["OrderNo"].Value + "").Trim();
                // The current cell is moved to the row, as a user's double-click would do.
                grid.CurrentCell = row.Cells["OrderNo"];

                Func<string> confirm = Client.Answer(true);
                // The handler is called directly with column 0 and the row's index.
                Client.Call(form.MFF2, "dgUnTrade_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row.Index));
                Client.Pump(() => Client.Info(form).Contains("撤单成功") && Rows(grid, "OrderNo", orderNo).Length == 0);
                // The withdrawal confirmation names the order number.
                Assert.Contains(orderNo, confirm());
                Assert.Contains("撤单成功", Client.Info(form));
                Assert.Empty(Rows(grid, "OrderNo", orderNo));
            }
        }

        [Fact]
        public void J6_F3ListsAllOrders_FiltersAndPages()
        {
            using (MainForm form = Client.Open())
            {
                PlaceOrder(form, true, true, 4902, 1);
                PlaceOrder(form, false, true, 5102, 1);
                PlaceOrder(form, true, true, 4903, 1);
                DataGridView grid = Grid(form.MFF3, "dgAllOrder");
                Key(form, Keys.F3);
                Client.Pump(() => Rows(grid, "Price", "4903").Length > 0);
                Assert.Equal(1, C<TabControl>(form, "tabMain").SelectedIndex);
                Assert.NotEmpty(Rows(grid, "Price", "5102"));

                ComboBox side = Client.Get<ComboBox>(form.MFF3, "comboB_SF3");
                // The filter is set by finding the index of the sell entry's text in the combo.
                side.SelectedIndex = side.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("卖出");
                Client.Get<Button>(form.MFF3, "buttonSelF2").PerformClick();
                Client.Pump(() => Rows(grid, "Price", "4903").Length == 0);
                Assert.NotEmpty(Rows(grid, "Price", "5102"));
                // Rows with an empty OrderNo are skipped; every other row must be a sell.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells["OrderNo"].Value + "") != ""), r => Assert.Equal("卖出", r.Cells["B_S"].Value));

                // Paged from the server (more orders than MaxCount), two to a page: GO jumps to a page.
                side.SelectedIndex = 0;
                // IsOrderNew switches loading to paged queries from the server, and PagNum sets
                // two orders per page; IsOrderNew is reset in the finally block.
                OrderService.IsOrderNew = true;
                Global.PagNum = 2;
                try
                {
                    ToolStripLabel page = Client.Get<ToolStripLabel>(form.MFF3, "tSLblAllOrderPage");
                    form.MFF3.QueryOrderInfoLoad();
                    // The page label reads current/total, so ^1/[2-9] means the first of at least
                    // two pages.
                    Client.Pump(() => System.Text.RegularExpressions.Regex.IsMatch(page.Text, @"^1/[2-9]"));
                    Assert.Matches(@"^1/[2-9]", page.Text);
                    string first = grid.Rows[0].Cells["OrderNo"].Value + "";
                    // The GO button jumps to the page number typed into the text box.
                    Client.Get<ToolStripTextBox>(form.MFF3, "tSTbxAllOrderCurPage").Text = "2";
                    Client.Get<BindingNavigator>(form.MFF3, "bindNavAllOrder").Items["tSBtnAllOrderGO"].PerformClick();
                    Client.Pump(() => page.Text.StartsWith("2/"));
                    Assert.StartsWith("2/", page.Text);
                    Assert.NotEqual(first, grid.Rows[0].Cells["OrderNo"].Value + "");
                }
                finally
                {
                    OrderService.IsOrderNew = false;
                }
            }
        }

        [Fact]
        public void J7_F4ListsTrades()
        {
            using (MainForm form = Client.Open())
            {
                // An order of quantity 3 at 5001; the trade list is searched by that quantity, and
                // its newest row must show price 5001.
                Assert.Contains("委托成功", PlaceOrder(form, true, true, 5001, 3));
                DataGridView grid = Grid(form.MFF4, "dgTrade");
                Key(form, Keys.F4);
                Client.Pump(() => Rows(grid, "Qty", "3").Length > 0);
                // F4 selects tab 2.
                Assert.Equal(2, C<TabControl>(form, "tabMain").SelectedIndex);
                Assert.Equal("5001", Rows(grid, "Qty", "3").Last().Cells["Price"].Value + "");
            }
        }

        [Fact]
        public void J8_F5HoldingsDoubleClickFillsTheOrderPanel()
        {
            using (MainForm form = Client.Open())
            {
                PlaceOrder(form, true, true, 5001, 2);
                DataGridView grid = Grid(form.MFF5, "dgHoldingCollect");
                // As after a fill reported by the heartbeat: holdings reload when F5 is shown.
                form.QueryHoldingInfoFlag = true;
                Key(form, Keys.F5);
                Client.Pump(() => Rows(grid, "CommodityID", "AG01").Length > 0);
                DataGridViewRow row = Rows(grid, "CommodityID", "AG01")[0];
                decimal qty = decimal.Parse(row.Cells["BuyVHolding"].Value.ToString());
                // A double-click on a buy holding fills the panel for the closing side. That means
                // sell, radioL, price 4999 (the bid) and the held buy quantity.
                Client.Call(form, "dgHoldingCollect_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["BuyHolding"].Index, row.Index));
                Client.Pump(100);
                Assert.True(C<RadioButton>(form, "radioS").Checked);
                Assert.True(C<RadioButton>(form, "radioL").Checked);
                Assert.Equal(4999m, C<NumericUpDown>(form, "numericPrice").Value);
                Assert.Equal(qty, C<NumericUpDown>(form, "numericQty").Value);
            }
        }

        [Fact]
        public void J9_F6ShowsFunds()
        {
            using (MainForm form = Client.Open())
            {
                ListView list = Client.Get<ListView>(form.MFF6, "lstVFunds");
                Key(form, Keys.F6);
                Client.Pump(() => list.Items.Count > 0);
                // F6 selects tab 4, and the funds list shows the trader and the balance with digit
                // grouping.
                Assert.Equal(4, C<TabControl>(form, "tabMain").SelectedIndex);
                string[] texts = list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(t => t.Text).ToArray();
                Assert.Contains("demo001(演示交易商)", texts);
                Assert.Contains("1,000,000.00", texts);
            }
        }

        [Fact]
        public void J4_PreOrderIsKeptOnF8_ThenSentAsAnOrder()
        {
            using (MainForm form = Client.Open())
            {
                // The pump waits for a quote so the order panel is ready.
                Client.Pump(() => C<Label>(form, "labelLastV").Text != "");
                C<RadioButton>(form, "radioB").Checked = true;
                C<RadioButton>(form, "radioO").Checked = true;
                C<NumericUpDown>(form, "numericPrice").Value = 4904;
                C<NumericUpDown>(form, "numericQty").Value = 1;
                // This answers the confirmation for adding the pre-order.
                Func<string> keep = Client.Answer(true);
                C<Button>(form, "buttonAddPre").PerformClick();
                Client.Pump(() => Client.Info(form).Contains("预埋单已加入"));
                Assert.Contains("确定加入预埋单吗？", keep());

                DataGridView grid = Grid(form.MFF8, "dgPreDelegate");
                Key(form, Keys.F8);
                // On this grid the price column is named price in lowercase.
                Client.Pump(() => Rows(grid, "price", "4904").Length > 0);
                Assert.Equal(6, C<TabControl>(form, "tabMain").SelectedIndex);
                foreach (DataGridViewRow row in Rows(grid, "price", "4904"))
                {
                    // The SelectFlag cells mark which pre-orders buttonOrder6 sends.
                    row.Cells["SelectFlag"].Value = true;
                }
                Func<string> send = Client.Answer(true);
                form.MFF8.buttonOrder6.PerformClick();
                // Sent pre-orders leave the F8 grid and then appear as pending orders under F2.
                Client.Pump(() => Rows(grid, "price", "4904").Length == 0);
                Assert.Contains("确定委托选中的预埋单吗？", send());
                Assert.Empty(Rows(grid, "price", "4904"));

                DataGridView unTraded = Grid(form.MFF2, "dgUnTrade");
                Key(form, Keys.F2);
                Client.Pump(() => Rows(unTraded, "Price", "4904").Length > 0);
                Assert.NotEmpty(Rows(unTraded, "Price", "4904"));
            }
        }

        [Fact]
        public void J10_ConditionOrderIsEnteredListedAndRevoked()
        {
            using (MainForm form = Client.Open())
            {
                // FirstOrDefault with NotNull makes a missing button fail as a clear assertion.
                ToolStripItem con = Client.Get<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Name == "toolStripButtonCon");
                Assert.NotNull(con);
                con.PerformClick();
                // The click opens the ConditionOrder window, which is then found among the open
                // forms.
                ConditionOrder window = Application.OpenForms.OfType<ConditionOrder>().First();
                Client.Pump(500);
                ToolStripStatusLabel info = Client.Get<ToolStripStatusLabel>(window, "info");
                Client.Get<ComboBox>(window, "comboConCommodity").Text = "AG01";
                Client.Get<ComboBox>(window, "comboCommodityOrder").Text = "AG01";
                ComboBox type = Client.Get<ComboBox>(window, "comboConTypeOrder");
                type.SelectedIndex = 0;
                Client.Get<ComboBox>(window, "comboOperator").SelectedIndex = 0;
                Client.Get<TextBox>(window, "txtConPrice").Text = "5200";
                Client.Get<TextBox>(window, "txtOrderPrice").Text = "5100";
                Client.Get<TextBox>(window, "txtOrderNumber").Text = "1";
                // The confirmation here is answered with the OK button.
                Func<string> sure = Client.Answer("OK");
                Client.Get<Button>(window, "btnOrder").PerformClick();
                DataGridView grid = Client.Get<DataGridView>(window, "dgAllConditionOrder");
                Client.Pump(() => info.Text.Contains("条件单提交成功") && Rows(grid, "ConditionPrice", "5200").Length > 0);
                Assert.NotNull(sure());
                Assert.Contains("条件单提交成功", info.Text);
                DataGridViewRow row = Rows(grid, "ConditionPrice", "5200").Last();
                Assert.Equal("未触发", row.Cells["OrderState"].Value);
                // The type chosen is the one sent and listed (the confirmation names it as the list does).
                Assert.Equal(type.Text, row.Cells["CoditionType"].Value);

                // The SelectAll cells mark the rows that btnRevoke revokes.
                row.Cells["SelectAll"].Value = true;
                string no = row.Cells["OrderNo"].Value + "";
                Func<string> revoke = Client.Answer(true);
                Client.Get<Button>(window, "btnRevoke").PerformClick();
                // A revoked row stays in the list, with its state changed to revoked.
                Client.Pump(() => Rows(grid, "OrderNo", no).Any(r => r.Cells["OrderState"].Value + "" == "已撤销"));
                Assert.NotNull(revoke());
                Assert.Equal("已撤销", Rows(grid, "OrderNo", no)[0].Cells["OrderState"].Value);
                window.Dispose();
            }
        }

        [Fact]
        public void J11_OrderFastOrderAndBillWindowsPlaceOrders()
        {
            using (MainForm form = Client.Open())
            {
                ToolStrip bar = Client.Get<ToolStrip>(form, "toolStrip");
                bar.Items.Cast<ToolStripItem>().First(i => i.Name == "toolStripButtonOrder").PerformClick();
                // CrazyOrder and BillOrder are themselves FormOrder windows, so the plain order
                // window is found by excluding them.
                FormOrder order = Application.OpenForms.OfType<FormOrder>().First(f => !(f is CrazyOrder) && !(f is BillOrder));
                Client.Pump(300);
                ComboBox commodity = Client.Get<ComboBox>(order, "comboCommodity");
                commodity.SelectedItem = "AG01";
                Client.Get<RadioButton>(order, "radioB").Checked = true;
                Client.Get<NumericUpDown>(order, "numericPrice").Value = 5001;
                Client.Get<NumericUpDown>(order, "numericQty").Value = 1;
                Func<string> confirm = Client.Answer(true);
                Client.Get<Button>(order, "buttonOrder").PerformClick();
                ToolStripStatusLabel info = Client.Get<ToolStripStatusLabel>(order, "info");
                Client.Pump(() => info.Text == "委托成功");
                Assert.Equal("委托成功", info.Text);
                Assert.Contains("确认下单吗？", confirm());

                bar.Items.Cast<ToolStripItem>().First(i => i.Name == "toolStripButtonCO").PerformClick();
                CrazyOrder fast = Application.OpenForms.OfType<CrazyOrder>().First();
                Client.Pump(300);
                Client.Get<ComboBox>(fast, "comboCommodity").SelectedItem = "AG01";
                Client.Get<NumericUpDown>(fast, "numericQty").Value = 1;
                Button buy = Client.Get<Button>(fast, "buttonBuy");
                // The buy button's text shows the price, so waiting for 5001 means the quote has
                // loaded.
                Client.Pump(() => buy.Text.Contains("5001"));
                buy.PerformClick();
                ToolStripStatusLabel fastInfo = Client.Get<ToolStripStatusLabel>(fast, "info");
                Client.Pump(() => fastInfo.Text == "委托成功");
                Assert.Equal("委托成功", fastInfo.Text);

                // The bill button shows only when the config names a bill type (BillType 0 hides it).
                Assert.DoesNotContain(bar.Items.Cast<ToolStripItem>(), i => i.Name == "toolStripButtonBill");
                // The button is absent, so its click handler is called directly to open the bill
                // window.
                Client.Call(form, "toolStripButtonBill_Click", form, EventArgs.Empty);
                Assert.True(Application.OpenForms.OfType<BillOrder>().First().Visible);
                // The forms are copied into an array first, because disposing them removes them
                // from OpenForms during the loop.
                foreach (Form f in Application.OpenForms.OfType<FormOrder>().ToArray())
                {
                    f.Dispose();
                }
            }
        }

        [Fact]
        public void J15_F2PaintsItsRows_ColumnsKeepTheirHeadersAndFormatsOverARefresh()
        {
            using (MainForm form = Client.Open())
            {
                DataGridView grid = Grid(form.MFF2, "dgTradeOrder");
                PlaceOrder(form, true, true, 5001, 2);
                Client.Pump(() => Rows(grid, "Price", "5001").Length > 0);
                int binds = 0;
                // Counting rebinds makes the check below wait for data reloaded by DelegateLoad
                // rather than the rows already shown.
                grid.DataSourceChanged += delegate { binds++; };
                form.MFF2.DelegateLoad();
                Client.Pump(() => binds > 0 && Rows(grid, "Price", "5001").Length > 0);
                DataGridViewCell price = Rows(grid, "Price", "5001").Last().Cells["Price"];
                Assert.Equal("成交价格", grid.Columns["Price"].HeaderText);
                // The price is formatted with digit grouping and two decimals.
                Assert.Equal("5,001.00", price.FormattedValue);
                Assert.True(grid.Columns["Market"].Visible);

                // Mono paints a cell's text in its style's colour and font, where the row holds the text's line.
                Assert.NotEqual(System.Drawing.Color.Empty, price.InheritedStyle.ForeColor);
                // The row must be at least 4 pixels taller than the price text measured in the
                // cell's font.
                Assert.True(price.OwningRow.Height >= TextRenderer.MeasureText("5,001.00", price.InheritedStyle.Font).Height + 4);
            }
        }

        [Fact]
        public void J16_F6CountsTheLotsHeld_F7ShowsTheRatesAsPercentages()
        {
            using (MainForm form = Client.Open())
            {
                ListView funds = Client.Get<ListView>(form.MFF6, "lstVFunds");
                // Looks up a label in the flattened sub-items and parses the text that follows it,
                // using Number style so grouped digits parse.
                Func<string, double> value = name =>
                {
                    string[] texts = funds.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(t => t.Text).ToArray();
                    return double.Parse(texts[Array.IndexOf(texts, name) + 1], System.Globalization.NumberStyles.Number);
                };
                Key(form, Keys.F6);
                Client.Pump(() => funds.Items.Count > 0);
                string[] names = { "当前订立量", "当前持仓量" };
                // Values are captured before the order, so the test compares differences rather
                // than absolute amounts.
                double[] before = names.Select(value).ToArray();
                PlaceOrder(form, true, true, 5001, 2);
                // Calls the funds page's private reload so the list reflects the new order.
                Client.Call(form.MFF6, "QueryFundsInfoLoad");
                Client.Pump(() => value(names[0]) != before[0]);
                // An order of 2 lots raises both counts by 2.
                Assert.Equal(new[] { 2d, 2d }, names.Select((n, i) => value(n) - before[i]));

                ListView commodity = Client.Get<ListView>(form.MFF7, "lstVCommodity");
                Key(form, Keys.F7);
                Client.Pump(() => commodity.Items.Count > 0);
                string[] rates = commodity.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(t => t.Text).ToArray();
                // Commodity rates are shown as percentages.
                Assert.Contains("0.05%", rates);
                Assert.Contains("10%", rates);
            }
        }
    }
}
