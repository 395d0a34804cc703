using System;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IReportProvider in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportProvider : IReportProvider
    {
        public Task<WebViewLayoutInfo> GetWebViewReportLayout(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<WebViewReport> GetWebViewReport(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<WebViewReport> GetWebViewReportTemplate( ReportHeaderDto reportHeader, WebViewLayoutInfo layoutConfiguration, IReadOnlyDictionary<string, string> parameters, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
