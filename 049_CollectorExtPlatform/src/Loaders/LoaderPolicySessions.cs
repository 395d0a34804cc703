/*
 * Downloads the policy sessions of one infrastructure incrementally, in pages, using a change-time
 * watermark to resume where the stored collection left off. UpdateCollection first clears old
 * records, reads the stored last change time and clamps it to the retention window, then
 * repeatedly requests a page starting at that time. ParseSafe maps each element and raises the
 * shared watermark through a ref parameter. The loop continues only while a page moves the
 * watermark forward, and each page is stored before the next one is requested.
 */
using Collector.ExtPlatform.Extensions;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using Collector.ExtPlatform.ComModels;
using Serilog;
using Cyleno.StructuredLogging;
using Serilog.Events;
using Collector.ExtPlatform.Rest;
using Collector.ExtPlatform.Models;
using Newtonsoft.Json.Linq;
using System;

namespace Collector.ExtPlatform.Loaders
{
    public class LoaderPolicySessions
    {
        public const string CollectionName = "CollectionPolicySessions";

        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public LoaderPolicySessions(ILogger log, CollectorConfig config)
        {
            Config = config;
            Log = log.ForSourceContext(CollectionName);
        }

        /// <summary>
        /// Updates database by collected policy sessions info
        /// </summary> 
        public async Task<bool> UpdateCollection(ComCollectionIncremental comCollection, string infrastructureId,
            IRestConnector connector, CancellationToken cancel)
        {
            using var scopeOp = Log.Operation("Update");
            await comCollection.ClearOldRecords().ConfigureAwait(false);

            var collectionDetails = await comCollection.GetDbCollection().ConfigureAwait(false);
            var collectionLastObjectChangeTime = collectionDetails.LastObjectChangeTime;
            // Example: with RetentionPeriodDays = 30, a stored time 45 days old, or no stored time
            // at all, is replaced by now minus 30 days, while a stored time 2 days old is kept.
            var detectionMinDate = DateTimeOffset.Now - TimeSpan.FromDays(Config.RetentionPeriodDays);
            if (!collectionLastObjectChangeTime.HasValue ||
                collectionLastObjectChangeTime.Value < detectionMinDate)
            {
                collectionLastObjectChangeTime = detectionMinDate;
            }

            DateTimeOffset lastObjectChangeTime;
            do
            {
                // Snapshot of the watermark for this page: the request and the >= filter use it,
                // and the loop condition compares it with the value ParseSafe may raise.
                lastObjectChangeTime = collectionLastObjectChangeTime.Value;

                List<ExpPolicySession> foundSessions;
                using (Log.Operation("Download",
                           $"From:{lastObjectChangeTime:s} limit:{Config.RestCollectionsChunkSize}"))
                {
                    var response = await connector.SendAsync(
                        new RestRequest
                        {
                            UriRelative = $"infrastructures/{infrastructureId}/policySessions"
                                          + $"?count={Config.RestCollectionsChunkSize}"
                                          + $"&fromdateutcticks={lastObjectChangeTime.Ticks}",
                        }, cancel).ConfigureAwait(false);

                    if (!response.IsOk)
                    {
                        comCollection.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                        return false;
                    }

                    var policies = response.Value["members"] as Newtonsoft.Json.Linq.JArray;

                    if (policies == null)
                    {
                        comCollection.SetFailState($"Property 'members' not found");
                        Log.Warn(
                            "Failed to parse response. Property 'members' not found");
                        Log.Verbose(() => $"Received \r\n{response.Value?.ToString(Newtonsoft.Json.Formatting.Indented)}");
                        return false;
                    }

                    // ToList forces ParseSafe to run for every element here, so the watermark has
                    // its new value before the store call and the loop test. Sessions older than
                    // the page start are discarded, while ones exactly at the start are kept.
                    foundSessions = policies.Select(src => ParseSafe(src, infrastructureId, ref collectionLastObjectChangeTime))
                        .Where(m => m != null && m.ChangeTime >= lastObjectChangeTime).ToList();
                }

                if (!(await comCollection.UpdateIncrementalCollection(foundSessions).ConfigureAwait(false))
                    || !collectionLastObjectChangeTime.HasValue)
                    break;
            } while (lastObjectChangeTime < collectionLastObjectChangeTime);

            return comCollection.State == MelneRio.Collector.ECollectionState.Updated;
        }

        private ExpPolicySession ParseSafe(JToken src, string infrastructureId, ref DateTimeOffset? lastObjectChangeTime)
        {
            ExpPolicySession session = new ExpPolicySession()
            {
                SourceData = src,
                Id = src.ToStringSafe("id") ?? src.ToStringSafe("sessionTag"),
                InfrastructureId = infrastructureId,
                FailureMessage = src.ToStringSafe("FailureMessage"),
                PolicyDisplayName = src.ToStringSafe("PolicyDisplayName") ?? string.Empty,
                State = src.ToStringSafe("State"),
                Result = src.ToStringSafe("Result"),
                StartTimeUtc = src.ToDateTimeSafe("StartTimeUtc") ?? DateTime.MinValue,
                EndTimeUtc = src.ToDateTimeSafe("EndTimeUtc") ?? DateTime.MinValue,
                PolicyId = src.ToStringSafe("PolicyId"),
                LastRunTransferredDataBytes = src.ToLongSafe("LastRunTransferredDataBytes") ?? 0,
                LastRunProcessingRateBytesPerSecond = src.ToLongSafe("LastRunProcessingRateBytesPerSecond") ?? 0
            };
            // ChangeTime comes from lastModifyTimeUtc when present, otherwise from EndTimeUtc if
            // it was set, otherwise from StartTimeUtc, always with a zero offset. A session with
            // none of these gets MinValue and is removed by the caller's filter.
            session.ChangeTime = new DateTimeOffset(
                src.ToDateTimeSafe("lastModifyTimeUtc") ??
                (session.EndTimeUtc > DateTime.MinValue ? session.EndTimeUtc : session.StartTimeUtc),
                TimeSpan.Zero);
            // The watermark is raised before the ID check, so sessions rejected below still
            // advance paging.
            if (!lastObjectChangeTime.HasValue || session.ChangeTime > lastObjectChangeTime.Value)
                lastObjectChangeTime = session.ChangeTime;

            if (string.IsNullOrWhiteSpace(session.Id) || string.IsNullOrWhiteSpace(session.PolicyId))
            {
                Log.Warning("Received " + session.GetType().Name + " without ID\r\n" + src.ToString(Newtonsoft.Json.Formatting.Indented));
                return null;
            }

            return session;
        }
    }
}
