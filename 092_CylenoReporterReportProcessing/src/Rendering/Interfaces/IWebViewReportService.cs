/*
 * Fetches a web view report's layout or full report by id, and builds a report template from a
 * header, a layout and string parameters.
 */
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

public interface IWebViewReportService
{
    Task<WebViewLayoutInfo> GetWebViewReportLayout(int reportId, CancellationToken cancellationToken);

    Task<WebViewReport> GetWebViewReport(int reportId, CancellationToken cancellationToken);

    /// <summary>
    /// Parameters arrive as read-only string key-value pairs.
    /// </summary>
    Task<WebViewReport> GetWebViewReportTemplate(
        ReportHeaderDto reportHeader,
        WebViewLayoutInfo layoutConfiguration,
        IReadOnlyDictionary<string, string> parameters,
        CancellationToken cancellationToken);
}
