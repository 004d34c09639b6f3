/*
 * Runs the trade plug-in end to end. Each test gets its own trade server on a free loopback port
 * and a business service on the bus. The plug-in is loaded through PluginHost with a config file
 * pointing at that port, and TMainForm is driven by reflection on its private fields and handlers.
 * Orders can be placed beforehand through a separate TradeLibrary, so the window loads with
 * holdings and trades. Timers started before a blocking action (Accept, Choose and the fill
 * timers) press buttons in the dialogs while messages are pumped. Dispose stops everything and
 * restores the user's ini files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using HttpTrade.Zenvovel.MEBS.Lib;
using PluginHostExample;
using PluginInterface;
using ToolsLibrary;
using TradeClientApp;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;
using Xunit;

namespace TradePlugin.Tests
{
    /// <summary>
    /// The trade plug-in loaded by the example host against the trade server stand-in on a free loopback port, with
    /// the business-service stand-in on the message bus. Forms need Xvfb.
    /// </summary>
    public class TradePluginTests : IDisposable
    {
        /// <summary>
        /// Picked once for each test instance; the trade server listens on it, and both Url and the
        /// generated config use it.
        /// </summary>
        private readonly int m_iPort = FreePort();
        /// <summary>
        /// Not readonly: the market-state test stops it and replaces it with a server built from an
        /// edited copy of the data file.
        /// </summary>
        private TradeServer.TradeServer m_oServer = new TradeServer.TradeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
        private readonly BizService.Service m_oBiz = new BizService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizData.xml"));
        private readonly PluginHost m_oHost = new PluginHost();
        /// <summary>
        /// Set by Open; Dispose releases it only when a test loaded the plug-in.
        /// </summary>
        private IPlugin m_oPlugin;

        // A repurchase or stop submit writes its checkbox settings to the user's Trade.ini files: each test puts them back.
        private readonly string[] m_szInis = { Path.Combine(Global.UserOutPath, "demo001Trade.ini"), Path.Combine(Global.UserOutPath, "Trade.ini") };
        /// <summary>
        /// Saved contents in the same order as m_szInis; null marks a file that did not exist, so
        /// Dispose deletes it rather than restoring it.
        /// </summary>
        private readonly byte[][] m_oSavedInis;

        public TradePluginTests()
        {
            // The snapshot is taken before the servers start and before any test step can write
            // the ini files.
            m_oSavedInis = m_szInis.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
            m_oServer.Start(m_iPort);
            m_oBiz.Start();
        }

        public void Dispose()
        {
            // Disposing the timer stops its ticks; this is done before the plug-in closes its
            // windows.
            if (m_oAccept != null)
            {
                m_oAccept.Dispose();
            }
            if (m_oPlugin != null)
            {
                m_oPlugin.Dispose();
            }
            m_oBiz.Stop();
            m_oServer.Stop();
            // Each ini file is written back byte for byte, or deleted if it was absent when the
            // test began.
            for (int i = 0; i < m_szInis.Length; i++)
            {
                if (m_oSavedInis[i] != null)
                {
                    File.WriteAllBytes(m_szInis[i], m_oSavedInis[i]);
                }
                else
                {
                    File.Delete(m_szInis[i]);
                }
            }
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port, which is read back and
        /// then released so the server can bind it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private string Url
        {
            // The full servlet address, used by the libraries that place orders before the window
            // opens.
            get { return "http://127.0.0.1:" + m_iPort + "/tradeweb/httpXmlServlet"; }
        }

        /// <summary>
        /// Orders placed as demo001 before the window opens, through a trade library of its own
        /// </summary>
        private void Order(string commodityId, short buySell, double price, long qty, string listingId = null)
        {
            // A separate library with its own logon puts the order on the server before the window
            // queries it; a RetCode other than 0 fails the test at once.
            TradeLibrary library = new TradeLibrary();
            library.CommunicationUrl = Url;
            Assert.Equal(0, library.Logon(new LogonRequestVO() { UserID = "demo001", Password = "PASSWORD_PLACEHOLDER" }).RetCode);
            // BuySell 1 buys and 2 sells, as the repurchase test's holdings show; SettleBasis is
            // always 1, and a null listingId leaves ListingID unset.
            OrderRequestVO req = new OrderRequestVO() { UserID = "demo001", CommodityID = commodityId, BuySell = buySell, SettleBasis = 1, Price = price, Quantity = qty, ListingID = listingId };
            Assert.Equal(0, library.Order(req).RetCode);
        }

        private TMainForm Open()
        {
            // Load takes the plug-in file and the path of the generated config; Open fills info by
            // ref and returns the window, which must be a TMainForm.
            m_oPlugin = m_oHost.Load("TradePlugin.dll", TradeConfig());
            string info = string.Empty;
            TMainForm form = (TMainForm)m_oHost.Open(m_oPlugin, ref info);
            Assert.NotNull(form);
            return form;
        }

        /// <summary>
        /// The trade plug-in's config file, its servers this test's stand-in
        /// </summary>
        private string TradeConfig()
        {
            string file = Path.GetTempFileName();
            // Both server lists point IPAddress, Port and SafePort at the one loopback port, so
            // every address the plug-in is given reaches this test's server.
            string server = "<Server><IPAddress>127.0.0.1</IPAddress><Port>" + m_iPort + "</Port><SafePort>" + m_iPort + "</SafePort></Server>";
            File.WriteAllText(file, "<ConfigInfo><Enable>true</Enable><Text>交易</Text><CommunicationUrl>tradeweb/httpXmlServlet</CommunicationUrl>"
                + "<AllTelecomServer>" + server + "</AllTelecomServer><AllNetcomServer>" + server + "</AllNetcomServer>"
                + "<Trade><add key=\"HqRefreshTime\" value=\"1\" /><add key=\"TradeLoadRetryTimes\" value=\"1\" /><add key=\"MaxIdleOnMoudel\" value=\"0\" /></Trade></ConfigInfo>");
            return file;
        }

        private static T Field<T>(object obj, string name)
        {
            // Only the runtime type is searched, so a private field declared on a base class is
            // not found; a name that matches nothing leaves GetField null and GetValue throws.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        [Fact]
        public void Load_fills_commodities_cards_card_quotes_members_and_holdings()
        {
            // A 2-lot AG01 buy placed before Open is the one holding the window should load.
            Order("AG01", 1, 5001, 2);
            TMainForm form = Open();

            // The keys of CommodityData are listed in the order AG01, CU01.
            Assert.Equal(new[] { "AG01", "CU01" }, new List<string>(Global.CommodityData.Keys).ToArray());
            Assert.Equal("M002", GlobalInfo.g_cCardInfoList.GetLock("L0003").FIRM_ID);
            Assert.Equal("华南挂牌会员", ((EspecialMemberQuery)Global.AllEspecialMemberList["M002"]).EspecialMemberName);
            // M002 lists with a DIFF of 2 on the AG01 quote (bid 4999, offer 5001).
            CardHQInfo quote = GlobalInfo.g_cCardHQInfoList.GetLock("L0003");
            Assert.Equal(4997m, quote.BuyPrice);
            Assert.Equal(5003m, quote.SellPrice);
            // The holding detail table the form keeps in a private DataSet holds one row: the one
            // order of 2 lots.
            DataTable holdings = Field<DataSet>(form, "_HDIDataTable").Tables["HoldingDetail"];
            Assert.Equal(1, holdings.Rows.Count);
            Assert.Equal("AG01", holdings.Rows[0]["CommodityID"]);
            Assert.Equal(2L, holdings.Rows[0]["HoldingQuantity"]);
        }

        /// <summary>
        /// Pumps messages until done() holds or 20 s pass
        /// </summary>
        private static bool Pump(Func<bool> done)
        {
            // Unlike Client.Pump, done() is evaluated once more after the loop and returned, so
            // each caller asserts on it with its own message.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Presses the accept button of each dialog the window opens (notice, agreement, message box) and keeps the
        /// message boxes' texts
        /// </summary>
        private Timer Accept(List<string> messages)
        {
            // Pressed dialogs are remembered, so a dialog that is still visible while it closes is
            // not pressed or recorded a second time on the next tick.
            List<Form> pressed = new List<Form>();
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // The button field depends on the dialog type: the notice, the agreement and
                    // the message form each have their own, and any other form is left alone.
                    string button = dialog is InstitutionToKnow ? "b_ok" : dialog is ProtocalForm ? "bn_Agree" : dialog is MessageForm ? "buttonOK" : null;
                    if (button != null && dialog.Visible && !pressed.Contains(dialog))
                    {
                        pressed.Add(dialog);
                        // A message form records its label text and the other dialogs record their
                        // type name; the tests compare against these strings.
                        messages.Add(dialog is MessageForm ? Field<Label>(dialog, "labelMessage").Text : dialog.GetType().Name);
                        Field<Button>(dialog, button).PerformClick();
                        // One dialog per tick: the return ends the foreach after a click, because
                        // the click can open or close forms in Application.OpenForms.
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void Notices_and_agreements_shown_at_start_are_accepted()
        {
            TMainForm form = Open();
            List<string> accepted = new List<string>();
            // Leaving the using disposes the timer, which stops further presses.
            using (Accept(accepted))
            {
                form.Show();
                // Two accepted dialogs and no such dialog still visible means the start-up
                // sequence is over; on a timeout, Opened shows what was seen and which forms are
                // open.
                Assert.True(Pump(() => accepted.Count == 2 && !Dialog()), Opened(accepted));
            }
            Assert.Equal(new[] { "InstitutionToKnow", "ProtocalForm" }, accepted.ToArray());
            // Once both were accepted, the server's notice and agreement queries for this session
            // come back empty.
            SerialCommunication communication = new SerialCommunication();
            Assert.Empty(communication.GetInstitutionData("demo001", GlobalInfo.g_szSessionID));
            Assert.Empty(communication.GetProtocalQuery("demo001", GlobalInfo.g_szSessionID));
        }

        /// <summary>
        /// Opens and shows the window, accepting the notice and agreement; message boxes are accepted into messages
        /// </summary>
        private TMainForm Show(List<string> messages)
        {
            TMainForm form = Open();
            // Kept in a field so that Dispose stops it; it keeps accepting message boxes for the
            // rest of the test and adds their texts to messages.
            m_oAccept = Accept(messages);
            form.Show();
            Assert.True(Pump(() => messages.Count == 2 && !Dialog()), Opened(messages));
            // Cleared so that the messages a test raises start at index 0 and messages.Last() is
            // its own.
            messages.Clear();
            return form;
        }

        private Timer m_oAccept;

        /// <summary>
        /// True while any dialog type that Accept handles is visible.
        /// </summary>
        private static bool Dialog()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible && (form is InstitutionToKnow || form is ProtocalForm || form is MessageForm))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The assert message: the texts collected, then every open form's type name, marked
        /// (hidden) when it is not visible.
        /// </summary>
        private static string Opened(List<string> messages)
        {
            string text = string.Join(",", messages) + " /";
            foreach (Form form in Application.OpenForms)
            {
                text += " " + form.GetType().Name + (form.Visible ? "" : "(hidden)");
            }
            return text;
        }

        private static object Cell(DataGridView grid, int row, string column)
        {
            return grid.Rows[row].Cells[column].Value;
        }

        private static void Call(object obj, string method)
        {
            // Invokes a private event handler with a null sender and EventArgs.Empty; only
            // non-public instance methods are searched.
            obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Limit_delist_order_on_a_listing_is_listed_queried_and_withdrawn()
        {
            List<string> messages = new List<string>();
            TMainForm form = Show(messages);
            // dgvOrderInfo lists the limit delist orders and dgvOrderInfoF3 the day's order query;
            // both should gain the new order.
            DataGridView orders = Field<DataGridView>(form, "dgvOrderInfo");
            DataGridView query = Field<DataGridView>(form, "dgvOrderInfoF3");
            // L0002 is M001's sell listing of AG01 at the offer 5001; a buy at 4990 waits in the stand-in's book.
            form.GetType().GetField("m_CardID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "L0002");
            // Setting m_CardID takes the place of selecting a listing, so the delist menu item
            // opens on L0002.
            Call(form, "toolStripMenuItemXO_Click");
            DelistOrderForm delist = Application.OpenForms.OfType<DelistOrderForm>().Single();
            NumericUpDown price = Field<NumericUpDown>(delist, "numericUpDownPrice");
            // The price starts at the listing's offer, which shows that the dialog took L0002.
            Assert.Equal(5001m, price.Value);
            price.Value = 4990m;
            Field<NumericUpDown>(delist, "numericUpDownQty").Value = 3m;
            Field<Button>(delist, "buttonSubmit").PerformClick();
            // The submit closes the dialog; the wait also needs one row in each grid, so both
            // lists have been refreshed.
            Assert.True(Pump(() => delist.IsDisposed && orders.Rows.Count == 1 && query.Rows.Count == 1), Opened(messages));
            Assert.Equal("操作成功！", messages.Last());
            Assert.Equal("4990", Convert.ToString(Cell(query, 0, "OrderPrice")));
            Assert.Equal("指价单", Cell(query, 0, "OrderType"));
            Assert.Equal("已委托", Cell(orders, 0, "OrderInfoState"));
            // Checked on the server through the form's own library: AG01, buy, settle basis 1, 3
            // lots at 4990.
            OrderInfo order = Field<DataProcess>(form, "dataProcess").TradeLibrary.OrderQuery(new OrderQueryRequestVO() { UserID = "demo001" }).OrderInfoList.Single();
            Assert.Equal(new object[] { "AG01", (short)1, (short)1, 3L, 4990d },
                new object[] { order.CommodityID, order.BuySell, order.SettleBasis, order.OrderQuantity, order.OrderPrice });

            messages.Clear();
            // The withdraw handler acts on the row index kept from the last right-click on the
            // grid, set here to the first row.
            form.GetType().GetField("_XJGridContextMenuRowIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 0);
            Call(form, "toolStripMenuItemWithdrawOrder_Click");
            // Two message boxes are accepted during the withdraw, and the delist order list
            // empties.
            Assert.True(Pump(() => messages.Count == 2 && orders.Rows.Count == 0), Opened(messages));
            // 委托查询 lists the day's orders: the withdrawn one stays there
            Assert.Equal(new object[] { 1, "已撤单" }, new object[] { query.Rows.Count, Cell(query, 0, "OrderInfoState") });
        }

        [Fact]
        public void Trade_query_filters_by_commodity()
        {
            // One trade in each commodity, so the unfiltered trade list has two rows.
            Order("AG01", 1, 5001, 2);
            Order("CU01", 1, 70010, 1);
            TMainForm form = Show(new List<string>());
            DataGridView trades = Field<DataGridView>(form, "dvgTradeInfo");
            Assert.True(Pump(() => trades.Rows.Count == 2));
            ComboBox commodity = Field<ComboBox>(form, "cbCommodityF4");
            // The combo holds CBListItem entries; the one keyed CU01 is selected before the search
            // handler runs.
            commodity.SelectedItem = commodity.Items.Cast<CBListItem>().First(item => item.Key == "CU01");
            Field<TabControl>(form, "tabTMain").SelectedIndex = 2;
            Call(form, "btSelectF4_Click");
            Assert.True(Pump(() => trades.Rows.Count == 1));
            Assert.Equal("CU01", Cell(trades, 0, "CommodityID"));
        }

        [Fact]
        public void Holding_summary_commodity_info_and_funds_are_shown()
        {
            Order("AG01", 1, 5001, 2);
            TMainForm form = Show(new List<string>());
            DataGridView summary = Field<DataGridView>(form, "dgvHoldingInfoF6");
            DataGridView info = Field<DataGridView>(form, "dgvCommodityInfo");
            DataGridView funds = Field<DataGridView>(form, "dgv_firminfo");
            // The funds grid shows its figures in four rows of V columns; the wait needs all four
            // before any value is read.
            Assert.True(Pump(() => summary.Rows.Count == 1 && info.Rows.Count > 0 && funds.Rows.Count == 4));
            Assert.Equal(2L, Convert.ToInt64(Cell(summary, 0, "BuyHolding")));
            Assert.Equal("AG01", Cell(info, 0, "Value"));
            // The initial funds of the stand-in's demo001
            Assert.Equal("1000000.00", Cell(funds, 3, "V4"));
            // Equity is available funds, margin, frozen funds and the floating profit shown; the key columns stay hidden
            Func<int, string, double> money = (row, column) => double.Parse(Convert.ToString(Cell(funds, row, column)));
            // The sum is pumped until it holds, and the failure message is the equity text in row
            // 1, column V2.
            Assert.True(Pump(() => money(1, "V2") == money(1, "V3") + money(3, "V1") + money(3, "V2") + money(1, "V4")), Convert.ToString(Cell(funds, 1, "V2")));
            Assert.False(funds.Columns["K1"].Visible);
        }


        [Fact]
        public void New_alarm_on_a_listing_is_listed_and_fires_on_the_quote()
        {
            // With no alarm file for demo001 at start, the new alarm is the only row.
            File.Delete(Path.Combine(Global.UserOutPath, "yjdemo001.xml"));
            TMainForm form = Show(new List<string>());
            // The alarm dialog runs inside the PerformClick below, so this timer is armed first;
            // it picks the second member, sets the threshold to 1 and presses OK.
            Timer fill = new Timer() { Interval = 100 };
            fill.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog is TMainYJSZ && dialog.Visible)
                    {
                        fill.Stop();
                        Field<ComboBox>(dialog, "cbGPS").SelectedIndex = 1;
                        Field<TextBox>(dialog, "tbYJFZ").Text = "1";
                        Field<Button>(dialog, "btOK").PerformClick();
                        return;
                    }
                }
            };
            fill.Start();
            // The listing menu's 新建预警
            Field<ToolStripItem>(form, "toolStripMenuItem6").PerformClick();
            // The dialog has closed by the time PerformClick returns, so the timer is released.
            fill.Dispose();
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            Assert.True(Pump(() => alarms.Rows.Count == 1));
            // The quote then fires the new alarm, which opens a YuJingMessage window.
            Assert.True(Pump(() => Application.OpenForms.Cast<Form>().Any(f => f is YuJingMessage)), Opened(new List<string>()));
        }

        /// <summary>
        /// Answers the folder and file dialogs with path and closes message boxes, keeping their texts
        /// </summary>
        private static Timer Choose(string path, List<string> boxes)
        {
            // Only for an existing file (an import) is the dialog's start folder set; a folder
            // path or null skips this.
            if (File.Exists(path))
            {
                // Mono's file dialog opens in the folder kept in its MWFConfig (else the working folder, which holds
                // images) and makes their thumbnails on a thread that deadlocks a quick close: it opens in the file's.
                typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetDirectoryName(path) });
            }
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                // ToList copies the visible forms first, because setting DialogResult closes a
                // form during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // These dialogs are matched by type name, since their classes are not public.
                    if (dialog.GetType().Name == "DialogForm")
                    {
                        // The dialog form's private owner field tells whether it serves a folder
                        // dialog or a file dialog.
                        object owner = Field<object>(dialog, "owner");
                        if (owner is FolderBrowserDialog)
                        {
                            ((FolderBrowserDialog)owner).SelectedPath = path;
                            // SelectedPath is set first; the OK result then closes the form and
                            // returns OK to the code that opened the dialog.
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // The file name box and the open/save button are private fields of
                            // FileDialog; typing the path and clicking the button accepts the file
                            // as a user would.
                            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                            ((ComboBox)part("fileNameComboBox")).Text = path;
                            ((Button)part("openSaveButton")).PerformClick();
                        }
                    }
                    else if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        // The box's text is kept before the box closes; the delivery tests pass a
                        // null path and meet only message boxes.
                        boxes.Add(Field<string>(dialog, "msgbox_text"));
                        dialog.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void Alarm_is_modified_switched_on_exported_deleted_and_imported()
        {
            // Two alarms on ZZ01, which is no commodity here, and one on AG01; loading leaves only
            // the AG01 row and rewrites the file without ZZ01.
            File.WriteAllText(Path.Combine(Global.UserOutPath, "yjdemo001.xml"), "<Context>" + Alarm(2, "ZZ01", "1") + Alarm(3, "ZZ01", "1") + Alarm(1, "AG01", "1") + "</Context>");
            // A folder that does not exist yet receives the export.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            List<string> messages = new List<string>();
            TMainForm form = Show(messages);
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            Assert.True(Pump(() => alarms.Rows.Count == 1));
            Assert.DoesNotContain("ZZ01", File.ReadAllText(Path.Combine(Global.UserOutPath, "yjdemo001.xml")));
            Assert.Contains("AG01", File.ReadAllText(Path.Combine(Global.UserOutPath, "yjdemo001.xml")));
            // The alarm menu handlers act on the row index in _YuJingNum, and 0 is the one row.
            form.GetType().GetField("_YuJingNum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 0);

            Timer fill = new Timer() { Interval = 100 };
            fill.Tick += delegate
            {
                TMainYJSZ dialog = Application.OpenForms.OfType<TMainYJSZ>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    fill.Stop();
                    Field<TextBox>(dialog, "tbYJFZ").Text = "2";
                    Field<Button>(dialog, "btOK").PerformClick();
                }
            };
            fill.Start();
            // The modify dialog opens inside this call; the timer sets the threshold to 2 and
            // presses OK.
            Call(form, "MODToolStripMenuItemYJF9_Click");
            fill.Dispose();
            // The condition text joins condition 0, shown as 收货价>, with the new threshold: 收货价>2.
            Assert.True(Pump(() => "收货价>2".Equals(Cell(alarms, 0, "YJTJ"))));
            Call(form, "ONOFFToolStripMenuItemYJF9_Click");
            // The file holds the alarm switched off (N), so the switch turns it on and SFYX shows
            // 是.
            Assert.True(Pump(() => "是".Equals(Cell(alarms, 0, "SFYX"))));

            List<string> boxes = new List<string>();
            // Choose answers the folder dialog with folder and closes the success box; leaving the
            // using stops the timer once the export has returned.
            using (Choose(folder, boxes))
            {
                Call(form, "EXPORTToolStripMenuItemYJF9_Click");
            }
            // The export writes an acctype element into the file; the import test shows a file
            // without it is refused.
            Assert.Contains("<acctype>0</acctype>", File.ReadAllText(Path.Combine(folder, "yjdemo001.xml")));
            Call(form, "DELToolStripMenuItemYJF9_Click");
            Assert.True(Pump(() => alarms.Rows.Count == 0));
            using (Choose(Path.Combine(folder, "yjdemo001.xml"), boxes))
            {
                // Importing the exported file brings back the deleted alarm with its threshold of
                // 2.
                Call(form, "IMPORTToolStripMenuItemYJF9_Click");
            }
            // Each call raised exactly one message box, in this order.
            Assert.Equal(new[] { "预警信息导出成功", "预警信息导入成功" }, boxes.ToArray());
            Assert.True(Pump(() => alarms.Rows.Count == 1 && "收货价>2".Equals(Cell(alarms, 0, "YJTJ"))));
        }

        [Fact]
        public void Price_alarms_fire_on_strict_compare_of_the_listing_side_when_on_and_in_their_hours()
        {
            // M001 lists AG01 at bid 4999 (收货价, buy listing) and offer 5001 (交货价, sell listing)
            string[] alarms = { "0,4998,Y,23:59:59", "0,4999,Y,23:59:59", "1,4999,Y,23:59:59", "2,4999,Y,23:59:59", "4,5001,Y,23:59:59",
                "5,5002,Y,23:59:59", "3,5000,N,23:59:59", "3,5000,Y,00:00:00" };
            // First an alarm on a member with no listing of AG01: it is skipped, and the rows after it keep their places.
            string xml = Alarm(1, "AG01", "1").Replace(">M001<", ">M009<").Replace(">N<", ">Y<");
            // Each entry gives the condition, threshold, on flag and end of the valid hours, and
            // entry i gets ID i+2. Condition 0 is 收货价>, so 4999 > 4998 fires ID 2, but 4999 > 4999
            // leaves ID 3 unfired; ID 8 is off and ID 9's hours end at 00:00:00, so neither fires.
            for (int i = 0; i < alarms.Length; i++)
            {
                string[] a = alarms[i].Split(',');
                xml += "<yj><ID>" + (i + 2) + "</ID><YJLX>0</YJLX><YJX>AG01</YJX><GPS>M001</GPS><YJTJ>" + a[0] + "</YJTJ><YJFZ>" + a[1] + "</YJFZ><YJFS>11</YJFS>"
                    + "<SYDZ /><ZJCFSJ /><YJYXSD>00:00:00--" + a[3] + "</YJYXSD><SFYX>" + a[2] + "</SFYX><XDSJD>2</XDSJD><CFCS>1</CFCS></yj>";
            }
            string file = Path.Combine(Global.UserOutPath, "yjdemo001.xml");
            File.WriteAllText(file, "<Context>" + xml + "</Context>");
            TMainForm form = Show(new List<string>());
            // Reads the alarm file again on each call and lists the IDs whose last-fired time
            // ZJCFSJ is set.
            Func<string> fired = () =>
            {
                CreateXmlFile alarmFile = new CreateXmlFile();
                alarmFile.CreateFile("yjdemo001.xml");
                return string.Join(",", alarmFile.GetDataByXml("ZJCFSJ <> ''", "").Rows.Cast<DataRow>().Select(row => row["ID"]));
            };
            // The failure message is the IDs that did fire.
            Assert.True(Pump(() => fired() == "2,4,6,7"), fired());
            DataGridView grid = Field<DataGridView>(form, "dvgYJInfoF9");
            // The grid marks the same IDs as fired, so the skipped first row left each later row
            // with its own alarm.
            Assert.Equal("2,4,6,7", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["ZJCFSJ"].Value) != "").Select(r => r.Cells["ID"].Value)));
        }

        [Fact]
        public void Delivery_of_held_lots_is_requested_at_a_warehouse_of_the_member()
        {
            Order("AG01", 1, 5001, 2);
            TMainForm form = Show(new List<string>());
            // The listing menu's 交收
            Field<ToolStripItem>(form, "toolStripMenuItem7").PerformClick();
            // The delivery window opens on member M001 and warehouse W01, and its quantity cannot
            // exceed the 2 lots held.
            NewOrdersXH delivery = Application.OpenForms.OfType<NewOrdersXH>().Single();
            Assert.Equal("M001", ((CBListItem)Field<ComboBox>(delivery, "CBFirm").SelectedItem).Key);
            Assert.Equal("W01", ((CBListItem)Field<ComboBox>(delivery, "comboBoxWarehouse").SelectedItem).Key);
            Assert.Equal(2m, Field<NumericUpDown>(delivery, "numericUpDownQty").Maximum);
            // One day after the server's date lies inside the allowed pick-up range; 11 days is
            // refused in the check test.
            Field<DateTimePicker>(delivery, "dtp_PickUp").Value = GlobalInfo.g_dtServiceDate.AddDays(1);
            Field<TextBox>(delivery, "tb_PW").Text = "123456";
            Field<TextBox>(delivery, "tb_CPW").Text = "123456";
            // button2 moves to the confirmation step; button3 submits, and Choose answers the two
            // boxes this raises.
            Field<Button>(delivery, "button2").PerformClick();
            List<string> boxes = new List<string>();
            using (Choose(null, boxes))
            {
                Field<Button>(delivery, "button3").PerformClick();
                // If the window never closes, the message shows the boxes seen so far.
                Assert.True(Pump(() => delivery.IsDisposed), string.Join(",", boxes));
            }
            Assert.Equal(new[] { "您确定要申请交收？", "现货交收成功！" }, boxes.ToArray());
        }

        [Fact]
        public void Repurchase_closes_the_holding_named_selling_back_a_buy_holding_and_buying_back_a_sell_holding()
        {
            // Two buy holdings from M001's sell listing L0002, a sell holding from its buy listing L0001
            Order("AG01", 1, 5001, 1, "L0002");
            Order("AG01", 1, 5001, 2, "L0002");
            Order("AG01", 2, 4999, 2, "L0001");
            List<string> messages = new List<string>();
            TMainForm form = Show(messages);
            DataGridView holdings = Field<DataGridView>(form, "dgvHoldingDetailInfo");
            // Three holdings: 1 lot and 2 lots bought on L0002, and 2 lots sold on L0001.
            Assert.True(Pump(() => holdings.Rows.Count == 3));
            // The first row's holding ID, checked at the end to be the one that is left.
            object first = Cell(holdings, 0, "HoldingID");
            foreach (string side in new[] { "卖出", "买入" })
            {
                // The second row: the 2-lot buy holding, then the sell holding
                holdings.CurrentCell = holdings.Rows[1].Cells["CardID"];
                // The repurchase window opens on the current row's holding and shows the side
                // opposite to that holding's.
                Call(form, "toolStripMenuItemSP_Click");
                PWarehouseForm repurchase = Application.OpenForms.OfType<PWarehouseForm>().Single();
                Assert.Equal(side, Field<Label>(repurchase, "l_buysell").Text);
                Field<Button>(repurchase, "buttonSubmit").PerformClick();
                Assert.True(Pump(() => repurchase.IsDisposed), Opened(messages));
                Assert.Equal("操作成功！", messages.Last());
                // Each repurchase removes one holding row: 3, then 2, then 1.
                Assert.True(Pump(() => holdings.Rows.Count == (side == "卖出" ? 2 : 1)));
            }
            // What is left is the first 1-lot buy holding, and no order is still pending on the
            // server, so each repurchase filled.
            Assert.Equal(new object[] { first, 1L }, new object[] { Cell(holdings, 0, "HoldingID"), Cell(holdings, 0, "HoldingQuantity") });
            Assert.Empty(Field<DataProcess>(form, "dataProcess").TradeLibrary.OrderQuery(new OrderQueryRequestVO() { UserID = "demo001" }).OrderInfoList);
        }

        [Fact]
        public void Holding_trade_and_order_columns_come_from_the_reply()
        {
            // A sell to M002's buy listing L0003 fills at the bid 4999; a buy at 4990 on L0002 waits
            Order("AG01", 2, 4990, 1, "L0003");
            Order("AG01", 1, 4990, 1, "L0002");
            TMainForm form = Show(new List<string>());
            DataGridView holdings = Field<DataGridView>(form, "dgvHoldingDetailInfo");
            DataGridView trades = Field<DataGridView>(form, "dvgTradeInfo");
            DataGridView orders = Field<DataGridView>(form, "dgvOrderInfoF3");
            // One holding from the filled sell, one trade, and both orders in the day's order
            // query.
            Assert.True(Pump(() => holdings.Rows.Count == 1 && trades.Rows.Count == 1 && orders.Rows.Count == 2));
            // The holding's number is that of the trade that opened it; M002 lists at a DIFF of 2
            Assert.Equal(new object[] { Cell(trades, 0, "StradeNo"), "M002", 2d },
                new[] { "HoldingID", "Seller", "Agio" }.Select(c => Cell(holdings, 0, c)).ToArray());
            // The trade's HoldingNo is its own trade number as text; the other party is M002 and
            // the trade is a self-placed limit trade.
            Assert.Equal(new object[] { Cell(trades, 0, "StradeNo").ToString(), "M002", "指价成交", "自助下单" },
                new[] { "HoldingNo", "OtherID", "TradeType", "TradeOperateType" }.Select(c => Cell(trades, 0, c)).ToArray());
            // The waiting order, listed first above the filled one, has no stop prices
            Assert.Equal(new object[] { "M001", "--" }, new[] { "Seller", "StopLossShow" }.Select(c => Cell(orders, 0, c)).ToArray());
        }

        [Fact]
        public void Listings_of_both_commodities_are_listed_and_a_right_click_takes_the_listing_under_it()
        {
            TMainForm form = Show(new List<string>());
            // m_TabDgv maps each commodity ID to its listing grid; CU01's grid exists only once
            // its listings have loaded.
            Dictionary<string, DataGridView> cards = Field<Dictionary<string, DataGridView>>(form, "m_TabDgv");
            Assert.True(Pump(() => cards.ContainsKey("CU01")));
            DataGridView copper = cards["CU01"];
            Assert.Equal("L0004", Cell(copper, 0, "ListingID"));
            ((TabControl)copper.Parent.Parent).SelectedTab = (TabPage)copper.Parent;
            // Selecting the page makes the grid visible, so its cell rectangles are laid out.
            Assert.True(Pump(() => copper.Visible));
            // The first cell's display rectangle gives a point inside row 0 for the right-click.
            System.Drawing.Rectangle cell = copper.GetCellDisplayRectangle(0, 0, false);
            MethodInfo down = typeof(TMainForm).GetMethod("dgvHQ_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // The mouse handler is called directly with a right-button press 2 px inside that
            // cell.
            down.Invoke(form, new object[] { copper, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
            Call(form, "toolStripMenuItemXO_Click");
            DelistOrderForm delist = Application.OpenForms.OfType<DelistOrderForm>().Single();
            Assert.Equal("L0004", Field<CardInfo>(delist, "_Card").LISTING_ID);
            // Closing it reloads the delist orders
            object shown = Field<DataGridView>(form, "dgvOrderInfo").DataSource;
            delist.Close();
            // Closing puts a new data source on the delist orders grid.
            Assert.True(Pump(() => Field<DataGridView>(form, "dgvOrderInfo").DataSource != shown));
            // Below the rows no listing is taken
            down.Invoke(form, new object[] { copper, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, copper.Height - 4, 0) });
            // After a press under the rows, the delist item must open no window.
            Call(form, "toolStripMenuItemXO_Click");
            Assert.Empty(Application.OpenForms.OfType<DelistOrderForm>());
        }

        [Fact]
        public void Grids_keep_their_headers_and_hidden_columns_when_their_page_is_first_shown()
        {
            // A waiting order gives the order query grid a row to show.
            Order("AG01", 1, 4990, 1);
            TMainForm form = Show(new List<string>());
            TabControl tabs = Field<TabControl>(form, "tabTMain");
            DataGridView orders = Field<DataGridView>(form, "dgvOrderInfoF3");
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            foreach (DataGridView grid in new[] { orders, alarms })
            {
                // Tab 5 holds the order query and tab 6 the alarms; each page is shown here for
                // the first time.
                tabs.SelectedIndex = grid == orders ? 5 : 6;
                Assert.True(Pump(() => grid.Visible && grid.IsHandleCreated));
            }
            // After that first showing, the headers keep their texts and the key columns
            // BuySellVal and ID stay hidden.
            Assert.Equal(new object[] { "委托号", false, "序号", false },
                new object[] { orders.Columns["OrderNo"].HeaderText, orders.Columns["BuySellVal"].Visible, alarms.Columns["HH"].HeaderText, alarms.Columns["ID"].Visible });
        }

        [Fact]
        public void Alarm_that_has_fired_is_switched_off_by_the_first_switch()
        {
            // One AG01 alarm on condition 0 with threshold 4998, switched on, and with YJFS 01 in
            // place of 11.
            File.WriteAllText(Path.Combine(Global.UserOutPath, "yjdemo001.xml"), "<Context>" + Alarm(1, "AG01", "4998").Replace("<YJFS>11", "<YJFS>01").Replace(">N<", ">Y<") + "</Context>");
            TMainForm form = Show(new List<string>());
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            // The receiving price 4999 is above 4998: the alarm pops up
            Assert.True(Pump(() => Application.OpenForms.OfType<YuJingMessage>().Any()));
            // _YuJingNum 0 picks the one alarm row for the switch.
            form.GetType().GetField("_YuJingNum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 0);
            Call(form, "ONOFFToolStripMenuItemYJF9_Click");
            // Because the alarm has fired, the first switch turns it off (否) rather than on.
            Assert.True(Pump(() => "否".Equals(Cell(alarms, 0, "SFYX"))));
        }

        [Fact]
        public void Status_bar_shows_the_state_of_the_market()
        {
            // A copy of the server data with SYS_STATUS 5 changed to 6; the server on the same
            // port is replaced before the window opens.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml")).Replace("SYS_STATUS=\"5\"", "SYS_STATUS=\"6\""));
            m_oServer.Stop();
            m_oServer = new TradeServer.TradeServer(file);
            m_oServer.Start(m_iPort);
            TMainForm form = Show(new List<string>());
            // Status 6 reaches the status bar as 节间休息.
            Assert.True(Pump(() => Field<ToolStripStatusLabel>(form, "toolStripSystemStatus").Text == "系统状态：节间休息"));
        }

        /// <summary>
        /// One alarm element on member M001 with condition 0, switched off (N) and valid all day;
        /// tests change it with Replace for other cases.
        /// </summary>
        private static string Alarm(int id, string commodity, string value)
        {
            return "<yj><ID>" + id + "</ID><YJLX>0</YJLX><YJX>" + commodity + "</YJX><GPS>M001</GPS><YJTJ>0</YJTJ><YJFZ>" + value + "</YJFZ><YJFS>11</YJFS><SYDZ /><ZJCFSJ />"
                + "<YJYXSD>00:00:00--23:59:59</YJYXSD><SFYX>N</SFYX><XDSJD>2</XDSJD><CFCS>1</CFCS></yj>";
        }

        [Fact]
        public void Import_skips_alarms_already_set_or_on_unknown_commodities_and_files_not_exported()
        {
            // The user's file starts with one AG01 alarm whose ID is 5.
            File.WriteAllText(Path.Combine(Global.UserOutPath, "yjdemo001.xml"), "<Context>" + Alarm(5, "AG01", "1") + "</Context>");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string exported = Path.Combine(folder, "yjdemo001.xml");
            // The exported file holds AG01 at threshold 1, ZZ01 and AG01 at threshold 3, plus the
            // acctype marker; other.xml lacks the marker.
            File.WriteAllText(exported, "<Context>" + Alarm(1, "AG01", "1") + Alarm(2, "ZZ01", "1") + Alarm(3, "AG01", "3") + "<acctype>0</acctype></Context>");
            string other = Path.Combine(folder, "other.xml");
            File.WriteAllText(other, "<Context>" + Alarm(1, "AG01", "4") + "</Context>");
            TMainForm form = Show(new List<string>());
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            Assert.True(Pump(() => alarms.Rows.Count == 1));
            List<string> boxes = new List<string>();
            using (Choose(exported, boxes))
            {
                Call(form, "IMPORTToolStripMenuItemYJF9_Click");
            }
            using (Choose(other, boxes))
            {
                Call(form, "IMPORTToolStripMenuItemYJF9_Click");
            }
            // The first import succeeds; the second shows 文件损坏，导入失败 and then 预警信息导入失败, three boxes
            // in all.
            Assert.Equal(new[] { "预警信息导入成功", "文件损坏，导入失败", "预警信息导入失败" }, boxes.ToArray());
            // Only one alarm is added, the one at threshold 3; it gets ID 6, after the existing 5.
            Assert.True(Pump(() => alarms.Rows.Count == 2));
            Assert.Equal("6", Convert.ToString(Cell(alarms, 1, "ID")));
            Assert.Equal("收货价>3", Cell(alarms, 1, "YJTJ"));
        }

        [Fact]
        public void Delivery_request_checks_the_pick_up_day_and_password()
        {
            Order("AG01", 1, 5001, 2);
            TMainForm form = Show(new List<string>());
            Call(form, "toolStripMenuItem5_Click");
            NewOrdersXH delivery = Application.OpenForms.OfType<NewOrdersXH>().Single();
            List<string> boxes = new List<string>();
            using (Choose(null, boxes))
            {
                // Three bad entries in turn: a pick-up day 11 days out, a confirmation that
                // differs in its last digit, and a password containing a letter; each is refused
                // with its own box.
                foreach (string[] entry in new[] { new[] { "11", "123456", "123456" }, new[] { "1", "123456", "123457" }, new[] { "1", "12345a", "12345a" } })
                {
                    Field<DateTimePicker>(delivery, "dtp_PickUp").Value = GlobalInfo.g_dtServiceDate.AddDays(int.Parse(entry[0]));
                    Field<TextBox>(delivery, "tb_PW").Text = entry[1];
                    Field<TextBox>(delivery, "tb_CPW").Text = entry[2];
                    Field<Button>(delivery, "button2").PerformClick();
                }
            }
            Assert.Equal(new[] { "预计提货日期应在最近提货日期与最远提货日期之间！", "确认密码与提货密码不一致！", "提货密码应为6位数字！" }, boxes.ToArray());
            // The button still reads 下一步, so no entry got past the first step.
            Assert.Equal("下一步", Field<Button>(delivery, "button2").Text);
        }

        [Fact]
        public void Delist_opens_from_the_toolbar_and_the_trade_menu_on_the_current_listing()
        {
            TMainForm form = Show(new List<string>());
            DataGridView cards = Field<Dictionary<string, DataGridView>>(form, "m_TabDgv")["AG01"];
            // L0002 is made the current row; both the toolbar button and the menu item must open
            // the delist window on it.
            DataGridViewRow row = cards.Rows.Cast<DataGridViewRow>().Single(r => "L0002".Equals(r.Cells["ListingID"].Value));
            cards.CurrentCell = row.Cells["ListingID"];
            DataGridView orders = Field<DataGridView>(form, "dgvOrderInfo");
            foreach (string item in new[] { "tbCreatWareHouse", "MenuCreatWareHouse" })
            {
                Field<ToolStripItem>(form, item).PerformClick();
                DelistOrderForm delist = Application.OpenForms.OfType<DelistOrderForm>().Single();
                Assert.Equal("L0002", Field<CardInfo>(delist, "_Card").LISTING_ID);
                // The data source before closing, compared by reference afterwards.
                object listed = orders.DataSource;
                delist.Close();
                // Closing re-queries the limit delist orders: their grid is filled again before the window goes.
                Assert.True(Pump(() => orders.DataSource != listed));
            }
        }

        [Fact]
        public void Market_repurchase_opens_from_the_toolbar_the_trade_menu_and_the_commodity_of_the_holding_summary()
        {
            Order("AG01", 1, 5001, 2, "L0002");
            Order("CU01", 1, 70010, 1, "L0004");
            TMainForm form = Show(new List<string>());
            DataGridView holdings = Field<DataGridView>(form, "dgvHoldingDetailInfo");
            DataGridView summary = Field<DataGridView>(form, "dgvHoldingInfoF6");
            Assert.True(Pump(() => holdings.Rows.Count == 2 && summary.Rows.Count == 2));
            // The holding grid's current row is the AG01 holding and the summary's current row is
            // CU01, so each opener shows which grid it reads.
            holdings.CurrentCell = holdings.Rows[0].Cells["HoldingID"];
            summary.CurrentCell = summary.Rows.Cast<DataGridViewRow>().Single(r => "CU01".Equals(r.Cells["CommodityID"].Value)).Cells["CommodityName"];
            Func<string, string> holding = commodity => Convert.ToString(holdings.Rows.Cast<DataGridViewRow>().Single(r => commodity.Equals(r.Cells["CommodityID"].Value)).Cells["HoldingID"].Value);
            foreach (string[] item in new[] { new[] { "tbPWareHouse", "AG01" }, new[] { "MenuPWareHouse", "AG01" }, new[] { "toolStripMenuItemF6SP", "CU01" } })
            {
                Field<ToolStripItem>(form, item[0]).PerformClick();
                PWarehouseForm repurchase = Application.OpenForms.OfType<PWarehouseForm>().Single();
                // Each window is a market close (HQ) on the expected holding: the toolbar and the
                // menu take the holding grid's row, and the summary menu takes the summary's
                // commodity.
                Assert.Equal(new object[] { TradeType.HQ, holding(item[1]) }, new object[] { repurchase.CloseTradeType, repurchase.HoldID });
                repurchase.Close();
            }
        }

        [Fact]
        public void Stop_loss_and_profit_are_recorded_on_the_holding_and_shown_in_holdings()
        {
            Order("AG01", 1, 5001, 2, "L0002");
            List<string> messages = new List<string>();
            TMainForm form = Show(messages);
            DataGridView holdings = Field<DataGridView>(form, "dgvHoldingDetailInfo");
            Assert.True(Pump(() => holdings.Rows.Count == 1));
            holdings.CurrentCell = holdings.Rows[0].Cells["HoldingID"];
            Field<ToolStripItem>(form, "toolStripMenuItemStopLoss").PerformClick();
            PWarehouseForm stop = Application.OpenForms.OfType<PWarehouseForm>().Single();
            // The stop-loss item opens the same window as a repurchase, with type PF.
            Assert.Equal(TradeType.PF, stop.CloseTradeType);
            // Checked, each takes its reference level, the limit it may reach.
            Field<CheckBox>(stop, "checkBoxZS").Checked = true;
            Field<CheckBox>(stop, "checkBoxZY").Checked = true;
            // The reference prices are read as the boxes show them once checked, formatted with
            // two decimals as the holdings grid shows them.
            string[] prices = { decimal.Parse(Field<TextBox>(stop, "textBoxZS").Text).ToString("f2"), decimal.Parse(Field<TextBox>(stop, "textBoxZY").Text).ToString("f2") };
            Field<Button>(stop, "buttonSubmit").PerformClick();
            // Done once the window is gone and the holding row shows the stop-loss price.
            Assert.True(Pump(() => stop.IsDisposed && prices[0].Equals(Cell(holdings, 0, "StopLossShow"))), Opened(messages));
            Assert.Equal("操作成功！", messages.Last());
            Assert.Equal(prices[1], Cell(holdings, 0, "StopProfitShow"));
            holdings.CurrentCell = holdings.Rows[0].Cells["HoldingID"];
            // Reopened from the stop-profit item, the window carries the recorded profit price in
            // StopProfit.
            Field<ToolStripItem>(form, "toolStripMenuItemStopProfit").PerformClick();
            stop = Application.OpenForms.OfType<PWarehouseForm>().Single();
            Assert.Equal(new object[] { TradeType.PF, double.Parse(prices[1]) }, new object[] { stop.CloseTradeType, double.Parse(stop.StopProfit) });
            stop.Close();
        }

        [Fact]
        public void Agent_view_shows_the_customers_holdings_on_its_listings_and_the_query_refreshes_them()
        {
            // demo001 buys 2 on M001's sell listing (offer 5001) and sells 1 on its buy listing (bid 4999).
            Order("AG01", 1, 5001, 2, "L0002");
            Order("AG01", 2, 4999, 1, "L0001");
            // IdentityType 2 in the Logon section opens the agent view; the finally block sets it
            // back to 0.
            Configuration configuration = new Configuration();
            configuration.updateValue("Logon", "IdentityType", "2");
            try
            {
                // The host's logon info names M001 as the trader.
                m_oHost.SysLogonInfo.TraderID = "M001";
                TMainForm form = Open();
                List<string> accepted = new List<string>();
                m_oAccept = Accept(accepted);
                form.Show();
                // Only one start-up dialog is accepted for this identity.
                Assert.True(Pump(() => accepted.Count == 1 && !Dialog()), Opened(accepted));
                DataGridView orders = Field<DataGridView>(form, "dgvCustomerOrderF10");
                DataGridView funds = Field<DataGridView>(form, "dgvFirmFundsF10");
                Assert.True(Pump(() => orders.Rows.Count == 1 && funds.Rows.Count == 1));
                // Amounts are price × lots × 10: 5001 × 2 × 10 = 100020 bought and 4999 × 1 × 10 =
                // 49990 sold, leaving a net of 2 − 1 = 1.
                Assert.Equal(new object[] { "白银", 100020d, 2L, 49990d, 1L, 1L, "-20.00" },
                    new[] { "Commodity", "BuyHoldingAmount", "BuyQuantity", "SellHoldingAmount", "SellQuantity", "JingTouCun", "Float" }.Select(c => Cell(orders, 0, c)).ToArray());
                // CurSum counts the 3 lots, and CurTotalSum adds both amounts: 100020 + 49990 =
                // 150010.
                Assert.Equal(new object[] { 3d, 150010d, "-20.00" }, new[] { "CurSum", "CurTotalSum", "CustomerFloat" }.Select(c => Cell(funds, 0, c)).ToArray());
                // Loaded before the window showed: each grid's columns, made again when its page shows, get their texts.
                Field<TabControl>(form, "tabTMain").SelectedTab = Field<TabPage>(form, "tabPage12");
                // Showing tabPage12 rebuilds the funds grid's columns; the wait ends when CurSum
                // has its 持牌量 header.
                Assert.True(Pump(() => "持牌量".Equals(funds.Columns["CurSum"].HeaderText)));

                // One more lot is bought after the window is up, so only the query refresh can
                // show it.
                Order("AG01", 1, 5001, 1, "L0002");
                Field<ToolStripItem>(form, "tbCustomQuery").PerformClick();
                // The customer query button switches to tabPage11 by itself.
                Assert.Equal(Field<TabPage>(form, "tabPage11"), Field<TabControl>(form, "tabTMain").SelectedTab);
                Assert.True(Pump(() => "商品".Equals(orders.Columns["Commodity"].HeaderText)));
                // After the refresh, the buy quantity is 3 and the lot sum 4.
                Assert.True(Pump(() => 3L.Equals(Cell(orders, 0, "BuyQuantity")) && 4d.Equals(Cell(funds, 0, "CurSum"))));
            }
            finally
            {
                configuration.updateValue("Logon", "IdentityType", "0");
            }
        }

        [Fact]
        public void Declining_the_notice_has_the_host_log_the_plug_ins_off_and_close_their_windows()
        {
            // The example host's plug-in list, the trade plug-in's servers this test's stand-in
            XmlDocument config = new XmlDocument();
            // The host's own plug-in list from its config file, with the trade plug-in's entry
            // replaced by the generated config.
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginHostExample.exe.config"));
            Hashtable plugins = new Hashtable();
            foreach (XmlElement add in config.SelectNodes("configuration/Plugins/add"))
            {
                plugins[add.GetAttribute("key")] = add.GetAttribute("value");
            }
            plugins["TradePlugin.dll"] = TradeConfig();
            // Filled in while the notice is up and checked after every window has closed.
            long session = 0;
            List<string> boxes = new List<string>();
            using (Timer decline = new Timer() { Interval = 100 })
            using (Choose(null, boxes))
            {
                decline.Tick += delegate
                {
                    InstitutionToKnow notice = Application.OpenForms.OfType<InstitutionToKnow>().FirstOrDefault(f => f.Visible);
                    if (notice != null)
                    {
                        decline.Stop();
                        // m_lSessionID is read from the form's library before the notice is
                        // closed.
                        session = Field<long>(Field<DataProcess>(Application.OpenForms.OfType<TMainForm>().Single(), "dataProcess").TradeLibrary, "m_lSessionID");
                        // Closing the notice instead of accepting it declines it.
                        notice.Close();
                    }
                };
                decline.Start();
                m_oHost.ShowPlugins(plugins);
                // Done once the single warning box was answered and every form has closed.
                Assert.True(Pump(() => boxes.Count == 1 && Application.OpenForms.Count == 0), string.Join(",", boxes));
            }
            Assert.Equal(new[] { "关闭此制度将导致本账号自动退出交易系统!" }, boxes.ToArray());
            // Asked directly about that session, the server's check_user answers with RETCODE -201
            // after the host has logged the plug-in off.
            Assert.Contains("<RETCODE>-201</RETCODE>", m_oServer.Handle("<MELNOTOR><REQ name=\"check_user\"><USER_ID>demo001</USER_ID><SESSION_ID>" + session
                + "</SESSION_ID></REQ></MELNOTOR>", "127.0.0.1"));
        }
    }
}
