using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Infos.WebView.Generation;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// The reports a user's web view exports generated.
    /// </summary>
    public interface IWebViewReportsGenerationService
    {
        Task<FileResourceContext> GenerateReport(ReportHeaderDto reportHeader, System.Guid resourceId, WebViewSessionInfo session,
            WebViewLayoutInfo layoutConfiguration, WebViewExportInfo exportConfiguration, int userId, int? sharedReportId, CancellationToken cancellationToken);

        /// <summary>
        /// Generations are paged per user.
        /// </summary>
        Task<IPage<ReportGenerationInfo, object>> GetReportGenerations(int userId, SortAndFindQuery query, CancellationToken cancellationToken);

        /// <summary>
        /// Takes no cancellation token, unlike the other members.
        /// </summary>
        Task CleanupGenerations(int userId);
    }
}
