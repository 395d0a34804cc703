/*
 * Renders a report to a chosen export format and output; instances must be disposed.
 */
using Cyleno.Reporter.Shared.Infos.WebView;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

public interface IWebViewReportRenderer : IDisposable
{
    public Task<WebViewRenderResult> Render(WebViewExportFormats format, string output, CancellationToken cancel = default);
}
