/*
 * Walks each hierarchy view of an infrastructure from its root object down through the REST
 * children endpoint and stores every reached node as an ExpViewNode. UpdateViewNodes starts one
 * recursive TryLoadViewNodeByViewObjectLink walk per view, each with fresh NodeCollectProperties.
 * The walk fills that object's ResultNodes and also VmNodeIdToProtectionDomainNode, which maps VM
 * object ids to their nearest protection-domain ancestor. The first failed request or malformed
 * response anywhere stops the whole update.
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

public class LoaderViewNodes
{
    #region NodeCollectProperties

    /// <summary>
    /// Per-view walk state. FoundParents holds the object ids on the current recursion path, and
    /// ResultNodes holds one node per view-and-object key; both compare case-insensitively.
    /// </summary>
    private class NodeCollectProperties
    {
        public IRestConnector Connector { get; set; }
        public CancellationToken Cancel { get; set; }
        public ComCollectionBase ComCollection { get; set; }
        public string InfrastructureId { get; set; }
        public ISet<string> FoundParents { get; } = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, ExpViewNode> ResultNodes { get; } = new(StringComparer.InvariantCultureIgnoreCase);
    }

    #endregion

    public const string CollectionName = "CollectionViewNodes";

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    public LoaderViewNodes(ILogger log, CollectorConfig config)
    {
        Config = config;
        Log = log.ForSourceContext(CollectionName);
    }

    #region Collection

    /// <summary>
    /// Rebuilt on every UpdateViewNodes call. Keys are VM object ids without the view id, so when a
    /// VM sits under protection domains in several views, the last one walked wins.
    /// </summary>
    public SortedDictionary<string, ExpViewNode> VmNodeIdToProtectionDomainNode { get; } =
        new(StringComparer.OrdinalIgnoreCase);

    public async Task<bool> UpdateViewNodes(ComCollectionDefault comCollection, ComCollectionBase viewsCol,
        string infrastructureId, IRestConnector connector, CancellationToken cancel)
    {
        using var ctx = Log.Operation("Update ViewNodes", LogEventLevel.Verbose);

        // Cleared before the precondition check, so a failed update leaves the map empty or
        // holding only the entries added before the failure.
        VmNodeIdToProtectionDomainNode.Clear();

        if (viewsCol.State != ECollectionState.CollectedAndIntact)
        {
            comCollection.SetFailState("Related by viewsCollection");
            return false;
        }

        var allNodes = new List<ExpViewNode>();
        var viewsList = viewsCol.AllRecords.Select(r => r.RecordData).OfType<ExpView>().ToList();
        foreach (var expView in viewsList)
        {
            if (string.IsNullOrWhiteSpace(expView.RootObjectId)) continue;

            var props = new NodeCollectProperties
            {
                Connector = connector,
                Cancel = cancel,
                ComCollection = comCollection,
                InfrastructureId = infrastructureId
            };
            // Seeding the root id stops the walk from descending into the root again if it appears
            // among its own descendants.
            props.FoundParents.Add(expView.RootObjectId);
            var (r, reasonOrRelatedRare) =
                await TryLoadViewNodeByViewObjectLink(props, expView.Id, expView.RootObjectId, "▼");
            if (!r)
            {
                props.ComCollection.SetFailState(reasonOrRelatedRare);
                return false;
            }

            allNodes.AddRange(props.ResultNodes.Values);
        }

        await comCollection.UpdateCollection(allNodes);
        return comCollection.State == ECollectionState.CollectedAndIntact;
    }

    private async Task<(bool IsSuccess, string ReasonIfFailed)> TryLoadViewNodeByViewObjectLink(
        NodeCollectProperties props, string viewId, string viewNodeObjId, string path,
        ExpViewNode? inProtectionDomain = null)
    {
        var url =
            $"infrastructures/{props.InfrastructureId}/hierarchyViews/{viewId}/objects/{viewNodeObjId}/children";
        var response = await props.Connector.SendAsync(new RestRequest { UriRelative = url }, props.Cancel);
        if (!response.IsOk)
        {
            Log.Warn("Received {status} {reason} from \"{url}\"", response.StatusCode, response.ReasonPhrase, url);
            return (false, $"Received {response.StatusCode} {response.ReasonPhrase}");
        }

        if (response.Value["members"] is not JArray src)
        {
            Log.Warn("Failed to parse response. Property 'members' not found. From \"{url}\"", url);
            Log.Verbose(() => "Received \r\n" + response.Value?.ToString());
            return (false, "Property 'members' not found");
        }

        foreach (var nodeToken in src)
        {
            var entityId = nodeToken.ToStringSafe("ObjectId");
            if (string.IsNullOrWhiteSpace(entityId))
            {
                Log.Warn($"Received {nameof(ExpViewNode)} without ID" +
                         $"\r\n{nodeToken?.ToString()}");
                continue;
            }

            // The key combines view and object, so the same object in two views yields two nodes.
            // Repeat visits within one view reuse the first node and only add a path.
            var key = viewId + "-" + entityId;

            if (!props.ResultNodes.TryGetValue(key, out var viewNode))
                viewNode = props.ResultNodes[key] = new ExpViewNode
                {
                    SourceData = nodeToken,
                    Id = entityId,
                    InfrastructureId = props.InfrastructureId,
                    DisplayName = nodeToken.ToStringSafe("DisplayName") ?? string.Empty,
                    ViewId = viewId,
                    ObjectType = new ObjectViewNodeType(nodeToken.ToStringSafe("ObjectType"))
                };

            // Direct children of the root, whose path is "▼", record "▼▼". Deeper nodes record
            // their parent chain, e.g. child B of A records "▼A▼".
            viewNode.PathSet.Add(path == "▼" ? "▼▼" : path);

            if (viewNode.ObjectType.IsVm && inProtectionDomain != null)
                VmNodeIdToProtectionDomainNode[entityId] = inProtectionDomain;

            // Add fails when the id is already on the current path, so cycles are not followed.
            // Because the id is removed again after its subtree, a node reachable along several
            // paths is fetched once per path.
            if (!props.FoundParents.Add(entityId)) continue;

            // A protection-domain node becomes the inherited domain for its subtree, so VMs map to
            // their nearest such ancestor.
            var r = await TryLoadViewNodeByViewObjectLink(props, viewId, viewNode.Id, path + entityId + "▼",
                viewNode.ObjectType.IsProtectionDomain ? viewNode : inProtectionDomain);
            props.FoundParents.Remove(entityId);
            if (!r.IsSuccess) return r;
        }

        return (true, null);
    }

    #endregion
}
