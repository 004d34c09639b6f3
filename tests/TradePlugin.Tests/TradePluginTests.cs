using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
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
        private readonly int m_iPort = FreePort();
        private readonly TradeServer.TradeServer m_oServer = new TradeServer.TradeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
        private readonly BizService.Service m_oBiz = new BizService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizData.xml"));
        private readonly PluginHost m_oHost = new PluginHost();
        private IPlugin m_oPlugin;

        public TradePluginTests()
        {
            m_oServer.Start(m_iPort);
            m_oBiz.Start();
        }

        public void Dispose()
        {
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
        }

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
            get { return "http://127.0.0.1:" + m_iPort + "/tradeweb/httpXmlServlet"; }
        }

        /// <summary>
        /// Orders placed as demo001 before the window opens, through a trade library of its own
        /// </summary>
        private void Order(string commodityId, short buySell, double price, long qty)
        {
            TradeLibrary library = new TradeLibrary();
            library.CommunicationUrl = Url;
            Assert.Equal(0, library.Logon(new LogonRequestVO() { UserID = "demo001", Password = "PASSWORD_PLACEHOLDER" }).RetCode);
            OrderRequestVO req = new OrderRequestVO() { UserID = "demo001", CommodityID = commodityId, BuySell = buySell, SettleBasis = 1, Price = price, Quantity = qty };
            Assert.Equal(0, library.Order(req).RetCode);
        }

        private TMainForm Open()
        {
            string file = Path.GetTempFileName();
            string server = "<Server><IPAddress>127.0.0.1</IPAddress><Port>" + m_iPort + "</Port><SafePort>" + m_iPort + "</SafePort></Server>";
            File.WriteAllText(file, "<ConfigInfo><Enable>true</Enable><Text>交易</Text><CommunicationUrl>tradeweb/httpXmlServlet</CommunicationUrl>"
                + "<AllTelecomServer>" + server + "</AllTelecomServer><AllNetcomServer>" + server + "</AllNetcomServer>"
                + "<Trade><add key=\"HqRefreshTime\" value=\"1\" /><add key=\"TradeLoadRetryTimes\" value=\"1\" /><add key=\"MaxIdleOnMoudel\" value=\"0\" /></Trade></ConfigInfo>");
            m_oPlugin = m_oHost.Load("TradePlugin.dll", file);
            string info = string.Empty;
            TMainForm form = (TMainForm)m_oHost.Open(m_oPlugin, ref info);
            Assert.NotNull(form);
            return form;
        }

        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        [Fact]
        public void Load_fills_commodities_cards_card_quotes_members_and_holdings()
        {
            Order("AG01", 1, 5001, 2);
            TMainForm form = Open();

            Assert.Equal(new[] { "AG01", "CU01" }, new List<string>(Global.CommodityData.Keys).ToArray());
            Assert.Equal("M002", GlobalInfo.g_cCardInfoList.GetLock("L0003").FIRM_ID);
            Assert.Equal("华南挂牌会员", ((EspecialMemberQuery)Global.AllEspecialMemberList["M002"]).EspecialMemberName);
            // M002 lists with a DIFF of 2 on the AG01 quote (bid 4999, offer 5001).
            CardHQInfo quote = GlobalInfo.g_cCardHQInfoList.GetLock("L0003");
            Assert.Equal(4997m, quote.BuyPrice);
            Assert.Equal(5003m, quote.SellPrice);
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
            List<Form> pressed = new List<Form>();
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    string button = dialog is InstitutionToKnow ? "b_ok" : dialog is ProtocalForm ? "bn_Agree" : dialog is MessageForm ? "buttonOK" : null;
                    if (button != null && dialog.Visible && !pressed.Contains(dialog))
                    {
                        pressed.Add(dialog);
                        messages.Add(dialog is MessageForm ? Field<Label>(dialog, "labelMessage").Text : dialog.GetType().Name);
                        Field<Button>(dialog, button).PerformClick();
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
            using (Accept(accepted))
            {
                form.Show();
                Assert.True(Pump(() => accepted.Count == 2 && !Dialog()), Opened(accepted));
            }
            Assert.Equal(new[] { "InstitutionToKnow", "ProtocalForm" }, accepted.ToArray());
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
            m_oAccept = Accept(messages);
            form.Show();
            Assert.True(Pump(() => messages.Count == 2 && !Dialog()), Opened(messages));
            messages.Clear();
            return form;
        }

        private Timer m_oAccept;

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
            obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Delist_order_is_listed_queried_and_withdrawn()
        {
            Order("AG01", 1, 4990, 3);
            List<string> messages = new List<string>();
            TMainForm form = Show(messages);
            DataGridView orders = Field<DataGridView>(form, "dgvOrderInfo");
            DataGridView query = Field<DataGridView>(form, "dgvOrderInfoF3");
            Assert.True(Pump(() => orders.Rows.Count == 1 && query.Rows.Count == 1));
            Assert.Equal("4990", Convert.ToString(Cell(query, 0, "OrderPrice")));
            Assert.Equal("已委托", Cell(orders, 0, "OrderInfoState"));

            form.GetType().GetField("_XJGridContextMenuRowIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 0);
            Call(form, "toolStripMenuItemWithdrawOrder_Click");
            Assert.True(Pump(() => messages.Count == 2 && orders.Rows.Count == 0));
            Assert.Equal("操作成功！", messages[1]);
        }

        [Fact]
        public void Trade_query_filters_by_commodity()
        {
            Order("AG01", 1, 5001, 2);
            Order("CU01", 1, 70010, 1);
            TMainForm form = Show(new List<string>());
            DataGridView trades = Field<DataGridView>(form, "dvgTradeInfo");
            Assert.True(Pump(() => trades.Rows.Count == 2));
            ComboBox commodity = Field<ComboBox>(form, "cbCommodityF4");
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
            Assert.True(Pump(() => summary.Rows.Count == 1 && info.Rows.Count > 0 && funds.Rows.Count == 4));
            Assert.Equal(2L, Convert.ToInt64(Cell(summary, 0, "BuyHolding")));
            Assert.Equal("AG01", Cell(info, 0, "Value"));
            // Margin 0.1 of 5001 x 2 x 10, the fee 0.0005 of it, the initial funds of the stand-in's demo001
            Assert.Equal("10002.00", Cell(funds, 3, "V1"));
            Assert.Equal("50.01", Cell(funds, 3, "V3"));
            Assert.Equal("1000000.00", Cell(funds, 3, "V4"));
        }


        [Fact]
        public void New_alarm_on_a_listing_is_listed_and_fires_on_the_quote()
        {
            File.Delete(Path.Combine(Global.UserOutPath, "yjdemo001.xml"));
            TMainForm form = Show(new List<string>());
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
            Call(form, "NEWToolStripMenuItemYJF9_Click_1");
            fill.Dispose();
            DataGridView alarms = Field<DataGridView>(form, "dvgYJInfoF9");
            Assert.True(Pump(() => alarms.Rows.Count == 1));
            Assert.True(Pump(() => Application.OpenForms.Cast<Form>().Any(f => f is YuJingMessage)), Opened(new List<string>()));
        }
    }
}
