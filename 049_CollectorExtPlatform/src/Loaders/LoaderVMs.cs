/*
 * Downloads the virtual machines of one infrastructure over REST and passes them to the given
 * collection as ExpVm records. On the legacy service version a VM's protection domain name can
 * come from the map passed in, such as the one LoaderViewNodes builds while walking the hierarchy
 * views. That map is used only when the view-node collection is intact; otherwise the name comes
 * from the VM's own JSON.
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

public class LoaderVMs
{
    public const string CollectionName = "CollectionVMs";

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    public LoaderVMs(ILogger log, CollectorConfig config)
    {
        Config = config;
        Log = log.ForSourceContext(CollectionName);
    }

    #region Collection

    /// <summary>
    /// Returns true only when the collection ends in the CollectedAndIntact state. An HTTP error or
    /// a response without a 'members' array sets the fail state and returns false without updating
    /// the collection.
    /// </summary>
    public async Task<bool> UpdateVMs(ComCollectionDefault comCollection, ComCollectionBase viewNodes,
        string infrastructureId, IDictionary<string, ExpViewNode> vmNodeIdToProtectionDomainNode,
        IRestConnector connector, PlatformsServiceVersionsEnum plsVersion, CancellationToken cancel)
    {
        using var ctx = Log.Operation("Update VMs", LogEventLevel.Verbose);

        var response = await connector.SendAsync(new RestRequest
        {
            UriRelative = $"infrastructures/{infrastructureId}/vms"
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
        // enumerates newVMs.
        var newVMs = src.Select(src =>
            {
                var entityId = src.ToStringSafe("Id");

                string? protectionDomainName = null;
                if (plsVersion == PlatformsServiceVersionsEnum.Legacy)
                {
                    // The lookup is skipped unless the view-node collection is intact, so a
                    // partial node walk never supplies a name.
                    if (viewNodes.State == ECollectionState.CollectedAndIntact && entityId != null &&
                        vmNodeIdToProtectionDomainNode.TryGetValue(entityId, out var vmNode))
                    {
                        protectionDomainName = vmNode.DisplayName ?? string.Empty;
                    }
                }

                var IPJsonArray = src.ToArraySafe("IpAddresses");
                var ipAddressesStr = string.Join(";", IPJsonArray?.Values<string>() ?? Enumerable.Empty<string>());
                // ProtectionDomainName prefers the VM's own 'protectionDomain' property, then the
                // legacy lookup, then an empty string.
                var entity = new ExpVm
                {
                    SourceData = src,
                    Id = entityId,
                    InfrastructureId = infrastructureId,
                    DisplayUid = entityId,
                    DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                    Size = src.ToLongSafe("Size"),
                    IpAddresses = ipAddressesStr,
                    ProtectionDomainName =
                        src.ToStringSafe("protectionDomain") ?? protectionDomainName ?? string.Empty,
                    Region = src.ToStringSafe("Region") ?? string.Empty
                };

                // A record without an Id is logged and dropped by returning null, which the Where
                // below filters out.
                if (string.IsNullOrWhiteSpace(entity.Id))
                {
                    Log.Warn($"Received {entity.GetType().Name} without ID" +
                             $"\r\n{src.ToString()}");
                    return null;
                }

                return entity;
            })
            .Where(m => m != null);

        await comCollection.UpdateCollection(newVMs);

        return comCollection.State == ECollectionState.CollectedAndIntact;
    }

    #endregion
}
