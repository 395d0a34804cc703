/*
 * Loads the policies of one infrastructure from "infrastructures/{id}/policies", maps each element
 * of the "members" array into an ExpPolicy tagged with that infrastructure ID, and passes the
 * valid ones to the collection for update. A non-OK response or a missing "members" array sets the
 * collection's fail state and returns false. Success is reported only when the collection ends in
 * the Updated state.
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
    public class LoaderPolicies
    {
        public const string CollectionName = "CollectionPolicies";

        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public LoaderPolicies(ILogger log, CollectorConfig config)
        {
            Config = config;
            Log = log.ForSourceContext(CollectionName);
        }

        /// <summary>
        /// Updates database by collected policies info
        /// </summary>
        public async Task<bool> UpdatePolicies(ComCollectionDefault comCollection, string infrastructureId,
            IRestConnector connector, CancellationToken cancel)
        {
            using var scopeOp = Log.Operation("Update policies");

            var response = await connector.SendAsync(
                new RestRequest { UriRelative = $"infrastructures/{infrastructureId}/policies" },
                cancel).ConfigureAwait(false);

            if (!response.IsOk)
            {
                comCollection.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                return false;
            }

            // A null here covers both an absent "members" property and one that is not a JSON
            // array.
            var policies = response.Value["members"] as Newtonsoft.Json.Linq.JArray;

            if (policies == null)
            {
                comCollection.SetFailState($"Property 'members' not found");
                Log.Warn("Failed to parse response. Property 'members' not found");
                Log.Verbose(() => $"Received \r\n{response.Value?.ToString(Newtonsoft.Json.Formatting.Indented)}");
                return false;
            }

            var foundItems = policies.Select(src =>
                    {
                        // Absent dates become DateTime.MinValue. For Excludes and Includes, only
                        // JSON objects are turned into ObjectExclude or ObjectInclude and other
                        // element kinds are skipped, while a missing array leaves the property
                        // null rather than empty.
                        var pol = new ExpPolicy()
                        {
                            SourceData = src,
                            Id = src.ToStringSafe("Id"),
                            InfrastructureId = infrastructureId,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            PolicyTag = src.ToStringSafe("PolicyTag"),
                            Type = new ObjectPolicyProtectionType(src.ToStringSafe("Type")),
                            RepositoryId = src.ToStringSafe("RepositoryId"),
                            CreationDateUtc = src.ToDateTimeSafe("CreationDateUtc") ?? DateTime.MinValue,
                            NextRunTimeUtc = src.ToDateTimeSafe("NextRunTimeUtc") ?? DateTime.MinValue,
                            IsScheduleConfigured = src.ToBoolSafe("IsScheduleConfigured"),
                            IsScheduleEnabled = src.ToBoolSafe("IsScheduleEnabled"),
                            Excludes = src.ToArraySafe("Excludes")?.OfType<Newtonsoft.Json.Linq.JObject>().Select(s => new ObjectExclude(s))
                                .ToArray(),
                            Includes = src.ToArraySafe("Includes")?.OfType<Newtonsoft.Json.Linq.JObject>().Select(s => new ObjectInclude(s))
                                .ToArray(),
                        };
                        // An element without an ID is logged with its raw JSON at verbose level
                        // and dropped from the result.
                        if (string.IsNullOrWhiteSpace(pol.Id))
                        {
                            Log.Warn("Failed to parse response. Received " + pol.GetType().Name + " without ID");
                            Log.Verbose(() => "Received \r\n" + src.ToString(Newtonsoft.Json.Formatting.Indented));
                            return null;
                        }

                        return pol;
                    })
                    .Where(m => m != null);

            // Unlike the infrastructure loader, no missing-tolerance value is passed here.
            await comCollection.UpdateCollection(foundItems).ConfigureAwait(false);
            return comCollection.State == MelneRio.Collector.ECollectionState.Updated;
        }
    }
}
