// Stands in for Microsoft.Reporting.WebForms.ReportViewer (the SSRS viewer web control, a renderer): shows the report's parameters and data rows as tables.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);
    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);
    public delegate void PageNavigationEventHandler(object sender, PageNavigationEventArgs e);
    public delegate void BackEventHandler(object sender, BackEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath, IList<ReportParameterInfo> parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
        }

        public string ReportPath { get; }

        public IList<ReportParameterInfo> Parameters { get; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public class DrillthroughEventArgs : CancelEventArgs
    {
        public DrillthroughEventArgs(string reportPath, Report report)
        {
            ReportPath = reportPath;
            Report = report;
        }

        public string ReportPath { get; }

        public Report Report { get; }
    }

    public class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public class PageNavigationEventArgs : CancelEventArgs
    {
        public PageNavigationEventArgs(int newPage)
        {
            NewPage = newPage;
        }

        public int NewPage { get; }
    }

    public class BackEventArgs : CancelEventArgs
    {
        public BackEventArgs(Report parentReport)
        {
            ParentReport = parentReport;
        }

        public Report ParentReport { get; }
    }

    /// <summary>
    /// The viewer renders its report when the page renders: a local report from its definition and data
    /// sources, a server report as the report server's HTML. A failure is raised as ReportError; unhandled,
    /// its message is shown. The report is one page, and it is not kept between requests.
    /// </summary>
    public class ReportViewer : WebControl
    {
        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get; } = new LocalReport();

        public ServerReport ServerReport { get; } = new ServerReport();

        public int CurrentPage { get; set; } = 1;

        public bool AsyncRendering { get; set; }

        public bool EnableTelemetry { get; set; }

        public bool ShowParameterPrompts { get; set; } = true;

        public bool ShowPrintButton { get; set; } = true;

        public event DrillthroughEventHandler Drillthrough;
        public event ReportErrorEventHandler ReportError;
        public event PageNavigationEventHandler PageNavigation;
        public event CancelEventHandler ReportRefresh;
        public event BackEventHandler Back;
        public event EventHandler BookmarkNavigation;
        public event EventHandler DocumentMapNavigation;
        public event EventHandler Search;
        public event EventHandler Sort;
        public event EventHandler SubmittingDataSourceCredentials;
        public event EventHandler SubmittingParameterValues;
        public event EventHandler Toggle;

        private string _html;

        /// <summary>
        /// The report is rendered before the page renders, so that a page handling ReportError can still
        /// change what it shows. A viewer given no report shows nothing.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            try
            {
                if (ProcessingMode == ProcessingMode.Remote)
                    _html = ServerReport.ReportPath == null ? null : ServerReport.RenderHtml();
                else
                    _html = LocalReport.HasDefinition ? LocalReport.ToHtml() : null;
            }
            catch (Exception exception)
            {
                var args = new ReportErrorEventArgs(exception);
                ReportError?.Invoke(this, args);
                _html = args.Handled ? null : "<div class=\"report-error\">" + System.Net.WebUtility.HtmlEncode(exception.Message) + "</div>";
            }
        }

        protected override void RenderContents(HtmlTextWriter writer) => writer.Write(_html);
    }
}
