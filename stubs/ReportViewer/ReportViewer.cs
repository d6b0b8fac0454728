// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which NuGet does not serve here;
// a report renderer is not rebuilt. Only what FormReportParametrizacaoTIIE_01 calls.
// RefreshReport loads the definition that LocalReport.ReportEmbeddedResource names from the assembly
// that named it (a wrong name fails, as with the real control), checks that every data set it declares
// has a data source and that every parameter given is declared, then shows the parameters and the rows
// of the data sources as plain text instead of the report's layout.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox txtReport = new TextBox();
        private readonly LocalReport localReport = new LocalReport();

        public ReportViewer()
        {
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.WordWrap = false;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Dock = DockStyle.Fill;
            txtReport.Font = new Font(FontFamily.GenericMonospace, 9);
            Controls.Add(txtReport);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public void RefreshReport()
        {
            // Renders synchronously here, so any definition error is thrown out of RefreshReport.
            // The real control processes the report in the background and shows such errors inside
            // the viewer.
            txtReport.Text = localReport.Render();
        }
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;
        private Assembly reportAssembly;
        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                reportAssembly = Assembly.GetCallingAssembly();
            }
        }

        public IList<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public void SetParameters(IEnumerable<ReportParameter> newParameters)
        {
            foreach (ReportParameter p in newParameters)
            {
                parameters.RemoveAll(old => old.Name == p.Name);
                parameters.Add(p);
            }
        }

        internal string Render()
        {
            XDocument definition;
            using (var stream = reportAssembly == null ? null : reportAssembly.GetManifestResourceStream(reportEmbeddedResource ?? ""))
            {
                if (stream == null)
                    throw new InvalidOperationException("The report definition for report '" + reportEmbeddedResource + "' has not been specified.");
                definition = XDocument.Load(stream);
            }
            XNamespace ns = definition.Root.Name.Namespace;

            var declared = definition.Descendants(ns + "ReportParameter").Select(e => (string)e.Attribute("Name")).ToList();
            foreach (ReportParameter p in parameters)
            {
                if (!declared.Contains(p.Name))
                    throw new InvalidOperationException("The report parameter '" + p.Name + "' is not declared by the report definition.");
            }

            var text = new StringBuilder();
            foreach (ReportParameter p in parameters)
                text.AppendLine(p.Name + ": " + string.Join(", ", p.Values));
            foreach (XElement dataSet in definition.Descendants(ns + "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = dataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
                var fields = dataSet.Descendants(ns + "DataField").Select(e => e.Value).ToList();
                text.AppendLine();
                // This stub only works when Value is a DataTable. The real LocalReport also
                // accepts other sources, such as an IEnumerable or a BindingSource.
                foreach (DataRow row in ((DataTable)source.Value).Rows)
                    text.AppendLine(string.Join(" | ", fields.Select(f => Convert.ToString(row[f]))));
            }
            return text.ToString();
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }
        public IList<string> Values { get; private set; }
    }
}
