using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.WebView.Generation;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewReportsGenerationService in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewReportsGenerationService : IWebViewReportsGenerationService
    {
        public Task<IPage<ReportGenerationInfo, object>> GetReportGenerations(int userId, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task CleanupGenerations(int userId) => throw new NotSupportedException("not part of this build");
    }
}
