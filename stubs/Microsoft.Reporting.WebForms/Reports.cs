// Stands in for Microsoft.Reporting.WebForms (the SSRS ReportViewer control's reports): definitions, data sources and parameters kept, rendered by this stand-in as tables (no renderer).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public abstract class Report
    {
        public virtual string DisplayName { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>A parameter handed to a drill-through report.</summary>
    public class ReportParameter
    {
        public ReportParameter(string name, params string[] values)
        {
            Name = name;
            Values.AddRange(values);
        }

        public string Name { get; set; }

        public StringCollection Values { get; } = new StringCollection();
    }

    /// <summary>A parameter of a report being processed, as a sub report gets it.</summary>
    public class ReportParameterInfo
    {
        public string Name { get; set; }

        public IList<string> Values { get; set; } = new List<string>();
    }

    public class Warning
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public string ObjectName { get; set; }

        public string ObjectType { get; set; }

        public Severity Severity { get; set; }
    }

    public enum Severity
    {
        Warning,
        Error
    }

    /// <summary>
    /// A report processed in this process from its definition and the data sources the caller adds.
    /// </summary>
    public class LocalReport : Report, IDisposable
    {
        private string _definition;

        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public bool EnableHyperlinks { get; set; }

        public bool IsDrillthroughReport { get; internal set; }

        public IList<ReportParameter> OriginalParametersToDrillthrough { get; internal set; } = new List<ReportParameter>();

        public IDictionary<string, string> SubreportDefinitions { get; } = new Dictionary<string, string>();

        public void LoadReportDefinition(TextReader definition) => _definition = definition.ReadToEnd();

        public void LoadSubreportDefinition(string reportName, TextReader definition) => SubreportDefinitions[reportName] = definition.ReadToEnd();

        /// <summary>Processing has no sandbox here: expressions are not evaluated.</summary>
        public void SetBasePermissionsForSandboxAppDomain(PermissionSet permissions)
        {
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// HTML (any HTML or MHTML format), CSV or XML of the parameters and data rows; other formats
        /// need the renderer, which this stand-in is not.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            streams = new string[0];
            warnings = new Warning[0];
            encoding = "utf-8";
            var tables = Tables().ToList();
            if (format.StartsWith("HTML", StringComparison.OrdinalIgnoreCase) || format.StartsWith("MHTML", StringComparison.OrdinalIgnoreCase))
            {
                (mimeType, fileNameExtension) = ("text/html", "html");
                return Encoding.UTF8.GetBytes(ToHtml());
            }
            if (format.Equals("CSV", StringComparison.OrdinalIgnoreCase))
            {
                (mimeType, fileNameExtension) = ("text/csv", "csv");
                return Encoding.UTF8.GetBytes(RdlTables.Csv(tables));
            }
            if (format.Equals("XML", StringComparison.OrdinalIgnoreCase))
            {
                (mimeType, fileNameExtension) = ("text/xml", "xml");
                var set = new DataSet(DisplayName ?? "Report");
                foreach (var table in tables)
                    set.Tables.Add(table.Value.Copy());
                return Encoding.UTF8.GetBytes(set.GetXml());
            }
            throw new ArgumentOutOfRangeException(nameof(format), format, $"The rendering extension '{format}' is not available in this stand-in.");
        }

        internal bool HasDefinition => _definition != null;

        internal string ToHtml()
        {
            var rdl = RdlTables.Parse(_definition ?? throw new InvalidOperationException("A report definition has not been specified"));
            return RdlTables.Html(DisplayName, RdlTables.Parameters(rdl), Tables());
        }

        private IEnumerable<KeyValuePair<string, DataTable>> Tables()
            => DataSources.Select(d => new KeyValuePair<string, DataTable>(d.Name, d.Value as DataTable ?? new DataTable(d.Name)));

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A report published on a report server, which renders it; the viewer shows the server's HTML.
    /// </summary>
    public class ServerReport : Report
    {
        public Uri ReportServerUrl { get; set; }

        public IReportServerCredentials ReportServerCredentials { get; set; }

        public int Timeout { get; set; } = 600000;

        public string ReportPath { get; set; }

        internal string RenderHtml()
        {
            var result = ReportServerCall.Invoke(new Uri(ReportServerUrl.AbsoluteUri.TrimEnd('/') + "/ReportExecution2005.asmx"),
                ReportServerCredentials?.NetworkCredentials, Timeout, "Render", new { Report = ReportPath, Format = "HTML4.0" });
            return Encoding.UTF8.GetString(Convert.FromBase64String((string)result["Result"]));
        }
    }

    /// <summary>The credentials the viewer gives the report server.</summary>
    public interface IReportServerCredentials
    {
        ICredentials NetworkCredentials { get; }
    }

    /// <summary>An error the report server answered with (its rs* code).</summary>
    public class ReportServerException : Exception
    {
        public ReportServerException(string message, string errorCode, Exception innerException = null)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }
}
