// Stand-in for the report viewer (Microsoft.Reporting.WinForms): the local report, its data
// sources and parameters. No report definition (.rdlc) is read; ReportViewer shows each data
// source as a table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// The report of a ReportViewer: its named data sources and parameter values.
    /// </summary>
    public class LocalReport
    {
        private ReportDataSourceCollection m_oDataSources = new ReportDataSourceCollection();
        private List<ReportParameter> m_lstParameters = new List<ReportParameter>();

        public ReportDataSourceCollection DataSources
        {
            get { return m_oDataSources; }
        }

        /// <summary>Name of the report definition; kept, not read.</summary>
        public string ReportEmbeddedResource { get; set; }

        /// <summary>Sets each parameter, replacing an earlier value of the same name.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                m_lstParameters.RemoveAll(p => p.Name == parameter.Name);
                m_lstParameters.Add(parameter);
            }
        }

        internal IList<ReportParameter> Parameters
        {
            get { return m_lstParameters; }
        }
    }

    /// <summary>
    /// Data sources in the order added. Several may carry one name: the last one added counts.
    /// </summary>
    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>
    /// A named data set of the report; Value is a DataTable.
    /// </summary>
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// A named report parameter with its value.
    /// </summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        internal string Value { get; private set; }
    }
}
