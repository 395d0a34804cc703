/*
 * Runs one report-creation job: it builds a reader over the reporter service and hands it to a
 * dynamic repository that creates the cached report resource. Composite reports, recognised by a
 * fixed template id, go through a separate repository call and register no section progress. For
 * other reports the job first registers a live view of the reader's ready sections with the async
 * task manager. It then passes dataset names with their parameters to the repository, which pulls
 * rows through the reader.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Constants;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Constants;
using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.DataSetPreparation;

internal class ReportResourceCreationJob : ITaskJob
{
    private readonly IReporterClient _reporterClient;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly IAsyncTaskManager _asyncTaskManager;
    private readonly DataSetPreparationConfiguration _settings;
    private readonly CreateReportResourceRequestDto _resourceRequest;
    private readonly TempTableStateLogger _tempTableStateLogger;
    private readonly ILogger _logger;
    private readonly Guid _asyncTaskId;

    public ReportResourceCreationJob(IReporterClient reporterClient, IRepositoryFactory repositoryFactory, IAsyncTaskManager asyncTaskManager, DataSetPreparationConfiguration settings,
        CreateReportResourceRequestDto resourceRequest, TempTableStateLogger tempTableStateLogger, ILogger logger, Guid asyncTaskId)
    {
        _reporterClient = reporterClient;
        _repositoryFactory = repositoryFactory;
        _asyncTaskManager = asyncTaskManager;
        _settings = settings;
        _resourceRequest = resourceRequest;
        _tempTableStateLogger = tempTableStateLogger;
        _logger = logger;
        _asyncTaskId = asyncTaskId;
    }

    public string JobName => "Report creation";

    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        // The temp-table logger is pointed at this job's session log before any repository call is
        // given that logger.
        _tempTableStateLogger.SetCreateResourcesJobLog(jobSessionLog);

        // Disposed when ExecuteAsync returns on either path, after the repository call has
        // completed.
        using var repositoryHolder = _repositoryFactory.CreateReporterDynamicRepository(_logger);

        // The template id alone decides the path; every other template id takes the
        // section-tracking path below.
        var isCompositeReport = DatasetConstant.ReportBuilderReportUid == _resourceRequest.TemplateId;

        var dataSource = new ExternalSourceReader(_reporterClient, _settings, jobSessionLog, _logger, !isCompositeReport);

        if (isCompositeReport)
        {
            await repositoryHolder.Value.CreateCompositeReportResource(_resourceRequest.SessionId, _resourceRequest.ResourceId, _resourceRequest.TemplateId, _resourceRequest.NestedResources,
                dataSource, _tempTableStateLogger, cancellationToken);
            return;
        }
        
        // Registered before any data is read; the registered collection asks the reader again each
        // time it is read, so the task reports the sections as they become ready.
        _asyncTaskManager.SectionsReady(_asyncTaskId, new LiveSectionsReady(dataSource));

        // Duplicate DataSetName values make ToDictionary throw ArgumentException before any
        // resource creation starts.
        var dataSetQueries = _resourceRequest.DataSets.ToDictionary(k => k.DataSetName, v => v.Parameters);
        await repositoryHolder.Value.CreateReportResource(_resourceRequest.SessionId, _resourceRequest.ResourceId, _resourceRequest.TemplateId, dataSetQueries, dataSource, _tempTableStateLogger, cancellationToken);
    }

    /// <summary>
    /// Holds no copy: Count and each enumeration read reader.SectionsReady afresh, so they give an
    /// empty set until the reader's first GetData run. They can differ from one call to the next
    /// while sections complete.
    /// </summary>
    private sealed class LiveSectionsReady(ExternalSourceReader reader) : IReadOnlyCollection<int>
    {
        public int Count => reader.SectionsReady.Count;
        public IEnumerator<int> GetEnumerator() => reader.SectionsReady.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
