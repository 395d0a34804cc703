/*
 * Serves dataset rows from the reporter service as a stream of pages for a caller that knows the
 * row type only at run time. The public GetData closes the private generic GetData over that type
 * by reflection. The generic version opens an extraction session, streams typed rows and re-splits
 * them into write-sized pages. Each generic run installs a fresh section calculator, which
 * SectionsReady reads while data is still arriving.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.ReportsContext.Models.Resources;
using Cyleno.Reporter.ReportsContext.Models.Templates;
using Cyleno.Reporter.CachingService.Collector.Constants;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.DataSetPreparation;

internal class ExternalSourceReader : IExternalDataSetSource
{
    /// <summary>
    /// Looked up once for the type; if the parameter list of the private generic GetData changes,
    /// the lookup fails and type initialization throws, so the two must be kept in step.
    /// </summary>
    private static readonly MethodInfo GetDataMethod =
        typeof(ExternalSourceReader).GetMethod("GetData", BindingFlags.Instance | BindingFlags.NonPublic,
            [typeof(Guid), typeof(Guid), typeof(Guid), typeof(string), typeof(IReadOnlyCollection<KeyValuePair<string, string>>), typeof(CancellationToken)]) ??
        throw new InvalidOperationException("Method \"GetData\" not found.");

    private readonly IReporterClient _reporterClient;
    private readonly DataSetPreparationConfiguration _settings;
    private readonly IJobSessionLog _jobSessionLog;
    private readonly ILogger _logger;
    /// <summary>
    /// Replaced on every generic GetData run, so SectionsReady reports on the dataset most recently
    /// started; until the first run it is null and SectionsReady is empty.
    /// </summary>
    private ReportItemDownloadedSectionCalculator _sectionCalculator;

    public ExternalSourceReader(IReporterClient reporterClient, DataSetPreparationConfiguration settings, IJobSessionLog jobSessionLog, ILogger logger, bool sectionWiseSupport)
    {
        _reporterClient = reporterClient;
        _settings = settings;
        _jobSessionLog = jobSessionLog;
        _logger = logger;
    }

    public IReadOnlyCollection<int> SectionsReady => _sectionCalculator?.GetReadySections() ?? [];
    
    public IAsyncEnumerable<IReadOnlyCollection<object>> GetData(Type dataType, Guid parentResourceId, Guid nestedResourceId, Guid templateId, string dataSetName, IReadOnlyCollection<KeyValuePair<string, string>> parameters, CancellationToken cancel)
    {
        var method = GetDataMethod.MakeGenericMethod(dataType);

        // Because the target is an async iterator, Invoke only builds the sequence; the session is
        // opened, and errors surface, only when the caller enumerates it.
        var result = method.Invoke(this, [parentResourceId, nestedResourceId, templateId, dataSetName, parameters, cancel]);

        return result as IAsyncEnumerable<IReadOnlyCollection<object>>;
    }
    
    private async IAsyncEnumerable<IReadOnlyCollection<T>> GetData<T>(Guid parentResourceId, Guid nestedResourceId, Guid templateId, string dataSetName, IReadOnlyCollection<KeyValuePair<string, string>> parameters, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        var request = new DataSetRequest(parentResourceId, nestedResourceId, templateId, dataSetName, parameters);
        await using var stream = new DataSetExtractionSession(request, _reporterClient, _logger, _jobSessionLog);

        await stream.OpenAsync(cancellationToken);

        // Created after the session opens, so a failed open leaves the previous calculator in
        // place.
        _sectionCalculator = new ReportItemDownloadedSectionCalculator(typeof(T), _logger);

        // The stream is asked for twice the write batch size and the result is re-paged at the
        // batch size; with DbWriteBatchSize 500 that is 1000 and 500.
        await foreach (var item in stream
                           .GetDataSetAsync<T>(_settings.DbWriteBatchSize * 2, _settings.ParallelStreams, _settings.ReporterTaskPollingRate,
                               _settings.ReporterDataRequestTimeout, _sectionCalculator, cancellationToken)
                           .SplitToPages(_settings.DbWriteBatchSize, cancellationToken))
        {
            yield return item;
        }
    }
}
