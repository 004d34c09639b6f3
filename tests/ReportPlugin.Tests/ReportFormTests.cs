/*
 * Drives ReportClientPlugin against a BizService.Service that BizServiceFixture starts once per
 * class, after setting the server version to 1.8. TestHost supplies only a trader ID. OpenForm
 * follows the host's order: Initialize, Logon, then GetForm(true). Search shows the form, waits
 * for loading, sets dates and a single report checkbox, clicks search, and pumps messages until
 * the button is enabled again. It then reads the DataTable bound to the named report data source.
 * Convert skips the service and calls a private Init method by reflection with a hand-built reply
 * table, so the row conversion can be checked directly. Tests in the assembly run one at a time
 * because they share the service, the global version and the forms.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using PluginInterface;
using ReportPlugin.client;
using ToolsLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportPlugin.Tests
{
    /// <summary>The host's part: the logged-on trader, a customer.</summary>
    public class TestHost : IPluginHost
    {
        /// <summary>
        /// The logon info handed to the plug-in; only TraderID is set.
        /// </summary>
        private SysLogonInfo m_oLogon = new SysLogonInfo();

        public TestHost(string szTraderID)
        {
            m_oLogon.TraderID = szTraderID;
        }

        /// <summary>
        /// The configuration members return null; only the logon info and the identity type carry
        /// values.
        /// </summary>
        public System.Collections.Hashtable HtConfigInfo { get { return null; } }
        public Configuration ConfigurationInfo { get { return null; } }
        public SysLogonInfo SysLogonInfo { get { return m_oLogon; } }
        public string IdentityType { get { return "0"; } }
    }

    /// <summary>The business service on the bus for all tests, and a server at protocol 1.8.</summary>
    public class BizServiceFixture : IDisposable
    {
        private BizService.Service m_oService;

        public BizServiceFixture()
        {
            // A process-wide setting, so it holds for every test in the class and is in place
            // before the service starts.
            GlobalInfo.g_oServerVersion.Version = "1.8";
            // The service reads its data from BizData.xml next to the test binaries.
            m_oService = new BizService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizData.xml"));
            m_oService.Start();
        }

        public void Dispose()
        {
            // xUnit calls this once, after every test in the class has finished.
            m_oService.Stop();
        }
    }

    public class ReportFormTests : IClassFixture<BizServiceFixture>, IDisposable
    {
        /// <summary>
        /// The six report checkboxes; Search leaves exactly one of them checked, so only one report
        /// is requested.
        /// </summary>
        private static readonly string[] Checks = { "cb_closeorder", "cb_orders", "cb_holdorder", "cb_fundsflow", "cb_fundsstat", "cb_interest" };
        /// <summary>
        /// The form opened by the current test; Dispose disposes it if one was opened.
        /// </summary>
        private Form m_oForm;

        /// <summary>The form as the host gets it: Initialize, Logon, then the form after logon.</summary>
        private Form OpenForm(string szTraderID)
        {
            ReportClientPlugin plugin = new ReportClientPlugin();
            // Host is set before Initialize, the same order the host uses.
            plugin.Host = new TestHost(szTraderID);
            plugin.Initialize();
            string info = string.Empty;
            // Logon must succeed even for the unknown trader "nobody"; the failure for that trader
            // only shows up in the search reply.
            Assert.True(plugin.Logon(ref info));
            m_oForm = plugin.GetForm(true, ref info);
            return m_oForm;
        }

        private T Find<T>(string szName) where T : Control
        {
            // Searches the whole control tree; Single throws if the name is missing or appears
            // more than once.
            return (T)m_oForm.Controls.Find(szName, true).Single();
        }

        private static void WaitFor(Func<bool> done)
        {
            // Pumps messages every 10 ms so the form's pending work runs on this thread. The
            // assertion fails the test once 20 seconds pass without done returning true.
            DateTime dtLimit = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < dtLimit, "no reply from the business service");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Shows the form, waits for the report properties, then searches 2024-03-05..07 for one report.</summary>
        private DataTable Search(string szTraderID, string szCheck, string szDataSource)
        {
            OpenForm(szTraderID).Show();
            // The loading panel is hidden once the report properties have arrived; the date and
            // checkbox fields are set only after that.
            WaitFor(() => !Find<Panel>("p_loading").Visible);
            Find<DateTimePicker>("dtpStart").Value = new DateTime(2024, 3, 5);
            Find<DateTimePicker>("dtpEnd").Value = new DateTime(2024, 3, 7);
            foreach (string szName in Checks)
            {
                Find<CheckBox>(szName).Checked = szName == szCheck;
            }
            Button search = Find<Button>("b_search");
            // The click disables the button at once. Checking that before waiting proves the wait
            // below ends on the reply, not on the state before the click.
            search.PerformClick();
            Assert.False(search.Enabled);
            WaitFor(() => search.Enabled);
            // Last is used so that the most recently added data source with this name is the one
            // read.
            return (DataTable)Viewer().LocalReport.DataSources.Last(d => d.Name == szDataSource).Value;
        }

        private ReportViewer Viewer()
        {
            // The report viewer is the control named cb_tradeinterest.
            return Find<ReportViewer>("cb_tradeinterest");
        }

        public void Dispose()
        {
            // Null when a test never reached OpenForm.
            if (m_oForm != null)
            {
                m_oForm.Dispose();
            }
        }

        [Theory]
        [InlineData("cb_closeorder", "Report_Client_dt_closeorder", 2, "CLOSE_TIME", "2024-03-05 10:30:00")]
        [InlineData("cb_orders", "Report_Client_dt_orders", 3, "TRADE_NO", "T0002")]
        [InlineData("cb_holdorder", "Report_Client_dt_holdorder", 5, "HOLD_NO", "T0001")]
        [InlineData("cb_fundsflow", "Report_Client_dt_fundsflow", 16, "CLEAR_DATE", "2024-03-05")]
        [InlineData("cb_fundsstat", "Report_Client_dt_fundsstat", 3, "CLEAR_DATE", "2024-03-05")]
        [InlineData("cb_interest", "Report_Client_dt_customerinterest", 3, "BANK_NAME", "工商银行")]
        public void Search_ShowsTheTradersRowsOfTheDateRange(string szCheck, string szDataSource, int iRows, string szColumn, string szFirst)
        {
            DataTable dt = Search("demo001", szCheck, szDataSource);
            Assert.Equal(iRows, dt.Rows.Count);
            Assert.Equal(szFirst, dt.Rows[0][szColumn].ToString());
            // The index column numbers the rows from 1.
            Assert.Equal("1", dt.Rows[0]["index"].ToString());
            // The viewer shows the report: one grid per data source with a table.
            Assert.Contains(Viewer().Controls.OfType<DataGridView>(), g => g.DataSource == dt);
        }

        [Fact]
        public void Search_ForAnUnknownTrader_ShowsTheServicesErrorAndAnEmptyReport()
        {
            // A trader the service does not know.
            DataTable dt = Search("nobody", "cb_closeorder", "Report_Client_dt_closeorder");
            Assert.Empty(dt.Rows);
            // The service's error text is shown in a label inside the viewer.
            Assert.Contains(Viewer().Controls.OfType<Label>(), l => l.Text.Contains("CloseOrderMsg: (查询失败:用户不存在--[-2])"));
        }

        /// <summary>Feeds one reply table to the form's row conversion and returns the converted rows.</summary>
        private DataTable Convert(string szInit, string szDataSource, DataTable reply)
        {
            // The form is only opened, never shown or searched, so the data source holds just what
            // the Init method produced.
            OpenForm("demo001");
            // The Init methods are private instance methods that take one DataTable, so they are
            // found by name and invoked on the form.
            typeof(ReportForm_Client).GetMethod(szInit, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_oForm, new object[] { reply });
            return (DataTable)Viewer().LocalReport.DataSources.Last(d => d.Name == szDataSource).Value;
        }

        private static DataTable Reply(string[] columns, params string[][] rows)
        {
            // Columns are added by name only, so they hold strings, and each row array fills the
            // columns in order.
            DataTable dt = new DataTable();
            foreach (string szColumn in columns)
            {
                dt.Columns.Add(szColumn);
            }
            foreach (string[] row in rows)
            {
                dt.Rows.Add(row);
            }
            return dt;
        }

        [Fact]
        public void CloseOrderRows_NameCodesByResourceAndShowUtcMillisecondsAtUtcPlus8()
        {
            string[] columns = { "CLEAR_DATE", "CLOSE_TIME", "COMMODITY_NAME", "TRADE_NO", "QUANTITY", "PRICE", "HOLD_PRICE", "CLOSE_PL",
                "TRADE_FEE", "OPEN_TRADE_NO", "OPEN_PRICE", "HOLD_TIME", "TRADE_TYPE", "OPERATE_TYPE", "BS_FLAG" };
            // 1709596800000 is 2024-03-05 00:00 UTC; 1709605800000 is 02:30 UTC, 10:30 at UTC+8.
            DataTable dt = Convert("InitCloseOrderData", "Report_Client_dt_closeorder", Reply(columns,
                new[] { "1709596800000", "1709605800000", "AG", "T1", "4", "5060", "5010", "200", "10", "T0", "5010", "", " 5 ", "1", "2" },
                new[] { "1709596800000", "", "AG", "T2", "x", "5060", "5010", "200", "10", "T0", "5010", "", "9", "9", "9" }));
            // The close-type code is sent as " 5 " with spaces and still maps to its name; the
            // quantity "4" comes back as decimal 4.
            Assert.Equal(new object[] { "2024-03-05", "2024-03-05 10:30:00", "手动平仓", "人工", "卖出", 4m },
                new[] { "CLEAR_DATE", "CLOSE_TIME", "TRADE_TYPE", "OPERATE_TYPE", "BS_FLAG", "QUANTITY" }.Select(c => dt.Rows[0][c]));
            // Unknown codes: the close type stays as sent, the operate type is blank, buy/sell is "未知"; a bad number is 0.
            Assert.Equal(new object[] { "9", "", "未知", 0m },
                new[] { "TRADE_TYPE", "OPERATE_TYPE", "BS_FLAG", "QUANTITY" }.Select(c => dt.Rows[1][c]));
        }

        [Fact]
        public void HoldOrderRows_KeepTwoPlacesOfAMarginRateUpToTwoAndFourPastThat()
        {
            string[] columns = { "CLEAR_DATE", "COMMODITY_NAME", "HOLD_NO", "HOLD_QTY", "HOLD_PRICE", "OPEN_PRICE", "CLEAR_PRICE", "HOLD_PL",
                "HOLD_MARGIN_RATE", "HOLD_MARGIN", "DELAY_FEE", "HOLD_TIME", "OPEN_TRADE_NO", "BS_FLAG", "STORAGE_FEE" };
            DataTable dt = Convert("InitHoldOrderData", "Report_Client_dt_holdorder", Reply(columns,
                new[] { "1709596800000", "AG", "T1", "6", "5010", "5010", "5050", "240", "0.1", "3030", "6.06", "", "T1", "1", "3" },
                new[] { "1709596800000", "CU", "T3", "1", "68400", "68400", "68500", "-100", "0.075", "5137.5", "20.55", "", "T3", "2", "1" }));
            // A rate of 0.1 is shown as "0.10", while 0.075 needs more places and is shown as
            // "0.0750".
            Assert.Equal(new object[] { "0.10", "0.0750" }, dt.Rows.Cast<DataRow>().Select(r => r["HOLD_MARGIN_RATE"]));
            // BS_FLAG 1 becomes buy and 2 becomes sell.
            Assert.Equal(new object[] { "买入", "卖出" }, dt.Rows.Cast<DataRow>().Select(r => r["BS_FLAG"]));
        }

        [Fact]
        public void FundsStatRows_ShowARiskRateFromTwoAsSafeAndBelowAsPercent()
        {
            string[] columns = { "CLEAR_DATE", "LAST_CAPITAL", "FUNDIO", "CLOSE_PL", "HOLD_PL", "TRADE_FEE", "DELAY_FEE", "MARGIN",
                "INTEREST", "CAPITAL", "RISK_RATE", "STORAGE_FEE" };
            DataTable dt = Convert("InitFundsStatData", "Report_Client_dt_fundsstat", Reply(columns,
                new[] { "1709596800000", "1000", "0", "0", "20", "5", "2.02", "1010", "0", "991.98", "2", "1" },
                new[] { "1709596800000", "1000", "0", "0", "20", "5", "2.02", "1010", "0", "991.98", "1.002", "1" }));
            // A risk rate of 2 is shown as safe; 1.002 times 100 gives 100.20%.
            Assert.Equal(new object[] { "安全", "100.20%" }, dt.Rows.Cast<DataRow>().Select(r => r["RISK_RATE"]));
        }
    }
}
