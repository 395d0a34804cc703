using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.Service.Utilities.Interfaces
{
    /// <summary>
    /// The collectable data contexts of web-view reports, as MelneRioReportService asks for them: one made
    /// (or found) for a session and a report template, or the one a web view has already made.
    /// </summary>
    public interface IWebViewReportDataContextService
    {
        Task<ICollectableResource<WebViewContextDto>> GetOrCreateReportCollectableResource(Guid sessionId, Guid reportTemplateUid,
            string dataSetName, UserDetailsDto userDetails, bool isSharedReport, IReadOnlyDictionary<string, string> parameters,
            CancellationToken cancellationToken);

        Task<ICollectableResource<WebViewContextDto>> GetReportCollectableResource(Guid reportTemplateId, Guid sessionId, Guid resourceId,
            UserDetailsDto userDetails, CancellationToken cancellationToken);
    }
}
