/*
 * Downloads VM policy sessions incrementally, page by page, keeping a change-time watermark so
 * each run asks only for sessions changed since the last stored one. UpdateCollection clears old
 * records and starts from the collection's LastObjectChangeTime, clamped to the retention window.
 * It then requests chunks beginning at the watermark. ParseSafe turns each JSON member into an
 * ExpVmPolicySession and raises the watermark through its ref parameter. Paging stops when a page
 * does not move the watermark, an update fails, or a request fails.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Events;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Loaders;

public class LoaderVmPolicySessions
{
    public const string CollectionName = "CollectionVmPolicySessions";

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    public LoaderVmPolicySessions(ILogger log, CollectorConfig config)
    {
        Config = config;
        Log = log.ForSourceContext(CollectionName);
    }

    #region Collection

    public async Task<bool> UpdateCollection(ComCollectionIncremental comCollection, string infrastructureId,
        IRestConnector connector, CancellationToken cancel)
    {
        using var ctx = Log.Operation("Update", LogEventLevel.Verbose);

        await comCollection.ClearOldRecords();

        var dbCollection = await comCollection.GetDbCollection();

        var collectionLastObjectChangeTime = dbCollection.LastObjectChangeTime;

        // E.g. with RetentionPeriodDays 30, a stored watermark 45 days old, or none at all,
        // restarts the download from 30 days ago.
        var retentionStartTime = DateTimeOffset.Now - TimeSpan.FromDays(Config.RetentionPeriodDays);
        if (!collectionLastObjectChangeTime.HasValue || collectionLastObjectChangeTime.Value < retentionStartTime)
            collectionLastObjectChangeTime = retentionStartTime;

        bool hasMore;
        do
        {
            // Start of this page. It is compared afterwards with the watermark that ParseSafe may
            // have raised.
            var lastObjectChangeTime = collectionLastObjectChangeTime.Value;

            List<ExpVmPolicySession> newSessions;

            using (Log.Operation("Download",
                       $"From:{lastObjectChangeTime:s} limit:{Config.RestCollectionsChunkSize}", LogEventLevel.Verbose))
            {
                var response = await connector.SendAsync(new RestRequest
                {
                    UriRelative = $"infrastructures/{infrastructureId}/vmPolicySessions" +
                                  $"?count={Config.RestCollectionsChunkSize}&fromdateutcticks={lastObjectChangeTime.Ticks}"
                }, cancel);

                if (!response.IsOk)
                {
                    comCollection.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                    return false;
                }

                if (response.Value["members"] is not JArray src)
                {
                    comCollection.SetFailState("Property 'members' not found");
                    Log.Warn("Failed to parse response. Property 'members' not found");
                    Log.Verbose(() => "Received \r\n" + response.Value?.ToString());
                    return false;
                }

                // ParseSafe moves the watermark even for records it later drops. The filter keeps
                // sessions at or after the page start, so sessions exactly on the boundary can
                // come back on the next page.
                newSessions = src
                    .Select(src => ParseSafe(src, ref collectionLastObjectChangeTime))
                    .Where(m => m != null && m.ChangeTime >= lastObjectChangeTime)
                    .ToList();
            }

            var updateResult = await comCollection.UpdateIncrementalCollection(newSessions);

            if (!updateResult || !collectionLastObjectChangeTime.HasValue)
                break;

            // Continues only if the page raised the watermark. E.g. a page starting at T whose
            // newest change is T+5 min leads to a request from T+5 min; a page whose newest change
            // equals its start ends the loop.
            hasMore = lastObjectChangeTime < collectionLastObjectChangeTime;
        } while (hasMore);

        return comCollection.State == ECollectionState.CollectedAndIntact;
    }

    /// <summary>
    /// Returns null for records missing Id, PolicySessionId or VirtualMachineId. Missing times
    /// default to DateTime.MinValue and missing byte counts to 0.
    /// </summary>
    private ExpVmPolicySession? ParseSafe(JToken src, ref DateTimeOffset? lastObjectChangeTime)
    {
        var session = new ExpVmPolicySession
        {
            SourceData = src,
            Id = src.ToStringSafe("Id"),
            FailureMessage = src.ToStringSafe("FailureMessage"),
            StartTimeUtc = src.ToDateTimeSafe("StartTimeUtc") ?? DateTime.MinValue,
            EndTimeUtc = src.ToDateTimeSafe("EndTimeUtc") ?? DateTime.MinValue,
            InfrastructureId = src.ToStringSafe("InfrastructureId"),
            PolicySessionId = src.ToStringSafe("PolicySessionId"),
            State = src.ToStringSafe("State"),
            Result = src.ToStringSafe("Result"),
            VirtualMachineDisplayName = src.ToStringSafe("VirtualMachineDisplayName"),
            VirtualMachineId = src.ToStringSafe("VirtualMachineId"),
            ProcessingRate = src.ToLongSafe("processingRateBytesPerSecond").GetValueOrDefault(),
            TransferredData = src.ToLongSafe("transferredDataBytes").GetValueOrDefault(),
        };

        // ChangeTime is lastModifyTimeUtc, else EndTimeUtc when set, else StartTimeUtc, read with
        // a zero offset. E.g. no modify time, no end time and a start at 08:00 gives 08:00 +00:00.
        session.ChangeTime = new DateTimeOffset(
            (src.ToDateTimeSafe("lastModifyTimeUtc") ??
             (session.EndTimeUtc > DateTime.MinValue ? session.EndTimeUtc : session.StartTimeUtc)),
            TimeSpan.Zero);

        // The watermark is raised before the ID check, so an invalid record still advances paging.
        if (!lastObjectChangeTime.HasValue || session.ChangeTime > lastObjectChangeTime.Value)
            lastObjectChangeTime = session.ChangeTime;

        if (string.IsNullOrWhiteSpace(session.Id) || string.IsNullOrWhiteSpace(session.PolicySessionId) ||
            string.IsNullOrWhiteSpace(session.VirtualMachineId))
        {
            Log.Warn($"Failed to parse response. Received {session.GetType().Name} without ID");
            Log.Verbose(() => "Received \r\n" + src.ToString());
            return null;
        }

        return session;
    }

    #endregion
}
