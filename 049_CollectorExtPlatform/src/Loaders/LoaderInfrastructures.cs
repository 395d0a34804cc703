/*
 * Fetches the infrastructure list from the REST path "infrastructures", turns each element of its
 * "members" array into an ExpInfrastructure, and hands the valid ones to the collection for a full
 * update. A non-OK response or a missing "members" array puts the collection into a fail state and
 * returns false before the update step is reached. The method returns true only when the
 * collection reports the Updated state after the update.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Serilog;
using Serilog.Events;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Loaders
{
    public class LoaderInfrastructures
    {
        public const string CollectionName = "CollectionInfrastructures";

        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public LoaderInfrastructures(ILogger log, CollectorConfig config)
        {
            Config = config;
            // Every log entry from this loader carries CollectionName as its source context.
            Log = log.ForSourceContext(CollectionName);
        }

        /// <summary>
        /// Updates database by collected infrastructures info
        /// </summary>
        public async Task<bool> UpdateInfrastructures(ComCollectionDefault comCollection, IRestConnector connector, CancellationToken cancel)
        {
            using var scopeOp = Log.Operation("Update infrastructures");

            var response = await connector.SendAsync(new RestRequest { UriRelative = "infrastructures" }, cancel).ConfigureAwait(false);

            if (!response.IsOk)
            {
                comCollection.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                return false;
            }

            // The "as" cast yields null both when "members" is absent and when it is not a JSON
            // array, so both cases take the failure branch below.
            var infrastructures = response.Value["members"] as Newtonsoft.Json.Linq.JArray;

            if (infrastructures == null)
            {
                comCollection.SetFailState($"Property 'members' not found");
                Log.Warn(
                    "Failed to parse response. Property 'members' not found");
                Log.Verbose(() => $"Received \r\n{response.Value?.ToString(Newtonsoft.Json.Formatting.Indented)}");
                return false;
            }

            var foundItems = infrastructures.Select(src =>
                {
                    // Missing numeric fields default to 0 and a missing display name to an empty
                    // string, so only the ID decides whether an element is kept.
                    var inf = new ExpInfrastructure()
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Id"),
                        DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                        CpuCoresCount = src.ToIntSafe("CpuCoresCount") ?? 0,
                        CpuSocketsCount = src.ToIntSafe("CpuSocketsCount") ?? 0,
                        TotalMemoryInBytes = src.ToLongSafe("TotalMemoryInBytes") ?? 0,
                    };
                    if (string.IsNullOrWhiteSpace(inf.Id))
                    {
                        Log.Warn("Failed to parse response. Received " + inf.GetType().Name + " without ID");
                        Log.Verbose(() => "Received \r\n" + src.ToString(Newtonsoft.Json.Formatting.Indented));
                        return null;
                    }

                    return inf;
                })
                .Where(m => m != null)
                .ToList();

            // ToList above has already parsed every element, so missing-ID warnings are logged
            // once, before the update. The configured tolerance in minutes is passed along with
            // the items.
            await comCollection.UpdateCollection(foundItems, Config.InfrastructureMissingToleranceMinutes).ConfigureAwait(false);
            return comCollection.State == MelneRio.Collector.ECollectionState.Updated;
        }
    }
}
