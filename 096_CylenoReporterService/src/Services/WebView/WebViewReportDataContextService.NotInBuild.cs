using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Service;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// IWebViewReportDataContextService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class WebViewReportDataContextService : IWebViewReportDataContextService
    {
        public Task<ICollectableResource<WebViewContextDto>> GetOrCreateReportCollectableResource(Guid sessionId, Guid reportTemplateUid, string dataSetName, UserDetailsDto userDetails, bool isSharedReport, IReadOnlyDictionary<string, string> parameters, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ICollectableResource<WebViewContextDto>> GetReportCollectableResource(Guid reportTemplateId, Guid sessionId, Guid resourceId, UserDetailsDto userDetails, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
