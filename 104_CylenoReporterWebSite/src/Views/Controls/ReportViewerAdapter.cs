using Microsoft.Reporting.WebForms;

namespace Cyleno.Reporter.WebSite.Views.Controls
{
    /// <summary>
    /// The report page's viewer: the ReportViewer control, whose events the page handles with the viewer
    /// as sender.
    /// </summary>
    public class ReportViewerAdapter : ReportViewer
    {
    }
}
