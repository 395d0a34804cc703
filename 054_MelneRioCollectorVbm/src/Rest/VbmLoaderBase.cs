/*
 * Fetches JSON from REST endpoints through the shared RestClient and turns each record into a
 * typed item with a parser supplied by the caller. Accepted items go into a collection through
 * UpdatePartial, and the fetched and accepted counts come back in a SyncResult. SyncGenericSingle
 * and SyncGenericArray share SyncGenericImpl for one request. SyncGenericArrayPaged walks offset
 * pages, and SyncGenericArrayUsnPaged walks change tokens, persisting each new one on the
 * collection. EnsureCollectionStartDate aligns a collection's StartDate with the stored event
 * epoch, which ProcessEvents needs before it drains events in batches. Errors other than
 * cancellation put the collection into the Error state unless the error handler reports the
 * exception handled, while cancellation always reaches the caller.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Web;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Net;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoaderBase
{
    protected const string LatestTokenValue = "latest";

    public Serilog.ILogger Log { get; }
    public int ApiVersion { get; init; }
    public RestClient RestClient;

    protected VbmLoaderBase(RestClient restClient, int apiVersion, Serilog.ILogger log)
    {
        RestClient = restClient;
        ApiVersion = apiVersion;
        // The logger is tagged with the runtime type's name, so each derived loader logs under its
        // own source context; a null logger is rejected here, before any request can be made.
        Log = log?.ForSourceContext(GetType().Name) ?? throw new ArgumentNullException(nameof(log));
    }

    /// <summary>
    /// Returns the raw JSON without parsing or touching a collection; unset arguments fall back to
    /// the instance ApiVersion and to whatever defaults RestRequest applies.
    /// </summary>
    public Task<JToken> RawRequest(Endpoint endpoint, string relativeUrl, CancellationToken cancel, IReadOnlyDictionary<string, string> urlQuery = null,
        int? apiVersion = null, TimeSpan? timeout = null, int? retryCount = null, bool anonymous = false)
    {
        var request = new RestRequest
        {
            ApiVersion = apiVersion ?? ApiVersion,
            Path = relativeUrl,
            Query = urlQuery,
            Anonymous = anonymous,
            Timeout = timeout,
            RetryCount = retryCount
        };

        return RestClient.SendAsync(endpoint, request, Log, cancel);
    }

    /// <summary>
    /// Expects the response to be one JSON object, which SyncGenericImpl wraps as a one-element
    /// array; an array or primitive response is treated as invalid.
    /// </summary>
    public async Task<(SyncResult Result, ICollection<T> Data)> SyncGenericSingle<T>(Endpoint endpoint, string relativeUrl, IVbmCollection collection,
        Func<JToken, Task<(bool, T)>> parser, CancellationToken cancel, IReadOnlyDictionary<string, string> urlQuery = null,
        Func<Exception, bool> errorHandler = null, int? apiVersion = null, TimeSpan? timeout = null, int? retryCount = null, bool anonymous = false,
        Action<Exception> requestExceptionLogger = null) where T : Record
    {
        var result = await SyncGenericImpl(endpoint, relativeUrl, urlQuery, collection, parser, errorHandler, true, apiVersion, timeout, retryCount,
            anonymous, requestExceptionLogger, cancel);

        return result;
    }

    /// <summary>
    /// Accepts either a top-level JSON array or an object whose "results" property is an array.
    /// </summary>
    public async Task<(SyncResult syncResult, ICollection<T> Data)> SyncGenericArray<T>(Endpoint endpoint, string relativeUrl, IVbmCollection collection,
        Func<JToken, Task<(bool, T)>> parser, CancellationToken cancel, IReadOnlyDictionary<string, string> urlQuery = null,
        Func<Exception, bool> errorHandler = null, int? apiVersion = null, TimeSpan? timeout = null, int? retryCount = null, bool anonymous = false,
        Action<Exception> requestExceptionLogger = null) where T : Record
    {
        var result = await SyncGenericImpl(endpoint, relativeUrl, urlQuery, collection, parser, errorHandler, false, apiVersion, timeout, retryCount,
            anonymous, requestExceptionLogger, cancel);

        return result;
    }

    /// <summary>
    /// One request, one pass over the records, one UpdatePartial call; on any non-cancellation
    /// failure the returned list is empty and Ok is false.
    /// </summary>
    private async Task<(SyncResult Result, ICollection<T> Data)> SyncGenericImpl<T>(Endpoint endpoint, string relativeUrl,
        IReadOnlyDictionary<string, string> urlQuery, IVbmCollection collection, Func<JToken, Task<(bool, T)>> parser,
        Func<Exception, bool> errorHandler, bool singleResult, int? apiVersion, TimeSpan? timeout, int? retryCount, bool anonymous,
        Action<Exception> requestExceptionLogger, CancellationToken cancel) where T : Record
    {
        // Disposing op at method exit closes the logged operation; its finish text is set in
        // finally so success and failure are both reported.
        using var op = Log.Operation($"Syncing {collection.Name} (id: {collection.Id})");

        var totalFetched = 0;
        var totalAccepted = 0;
        var result = true;

        try
        {
            // OperationCanceledException is excluded from the catch below, so cancellation here or
            // inside SendAsync propagates instead of being turned into an Error state.
            cancel.ThrowIfCancellationRequested();

            var request = new RestRequest
            {
                ApiVersion = apiVersion ?? ApiVersion,
                Path = relativeUrl,
                Query = urlQuery,
                Anonymous = anonymous,
                Timeout = timeout,
                RetryCount = retryCount,
                ExceptionLogger = requestExceptionLogger
            };

            var jsonResult = await RestClient.SendAsync(endpoint, request, Log, cancel);

            JArray dataArray = null;

            if (singleResult)
            {
                // A single result that is not an object leaves dataArray null and falls into the
                // invalid-response branch.
                if (jsonResult is JObject dataObject)
                    dataArray = new JArray(dataObject);
            }
            else
            {
                // For example [{...},{...}] yields two records, {"results":[{...}]} yields one,
                // and {"items":[...]} yields null, which is rejected below.
                dataArray = jsonResult as JArray ?? (jsonResult as JObject)?["results"] as JArray;
            }

            if (dataArray == null)
            {
                Log.Error("Invalid server response\r\n" + jsonResult.ToString(Formatting.Indented));
                throw new HResultException("Invalid server response");
            }

            var data = new List<T>();

            // Counts every record received, including ones the parser skips or fails on, so
            // TotalFetched can exceed TotalAccepted.
            totalFetched = dataArray.Count;

            foreach (var jsonRecord in dataArray)
            {
                if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                    Log.Verbose("Parsing " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));

                try
                {
                    // The parser's false flag skips a record quietly; an ObjectParseException
                    // skips it and marks the collection partial; any other exception aborts the
                    // whole sync through the outer catch.
                    var (ok, item) = await parser(jsonRecord);

                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                        Log.Verbose((ok ? "Received" : "Skipping received") + " " + item.GetType().Name + " " +
                                      item.ToJson(Formatting.Indented));

                    if (!ok)
                        continue;

                    data.Add(item);
                }
                catch (ObjectParseException ex)
                {
                    Log.Warn(ex, "Failed to parse " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));
                    // The overall result stays Ok after a parse failure; only the collection state
                    // records the partial sync.
                    collection.SetState(ECollectionState.PartialSync, ex.Message);
                }
            }

            // All accepted records are stored in one call; if it throws, the catch below returns
            // an empty list even though parsing finished.
            await collection.UpdatePartial(data, cancel);

            totalAccepted = data.Count;
            return new(new SyncResult { Ok = result, TotalFetched = totalFetched, TotalAccepted = totalAccepted }, data);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // A handler returning true suppresses logging and the Error state, but the result is
            // still false; a null handler yields null, which is not true, so the error is logged.
            if (errorHandler?.Invoke(ex) != true)
            {
                Log.FunctionError(ex);
                collection.SetState(ECollectionState.Error, ex.Message);
            }

            result = false;

            // Counts show how far the sync got: if ten records were parsed and UpdatePartial
            // failed, this reports fetched 10, accepted 0.
            return new(new SyncResult { Ok = result, TotalFetched = totalFetched, TotalAccepted = totalAccepted }, new List<T>());
        }
        finally
        {
            op.FinishOperationText = $"ok: {result}, fetched: {totalFetched}, accepted: {totalAccepted}";
        }
    }

    /// <summary>
    /// Pages with limit/offset until the response has no next link or recordsThreshold is passed,
    /// storing each page before requesting the next; only counts are returned, not the records.
    /// </summary>
    protected async Task<SyncResult> SyncGenericArrayPaged<T>(Endpoint endpoint, string relativeUrl, int recordsPerPage, IVbmCollection collection,
        Func<JToken, Task<(bool, T)>> parser, CancellationToken cancel, IReadOnlyDictionary<string, string> urlQuery = null,
        Func<Exception, bool> errorHandler = null, bool useSetId = false, int? recordsThreshold = null, int? apiVersion = null,
        TimeSpan? timeout = null, int? retryCount = null, bool exceptionOnErrorResult = false, bool completeFetchRequired = false) where T : Record
    {
        using var op = Log.Operation($"Sync {collection.Name} (id: {collection.Id})");

        var totalFetched = 0;
        var totalAccepted = 0;

        var result = true;
        // With completeFetchRequired, a record that fails to parse or a handled error leaves the fetch incomplete.
        var complete = true;
        // Copying keeps the caller's dictionary untouched while limit, offset and setId are
        // overwritten on every page.
        var effectiveQuery = urlQuery != null
            ? new Dictionary<string, string>(urlQuery)
            : new Dictionary<string, string>();

        // Set after the copy, so any "limit" in urlQuery is replaced by recordsPerPage.
        effectiveQuery["limit"] = recordsPerPage.ToString();

        try
        {
            cancel.ThrowIfCancellationRequested();

            bool isMore = true;
            var setId = string.Empty;

            // With recordsPerPage 100, offsets go 0, 100, 200 and so on; the next link only
            // decides whether to continue, and its URL is not followed.
            for (int offset = 0; isMore; offset += recordsPerPage)
            {
                using var innerOp = Log.Operation(
                    $"SyncPartial {collection.Name} (id: {collection.Id}, offset: {offset}, limit: {recordsPerPage})");

                // Default finish text for a page that throws before its counts are filled in.
                innerOp.FinishOperationText = "SyncPartial";

                effectiveQuery["offset"] = offset.ToString();

                // Once a set id is known, every later page carries it so all pages come from the
                // same server-side result set.
                if (!string.IsNullOrEmpty(setId))
                    effectiveQuery["setId"] = setId;

                var request = new RestRequest
                {
                    ApiVersion = apiVersion ?? ApiVersion,
                    Path = relativeUrl,
                    Query = effectiveQuery,
                    Timeout = timeout,
                    RetryCount = retryCount
                };

                var jsonResult = await RestClient.SendAsync(endpoint, request, Log, cancel);
                var jsonObject = jsonResult as JObject;

                var dataArray = jsonObject?["results"] as JArray;

                if (dataArray == null)
                {
                    Log.Error("Invalid server response\r\n" + jsonResult.ToString(Formatting.Indented));
                    throw new HResultException("Invalid server response");
                }

                // Presence of _links.next.href is the only end-of-data signal; a page with results
                // but no next link ends the loop after it is stored.
                isMore = jsonObject?["_links"]?["next"]?["href"] != null;

                totalFetched += dataArray.Count;
                var chunk = new List<T>();

                foreach (var jsonRecord in dataArray)
                {
                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                        Log.Verbose("Parsing " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));

                    try
                    {
                        var (ok, item) = await parser(jsonRecord);

                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                            Log.Verbose((ok ? "Received" : "Skipping received") + " " + item.GetType().Name + " " +
                                        item.ToJson(Formatting.Indented));

                        if (!ok)
                            continue;

                        chunk.Add(item);
                    }
                    catch (ObjectParseException ex)
                    {
                        Log.Warn(ex, "Failed to parse " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));
                        collection.SetState(ECollectionState.PartialSync, ex.Message);
                        complete = false;
                    }
                }

                // The set id is read from the first page whose self link carries one; if "setid"
                // is absent, Get returns null and the next page tries again.
                if (useSetId && string.IsNullOrEmpty(setId))
                {
                    // A response without _links.self throws here, which the outer catch treats
                    // like any other failed page.
                    var selfHref = jsonObject["_links"]["self"]["href"].ToString();

                    // Uri needs an absolute address to parse; a relative self link gets a
                    // placeholder scheme and host because only its query string is read.
                    if (!selfHref.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                        selfHref = "https://dummyhost" + selfHref;

                    var setUri = new Uri(selfHref);
                    setId = HttpUtility.ParseQueryString(setUri.Query).Get("setid");
                }

                // Each page is stored before the next request, so earlier pages stay in the
                // collection if a later page fails.
                await collection.UpdatePartial(chunk, cancel);
                totalAccepted += chunk.Count;

                innerOp.FinishOperationText = $"fetched: {dataArray.Count}, accepted: {chunk.Count}";

                // Checked after the page is stored: with threshold 250 and pages of 100, totals
                // 100 and 200 continue and 300 stops the loop.
                if (totalFetched > (recordsThreshold ?? int.MaxValue))
                    break;
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // Any caught exception makes the fetch incomplete, including ones the error handler
            // accepts.
            complete = false;
            if (errorHandler?.Invoke(ex) != true)
            {
                Log.FunctionError(ex);
                collection.SetState(ECollectionState.Error, ex.Message);
                // Only unhandled errors clear result; after a handled error, Ok depends on
                // completeFetchRequired alone.
                result = false;
                // The caller takes the failed page as an exception rather than as a failed result.
                if (exceptionOnErrorResult)
                    throw;
            }
        }
        finally
        {
            op.FinishOperationText = $"ok: {result}, fetched: {totalFetched}, accepted: {totalAccepted}";
        }

        return new()
        {
            Ok = result && (complete || !completeFetchRequired), TotalFetched = totalFetched, TotalAccepted = totalAccepted,
        };
    }

    /// <summary>
    /// The form with an error handler (onError) and a timeout for each request.
    /// </summary>
    protected Task<SyncResult> SyncGenericArrayPaged<T>(Endpoint endpoint, string relativeUrl, int recordsPerPage, IVbmCollection collection,
        Func<JToken, Task<(bool, T)>> parser, CancellationToken cancel, Func<Exception, bool> onError, TimeSpan? requestTimeout = null,
        int? retryCount = null) where T : Record =>
        SyncGenericArrayPaged(endpoint, relativeUrl, recordsPerPage, collection, parser, cancel, errorHandler: onError, timeout: requestTimeout,
            retryCount: retryCount);

    /// <summary>
    /// Incremental sync by change token: starts from the collection's LastUsn, sends it as "from",
    /// and requires every response to carry nextChangeToken alongside a results array.
    /// </summary>
    protected async Task<SyncResult> SyncGenericArrayUsnPaged<T>(Endpoint endpoint, string relativeUrl, int recordsPerPage,
        IVbmCollectionStateful collection, Func<JToken, Task<(bool, T)>> parser, CancellationToken cancel,
        IReadOnlyDictionary<string, string> urlQuery = null, Func<Exception, bool> errorHandler = null, int? apiVersion = null,
        TimeSpan? timeout = null, int? retryCount = null) where T : Record
    {
        using var op = Log.Operation($"Sync {collection.Name} (id: {collection.Id})");

        var totalFetched = 0;
        var totalAccepted = 0;

        var result = true;
        var effectiveQuery = urlQuery != null
            ? new Dictionary<string, string>(urlQuery)
            : new Dictionary<string, string>();

        effectiveQuery["limit"] = recordsPerPage.ToString();

        try
        {
            cancel.ThrowIfCancellationRequested();

            bool isMore = true;
            // An empty LastUsn sends no "from" on the first request; later requests always send
            // the token the server returned.
            var usn = collection.LastUsn;

            while (isMore)
            {
                using var innerOp = Log.Operation(
                    $"SyncPartial {collection.Name} (id: {collection.Id}, usn: {usn}, limit: {recordsPerPage})");

                if (!string.IsNullOrEmpty(usn))
                    effectiveQuery["from"] = usn;

                var request = new RestRequest
                {
                    ApiVersion = apiVersion ?? ApiVersion,
                    Path = relativeUrl,
                    Query = effectiveQuery,
                    Timeout = timeout,
                    RetryCount = retryCount
                };

                var jsonResult = await RestClient.SendAsync(endpoint, request, Log, cancel);

                var nextUsn = (string)(jsonResult as JObject)?["nextChangeToken"];
                var dataArray = (jsonResult as JObject)?["results"] as JArray;

                // A missing token is as invalid as missing results, because without it the loop
                // could neither advance nor end.
                if (string.IsNullOrEmpty(nextUsn) || dataArray == null)
                {
                    Log.Error("Invalid server response\r\n{response}", jsonResult.ToString(Formatting.Indented));
                    throw new HResultException("Invalid server response");
                }

                totalFetched += dataArray.Count;
                // Capacity is only a size hint; accepted items can be fewer when records are
                // skipped or fail to parse.
                var chunk = new List<T>(dataArray.Count);

                foreach (var jsonRecord in dataArray)
                {
                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                        Log.Verbose("Parsing " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));

                    try
                    {
                        var (ok, item) = await parser(jsonRecord);

                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                            Log.Verbose((ok ? "Received" : "Skipping received") + " " + item.GetType().Name + " " +
                                        item.ToJson(Formatting.Indented));

                        if (!ok)
                            continue;

                        chunk.Add(item);
                    }
                    catch (ObjectParseException ex)
                    {
                        Log.Warn(ex, "Failed to parse " + typeof(T).Name + "\r\n" + jsonRecord.ToString(Formatting.Indented));
                        collection.SetState(ECollectionState.PartialSync, ex.Message);
                    }
                }

                // Records are stored before the new token is persisted, so a failure between the
                // two repeats this page from the old token on the next run.
                await collection.UpdatePartial(chunk, cancel);
                totalAccepted += chunk.Count;

                // The loop ends when the server echoes back the token it was given: from "A" it
                // returns "B", so "B" is saved and sent; if "B" comes back again, that page is
                // stored and the loop stops.
                isMore = nextUsn != usn;
                usn = nextUsn;

                if (isMore)
                    await collection.UpdatePropertiesAsync(cancel, lastUsn: usn);

                innerOp.FinishOperationText = $"fetched: {dataArray.Count}, accepted: {chunk.Count}";
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // Unlike the offset-paged method, a handled error still makes Ok false here.
            if (errorHandler?.Invoke(ex) != true)
            {
                Log.FunctionError(ex);
                collection.SetState(ECollectionState.Error, ex.Message);
            }

            result = false;
        }
        finally
        {
            op.FinishOperationText = $"ok: {result}, fetched: {totalFetched}, accepted: {totalAccepted}";
        }

        return new()
        {
            Ok = result, TotalFetched = totalFetched, TotalAccepted = totalAccepted,
        };
    }

    /// <summary>
    /// Drains stored events for one host and object type from the collection's StartDate, in
    /// batches of the configured size, turning each event into a record through the callback,
    /// storing the records, then deleting that batch's events.
    /// </summary>
    protected async Task<bool> ProcessEvents<T>(Guid hostId, DbEvent.Object objectType, EventManager eventManager, IVbmCollectionStateful collection,
        Func<DbEvent, Task<T>> eventCallback, CancellationToken cancel) where T : Record
    {
        using var op = Log.Operation($"Processing events for {collection.Name} (id: {collection.Id})");

        var batchSize = MonitorServiceSettings.CollectorVbmEventProcessingBatchSize;
        var totalProcessed = 0;

        var result = true;
        try
        {
            bool done = false;

            while (!done)
            {
                // Each batch gets its own context, disposed at the end of the iteration, so change
                // tracking does not grow across batches.
                await using var dbContext = new CollectorDbContext(collection.Config, Log);

                // StartDate must already be set, normally by EnsureCollectionStartDate; if it is
                // null, .Value throws and the method ends through the Error path.
                var events = await eventManager.GetEventsAsync(hostId, collection.StartDate!.Value, objectType, batchSize, dbContext, cancel);
                var records = new List<T>(events.Count);

                foreach (DbEvent dbEvent in events)
                {
                    cancel.ThrowIfCancellationRequested();

                    try
                    {
                        T record = await eventCallback(dbEvent);
                        // A null record skips the event, but the event is still removed with its
                        // batch.
                        if (record == null)
                            continue;

                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                            Log.Verbose("Received " + record.GetType().Name + " " + record.ToJson(Formatting.Indented));

                        records.Add(record);
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException)
                    {
                        Log.Error(ex, $"Failed to process event for {typeof(T).Name}\r\n" + dbEvent.ToJson(Formatting.Indented));
                        // Rethrowing abandons the batch before UpdatePartial and RemoveEvents, so
                        // none of its events are deleted and they are read again on the next run.
                        throw;
                    }
                }

                await collection.UpdatePartial(records, cancel);
                // Removal follows storage, so events are deleted only after their records have
                // been handed to the collection.
                await eventManager.RemoveEvents(events, dbContext, cancel);
                totalProcessed += records.Count;

                // A short batch means nothing is left: with batch size 500 and 1200 events, reads
                // of 500, 500 and 200 end the loop; with exactly 1000, a fourth read returning 0
                // ends it.
                if (events.Count < batchSize)
                    done = true;
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            Log.FunctionError(ex);
            collection.SetState(ECollectionState.Error, ex.Message);
            result = false;
        }
        finally
        {
            op.FinishOperationText = $"ok: {result}, processed: {totalProcessed}";
        }

        return result;
    }

    /// <summary>
    /// Returns the date to collect events from, or null when no epoch is stored for the host; if
    /// the collection has no StartDate, or one older than the epoch, StartDate is moved to the
    /// epoch first.
    /// </summary>
    protected async Task<DateTimeOffset?> EnsureCollectionStartDate(IVbmCollectionStateful collection, EventManager eventManager, Guid hostId,
        CancellationToken cancel, Func<CollectorDbContext, Task> onEpochChanged = null)
    {
        // Declared outside try so finally can dispose it asynchronously; there is no catch, so
        // failures here reach the caller rather than setting the Error state.
        CollectorDbContext dbContext = null;
        try
        {
            dbContext = new(collection.Config, Log);

            DateTimeOffset? collectOffset;
            var epochOffset = await eventManager.GetEpochAsync(hostId, dbContext, cancel);
           
            if (epochOffset == null)
            {
                collectOffset = null;
            }
            else
            {
                // For example, StartDate T with epoch T plus two hours counts as an epoch change;
                // StartDate equal to or later than the epoch is kept.
                if (!collection.StartDate.HasValue || collection.StartDate < epochOffset)
                {
                    // Warning and the epoch callback only apply when an existing start date is
                    // being replaced; setting the first one is silent.
                    if (collection.StartDate.HasValue)
                    {
                        Log.Warning("Events epoch changed, restarting collect (collection: {collectionName} ({collectionId}), startDate: {startDate}, epoch: {eventsEpoch})",
                            collection.Name, collection.Id, collection.StartDate, epochOffset);

                        if (onEpochChanged != null)
                            await onEpochChanged(dbContext);
                    }

                    // forceRecollect is passed as false only when a start date already existed; on
                    // first set it is null.
                    await collection.UpdatePropertiesAsync(cancel, startDate: epochOffset, forceRecollect: collection.StartDate.HasValue ? false : null);
                }

                // Read back from the collection rather than taken from epochOffset, so it reflects
                // whatever UpdatePropertiesAsync stored.
                collectOffset = collection.StartDate;
            }

            return collectOffset;
        }
        finally
        {
            if (dbContext != null)
                await dbContext.DisposeAsync();
        }
    }

    /// <summary>
    /// Ok is false by default; TotalFetched counts every record received, including skipped and
    /// unparseable ones, while TotalAccepted counts records passed to UpdatePartial.
    /// </summary>
    public struct SyncResult
    {
        public bool Ok;
        public int TotalFetched;
        public int TotalAccepted;
    }
}
