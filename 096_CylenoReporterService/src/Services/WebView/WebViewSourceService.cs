using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Service.Utilities.Interfaces;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services.WebView
{
    /// <summary>
    /// The report viewer's data: it has the report's data collected for a session (the caching service prepares
    /// it; the collection is a task whose id is the report data's resource id), then reads the sections and data
    /// sets of that data. A task or its data is the user's: another user finds neither.
    /// </summary>
    public class WebViewSourceService : IWebViewSourceService
    {
        private readonly IWebViewReportDataContextService _dataContexts;
        private readonly IWebViewSectionDataService _sections;
        private readonly IWebViewDataSourceService _dataSources;
        private readonly IWebViewReportService _reports;
        private readonly IBannersProvider _banners;
        private readonly ICollectableResourceStorage<Cyleno.Reporter.ResourceManagement.Reporter.WebViewResourceKey, WebViewContextDto> _resources;

        public WebViewSourceService(IWebViewReportDataContextService dataContexts, IWebViewSectionDataService sections, IWebViewDataSourceService dataSources,
            IReportProvider reports, IBannersProvider banners, ICollectableResourceStorage<Cyleno.Reporter.ResourceManagement.Reporter.WebViewResourceKey, WebViewContextDto> resources)
        {
            _dataContexts = dataContexts;
            _sections = sections;
            _dataSources = dataSources;
            _reports = reports;
            _banners = banners;
            _resources = resources;
        }

        public async Task<WebViewBannersInfo> GetReportBanners(Guid templateUid, ParameterValueInfo[] parameters, CancellationToken cancellationToken, int userId)
        {
            var values = Parameters(parameters);
            var report = await _reports.GetWebViewReportTemplate(await Header(templateUid, cancellationToken), null, values, cancellationToken);
            return await _banners.GetWebViewBanners(report.ReportModel, values, cancellationToken);
        }

        public async Task<AsyncTaskStatus> StartCachedReportDataCollectionTask(Guid templateUid, string dataSetName, int userId, WebViewDataCollectionRequest request,
            CancellationToken cancellationToken)
        {
            // A user missing from the database still gets details with their id, so ownership
            // checks apply to the resource.
            var resource = await _dataContexts.GetOrCreateReportCollectableResource(request.Session.SessionId, templateUid, dataSetName, await User(userId, cancellationToken),
                false, Parameters(request.Parameters), cancellationToken);
            // ForceUpdate drops data that was already collected, failed or canceled, so collection
            // starts again. A collection not started or still running is left as it is.
            if (request.ForceUpdate && (await resource.GetCollectionResult()).Status is not (ResourceStatus.None or ResourceStatus.Collecting))
                await _resources.ReleaseResource(resource.ResourceId);
            // The collection goes on after the request that started it.
            await resource.CollectResource(CancellationToken.None);
            // The status is read right after collection starts, so it may still show Running.
            return await Status(resource);
        }

        public async Task<AsyncTaskStatus> ReportDataCollectionTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken)
            => await Status(await Resource(taskId, userId));

        public async Task<IPage<object>> GetCollectedReportSectionData(Guid templateUid, string sectionId, int userId, WebViewDataRequest request, CancellationToken cancellationToken)
        {
            var resource = await Collected(templateUid, userId, request, cancellationToken);
            return await _sections.GetPaginatedSectionData(sectionId, resource, request.Query.ToQuery(), cancellationToken);
        }

        /// <summary>The data of a report nested in another: collected within the parent's data.</summary>
        public async Task<AsyncTaskStatus> StartReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, ReportDataPreparationRequest request,
            CancellationToken cancellationToken)
        {
            // The parent must be the user's. The nested data takes the parent's session, user and
            // parameters.
            var parent = await Resource(request.ParentResourceId, userId);
            var context = parent.GetContext();
            var nested = await _dataContexts.GetOrCreateReportCollectableResource(context.SessionId, templateUid, dataSetName, context.UserDetailsDto, false,
                context.Parameters, cancellationToken);
            (parent as CollectableResource<WebViewContextDto>)?.AddNested(nested);
            await nested.CollectResource(CancellationToken.None);
            return await Status(nested);
        }

        /// <summary>
        /// A cached preparation is a plain collection without ForceUpdate.
        /// </summary>
        public Task<AsyncTaskStatus> StartCachedReportDataSetPreparationTask(Guid templateUid, string dataSetName, int userId, CachedReportDataPreparationRequest request,
            CancellationToken cancellationToken)
            => StartCachedReportDataCollectionTask(templateUid, dataSetName, userId,
                new WebViewDataCollectionRequest { Parameters = request.Parameters, Session = request.Session }, cancellationToken);

        public async Task<IPage<object>> GetCollectedReportData(Guid templateUid, string dataSetName, int userId, WebViewDataRequest request, CancellationToken cancellationToken)
        {
            var resource = await Collected(templateUid, userId, request, cancellationToken);
            var info = resource.GetContext().DataSets.TryGetValue(dataSetName, out var dataSet)
                ? dataSet
                : throw new ObjectNotFoundException($"The report has no data set \"{dataSetName}\"");
            return await _dataSources.GetWebViewReportPagedData(resource, info, null, null, request.Query.ToQuery(), cancellationToken);
        }

        /// <summary>The next rows of the report data's main data set, from the request's offset.</summary>
        public async Task<IReadOnlyList<object>> ForwardReadPreparedReportDataSet(int userId, int batchSize, WebViewDataRequest request, CancellationToken cancellationToken)
        {
            // The nested resource, when named, is read instead of the parent.
            var resource = await Resource(request.NestedResourceId ?? request.ResourceId, userId);
            // Takes the first of the context's data sets; a report with none throws.
            var info = resource.GetContext().DataSets.Values.FirstOrDefault() ?? throw new ObjectNotFoundException("The report has no data set");
            var query = request.Query.ToQuery() ?? new SortAndFind.Abstractions.SortAndFindQuery();
            // The batch size replaces any limit the query carried; the request's offset stays.
            query.Limit = batchSize;
            return (await _dataSources.GetWebViewReportPagedData(resource, info, null, null, query, cancellationToken)).Items.ToList();
        }

        private async Task<ICollectableResource<WebViewContextDto>> Collected(Guid templateUid, int userId, WebViewDataRequest request, CancellationToken cancellationToken)
        {
            // The resource must belong to the request's session and template.
            var resource = await _dataContexts.GetReportCollectableResource(templateUid, request.Session.SessionId, request.ResourceId, null, cancellationToken);
            // Ownership is checked on the parent before any nested resource is taken.
            Owned(resource, userId);
            if (request.NestedResourceId is { } nested)
                resource = resource.GetNestedResource(nested);
            // Waits for collection to end. Any state but Ready throws.
            var result = await resource.WaitCollectReady(cancellationToken);
            return result.Status == ResourceStatus.Ready ? resource : throw Failure(result);
        }

        private async Task<ICollectableResource<WebViewContextDto>> Resource(Guid resourceId, int userId)
        {
            var resource = await _resources.GetResource(resourceId) ?? throw new ObjectNotFoundException($"Task \"{resourceId}\" is not found");
            Owned(resource, userId);
            return resource;
        }

        private static void Owned(ICollectableResource<WebViewContextDto> resource, int userId)
        {
            // A resource without a user id is open to any user. Another user's gets the same
            // not-found answer as a missing one.
            if (resource.GetContext().UserDetailsDto?.Id is { } owner && owner != userId)
                throw new ObjectNotFoundException($"Task \"{resource.ResourceId}\" is not found");
        }

        private static async Task<AsyncTaskStatus> Status(ICollectableResource<WebViewContextDto> resource)
        {
            var result = await resource.GetCollectionResult();
            return new AsyncTaskStatus
            {
                Id = resource.ResourceId,
                State = result.Status switch
                {
                    ResourceStatus.Ready => AsyncTaskState.Completed,
                    ResourceStatus.Error => AsyncTaskState.Failed,
                    ResourceStatus.Canceled or ResourceStatus.Deleted => AsyncTaskState.Canceled,
                    ResourceStatus.Collecting => AsyncTaskState.Running,
                    _ => AsyncTaskState.Idle
                },
                Result = result.Status == ResourceStatus.Error ? Failure(result).Message : resource.ResourceId
            };
        }

        private static Exception Failure(IResourceCollectionResult result)
            => result.Exception as BaseUiException ?? new InternalErrorException(result.Exception?.Message ?? $"The report data is {result.Status}");

        private static IReadOnlyDictionary<string, string> Parameters(IEnumerable<ParameterValueInfo> parameters)
            => (parameters ?? []).Where(p => p?.Name != null).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => Convert.ToString(g.Last().Value));

        private static async Task<ReportHeaderDto> Header(Guid templateUid, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await context.RsReportDefinitions.AsNoTracking().Where(d => d.Uid == templateUid)
                       .Select(d => new ReportHeaderDto(d.DisplayName, d.Description, d.Uid)).FirstOrDefaultAsync(cancellationToken)
                   ?? throw new ObjectNotFoundException($"Cannot find report template \"{templateUid}\"");
        }

        private static async Task<UserDetailsDto> User(int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The display name falls back to the login name. An unknown user gets only the id.
            return await context.CommonUsers.AsNoTracking().Where(u => u.Id == userId).Select(u => new UserDetailsDto(u.Id, u.DisplayName ?? u.Name, u.Sid))
                .FirstOrDefaultAsync(cancellationToken) ?? new UserDetailsDto(userId, null, null);
        }
    }
}
