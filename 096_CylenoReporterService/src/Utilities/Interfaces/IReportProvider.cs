using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Interfaces
{
    /// <summary>
    /// The web-view reports and report templates that MelneRioReportService builds and hands to 092's
    /// WebViewRenderer as its report service.
    /// </summary>
    public interface IReportProvider : IWebViewReportService
    {
    }
}
