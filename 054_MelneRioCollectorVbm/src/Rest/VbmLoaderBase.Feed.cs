using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Net;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// Paged syncs that hand the records to procedures instead of a collection (SyncGenericArrayPagedV2): the server's
/// event feed, and lists whose storage the procedures write themselves.
/// </summary>
internal partial class VbmLoaderBase
{
    /// <summary>
    /// Reads a feed page by page (limit and offset, with the server's filter and order): each page goes to the
    /// procedure, which answers -1 to go on or the number of the record it stopped at; tracker names the records to
    /// keep track of (-1 for the others), the last of which the log shows. Paging also stops after offsetCap pages,
    /// once recordCap records are read, or at the feed's last page.
    /// </summary>
    protected async Task<VbmSyncProcedureResult> SyncGenericArrayPagedV2(Endpoint endpoint, string relativeUrl, string filter,
        string orderBy, int recordsPerPage, Func<IEnumerable<VbmEvent>, int> procedure, Func<VbmEvent, int> tracker, int offsetCap,
        int recordCap, TimeSpan timeout, CancellationToken cancel)
    {
        using var op = Log.Operation($"Sync {relativeUrl}");
        var result = new VbmSyncProcedureResult();
        var lastTracked = -1;
        var query = new Dictionary<string, string> { ["limit"] = recordsPerPage.ToString(), ["filter"] = filter, ["orderBy"] = orderBy };
        try
        {
            for (var page = 0; page < offsetCap && result.ProcessedCount < recordCap; page++)
            {
                query["offset"] = (page * recordsPerPage).ToString();
                var (items, isMore) = await RequestPage(endpoint, relativeUrl, query, timeout, src => VbmEvent.Parse(ApiVersion, src), cancel);
                foreach (var item in items)
                {
                    var tracked = tracker(item);
                    if (tracked != -1)
                        lastTracked = tracked;
                }

                result.ProcessedCount += items.Count;
                var stoppedAt = procedure(items);
                if (stoppedAt != -1)
                {
                    Log.Information("Sync of {relativeUrl} stopped at record {record}", relativeUrl, stoppedAt);
                    break;
                }

                if (!isMore)
                    break;
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            Log.FunctionError(ex);
            result.Ok = false;
        }
        finally
        {
            op.FinishOperationText = $"ok: {result.Ok}, records: {result.ProcessedCount}, last tracked: {lastTracked}";
        }

        return result;
    }

    /// <summary>
    /// Reads a list (in one answer when singleSync, else page by page) and hands each page to the procedure: a result
    /// equal to the instruction's TerminatorValue ends the paging as a success, another number makes the next request
    /// resume from that record (its filter built by filter). The instruction's procedure runs in its phases (see
    /// VbmSyncInstruction); postProcedure runs last, with no items.
    /// </summary>
    protected async Task<VbmSyncProcedureResult> SyncGenericArrayPagedV2(Endpoint endpoint, string relativeUrl, int recordsPerPage,
        Func<AsyncRef<IEnumerable<VbmGroup>>, Task<int?>> procedure, VbmSyncInstruction instruction,
        Func<AsyncRef<IEnumerable<VbmGroup>>, Task<int?>> postProcedure, Func<int, string> filter, bool singleSync = false,
        CancellationToken cancel = default)
    {
        using var op = Log.Operation($"Sync {relativeUrl}");
        var result = new VbmSyncProcedureResult();
        var collect = instruction?.Options(instruction.CollectProceduresByPropNames);
        var onSuccess = instruction?.Options(instruction.TerminatorsOnSuccess);
        var collected = new List<VbmGroup>();
        var query = new Dictionary<string, string>();
        try
        {
            for (var offset = 0; ; offset += recordsPerPage)
            {
                if (!singleSync)
                {
                    query["limit"] = recordsPerPage.ToString();
                    query["offset"] = offset.ToString();
                }

                // Each group names its organization.
                var (items, isMore) = await RequestPage(endpoint, relativeUrl, query, null,
                    src => VbmGroup.Parse(ApiVersion, src, (Guid?)src["organizationId"] ?? Guid.Empty), cancel);
                isMore &= !singleSync;
                result.ProcessedCount += items.Count;
                var answer = await procedure(new AsyncRef<IEnumerable<VbmGroup>>(items, !isMore));
                if (collect?.SingleCallPerBatch == true)
                    collected.AddRange(items);
                else if (instruction != null && items.Count > 0)
                    await RunInstruction(instruction, collect, items, !isMore);

                if (answer is { } value && value == onSuccess?.TerminatorValue || !isMore)
                    break;
                if (answer is { } resumeAt)
                {
                    query["filter"] = filter(resumeAt);
                    offset = -recordsPerPage;
                }
            }

            if (instruction != null && result.ProcessedCount == 0)
            {
                var whileNoResults = instruction.Options(instruction.ProceduresWhileNoResults);
                if (whileNoResults.ASideEnabled)
                    await RunInstruction(instruction, whileNoResults, collected, true);
            }
            else if (collect?.SingleCallPerBatch == true)
            {
                await RunInstruction(instruction, onSuccess, collected, true);
            }

            if (postProcedure != null)
                await postProcedure(new AsyncRef<IEnumerable<VbmGroup>>(null, true));
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            Log.FunctionError(ex);
            result.Ok = false;
        }
        finally
        {
            op.FinishOperationText = $"ok: {result.Ok}, records: {result.ProcessedCount}";
        }

        return result;
    }

    /// <summary>
    /// A supplemental instruction that fails is logged and the sync goes on.
    /// </summary>
    private async Task RunInstruction<T>(VbmSyncInstruction instruction, VbmSyncOptions options, IEnumerable<T> items, bool areExhausted)
    {
        try
        {
            await ((Func<AsyncRef<IEnumerable<T>>, Task<int?>>)instruction.Procedure)(new AsyncRef<IEnumerable<T>>(items, areExhausted));
        }
        catch (Exception ex) when (ex is not OperationCanceledException && options.IsSupplemental)
        {
            Log.Warning(ex, "Supplemental sync procedure failed: {message}", ex.Message);
        }
    }

    /// <summary>
    /// One page of a list: its records (a bare array, or the "results" of an object whose _links.next tells that
    /// more pages follow); a record that does not parse is logged and left out.
    /// </summary>
    private async Task<(List<T> Items, bool IsMore)> RequestPage<T>(Endpoint endpoint, string relativeUrl,
        IReadOnlyDictionary<string, string> query, TimeSpan? timeout, Func<JToken, T> parse, CancellationToken cancel)
    {
        var json = await RestClient.SendAsync(endpoint,
            new RestRequest { ApiVersion = ApiVersion, Path = relativeUrl, Query = query, Timeout = timeout }, Log, cancel);
        var records = json as JArray ?? (json as JObject)?["results"] as JArray
            ?? throw new HResultException("Invalid server response");
        var items = new List<T>(records.Count);
        foreach (var record in records)
        {
            try
            {
                items.Add(parse(record));
            }
            catch (ObjectParseException ex)
            {
                Log.Warn(ex, "Failed to parse " + typeof(T).Name + "\r\n" + record.ToString(Formatting.Indented));
            }
        }

        return (items, json["_links"]?["next"]?["href"] != null);
    }
}
