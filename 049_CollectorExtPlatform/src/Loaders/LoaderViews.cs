/*
 * Downloads the hierarchy views of one infrastructure over REST and passes them to the given
 * collection as ExpView records. LoaderViewNodes later uses each view's Id and RootObjectId to
 * walk its nodes.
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

public class LoaderViews
{
    public const string CollectionName = "CollectionViews";

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    public LoaderViews(ILogger log, CollectorConfig config)
    {
        Config = config;
        Log = log.ForSourceContext(CollectionName);
    }

    #region Collection

    /// <summary>
    /// Returns true only when the collection ends CollectedAndIntact. An HTTP error or a missing
    /// 'members' array sets the fail state and returns false.
    /// </summary>
    public async Task<bool> UpdateViews(ComCollectionDefault comCollection, string infrastructureId, IRestConnector connector,
        CancellationToken cancel)
    {
        using var ctx = Log.Operation("Update Views", LogEventLevel.Verbose);

        var response = await connector.SendAsync(new RestRequest
        {
            UriRelative = $"infrastructures/{infrastructureId}/hierarchyViews"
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

        // This projection is deferred, so it runs and logs its warnings only when UpdateCollection
        // enumerates newViews.
        var newViews = src.Select(src =>
            {
                var entityId = src.ToStringSafe("Id");
                // The type is built from the view id. Its source data supplies the display name
                // when the view's own 'DisplayName' is absent.
                var entityType = new ObjectViewType(entityId);
                // RootObjectId may stay null; LoaderViewNodes skips views whose root id is empty
                // or blank.
                var entity = new ExpView
                {
                    SourceData = src,
                    Id = entityId,
                    InfrastructureId = infrastructureId,
                    DisplayName = src.ToStringSafe("DisplayName") ?? entityType.SourceData?.ToStringSafe("DisplayName") ?? string.Empty,
                    RootObjectId = src.ToStringSafe("RootObjectId"),
                    Type = entityType
                };

                // A view without an Id is logged and returned as null, which the Where below
                // drops.
                if (string.IsNullOrWhiteSpace(entity.Id))
                {
                    Log.Warn($"Received {entity.GetType().Name} without ID" +
                             $"\r\n{src.ToString()}");
                    return null;
                }

                return entity;
            })
            .Where(m => m != null);

        await comCollection.UpdateCollection(newViews);

        return comCollection.State == ECollectionState.CollectedAndIntact;
    }

    #endregion
}
