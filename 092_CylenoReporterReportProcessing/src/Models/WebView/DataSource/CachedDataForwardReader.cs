/*
 * Streams JSON rows for a named data set from the forward reader service. Each enumeration opens a
 * server-side forward query, using the context's session and resource ids and the optional query.
 * It then fetches batches of up to the batch size and yields their items one by one. Timing and
 * count fields are updated and logged after every batch, and the collectable resource is extended.
 * The query is released in a finally block whether enumeration finishes, fails or is abandoned.
 */
using System.Diagnostics;
using System.Text.Json;
using Serilog;
using Cyleno.Reporter.ReportProcessing.Handlers.Countable.ResultProcessing;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;

/// <summary>
/// Reads data from forward reader service in batches
/// </summary>
public class CachedDataForwardReader : IAsyncEnumerable<JsonElement>
{
    private ILogger _logger;
    private IChamberOfReportsForwardReaderService _forwardReaderService;
    private ICollectableResource<WebViewContextDto> _collectableResource;
    private string _dataSetName;
    private int _readingBatchSize;
    private SortAndFindQueryModel? _query;
    private CancellationToken _cancellationToken;

    //Debug metrics
    private TimeSpan _fetchingTime = TimeSpan.Zero;
    private TimeSpan _renderingTime = TimeSpan.Zero;
    private TimeSpan _fetchingTotalTime = TimeSpan.Zero;
    private TimeSpan _renderingTotalTime = TimeSpan.Zero;
    private Guid _queryId = Guid.Empty;
    private int _itemsCount;
    private int _totalCount;

    public CachedDataForwardReader(
        ILogger logger,
        IChamberOfReportsForwardReaderService forwardReaderService,
        ICollectableResource<WebViewContextDto> collectableResource,
        string dataSetName,
        int readingBatchSize,
        SortAndFindQueryModel? query,
        CancellationToken cancellationToken)
    {
        _logger = logger;
        _forwardReaderService = forwardReaderService;
        _collectableResource = collectableResource;
        _dataSetName = dataSetName;
        _readingBatchSize = readingBatchSize;
        _query = query;
        _cancellationToken = cancellationToken;
    }

    /// <summary>
    /// Reads data from forward reader service
    /// </summary>
    public async IAsyncEnumerator<JsonElement> GetAsyncEnumerator(CancellationToken cancel)
    {
        // Cancelling either the token given at construction or the one passed by the consumer (for
        // example through WithCancellation) cancels the create and read calls.
        using var linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cancellationToken, cancel);

        var context = _collectableResource.GetContext();

        //create query
        var query = await _forwardReaderService.CreateForwardQuery(
            new ReportDataRequestDto(context.SessionId, context.ResourceId, context.NestedResourceId, _dataSetName, _query),
            linkedTokenSource.Token);

        // Kept in a field because FetchData and the finally block read it from there; each
        // enumeration of this instance overwrites it.
        _queryId = query;
        _logger.Information("Start reading data: DatasetName: \"{0}\" QueryID: \"{1}\"", _dataSetName, _queryId);

        // The release passes CancellationToken.None, so it is still attempted after cancellation,
        // after an exception, or when the consumer disposes the enumerator early, since that also
        // runs the finally block.
        try
        {
        // A batch shorter than the batch size ends reading. With size 100 and 237 rows, batches of
        // 100, 100 and 37 are fetched. With exactly 200 rows, a third, empty fetch is needed to
        // detect the end.
        do
        {
            // Reset per batch because the loop condition compares it with the batch size once the
            // whole batch has been yielded.
            _itemsCount = 0;

            //fetch data
            var data = await FetchData(linkedTokenSource.Token);

            //iterate
            var renderTime = Stopwatch.StartNew();
            // The stopwatch keeps running across each yield return, so rendering time includes the
            // time the consumer spends on every item.
            foreach (var item in data)
            {
                _itemsCount++;
                yield return item;
            }
            renderTime.Stop();

            _renderingTime = renderTime.Elapsed;
            _renderingTotalTime = _renderingTotalTime.Add(_renderingTime);

            // These totals are never reset, so they keep growing if the same instance is
            // enumerated more than once.
            _totalCount += _itemsCount;
            // Called once per batch, only after all of that batch's items were consumed.
            _collectableResource.Extend();

            _logger.Information(
                "QueryID: {0}, Total objects count: {1}, Fetching time: {2} Rendering time: {3}) Total fetching time: {4} Total rendering time: {5}",
                _queryId, _totalCount, _fetchingTime, _renderingTime, _fetchingTotalTime, _renderingTotalTime);

            Console.WriteLine(
                "QueryID: {0}, Total objects count: {1}, Fetching time: {2} Rendering time: {3}) Total fetching time: {4} Total rendering time: {5}",
                _queryId, _totalCount, _fetchingTime, _renderingTime, _fetchingTotalTime, _renderingTotalTime);

        } while (_readingBatchSize == _itemsCount);
        }
        finally
        {
        //release query
        await _forwardReaderService.ReleaseForwardQuery(_queryId, CancellationToken.None);
        }

        // Reached only when the loop ends normally; early disposal or an exception skips this
        // summary.
        _logger.Information(
            "QueryID: {0}, Total objects count: {1}, Total fetching time: {2} Total rendering time: {3}",
            _queryId, _totalCount, _fetchingTotalTime, _renderingTotalTime);

        Console.WriteLine(
            "QueryID: {0}, Total objects count: {1}, Total fetching time: {2} Total rendering time: {3}",
             _queryId, _totalCount, _fetchingTotalTime, _renderingTotalTime);
    }

    /// <summary>
    /// Reads the next batch of up to the batch size for the stored query id and records how long
    /// the call took.
    /// </summary>
    private async Task<IEnumerable<JsonElement>> FetchData(CancellationToken cancel)
    {
        var dataFetchTime = Stopwatch.StartNew();
        // Cast is deferred, so the measured time covers only the awaited service call; items are
        // cast as the caller iterates them.
        var data = (await _forwardReaderService.ReadForwardQuery(_queryId, _readingBatchSize, cancel))
            .Items.Cast<JsonElement>();
        dataFetchTime.Stop();
        _fetchingTime = dataFetchTime.Elapsed;
        _fetchingTotalTime = _fetchingTotalTime.Add(_fetchingTime);

        return data;
    }
}
