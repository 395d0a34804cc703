using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.ResourceManagement.Reporter;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// The report data of a web view: a resource of the session holds the report (its template with the parameters
    /// given, for the user) and all its data sets (the one named first among them); collecting it has the caching service prepare the data sets of the
    /// report, which the web view then queries (WebViewDataSourceService). Releasing the resource releases the
    /// prepared data.
    /// </summary>
    public class WebViewReportDataContextService : IWebViewReportDataContextService
    {
        /// <summary>
        /// Each poll of the preparation task waits 500 ms.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(500);
        private readonly IReportProvider _reportProvider;
        private readonly IWebViewSessionService _sessions;
        private readonly IChamberOfReportsClientFactory _clients;
        private readonly ICollectableResourceStorage<WebViewResourceKey, WebViewContextDto> _resources;

        public WebViewReportDataContextService(IReportProvider reportProvider, IWebViewSessionService sessions, IChamberOfReportsClientFactory clients,
            ICollectableResourceStorage<WebViewResourceKey, WebViewContextDto> resources)
        {
            _reportProvider = reportProvider;
            _sessions = sessions;
            _clients = clients;
            _resources = resources;
        }

        public async Task<ICollectableResource<WebViewContextDto>> GetOrCreateReportCollectableResource(Guid sessionId, Guid reportTemplateUid,
            string dataSetName, UserDetailsDto userDetails, bool isSharedReport, IReadOnlyDictionary<string, string> parameters,
            CancellationToken cancellationToken)
        {
            // The session is looked up before any report work; the result is not used.
            await _sessions.GetSession(sessionId);
            ReportHeaderDto header;
            await using (var context = new ReporterDbContext())
                header = await context.RsReportDefinitions.AsNoTracking().Where(d => d.Uid == reportTemplateUid)
                             .Select(d => new ReportHeaderDto(d.DisplayName, d.Description, d.Uid)).FirstOrDefaultAsync(cancellationToken)
                         ?? throw new ObjectNotFoundException($"Cannot find report template \"{reportTemplateUid}\"");
            var report = await _reportProvider.GetWebViewReportTemplate(header, null, parameters, cancellationToken);
            report.UpdateTimeZone();
            report.UpdateUserSid(userDetails?.Sid);
            // Time zone, user SID and parameters are applied before the data sets are read, so
            // each data set's info carries the given parameter values.
            await report.UpdateParameters(parameters);

            // Data set names must be unique; ToDictionary throws on a duplicate.
            var dataSets = report.Template.DataSets.ToDictionary(d => d.Name, d => report.GetDataSetInfo(d.Name));
            // A new id on every call, so each call makes its own resource under a new key.
            var resourceId = Guid.NewGuid();
            var webView = new WebViewContextDto(sessionId, resourceId, userDetails, report, report.GetReportParameters(), dataSets, []);
            // Collecting the resource runs Prepare. Releasing it asks the caching service to drop
            // the prepared data, without a token so the release is not cut short.
            return await _resources.GetResourceOrCreate(new WebViewResourceKey(resourceId), () => Task.FromResult<ICollectableResource<WebViewContextDto>>(
                new CollectableResource<WebViewContextDto>(sessionId, resourceId, webView,
                    token => Prepare(webView, token),
                    async () => await (await _clients.GetOrCreateClientAsync()).ReleaseResource(resourceId, CancellationToken.None))));
        }

        public async Task<ICollectableResource<WebViewContextDto>> GetReportCollectableResource(Guid reportTemplateId, Guid sessionId, Guid resourceId,
            UserDetailsDto userDetails, CancellationToken cancellationToken)
        {
            await _sessions.GetSession(sessionId);
            var resource = await _resources.GetResource(new WebViewResourceKey(resourceId));
            var context = resource?.GetContext();
            // A resource of another session or template gets the same not-found answer as a
            // missing one.
            if (context == null || context.SessionId != sessionId || context.TemplateId != reportTemplateId)
                throw new ObjectNotFoundException($"The report data \"{resourceId}\" of the session is not found");
            return resource;
        }

        /// <summary>Has the caching service prepare the report's data sets, and waits until it has.</summary>
        private async Task Prepare(WebViewContextDto webView, CancellationToken cancellationToken)
        {
            var client = await _clients.GetOrCreateClientAsync(cancellationToken);
            var task = await client.PrepareReportResourceAsync(new CreateReportResourceRequestDto(webView.SessionId, webView.ResourceId, webView.TemplateId,
                webView.Report.ReportModel.ReportDisplayName, webView.DataSets.Values.Select(ToDataSet).ToList(), []), cancellationToken);
            // Only Pending keeps polling. A canceled token ends the wait through Task.Delay.
            while (task.Status == AsyncTaskStatus.Pending)
            {
                await Task.Delay(PollInterval, cancellationToken);
                task = await client.GetAsyncTask(task.TaskId, cancellationToken);
            }

            // Canceled and Failed throw; any other final status counts as prepared.
            switch (task.Status)
            {
                case AsyncTaskStatus.Canceled:
                    throw new OperationCanceledException($"The preparation of the report data \"{webView.ResourceId}\" was canceled");
                case AsyncTaskStatus.Failed:
                    throw new InternalErrorException(task.Error ?? "The report data could not be prepared");
            }
        }

        private static ReportDataSetDto ToDataSet(WebViewDataSetInfo dataSet)
            => new(dataSet.DataSetName, (dataSet.Parameters ?? []).Select(p => KeyValuePair.Create(p.ParameterName, p.ParameterValue)).ToList());
    }
}
