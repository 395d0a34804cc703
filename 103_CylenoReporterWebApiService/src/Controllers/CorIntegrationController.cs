using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Filters;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Shared.AsyncTasks;
using System.IO.Compression;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Endpoints for the reporting cache integration under the "cor" route, served for API versions
    /// 2.2 and 2.3. Every action also needs an authenticated caller and passes the role and licence
    /// filters declared on it.
    /// </summary>
    [Authorize]
    [Route("cor")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class CorIntegrationController : BaseController
    {
        private readonly IWebViewSourceService _webViewSourceService;
        private readonly ICorIntegrationManager _corIntegrationManager;
        private readonly ILogger _logger;

        public CorIntegrationController(IWebViewSourceService webViewSourceService, ICorIntegrationManager corIntegrationManager)
        {
            _webViewSourceService = webViewSourceService;
            _corIntegrationManager = corIntegrationManager;
            // The logger comes from LogProvider, not from the constructor, so it is not replaced
            // by dependency injection.
            this._logger = LogProvider.GetLogger();
        }

        /// <summary>
        /// Start task to prepare collected report data.
        /// Returns task status. Use Uid of returned AsyncTaskStatus to track preparation process status.
        /// </summary>
        /// <param name="templateUid">The report template identifier.</param>
        /// <param name="dataSetName">The name of the report datasource.</param>
        /// <param name="request">Begin time filter value and additional parameters.</param>
        /// <returns>Task status.</returns>
        [HttpPost]
        [Route("report/tasks/{templateUid:guid}/dataset/{dataSetName}/start")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(
            AccessTokenRole.ReportsView,
            AccessTokenRole.ReportsEdit,
            AccessTokenRole.ReportsViewData,
            AccessTokenRole.ExternalResources,
            AccessTokenRole.NativeDataSources,
            AccessTokenRole.NativeAlarms)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> PostReportDataCollectionTask(
            Guid templateUid,
            string dataSetName,
            [FromBody] ReportDataPreparationRequest request)
        {
            // UserId and RequestCancel come from BaseController. The returned status Uid is what
            // GetReportDataCollectionStatus expects as taskId.
            var result = await _webViewSourceService.StartReportDataSetPreparationTask(
                templateUid,
                dataSetName,
                UserId,
                request,
                RequestCancel);

            return Ok(result);
        }

        /// <summary>
        /// Start task to prepare collected report data using cached entity instances.
        /// Returns task status. Use Uid of returned AsyncTaskStatus to track preparation process status.
        /// </summary>
        /// <param name="templateUid">The report template identifier.</param>
        /// <param name="dataSetName">The name of the report datasource.</param>
        /// <param name="request">Skip VM Templates filter value and cached entity instances data.</param>
        /// <returns>Task status.</returns>
        [HttpPost]
        [Route("report/tasks/{templateUid:guid}/cachedDataset/{dataSetName}/start")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(
            AccessTokenRole.ReportsView,
            AccessTokenRole.ReportsEdit,
            AccessTokenRole.ReportsViewData,
            AccessTokenRole.ExternalResources,
            AccessTokenRole.NativeDataSources,
            AccessTokenRole.NativeAlarms)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> PostCachedReportDataCollectionTask(
            Guid templateUid,
            string dataSetName,
            [FromBody] CachedReportDataPreparationRequest request)
        {
            // Same flow as the plain dataset start, but the request carries cached entity
            // instances. Its status is polled through the same status route.
            var result = await _webViewSourceService.StartCachedReportDataSetPreparationTask(
                templateUid,
                dataSetName,
                UserId,
                request,
                RequestCancel);

            return Ok(result);
        }

        /// <summary>
        /// Returns data collection task status.
        /// </summary>
        /// <param name="taskId">The task identifier.</param>
        /// <returns>Task status.</returns>
        [HttpGet]
        [Route("report/tasks/{taskId:guid}/status")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(
            AccessTokenRole.ReportsView,
            AccessTokenRole.ReportsEdit,
            AccessTokenRole.ReportsViewData,
            AccessTokenRole.ExternalResources,
            AccessTokenRole.NativeDataSources,
            AccessTokenRole.NativeAlarms,
            AccessTokenRole.DataProcessing)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> GetReportDataCollectionStatus(Guid taskId)
        {
            // UserId is passed with the task id, so the status lookup is made in the context of
            // the calling user.
            var result = await _webViewSourceService.ReportDataCollectionTaskStatus(
                taskId,
                UserId,
                RequestCancel);

            return Ok(result);
        }

        /// <summary>
        ///  Returns report data sample using configured caching tables with prepared report data for the specified time zone.
        /// </summary>
        /// <param name="templateUid">The report template identifier.</param>
        /// <param name="dataSetName">The name of the report datasource.</param>
        /// <param name="request">Report data sample generating parameters.</param>
        /// <returns>Generic datasource page data.</returns>
        [HttpPost]
        [Route("report/tasks/{templateUid:guid}/dataset/{dataSetName}/data")]
        [SwaggerResponse(200, "Success", typeof(Page<object>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(
            AccessTokenRole.ReportsView,
            AccessTokenRole.ReportsEdit,
            AccessTokenRole.ReportsViewData,
            AccessTokenRole.ExternalResources,
            AccessTokenRole.NativeDataSources,
            AccessTokenRole.NativeAlarms)]
        public async Task<IActionResult> GetReportData(
            Guid templateUid,
            string dataSetName,
            [FromBody] WebViewDataRequest request)
        {
            // The request decides the page that is returned. Unlike the stream endpoint, the whole
            // page is built before it is serialized.
            var page = await _webViewSourceService.GetCollectedReportData(templateUid, dataSetName, UserId, request, RequestCancel);

            return Ok(page);
        }

        /// <summary>
        ///  Returns report data sample using configured caching tables with prepared report data for the specified time zone.
        /// </summary>
        /// <param name="batchSize">Batch size value.</param>
        /// <param name="request">Report data sample generating parameters.</param>
        /// <returns>Generic datasource page data.</returns>
        [HttpPost]
        [Route("report/tasks/read/{batchSize}")]
        [SwaggerResponse(200, "Success", typeof(IReadOnlyCollection<object>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> GetReportData2(int batchSize, [FromBody] WebViewDataRequest request)
        {
            // batchSize is taken from the route as given and passed on without a range check here.
            // Each call returns the next batch for the same request, as the stream endpoint relies
            // on.
            var page = await _webViewSourceService.ForwardReadPreparedReportDataSet(UserId, batchSize, request, RequestCancel);

            return Ok(page);
        }

        /// <summary>
        /// Returns prepared report data using configured caching tables with prepared report data for the specified time zone. Response compression disabled.
        /// </summary>
        /// <param name="request">Report data sample generating parameters.</param>
        /// <returns>Array of report data objects.</returns>
        [HttpPost]
        [Route("report/tasks/read/stream")]
        [SwaggerResponse(200, "Success", typeof(IAsyncEnumerable<object>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task GetReportData3([FromBody] WebViewDataRequest request)
        {
            // Fixed batch size for each read from the service. A smaller value means more round
            // trips; a larger one keeps more objects in memory for each page.
            const int batchSize = 4096;
            var totalCount = 0;
            var serializerOptions = new JsonSerializerOptions
            {
                WriteIndented = false,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault
            };

            // To avoid having huge amount of objects preserved in ram, json is being serialized progressively.
            await using var zipStream = new GZipStream(Response.Body, CompressionLevel.NoCompression);
            // leaveOpen keeps the gzip stream alive when the writer is disposed. The using
            // declarations dispose in reverse order, so the writer flushes first and the gzip
            // stream writes its trailer last.
            await using var textWriter = new StreamWriter(zipStream, System.Text.Encoding.UTF8, leaveOpen: true);

            // The array is opened before any read, so when the first read is empty the response
            // body is "[]".
            await textWriter.WriteAsync("[");

            do
            {
                // The same user, batch size and request are passed on every pass. Progress through
                // the data set is therefore held by the service, not by this loop.
                var page = await _webViewSourceService.ForwardReadPreparedReportDataSet(UserId, batchSize, request, RequestCancel);

                foreach (object data in page)
                {
                    // This is true for every item after the very first one written, including the
                    // first item of each later page, so items are always separated by exactly one
                    // comma.
                    if (totalCount > 0)
                    {
                        await textWriter.WriteAsync(",");
                    }

                    // Each object is serialized on its own, so only one batch is held in memory at
                    // a time. WhenWritingDefault drops null and default-valued members from every
                    // item.
                    await textWriter.WriteAsync(JsonSerializer.Serialize(data, serializerOptions));
                    totalCount++;
                }
                // Setting the count to this page's size ends the loop once a read returns no rows.
                // A non-zero value also makes the first item of the next page get a leading comma.
                // Example: pages of 4096, 4096, 1000 and 0 rows give four reads and 9192 items.
                totalCount = page.Count;

                // Freeing up response buffers that could be sent
                await textWriter.FlushAsync();

            } while (totalCount > 0);

            // The closing bracket is written only after an empty page, after the final flush of
            // the loop.
            await textWriter.WriteAsync("]");

            // This flush pushes the closing bracket into the gzip stream before disposal writes
            // the trailer.
            await textWriter.FlushAsync();
        }

        /// <summary>
        /// Get integration configuration.
        /// </summary>
        /// <returns>Configuration.</returns>
        [HttpGet]
        [Route("configuration")]
        [UsedForIntegration("COR")]
        [SwaggerResponse(200, "Success", typeof(CorConfigurationInfo))]
        [SwaggerResponse(403)]
        [IgnoreSignature]
        [IgnoreLockAccess]
        [AllowWithoutSync]
        [AllowRoles(AccessTokenRole.ReportsView, AccessTokenRole.DataProcessing)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        public async Task<IActionResult> GetConfiguration()
        {
            // This action skips the signature, lock-access and sync checks through its attributes,
            // so it can be called before the others are available.
            var configurationInfo = await _corIntegrationManager.GetConfigurationData(RequestCancel);

            return Ok(configurationInfo);
        }

        /// <summary>
        /// Gets backup servers.
        /// </summary>
        /// <param name="query">data paging state.</param>
        /// <returns>Backup servers.</returns>
        [HttpGet]
        [Route("backupServers")]
        [UsedForIntegration("COR")]
        [SwaggerResponse(200, "Success", typeof(Page<BackupServerShortInfo>))]
        [SwaggerResponse(403)]
        [AllowRoles(AccessTokenRole.ReportsView, AccessTokenRole.DataProcessing)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        public async Task<IActionResult> GetBackupServers([FromQuery] SortAndFindQueryModel? query = null)
        {
            // query is optional and may be null when no query string values are bound. It is
            // converted as is into the sort-and-find request.
            var dataoRequest = query.ToQuery();

            // Guid.Empty is passed as the first argument on every call from this endpoint.
            var backupServers = await _corIntegrationManager.GetBackupServersData(Guid.Empty, dataoRequest, RequestCancel);

            return Ok(backupServers);
        }

        /// <summary>
        /// Returns COR resource tasks data.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        /// <returns>Resource task status.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/businessView/start")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> StartBusinessViewDataPreparationTask(Guid sessionUid)
        {
            // Resource tasks are keyed by sessionUid. The matching data endpoint reads results for
            // the same session, and ResourceRelease frees it.
            var taskStatus = await _corIntegrationManager.StartBusinessViewDataPreparationTask(
                sessionUid,
                UserId,
                RequestCancel);

            return Ok(taskStatus);
        }

        /// <summary>
        /// Returns COR resource tasks data.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        /// <returns>Resource task status.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/viTreeData/start")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> StartViTreeDataPreparationTask(Guid sessionUid)
        {
            var taskStatus = await _corIntegrationManager.StartViTreeDataPreparationTask(
                sessionUid,
                UserId,
                RequestCancel);

            return Ok(taskStatus);
        }

        /// <summary>
        /// Returns COR resource tasks data.
        /// </summary>
        /// <param name="sessionUid">Session uid.</param>
        /// <returns>Resource task status.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/repositoryMultiplier/start")]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> StartRepositoryMultiplierPreparationTask(Guid sessionUid)
        {
            var taskStatus = await _corIntegrationManager.StartRepositoryMultiplierPreparationTask(
                sessionUid,
                UserId,
                RequestCancel);

            return Ok(taskStatus);
        }

        /// <summary>
        /// Releases COR resource.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/release")]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> ResourceRelease(Guid sessionUid)
        {
            // Releases the server-side resource held for the session. Data reads for that
            // sessionUid are expected to happen before this call.
            await _corIntegrationManager.ReleaseRestResource(sessionUid, RequestCancel);

            return Ok();
        }

        /// <summary>
        /// Returns COR resource tasks data.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        /// <param name="batchSize">Batch size value.</param>
        /// <returns>Business view items.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/businessView/data")]
        [SwaggerResponse(200, "Success", typeof(IReadOnlyCollection<BusinessViewItem>))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> GetBusinessViewData(Guid sessionUid, [FromQuery] int batchSize)
        {
            // batchSize is a query value passed on unchecked. Each call returns up to that many
            // business view items for the session.
            var businessViewData = await _corIntegrationManager.GetBusinessViewData(
                sessionUid,
                batchSize,
                RequestCancel);

            return Ok(businessViewData);
        }

        /// <summary>
        /// Returns Cyleno ONE VI Tree items.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        /// <param name="batchSize">Batch size value.</param>
        /// <returns>VI Tree data.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/viTreeData/data")]
        [SwaggerResponse(200, "Success", typeof(IReadOnlyCollection<VITreeItem>))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> GetViTreeData(Guid sessionUid, [FromQuery] int batchSize)
        {
            var viTreeData = await _corIntegrationManager.GetViTreeData(sessionUid, batchSize, RequestCancel);

            return Ok(viTreeData);
        }

        /// <summary>
        /// Returns Cyleno ONE Repository Multipliers.
        /// </summary>
        /// <param name="sessionUid">Session Uid of reporting resource.</param>
        /// <param name="batchSize">Batch size value.</param>
        /// <returns>Repository Multipliers.</returns>
        [HttpPost]
        [Route("report/resourceTasks/{sessionUid:guid}/cachedDataset/repositoryMultipliers/data")]
        [SwaggerResponse(200, "Success", typeof(IReadOnlyCollection<RepositoryMultiplierItem>))]
        [SwaggerResponse(403)]
        [UsedForIntegration("COR")]
        [SwaggerOperation(Tags = new[] { "Reporting Caching Integration" })]
        [AllowRoles(AccessTokenRole.ReportsView)]
        [AllowLicense(LicenseType.Professional, LicenseType.Ltsp, LicenseType.Ms)]
        public async Task<IActionResult> GetRepositoryMultipliersData(Guid sessionUid, [FromQuery] int batchSize)
        {
            // The variable name is reused from GetViTreeData, but it holds repository multiplier
            // items.
            var viTreeData = await _corIntegrationManager.GetRepositoryMultiplierData(sessionUid, batchSize, RequestCancel);

            return Ok(viTreeData);
        }
    }
}
