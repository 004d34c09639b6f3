// Stand-in for the report viewer (Microsoft.Reporting.WinForms): a control that shows the
// parameters of its LocalReport on one line and each of its data sources as a table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    /// <summary>
    /// Raised when the report cannot be shown.
    /// </summary>
    public class ReportErrorEventArgs : HandledEventArgs
    {
        public ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// Shows the report: RefreshReport lays out a title and a read-only grid per data source
    /// holding a DataTable; Clear removes them.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private LocalReport m_oLocalReport = new LocalReport();

        public ReportViewer()
        {
            AutoScroll = true;
        }

        public event ReportErrorEventHandler ReportError;

        public LocalReport LocalReport
        {
            get { return m_oLocalReport; }
        }

        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowCredentialPrompts { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }

        /// <summary>Removes the report shown.</summary>
        public void Clear()
        {
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }
        }

        /// <summary>Shows the report again from the current data sources and parameters.</summary>
        public void RefreshReport()
        {
            Clear();
            try
            {
                // Docked to the top, so each control goes in front of the ones added before it:
                // add from the bottom up.
                List<Control> lstShown = new List<Control>();
                lstShown.Add(NewLabel(string.Join("  ", m_oLocalReport.Parameters
                    .Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Name + ": " + p.Value).ToArray())));
                foreach (string szName in m_oLocalReport.DataSources.Select(d => d.Name).Distinct())
                {
                    DataTable dt = m_oLocalReport.DataSources.Last(d => d.Name == szName).Value as DataTable;
                    if (dt == null)
                    {
                        continue;
                    }
                    lstShown.Add(NewLabel(string.Format("{0} ({1})", szName, dt.Rows.Count)));
                    DataGridView grid = new DataGridView();
                    grid.Dock = DockStyle.Top;
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.RowHeadersVisible = false;
                    grid.DataSource = dt;
                    grid.Height = grid.ColumnHeadersHeight + (dt.Rows.Count + 1) * grid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight;
                    lstShown.Add(grid);
                }
                for (int i = lstShown.Count - 1; i >= 0; i--)
                {
                    Controls.Add(lstShown[i]);
                }
            }
            catch (Exception ex)
            {
                ReportErrorEventHandler handler = ReportError;
                if (handler != null)
                {
                    handler(this, new ReportErrorEventArgs(ex));
                }
            }
        }

        private static Label NewLabel(string szText)
        {
            Label label = new Label();
            label.Dock = DockStyle.Top;
            label.AutoSize = false;
            label.Height = 20;
            label.Text = szText;
            return label;
        }
    }
}
