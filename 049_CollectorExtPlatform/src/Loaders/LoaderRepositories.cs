/*
 * Loads the repositories of one infrastructure from "infrastructures/{id}/repositories", maps each
 * "members" element into an ExpRepository carrying that infrastructure ID, and hands the valid
 * ones to the collection for update. A non-OK response or a missing "members" array sets the fail
 * state and returns false before any update.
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
    public class LoaderRepositories
    {
        public const string CollectionName = "CollectionRepositories";

        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public LoaderRepositories(ILogger log, CollectorConfig config)
        {
            Config = config;
            Log = log.ForSourceContext(CollectionName);
        }

        /// <summary>
        /// Updates database by collected repositories info
        /// </summary>
        public async Task<bool> UpdateRepositories(ComCollectionDefault comCollection, string infrastructureId,
            IRestConnector connector, CancellationToken cancel)
        {
            // The using declaration disposes scopeOp when the method exits, including on the early
            // returns below.
            using var scopeOp = Log.Operation("Update Repositories");

            var response = await connector.SendAsync(
                new RestRequest { UriRelative = $"infrastructures/{infrastructureId}/repositories" }, cancel)
                .ConfigureAwait(false);

            if (!response.IsOk)
            {
                comCollection.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                return false;
            }

            // The as-cast turns both a missing "members" property and a non-array value into null.
            var repositories = response.Value["members"] as Newtonsoft.Json.Linq.JArray;

            if (repositories == null)
            {
                comCollection.SetFailState($"Property 'members' not found");
                Log.Warn("Failed to parse response. Property 'members' not found");
                Log.Verbose(() => $"Received \r\n{response.Value?.ToString(Newtonsoft.Json.Formatting.Indented)}");
                return false;
            }

            var foundItems = repositories.Select(src =>
                    {
                        // Only the ID is required: a missing display name becomes an empty string,
                        // and Type may stay null.
                        var item = new ExpRepository()
                        {
                            SourceData = src,
                            Id = src.ToStringSafe("Id"),
                            InfrastructureId = infrastructureId,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Type = src.ToStringSafe("Type"),
                        };

                        // Elements without an ID are logged and filtered out by the Where below,
                        // rather than failing the whole response.
                        if (string.IsNullOrWhiteSpace(item.Id))
                        {
                            Log.Warn("Failed to parse response. Received " + item.GetType().Name + " without ID");
                            Log.Verbose(() => "Received \r\n" + src.ToString(Newtonsoft.Json.Formatting.Indented));
                            return null;
                        }

                        return item;
                    })
                    .Where(m => m != null);

            await comCollection.UpdateCollection(foundItems).ConfigureAwait(false);
            // Success means the collection reached the CollectedAndIntact state.
            return comCollection.State == MelneRio.Collector.ECollectionState.CollectedAndIntact;
        }
    }
}
